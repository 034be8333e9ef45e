/*
 * Cargo binders and lookups over frmMain.memoryDB. Each binder builds a filtered, sorted DataView
 * and passes it to Helper.BindCombo, so the combo shows one name column and returns an ID as its
 * Value. GetBranchValue reads the row of the current branch.
 */
using System;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using RENRILIA.Base.WinMain;

namespace RENRILIA.Cargo.Base
{
	/// <summary>
	/// 货运窗体的帮助方法：助记代码、往来单位的绑定，分公司资料。
	/// </summary>
	public class BHelper
	{
		/// <summary>绑定某类助记代码（如 HCT002 航次），值为 HelperCodeID，显示名称。</summary>
		public static void BindUCHelperCode(UltraCombo combo, string helperCodeTypeID)
		{
			DataView dv = new DataView(frmMain.memoryDB.Tables["HelperCode"]);
			// Single quotes are doubled inside the literal; HCT002 gives HelperCodeTypeID =
			// 'HCT002'.
			dv.RowFilter = "HelperCodeTypeID = '" + helperCodeTypeID.Replace("'", "''") + "'";
			dv.Sort = "HelperCodeName";
			Helper.BindCombo(combo, dv, "HelperCodeID", "HelperCodeName");
		}

		/// <summary>绑定有某种身份（flagColumn 为 1，如 IsShipper）且未作废的往来单位，显示简称。</summary>
		public static void BindUCCoagent(UltraCombo combo, string flagColumn)
		{
			DataView dv = new DataView(frmMain.memoryDB.Tables["Coagent"]);
			// flagColumn goes into the expression as written, so it must be a Coagent column;
			// IsShipper gives "IsShipper = 1 AND CoagentStatusID <> 'Disabled'".
			dv.RowFilter = flagColumn + " = 1 AND CoagentStatusID <> 'Disabled'";
			dv.Sort = "CoagentShort";
			Helper.BindCombo(combo, dv, "CoagentID", "CoagentShort");
		}

		/// <summary>当前分公司（frmMain.branchID）的某项资料。</summary>
		public static object GetBranchValue(string column)
		{
			DataRow[] rows = frmMain.memoryDB.Tables["Branch"].Select("BranchID = '" + frmMain.branchID.Replace("'", "''") + "'");
			// An unknown branch gives DBNull instead of throwing; in the AppStart title this
			// concatenates as empty text.
			return rows.Length > 0 ? rows[0][column] : DBNull.Value;
		}
	}
}
