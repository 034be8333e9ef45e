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
        /// <summary>
        /// The designer adds the page's controls before it gives the page its size; a size given
        /// before the page is on its tab control keeps them where the designer put them, and their
        /// anchors count from there.
        /// </summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if (Parent != null || (specified & BoundsSpecified.Size) == 0)
            {
                base.SetBoundsCore(x, y, width, height, specified);
                return;
            }
            Control[] children = new Control[Controls.Count];
            Controls.CopyTo(children, 0);
            System.Collections.Generic.List<Rectangle> bounds = new System.Collections.Generic.List<Rectangle>();
            foreach (Control child in children)
                bounds.Add(child.Bounds);
            base.SetBoundsCore(x, y, width, height, specified);
            for (int i = 0; i < children.Length; i++)
            {
                AnchorStyles anchor = children[i].Anchor;
                children[i].Anchor = AnchorStyles.Top | AnchorStyles.Left;
                children[i].Bounds = bounds[i];
                children[i].Anchor = anchor;
            }
        }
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
        private readonly System.Collections.Generic.List<Control> pending = new System.Collections.Generic.List<Control>();
        private bool initializing;

        public UltraTabsCollection Tabs { get { return tabs; } }
        public UltraTabSharedControlsPage SharedControlsPage { get; set; }
        public UltraTabControlStyle Style { get; set; }

        /// <summary>Pages added from here to EndInit join once the control has its designed size.</summary>
        public void BeginInit() { initializing = true; }
        public void EndInit()
        {
            initializing = false;
            foreach (Control page in pending)
                Controls.Add(page);
            pending.Clear();
        }

        protected override Control.ControlCollection CreateControlsInstance()
        {
            return new PageCollection(this);
        }

        private class PageCollection : TabControl.ControlCollection
        {
            private readonly UltraTabControl owner;
            public PageCollection(UltraTabControl owner) : base(owner) { this.owner = owner; }
            public override void Add(Control value)
            {
                if (value is UltraTabSharedControlsPage)
                    return;
                if (owner.initializing)
                    owner.pending.Add(value);
                else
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
