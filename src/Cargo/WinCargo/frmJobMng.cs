/*
 * Edits one job. On load it fills the customs-broker list and a pack-type value list, then fetches
 * the job row and its goods rows for the base form's id and shows them in five editors and a grid.
 * Save copies the editors back into the fetched job row, stamps operator and time, and sends the
 * job set and then the goods set to WSLayer. dsJob and dsJobGoods are kept from load to save, so
 * saving depends on LoadJob having found a row.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using PELNENOComLib;
using RENRILIA.Base.Common;
using RENRILIA.Base.WinMain;
using RENRILIA.Cargo.Base;

namespace RENRILIA.Cargo.WinCargo
{
	/// <summary>
	/// 作业维护：以 M 模式打开 id 所指的作业，显示作业与其货物；保存经 WSLayer.SaveJob2 / SaveJobGoods。
	/// </summary>
	public class frmJobMng : frmBaseMng
	{
		public UltraTextEditor UTEJobID;
		public UltraTextEditor UTEHouseBLNo;
		public UltraTextEditor UTEMasterBLNo;
		public UltraTextEditor UTEComDescribe;
		public ComboBoxHz2Py UCCustomsBroker;
		public UltraGrid UGJobGoods;

		private DataSet dsJob;
		private DataSet dsJobGoods;

		public frmJobMng()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.UTEJobID = new UltraTextEditor();
			this.UTEHouseBLNo = new UltraTextEditor();
			this.UTEMasterBLNo = new UltraTextEditor();
			this.UTEComDescribe = new UltraTextEditor();
			this.UCCustomsBroker = new ComboBoxHz2Py();
			this.UGJobGoods = new UltraGrid();
			this.SuspendLayout();
			this.UBSave.Location = new Point(470, 8);
			this.UBSave.Click += new EventHandler(this.UBSave_Click);
			this.UBClose.Location = new Point(546, 8);
			this.UBClose.Click += new EventHandler(this.UBClose_Click);
			AddField("作业号", this.UTEJobID, 0, 40);
			this.UTEJobID.ReadOnly = true;
			AddField("分单号", this.UTEHouseBLNo, 310, 40);
			AddField("主提单号", this.UTEMasterBLNo, 0, 68);
			AddField("报关行", this.UCCustomsBroker, 310, 68);
			AddField("品名", this.UTEComDescribe, 0, 96);
			this.UGJobGoods.Name = "UGJobGoods";
			this.UGJobGoods.SetBounds(8, 128, 610, 230);
			this.UGJobGoods.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.UGJobGoods.InitializeLayout += new InitializeLayoutEventHandler(this.UGJobGoods_InitializeLayout);
			this.Controls.Add(this.UGJobGoods);
			this.ClientSize = new Size(626, 366);
			this.Name = "frmJobMng";
			this.Text = "作业管理";
			this.Load += new EventHandler(this.frmJobMng_Load);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// The label starts at x+8 and is 70 wide, so it ends at x+78 just before the 220-wide
		/// editor at x+80; a field at x=310 puts its editor at 390 to 610, inside the 626-wide
		/// client area.
		/// </summary>
		private void AddField(string caption, Control editor, int x, int y)
		{
			UltraLabel label = new UltraLabel();
			label.Text = caption;
			label.SetBounds(x + 8, y + 3, 70, 18);
			editor.SetBounds(x + 80, y, 220, 21);
			this.Controls.Add(label);
			this.Controls.Add(editor);
		}

		private void frmJobMng_Load(object sender, EventArgs e)
		{
			isLoading = true;
			BHelper.BindUCCoagent(this.UCCustomsBroker, "IsCustomsBroker");
			Helper.InitUltraGridWithEdit(this.UGJobGoods, "作业货物");
			// The PackType value list must exist before LoadJob binds the grid, because binding
			// raises InitializeLayout, which looks the list up by that key.
			ValueList vl = this.UGJobGoods.DisplayLayout.ValueLists.Add("PackType");
			foreach (DataRow dr in frmMain.memoryDB.Tables["PackType"].Rows)
				vl.ValueListItems.Add(dr["ID"].ToString(), dr["DefCN"].ToString());
			LoadJob();
			isLoading = false;
		}

		private void LoadJob()
		{
			dsJob = WSLayer.GetJobByJobID(id);
			// Single quotes in id are doubled so the id stays one string literal in the WHERE
			// text; a null id becomes an empty string.
			dsJobGoods = WSLayer.GetJobGoodsByCondition(string.Format("WHERE JobID='{0}'", (id ?? "").Replace("'", "''")));
			// With no job row, Save is disabled because UBSave_Click reads Rows[0] without
			// checking; the editors and grid stay empty.
			if (dsJob.Tables[0].Rows.Count == 0)
			{
				Helper.MsgError("作业 " + id + " 不存在！");
				UBSave.Enabled = false;
				return;
			}
			DataRow row = dsJob.Tables[0].Rows[0];
			UTEJobID.Value = GHelper.GetDBString(row["JobID"]);
			UTEHouseBLNo.Value = GHelper.GetDBString(row["HouseBLNo"]);
			UTEMasterBLNo.Value = GHelper.GetDBString(row["MasterBLNo"]);
			UTEComDescribe.Value = GHelper.GetDBString(row["ComDescribe"]);
			UCCustomsBroker.Value = GHelper.GetDBString(row["CustomsBrokerID"]);
			this.Text = "作业：" + id;
			UGJobGoods.DataSource = dsJobGoods.Tables[0].DefaultView;
			UGJobGoods.DataBind();
		}

		private void UGJobGoods_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			UltraGridBand band = e.Layout.Bands[0];
			band.Columns["JobGoodsID"].Hidden = true;
			band.Columns["JobID"].Hidden = true;
			// Goods rows added in the grid get the current job's id in the hidden JobID column.
			band.Columns["JobID"].DefaultCellValue = id;
			band.Columns["ContainerNumber"].Header.Caption = "集装箱号";
			band.Columns["Piece"].Header.Caption = "件数";
			band.Columns["GrossWeight"].Header.Caption = "重量";
			band.Columns["Measurement"].Header.Caption = "体积";
			band.Columns["PackTypeID"].Header.Caption = "包装";
			band.Columns["PackTypeID"].ValueList = e.Layout.ValueLists["PackType"];
		}

		private void UBSave_Click(object sender, EventArgs e)
		{
			// Commits the grid's pending cell edit into dsJobGoods first, so the last edit is part
			// of the goods save.
			UGJobGoods.UpdateData();
			DataRow row = dsJob.Tables[0].Rows[0];
			row["HouseBLNo"] = Helper.GetControlValue(UTEHouseBLNo);
			row["MasterBLNo"] = Helper.GetControlValue(UTEMasterBLNo);
			row["ComDescribe"] = Helper.GetControlValue(UTEComDescribe);
			row["CustomsBrokerID"] = Helper.GetControlValue(UCCustomsBroker);
			row["UpdateID"] = frmMain.operatorID;
			row["UpdateTime"] = Helper.GetSysTime();
			// The && short-circuits, so the goods are sent only after the job save returns true.
			// If the goods save then fails, the job changes are already sent and the failure
			// message still shows.
			if (WSLayer.SaveJob2(dsJob) && WSLayer.SaveJobGoods(dsJobGoods))
			{
				Helper.MsgInformation("保存成功！");
				RaiseDataChanged(id);
			}
			else
			{
				Helper.MsgError("保存失败！");
			}
		}

		private void UBClose_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
