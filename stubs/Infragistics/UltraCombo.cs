// Stand-in for Infragistics.Win.UltraWinGrid.UltraCombo and UltraDropDown, written from this
// project's calls only (no registry serves the original).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>Rows of a bound list, as the combo and the drop-down read them.</summary>
    internal class BoundRows
    {
        internal readonly List<DataRowView> Rows = new List<DataRowView>();

        internal static DataView ViewOf(object dataSource)
        {
            DataView view = dataSource as DataView;
            if (view == null && dataSource is DataTable)
                view = ((DataTable)dataSource).DefaultView;
            return view;
        }

        internal void Load(DataView view)
        {
            Rows.Clear();
            if (view != null)
                foreach (DataRowView row in view)
                    Rows.Add(row);
        }

        internal static string Field(DataRowView row, string member)
        {
            if (string.IsNullOrEmpty(member) || !row.Row.Table.Columns.Contains(member))
                return "";
            return Convert.ToString(row[member]);
        }
    }

    /// <summary>
    /// Derives from a plain ComboBox, so the drop-down lists only each row's DisplayMember text.
    /// Infragistics' UltraCombo drops down a multi-column grid of the bound rows.
    /// </summary>
    public class UltraCombo : ComboBox, ISupportInitialize
    {
        private readonly UltraGridLayout layout = new UltraGridLayout(null);
        private readonly BoundRows bound = new BoundRows();
        private object dataSource;
        private bool readOnly;

        public event ItemNotInListEventHandler ItemNotInList;

        public UltraCombo()
        {
            DropDownStyle = ComboBoxStyle.DropDown;
        }

        public UltraGridLayout DisplayLayout { get { return layout; } }
        public new object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; }
        }
        public new string ValueMember { get; set; }
        public new string DisplayMember { get; set; }
        public CharacterCasing CharacterCasing { get; set; }
        public Appearance Appearance { get; set; }
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; Enabled = !value; }
        }
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Fills the list from DataSource; typed text that names an item selects it again.</summary>
        public void DataBind()
        {
            string text = Text;
            DataView view = BoundRows.ViewOf(dataSource);
            bound.Load(view);
            layout.Sync(view == null ? null : view.Table);
            BeginUpdate();
            Items.Clear();
            foreach (DataRowView row in bound.Rows)
                Items.Add(BoundRows.Field(row, DisplayMember));
            EndUpdate();
            SelectedIndex = -1;
            Text = text;
            ResolveText();
        }

        /// <summary>The row the combo stands on, or null.</summary>
        protected DataRowView SelectedRow
        {
            get
            {
                int index = SelectedIndex;
                if (index < 0 || index >= bound.Rows.Count || Convert.ToString(Items[index]) != Text)
                    return null;
                return bound.Rows[index];
            }
        }

        /// <summary>The ValueMember of the selected row, or of the item the text names; else the typed text; DBNull when empty.</summary>
        public object Value
        {
            get
            {
                DataRowView row = SelectedRow;
                int index = row == null ? IndexOfText() : -1;
                if (index >= 0)
                    row = bound.Rows[index];
                if (row != null)
                    return row[ValueMember];
                return Text == "" ? (object)DBNull.Value : Text;
            }
            set
            {
                string wanted = value == null || value == DBNull.Value ? "" : Convert.ToString(value);
                if (wanted == "")
                {
                    SelectedIndex = -1;
                    Text = "";
                    return;
                }
                for (int i = 0; i < bound.Rows.Count; i++)
                    if (BoundRows.Field(bound.Rows[i], ValueMember) == wanted)
                    {
                        SelectedIndex = i;
                        return;
                    }
                SelectedIndex = -1;
                Text = wanted;
            }
        }

        /// <summary>The index of the item whose display text is the text (case aside), or -1.</summary>
        private int IndexOfText()
        {
            for (int i = 0; i < Items.Count && i < bound.Rows.Count; i++)
                if (string.Equals(Convert.ToString(Items[i]), Text, StringComparison.OrdinalIgnoreCase))
                    return i;
            return -1;
        }

        /// <summary>Selects the item whose display text the user typed; true when one is selected.</summary>
        private bool ResolveText()
        {
            if (SelectedRow != null)
                return true;
            int index = IndexOfText();
            if (index >= 0)
                SelectedIndex = index;
            return index >= 0;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (CharacterCasing == CharacterCasing.Upper)
                e.KeyChar = char.ToUpper(e.KeyChar);
            else if (CharacterCasing == CharacterCasing.Lower)
                e.KeyChar = char.ToLower(e.KeyChar);
            base.OnKeyPress(e);
        }

        /// <summary>On leaving: typed text that names no item raises ItemNotInList.</summary>
        protected override void OnValidating(CancelEventArgs e)
        {
            if (Text != "" && !ResolveText() && ItemNotInList != null)
                ItemNotInList(this, new Infragistics.Win.UltraWinEditors.ValidationErrorEventArgs());
            base.OnValidating(e);
        }
    }

    /// <summary>A list of rows a grid column can use as its value list.</summary>
    public class UltraDropDown : Control, IValueList, ISupportInitialize
    {
        private readonly UltraGridLayout layout = new UltraGridLayout(null);
        private readonly BoundRows bound = new BoundRows();

        public UltraDropDown() { Visible = false; }
        public UltraGridLayout DisplayLayout { get { return layout; } }
        public object DataSource { get; set; }
        public string ValueMember { get; set; }
        public string DisplayMember { get; set; }
        public void BeginInit() { }
        public void EndInit() { }

        public void DataBind()
        {
            DataView view = BoundRows.ViewOf(DataSource);
            bound.Load(view);
            layout.Sync(view == null ? null : view.Table);
        }

        public IList<ValueListItem> GetItems()
        {
            List<ValueListItem> items = new List<ValueListItem>();
            foreach (DataRowView row in bound.Rows)
                items.Add(new ValueListItem(row[ValueMember], BoundRows.Field(row, DisplayMember)));
            return items;
        }
    }
}
