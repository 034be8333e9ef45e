/*
 * The MDI main window, plus the static state the whole program reads: the base-data cache, current
 * operator, branch and company (filled by AppStart.Init), and the observer that frmBase forms
 * subscribe to. MemoryDBObserver is a plain event relay: code that replaces a table in memoryDB
 * calls RaiseMemoryDBChanged with the table name, and each subscribed form rebinds its combos.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace RENRILIA.Base.WinMain
{
	/// <summary>
	/// 主窗体（MDI 容器），及全程序共用的静态数据：缓存的基础数据表、当前操作员与分公司。
	/// </summary>
	public class frmMain : Form
	{
		/// <summary>缓存的基础数据表：Port、JobCatalog、FeeType、MoneyType、Branch、Operator、Coagent、PackType、HelperCode、Vessel、ConsolStatus。</summary>
		public static DataSet memoryDB = new DataSet();
		public static string operatorID;
		public static string branchID;
		public static string companyName;
		/// <summary>当前操作员的行（Operator 表）。</summary>
		public static DataRow rowOperator;
		/// <summary>基础数据缓存的变更通知。</summary>
		public static MemoryDBObserver omdb = new MemoryDBObserver();

		public frmMain()
		{
			this.IsMdiContainer = true;
			this.Text = "货运代理系统";
			this.WindowState = FormWindowState.Maximized;
			// With the window maximized, this size applies once the window is restored.
			this.ClientSize = new System.Drawing.Size(1000, 700);
		}
	}

	/// <summary>
	/// 某张基础数据表在 memoryDB 中被替换后，通知绑定它的窗体。
	/// </summary>
	public class MemoryDBObserver
	{
		public delegate void MemoryDBChangedEventHandler(string table);

		public event MemoryDBChangedEventHandler MemoryDBChanged;

		public void RaiseMemoryDBChanged(string table)
		{
			// Handlers run synchronously on the calling thread, in the order they subscribed.
			if (MemoryDBChanged != null)
				MemoryDBChanged(table);
		}
	}
}
