/*
 * Static helpers shared by forms. Combos are bound to DataViews over the tables cached in
 * frmMain.memoryDB, so binding itself reads no database. The value readers turn empty input into
 * null, 0, "" or DBNull. Permissions, server time and system parameters are single DataAccess
 * queries. Grid column layouts are stored per operator under form name.grid name in UGLayout:
 * DoUGLayoutSave writes them, also after DoUGSet, and DoUGLayoutLoad reapplies them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using RENRILIA.Base.Common;
using RENRILIA.Base.Common.SQLAccess;

namespace RENRILIA.Base.WinMain
{
	/// <summary>
	/// 窗体共用的帮助方法：控件绑定、取值、消息框、权限、表格的初始化、布局、设置与导出。
	/// </summary>
	public class Helper
	{
		#region 绑定

		/// <summary>把 memoryDB 中的代码表（ID、DefCN）绑定到下拉框，只显示中文名。</summary>
		public static void BindUCCode(UltraCombo combo, string table)
		{
			// A new DataView on each call, so sorting here does not affect other combos over the
			// same table. frmBase later recognises combos by this DataView when the cached table
			// is replaced.
			DataView dv = new DataView(frmMain.memoryDB.Tables[table]);
			dv.Sort = "ID";
			BindCombo(combo, dv, "ID", "DefCN");
		}

		/// <summary>把操作员表绑定到下拉框，值为 OperatorID，显示姓名。</summary>
		public static void BindUCOperator(UltraCombo combo)
		{
			DataView dv = new DataView(frmMain.memoryDB.Tables["Operator"]);
			dv.Sort = "OperatorID";
			BindCombo(combo, dv, "OperatorID", "OperatorName");
		}

		/// <summary>
		/// DataBind runs first so that band 0 has its columns. Every column except displayMember is
		/// then hidden, so the dropdown shows one column while Value still yields valueMember.
		/// </summary>
		internal static void BindCombo(UltraCombo combo, DataView dv, string valueMember, string displayMember)
		{
			combo.DataSource = dv;
			combo.ValueMember = valueMember;
			combo.DisplayMember = displayMember;
			combo.DataBind();
			foreach (UltraGridColumn col in combo.DisplayLayout.Bands[0].Columns)
				col.Hidden = col.Key != displayMember;
		}

		#endregion

		#region 取值

		public static string GetDBString(object value)
		{
			return GHelper.GetDBString(value);
		}

		public static decimal GetDBDecimal(object value)
		{
			return GHelper.GetDBDecimal(value);
		}

		/// <summary>空值得 null（日期控件显示为空），否则得日期。</summary>
		public static object GetDBDateTime(object value)
		{
			// An empty string also gives null; text that is not a date makes Convert.ToDateTime
			// throw.
			if (value == null || value == DBNull.Value || Convert.ToString(value) == "")
				return null;
			return Convert.ToDateTime(value);
		}

		/// <summary>控件的值，空时为 DBNull，可直接写入数据行。</summary>
		public static object GetControlValue(Control control)
		{
			object value;
			if (control is UltraCombo)
				value = ((UltraCombo)control).Value;
			else if (control is UltraNumericEditor)
				value = ((UltraNumericEditor)control).Value;
			else if (control is UltraDateTimeEditor)
				value = ((UltraDateTimeEditor)control).Value;
			else
				value = control.Text;
			// Empty text becomes DBNull, because "" cannot be stored in a typed column such as an
			// integer one.
			if (value == null || Convert.ToString(value) == "")
				return DBNull.Value;
			return value;
		}

		/// <summary>服务器时间。</summary>
		public static DateTime GetSysTime()
		{
			// Reads the database server's clock rather than the local one;
			// WSLayer.NewConsolUnstuffingID takes its year and month from here.
			return Convert.ToDateTime(DataAccess.Scalar("SELECT NOW()"));
		}

		/// <summary>系统参数（SysParm 表）的值，没有时为 null。</summary>
		public static object GetSysParmValue(string parmName)
		{
			// Null when no row matches; DBNull when the row exists but ParmValue is NULL.
			return DataAccess.Scalar("SELECT ParmValue FROM SysParm WHERE ParmName = @n", "@n", parmName);
		}

		/// <summary>当前操作员是否有权限 rightID（OperatorRight 表）。</summary>
		public static bool IsAuthorizedByID(string rightID)
		{
			object count = DataAccess.Scalar("SELECT COUNT(*) FROM OperatorRight WHERE OperatorID = @o AND RightID = @r",
				"@o", frmMain.operatorID, "@r", rightID);
			// COUNT(*) is returned as a 64-bit number; a single matching row grants the right.
			return Convert.ToInt32(count) > 0;
		}

		#endregion

		#region 消息框

		public static DialogResult MsgConfirm(string text)
		{
			return MessageBox.Show(text, "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
		}

		public static void MsgInformation(string text)
		{
			MessageBox.Show(text, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		public static void MsgError(string text)
		{
			MessageBox.Show(text, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		#endregion

		#region 表格

		/// <summary>只读的列表表格。</summary>
		public static void InitUltraGrid(UltraGrid grid, string caption)
		{
			grid.Text = caption;
			// All three switches are off, so the grid cannot add, change or delete rows.
			grid.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
			grid.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
			grid.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
		}

		/// <summary>可编辑的表格；allowAddNew 为 false 时不能新增和删除行。</summary>
		public static void InitUltraGridWithEdit(UltraGrid grid, string caption, bool allowAddNew = true)
		{
			grid.Text = caption;
			grid.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.True;
			// The one flag controls both adding and deleting rows.
			grid.DisplayLayout.Override.AllowAddNew = allowAddNew ? AllowAddNew.Yes : AllowAddNew.No;
			grid.DisplayLayout.Override.AllowDelete = allowAddNew ? DefaultableBoolean.True : DefaultableBoolean.False;
		}

		/// <summary>查看模式：各列只可选中，不可编辑。</summary>
		public static void InitUGColumnViewMode(UltraGrid grid)
		{
			foreach (UltraGridBand band in grid.DisplayLayout.Bands)
				foreach (UltraGridColumn col in band.Columns)
					col.CellActivation = Activation.ActivateOnly;
		}

		private static string LayoutKey(UltraGrid grid)
		{
			Form form = grid.FindForm();
			// Form frmX with grid ugList gives "frmX.ugList"; a grid not on any form gives
			// ".ugList".
			return (form == null ? "" : form.Name) + "." + grid.Name;
		}

		/// <summary>按操作员保存表格的列布局（顺序、宽度、是否隐藏）。</summary>
		public static void DoUGLayoutSave(UltraGrid grid)
		{
			StringBuilder sb = new StringBuilder();
			// Line format: key, visible position, width and hidden flag (1 or 0), separated by
			// tabs, one line per column of band 0, each ending with a newline.
			foreach (UltraGridColumn col in grid.DisplayLayout.Bands[0].Columns)
				sb.Append(col.Key).Append('\t').Append(col.Header.VisiblePosition).Append('\t')
					.Append(col.Width).Append('\t').Append(col.Hidden ? 1 : 0).Append('\n');
			// If the insert collides with an existing unique key, only LayoutText is replaced.
			DataAccess.Execute("INSERT INTO UGLayout (OperatorID, LayoutKey, LayoutText) VALUES (@o, @k, @t) "
				+ "ON DUPLICATE KEY UPDATE LayoutText = @t", "@o", frmMain.operatorID, "@k", LayoutKey(grid), "@t", sb.ToString());
		}

		/// <summary>取回本操作员保存的列布局，用于表格绑定数据时。</summary>
		public static void DoUGLayoutLoad(UltraGrid grid)
		{
			// When nothing is saved, Scalar returns null, which becomes "", which becomes one
			// empty line that the loop skips, so the grid stays as it is.
			string text = GHelper.GetDBString(DataAccess.Scalar("SELECT LayoutText FROM UGLayout WHERE OperatorID = @o AND LayoutKey = @k",
				"@o", frmMain.operatorID, "@k", LayoutKey(grid)));
			ColumnsCollection columns = grid.DisplayLayout.Bands[0].Columns;
			foreach (string line in text.Split('\n'))
			{
				string[] parts = line.Split('\t');
				// Lines with fewer than four fields, including the empty one after the last
				// newline, are skipped, and so are keys no longer in the grid. A non-numeric
				// position or width makes int.Parse throw.
				if (parts.Length < 4 || !columns.Exists(parts[0]))
					continue;
				UltraGridColumn col = columns[parts[0]];
				col.Header.VisiblePosition = int.Parse(parts[1]);
				col.Width = int.Parse(parts[2]);
				col.Hidden = parts[3] == "1";
			}
		}

		/// <summary>表格设置：选择显示哪些列，并列出各种底色的含义（colors：说明 → 颜色）。</summary>
		public static void DoUGSet(UltraGrid grid, Hashtable colors)
		{
			using (Form dlg = new Form())
			{
				dlg.Text = "表格设置";
				dlg.FormBorderStyle = FormBorderStyle.FixedDialog;
				dlg.StartPosition = FormStartPosition.CenterParent;
				dlg.ClientSize = new Size(320, 360);
				CheckedListBox list = new CheckedListBox();
				list.Name = "CLBColumns";
				list.CheckOnClick = true;
				list.SetBounds(10, 10, 190, 340);
				// The columns are copied into a list so that checkbox i and column i stay paired
				// when the result is read back.
				List<UltraGridColumn> columns = new List<UltraGridColumn>(grid.DisplayLayout.Bands[0].Columns);
				foreach (UltraGridColumn col in columns)
					list.Items.Add(col.Header.Caption ?? col.Key, !col.Hidden);
				dlg.Controls.Add(list);
				int y = 10;
				// One colour swatch and legend per entry, stacked 22 pixels apart from the top.
				// Hashtable enumeration order is not defined, so the order of the legends can
				// vary.
				foreach (DictionaryEntry entry in colors)
				{
					Label swatch = new Label();
					swatch.BackColor = (Color)entry.Value;
					swatch.SetBounds(210, y, 20, 16);
					Label legend = new Label();
					legend.Text = Convert.ToString(entry.Key);
					legend.AutoSize = true;
					legend.Location = new Point(234, y);
					dlg.Controls.Add(swatch);
					dlg.Controls.Add(legend);
					y += 22;
				}
				Button ok = new Button();
				ok.Text = "确定";
				ok.DialogResult = DialogResult.OK;
				ok.SetBounds(210, 290, 100, 26);
				Button cancel = new Button();
				cancel.Text = "取消";
				cancel.DialogResult = DialogResult.Cancel;
				cancel.SetBounds(210, 324, 100, 26);
				dlg.Controls.Add(ok);
				dlg.Controls.Add(cancel);
				dlg.AcceptButton = ok;
				dlg.CancelButton = cancel;
				// Cancel or closing the dialog changes nothing and saves nothing. OK applies the
				// checks and saves the layout for the current operator.
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					for (int i = 0; i < columns.Count; i++)
						columns[i].Hidden = !list.GetItemChecked(i);
					DoUGLayoutSave(grid);
				}
			}
		}

		/// <summary>把表格的可见列与各行导出到用户选定的 CSV 文件。</summary>
		public static void DoUGExport(UltraGrid grid)
		{
			using (SaveFileDialog dlg = new SaveFileDialog())
			{
				dlg.Title = "导出";
				dlg.Filter = "CSV 文件 (*.csv)|*.csv";
				// The suggested file name is the grid caption, or the grid name when the caption
				// is empty, plus .csv.
				dlg.FileName = (grid.Text == "" ? grid.Name : grid.Text) + ".csv";
				if (dlg.ShowDialog() != DialogResult.OK)
					return;
				List<UltraGridColumn> columns = new List<UltraGridColumn>(grid.DisplayLayout.Bands[0].Columns);
				// Hidden columns are dropped, and the rest are written in on-screen order by
				// VisiblePosition.
				columns.RemoveAll(c => c.Hidden);
				columns.Sort((a, b) => a.Header.VisiblePosition.CompareTo(b.Header.VisiblePosition));
				StringBuilder sb = new StringBuilder();
				sb.AppendLine(string.Join(",", columns.ConvertAll(c => Csv(c.Header.Caption ?? c.Key)).ToArray()));
				// Only top-level rows are exported. Cell Text is the displayed text, so a combo
				// column gives its shown name rather than its ID.
				foreach (UltraGridRow row in grid.Rows)
					sb.AppendLine(string.Join(",", columns.ConvertAll(c => Csv(row.Cells[c.Key].Text)).ToArray()));
				File.WriteAllText(dlg.FileName, sb.ToString(), new UTF8Encoding(true));
				MsgInformation("已导出到 " + dlg.FileName);
			}
		}

		private static string Csv(string text)
		{
			// A value is quoted only when it contains a comma, quote, CR or LF, and inner quotes
			// are doubled: a "b" becomes "a ""b""".
			if (text.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) < 0)
				return text;
			return "\"" + text.Replace("\"", "\"\"") + "\"";
		}

		#endregion
	}
}
