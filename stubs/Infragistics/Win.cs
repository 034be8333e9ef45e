// Stand-in for Infragistics.Win, written from this project's calls only (no registry serves the
// original). Appearance, value lists and the enums the forms name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }
    public enum Alpha { Default, Opaque, Transparent, UseAlphaLevel }
    public enum HAlign { Default, Left, Center, Right }
    public enum VAlign { Default, Top, Middle, Bottom }
    public enum UIElementButtonStyle { Default, Flat, FlatBorderless, Button3D }
    public enum UIElementBorderStyle { Default, None, Solid }
    public enum EmbeddableElementDisplayStyle { Default, Standard, Office2000, Office2003, Office2007 }
    public enum ButtonDisplayStyle { Always, OnMouseEnter, Never }

    public class FontData
    {
        public string Name { get; set; }
        public float SizeInPoints { get; set; }
        public string BoldAsString { get; set; }
        public string ItalicAsString { get; set; }
        public string StrikeoutAsString { get; set; }
        public string UnderlineAsString { get; set; }
    }

    /// <summary>Looks of a control, row or cell; the owner applies what it can show.</summary>
    public class Appearance
    {
        private Color backColor = Color.Empty;
        private readonly FontData fontData = new FontData();
        internal event EventHandler Changed;

        public Color BackColor
        {
            get { return backColor; }
            // In this stub only BackColor raises Changed. ForeColor, Image and the other
            // properties are stored without notice, unlike Infragistics, where changing any
            // appearance property notifies its owner.
            set { backColor = value; if (Changed != null) Changed(this, EventArgs.Empty); }
        }
        public Color ForeColor { get; set; }
        public object Image { get; set; }
        public Alpha ImageAlpha { get; set; }
        public HAlign ImageHAlign { get; set; }
        public VAlign ImageVAlign { get; set; }
        public string TextHAlignAsString { get; set; }
        public string TextVAlignAsString { get; set; }
        public FontData FontData { get { return fontData; } }
    }

    /// <summary>A list that maps stored values to display texts (a ValueList or an UltraDropDown).</summary>
    public interface IValueList
    {
        IList<ValueListItem> GetItems();
    }

    public class ValueListItem
    {
        public ValueListItem() { }
        public ValueListItem(object dataValue, string displayText)
        {
            DataValue = dataValue;
            DisplayText = displayText;
        }
        public object DataValue { get; set; }
        public string DisplayText { get; set; }
        public override string ToString() { return DisplayText; }
    }

    public class ValueListItemsCollection : IEnumerable<ValueListItem>
    {
        internal readonly List<ValueListItem> items = new List<ValueListItem>();
        public ValueListItem Add(object dataValue, string displayText)
        {
            ValueListItem item = new ValueListItem(dataValue, displayText);
            items.Add(item);
            return item;
        }
        public int Count { get { return items.Count; } }
        public ValueListItem this[int index] { get { return items[index]; } }
        public IEnumerator<ValueListItem> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }

    public class ValueList : IValueList
    {
        private readonly ValueListItemsCollection items = new ValueListItemsCollection();
        public ValueList(string key) { Key = key; }
        public string Key { get; private set; }
        public ValueListItemsCollection ValueListItems { get { return items; } }
        public IList<ValueListItem> GetItems() { return items.items; }
    }

    public class ValueListsCollection
    {
        private readonly List<ValueList> lists = new List<ValueList>();
        public ValueList Add(string key)
        {
            if (Exists(key))
                throw new ArgumentException("A value list with key '" + key + "' already exists.");
            ValueList list = new ValueList(key);
            lists.Add(list);
            return list;
        }
        public bool Exists(string key) { return lists.Exists(l => l.Key == key); }
        public void Remove(string key) { lists.RemoveAll(l => l.Key == key); }
        public ValueList this[string key]
        {
            get
            {
                ValueList list = lists.Find(l => l.Key == key);
                if (list == null)
                    throw new ArgumentException("No value list with key '" + key + "'.");
                return list;
            }
        }
    }
}
