// Stand-in for the layout part of Infragistics.Win.UltraWinGrid, written from this project's calls
// only (no registry serves the original): bands, columns, summaries, overrides and the event types.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public enum Activation { AllowEdit, ActivateOnly, NoEdit, Disabled }
    public enum ColumnStyle { Default, Edit, DropDown, DropDownList, DropDownValidate }
    public enum SortIndicator { Default, None, Ascending, Descending, Disabled }
    public enum SummaryType { Sum, Count, Average, Minimum, Maximum, Custom }
    public enum SummaryPosition { Default, Left, Right, Center }
    public enum AllowColMoving { Default, NotAllowed, WithinBand, WithinGroup }
    public enum AllowColSizing { Default, None, Free, Synchronized }
    public enum AllowAddNew { Default, No, Yes }
    public enum HeaderClickAction { Default, Select, SortSingle, SortMulti }
    public enum ScrollStyle { Deferred, Immediate }
    public enum ViewStyleBand { Vertical, Horizontal, OutlookGroupBy }
    public enum RowSelectorNumberStyle { None, RowIndex, ListIndex, VisibleIndex }

    public class ColumnHeader
    {
        private readonly UltraGridColumn column;
        internal int visiblePosition;
        internal ColumnHeader(UltraGridColumn column) { this.column = column; }
        public string Caption { get; set; }
        public int VisiblePosition
        {
            get { return column.GridColumn != null ? column.GridColumn.DisplayIndex : visiblePosition; }
            set
            {
                visiblePosition = value;
                if (column.GridColumn != null && column.GridColumn.DataGridView != null)
                    column.GridColumn.DisplayIndex = Math.Max(0, Math.Min(value, column.GridColumn.DataGridView.Columns.Count - 1));
            }
        }
    }

    public class UltraGridColumn
    {
        internal bool hidden;
        internal int width;
        private Activation cellActivation = Activation.AllowEdit;
        private IValueList valueList;

        public UltraGridColumn(string key) : this(key, -1) { }
        public UltraGridColumn(string key, int index)
        {
            Key = key;
            Header = new ColumnHeader(this);
            if (index >= 0)
                Header.VisiblePosition = index;
        }
        internal UltraGridBand Band;
        /// <summary>
        /// In this stub a column is shown through a WinForms DataGridViewColumn, and Hidden, Width
        /// and VisiblePosition read from it while it is attached. Infragistics' UltraGrid draws its
        /// own columns and has no DataGridView behind them.
        /// </summary>
        internal DataGridViewColumn GridColumn;

        public string Key { get; private set; }
        public ColumnHeader Header { get; private set; }
        public Type DataType { get; set; }
        public string Format { get; set; }
        public Appearance CellAppearance { get; set; }
        public ColumnStyle Style { get; set; }
        public object DefaultCellValue { get; set; }
        public SortIndicator SortIndicator { get; set; }
        public bool Hidden
        {
            get { return GridColumn != null ? !GridColumn.Visible : hidden; }
            set { hidden = value; Changed(); }
        }
        public int Width
        {
            get { return GridColumn != null ? GridColumn.Width : width; }
            set { width = value; Changed(); }
        }
        public Activation CellActivation
        {
            get { return cellActivation; }
            set { cellActivation = value; Changed(); }
        }
        public IValueList ValueList
        {
            get { return valueList; }
            set { valueList = value; if (Band != null && Band.Layout.Grid != null) Band.Layout.Grid.RebuildColumns(); }
        }
        /// <summary>Takes back what the user changed in the shown column, and lets it go.</summary>
        internal void Detach()
        {
            if (GridColumn != null)
            {
                hidden = !GridColumn.Visible;
                width = GridColumn.Width;
                Header.visiblePosition = GridColumn.DisplayIndex;
                GridColumn = null;
            }
        }
        internal void Changed()
        {
            if (Band != null && Band.Layout.Grid != null)
                Band.Layout.Grid.ApplyColumn(this);
        }
        /// <summary>Copies what the designer preset for this key.</summary>
        internal void CopyFrom(UltraGridColumn preset)
        {
            hidden = preset.hidden;
            width = preset.width;
            Header.Caption = preset.Header.Caption;
            Header.VisiblePosition = preset.Header.VisiblePosition;
            Format = preset.Format;
            CellAppearance = preset.CellAppearance;
        }
    }

    public class ColumnsCollection : IEnumerable<UltraGridColumn>
    {
        private readonly UltraGridBand band;
        internal readonly List<UltraGridColumn> list = new List<UltraGridColumn>();
        internal ColumnsCollection(UltraGridBand band) { this.band = band; }
        public int Count { get { return list.Count; } }
        public bool Exists(string key) { return list.Exists(c => c.Key == key); }
        public UltraGridColumn this[int index] { get { return list[index]; } }
        public UltraGridColumn this[string key]
        {
            get
            {
                UltraGridColumn column = list.Find(c => c.Key == key);
                if (column == null)
                    throw new ArgumentException("Key not found: " + key);
                return column;
            }
        }
        public void AddRange(object[] columns)
        {
            foreach (UltraGridColumn column in columns)
            {
                column.Band = band;
                list.Add(column);
            }
        }
        // Copy, so that a loop over the columns may change them.
        public IEnumerator<UltraGridColumn> GetEnumerator() { return new List<UltraGridColumn>(list).GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>Computes a summary the grid has no built-in type for.</summary>
    public interface ICustomSummaryCalculator
    {
        void BeginCustomSummary(SummarySettings summarySettings, RowsCollection rows);
        void AggregateCustomSummary(SummarySettings summarySettings, UltraGridRow row);
        object EndCustomSummary(SummarySettings summarySettings, RowsCollection rows);
    }

    public class SummarySettings
    {
        private string displayFormat = "{0}";
        internal SummarySettings(SummaryType type, ICustomSummaryCalculator calculator, UltraGridColumn column)
        {
            SummaryType = type;
            CustomSummaryCalculator = calculator;
            SourceColumn = column;
        }
        public SummaryType SummaryType { get; private set; }
        public ICustomSummaryCalculator CustomSummaryCalculator { get; private set; }
        public UltraGridColumn SourceColumn { get; private set; }
        /// <summary>The footer's format; a new one shows at once.</summary>
        public string DisplayFormat
        {
            get { return displayFormat; }
            set
            {
                displayFormat = value;
                if (SourceColumn.Band != null)
                    SourceColumn.Band.UpdateSummaries();
            }
        }
        /// <summary>The value last computed, as the footer shows it.</summary>
        public object Value { get; internal set; }
    }

    public class SummarySettingsCollection
    {
        private readonly UltraGridBand band;
        private readonly List<SummarySettings> list = new List<SummarySettings>();
        internal SummarySettingsCollection(UltraGridBand band) { this.band = band; }
        public int Count { get { return list.Count; } }
        public SummarySettings this[int index] { get { return list[index]; } }
        public SummarySettings Add(SummaryType type, UltraGridColumn column, SummaryPosition position)
        {
            return Add(type, null, column, position, null);
        }
        /// <summary>
        /// In this stub position and positionColumn are ignored, and the summary is only appended
        /// to the list. In Infragistics they decide where in the summary footer the value is drawn.
        /// </summary>
        public SummarySettings Add(SummaryType type, ICustomSummaryCalculator calculator, UltraGridColumn column,
            SummaryPosition position, UltraGridColumn positionColumn)
        {
            SummarySettings settings = new SummarySettings(type, calculator, column);
            list.Add(settings);
            band.UpdateSummaries();
            return settings;
        }
        internal IEnumerable<SummarySettings> All { get { return list; } }
    }

    public class UltraGridBand
    {
        /// <summary>
        /// parentIndex is ignored here, so no band has a parent. In Infragistics it names the
        /// parent band, with -1 for the top band.
        /// </summary>
        public UltraGridBand(string key, int parentIndex)
        {
            Key = key;
            Columns = new ColumnsCollection(this);
            Summaries = new SummarySettingsCollection(this);
        }
        internal UltraGridLayout Layout;
        public string Key { get; private set; }
        public ColumnsCollection Columns { get; private set; }
        public SummarySettingsCollection Summaries { get; private set; }
        public bool ColHeadersVisible { get; set; }
        public string SummaryFooterCaption { get; set; }

        /// <summary>Shows the summaries again, on the grid the band belongs to (a combo's band has none).</summary>
        internal void UpdateSummaries()
        {
            if (Layout != null && Layout.Grid != null)
                Layout.Grid.UpdateSummaries();
        }

        /// <summary>Makes the columns those of the table: kept by key, presets applied to new ones.</summary>
        internal void SyncColumns(DataTable table, UltraGridBand preset)
        {
            List<UltraGridColumn> next = new List<UltraGridColumn>();
            if (table != null)
            {
                foreach (DataColumn dataColumn in table.Columns)
                {
                    UltraGridColumn column = Columns.list.Find(c => c.Key == dataColumn.ColumnName);
                    if (column == null)
                    {
                        column = new UltraGridColumn(dataColumn.ColumnName, dataColumn.Ordinal);
                        UltraGridColumn presetColumn = preset == null ? null : preset.Columns.list.Find(c => c.Key == dataColumn.ColumnName);
                        if (presetColumn != null)
                            column.CopyFrom(presetColumn);
                        column.Band = this;
                    }
                    column.DataType = dataColumn.DataType;
                    next.Add(column);
                }
            }
            Columns.list.Clear();
            Columns.list.AddRange(next);
        }
    }

    public class BandsCollection : IEnumerable<UltraGridBand>
    {
        internal readonly List<UltraGridBand> list = new List<UltraGridBand>();
        public int Count { get { return list.Count; } }
        public UltraGridBand this[int index] { get { return list[index]; } }
        public IEnumerator<UltraGridBand> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    /// <summary>The designer's band settings; they apply to the columns of the same keys on binding.</summary>
    public class BandsSerializerCollection
    {
        internal UltraGridBand Preset;
        /// <summary>
        /// This stub keeps only the last band given, as the preset that Sync applies to band 0.
        /// Infragistics' BandsSerializer is a collection that holds every band added to it.
        /// </summary>
        public void Add(UltraGridBand band) { Preset = band; }
    }

    public class GroupByBox
    {
        public string Prompt { get; set; }
        public bool Hidden { get; set; }
    }

    public class UltraGridOverride
    {
        public AllowColMoving AllowColMoving { get; set; }
        public AllowColSizing AllowColSizing { get; set; }
        public DefaultableBoolean AllowDelete { get; set; }
        public DefaultableBoolean AllowGroupBy { get; set; }
        public DefaultableBoolean AllowUpdate { get; set; }
        public AllowAddNew AllowAddNew { get; set; }
        public Appearance FixedCellAppearance { get; set; }
        public Color FixedCellSeparatorColor { get; set; }
        public Appearance FixedHeaderAppearance { get; set; }
        public HeaderClickAction HeaderClickAction { get; set; }
        public Appearance RowAlternateAppearance { get; set; }
        public DefaultableBoolean SummaryFooterCaptionVisible { get; set; }
        public Appearance SummaryValueAppearance { get; set; }
        public RowSelectorNumberStyle RowSelectorNumberStyle { get; set; }
    }

    public class UltraGridLayout
    {
        internal UltraGridLayout(UltraGrid grid)
        {
            Grid = grid;
            Bands = new BandsCollection();
            // This stub makes a single band with an empty key up front. In Infragistics the bands
            // are built from the structure of the bound data source.
            UltraGridBand band = new UltraGridBand("", -1);
            band.Layout = this;
            Bands.list.Add(band);
            ValueLists = new ValueListsCollection();
            Override = new UltraGridOverride();
            GroupByBox = new GroupByBox();
            BandsSerializer = new BandsSerializerCollection();
        }
        internal UltraGrid Grid;
        public BandsCollection Bands { get; private set; }
        public ValueListsCollection ValueLists { get; private set; }
        public UltraGridOverride Override { get; private set; }
        public GroupByBox GroupByBox { get; private set; }
        public BandsSerializerCollection BandsSerializer { get; private set; }
        public ScrollStyle ScrollStyle { get; set; }
        public bool UseFixedHeaders { get; set; }
        public ViewStyleBand ViewStyleBand { get; set; }

        internal void Sync(DataTable table)
        {
            Bands[0].SyncColumns(table, BandsSerializer.Preset);
        }
    }

    public class InitializeLayoutEventArgs : EventArgs
    {
        public InitializeLayoutEventArgs(UltraGridLayout layout) { Layout = layout; }
        public UltraGridLayout Layout { get; private set; }
    }
    public class InitializeRowEventArgs : EventArgs
    {
        public InitializeRowEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; private set; }
    }
    public class CellEventArgs : EventArgs
    {
        public CellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; private set; }
    }
    public class DoubleClickRowEventArgs : EventArgs
    {
        public DoubleClickRowEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; private set; }
    }
    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);
    public delegate void InitializeRowEventHandler(object sender, InitializeRowEventArgs e);
    public delegate void CellEventHandler(object sender, CellEventArgs e);
    public delegate void DoubleClickRowEventHandler(object sender, DoubleClickRowEventArgs e);
    public delegate void ItemNotInListEventHandler(object sender, Infragistics.Win.UltraWinEditors.ValidationErrorEventArgs e);
}
