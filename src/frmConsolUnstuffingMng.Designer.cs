namespace RENRILIA.Cargo.WinCargoConsol
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using PELNENOComLib;
	using Infragistics.Win;
	using Infragistics.Win.UltraWinGrid;
	using Infragistics.Win.UltraWinEditors;
	using Infragistics.Win.UltraWinDataSource;
	using Infragistics.Win.UltraWinTabControl;
	using Infragistics.Win.Misc;
	using RPTPrinTool=RENRILIA.Base.ComLib.ToolKits.RPTPrinTool;
	using System.Collections.Generic;
	using C1.Win.C1Sizer;
	using RENRILIA.Base.WinMain;

	/// <summary>
	/// frmConsolUnstuffingMng 的摘要说明。
	/// </summary>
	public partial class frmConsolUnstuffingMng : RENRILIA.Base.WinMain.frmBaseMng
	{
		#region 编辑

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DefCN", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DefEN", 2);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DefBIG", 3);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Memo", 4);
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PortID", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PortName", 1);
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PortID", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PortName", 1);
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CoagentID", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CoagentShort", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CoagentNameCN", 2);
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand5 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CoagentID", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CoagentShort", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CoagentNameCN", 2);
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand6 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PortID", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PortName", 1);
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand7 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PortID", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PortName", 1);
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand8 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CoagentID", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CoagentShort", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CoagentNameCN", 2);
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand9 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CoagentID", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CoagentShort", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CoagentNameCN", 2);
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand10 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CoagentID", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CoagentShort", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CoagentNameCN", 2);
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand11 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("JobBalanceID", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CoagentID", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FeeTypeID", 2);
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MoneyTypeID", 3);
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Amount", 4);
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Seq", 5);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Memo", 6);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UnitPrice", 7);
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UnitNumber", 8);
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ConsolUnstuffingBalanceID", 9);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ConsolUnstuffingID", 10);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ExchangeRate", 11);
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand12 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DefCN", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DefEN", 2);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DefBIG", 3);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Memo", 4);
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand13 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HelperCodeName", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HelperCodeID", 1);
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand14 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn48 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn49 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DefCN", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn50 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DefEN", 2);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn51 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Memo", 3);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn52 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DefBIG", 4);
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand15 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn53 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn54 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DefCN", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn55 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DefEN", 2);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn56 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Memo", 3);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn57 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DefBIG", 4);
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand16 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn58 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OperatorID", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn59 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OperatorName", 1);
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand17 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn60 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OperatorID", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn61 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OperatorName", 1);
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ConsolUnstuffingBalanceID");
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.UCPackType = new PELNENOComLib.ComboBoxHz2Py();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.ultraLabel24 = new Infragistics.Win.Misc.UltraLabel();
            this.UCPOL = new PELNENOComLib.ComboBoxHz2Py();
            this.UCPOD = new PELNENOComLib.ComboBoxHz2Py();
            this.UDTEETA = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.UDTEETD = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel25 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel26 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel27 = new Infragistics.Win.Misc.UltraLabel();
            this.UNEPieces = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.UGConsolUnstuffingJob = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.UNEGrossWeight = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.UCShipper = new PELNENOComLib.ComboBoxHz2Py();
            this.UTEShipperInfo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.UCConsignee = new PELNENOComLib.ComboBoxHz2Py();
            this.ULShipper = new Infragistics.Win.Misc.UltraLabel();
            this.ULConsignee = new Infragistics.Win.Misc.UltraLabel();
            this.UTEConsigneeInfo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.UNEMeasurement = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel22 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraButton2 = new Infragistics.Win.Misc.UltraButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.UDTELastFreeDay = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.UCManifestedFrom = new PELNENOComLib.ComboBoxHz2Py();
            this.UCManifestedTo = new PELNENOComLib.ComboBoxHz2Py();
            this.UTEContainerNo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.UTECargoControlNo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.UDTEWarehouseEntryDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.UTETruckerFax = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.UTETruckerTel = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.UTETruckerContact = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.UTEWarehouseFax = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.UTEWarehouseTel = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.UTEWarehouseAddress = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.UTEWarehouseCustomsNo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.UCWarehouse = new PELNENOComLib.ComboBoxHz2Py();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.UCTrucker = new PELNENOComLib.ComboBoxHz2Py();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.UCCarrier = new PELNENOComLib.ComboBoxHz2Py();
            this.ULCarrier = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.UBNew = new Infragistics.Win.Misc.UltraButton();
            this.UBJobBatchNew = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel23 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.UGFeePayout = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.UBProssif = new Infragistics.Win.Misc.UltraButton();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.UCVesselName = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.UCShippingLine = new PELNENOComLib.ComboBoxHz2Py();
            this.UCJobCatalog = new PELNENOComLib.ComboBoxHz2Py();
            this.UCConsolStatus = new PELNENOComLib.ComboBoxHz2Py();
            this.ultraLabel36 = new Infragistics.Win.Misc.UltraLabel();
            this.UTEMBLNo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.UTEConsolUnstuffingID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.UDDBPrintJobList = new RENRILIA.Base.ComLib.UserControls.ucUDDBPrint();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.UDTEUpdateTime = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel63 = new Infragistics.Win.Misc.UltraLabel();
            this.UCUpdateID = new PELNENOComLib.ComboBoxHz2Py();
            this.UCCreator = new PELNENOComLib.ComboBoxHz2Py();
            this.ultraLabel55 = new Infragistics.Win.Misc.UltraLabel();
            this.UDTECreateDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel98 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel100 = new Infragistics.Win.Misc.UltraLabel();
            this.c1SizerLight1 = new C1.Win.C1Sizer.C1SizerLight(this.components);
            this.UDDBPrintFH = new RENRILIA.Base.ComLib.UserControls.ucUDDBPrint();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UCPackType)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UCPOL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UCPOD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UDTEETA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UDTEETD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UNEPieces)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UGConsolUnstuffingJob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UNEGrossWeight)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UCShipper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEShipperInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UCConsignee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEConsigneeInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UNEMeasurement)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UDTELastFreeDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UCManifestedFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UCManifestedTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEContainerNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTECargoControlNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UDTEWarehouseEntryDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTETruckerFax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTETruckerTel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTETruckerContact)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEWarehouseFax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEWarehouseTel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEWarehouseAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEWarehouseCustomsNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UCWarehouse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UCTrucker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UCCarrier)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UGFeePayout)).BeginInit();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UCVesselName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UCShippingLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UCJobCatalog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UCConsolStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEMBLNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEConsolUnstuffingID)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UDTEUpdateTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UCUpdateID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UCCreator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UDTECreateDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1SizerLight1)).BeginInit();
            this.tabControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // UBSave
            // 
            this.UBSave.Location = new System.Drawing.Point(647, 7);
            this.UBSave.TabIndex = 5;
            this.UBSave.Click += new System.EventHandler(this.UBSave_Click);
            // 
            // UBClose
            // 
            this.UBClose.Location = new System.Drawing.Point(723, 7);
            this.UBClose.TabIndex = 6;
            this.UBClose.Click += new System.EventHandler(this.UBClose_Click);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.UCPackType);
            this.ultraTabPageControl1.Controls.Add(this.groupBox4);
            this.ultraTabPageControl1.Controls.Add(this.UNEPieces);
            this.ultraTabPageControl1.Controls.Add(this.UGConsolUnstuffingJob);
            this.ultraTabPageControl1.Controls.Add(this.UNEGrossWeight);
            this.ultraTabPageControl1.Controls.Add(this.groupBox3);
            this.ultraTabPageControl1.Controls.Add(this.UNEMeasurement);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel22);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel21);
            this.ultraTabPageControl1.Controls.Add(this.ultraButton2);
            this.ultraTabPageControl1.Controls.Add(this.groupBox2);
            this.ultraTabPageControl1.Controls.Add(this.ultraButton1);
            this.ultraTabPageControl1.Controls.Add(this.UBNew);
            this.ultraTabPageControl1.Controls.Add(this.UBJobBatchNew);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel23);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(788, 355);
            // 
            // UCPackType
            // 
            this.UCPackType.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            ultraGridBand1.ColHeadersVisible = false;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 73;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn3.Width = 112;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn4.Width = 112;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5});
            this.UCPackType.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.UCPackType.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UCPackType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.UCPackType.Location = new System.Drawing.Point(333, 184);
            this.UCPackType.Name = "UCPackType";
            this.UCPackType.Size = new System.Drawing.Size(54, 22);
            this.UCPackType.TabIndex = 299;
            this.UCPackType.ValueMember = "ID";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.ultraLabel24);
            this.groupBox4.Controls.Add(this.UCPOL);
            this.groupBox4.Controls.Add(this.UCPOD);
            this.groupBox4.Controls.Add(this.UDTEETA);
            this.groupBox4.Controls.Add(this.UDTEETD);
            this.groupBox4.Controls.Add(this.ultraLabel25);
            this.groupBox4.Controls.Add(this.ultraLabel26);
            this.groupBox4.Controls.Add(this.ultraLabel27);
            this.groupBox4.Location = new System.Drawing.Point(236, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(548, 33);
            this.groupBox4.TabIndex = 298;
            this.groupBox4.TabStop = false;
            // 
            // ultraLabel24
            // 
            appearance1.TextHAlignAsString = "Center";
            this.ultraLabel24.Appearance = appearance1;
            this.ultraLabel24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.ultraLabel24.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel24.Location = new System.Drawing.Point(4, 13);
            this.ultraLabel24.Name = "ultraLabel24";
            this.ultraLabel24.Size = new System.Drawing.Size(48, 16);
            this.ultraLabel24.TabIndex = 277;
            this.ultraLabel24.Text = "P O L";
            // 
            // UCPOL
            // 
            appearance2.FontData.Name = "Microsoft Sans Serif";
            this.UCPOL.Appearance = appearance2;
            this.UCPOL.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            ultraGridBand2.ColHeadersVisible = false;
            ultraGridColumn6.Header.VisiblePosition = 0;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn7.Header.Caption = "名称";
            ultraGridColumn7.Header.VisiblePosition = 1;
            ultraGridColumn7.Width = 96;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn6,
            ultraGridColumn7});
            ultraGridBand2.SummaryFooterCaption = "Grand Summaries";
            this.UCPOL.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.UCPOL.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UCPOL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.UCPOL.Location = new System.Drawing.Point(54, 8);
            this.UCPOL.Name = "UCPOL";
            this.UCPOL.Size = new System.Drawing.Size(83, 22);
            this.UCPOL.TabIndex = 192;
            this.UCPOL.ValueMember = "PortID";
            // 
            // UCPOD
            // 
            appearance3.FontData.Name = "Microsoft Sans Serif";
            this.UCPOD.Appearance = appearance3;
            this.UCPOD.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            ultraGridBand3.ColHeadersVisible = false;
            ultraGridColumn8.Header.VisiblePosition = 0;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn9.Header.VisiblePosition = 1;
            ultraGridColumn9.Width = 96;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn8,
            ultraGridColumn9});
            ultraGridBand3.SummaryFooterCaption = "Grand Summaries";
            this.UCPOD.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.UCPOD.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UCPOD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.UCPOD.Location = new System.Drawing.Point(176, 8);
            this.UCPOD.Name = "UCPOD";
            this.UCPOD.Size = new System.Drawing.Size(83, 22);
            this.UCPOD.TabIndex = 194;
            this.UCPOD.ValueMember = "PortID";
            // 
            // UDTEETA
            // 
            appearance4.FontData.Name = "Microsoft Sans Serif";
            this.UDTEETA.Appearance = appearance4;
            this.UDTEETA.DateTime = new System.DateTime(2004, 1, 16, 0, 0, 0, 0);
            this.UDTEETA.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UDTEETA.Location = new System.Drawing.Point(437, 8);
            this.UDTEETA.Name = "UDTEETA";
            this.UDTEETA.Size = new System.Drawing.Size(107, 21);
            this.UDTEETA.TabIndex = 195;
            this.UDTEETA.Value = new System.DateTime(2004, 1, 16, 0, 0, 0, 0);
            // 
            // UDTEETD
            // 
            appearance5.FontData.Name = "Microsoft Sans Serif";
            this.UDTEETD.Appearance = appearance5;
            this.UDTEETD.DateTime = new System.DateTime(2004, 1, 16, 0, 0, 0, 0);
            this.UDTEETD.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UDTEETD.Location = new System.Drawing.Point(295, 8);
            this.UDTEETD.Name = "UDTEETD";
            this.UDTEETD.Size = new System.Drawing.Size(107, 21);
            this.UDTEETD.TabIndex = 193;
            this.UDTEETD.Value = new System.DateTime(2004, 1, 16, 0, 0, 0, 0);
            // 
            // ultraLabel25
            // 
            appearance6.TextHAlignAsString = "Center";
            this.ultraLabel25.Appearance = appearance6;
            this.ultraLabel25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.ultraLabel25.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel25.Location = new System.Drawing.Point(133, 13);
            this.ultraLabel25.Name = "ultraLabel25";
            this.ultraLabel25.Size = new System.Drawing.Size(48, 16);
            this.ultraLabel25.TabIndex = 278;
            this.ultraLabel25.Text = "P O D";
            // 
            // ultraLabel26
            // 
            appearance7.TextHAlignAsString = "Center";
            this.ultraLabel26.Appearance = appearance7;
            this.ultraLabel26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.ultraLabel26.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel26.Location = new System.Drawing.Point(254, 13);
            this.ultraLabel26.Name = "ultraLabel26";
            this.ultraLabel26.Size = new System.Drawing.Size(48, 16);
            this.ultraLabel26.TabIndex = 279;
            this.ultraLabel26.Text = "E T D";
            // 
            // ultraLabel27
            // 
            appearance8.TextHAlignAsString = "Center";
            this.ultraLabel27.Appearance = appearance8;
            this.ultraLabel27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.ultraLabel27.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel27.Location = new System.Drawing.Point(397, 13);
            this.ultraLabel27.Name = "ultraLabel27";
            this.ultraLabel27.Size = new System.Drawing.Size(48, 16);
            this.ultraLabel27.TabIndex = 280;
            this.ultraLabel27.Text = "E T A";
            // 
            // UNEPieces
            // 
            this.UNEPieces.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UNEPieces.Location = new System.Drawing.Point(267, 185);
            this.UNEPieces.MaskInput = "nnnnnnn";
            this.UNEPieces.MaxValue = 9999999;
            this.UNEPieces.MinValue = 0;
            this.UNEPieces.Name = "UNEPieces";
            this.UNEPieces.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.UNEPieces.PromptChar = ' ';
            this.UNEPieces.Size = new System.Drawing.Size(64, 21);
            this.UNEPieces.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.UNEPieces.TabIndex = 248;
            this.UNEPieces.MouseClick += new System.Windows.Forms.MouseEventHandler(this.UNEPieces_MouseClick);
            this.UNEPieces.Enter += new System.EventHandler(this.UNEPieces_Enter);
            // 
            // UGConsolUnstuffingJob
            // 
            this.UGConsolUnstuffingJob.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.UGConsolUnstuffingJob.DisplayLayout.GroupByBox.Hidden = true;
            this.UGConsolUnstuffingJob.DisplayLayout.GroupByBox.Prompt = "将列标题拖动到该处以对该列进行分组！";
            this.UGConsolUnstuffingJob.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.WithinBand;
            this.UGConsolUnstuffingJob.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
            this.UGConsolUnstuffingJob.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.UGConsolUnstuffingJob.DisplayLayout.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.True;
            appearance9.BackColor = System.Drawing.Color.LightYellow;
            appearance9.ForeColor = System.Drawing.Color.Blue;
            this.UGConsolUnstuffingJob.DisplayLayout.Override.FixedCellAppearance = appearance9;
            this.UGConsolUnstuffingJob.DisplayLayout.Override.FixedCellSeparatorColor = System.Drawing.Color.Blue;
            appearance10.BackColor = System.Drawing.Color.LightYellow;
            appearance10.ForeColor = System.Drawing.Color.Blue;
            this.UGConsolUnstuffingJob.DisplayLayout.Override.FixedHeaderAppearance = appearance10;
            this.UGConsolUnstuffingJob.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance11.BackColor = System.Drawing.Color.LightCyan;
            this.UGConsolUnstuffingJob.DisplayLayout.Override.RowAlternateAppearance = appearance11;
            this.UGConsolUnstuffingJob.DisplayLayout.Override.SummaryFooterCaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance12.TextHAlignAsString = "Right";
            this.UGConsolUnstuffingJob.DisplayLayout.Override.SummaryValueAppearance = appearance12;
            this.UGConsolUnstuffingJob.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.UGConsolUnstuffingJob.DisplayLayout.UseFixedHeaders = true;
            this.UGConsolUnstuffingJob.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.UGConsolUnstuffingJob.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.UGConsolUnstuffingJob.Location = new System.Drawing.Point(4, 213);
            this.UGConsolUnstuffingJob.Name = "UGConsolUnstuffingJob";
            this.UGConsolUnstuffingJob.Size = new System.Drawing.Size(781, 142);
            this.UGConsolUnstuffingJob.TabIndex = 3;
            this.UGConsolUnstuffingJob.Text = "作业列表";
            this.UGConsolUnstuffingJob.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.UGConsolUnstuffingJob_InitializeLayout);
            this.UGConsolUnstuffingJob.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.UGConsolUnstuffingJob_AfterCellUpdate);
            // 
            // UNEGrossWeight
            // 
            this.UNEGrossWeight.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UNEGrossWeight.Location = new System.Drawing.Point(507, 185);
            this.UNEGrossWeight.MaskInput = "nnnnnnn.nnn";
            this.UNEGrossWeight.MaxValue = 9999999.999;
            this.UNEGrossWeight.MinValue = 0;
            this.UNEGrossWeight.Name = "UNEGrossWeight";
            this.UNEGrossWeight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.UNEGrossWeight.PromptChar = ' ';
            this.UNEGrossWeight.Size = new System.Drawing.Size(64, 21);
            this.UNEGrossWeight.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.UNEGrossWeight.TabIndex = 250;
            this.UNEGrossWeight.MouseClick += new System.Windows.Forms.MouseEventHandler(this.UNEGrossWeight_MouseClick);
            this.UNEGrossWeight.Enter += new System.EventHandler(this.UNEGrossWeight_Enter);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.UCShipper);
            this.groupBox3.Controls.Add(this.UTEShipperInfo);
            this.groupBox3.Controls.Add(this.UCConsignee);
            this.groupBox3.Controls.Add(this.ULShipper);
            this.groupBox3.Controls.Add(this.ULConsignee);
            this.groupBox3.Controls.Add(this.UTEConsigneeInfo);
            this.groupBox3.Location = new System.Drawing.Point(4, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(231, 212);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            // 
            // UCShipper
            // 
            appearance13.FontData.Name = "Microsoft Sans Serif";
            this.UCShipper.Appearance = appearance13;
            this.UCShipper.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            ultraGridColumn10.Header.VisiblePosition = 0;
            ultraGridColumn10.Hidden = true;
            ultraGridColumn11.Header.Caption = "简称";
            ultraGridColumn11.Header.VisiblePosition = 1;
            ultraGridColumn11.Width = 150;
            ultraGridColumn12.Header.Caption = "全称";
            ultraGridColumn12.Header.VisiblePosition = 2;
            ultraGridColumn12.Width = 250;
            ultraGridBand4.Columns.AddRange(new object[] {
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12});
            ultraGridBand4.SummaryFooterCaption = "Grand Summaries";
            this.UCShipper.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.UCShipper.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UCShipper.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.UCShipper.Location = new System.Drawing.Point(45, 10);
            this.UCShipper.Name = "UCShipper";
            this.UCShipper.Size = new System.Drawing.Size(180, 22);
            this.UCShipper.TabIndex = 239;
            this.UCShipper.ValueMember = "CoagentID";
            // 
            // UTEShipperInfo
            // 
            this.UTEShipperInfo.AcceptsReturn = true;
            appearance14.FontData.Name = "Microsoft Sans Serif";
            this.UTEShipperInfo.Appearance = appearance14;
            this.UTEShipperInfo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.UTEShipperInfo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UTEShipperInfo.Location = new System.Drawing.Point(5, 33);
            this.UTEShipperInfo.Multiline = true;
            this.UTEShipperInfo.Name = "UTEShipperInfo";
            this.UTEShipperInfo.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.UTEShipperInfo.Size = new System.Drawing.Size(220, 72);
            this.UTEShipperInfo.TabIndex = 240;
            // 
            // UCConsignee
            // 
            appearance15.FontData.Name = "Microsoft Sans Serif";
            this.UCConsignee.Appearance = appearance15;
            this.UCConsignee.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            ultraGridColumn13.Header.VisiblePosition = 0;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn14.Header.Caption = "简称";
            ultraGridColumn14.Header.VisiblePosition = 1;
            ultraGridColumn14.Width = 150;
            ultraGridColumn15.Header.Caption = "全称";
            ultraGridColumn15.Header.VisiblePosition = 2;
            ultraGridColumn15.Width = 250;
            ultraGridBand5.Columns.AddRange(new object[] {
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15});
            ultraGridBand5.SummaryFooterCaption = "Grand Summaries";
            this.UCConsignee.DisplayLayout.BandsSerializer.Add(ultraGridBand5);
            this.UCConsignee.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UCConsignee.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.UCConsignee.Location = new System.Drawing.Point(45, 111);
            this.UCConsignee.Name = "UCConsignee";
            this.UCConsignee.Size = new System.Drawing.Size(180, 22);
            this.UCConsignee.TabIndex = 242;
            this.UCConsignee.ValueMember = "CoagentID";
            // 
            // ULShipper
            // 
            appearance16.ForeColor = System.Drawing.Color.Blue;
            this.ULShipper.Appearance = appearance16;
            this.ULShipper.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ULShipper.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.ULShipper.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ULShipper.Location = new System.Drawing.Point(5, 13);
            this.ULShipper.Name = "ULShipper";
            this.ULShipper.Size = new System.Drawing.Size(56, 16);
            this.ULShipper.TabIndex = 241;
            this.ULShipper.Text = "发货人";
            this.ULShipper.Click += new System.EventHandler(this.ULShipper_Click);
            // 
            // ULConsignee
            // 
            appearance17.ForeColor = System.Drawing.Color.Blue;
            this.ULConsignee.Appearance = appearance17;
            this.ULConsignee.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ULConsignee.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.ULConsignee.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ULConsignee.Location = new System.Drawing.Point(6, 114);
            this.ULConsignee.Name = "ULConsignee";
            this.ULConsignee.Size = new System.Drawing.Size(80, 16);
            this.ULConsignee.TabIndex = 244;
            this.ULConsignee.Text = "收货人";
            this.ULConsignee.Click += new System.EventHandler(this.ULConsignee_Click);
            // 
            // UTEConsigneeInfo
            // 
            this.UTEConsigneeInfo.AcceptsReturn = true;
            appearance18.FontData.Name = "Microsoft Sans Serif";
            this.UTEConsigneeInfo.Appearance = appearance18;
            this.UTEConsigneeInfo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.UTEConsigneeInfo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UTEConsigneeInfo.Location = new System.Drawing.Point(5, 134);
            this.UTEConsigneeInfo.Multiline = true;
            this.UTEConsigneeInfo.Name = "UTEConsigneeInfo";
            this.UTEConsigneeInfo.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.UTEConsigneeInfo.Size = new System.Drawing.Size(220, 72);
            this.UTEConsigneeInfo.TabIndex = 243;
            // 
            // UNEMeasurement
            // 
            this.UNEMeasurement.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UNEMeasurement.Location = new System.Drawing.Point(415, 185);
            this.UNEMeasurement.MaskInput = "nnnnnnn.nnn";
            this.UNEMeasurement.MaxValue = 9999999.999;
            this.UNEMeasurement.MinValue = 0;
            this.UNEMeasurement.Name = "UNEMeasurement";
            this.UNEMeasurement.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.UNEMeasurement.PromptChar = ' ';
            this.UNEMeasurement.Size = new System.Drawing.Size(64, 21);
            this.UNEMeasurement.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.UNEMeasurement.TabIndex = 249;
            this.UNEMeasurement.MouseClick += new System.Windows.Forms.MouseEventHandler(this.UNEMeasurement_MouseClick);
            this.UNEMeasurement.Enter += new System.EventHandler(this.UNEMeasurement_Enter);
            // 
            // ultraLabel22
            // 
            appearance19.TextHAlignAsString = "Center";
            this.ultraLabel22.Appearance = appearance19;
            this.ultraLabel22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.ultraLabel22.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel22.Location = new System.Drawing.Point(378, 188);
            this.ultraLabel22.Name = "ultraLabel22";
            this.ultraLabel22.Size = new System.Drawing.Size(48, 16);
            this.ultraLabel22.TabIndex = 296;
            this.ultraLabel22.Text = "体积";
            // 
            // ultraLabel21
            // 
            appearance20.TextHAlignAsString = "Center";
            this.ultraLabel21.Appearance = appearance20;
            this.ultraLabel21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.ultraLabel21.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel21.Location = new System.Drawing.Point(236, 188);
            this.ultraLabel21.Name = "ultraLabel21";
            this.ultraLabel21.Size = new System.Drawing.Size(32, 16);
            this.ultraLabel21.TabIndex = 295;
            this.ultraLabel21.Text = "件数";
            // 
            // ultraButton2
            // 
            this.ultraButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance21.ImageAlpha = Infragistics.Win.Alpha.Transparent;
            appearance21.ImageHAlign = Infragistics.Win.HAlign.Left;
            appearance21.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraButton2.Appearance = appearance21;
            this.ultraButton2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.ultraButton2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.ultraButton2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraButton2.Location = new System.Drawing.Point(695, 183);
            this.ultraButton2.Name = "ultraButton2";
            this.ultraButton2.Size = new System.Drawing.Size(42, 25);
            this.ultraButton2.TabIndex = 246;
            this.ultraButton2.Text = "跟进";
            this.ultraButton2.Click += new System.EventHandler(this.ultraButton2_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.UDTELastFreeDay);
            this.groupBox2.Controls.Add(this.UCManifestedFrom);
            this.groupBox2.Controls.Add(this.UCManifestedTo);
            this.groupBox2.Controls.Add(this.UTEContainerNo);
            this.groupBox2.Controls.Add(this.UTECargoControlNo);
            this.groupBox2.Controls.Add(this.UDTEWarehouseEntryDate);
            this.groupBox2.Controls.Add(this.ultraLabel14);
            this.groupBox2.Controls.Add(this.UTETruckerFax);
            this.groupBox2.Controls.Add(this.ultraLabel13);
            this.groupBox2.Controls.Add(this.UTETruckerTel);
            this.groupBox2.Controls.Add(this.ultraLabel12);
            this.groupBox2.Controls.Add(this.UTETruckerContact);
            this.groupBox2.Controls.Add(this.UTEWarehouseFax);
            this.groupBox2.Controls.Add(this.UTEWarehouseTel);
            this.groupBox2.Controls.Add(this.ultraLabel9);
            this.groupBox2.Controls.Add(this.UTEWarehouseAddress);
            this.groupBox2.Controls.Add(this.ultraLabel8);
            this.groupBox2.Controls.Add(this.UTEWarehouseCustomsNo);
            this.groupBox2.Controls.Add(this.UCWarehouse);
            this.groupBox2.Controls.Add(this.ultraLabel10);
            this.groupBox2.Controls.Add(this.UCTrucker);
            this.groupBox2.Controls.Add(this.ultraLabel6);
            this.groupBox2.Controls.Add(this.UCCarrier);
            this.groupBox2.Controls.Add(this.ULCarrier);
            this.groupBox2.Controls.Add(this.ultraLabel7);
            this.groupBox2.Controls.Add(this.ultraLabel11);
            this.groupBox2.Controls.Add(this.ultraLabel18);
            this.groupBox2.Controls.Add(this.ultraLabel15);
            this.groupBox2.Controls.Add(this.ultraLabel19);
            this.groupBox2.Controls.Add(this.ultraLabel20);
            this.groupBox2.Controls.Add(this.ultraLabel16);
            this.groupBox2.Controls.Add(this.ultraLabel17);
            this.groupBox2.Location = new System.Drawing.Point(236, 31);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(548, 146);
            this.groupBox2.TabIndex = 247;
            this.groupBox2.TabStop = false;
            // 
            // UDTELastFreeDay
            // 
            appearance22.FontData.BoldAsString = "False";
            appearance22.FontData.ItalicAsString = "False";
            appearance22.FontData.Name = "Microsoft Sans Serif";
            appearance22.FontData.SizeInPoints = 8F;
            appearance22.FontData.StrikeoutAsString = "False";
            appearance22.FontData.UnderlineAsString = "False";
            this.UDTELastFreeDay.Appearance = appearance22;
            this.UDTELastFreeDay.DateTime = new System.DateTime(2003, 12, 29, 0, 0, 0, 0);
            this.UDTELastFreeDay.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UDTELastFreeDay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.UDTELastFreeDay.Location = new System.Drawing.Point(432, 77);
            this.UDTELastFreeDay.Name = "UDTELastFreeDay";
            this.UDTELastFreeDay.Size = new System.Drawing.Size(112, 21);
            this.UDTELastFreeDay.TabIndex = 308;
            this.UDTELastFreeDay.Value = new System.DateTime(2003, 12, 29, 0, 0, 0, 0);
            // 
            // UCManifestedFrom
            // 
            appearance23.FontData.Name = "Microsoft Sans Serif";
            this.UCManifestedFrom.Appearance = appearance23;
            this.UCManifestedFrom.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            ultraGridBand6.ColHeadersVisible = false;
            ultraGridColumn16.Header.VisiblePosition = 0;
            ultraGridColumn16.Hidden = true;
            ultraGridColumn17.Header.Caption = "名称";
            ultraGridColumn17.Header.VisiblePosition = 1;
            ultraGridColumn17.Width = 96;
            ultraGridBand6.Columns.AddRange(new object[] {
            ultraGridColumn16,
            ultraGridColumn17});
            ultraGridBand6.SummaryFooterCaption = "Grand Summaries";
            this.UCManifestedFrom.DisplayLayout.BandsSerializer.Add(ultraGridBand6);
            this.UCManifestedFrom.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UCManifestedFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.UCManifestedFrom.Location = new System.Drawing.Point(305, 99);
            this.UCManifestedFrom.Name = "UCManifestedFrom";
            this.UCManifestedFrom.Size = new System.Drawing.Size(108, 22);
            this.UCManifestedFrom.TabIndex = 304;
            this.UCManifestedFrom.ValueMember = "PortID";
            this.UCManifestedFrom.ItemNotInList += new Infragistics.Win.UltraWinGrid.ItemNotInListEventHandler(this.UCManifestedFrom_ItemNotInList);
            // 
            // UCManifestedTo
            // 
            appearance24.FontData.Name = "Microsoft Sans Serif";
            this.UCManifestedTo.Appearance = appearance24;
            this.UCManifestedTo.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            ultraGridBand7.ColHeadersVisible = false;
            ultraGridColumn18.Header.VisiblePosition = 0;
            ultraGridColumn18.Hidden = true;
            ultraGridColumn19.Header.VisiblePosition = 1;
            ultraGridColumn19.Width = 96;
            ultraGridBand7.Columns.AddRange(new object[] {
            ultraGridColumn18,
            ultraGridColumn19});
            ultraGridBand7.SummaryFooterCaption = "Grand Summaries";
            this.UCManifestedTo.DisplayLayout.BandsSerializer.Add(ultraGridBand7);
            this.UCManifestedTo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UCManifestedTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.UCManifestedTo.Location = new System.Drawing.Point(432, 99);
            this.UCManifestedTo.Name = "UCManifestedTo";
            this.UCManifestedTo.Size = new System.Drawing.Size(112, 22);
            this.UCManifestedTo.TabIndex = 305;
            this.UCManifestedTo.ValueMember = "PortID";
            this.UCManifestedTo.ItemNotInList += new Infragistics.Win.UltraWinGrid.ItemNotInListEventHandler(this.UCManifestedTo_ItemNotInList);
            // 
            // UTEContainerNo
            // 
            this.UTEContainerNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.UTEContainerNo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UTEContainerNo.Location = new System.Drawing.Point(54, 122);
            this.UTEContainerNo.Name = "UTEContainerNo";
            this.UTEContainerNo.Size = new System.Drawing.Size(131, 21);
            this.UTEContainerNo.TabIndex = 301;
            // 
            // UTECargoControlNo
            // 
            this.UTECargoControlNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.UTECargoControlNo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UTECargoControlNo.Location = new System.Drawing.Point(305, 122);
            this.UTECargoControlNo.Name = "UTECargoControlNo";
            this.UTECargoControlNo.Size = new System.Drawing.Size(239, 21);
            this.UTECargoControlNo.TabIndex = 299;
            // 
            // UDTEWarehouseEntryDate
            // 
            appearance25.FontData.BoldAsString = "False";
            appearance25.FontData.ItalicAsString = "False";
            appearance25.FontData.Name = "Microsoft Sans Serif";
            appearance25.FontData.SizeInPoints = 8F;
            appearance25.FontData.StrikeoutAsString = "False";
            appearance25.FontData.UnderlineAsString = "False";
            this.UDTEWarehouseEntryDate.Appearance = appearance25;
            this.UDTEWarehouseEntryDate.DateTime = new System.DateTime(2003, 12, 29, 0, 0, 0, 0);
            this.UDTEWarehouseEntryDate.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UDTEWarehouseEntryDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.UDTEWarehouseEntryDate.Location = new System.Drawing.Point(248, 77);
            this.UDTEWarehouseEntryDate.Name = "UDTEWarehouseEntryDate";
            this.UDTEWarehouseEntryDate.Size = new System.Drawing.Size(112, 21);
            this.UDTEWarehouseEntryDate.TabIndex = 295;
            this.UDTEWarehouseEntryDate.Value = new System.DateTime(2003, 12, 29, 0, 0, 0, 0);
            // 
            // ultraLabel14
            // 
            appearance26.TextHAlignAsString = "Center";
            this.ultraLabel14.Appearance = appearance26;
            this.ultraLabel14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.ultraLabel14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel14.Location = new System.Drawing.Point(4, 104);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(48, 16);
            this.ultraLabel14.TabIndex = 294;
            this.ultraLabel14.Text = "传    真";
            // 
            // UTETruckerFax
            // 
            this.UTETruckerFax.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.UTETruckerFax.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UTETruckerFax.Location = new System.Drawing.Point(54, 100);
            this.UTETruckerFax.Name = "UTETruckerFax";
            this.UTETruckerFax.Size = new System.Drawing.Size(131, 21);
            this.UTETruckerFax.TabIndex = 293;
            // 
            // ultraLabel13
            // 
            appearance27.TextHAlignAsString = "Center";
            this.ultraLabel13.Appearance = appearance27;
            this.ultraLabel13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.ultraLabel13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel13.Location = new System.Drawing.Point(4, 82);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(48, 16);
            this.ultraLabel13.TabIndex = 292;
            this.ultraLabel13.Text = "电    话";
            // 
            // UTETruckerTel
            // 
            this.UTETruckerTel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.UTETruckerTel.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UTETruckerTel.Location = new System.Drawing.Point(54, 78);
            this.UTETruckerTel.Name = "UTETruckerTel";
            this.UTETruckerTel.Size = new System.Drawing.Size(131, 21);
            this.UTETruckerTel.TabIndex = 291;
            // 
            // ultraLabel12
            // 
            appearance28.TextHAlignAsString = "Center";
            this.ultraLabel12.Appearance = appearance28;
            this.ultraLabel12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.ultraLabel12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel12.Location = new System.Drawing.Point(4, 59);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(48, 16);
            this.ultraLabel12.TabIndex = 290;
            this.ultraLabel12.Text = "联系人";
            // 
            // UTETruckerContact
            // 
            this.UTETruckerContact.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.UTETruckerContact.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UTETruckerContact.Location = new System.Drawing.Point(54, 56);
            this.UTETruckerContact.Name = "UTETruckerContact";
            this.UTETruckerContact.Size = new System.Drawing.Size(131, 21);
            this.UTETruckerContact.TabIndex = 289;
            // 
            // UTEWarehouseFax
            // 
            this.UTEWarehouseFax.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.UTEWarehouseFax.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UTEWarehouseFax.Location = new System.Drawing.Point(432, 55);
            this.UTEWarehouseFax.Name = "UTEWarehouseFax";
            this.UTEWarehouseFax.Size = new System.Drawing.Size(112, 21);
            this.UTEWarehouseFax.TabIndex = 287;
            // 
            // UTEWarehouseTel
            // 
            this.UTEWarehouseTel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.UTEWarehouseTel.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UTEWarehouseTel.Location = new System.Drawing.Point(248, 55);
            this.UTEWarehouseTel.Name = "UTEWarehouseTel";
            this.UTEWarehouseTel.Size = new System.Drawing.Size(112, 21);
            this.UTEWarehouseTel.TabIndex = 285;
            // 
            // ultraLabel9
            // 
            appearance29.TextHAlignAsString = "Center";
            appearance29.TextVAlignAsString = "Middle";
            this.ultraLabel9.Appearance = appearance29;
            this.ultraLabel9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.ultraLabel9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel9.Location = new System.Drawing.Point(188, 55);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(64, 22);
            this.ultraLabel9.TabIndex = 286;
            this.ultraLabel9.Text = "仓库电话";
            // 
            // UTEWarehouseAddress
            // 
            this.UTEWarehouseAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.UTEWarehouseAddress.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UTEWarehouseAddress.Location = new System.Drawing.Point(248, 33);
            this.UTEWarehouseAddress.Name = "UTEWarehouseAddress";
            this.UTEWarehouseAddress.Size = new System.Drawing.Size(296, 21);
            this.UTEWarehouseAddress.TabIndex = 284;
            // 
            // ultraLabel8
            // 
            appearance30.TextHAlignAsString = "Center";
            appearance30.TextVAlignAsString = "Middle";
            this.ultraLabel8.Appearance = appearance30;
            this.ultraLabel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.ultraLabel8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel8.Location = new System.Drawing.Point(188, 33);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(64, 22);
            this.ultraLabel8.TabIndex = 283;
            this.ultraLabel8.Text = "仓库地址";
            // 
            // UTEWarehouseCustomsNo
            // 
            this.UTEWarehouseCustomsNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.UTEWarehouseCustomsNo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UTEWarehouseCustomsNo.Location = new System.Drawing.Point(447, 10);
            this.UTEWarehouseCustomsNo.Name = "UTEWarehouseCustomsNo";
            this.UTEWarehouseCustomsNo.Size = new System.Drawing.Size(97, 21);
            this.UTEWarehouseCustomsNo.TabIndex = 281;
            // 
            // UCWarehouse
            // 
            appearance31.FontData.Name = "Microsoft Sans Serif";
            this.UCWarehouse.Appearance = appearance31;
            this.UCWarehouse.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            ultraGridColumn20.Header.VisiblePosition = 0;
            ultraGridColumn20.Hidden = true;
            ultraGridColumn21.Header.Caption = "简称";
            ultraGridColumn21.Header.VisiblePosition = 1;
            ultraGridColumn21.Width = 150;
            ultraGridColumn22.Header.Caption = "全称";
            ultraGridColumn22.Header.VisiblePosition = 2;
            ultraGridColumn22.Width = 250;
            ultraGridBand8.Columns.AddRange(new object[] {
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22});
            ultraGridBand8.SummaryFooterCaption = "Grand Summaries";
            this.UCWarehouse.DisplayLayout.BandsSerializer.Add(ultraGridBand8);
            this.UCWarehouse.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UCWarehouse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.UCWarehouse.Location = new System.Drawing.Point(248, 10);
            this.UCWarehouse.Name = "UCWarehouse";
            this.UCWarehouse.Size = new System.Drawing.Size(145, 22);
            this.UCWarehouse.TabIndex = 279;
            this.UCWarehouse.ValueMember = "CoagentID";
            this.UCWarehouse.Leave += new System.EventHandler(this.UCWarehouse_Leave);
            // 
            // ultraLabel10
            // 
            appearance32.TextHAlignAsString = "Center";
            appearance32.TextVAlignAsString = "Middle";
            this.ultraLabel10.Appearance = appearance32;
            this.ultraLabel10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.ultraLabel10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel10.Location = new System.Drawing.Point(188, 10);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(64, 22);
            this.ultraLabel10.TabIndex = 280;
            this.ultraLabel10.Text = "保税仓库";
            // 
            // UCTrucker
            // 
            appearance33.FontData.Name = "Microsoft Sans Serif";
            this.UCTrucker.Appearance = appearance33;
            this.UCTrucker.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            ultraGridColumn23.Header.VisiblePosition = 0;
            ultraGridColumn23.Hidden = true;
            ultraGridColumn24.Header.Caption = "简称";
            ultraGridColumn24.Header.VisiblePosition = 1;
            ultraGridColumn24.Width = 150;
            ultraGridColumn25.Header.Caption = "全称";
            ultraGridColumn25.Header.VisiblePosition = 2;
            ultraGridColumn25.Width = 250;
            ultraGridBand9.Columns.AddRange(new object[] {
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25});
            ultraGridBand9.SummaryFooterCaption = "Grand Summaries";
            this.UCTrucker.DisplayLayout.BandsSerializer.Add(ultraGridBand9);
            this.UCTrucker.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UCTrucker.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.UCTrucker.Location = new System.Drawing.Point(54, 33);
            this.UCTrucker.Name = "UCTrucker";
            this.UCTrucker.Size = new System.Drawing.Size(131, 22);
            this.UCTrucker.TabIndex = 277;
            this.UCTrucker.ValueMember = "CoagentID";
            this.UCTrucker.Leave += new System.EventHandler(this.UCTrucker_Leave);
            // 
            // ultraLabel6
            // 
            appearance34.TextHAlignAsString = "Center";
            this.ultraLabel6.Appearance = appearance34;
            this.ultraLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.ultraLabel6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel6.Location = new System.Drawing.Point(4, 37);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(48, 16);
            this.ultraLabel6.TabIndex = 278;
            this.ultraLabel6.Text = "拖车行";
            // 
            // UCCarrier
            // 
            appearance35.FontData.Name = "Microsoft Sans Serif";
            this.UCCarrier.Appearance = appearance35;
            this.UCCarrier.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            ultraGridColumn26.Header.VisiblePosition = 0;
            ultraGridColumn26.Hidden = true;
            ultraGridColumn27.Header.Caption = "简称";
            ultraGridColumn27.Header.VisiblePosition = 1;
            ultraGridColumn27.Width = 150;
            ultraGridColumn28.Header.Caption = "全称";
            ultraGridColumn28.Header.VisiblePosition = 2;
            ultraGridColumn28.Width = 250;
            ultraGridBand10.Columns.AddRange(new object[] {
            ultraGridColumn26,
            ultraGridColumn27,
            ultraGridColumn28});
            ultraGridBand10.SummaryFooterCaption = "Grand Summaries";
            this.UCCarrier.DisplayLayout.BandsSerializer.Add(ultraGridBand10);
            this.UCCarrier.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UCCarrier.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.UCCarrier.Location = new System.Drawing.Point(54, 10);
            this.UCCarrier.Name = "UCCarrier";
            this.UCCarrier.Size = new System.Drawing.Size(131, 22);
            this.UCCarrier.TabIndex = 275;
            this.UCCarrier.ValueMember = "CoagentID";
            // 
            // ULCarrier
            // 
            appearance36.TextHAlignAsString = "Center";
            this.ULCarrier.Appearance = appearance36;
            this.ULCarrier.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.ULCarrier.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ULCarrier.Location = new System.Drawing.Point(4, 14);
            this.ULCarrier.Name = "ULCarrier";
            this.ULCarrier.Size = new System.Drawing.Size(48, 16);
            this.ULCarrier.TabIndex = 276;
            this.ULCarrier.Text = "船公司";
            // 
            // ultraLabel7
            // 
            appearance37.TextHAlignAsString = "Center";
            appearance37.TextVAlignAsString = "Middle";
            this.ultraLabel7.Appearance = appearance37;
            this.ultraLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.ultraLabel7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel7.Location = new System.Drawing.Point(389, 9);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(64, 22);
            this.ultraLabel7.TabIndex = 282;
            this.ultraLabel7.Text = "海关编码";
            // 
            // ultraLabel11
            // 
            appearance38.TextHAlignAsString = "Center";
            appearance38.TextVAlignAsString = "Middle";
            this.ultraLabel11.Appearance = appearance38;
            this.ultraLabel11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.ultraLabel11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel11.Location = new System.Drawing.Point(368, 55);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(64, 22);
            this.ultraLabel11.TabIndex = 288;
            this.ultraLabel11.Text = "仓库传真";
            // 
            // ultraLabel18
            // 
            appearance39.TextHAlignAsString = "Center";
            this.ultraLabel18.Appearance = appearance39;
            this.ultraLabel18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.ultraLabel18.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel18.Location = new System.Drawing.Point(4, 126);
            this.ultraLabel18.Name = "ultraLabel18";
            this.ultraLabel18.Size = new System.Drawing.Size(57, 16);
            this.ultraLabel18.TabIndex = 302;
            this.ultraLabel18.Text = "集装箱号";
            // 
            // ultraLabel15
            // 
            appearance40.TextHAlignAsString = "Center";
            appearance40.TextVAlignAsString = "Middle";
            this.ultraLabel15.Appearance = appearance40;
            this.ultraLabel15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.ultraLabel15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel15.Location = new System.Drawing.Point(188, 78);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(64, 22);
            this.ultraLabel15.TabIndex = 303;
            this.ultraLabel15.Text = "入仓时间";
            // 
            // ultraLabel19
            // 
            appearance41.TextHAlignAsString = "Center";
            appearance41.TextVAlignAsString = "Middle";
            this.ultraLabel19.Appearance = appearance41;
            this.ultraLabel19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.ultraLabel19.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel19.Location = new System.Drawing.Point(184, 102);
            this.ultraLabel19.Name = "ultraLabel19";
            this.ultraLabel19.Size = new System.Drawing.Size(119, 22);
            this.ultraLabel19.TabIndex = 306;
            this.ultraLabel19.Text = "MANIFESTED  FROM";
            // 
            // ultraLabel20
            // 
            appearance42.TextHAlignAsString = "Center";
            appearance42.TextVAlignAsString = "Middle";
            this.ultraLabel20.Appearance = appearance42;
            this.ultraLabel20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.ultraLabel20.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel20.Location = new System.Drawing.Point(409, 101);
            this.ultraLabel20.Name = "ultraLabel20";
            this.ultraLabel20.Size = new System.Drawing.Size(27, 22);
            this.ultraLabel20.TabIndex = 307;
            this.ultraLabel20.Text = "TO";
            // 
            // ultraLabel16
            // 
            appearance43.TextHAlignAsString = "Center";
            appearance43.TextVAlignAsString = "Middle";
            this.ultraLabel16.Appearance = appearance43;
            this.ultraLabel16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.ultraLabel16.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel16.Location = new System.Drawing.Point(357, 78);
            this.ultraLabel16.Name = "ultraLabel16";
            this.ultraLabel16.Size = new System.Drawing.Size(75, 22);
            this.ultraLabel16.TabIndex = 298;
            this.ultraLabel16.Text = "LAST FREE DAY";
            // 
            // ultraLabel17
            // 
            appearance44.TextHAlignAsString = "Center";
            appearance44.TextVAlignAsString = "Middle";
            this.ultraLabel17.Appearance = appearance44;
            this.ultraLabel17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.ultraLabel17.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel17.Location = new System.Drawing.Point(182, 123);
            this.ultraLabel17.Name = "ultraLabel17";
            this.ultraLabel17.Size = new System.Drawing.Size(128, 20);
            this.ultraLabel17.TabIndex = 300;
            this.ultraLabel17.Text = "CARGO CONTROL NO";
            // 
            // ultraButton1
            // 
            this.ultraButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance45.ImageAlpha = Infragistics.Win.Alpha.Transparent;
            appearance45.ImageHAlign = Infragistics.Win.HAlign.Left;
            appearance45.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraButton1.Appearance = appearance45;
            this.ultraButton1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.ultraButton1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.ultraButton1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraButton1.Location = new System.Drawing.Point(742, 183);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(42, 25);
            this.ultraButton1.TabIndex = 245;
            this.ultraButton1.Text = "刷新";
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // UBNew
            // 
            this.UBNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance46.ImageAlpha = Infragistics.Win.Alpha.Transparent;
            appearance46.ImageHAlign = Infragistics.Win.HAlign.Left;
            appearance46.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.UBNew.Appearance = appearance46;
            this.UBNew.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.UBNew.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.UBNew.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.UBNew.Location = new System.Drawing.Point(648, 183);
            this.UBNew.Name = "UBNew";
            this.UBNew.Size = new System.Drawing.Size(42, 25);
            this.UBNew.TabIndex = 2;
            this.UBNew.Text = "新增";
            this.UBNew.Click += new System.EventHandler(this.UBNew_Click);
            // 
            // UBJobBatchNew
            // 
            this.UBJobBatchNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance47.ImageAlpha = Infragistics.Win.Alpha.Transparent;
            appearance47.ImageHAlign = Infragistics.Win.HAlign.Left;
            appearance47.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.UBJobBatchNew.Appearance = appearance47;
            this.UBJobBatchNew.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.UBJobBatchNew.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.UBJobBatchNew.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.UBJobBatchNew.Location = new System.Drawing.Point(575, 183);
            this.UBJobBatchNew.Name = "UBJobBatchNew";
            this.UBJobBatchNew.Size = new System.Drawing.Size(68, 25);
            this.UBJobBatchNew.TabIndex = 1;
            this.UBJobBatchNew.Text = "批量新增";
            this.UBJobBatchNew.Click += new System.EventHandler(this.UBJobBatchNew_Click);
            // 
            // ultraLabel23
            // 
            appearance48.TextHAlignAsString = "Center";
            this.ultraLabel23.Appearance = appearance48;
            this.ultraLabel23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.ultraLabel23.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel23.Location = new System.Drawing.Point(469, 188);
            this.ultraLabel23.Name = "ultraLabel23";
            this.ultraLabel23.Size = new System.Drawing.Size(48, 16);
            this.ultraLabel23.TabIndex = 297;
            this.ultraLabel23.Text = "重量";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.UGFeePayout);
            this.ultraTabPageControl2.Controls.Add(this.UBProssif);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(2, 21);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(788, 355);
            // 
            // UGFeePayout
            // 
            this.UGFeePayout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            ultraGridColumn29.Header.VisiblePosition = 0;
            ultraGridColumn29.Hidden = true;
            ultraGridColumn29.Width = 57;
            ultraGridColumn30.Header.Caption = "应付单位";
            ultraGridColumn30.Header.VisiblePosition = 2;
            ultraGridColumn30.Width = 240;
            appearance49.TextHAlignAsString = "Center";
            ultraGridColumn31.CellAppearance = appearance49;
            ultraGridColumn31.Header.Caption = "费用类型";
            ultraGridColumn31.Header.VisiblePosition = 1;
            ultraGridColumn31.Width = 95;
            appearance50.TextHAlignAsString = "Center";
            ultraGridColumn32.CellAppearance = appearance50;
            ultraGridColumn32.Header.Caption = "付款币种";
            ultraGridColumn32.Header.VisiblePosition = 3;
            ultraGridColumn32.Width = 65;
            appearance51.TextHAlignAsString = "Right";
            ultraGridColumn33.CellAppearance = appearance51;
            ultraGridColumn33.DataType = typeof(decimal);
            ultraGridColumn33.Format = "";
            ultraGridColumn33.Header.Caption = "付款金额";
            ultraGridColumn33.Header.VisiblePosition = 6;
            ultraGridColumn33.Width = 80;
            ultraGridColumn34.Header.VisiblePosition = 10;
            ultraGridColumn34.Hidden = true;
            ultraGridColumn35.Header.Caption = "备注";
            ultraGridColumn35.Header.VisiblePosition = 11;
            appearance52.TextHAlignAsString = "Right";
            ultraGridColumn36.CellAppearance = appearance52;
            ultraGridColumn36.DataType = typeof(decimal);
            ultraGridColumn36.Format = "###,###,##0.000";
            ultraGridColumn36.Header.Caption = "单价";
            ultraGridColumn36.Header.VisiblePosition = 4;
            ultraGridColumn36.Width = 67;
            appearance53.TextHAlignAsString = "Right";
            ultraGridColumn37.CellAppearance = appearance53;
            ultraGridColumn37.DataType = typeof(decimal);
            ultraGridColumn37.Format = "###,###,##0.000";
            ultraGridColumn37.Header.Caption = "数量";
            ultraGridColumn37.Header.VisiblePosition = 5;
            ultraGridColumn37.Width = 73;
            ultraGridColumn38.Header.VisiblePosition = 7;
            ultraGridColumn38.Hidden = true;
            ultraGridColumn39.Header.VisiblePosition = 8;
            ultraGridColumn39.Hidden = true;
            ultraGridColumn40.Header.VisiblePosition = 9;
            ultraGridColumn40.Hidden = true;
            ultraGridBand11.Columns.AddRange(new object[] {
            ultraGridColumn29,
            ultraGridColumn30,
            ultraGridColumn31,
            ultraGridColumn32,
            ultraGridColumn33,
            ultraGridColumn34,
            ultraGridColumn35,
            ultraGridColumn36,
            ultraGridColumn37,
            ultraGridColumn38,
            ultraGridColumn39,
            ultraGridColumn40});
            ultraGridBand11.SummaryFooterCaption = "Grand Summaries";
            this.UGFeePayout.DisplayLayout.BandsSerializer.Add(ultraGridBand11);
            this.UGFeePayout.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            this.UGFeePayout.Location = new System.Drawing.Point(2, 37);
            this.UGFeePayout.Name = "UGFeePayout";
            this.UGFeePayout.Size = new System.Drawing.Size(783, 316);
            this.UGFeePayout.TabIndex = 4;
            this.UGFeePayout.Text = "应付费用列表";
            this.UGFeePayout.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.UGFeePayout_InitializeLayout);
            this.UGFeePayout.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.UGFeePayout_AfterCellUpdate);
            // 
            // UBProssif
            // 
            this.UBProssif.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance54.ImageAlpha = Infragistics.Win.Alpha.Transparent;
            appearance54.ImageHAlign = Infragistics.Win.HAlign.Left;
            appearance54.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.UBProssif.Appearance = appearance54;
            this.UBProssif.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.UBProssif.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.UBProssif.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.UBProssif.Location = new System.Drawing.Point(685, 6);
            this.UBProssif.Name = "UBProssif";
            this.UBProssif.Size = new System.Drawing.Size(99, 25);
            this.UBProssif.TabIndex = 3;
            this.UBProssif.Text = "利润分析";
            this.UBProssif.Click += new System.EventHandler(this.UBProssif_Click);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.UCVesselName);
            this.groupBox8.Controls.Add(this.UCShippingLine);
            this.groupBox8.Controls.Add(this.UCJobCatalog);
            this.groupBox8.Controls.Add(this.UCConsolStatus);
            this.groupBox8.Controls.Add(this.ultraLabel36);
            this.groupBox8.Controls.Add(this.UTEMBLNo);
            this.groupBox8.Controls.Add(this.UTEConsolUnstuffingID);
            this.groupBox8.Controls.Add(this.ultraLabel2);
            this.groupBox8.Controls.Add(this.ultraLabel3);
            this.groupBox8.Controls.Add(this.ultraLabel1);
            this.groupBox8.Controls.Add(this.ultraLabel5);
            this.groupBox8.Controls.Add(this.ultraLabel4);
            this.groupBox8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.groupBox8.Location = new System.Drawing.Point(1, 34);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(792, 42);
            this.groupBox8.TabIndex = 0;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "概要信息";
            // 
            // UCVesselName
            // 
            appearance55.FontData.Name = "Microsoft Sans Serif";
            this.UCVesselName.Appearance = appearance55;
            this.UCVesselName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            ultraGridBand12.ColHeadersVisible = false;
            ultraGridColumn41.Header.VisiblePosition = 0;
            ultraGridColumn41.Hidden = true;
            ultraGridColumn42.Header.VisiblePosition = 1;
            ultraGridColumn43.Header.VisiblePosition = 2;
            ultraGridColumn43.Hidden = true;
            ultraGridColumn44.Header.VisiblePosition = 3;
            ultraGridColumn44.Hidden = true;
            ultraGridColumn45.Header.VisiblePosition = 4;
            ultraGridColumn45.Hidden = true;
            ultraGridBand12.Columns.AddRange(new object[] {
            ultraGridColumn41,
            ultraGridColumn42,
            ultraGridColumn43,
            ultraGridColumn44,
            ultraGridColumn45});
            ultraGridBand12.SummaryFooterCaption = "Grand Summaries";
            this.UCVesselName.DisplayLayout.BandsSerializer.Add(ultraGridBand12);
            this.UCVesselName.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UCVesselName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.UCVesselName.Location = new System.Drawing.Point(472, 13);
            this.UCVesselName.Name = "UCVesselName";
            this.UCVesselName.Size = new System.Drawing.Size(102, 22);
            this.UCVesselName.TabIndex = 199;
            this.UCVesselName.ValueMember = "ID";
            this.UCVesselName.ItemNotInList += new Infragistics.Win.UltraWinGrid.ItemNotInListEventHandler(this.UCVesselName_ItemNotInList);
            // 
            // UCShippingLine
            // 
            appearance56.FontData.Name = "Microsoft Sans Serif";
            this.UCShippingLine.Appearance = appearance56;
            this.UCShippingLine.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            ultraGridBand13.ColHeadersVisible = false;
            ultraGridColumn46.Header.VisiblePosition = 0;
            ultraGridColumn47.Header.VisiblePosition = 1;
            ultraGridColumn47.Hidden = true;
            ultraGridBand13.Columns.AddRange(new object[] {
            ultraGridColumn46,
            ultraGridColumn47});
            ultraGridBand13.SummaryFooterCaption = "Grand Summaries";
            this.UCShippingLine.DisplayLayout.BandsSerializer.Add(ultraGridBand13);
            this.UCShippingLine.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UCShippingLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.UCShippingLine.Location = new System.Drawing.Point(606, 13);
            this.UCShippingLine.Name = "UCShippingLine";
            this.UCShippingLine.Size = new System.Drawing.Size(77, 22);
            this.UCShippingLine.TabIndex = 200;
            this.UCShippingLine.ValueMember = "HelperCodeID";
            this.UCShippingLine.ItemNotInList += new Infragistics.Win.UltraWinGrid.ItemNotInListEventHandler(this.UCShippingLine_ItemNotInList);
            // 
            // UCJobCatalog
            // 
            appearance57.FontData.Name = "Microsoft Sans Serif";
            appearance57.FontData.SizeInPoints = 8F;
            this.UCJobCatalog.Appearance = appearance57;
            this.UCJobCatalog.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            ultraGridBand14.ColHeadersVisible = false;
            ultraGridColumn48.Header.VisiblePosition = 0;
            ultraGridColumn48.Hidden = true;
            ultraGridColumn49.Header.VisiblePosition = 1;
            ultraGridColumn49.Width = 72;
            ultraGridColumn50.Header.VisiblePosition = 2;
            ultraGridColumn50.Hidden = true;
            ultraGridColumn50.Width = 72;
            ultraGridColumn51.Header.VisiblePosition = 3;
            ultraGridColumn51.Hidden = true;
            ultraGridColumn52.Header.VisiblePosition = 4;
            ultraGridColumn52.Width = 72;
            ultraGridBand14.Columns.AddRange(new object[] {
            ultraGridColumn48,
            ultraGridColumn49,
            ultraGridColumn50,
            ultraGridColumn51,
            ultraGridColumn52});
            ultraGridBand14.SummaryFooterCaption = "Grand Summaries";
            this.UCJobCatalog.DisplayLayout.BandsSerializer.Add(ultraGridBand14);
            this.UCJobCatalog.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UCJobCatalog.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.UCJobCatalog.Location = new System.Drawing.Point(370, 13);
            this.UCJobCatalog.Name = "UCJobCatalog";
            this.UCJobCatalog.Size = new System.Drawing.Size(70, 22);
            this.UCJobCatalog.TabIndex = 197;
            this.UCJobCatalog.ValueMember = "ID";
            // 
            // UCConsolStatus
            // 
            appearance58.FontData.Name = "Microsoft Sans Serif";
            appearance58.FontData.SizeInPoints = 8F;
            this.UCConsolStatus.Appearance = appearance58;
            this.UCConsolStatus.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            ultraGridBand15.ColHeadersVisible = false;
            ultraGridColumn53.Header.VisiblePosition = 0;
            ultraGridColumn53.Hidden = true;
            ultraGridColumn54.Header.VisiblePosition = 1;
            ultraGridColumn54.Width = 72;
            ultraGridColumn55.Header.VisiblePosition = 2;
            ultraGridColumn55.Hidden = true;
            ultraGridColumn55.Width = 72;
            ultraGridColumn56.Header.VisiblePosition = 3;
            ultraGridColumn56.Hidden = true;
            ultraGridColumn57.Header.VisiblePosition = 4;
            ultraGridColumn57.Width = 72;
            ultraGridBand15.Columns.AddRange(new object[] {
            ultraGridColumn53,
            ultraGridColumn54,
            ultraGridColumn55,
            ultraGridColumn56,
            ultraGridColumn57});
            ultraGridBand15.SummaryFooterCaption = "Grand Summaries";
            this.UCConsolStatus.DisplayLayout.BandsSerializer.Add(ultraGridBand15);
            this.UCConsolStatus.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UCConsolStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.UCConsolStatus.Location = new System.Drawing.Point(717, 13);
            this.UCConsolStatus.Name = "UCConsolStatus";
            this.UCConsolStatus.Size = new System.Drawing.Size(71, 22);
            this.UCConsolStatus.TabIndex = 2;
            this.UCConsolStatus.ValueMember = "ID";
            // 
            // ultraLabel36
            // 
            appearance59.FontData.Name = "Microsoft Sans Serif";
            appearance59.FontData.SizeInPoints = 8F;
            appearance59.TextHAlignAsString = "Center";
            appearance59.TextVAlignAsString = "Middle";
            this.ultraLabel36.Appearance = appearance59;
            this.ultraLabel36.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.ultraLabel36.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel36.Location = new System.Drawing.Point(686, 14);
            this.ultraLabel36.Name = "ultraLabel36";
            this.ultraLabel36.Size = new System.Drawing.Size(32, 21);
            this.ultraLabel36.TabIndex = 196;
            this.ultraLabel36.Text = "状态";
            // 
            // UTEMBLNo
            // 
            this.UTEMBLNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.UTEMBLNo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UTEMBLNo.Location = new System.Drawing.Point(203, 14);
            this.UTEMBLNo.Name = "UTEMBLNo";
            this.UTEMBLNo.Size = new System.Drawing.Size(110, 21);
            this.UTEMBLNo.TabIndex = 1;
            // 
            // UTEConsolUnstuffingID
            // 
            this.UTEConsolUnstuffingID.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UTEConsolUnstuffingID.Location = new System.Drawing.Point(43, 14);
            this.UTEConsolUnstuffingID.Name = "UTEConsolUnstuffingID";
            this.UTEConsolUnstuffingID.ReadOnly = true;
            this.UTEConsolUnstuffingID.Size = new System.Drawing.Size(106, 21);
            this.UTEConsolUnstuffingID.TabIndex = 0;
            this.UTEConsolUnstuffingID.TabStop = false;
            // 
            // ultraLabel2
            // 
            appearance60.FontData.Name = "Microsoft Sans Serif";
            appearance60.FontData.SizeInPoints = 8F;
            appearance60.TextHAlignAsString = "Center";
            appearance60.TextVAlignAsString = "Middle";
            this.ultraLabel2.Appearance = appearance60;
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.ultraLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel2.Location = new System.Drawing.Point(2, 14);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(47, 21);
            this.ultraLabel2.TabIndex = 2;
            this.ultraLabel2.Text = "拆箱号";
            // 
            // ultraLabel3
            // 
            appearance61.FontData.Name = "Microsoft Sans Serif";
            appearance61.FontData.SizeInPoints = 8F;
            appearance61.TextHAlignAsString = "Center";
            appearance61.TextVAlignAsString = "Middle";
            this.ultraLabel3.Appearance = appearance61;
            this.ultraLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.ultraLabel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel3.Location = new System.Drawing.Point(145, 14);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(67, 21);
            this.ultraLabel3.TabIndex = 195;
            this.ultraLabel3.Text = "主提单号";
            // 
            // ultraLabel1
            // 
            appearance62.FontData.Name = "Microsoft Sans Serif";
            appearance62.FontData.SizeInPoints = 8F;
            appearance62.TextHAlignAsString = "Center";
            appearance62.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance62;
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.ultraLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel1.Location = new System.Drawing.Point(312, 14);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(62, 21);
            this.ultraLabel1.TabIndex = 198;
            this.ultraLabel1.Text = "运输类型";
            // 
            // ultraLabel5
            // 
            appearance63.FontData.Name = "Microsoft Sans Serif";
            appearance63.FontData.SizeInPoints = 8F;
            appearance63.TextHAlignAsString = "Center";
            appearance63.TextVAlignAsString = "Middle";
            this.ultraLabel5.Appearance = appearance63;
            this.ultraLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.ultraLabel5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel5.Location = new System.Drawing.Point(575, 14);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(32, 21);
            this.ultraLabel5.TabIndex = 202;
            this.ultraLabel5.Text = "航次";
            // 
            // ultraLabel4
            // 
            appearance64.FontData.Name = "Microsoft Sans Serif";
            appearance64.FontData.SizeInPoints = 8F;
            appearance64.TextHAlignAsString = "Center";
            appearance64.TextVAlignAsString = "Middle";
            this.ultraLabel4.Appearance = appearance64;
            this.ultraLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.ultraLabel4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel4.Location = new System.Drawing.Point(442, 14);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(32, 21);
            this.ultraLabel4.TabIndex = 201;
            this.ultraLabel4.Text = "船名";
            // 
            // UDDBPrintJobList
            // 
            this.UDDBPrintJobList.Location = new System.Drawing.Point(518, 5);
            this.UDDBPrintJobList.Name = "UDDBPrintJobList";
            this.UDDBPrintJobList.Size = new System.Drawing.Size(124, 27);
            this.UDDBPrintJobList.TabIndex = 4;
            this.UDDBPrintJobList.TemplateType = null;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.UDTEUpdateTime);
            this.groupBox1.Controls.Add(this.ultraLabel63);
            this.groupBox1.Controls.Add(this.UCUpdateID);
            this.groupBox1.Controls.Add(this.UCCreator);
            this.groupBox1.Controls.Add(this.ultraLabel55);
            this.groupBox1.Controls.Add(this.UDTECreateDate);
            this.groupBox1.Controls.Add(this.ultraLabel98);
            this.groupBox1.Controls.Add(this.ultraLabel100);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.groupBox1.Location = new System.Drawing.Point(1, 459);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(792, 40);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "基本信息";
            // 
            // UDTEUpdateTime
            // 
            appearance65.FontData.Name = "Microsoft Sans Serif";
            this.UDTEUpdateTime.Appearance = appearance65;
            this.UDTEUpdateTime.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.UDTEUpdateTime.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UDTEUpdateTime.Location = new System.Drawing.Point(658, 12);
            this.UDTEUpdateTime.Name = "UDTEUpdateTime";
            this.UDTEUpdateTime.ReadOnly = true;
            this.UDTEUpdateTime.Size = new System.Drawing.Size(109, 21);
            this.UDTEUpdateTime.TabIndex = 251;
            this.UDTEUpdateTime.TabStop = false;
            this.UDTEUpdateTime.Tag = "";
            this.UDTEUpdateTime.Value = null;
            // 
            // ultraLabel63
            // 
            appearance66.TextHAlignAsString = "Center";
            appearance66.TextVAlignAsString = "Middle";
            this.ultraLabel63.Appearance = appearance66;
            this.ultraLabel63.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.ultraLabel63.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel63.Location = new System.Drawing.Point(594, 12);
            this.ultraLabel63.Name = "ultraLabel63";
            this.ultraLabel63.Size = new System.Drawing.Size(77, 22);
            this.ultraLabel63.TabIndex = 253;
            this.ultraLabel63.Text = "修改时间";
            // 
            // UCUpdateID
            // 
            appearance67.FontData.Name = "Microsoft Sans Serif";
            this.UCUpdateID.Appearance = appearance67;
            this.UCUpdateID.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            ultraGridBand16.ColHeadersVisible = false;
            ultraGridColumn58.Header.Caption = "操作员简码";
            ultraGridColumn58.Header.VisiblePosition = 0;
            ultraGridColumn58.Hidden = true;
            ultraGridColumn59.Header.Caption = "操作员姓名";
            ultraGridColumn59.Header.VisiblePosition = 1;
            ultraGridColumn59.Width = 86;
            ultraGridBand16.Columns.AddRange(new object[] {
            ultraGridColumn58,
            ultraGridColumn59});
            ultraGridBand16.SummaryFooterCaption = "Grand Summaries";
            this.UCUpdateID.DisplayLayout.BandsSerializer.Add(ultraGridBand16);
            this.UCUpdateID.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UCUpdateID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.UCUpdateID.Location = new System.Drawing.Point(459, 12);
            this.UCUpdateID.Name = "UCUpdateID";
            this.UCUpdateID.ReadOnly = true;
            this.UCUpdateID.Size = new System.Drawing.Size(109, 22);
            this.UCUpdateID.TabIndex = 250;
            this.UCUpdateID.ValueMember = "OperatorID";
            // 
            // UCCreator
            // 
            appearance68.FontData.Name = "Microsoft Sans Serif";
            this.UCCreator.Appearance = appearance68;
            this.UCCreator.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            ultraGridBand17.ColHeadersVisible = false;
            ultraGridColumn60.Header.Caption = "操作员简码";
            ultraGridColumn60.Header.VisiblePosition = 0;
            ultraGridColumn60.Hidden = true;
            ultraGridColumn61.Header.Caption = "操作员姓名";
            ultraGridColumn61.Header.VisiblePosition = 1;
            ultraGridColumn61.Width = 86;
            ultraGridBand17.Columns.AddRange(new object[] {
            ultraGridColumn60,
            ultraGridColumn61});
            ultraGridBand17.SummaryFooterCaption = "Grand Summaries";
            this.UCCreator.DisplayLayout.BandsSerializer.Add(ultraGridBand17);
            this.UCCreator.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UCCreator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.UCCreator.Location = new System.Drawing.Point(64, 12);
            this.UCCreator.Name = "UCCreator";
            this.UCCreator.Size = new System.Drawing.Size(109, 22);
            this.UCCreator.TabIndex = 248;
            this.UCCreator.ValueMember = "OperatorID";
            // 
            // ultraLabel55
            // 
            appearance69.TextHAlignAsString = "Center";
            appearance69.TextVAlignAsString = "Middle";
            this.ultraLabel55.Appearance = appearance69;
            this.ultraLabel55.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.ultraLabel55.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel55.Location = new System.Drawing.Point(395, 12);
            this.ultraLabel55.Name = "ultraLabel55";
            this.ultraLabel55.Size = new System.Drawing.Size(77, 23);
            this.ultraLabel55.TabIndex = 252;
            this.ultraLabel55.Text = "修  改  人";
            // 
            // UDTECreateDate
            // 
            appearance70.FontData.Name = "Microsoft Sans Serif";
            this.UDTECreateDate.Appearance = appearance70;
            this.UDTECreateDate.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.UDTECreateDate.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UDTECreateDate.Location = new System.Drawing.Point(258, 12);
            this.UDTECreateDate.Name = "UDTECreateDate";
            this.UDTECreateDate.ReadOnly = true;
            this.UDTECreateDate.Size = new System.Drawing.Size(109, 21);
            this.UDTECreateDate.TabIndex = 249;
            this.UDTECreateDate.TabStop = false;
            this.UDTECreateDate.Tag = "";
            this.UDTECreateDate.Value = null;
            // 
            // ultraLabel98
            // 
            appearance71.TextHAlignAsString = "Center";
            appearance71.TextVAlignAsString = "Middle";
            this.ultraLabel98.Appearance = appearance71;
            this.ultraLabel98.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.ultraLabel98.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel98.Location = new System.Drawing.Point(194, 12);
            this.ultraLabel98.Name = "ultraLabel98";
            this.ultraLabel98.Size = new System.Drawing.Size(77, 22);
            this.ultraLabel98.TabIndex = 246;
            this.ultraLabel98.Text = "拆箱时间";
            // 
            // ultraLabel100
            // 
            appearance72.TextHAlignAsString = "Center";
            appearance72.TextVAlignAsString = "Middle";
            this.ultraLabel100.Appearance = appearance72;
            this.ultraLabel100.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.ultraLabel100.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel100.Location = new System.Drawing.Point(6, 12);
            this.ultraLabel100.Name = "ultraLabel100";
            this.ultraLabel100.Size = new System.Drawing.Size(77, 23);
            this.ultraLabel100.TabIndex = 247;
            this.ultraLabel100.Text = "拆箱人";
            // 
            // c1SizerLight1
            // 
            this.c1SizerLight1.ResizeFonts = false;
            // 
            // UDDBPrintFH
            // 
            this.UDDBPrintFH.Location = new System.Drawing.Point(390, 5);
            this.UDDBPrintFH.Name = "UDDBPrintFH";
            this.UDDBPrintFH.Size = new System.Drawing.Size(124, 27);
            this.UDDBPrintFH.TabIndex = 7;
            this.UDDBPrintFH.TemplateType = null;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(195, 126);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(211, 107);
            this.tabControl1.TabIndex = 8;
            this.tabControl1.Visible = false;
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(203, 82);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "基本信息";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 21);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(203, 82);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "费用信息";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // ultraDataSource1
            // 
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn1});
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ultraTabControl1.Location = new System.Drawing.Point(1, 79);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.Size = new System.Drawing.Size(792, 378);
            this.ultraTabControl1.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.VisioOutlookBar;
            this.ultraTabControl1.TabIndex = 9;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "基本信息";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "费用信息";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(788, 355);
            // 
            // frmConsolUnstuffingMng
            // 
            this.c1SizerLight1.SetAutoResize(this, true);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 500);
            this.Controls.Add(this.ultraTabControl1);
            this.Controls.Add(this.UDDBPrintFH);
            this.Controls.Add(this.UDDBPrintJobList);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.tabControl1);
            this.Name = "frmConsolUnstuffingMng";
            this.Text = "拆箱管理";
            this.Load += new System.EventHandler(this.frmConsolUnstuffingMng_Load);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.Controls.SetChildIndex(this.groupBox8, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.UDDBPrintJobList, 0);
            this.Controls.SetChildIndex(this.UDDBPrintFH, 0);
            this.Controls.SetChildIndex(this.ultraTabControl1, 0);
            this.Controls.SetChildIndex(this.UBSave, 0);
            this.Controls.SetChildIndex(this.UBClose, 0);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UCPackType)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UCPOL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UCPOD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UDTEETA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UDTEETD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UNEPieces)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UGConsolUnstuffingJob)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UNEGrossWeight)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UCShipper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEShipperInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UCConsignee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEConsigneeInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UNEMeasurement)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UDTELastFreeDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UCManifestedFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UCManifestedTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEContainerNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTECargoControlNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UDTEWarehouseEntryDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTETruckerFax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTETruckerTel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTETruckerContact)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEWarehouseFax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEWarehouseTel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEWarehouseAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEWarehouseCustomsNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UCWarehouse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UCTrucker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UCCarrier)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.UGFeePayout)).EndInit();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UCVesselName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UCShippingLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UCJobCatalog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UCConsolStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEMBLNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEConsolUnstuffingID)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UDTEUpdateTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UCUpdateID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UCCreator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UDTECreateDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1SizerLight1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        #endregion
	}
}
