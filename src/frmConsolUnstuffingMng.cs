/*
 * Sets up a form for managing a consolidated unstuffing record, its job lines and its payable
 * fees. On load, InitControl binds each dropdown to the shared lookup tables in frmMain.memoryDB,
 * then prepares the job and fee grids and reads the vessel-limit system parameter. After that,
 * SetDefaultValue runs. LoadUGConsolUnstuffingJob and LoadUGFee bind the grids to the first tables
 * of the dataset fields and add footer summaries. InitUDBB points the two print buttons at the
 * current id.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinDataSource;
using C1.Win.C1Sizer;
using LHHComLib;
using LHHComLib.StringPro;
using PELNENOComLib;

using RENRILIA.Base.WinMain;
using RENRILIA.Base.Common;
using RENRILIA.Base.Common.SQLAccess;
using RENRILIA.Base.AppControl;
using RENRILIA.Base.ComLib.UserControls;
using RENRILIA.Cargo.Base;
using RENRILIA.Cargo.Common.Data;

namespace RENRILIA.Cargo.WinCargoConsol
{
	public partial class frmConsolUnstuffingMng : frmBaseMng
	{
		#region 控件
		public UltraDropDown UDDPayer;
		private UltraGrid UGConsolUnstuffingJob;
		private System.Windows.Forms.GroupBox groupBox8;
		public UltraTextEditor UTEConsolUnstuffingID;
		private UltraLabel ultraLabel2;
		public UltraButton UBJobBatchNew;
		public UltraTextEditor UTEMBLNo;
		private UltraLabel ultraLabel3;
		private ucUDDBPrint UDDBPrintJobList;
		private System.Windows.Forms.GroupBox groupBox1;
		public UltraDateTimeEditor UDTEUpdateTime;
		private UltraLabel ultraLabel63;
		public ComboBoxHz2Py UCUpdateID;
		public ComboBoxHz2Py UCCreator;
		private UltraLabel ultraLabel55;
		public UltraDateTimeEditor UDTECreateDate;
		private UltraLabel ultraLabel98;
		private UltraLabel ultraLabel100;
		public ComboBoxHz2Py UCConsolStatus;
		private UltraLabel ultraLabel36;
		public UltraButton UBNew;
		private C1SizerLight c1SizerLight1;
		private ucUDDBPrint UDDBPrintFH;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		public ComboBoxHz2Py UCJobCatalog;
		private UltraLabel ultraLabel1;
		public UltraCombo UCVesselName;
		public ComboBoxHz2Py UCShippingLine;
		private UltraLabel ultraLabel5;
		private UltraLabel ultraLabel4;
		public ComboBoxHz2Py UCShipper;
		private UltraLabel ULShipper;
		public UltraTextEditor UTEShipperInfo;
		public ComboBoxHz2Py UCConsignee;
		private UltraLabel ULConsignee;
		public UltraTextEditor UTEConsigneeInfo;
		public UltraButton ultraButton2;
		public UltraButton ultraButton1;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox2;
		public ComboBoxHz2Py UCCarrier;
		private UltraLabel ULCarrier;
		public ComboBoxHz2Py UCTrucker;
		private UltraLabel ultraLabel6;
		public ComboBoxHz2Py UCWarehouse;
		private UltraLabel ultraLabel10;
		private UltraLabel ultraLabel8;
		public UltraTextEditor UTEWarehouseCustomsNo;
		private UltraLabel ultraLabel7;
		public UltraTextEditor UTEWarehouseAddress;
		private UltraLabel ultraLabel14;
		public UltraTextEditor UTETruckerFax;
		private UltraLabel ultraLabel13;
		public UltraTextEditor UTETruckerTel;
		private UltraLabel ultraLabel12;
		public UltraTextEditor UTETruckerContact;
		public UltraTextEditor UTEWarehouseFax;
		public UltraTextEditor UTEWarehouseTel;
		private UltraLabel ultraLabel9;
		private UltraLabel ultraLabel11;
		public UltraDateTimeEditor UDTEWarehouseEntryDate;
		private UltraLabel ultraLabel16;
		public UltraTextEditor UTEContainerNo;
		public UltraTextEditor UTECargoControlNo;
		private UltraLabel ultraLabel17;
		private UltraLabel ultraLabel18;
		private UltraLabel ultraLabel15;
		public ComboBoxHz2Py UCManifestedFrom;
		public ComboBoxHz2Py UCManifestedTo;
		private UltraLabel ultraLabel19;
		private UltraLabel ultraLabel20;
		public UltraNumericEditor UNEPieces;
		public UltraNumericEditor UNEGrossWeight;
		public UltraNumericEditor UNEMeasurement;
		private UltraLabel ultraLabel21;
		private UltraLabel ultraLabel22;
		private UltraLabel ultraLabel23;
		public UltraButton UBProssif;
		public UltraDateTimeEditor UDTELastFreeDay;
		private UltraDataSource ultraDataSource1;
		public UltraGrid UGFeePayout;
		private UltraTabControl ultraTabControl1;
		private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private UltraTabPageControl ultraTabPageControl1;
		private UltraTabPageControl ultraTabPageControl2;
		private System.Windows.Forms.GroupBox groupBox4;
		public ComboBoxHz2Py UCPOL;
		public ComboBoxHz2Py UCPOD;
		public UltraDateTimeEditor UDTEETA;
		public UltraDateTimeEditor UDTEETD;
		private UltraLabel ultraLabel27;
		private UltraLabel ultraLabel24;
		private UltraLabel ultraLabel25;
		private UltraLabel ultraLabel26;
		public ComboBoxHz2Py UCPackType;
		#endregion 控件

		#region 变量
		private DataSet dsConsol = new DataSet();
		private DataSet dsConsolJobView = new DataSet();
		private string sp = "RENRILIACargo..frmConsolUnstuffingMng";
		/// <summary>
		/// Bound as the job grid's data source through Tables[0].DefaultView, so it must hold at
		/// least one table before LoadUGConsolUnstuffingJob runs.
		/// </summary>
		private DataSet dsConsolUnstuffingJobView = new DataSet();
		/// <summary>
		/// Typed dataset whose first table feeds the fee grid in LoadUGFee.
		/// </summary>
		private DataSet dsConsolUnstuffingBalance = new ConsolUnstuffingBalanceData();
		private DataSet dsConsolUnstuffing = new ConsolUnstuffingData();
		/// <summary>
		/// Stays 0 until InitControl reads the IsVesselLimited system parameter into it as an
		/// integer.
		/// </summary>
		private int IsVesselLimited = 0;
		private System.ComponentModel.IContainer components = null;
		#endregion 变量

		#region 画面加载
		public frmConsolUnstuffingMng()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// isLoading is true while InitControl and SetDefaultValue run, and it is set back to false
		/// only if both return without throwing.
		/// </summary>
		private void frmConsolUnstuffingMng_Load(object sender, System.EventArgs e)
		{
			isLoading = true;
			InitControl();
			SetDefaultValue();
			isLoading = false;
		}
		private void InitControl()
		{
			Helper.BindUCCode(this.UCConsolStatus,"ConsolStatus");
			Helper.BindUCOperator(this.UCCreator);
			Helper.BindUCOperator(this.UCUpdateID);

			Helper.BindUCCode(this.UCPackType,"PackType");

			// 港口首字母拼音
			DataTable dt = frmMain.memoryDB.Tables["Port"];
			// The Port table lives in the shared in-memory database, so the column may already
			// exist from an earlier form; adding it a second time would throw a
			// DuplicateNameException. When the column is first created, each row gets the
			// head-letter spelling of its PortName.
			if (!dt.Columns.Contains("TxtLetter"))
			{
				dt.Columns.Add("TxtLetter", typeof(string));
				foreach(DataRow dr in dt.Rows)
					dr["TxtLetter"] = hzletter.hz2py.convert2HeadSpell(dr["PortName"].ToString());
			}
			// One view sorted by PortName serves both the POD and POL dropdowns, so they list
			// ports in the same order.
			DataView dv = new DataView();
			dv.Table = frmMain.memoryDB.Tables["Port"];
			dv.Sort = "PortName";
			this.UCPOD.Hz2HeadPyDataBind(dv, "PortID", "PortName");
			this.UCPOL.Hz2HeadPyDataBind(dv, "PortID", "PortName");
			// Hides every dropdown column except PortName, so only the name shows while PortID
			// remains the bound value.
			foreach(Infragistics.Win.UltraWinGrid.UltraGridColumn col in this.UCPOD.DisplayLayout.Bands[0].Columns)
			{
				if(col.Key != "PortName")
				{
					col.Hidden = true;
					this.UCPOD.DisplayLayout.Bands[0].Columns[col.Key].Hidden = true;
				}
			}
			foreach(Infragistics.Win.UltraWinGrid.UltraGridColumn col in this.UCPOL.DisplayLayout.Bands[0].Columns)
			{
				if(col.Key != "PortName")
				{
					col.Hidden = true;
					this.UCPOL.DisplayLayout.Bands[0].Columns[col.Key].Hidden = true;
				}
			}
			// Each of these dropdowns is filled from a helper-code category given by its code
			// string.
			BHelper.BindUCHelperCode(UCShippingLine,"HCT002");
			BHelper.BindUCHelperCode(UCManifestedFrom,"HCT201");
			BHelper.BindUCHelperCode(UCManifestedTo,"HCT202");
			Helper.BindUCCode(UCVesselName,"Vessel");

			DataView dvJobCatalog=new DataView();
			dvJobCatalog.Table = frmMain.memoryDB.Tables["JobCatalog"];
			// The filter "1=1" matches every row, so all job catalogs are listed, ordered by ID,
			// with DefCN as the only visible column.
			dvJobCatalog.RowFilter = "1=1";
			dvJobCatalog.Sort = "ID";
			UCJobCatalog.DataSource = dvJobCatalog;
			UCJobCatalog.ValueMember = "ID";
			UCJobCatalog.DisplayMember = "DefCN";
			UCJobCatalog.DataBind();
			foreach(Infragistics.Win.UltraWinGrid.UltraGridColumn col in this.UCJobCatalog.DisplayLayout.Bands[0].Columns)
			{
				if(col.Key != "DefCN")
				{
					col.Hidden = true;
				}
			}

			// Each partner dropdown is narrowed by the flag column named in its second argument,
			// for example only rows marked IsWarehouse for UCWarehouse.
			BHelper.BindUCCoagent(this.UCShipper,"IsShipper");
			BHelper.BindUCCoagent(this.UCConsignee,"IsConsignee");
			BHelper.BindUCCoagent(this.UCCarrier,"IsCarrier");
			BHelper.BindUCCoagent(this.UCTrucker,"IsTruck");
			BHelper.BindUCCoagent(this.UCWarehouse,"IsWarehouse");

			InitUGConsolUnstuffingJob();
			InitUGFee();

			// 船名是否受限
			this.IsVesselLimited =  GHelper.GetDBInt(Helper.GetSysParmValue("IsVesselLimited"));
		}
		private void InitUDBB()
		{
			//放货通知单
			this.UDDBPrintFH.TemplateType = "CslU";
			// Single quotes in id are doubled so the value stays inside the SQL string literal;
			// for example A'B becomes 'A''B'. The two buttons share this filter and differ only by
			// template type.
			this.UDDBPrintFH.SPWhereString = "WHERE c.ConsolUnstuffingID ='" + Convert.ToString(id).Replace("'", "''") + "'";
			this.UDDBPrintFH.Text = "放货通知单";

			//小票清单
			this.UDDBPrintJobList.TemplateType = "CslU1";
			this.UDDBPrintJobList.SPWhereString = "WHERE c.ConsolUnstuffingID ='" + Convert.ToString(id).Replace("'", "''") + "'";
			this.UDDBPrintJobList.Text = "小票清单";
		}
		/// <summary>
		/// Creates five value lists on the fee grid, each mapping a stored code to a display name,
		/// so that ID columns show readable text. Any failure is reported together with the
		/// operator ID and then thrown again to the caller.
		/// </summary>
		public void InitUGFee()
		{
			try
			{
				Helper.InitUltraGridWithEdit(this.UGFeePayout,"应付费用列表");
				ValueListsCollection vlcTemp = this.UGFeePayout.DisplayLayout.ValueLists;
				ValueList vlTemp;
				vlTemp = vlcTemp.Add("FeeType");
				DataView dvTemp = new DataView();
				dvTemp.Table = frmMain.memoryDB.Tables["FeeType"];
				dvTemp.Sort = "DEFCN";
				foreach (DataRowView drvTemp in dvTemp)
					vlTemp.ValueListItems.Add(drvTemp["ID"].ToString(), drvTemp["DEFCN"].ToString());
				// Only money types with IsSettle = 1 are offered, ordered by MoneyTypeID, and only
				// current (non-deleted) rows are read.
				DataView dvTemp2 = new DataView(frmMain.memoryDB.Tables["MoneyType"], " IsSettle = 1 ", "MoneyTypeID", DataViewRowState.CurrentRows);
				vlTemp = vlcTemp.Add("MoneyType");
				foreach (DataRowView drvTemp in dvTemp2)
					vlTemp.ValueListItems.Add(drvTemp["MoneyTypeID"].ToString(), drvTemp["MoneyTypeDefCN"].ToString());//全称MoneyTypeDefCN
				vlTemp = vlcTemp.Add("Branch");
				foreach (DataRow drvTemp in frmMain.memoryDB.Tables["Branch"].Rows)
					vlTemp.ValueListItems.Add(drvTemp["BranchID"].ToString(), drvTemp["BranchShort"].ToString());
				vlTemp = vlcTemp.Add("Operator");
				foreach (DataRow drvTemp in frmMain.memoryDB.Tables["Operator"].Rows)
					vlTemp.ValueListItems.Add(drvTemp["OperatorID"].ToString(), drvTemp["OperatorName"].ToString());
				vlTemp = vlcTemp.Add("Coagent");
				foreach (DataRow drvTemp in frmMain.memoryDB.Tables["Coagent"].Rows)
					vlTemp.ValueListItems.Add(drvTemp["CoagentID"].ToString(), drvTemp["CoagentNameCN"].ToString());
			}
			catch (Exception f)
			{
				WebServicesLayer.ReportException("Operator:" + frmMain.operatorID + f.ToString());
				throw f;
			}		
		}
		private void InitUGConsolUnstuffingJob()
		{
			// The false argument is passed to the shared grid initializer for the job list, unlike
			// the fee grid, which uses the two-argument overload.
			Helper.InitUltraGridWithEdit(this.UGConsolUnstuffingJob,"作业列表", false);

			ValueListsCollection vlcTemp = this.UGConsolUnstuffingJob.DisplayLayout.ValueLists;
			ValueList vlTemp;
			
			vlTemp = vlcTemp.Add("Coagent");
			DataView dvTemp = new DataView();
			dvTemp.Table = frmMain.memoryDB.Tables["Coagent"];
			// The broker list offers only customs brokers whose status is not Disabled, ordered by
			// CoagentID, and shows the short name.
			dvTemp.RowFilter="IsCustomsBroker=1 and CoagentStatusID <> 'Disabled'";		
			dvTemp.Sort = "CoagentID";
			foreach (DataRowView drvTemp in dvTemp)
				vlTemp.ValueListItems.Add(drvTemp["CoagentID"].ToString(), drvTemp["CoagentShort"].ToString());
			
			
			vlTemp = vlcTemp.Add( "PackType" );
			foreach( DataRow drvTemp in frmMain.memoryDB.Tables["PackType"].Rows )
				vlTemp.ValueListItems.Add( drvTemp["ID"].ToString(), drvTemp["DefCN"].ToString() );

			// Only the pieces, weight, volume and customs-broker columns can be edited; every
			// other column is disabled. This runs before data binding, so it acts on the columns
			// the grid has at that point.
			foreach(Infragistics.Win.UltraWinGrid.UltraGridColumn col in this.UGConsolUnstuffingJob.DisplayLayout.Bands[0].Columns)
			{
				if(col.Key == "件数" || col.Key == "重量" || col.Key == "体积" || col.Key == "报关行")
				{
					col.CellActivation = Activation.AllowEdit;
				}
				else
				{
					col.CellActivation = Activation.Disabled;
				}
			}
		}
		private void LoadUGConsolUnstuffingJob()
		{
			// Binds to the default view of the first table, so the grid follows that table's
			// current rows and sort.
			this.UGConsolUnstuffingJob.DataSource = this.dsConsolUnstuffingJobView.Tables[0].DefaultView;
			this.UGConsolUnstuffingJob.DataBind();
	
			foreach(Infragistics.Win.UltraWinGrid.UltraGridBand ugb in this.UGConsolUnstuffingJob.DisplayLayout.Bands)
			{
				// The count check keeps repeated loads from adding a second set of sums.
				// Summaries[0] to [3] match the add order: pieces, weight, volume and invoice
				// amount.
				if(ugb.Summaries.Count == 0)
				{
					ugb.Summaries.Add(SummaryType.Sum, ugb.Columns["件数"], SummaryPosition.Right);
					ugb.Summaries.Add(SummaryType.Sum, ugb.Columns["重量"], SummaryPosition.Right);
					ugb.Summaries.Add(SummaryType.Sum, ugb.Columns["体积"], SummaryPosition.Right);
					ugb.Summaries.Add(SummaryType.Sum, ugb.Columns["发票金额"], SummaryPosition.Right);
					ugb.Summaries[0].DisplayFormat = "{0:N}";
					ugb.Summaries[1].DisplayFormat = "{0:N}";
					ugb.Summaries[2].DisplayFormat = "{0:N}";
					ugb.Summaries[3].DisplayFormat = "{0:N}";
				}
			}			
		}
		/// <summary>
		/// Binds the fee grid to a fresh view over the first balance table. It then adds one custom
		/// footer summary on Amount, built by CustomSummarySum with the MoneyTypeID column name,
		/// and commits pending cell edits. Any exception here is caught and dropped, so the grid
		/// keeps whatever state it reached.
		/// </summary>
		private void LoadUGFee()
		{
			try
			{
				DataView dvTemp = new DataView();
				dvTemp.Table = dsConsolUnstuffingBalance.Tables[0];
				this.UGFeePayout.DataSource = dvTemp;
				this.UGFeePayout.DataBind();
				CustomSummarySum css = new CustomSummarySum("MoneyTypeID");

				foreach (UltraGridBand ugb in this.UGFeePayout.DisplayLayout.Bands)
				{
					// Only bands that have an Amount column and no summary yet get the footer, so
					// reloading does not stack duplicate totals.
					if (ugb.Summaries.Count == 0 && ugb.Columns.Exists("Amount"))
					{
						 ugb.Summaries.Add(SummaryType.Custom, css, ugb.Columns["Amount"], SummaryPosition.Default, null);
						ugb.Summaries[0].DisplayFormat = "应付合计:{0:N}";
					}
				}
				// Pushes any pending cell edit from the grid into the bound view before the method
				// returns.
				this.UGFeePayout.UpdateData();
			}
			catch
			{
			}
		}
		#endregion 画面加载

	 }
}
