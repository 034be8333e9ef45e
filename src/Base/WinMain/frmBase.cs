/*
 * Base class for every form. Its constructor subscribes to the static frmMain.omdb observer, so
 * that when a cached table in memoryDB is replaced, every UltraCombo in the form's control tree
 * that is bound to a DataView of the old table is moved to the new one. The Disposed handler
 * unsubscribes; otherwise the static event would keep closed forms referenced and keep calling
 * them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace RENRILIA.Base.WinMain
{
	/// <summary>
	/// 所有窗体的基类。
	/// </summary>
	public class frmBase : Form
	{
		/// <summary>窗体加载（绑定控件、设默认值）期间为 true，事件处理据此区分加载与用户编辑。</summary>
		protected bool isLoading = false;

		public frmBase()
		{
			frmMain.omdb.MemoryDBChanged += MemoryDBChanged;
			this.Disposed += delegate { frmMain.omdb.MemoryDBChanged -= MemoryDBChanged; };
		}

		/// <summary>memoryDB 中的某张表换了新的一份：绑定旧表的下拉框改绑新表（条件、排序不变），已输入的文字保留，新项因此成为其值。</summary>
		private void MemoryDBChanged(string table)
		{
			DataTable fresh = frmMain.memoryDB.Tables[table];
			if (fresh != null)
				RebindCombos(this, fresh);
		}

		private static void RebindCombos(Control parent, DataTable fresh)
		{
			foreach (Control control in parent.Controls)
			{
				UltraCombo combo = control as UltraCombo;
				DataView old = combo == null ? null : combo.DataSource as DataView;
				// A match needs the same TableName on a different instance, so combos already on
				// the new table, or bound to other tables, are left alone.
				if (old != null && old.Table != fresh && old.Table.TableName == fresh.TableName)
				{
					// The filter, sort and row-state filter are copied from the old view, so for
					// example BHelper's HelperCodeTypeID filter survives the rebind.
					combo.DataSource = new DataView(fresh, old.RowFilter, old.Sort, old.RowStateFilter);
					combo.DataBind();
				}
				// Recursion reaches combos inside panels and group boxes at any depth.
				RebindCombos(control, fresh);
			}
		}
	}
}
