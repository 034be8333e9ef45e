/*
 * Modal dialog that asks for a job count: Save closes with OK only when UNEJobCount is non-zero,
 * Close returns Cancel, and the public UNEJobCount field lets a caller read the entered value.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using RENRILIA.Base.Common;
using RENRILIA.Base.WinMain;
namespace RENRILIA.Cargo.WinCargoConsol
{
    public partial class frmConsolUnstuffingMngBatchOption : frmBaseMng
    {
        public frmConsolUnstuffingMngBatchOption()
        {
            InitializeComponent();
        }

        private void frmConsolUnstuffingMngBatchOption_Load(object sender, EventArgs e)
        {
        }

        private void UBSave_Click(object sender, EventArgs e)
        {
            // The editor only accepts 0 to 9999999, so zero means no usable count; the form stays
            // open after the error.
            if (GHelper.GetDBInt(UNEJobCount.Value) == 0)
            {
                Helper.MsgError("请输入分单数！");
                return;
            }
            // Setting DialogResult closes a modal form.
            DialogResult = DialogResult.OK;
        }

        private void UBClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void UNEJobCount_Enter(object sender, EventArgs e)
        {
            UltraNumericEditor edit = (UltraNumericEditor)sender;
            // Selecting everything lets a typed number replace the old count.
            edit.SelectAll();
        }

        private void UNEJobCount_MouseClick(object sender, MouseEventArgs e)
        {
            UltraNumericEditor edit = (UltraNumericEditor)sender;
            edit.SelectAll();
        }

    }
}
