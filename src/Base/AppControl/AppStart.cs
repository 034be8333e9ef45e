/*
 * Startup sequence. Main turns on visual styles and runs Init with the application settings. Only
 * if Init succeeds does it start the message loop on the window built by CreateMainWindow. Init
 * must come first, because CreateMainWindow reads frmMain.companyName and rowOperator, and
 * BHelper.GetBranchValue reads branchID and the Branch table that Init puts into frmMain.memoryDB.
 * An exception from Init, such as an unreachable database or an unknown operator, is shown in an
 * error box, and Main returns without opening any window.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Data;
using System.Windows.Forms;
using RENRILIA.Base.ComLib.ToolKits;
using RENRILIA.Base.Common.SQLAccess;
using RENRILIA.Base.WinMain;
using RENRILIA.Cargo.Base;
using RENRILIA.Cargo.WinCargoConsol;

namespace RENRILIA.Base.AppControl
{
	/// <summary>
	/// 程序入口：读设置，连接数据库，载入基础数据与当前操作员，打开主窗体与拆箱列表。
	/// </summary>
	public static class AppStart
	{
		/// <summary>缓存到 frmMain.memoryDB 的基础数据表。</summary>
		private static readonly string[] memoryTables = {
			"Port", "JobCatalog", "FeeType", "MoneyType", "Branch", "Operator", "Coagent", "PackType", "Vessel", "ConsolStatus" };

		[STAThread]
		public static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			try
			{
				Init(ConfigurationManager.AppSettings);
			}
			catch (Exception ex)
			{
				Helper.MsgError("程序启动失败！" + ex.Message);
				return;
			}
			Application.Run(CreateMainWindow());
		}

		/// <summary>按设置（ConnectionString、OperatorID、BranchID、CompanyName、PrintFolder）准备全局数据。</summary>
		public static void Init(NameValueCollection settings)
		{
			DataAccess.ConnectionString = settings["ConnectionString"];
			RPTPrinTool.OutputFolder = settings["PrintFolder"];
			frmMain.operatorID = settings["OperatorID"];
			frmMain.branchID = settings["BranchID"];
			frmMain.companyName = settings["CompanyName"];

			DataSet memoryDB = new DataSet();
			foreach (string table in memoryTables)
			{
				// The table name goes into the SQL inside backticks. The names come only from the
				// fixed array above.
				DataTable dt = DataAccess.Query("SELECT * FROM `" + table + "`");
				dt.TableName = table;
				memoryDB.Tables.Add(dt);
			}
			// Copy gives a detached table, because a DataTable that already belongs to the DataSet
			// WSLayer returned cannot be added to a second DataSet.
			memoryDB.Tables.Add(WSLayer.GetHelperCodeByCondition(" WHERE 1=1").Tables["HelperCode"].Copy());
			memoryDB.AcceptChanges();
			frmMain.memoryDB = memoryDB;

			// Single quotes in the operator ID are doubled so the Select expression stays one
			// string literal; for example AB'C becomes 'AB''C'. If the OperatorID setting is
			// missing, Replace throws, and Main reports the error.
			DataRow[] rows = memoryDB.Tables["Operator"].Select("OperatorID = '" + frmMain.operatorID.Replace("'", "''") + "'");
			if (rows.Length == 0)
				throw new InvalidOperationException("操作员 " + frmMain.operatorID + " 不存在。");
			frmMain.rowOperator = rows[0];
		}

		/// <summary>主窗体，显示时在其中打开拆箱列表。</summary>
		public static frmMain CreateMainWindow()
		{
			frmMain main = new frmMain();
			main.Text += " - " + frmMain.companyName + "  操作员：" + frmMain.rowOperator["OperatorName"]
				+ "  分公司：" + BHelper.GetBranchValue("BranchShort");
			// Load is raised once, when Application.Run first shows the main window. At that point
			// the unstuffing list opens as a maximized MDI child of it.
			main.Load += delegate
			{
				frmConsolUnstuffingList list = new frmConsolUnstuffingList();
				list.MdiParent = main;
				list.WindowState = FormWindowState.Maximized;
				list.Show();
			};
			return main;
		}
	}
}
