// Stand-in for Infragistics.Win.Misc, UltraWinTabControl and UltraWinDataSource, written from this
// project's calls only (no registry serves the original).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public class UltraButton : Button
    {
        private Appearance appearance;
        public UIElementButtonStyle ButtonStyle { get; set; }
        /// <summary>The image of the appearance shows left of the text.</summary>
        public Appearance Appearance
        {
            get { return appearance; }
            set
            {
                appearance = value;
                Image = value == null ? null : value.Image as Image;
                ImageAlign = ContentAlignment.MiddleLeft;
                TextImageRelation = TextImageRelation.ImageBeforeText;
            }
        }
    }

    public class UltraLabel : Label
    {
        public Appearance Appearance { get; set; }
    }
}

namespace Infragistics.Win.UltraWinTabControl
{
    public enum UltraTabControlStyle { Default, Flat, VisioOutlookBar }

    /// <summary>A page of an UltraTabControl.</summary>
    public class UltraTabPageControl : TabPage
    {
    }

    /// <summary>The page for controls shared by all tabs; this stand-in shows no shared controls.</summary>
    public class UltraTabSharedControlsPage : UltraTabPageControl
    {
    }

    public class UltraTab
    {
        private UltraTabPageControl tabPage;
        private string text;
        public UltraTabPageControl TabPage
        {
            get { return tabPage; }
            set { tabPage = value; if (tabPage != null && text != null) tabPage.Text = text; }
        }
        public string Text
        {
            get { return text; }
            set { text = value; if (tabPage != null) tabPage.Text = value; }
        }
    }

    public class UltraTabsCollection
    {
        public void AddRange(UltraTab[] tabs)
        {
        }
    }

    public class UltraTabControl : TabControl, ISupportInitialize
    {
        private readonly UltraTabsCollection tabs = new UltraTabsCollection();
        public UltraTabsCollection Tabs { get { return tabs; } }
        public UltraTabSharedControlsPage SharedControlsPage { get; set; }
        public UltraTabControlStyle Style { get; set; }
        public void BeginInit() { }
        public void EndInit() { }

        protected override Control.ControlCollection CreateControlsInstance()
        {
            return new PageCollection(this);
        }

        private class PageCollection : TabControl.ControlCollection
        {
            public PageCollection(TabControl owner) : base(owner) { }
            public override void Add(Control value)
            {
                if (!(value is UltraTabSharedControlsPage))
                    base.Add(value);
            }
        }
    }
}

namespace Infragistics.Win.UltraWinDataSource
{
    public class UltraDataColumn
    {
        public UltraDataColumn(string key) { Key = key; }
        public string Key { get; private set; }
    }

    public class UltraDataColumnsCollection
    {
        private readonly System.Collections.Generic.List<UltraDataColumn> list = new System.Collections.Generic.List<UltraDataColumn>();
        public void AddRange(object[] columns)
        {
            foreach (UltraDataColumn column in columns)
                list.Add(column);
        }
    }

    public class UltraDataBand
    {
        private readonly UltraDataColumnsCollection columns = new UltraDataColumnsCollection();
        public UltraDataColumnsCollection Columns { get { return columns; } }
    }

    /// <summary>A data source designed on the form; nothing in this project binds to it.</summary>
    public class UltraDataSource : Component, ISupportInitialize
    {
        private readonly UltraDataBand band = new UltraDataBand();
        public UltraDataSource(IContainer container) { container.Add(this); }
        public UltraDataBand Band { get { return band; } }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
