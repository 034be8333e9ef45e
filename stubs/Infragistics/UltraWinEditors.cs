// Stand-in for Infragistics.Win.UltraWinEditors, written from this project's calls only (no
// registry serves the original).
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public enum NumericType { Integer, Double, Decimal }

    public class ValidationErrorEventArgs : EventArgs
    {
    }

    public class UltraTextEditor : TextBox, ISupportInitialize
    {
        public Appearance Appearance { get; set; }
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public ScrollBars Scrollbars
        {
            get { return ScrollBars; }
            set { ScrollBars = value; }
        }
        /// <summary>The text; setting any value shows it as text.</summary>
        public object Value
        {
            get { return Text; }
            set { Text = value == null || value == DBNull.Value ? "" : Convert.ToString(value); }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A number box: Value is an int, double or decimal as NumericType says, or null when empty.</summary>
    public class UltraNumericEditor : TextBox, ISupportInitialize
    {
        public UltraNumericEditor()
        {
            TextAlign = HorizontalAlignment.Right;
            Text = "0";
        }
        public NumericType NumericType { get; set; }
        public object MinValue { get; set; }
        public object MaxValue { get; set; }
        /// <summary>
        /// MaskInput, PromptChar and SpinButtonDisplayStyle are only stored. Typing is not limited
        /// by the mask and no spin buttons are drawn, unlike Infragistics' editor, which applies
        /// both.
        /// </summary>
        public string MaskInput { get; set; }
        public char PromptChar { get; set; }
        public ButtonDisplayStyle SpinButtonDisplayStyle { get; set; }
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public Appearance Appearance { get; set; }

        public object Value
        {
            get
            {
                decimal number;
                if (!decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out number))
                    return null;
                if (MinValue != null && number < Convert.ToDecimal(MinValue))
                    number = Convert.ToDecimal(MinValue);
                if (MaxValue != null && number > Convert.ToDecimal(MaxValue))
                    number = Convert.ToDecimal(MaxValue);
                switch (NumericType)
                {
                    case NumericType.Integer: return (int)decimal.Truncate(number);
                    case NumericType.Double: return (double)number;
                    default: return number;
                }
            }
            set
            {
                Text = value == null || value == DBNull.Value ? "" : Convert.ToDecimal(value).ToString(CultureInfo.CurrentCulture);
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)
                && !(NumericType != NumericType.Integer && e.KeyChar.ToString() == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
                e.Handled = true;
            base.OnKeyPress(e);
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A date box whose Value may be null: the check box beside the date says whether it has one.</summary>
    public class UltraDateTimeEditor : DateTimePicker, ISupportInitialize
    {
        private bool readOnly;

        public UltraDateTimeEditor()
        {
            ShowCheckBox = true;
            Format = DateTimePickerFormat.Short;
            Checked = false;
        }
        public Appearance Appearance { get; set; }
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; Enabled = !value; }
        }
        public DateTime DateTime
        {
            get { return base.Value; }
            set { base.Value = value < MinDate ? MinDate : value; }
        }
        public new object Value
        {
            get { return Checked ? (object)base.Value : null; }
            set
            {
                if (value == null || value == DBNull.Value)
                {
                    Checked = false;
                }
                else
                {
                    DateTime = Convert.ToDateTime(value);
                    Checked = true;
                }
            }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class UltraCheckEditor : CheckBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }
}
