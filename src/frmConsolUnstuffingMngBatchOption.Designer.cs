namespace RENRILIA.Cargo.WinCargoConsol
{
    partial class frmConsolUnstuffingMngBatchOption
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.UNEJobCount = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UNEJobCount)).BeginInit();
            this.SuspendLayout();
            // 
            // UBSave
            // 
            this.UBSave.Location = new System.Drawing.Point(38, 131);
            this.UBSave.Click += new System.EventHandler(this.UBSave_Click);
            // 
            // UBClose
            // 
            this.UBClose.Location = new System.Drawing.Point(144, 131);
            this.UBClose.Click += new System.EventHandler(this.UBClose_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ultraLabel1);
            this.groupBox1.Controls.Add(this.UNEJobCount);
            this.groupBox1.Location = new System.Drawing.Point(9, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(234, 110);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // ultraLabel1
            // 
            appearance.FontData.Name = "Microsoft Sans Serif";
            appearance.FontData.SizeInPoints = 8F;
            appearance.TextHAlignAsString = "Center";
            appearance.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance;
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.ultraLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel1.Location = new System.Drawing.Point(34, 46);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(56, 21);
            this.ultraLabel1.TabIndex = 3;
            this.ultraLabel1.Text = "分单数";
            // 
            // UNEJobCount
            // 
            this.UNEJobCount.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.UNEJobCount.Location = new System.Drawing.Point(96, 46);
            this.UNEJobCount.MaskInput = "nnnnnnn";
            this.UNEJobCount.MaxValue = ((object)(9999999));
            this.UNEJobCount.MinValue = ((object)(0));
            this.UNEJobCount.Name = "UNEJobCount";
            this.UNEJobCount.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Integer;
            this.UNEJobCount.PromptChar = ' ';
            this.UNEJobCount.Size = new System.Drawing.Size(100, 21);
            this.UNEJobCount.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.UNEJobCount.TabIndex = 2;
            this.UNEJobCount.MouseClick += new System.Windows.Forms.MouseEventHandler(this.UNEJobCount_MouseClick);
            this.UNEJobCount.Enter += new System.EventHandler(this.UNEJobCount_Enter);
            // 
            // frmConsolUnstuffingMngBatchOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(251, 166);
            this.Controls.Add(this.groupBox1);
            this.Name = "frmConsolUnstuffingMngBatchOption";
            this.Text = "批量新增分单";
            this.Load += new System.EventHandler(this.frmConsolUnstuffingMngBatchOption_Load);
            this.Controls.SetChildIndex(this.UBSave, 0);
            this.Controls.SetChildIndex(this.UBClose, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UNEJobCount)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor UNEJobCount;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;


    }
}
