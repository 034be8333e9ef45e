/*
 * Shows the profit breakdown for one consolidated unstuffing record. On load it fetches the rows
 * for the inherited id, binds them to the grid and sums their profit column into a read-only total
 * box. isLoading is held true while this runs. The close button just closes the form.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Infragistics.Win;

using RENRILIA.Base.Common;
using RENRILIA.Base.WinMain;

namespace RENRILIA.Cargo.WinCargoConsol
{
	/// <summary>
	/// frmConsolUnstuffingProfitStat 的摘要说明。
	/// </summary>
	public class frmConsolUnstuffingProfitStat : frmBaseMng
	{
		private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinGrid.UltraGrid UGJobProfitList;
        /// <summary>
        /// UTEProfit
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraTextEditor UTEProfit;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
	
		public frmConsolUnstuffingProfitStat()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}
        private void frmConsolUnstuffingProfitStat_Load(object sender, System.EventArgs e)
        {
            this.isLoading = true;
            InitControl();
            SetDefaultValue();
            this.isLoading = false;
        }
        private void InitControl()
        {
            Helper.InitUltraGrid(this.UGJobProfitList,"小票分单列表");
        }
        /// <summary>
        /// 初始化默认值
        /// </summary>
        private void SetDefaultValue()
        {
            // The id is placed inside a quoted SQL literal, with single quotes doubled so a quote
            // in it cannot end the literal early. The where clause is passed along with the
            // procedure name.
            DataSet ds = WebServicesLayer.GetDataSetBySPCondition(string.Format(" where c.ConsolUnstuffingID='{0}'", Convert.ToString((object)this.id).Replace("'", "''")), "RENRILIACargo..frmConsolUnstuffingProfitStat");
            this.UGJobProfitList.DataSource = ds.Tables[0].DefaultView;
            this.UGJobProfitList.DataBind();

            // The total is summed from the same table the grid shows, so rows with profit 100 and
            // -30 give 70; with no rows it stays 0.
            decimal totalProfit = 0;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                totalProfit += GHelper.GetDBDecimal(dr["利润"]);
            }
            this.UTEProfit.Value = totalProfit;

            
        }
		
		
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            this.UGJobProfitList = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.UTEProfit = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.UGJobProfitList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEProfit)).BeginInit();
            this.SuspendLayout();
            // 
            // UBClose
            // 
            this.UBClose.Location = new System.Drawing.Point(410, 12);
            this.UBClose.Click += new System.EventHandler(this.UBClose_Click);
            // 
            // UGJobProfitList
            // 
            this.UGJobProfitList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.UGJobProfitList.DisplayLayout.GroupByBox.Hidden = true;
            this.UGJobProfitList.DisplayLayout.GroupByBox.Prompt = "将列标题拖动到该处以对该列进行分组！";
            this.UGJobProfitList.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.WithinGroup;
            this.UGJobProfitList.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
            this.UGJobProfitList.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.UGJobProfitList.DisplayLayout.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.True;
            appearance23.BackColor = System.Drawing.Color.LightYellow;
            appearance23.ForeColor = System.Drawing.Color.Blue;
            this.UGJobProfitList.DisplayLayout.Override.FixedCellAppearance = appearance23;
            this.UGJobProfitList.DisplayLayout.Override.FixedCellSeparatorColor = System.Drawing.Color.Blue;
            appearance25.BackColor = System.Drawing.Color.LightYellow;
            appearance25.ForeColor = System.Drawing.Color.Blue;
            this.UGJobProfitList.DisplayLayout.Override.FixedHeaderAppearance = appearance25;
            this.UGJobProfitList.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            appearance26.BackColor = System.Drawing.Color.LightCyan;
            this.UGJobProfitList.DisplayLayout.Override.RowAlternateAppearance = appearance26;
            this.UGJobProfitList.DisplayLayout.Override.SummaryFooterCaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance27.TextHAlignAsString = "Right";
            this.UGJobProfitList.DisplayLayout.Override.SummaryValueAppearance = appearance27;
            this.UGJobProfitList.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Deferred;
            this.UGJobProfitList.DisplayLayout.UseFixedHeaders = true;
            this.UGJobProfitList.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.UGJobProfitList.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.UGJobProfitList.Location = new System.Drawing.Point(6, 45);
            this.UGJobProfitList.Name = "UGJobProfitList";
            this.UGJobProfitList.Size = new System.Drawing.Size(475, 325);
            this.UGJobProfitList.TabIndex = 4;
            this.UGJobProfitList.Text = "小票分单列表";
            // 
            // UTEProfit
            // 
            this.UTEProfit.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.UTEProfit.Location = new System.Drawing.Point(89, 18);
            this.UTEProfit.Name = "UTEProfit";
            this.UTEProfit.ReadOnly = true;
            this.UTEProfit.Size = new System.Drawing.Size(170, 21);
            this.UTEProfit.TabIndex = 74;
            this.UTEProfit.TabStop = false;
            // 
            // ultraLabel2
            // 
            appearance28.FontData.Name = "Microsoft Sans Serif";
            appearance28.FontData.SizeInPoints = 8F;
            appearance28.TextHAlignAsString = "Center";
            appearance28.TextVAlignAsString = "Middle";
            this.ultraLabel2.Appearance = appearance28;
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.ultraLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel2.Location = new System.Drawing.Point(8, 18);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(99, 21);
            this.ultraLabel2.TabIndex = 75;
            this.ultraLabel2.Text = "整票利润合计：";
            // 
            // frmConsolUnstuffingProfitStat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(489, 378);
            this.Controls.Add(this.UTEProfit);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.UGJobProfitList);
            this.Name = "frmConsolUnstuffingProfitStat";
            this.Text = "利润分析";
            this.Load += new System.EventHandler(this.frmConsolUnstuffingProfitStat_Load);
            this.Controls.SetChildIndex(this.UGJobProfitList, 0);
            this.Controls.SetChildIndex(this.UBSave, 0);
            this.Controls.SetChildIndex(this.UBClose, 0);
            this.Controls.SetChildIndex(this.ultraLabel2, 0);
            this.Controls.SetChildIndex(this.UTEProfit, 0);
            ((System.ComponentModel.ISupportInitialize)(this.UGJobProfitList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UTEProfit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        #endregion

        /// <summary>
        /// Wired in InitializeComponent to the inherited close button.
        /// </summary>
        private void UBClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
	}
}
