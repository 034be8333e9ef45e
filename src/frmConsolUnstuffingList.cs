/*
 * Lists unstuffing records in a grid filtered by a number field, an optional creation-time range
 * and whether disabled records are included. GetWhereString turns these inputs into a WHERE
 * clause, which is sent with the fixed procedure name sp through
 * WebServicesLayer.GetDataSetBySPCondition. The returned DataSet replaces dsList and is bound to
 * the grid. The new and view buttons open frmConsolUnstuffingMng and subscribe Refresh to its
 * DataChanged event, so only the affected row in dsList is refetched. Grid layout is loaded when
 * the grid initializes its layout and saved when the grid loses focus.
 */
using System;
using RENRILIA.Base.Common;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using LHHComLib;
using Infragistics.Win;
using RENRILIA.Base.WinMain;

namespace RENRILIA.Cargo.WinCargoConsol
{
	public class frmConsolUnstuffingList : RENRILIA.Base.WinMain.frmBase
	{
		private Infragistics.Win.UltraWinGrid.UltraGrid UGList;
		private System.Windows.Forms.GroupBox groupBox2;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor UTENumber;
		private LHHComLib.OptionSet UOSNumberManner;
		private System.Windows.Forms.GroupBox groupBox4;
		private LHHComLib.DateTimeEditor UDTEEndDate;
		private LHHComLib.DateTimeEditor UDTEBeginDate;
		private System.Windows.Forms.GroupBox groupBox5;
		private LHHComLib.OptionSet UOSTimeManner;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		protected Infragistics.Win.Misc.UltraButton UBClose;
		private System.Windows.Forms.GroupBox groupBox1;
		protected Infragistics.Win.Misc.UltraButton UBModify;
		protected Infragistics.Win.Misc.UltraButton UBNew;
		protected Infragistics.Win.Misc.UltraButton UBQuery;
		protected Infragistics.Win.Misc.UltraButton UBExport;
		private Infragistics.Win.Misc.UltraButton UBSet;
		private C1.Win.C1Sizer.C1SizerLight c1SizerLight1;
		private System.Windows.Forms.Panel PNLTime;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor UCEIncludeDisabled;
		private System.ComponentModel.IContainer components = null;

        #region 自动生成代码

        /// <summary>
        /// The designer container's components are released before the base form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConsolUnstuffingList));
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            this.UGList = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.UCEIncludeDisabled = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.UOSTimeManner = new LHHComLib.OptionSet();
            this.PNLTime = new System.Windows.Forms.Panel();
            this.UDTEEndDate = new LHHComLib.DateTimeEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.UDTEBeginDate = new LHHComLib.DateTimeEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.UTENumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.UOSNumberManner = new LHHComLib.OptionSet();
            this.UBClose = new Infragistics.Win.Misc.UltraButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.UBModify = new Infragistics.Win.Misc.UltraButton();
            this.UBNew = new Infragistics.Win.Misc.UltraButton();
            this.UBQuery = new Infragistics.Win.Misc.UltraButton();
            this.UBExport = new Infragistics.Win.Misc.UltraButton();
            this.UBSet = new Infragistics.Win.Misc.UltraButton();
            this.c1SizerLight1 = new C1.Win.C1Sizer.C1SizerLight(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.UGList)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UOSTimeManner)).BeginInit();
            this.PNLTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UDTEEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UDTEBeginDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTENumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UOSNumberManner)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1SizerLight1)).BeginInit();
            this.SuspendLayout();
            // 
            // UGList
            // 
            this.UGList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.UGList.DisplayLayout.GroupByBox.Prompt = "将列标题拖动到该处以对该列进行分组！";
            this.UGList.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.WithinGroup;
            this.UGList.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
            this.UGList.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.UGList.DisplayLayout.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.True;
            appearance3.BackColor = System.Drawing.Color.LightYellow;
            appearance3.ForeColor = System.Drawing.Color.Blue;
            this.UGList.DisplayLayout.Override.FixedCellAppearance = appearance3;
            this.UGList.DisplayLayout.Override.FixedCellSeparatorColor = System.Drawing.Color.Blue;
            appearance13.BackColor = System.Drawing.Color.LightYellow;
            appearance13.ForeColor = System.Drawing.Color.Blue;
            this.UGList.DisplayLayout.Override.FixedHeaderAppearance = appearance13;
            this.UGList.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            appearance22.BackColor = System.Drawing.Color.LightCyan;
            this.UGList.DisplayLayout.Override.RowAlternateAppearance = appearance22;
            this.UGList.DisplayLayout.Override.SummaryFooterCaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance4.TextHAlignAsString = "Right";
            this.UGList.DisplayLayout.Override.SummaryValueAppearance = appearance4;
            this.UGList.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.UGList.DisplayLayout.UseFixedHeaders = true;
            this.UGList.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.UGList.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.UGList.Location = new System.Drawing.Point(3, 112);
            this.UGList.Name = "UGList";
            this.UGList.Size = new System.Drawing.Size(785, 382);
            this.UGList.TabIndex = 2;
            this.UGList.Text = "拆箱列表";
            this.UGList.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.UGList_InitializeLayout);
            this.UGList.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.UGList_InitializeRow);
            this.UGList.Leave += new System.EventHandler(this.UGList_Leave);
            this.UGList.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.UGList_DoubleClickRow);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.UCEIncludeDisabled);
            this.groupBox2.Controls.Add(this.groupBox4);
            this.groupBox2.Controls.Add(this.UTENumber);
            this.groupBox2.Controls.Add(this.UOSNumberManner);
            this.groupBox2.Location = new System.Drawing.Point(3, 24);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(521, 83);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "查询区";
            // 
            // UCEIncludeDisabled
            // 
            this.UCEIncludeDisabled.Location = new System.Drawing.Point(6, 60);
            this.UCEIncludeDisabled.Name = "UCEIncludeDisabled";
            this.UCEIncludeDisabled.Size = new System.Drawing.Size(122, 14);
            this.UCEIncludeDisabled.TabIndex = 2;
            this.UCEIncludeDisabled.Text = "包含作废的拆箱";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.groupBox5);
            this.groupBox4.Controls.Add(this.PNLTime);
            this.groupBox4.Location = new System.Drawing.Point(296, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(225, 82);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.UOSTimeManner);
            this.groupBox5.Location = new System.Drawing.Point(1, 0);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(72, 82);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            // 
            // UOSTimeManner
            // 
            this.UOSTimeManner.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.UOSTimeManner.CheckedIndex = 0;
            valueListItem3.DataValue = "All";
            valueListItem3.DisplayText = "全部时间";
            valueListItem4.DataValue = "CreateDate";
            valueListItem4.DisplayText = "拆箱时间";
            this.UOSTimeManner.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4});
            this.UOSTimeManner.ItemSpacingHorizontal = 11;
            this.UOSTimeManner.ItemSpacingVertical = 6;
            this.UOSTimeManner.Location = new System.Drawing.Point(2, 20);
            this.UOSTimeManner.Name = "UOSTimeManner";
            this.UOSTimeManner.Size = new System.Drawing.Size(68, 49);
            this.UOSTimeManner.TabIndex = 0;
            this.UOSTimeManner.Text = "全部时间";
            this.UOSTimeManner.ValueChanged += new System.EventHandler(this.UOSTimeManner_ValueChanged);
            // 
            // PNLTime
            // 
            this.PNLTime.Controls.Add(this.UDTEEndDate);
            this.PNLTime.Controls.Add(this.ultraLabel3);
            this.PNLTime.Controls.Add(this.UDTEBeginDate);
            this.PNLTime.Controls.Add(this.ultraLabel2);
            this.PNLTime.Enabled = false;
            this.PNLTime.Location = new System.Drawing.Point(79, 11);
            this.PNLTime.Name = "PNLTime";
            this.PNLTime.Size = new System.Drawing.Size(143, 59);
            this.PNLTime.TabIndex = 83;
            // 
            // UDTEEndDate
            // 
            appearance10.FontData.Name = "Microsoft Sans Serif";
            this.UDTEEndDate.Appearance = appearance10;
            this.UDTEEndDate.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.UDTEEndDate.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UDTEEndDate.Location = new System.Drawing.Point(30, 31);
            this.UDTEEndDate.Name = "UDTEEndDate";
            this.UDTEEndDate.Size = new System.Drawing.Size(108, 21);
            this.UDTEEndDate.TabIndex = 2;
            this.UDTEEndDate.Tag = "";
            this.UDTEEndDate.Value = null;
            // 
            // ultraLabel3
            // 
            appearance12.TextVAlignAsString = "Middle";
            this.ultraLabel3.Appearance = appearance12;
            this.ultraLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.ultraLabel3.Location = new System.Drawing.Point(3, 31);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(67, 21);
            this.ultraLabel3.TabIndex = 82;
            this.ultraLabel3.Text = "结束";
            // 
            // UDTEBeginDate
            // 
            appearance14.FontData.Name = "Microsoft Sans Serif";
            this.UDTEBeginDate.Appearance = appearance14;
            this.UDTEBeginDate.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.UDTEBeginDate.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UDTEBeginDate.Location = new System.Drawing.Point(30, 7);
            this.UDTEBeginDate.Name = "UDTEBeginDate";
            this.UDTEBeginDate.Size = new System.Drawing.Size(108, 21);
            this.UDTEBeginDate.TabIndex = 1;
            this.UDTEBeginDate.Tag = "";
            this.UDTEBeginDate.Value = null;
            // 
            // ultraLabel2
            // 
            appearance18.TextVAlignAsString = "Middle";
            this.ultraLabel2.Appearance = appearance18;
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.ultraLabel2.Location = new System.Drawing.Point(3, 7);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(67, 21);
            this.ultraLabel2.TabIndex = 4;
            this.ultraLabel2.Text = "开始";
            // 
            // UTENumber
            // 
            this.UTENumber.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UTENumber.Location = new System.Drawing.Point(190, 20);
            this.UTENumber.Name = "UTENumber";
            this.UTENumber.Size = new System.Drawing.Size(104, 21);
            this.UTENumber.TabIndex = 1;
            // 
            // UOSNumberManner
            // 
            this.UOSNumberManner.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.UOSNumberManner.CheckedIndex = 0;
            valueListItem5.DataValue = "ConsolUnstuffingID";
            valueListItem5.DisplayText = "拆箱号";
            valueListItem6.DataValue = "ContainerNo";
            valueListItem6.DisplayText = "集装箱号";
            valueListItem7.DataValue = "MasterBLNo";
            valueListItem7.DisplayText = "主提单号";
            this.UOSNumberManner.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem6,
            valueListItem7});
            this.UOSNumberManner.ItemSpacingHorizontal = -3;
            this.UOSNumberManner.ItemSpacingVertical = 7;
            this.UOSNumberManner.Location = new System.Drawing.Point(6, 19);
            this.UOSNumberManner.Name = "UOSNumberManner";
            this.UOSNumberManner.Size = new System.Drawing.Size(284, 22);
            this.UOSNumberManner.TabIndex = 0;
            this.UOSNumberManner.Text = "拆箱号";
            // 
            // UBClose
            // 
            this.UBClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance8.Image = ((object)(resources.GetObject("appearance23.Image")));
            appearance8.ImageAlpha = Infragistics.Win.Alpha.Opaque;
            appearance8.ImageHAlign = Infragistics.Win.HAlign.Left;
            appearance8.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.UBClose.Appearance = appearance8;
            this.UBClose.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.UBClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.UBClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.UBClose.Location = new System.Drawing.Point(703, 39);
            this.UBClose.Name = "UBClose";
            this.UBClose.Size = new System.Drawing.Size(80, 26);
            this.UBClose.TabIndex = 3;
            this.UBClose.Text = "关闭";
            this.UBClose.Click += new System.EventHandler(this.UBClose_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.UBModify);
            this.groupBox1.Controls.Add(this.UBNew);
            this.groupBox1.Controls.Add(this.UBQuery);
            this.groupBox1.Controls.Add(this.UBExport);
            this.groupBox1.Controls.Add(this.UBSet);
            this.groupBox1.Location = new System.Drawing.Point(527, 24);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(261, 84);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "操作区";
            // 
            // UBModify
            // 
            appearance23.Image = ((object)(resources.GetObject("appearance24.Image")));
            appearance23.ImageAlpha = Infragistics.Win.Alpha.Opaque;
            appearance23.ImageHAlign = Infragistics.Win.HAlign.Left;
            appearance23.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.UBModify.Appearance = appearance23;
            this.UBModify.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.UBModify.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.UBModify.Location = new System.Drawing.Point(92, 48);
            this.UBModify.Name = "UBModify";
            this.UBModify.Size = new System.Drawing.Size(80, 26);
            this.UBModify.TabIndex = 4;
            this.UBModify.Text = "查看";
            this.UBModify.Click += new System.EventHandler(this.UBModify_Click);
            // 
            // UBNew
            // 
            appearance24.Image = ((object)(resources.GetObject("appearance25.Image")));
            appearance24.ImageAlpha = Infragistics.Win.Alpha.Opaque;
            appearance24.ImageHAlign = Infragistics.Win.HAlign.Left;
            appearance24.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.UBNew.Appearance = appearance24;
            this.UBNew.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.UBNew.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.UBNew.Location = new System.Drawing.Point(9, 48);
            this.UBNew.Name = "UBNew";
            this.UBNew.Size = new System.Drawing.Size(80, 26);
            this.UBNew.TabIndex = 3;
            this.UBNew.Text = "新增";
            this.UBNew.Click += new System.EventHandler(this.UBNew_Click);
            // 
            // UBQuery
            // 
            appearance25.Image = ((object)(resources.GetObject("appearance26.Image")));
            appearance25.ImageAlpha = Infragistics.Win.Alpha.Opaque;
            appearance25.ImageHAlign = Infragistics.Win.HAlign.Left;
            appearance25.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.UBQuery.Appearance = appearance25;
            this.UBQuery.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.UBQuery.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.UBQuery.Location = new System.Drawing.Point(9, 16);
            this.UBQuery.Name = "UBQuery";
            this.UBQuery.Size = new System.Drawing.Size(80, 26);
            this.UBQuery.TabIndex = 0;
            this.UBQuery.Text = "查询";
            this.UBQuery.Click += new System.EventHandler(this.UBQuery_Click);
            // 
            // UBExport
            // 
            appearance26.Image = ((object)(resources.GetObject("appearance27.Image")));
            appearance26.ImageAlpha = Infragistics.Win.Alpha.Opaque;
            appearance26.ImageHAlign = Infragistics.Win.HAlign.Left;
            appearance26.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.UBExport.Appearance = appearance26;
            this.UBExport.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.UBExport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.UBExport.Location = new System.Drawing.Point(175, 48);
            this.UBExport.Name = "UBExport";
            this.UBExport.Size = new System.Drawing.Size(80, 26);
            this.UBExport.TabIndex = 1;
            this.UBExport.Text = "导出";
            this.UBExport.Click += new System.EventHandler(this.UBExport_Click);
            // 
            // UBSet
            // 
            appearance27.Image = ((object)(resources.GetObject("appearance28.Image")));
            appearance27.ImageAlpha = Infragistics.Win.Alpha.Opaque;
            appearance27.ImageHAlign = Infragistics.Win.HAlign.Left;
            appearance27.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.UBSet.Appearance = appearance27;
            this.UBSet.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.UBSet.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.UBSet.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.UBSet.Location = new System.Drawing.Point(92, 15);
            this.UBSet.Name = "UBSet";
            this.UBSet.Size = new System.Drawing.Size(80, 26);
            this.UBSet.TabIndex = 2;
            this.UBSet.Text = "设置";
            this.UBSet.Click += new System.EventHandler(this.UBSet_Click);
            // 
            // c1SizerLight1
            // 
            this.c1SizerLight1.ResizeFonts = false;
            this.c1SizerLight1.SetAutoResize(this, true);
            // 
            // frmConsolUnstuffingList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 498);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.UBClose);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.UGList);
            this.Name = "frmConsolUnstuffingList";
            this.Text = "拆箱列表";
            this.Load += new System.EventHandler(this.frmConsolUnstuffingList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.UGList)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.UOSTimeManner)).EndInit();
            this.PNLTime.ResumeLayout(false);
            this.PNLTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UDTEEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UDTEBeginDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTENumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UOSNumberManner)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1SizerLight1)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion
		#endregion

		/// <summary>
		/// Holds the current result; each query replaces it and Refresh edits its first table in
		/// place.
		/// </summary>
		System.Data.DataSet dsList = new System.Data.DataSet();
		/// <summary>
		/// Every fetch passes this procedure name together with the condition built by the form.
		/// </summary>
		const string sp = "RENRILIACargo..frmConsolUnstuffingList";
		
		
		public frmConsolUnstuffingList()
		{
			InitializeComponent();
		}

		/// <summary>
		/// isLoading comes from the base form; it stays true during setup so
		/// UOSTimeManner_ValueChanged ignores the option set's initial value.
		/// </summary>
		private void frmConsolUnstuffingList_Load(object sender, System.EventArgs e)
		{
			isLoading = true;
			InitControl();
			SetDefaultValue();
			isLoading = false;
		}

		private void InitControl()
		{
			Helper.InitUltraGrid(UGList, "拆箱列表");

		}

		private void SetDefaultValue()
		{
			UDTEBeginDate.Value=null;
			UDTEEndDate.Value=null;

			// The condition 1=2 is never true, so the fetch returns an empty table that the grid
			// can be bound to before the first query.
			string strWhere =" where 1=2 ";
			dsList = RENRILIA.Base.WinMain.WebServicesLayer.GetDataSetBySPCondition(strWhere, sp);

			LoadUGList();
		}

		/// <summary>
		/// Each of the three parts is either a real condition or 1=1, so the clause always has
		/// three ANDed terms. For example, number ABC with ContainerNo, All times and the box
		/// unchecked gives WHERE (cu.ContainerNo='ABC') AND (1=1) AND
		/// (cu.ConsolStatusID&lt;&gt;'Disabled').
		/// </summary>
		private string  GetWhereString()
		{
			string manner=string.Empty;
			string num=string.Empty;
			string time=string.Empty;
			string isEnabled = string.Empty;
			bool notHaveNumber=(GHelper.GetDBString(UTENumber.Value)=="");
			if (notHaveNumber)
			{
				num = "1=1";
			}
			else
			{
				// Single quotes are doubled so the value stays inside the SQL literal; A'B becomes
				// 'A''B'.
				string number = Convert.ToString(UTENumber.Value).Replace("'", "''");
				switch (GHelper.GetDBString(UOSNumberManner.Value))
				{
					case "ConsolUnstuffingID":	
						num=string.Format("cu.ConsolUnstuffingID = '{0}'",number);
						break;
					case "ContainerNo":
						num=string.Format("cu.ContainerNo='{0}'",number);	
						break;
					case "MasterBLNo":
						num=string.Format("cu.MasterBLNo='{0}'",number);
						break;
				}
			}

			if (GHelper.GetDBString(UOSTimeManner.Value)=="All")
			{
				time = "1=1";
			} 
			else
			{
				// The range covers whole days, from midnight on the begin date to 23:59:59 on the
				// end date.
				time=string.Format("cu.CreateTime between '{0:yyyy-MM-dd 00:00}' and '{1:yyyy-MM-dd 23:59:59}'",UDTEBeginDate.Value,UDTEEndDate.Value);
			}
			// When the box is unchecked, records whose status is Disabled are left out.
			if (UCEIncludeDisabled.Checked)
			{
				isEnabled = "1=1";
			}
			else
			{
				isEnabled = "cu.ConsolStatusID<>'Disabled'";

			}
			return string.Format("WHERE ({0}) AND ({1}) AND ({2})",num,time,isEnabled);
		}

		private void LoadUGList()
		{
			// Rebinding to the new table's DefaultView replaces whatever the grid showed before.
			UGList.DataSource=dsList.Tables[0].DefaultView;
			UGList.DataBind();
		}

		private void UBClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void UBQuery_Click(object sender, System.EventArgs e)
		{
			// An empty date would become an empty bound, which matches no record.
			if (GHelper.GetDBString(UOSTimeManner.Value)!="All" && (UDTEBeginDate.Value==null || UDTEEndDate.Value==null))
			{
				Helper.MsgInformation("请选择开始和结束时间！");
				return;
			}
			// A query always replaces dsList as a whole; only Refresh edits single rows.
			string whereStr = GetWhereString();

			dsList = RENRILIA.Base.WinMain.WebServicesLayer.GetDataSetBySPCondition(whereStr, sp);

			LoadUGList();
		}

		private void UBNew_Click(object sender, System.EventArgs e)
		{
			 frmConsolUnstuffingMng frmMng=new  frmConsolUnstuffingMng();
			 frmMng.DataChanged+=new RENRILIA.Base.WinMain.frmBaseMng.DataChangedEventHandler(Refresh);
			 // Mode N opens the form empty; through Refresh, the saved record is added to this
			 // list.
			 frmMng.mode="N";
			 frmMng.MdiParent=this.MdiParent;
			 frmMng.Show();
		}

        private void UBModify_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Only a real data row opens the record; a null selection or a group-by header row
                // gets a prompt instead.
                if (!(UGList.ActiveRow == null || UGList.ActiveRow is Infragistics.Win.UltraWinGrid.UltraGridGroupByRow))
                {
                    frmConsolUnstuffingMng frmMng = new frmConsolUnstuffingMng();
                    frmMng.mode = "M";
                    
                    frmMng.DataChanged += new RENRILIA.Base.WinMain.frmBaseMng.DataChangedEventHandler(Refresh);
                    frmMng.id = UGList.ActiveRow.Cells["ConsolUnstuffingID"].Value.ToString();
                    frmMng.MdiParent = this.MdiParent;
                    frmMng.Show();
                }
                else
                {
                    Helper.MsgInformation("请选择要修改的拆箱！");
                }
            }
            catch (Exception ex)
            {
                Helper.MsgError("程序出错！" + ex.ToString());
            }
        }

        private void UBSet_Click(object sender, System.EventArgs e)
        {
            System.Collections.Hashtable dictionary = new Hashtable();
            // DarkGray matches the background that UGList_InitializeRow gives to disabled rows.
            dictionary.Add("已作废的拆箱", System.Drawing.Color.DarkGray);
            
            Helper.DoUGSet(this.UGList, dictionary);

        }

		private void UGList_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			Helper.DoUGLayoutLoad(UGList);
			Helper.InitUGColumnViewMode(UGList);

		}

		private void UGList_Leave(object sender, System.EventArgs e)
		{
			Helper.DoUGLayoutSave(UGList);
		}
         
		/// <summary>
		/// Removes the row with this id if it is present, fetches that id alone and imports it if
		/// it is returned. AcceptChanges then commits the delete, so a record that no longer comes
		/// back simply leaves the list. The fetch uses only the id, not the form's filters.
		/// </summary>
		public void Refresh(string id)
		{
			try
			{
				string filterId = id == null ? null : id.Replace("'", "''");
				DataRow[] Rows = dsList.Tables[0].Select("ConsolUnstuffingID='"+filterId+"'");
				if (Rows.Length > 0)
				{
					Rows[0].Delete();
				}
				DataSet dsRefresh = RENRILIA.Base.WinMain.WebServicesLayer.GetDataSetBySPCondition(" WHERE ConsolUnstuffingID='"+filterId+"'", sp); 
				if (dsRefresh!=null && dsRefresh.Tables[0].Rows.Count > 0)
				{
					dsList.Tables[0].ImportRow(dsRefresh.Tables[0].Rows[0]);
				}
				dsList.AcceptChanges();
				LoadUGList();

			}
			catch(Exception ex)
			{
				// The operator ID is prefixed to the report, and then the exception is rethrown to
				// the caller.
				RENRILIA.Base.WinMain.WebServicesLayer.ReportException("Operator:"+RENRILIA.Base.WinMain.frmMain.operatorID+ex.ToString());
				throw ex;
			}
		}

        private void UGList_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // The handler ignores sender and args, so passing nulls is enough.
            UBModify_Click( null, null);

		}

		private void UBExport_Click(object sender, System.EventArgs e)
		{
            Helper.DoUGExport( this.UGList);

		}
	
		private void UOSTimeManner_ValueChanged(object sender, System.EventArgs e)
		{
			// During load the panel keeps its designer state, which is disabled, matching the
			// default All option at index 0.
			if(!isLoading)
			{
				if (GHelper.GetDBString(this.UOSTimeManner.Value)=="All")
				{
					PNLTime.Enabled = false;
				}
				else 
				{
					PNLTime.Enabled = true;
				}
			}
		}

		private void UGList_InitializeRow(object sender, InitializeRowEventArgs e)
		{
			// This runs for each row as it is bound, so rows added by Refresh are shaded too.
			string consolStatus=GHelper.GetDBString(e.Row.Cells["ConsolStatusID"].Value);
			if (consolStatus=="Disabled")
			{
				e.Row.Appearance.BackColor=System.Drawing.Color.DarkGray;
			}
		}
	}
}
