// Stand-in for Infragistics.Win.UltraWinGrid.UltraGrid, written from this project's calls only (no
// registry serves the original). A caption, a DataGridView and a summary footer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGridCell
    {
        private readonly DataGridViewCell cell;
        internal UltraGridCell(UltraGridRow row, UltraGridColumn column, DataGridViewCell cell)
        {
            Row = row;
            Column = column;
            this.cell = cell;
        }
        internal DataGridViewCell GridCell { get { return cell; } }
        public UltraGridRow Row { get; private set; }
        public UltraGridColumn Column { get; private set; }
        public object Value
        {
            get { return cell.Value; }
            set { cell.Value = value ?? DBNull.Value; }
        }
        /// <summary>The text shown: a value list's display text, else the value.</summary>
        public string Text
        {
            get
            {
                object value = cell.Value;
                if (value == null || value == DBNull.Value)
                    return "";
                if (Column.ValueList != null)
                    foreach (ValueListItem item in Column.ValueList.GetItems())
                        if (Convert.ToString(item.DataValue) == Convert.ToString(value))
                            return item.DisplayText;
                return Convert.ToString(value);
            }
        }
    }

    public class CellsCollection
    {
        private readonly UltraGridRow row;
        internal CellsCollection(UltraGridRow row) { this.row = row; }
        public UltraGridCell this[string key]
        {
            get
            {
                UltraGridColumn column = row.Grid.DisplayLayout.Bands[0].Columns[key];
                return new UltraGridCell(row, column, row.GridRow.Cells[column.GridColumn.Index]);
            }
        }
    }

    /// <summary>
    /// Each lookup wraps the DataGridView row in a new object, so equality goes by the wrapped row.
    /// Only what is written through to that row lasts. Infragistics keeps one persistent
    /// UltraGridRow for each row.
    /// </summary>
    public class UltraGridRow
    {
        internal UltraGridRow(UltraGrid grid, DataGridViewRow row)
        {
            Grid = grid;
            GridRow = row;
            Cells = new CellsCollection(this);
        }
        internal UltraGrid Grid;
        internal DataGridViewRow GridRow;
        public CellsCollection Cells { get; private set; }
        public int Index { get { return GridRow.Index; } }
        /// <summary>Row looks; a BackColor set here colours the row.</summary>
        public Appearance Appearance
        {
            // Returns a new Appearance on each read, and only a BackColor change reaches the row.
            // Infragistics keeps one Appearance object on the row, and all of its settings apply.
            get
            {
                Appearance appearance = new Appearance();
                appearance.BackColor = GridRow.DefaultCellStyle.BackColor;
                appearance.Changed += delegate { GridRow.DefaultCellStyle.BackColor = appearance.BackColor; };
                return appearance;
            }
        }
        public override bool Equals(object obj)
        {
            UltraGridRow other = obj as UltraGridRow;
            return other != null && other.GridRow == GridRow;
        }
        public override int GetHashCode() { return GridRow.GetHashCode(); }
    }

    /// <summary>A group-by row. This stand-in does not group, so none is ever made.</summary>
    public class UltraGridGroupByRow : UltraGridRow
    {
        internal UltraGridGroupByRow(UltraGrid grid, DataGridViewRow row) : base(grid, row) { }
    }

    public class RowsCollection : IEnumerable<UltraGridRow>
    {
        private readonly List<UltraGridRow> rows;
        internal RowsCollection(List<UltraGridRow> rows) { this.rows = rows; }
        public int Count { get { return rows.Count; } }
        public UltraGridRow this[int index] { get { return rows[index]; } }
        public IEnumerator<UltraGridRow> GetEnumerator() { return rows.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return rows.GetEnumerator(); }
    }

    /// <summary>
    /// A cell of a column with a value list: shows the item's display text, stores the item's data value
    /// (Mono's combo cell shows the value and stores the text), and its drop-down opens on the item it holds.
    /// </summary>
    internal class ValueListCell : DataGridViewComboBoxCell
    {
        private ValueListItem Find(Func<ValueListItem, bool> match)
        {
            DataGridViewComboBoxColumn column = OwningColumn as DataGridViewComboBoxColumn;
            IEnumerable<ValueListItem> items = column == null ? null : column.DataSource as IEnumerable<ValueListItem>;
            return items == null ? null : items.FirstOrDefault(match);
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
            TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            ValueListItem item = Find(i => Convert.ToString(i.DataValue) == Convert.ToString(value));
            return item != null ? item.DisplayText : base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle,
            TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            ValueListItem item = Find(i => i.DisplayText == Convert.ToString(formattedValue));
            return item != null ? item.DataValue : base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            ComboBox combo = (ComboBox)DataGridView.EditingControl;
            combo.SelectedIndex = combo.FindStringExact(Convert.ToString(initialFormattedValue));
        }
    }

    /// <summary>
    /// Shows a single band only: it never groups rows and never nests child rows. Infragistics'
    /// UltraGrid can show related child bands as a hierarchy and can group rows by column.
    /// </summary>
    public class UltraGrid : UserControl, ISupportInitialize
    {
        private readonly DataGridView grid;
        private readonly Label caption;
        private readonly Label footer;
        private readonly Panel bottom;
        private readonly Button addButton;
        private readonly UltraGridLayout layout;
        private object dataSource;
        private DataView view;
        private GridRows list;
        private bool binding;

        public event InitializeLayoutEventHandler InitializeLayout;
        public event InitializeRowEventHandler InitializeRow;
        public event CellEventHandler AfterCellUpdate;
        public event DoubleClickRowEventHandler DoubleClickRow;

        public UltraGrid()
        {
            layout = new UltraGridLayout(this);
            grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            grid.AutoGenerateColumns = false;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.MultiSelect = false;
            grid.RowHeadersWidth = 24;
            grid.BackgroundColor = SystemColors.Window;
            caption = new Label();
            caption.Dock = DockStyle.Top;
            caption.Height = 18;
            caption.TextAlign = ContentAlignment.MiddleCenter;
            caption.BackColor = SystemColors.ActiveCaption;
            caption.ForeColor = SystemColors.ActiveCaptionText;
            // Below the rows: the button that adds a row (where rows may be added) and the summaries.
            footer = new Label();
            footer.Dock = DockStyle.Fill;
            footer.TextAlign = ContentAlignment.MiddleRight;
            addButton = new Button();
            addButton.Text = "新增行";
            addButton.Dock = DockStyle.Left;
            addButton.Width = 70;
            addButton.Visible = false;
            addButton.Click += delegate { AddRow(); };
            bottom = new Panel();
            bottom.Dock = DockStyle.Bottom;
            bottom.Height = 26;  // Under Mono a lower bar draws the button without its text in the default font.
            bottom.Visible = false;
            bottom.Controls.Add(footer);
            bottom.Controls.Add(addButton);
            Controls.Add(grid);
            Controls.Add(bottom);
            Controls.Add(caption);

            grid.CellValueChanged += Grid_CellValueChanged;
            grid.CellDoubleClick += Grid_CellDoubleClick;
            // Data errors are dropped silently here. Infragistics' UltraGrid reports them through
            // its own Error event.
            grid.DataError += delegate(object sender, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; };
        }

        public override string Text
        {
            get { return caption == null ? base.Text : caption.Text; }
            set { base.Text = value; if (caption != null) caption.Text = value; }
        }

        public UltraGridLayout DisplayLayout { get { return layout; } }
        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; }
        }
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Binds DataSource: columns from the data, InitializeLayout, then InitializeRow per row.</summary>
        public void DataBind()
        {
            if (grid.IsCurrentCellInEditMode)
                grid.EndEdit();
            if (view != null)
                view.Table.TableNewRow -= Table_TableNewRow;
            if (list != null)
                list.Detach();
            view = BoundRows.ViewOf(dataSource);
            list = view == null ? null : new GridRows(view);
            binding = true;
            try
            {
                foreach (UltraGridColumn column in layout.Bands[0].Columns)
                    column.Detach();
                grid.DataSource = null;
                layout.Sync(view == null ? null : view.Table);
                if (InitializeLayout != null)
                    InitializeLayout(this, new InitializeLayoutEventArgs(layout));
                BuildColumns();
                ApplyOverride();
                grid.DataSource = list;
                if (view != null)
                {
                    view.Table.TableNewRow += Table_TableNewRow;
                    list.ListChanged += List_ListChanged;
                }
                foreach (UltraGridColumn column in layout.Bands[0].Columns)
                    if (column.GridColumn != null && (column.SortIndicator == SortIndicator.Ascending || column.SortIndicator == SortIndicator.Descending))
                        grid.Sort(column.GridColumn, column.SortIndicator == SortIndicator.Ascending ? ListSortDirection.Ascending : ListSortDirection.Descending);
            }
            finally
            {
                binding = false;
            }
            RaiseInitializeRows();
        }

        /// <summary>Adds a row to the bound data (new rows take the columns' DefaultCellValue) and moves to it.</summary>
        private void AddRow()
        {
            if (view == null)
                return;
            UpdateData();
            DataRow row = view.Table.NewRow();
            view.Table.Rows.Add(row);
            foreach (DataGridViewRow gridRow in grid.Rows)
                if (gridRow.DataBoundItem is DataRowView && ((DataRowView)gridRow.DataBoundItem).Row == row)
                    ActiveRow = new UltraGridRow(this, gridRow);
            UpdateSummaries();
        }

        private void ApplyOverride()
        {
            UltraGridOverride o = layout.Override;
            // Only AllowAddNew.Yes lets rows be added, through the button. Infragistics' other
            // adding modes, such as a template add-row, add nothing here.
            addButton.Visible = o.AllowAddNew == AllowAddNew.Yes;
            grid.AllowUserToDeleteRows = o.AllowDelete == DefaultableBoolean.True;
            grid.AllowUserToResizeColumns = o.AllowColSizing != AllowColSizing.None;
            grid.AllowUserToOrderColumns = o.AllowColMoving != AllowColMoving.NotAllowed;
        }

        private void BuildColumns()
        {
            List<UltraGridColumn> columns = layout.Bands[0].Columns.list;
            foreach (UltraGridColumn column in columns)
                column.Detach();
            grid.Columns.Clear();
            // Added in the order of their visible positions, which is the order shown (Mono's DisplayIndex
            // setter does not move the other columns aside as it should).
            foreach (UltraGridColumn column in columns.OrderBy(c => c.Header.visiblePosition).ToList())
            {
                DataGridViewColumn gridColumn;
                if (column.ValueList != null)
                {
                    DataGridViewComboBoxColumn combo = new DataGridViewComboBoxColumn();
                    combo.CellTemplate = new ValueListCell();
                    combo.DataSource = new List<ValueListItem>(column.ValueList.GetItems());
                    combo.DisplayMember = "DisplayText";
                    combo.ValueMember = "DataValue";
                    combo.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                    gridColumn = combo;
                }
                else
                {
                    gridColumn = new DataGridViewTextBoxColumn();
                }
                gridColumn.Name = column.Key;
                gridColumn.DataPropertyName = column.Key;
                gridColumn.SortMode = DataGridViewColumnSortMode.Automatic;
                if (!string.IsNullOrEmpty(column.Format))
                    gridColumn.DefaultCellStyle.Format = column.Format;
                grid.Columns.Add(gridColumn);
                column.GridColumn = gridColumn;
                ApplyColumn(column);
            }
        }

        internal void RebuildColumns()
        {
            if (binding || grid.Columns.Count == 0)
                return;
            BuildColumns();
            RaiseInitializeRows();
        }

        internal void ApplyColumn(UltraGridColumn column)
        {
            DataGridViewColumn gridColumn = column.GridColumn;
            if (gridColumn == null || gridColumn.DataGridView == null)
                return;
            gridColumn.HeaderText = column.Header.Caption ?? column.Key;
            gridColumn.Visible = !column.hidden;
            if (column.width > 0)
                gridColumn.Width = column.width;
            bool editable = column.CellActivation == Activation.AllowEdit && layout.Override.AllowUpdate != DefaultableBoolean.False;
            gridColumn.ReadOnly = !editable;
            gridColumn.DefaultCellStyle.ForeColor = column.CellActivation == Activation.Disabled ? SystemColors.GrayText : Color.Empty;
        }

        private void Table_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            foreach (UltraGridColumn column in layout.Bands[0].Columns)
                if (column.DefaultCellValue != null && e.Row.Table.Columns.Contains(column.Key))
                    e.Row[column.Key] = column.DefaultCellValue;
        }

        /// <summary>Rows the grid has built anew (a sort among them) get InitializeRow again; any change updates the summaries.</summary>
        private void List_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (binding)
                return;
            if (e.ListChangedType == ListChangedType.Reset)
                RaiseInitializeRows();
            else
                UpdateSummaries();
        }

        private void RaiseInitializeRows()
        {
            if (InitializeRow != null)
                foreach (UltraGridRow row in Rows)
                    InitializeRow(this, new InitializeRowEventArgs(row));
            UpdateSummaries();
        }

        private void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (binding || e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            DataGridViewRow gridRow = grid.Rows[e.RowIndex];
            UltraGridRow row = new UltraGridRow(this, gridRow);
            UltraGridColumn column = layout.Bands[0].Columns[grid.Columns[e.ColumnIndex].Name];
            if (AfterCellUpdate != null)
                AfterCellUpdate(this, new CellEventArgs(new UltraGridCell(row, column, gridRow.Cells[e.ColumnIndex])));
            if (InitializeRow != null && !gridRow.IsNewRow)
                InitializeRow(this, new InitializeRowEventArgs(row));
            UpdateSummaries();
        }

        private void Grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || grid.Rows[e.RowIndex].IsNewRow)
                return;
            if (e.ColumnIndex >= 0 && grid.Columns[e.ColumnIndex].Visible)
                grid.CurrentCell = grid.Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (DoubleClickRow != null)
                DoubleClickRow(this, new DoubleClickRowEventArgs(new UltraGridRow(this, grid.Rows[e.RowIndex])));
        }

        /// <summary>The data rows, in the order shown.</summary>
        public RowsCollection Rows
        {
            get
            {
                List<UltraGridRow> rows = new List<UltraGridRow>();
                foreach (DataGridViewRow row in grid.Rows)
                    if (!row.IsNewRow)
                        rows.Add(new UltraGridRow(this, row));
                return new RowsCollection(rows);
            }
        }

        public UltraGridRow ActiveRow
        {
            get
            {
                DataGridViewRow row = grid.CurrentRow;
                return row == null || row.IsNewRow ? null : new UltraGridRow(this, row);
            }
            set
            {
                if (value == null)
                {
                    grid.CurrentCell = null;
                    return;
                }
                foreach (DataGridViewCell cell in value.GridRow.Cells)
                    if (cell.Visible)
                    {
                        grid.CurrentCell = cell;
                        return;
                    }
            }
        }

        public UltraGridCell ActiveCell
        {
            get
            {
                DataGridViewCell cell = grid.CurrentCell;
                if (cell == null || cell.OwningRow.IsNewRow)
                    return null;
                UltraGridRow row = new UltraGridRow(this, cell.OwningRow);
                return new UltraGridCell(row, layout.Bands[0].Columns[cell.OwningColumn.Name], cell);
            }
            set { grid.CurrentCell = value == null ? null : value.GridCell; }
        }

        /// <summary>Commits the cell being edited, and each row's pending edit, to the data.</summary>
        public void UpdateData()
        {
            if (grid.IsCurrentCellInEditMode)
                grid.EndEdit();
            if (view == null)
                return;
            foreach (DataRowView rowView in list.Cast<DataRowView>().ToList())
                if (rowView.IsEdit || rowView.IsNew)
                    rowView.EndEdit();
            UpdateSummaries();
        }

        internal void UpdateSummaries()
        {
            if (footer == null)
                return;
            UltraGridBand band = layout.Bands[0];
            List<string> texts = new List<string>();
            RowsCollection rows = Rows;
            foreach (SummarySettings summary in band.Summaries.All)
            {
                object value;
                if (summary.SummaryType == SummaryType.Custom && summary.CustomSummaryCalculator != null)
                {
                    summary.CustomSummaryCalculator.BeginCustomSummary(summary, rows);
                    foreach (UltraGridRow row in rows)
                        summary.CustomSummaryCalculator.AggregateCustomSummary(summary, row);
                    value = summary.CustomSummaryCalculator.EndCustomSummary(summary, rows);
                }
                else
                {
                    decimal sum = 0;
                    foreach (UltraGridRow row in rows)
                    {
                        object cellValue = row.GridRow.Cells[summary.SourceColumn.GridColumn.Index].Value;
                        decimal number;
                        if (cellValue != null && cellValue != DBNull.Value && decimal.TryParse(Convert.ToString(cellValue), out number))
                            sum += number;
                    }
                    // Every summary type except Count and Custom yields the sum. An average,
                    // minimum or maximum summary therefore shows the total, whereas Infragistics
                    // computes the aggregate the type names.
                    value = summary.SummaryType == SummaryType.Count ? (object)rows.Count : sum;
                }
                summary.Value = value;
                string text = string.Format(summary.DisplayFormat ?? "{0}", value);
                if ((summary.DisplayFormat ?? "{").StartsWith("{"))
                    text = (summary.SourceColumn.Header.Caption ?? summary.SourceColumn.Key) + ": " + text;
                texts.Add(text);
            }
            // All summaries share one right-aligned label under the grid. In Infragistics, each
            // summary sits in the footer beneath its own column.
            footer.Text = string.Join("    ", texts.ToArray());
            bottom.Visible = texts.Count > 0 || layout.Override.AllowAddNew == AllowAddNew.Yes;
        }
    }
}
