/*
 * A radio-button group on a flow panel. Inserting an item, or adding a range, rebuilds every
 * button. Each button writes its own position into CheckedIndex when it becomes checked.
 * CheckedIndex unchecks the other buttons and raises ValueChanged, and Value maps the index back
 * to the item's DataValue.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace LHHComLib
{
	/// <summary>
	/// 单选组：每项一个单选钮，Value 为选中项的 DataValue。
	/// </summary>
	public class OptionSet : FlowLayoutPanel, ISupportInitialize
	{
		private readonly OptionSetItems items;
		/// <summary>
		/// -1 means no item is checked, which makes Value return null.
		/// </summary>
		private int checkedIndex = -1;
		private int spacingHorizontal;
		private int spacingVertical;

		public event EventHandler ValueChanged;

		public OptionSet()
		{
			items = new OptionSetItems(this);
			WrapContents = true;
		}

		public OptionSetItems Items { get { return items; } }
		public UIElementBorderStyle BorderStyle { get; set; }
		public int ItemSpacingHorizontal
		{
			get { return spacingHorizontal; }
			set { spacingHorizontal = value; Rebuild(); }
		}
		public int ItemSpacingVertical
		{
			get { return spacingVertical; }
			set { spacingVertical = value; Rebuild(); }
		}

		public int CheckedIndex
		{
			get { return checkedIndex; }
			set
			{
				if (value == checkedIndex)
					return;
				// checkedIndex is stored before the buttons are touched. Checking a button calls
				// back into this setter through CheckedChanged, and the equality test at the top
				// then returns at once instead of looping.
				checkedIndex = value;
				for (int i = 0; i < Controls.Count; i++)
					((RadioButton)Controls[i]).Checked = i == value;
				if (ValueChanged != null)
					ValueChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>选中项的 DataValue，未选时为 null。</summary>
		public object Value
		{
			get { return checkedIndex >= 0 && checkedIndex < items.Count ? items[checkedIndex].DataValue : null; }
		}

		internal void Rebuild()
		{
			SuspendLayout();
			Controls.Clear();
			for (int i = 0; i < items.Count; i++)
			{
				RadioButton radio = new RadioButton();
				radio.Text = items[i].DisplayText;
				radio.AutoSize = true;
				// Negative spacing is clamped to zero; the spacing becomes every button's right
				// and bottom margin.
				radio.Margin = new Padding(0, 0, Math.Max(0, spacingHorizontal), Math.Max(0, spacingVertical));
				radio.Checked = i == checkedIndex;
				// A copy of i, so each handler keeps its own index instead of sharing the for
				// loop's single variable.
				int index = i;
				radio.CheckedChanged += delegate { if (radio.Checked) CheckedIndex = index; };
				Controls.Add(radio);
			}
			ResumeLayout();
		}

		public void BeginInit() { }
		public void EndInit() { }
	}

	public class OptionSetItems : Collection<ValueListItem>
	{
		private readonly OptionSet owner;
		internal OptionSetItems(OptionSet owner) { this.owner = owner; }

		public void AddRange(ValueListItem[] values)
		{
			// Adding through the inner Items list bypasses InsertItem, so the buttons are rebuilt
			// once for the whole range rather than once per item.
			foreach (ValueListItem item in values)
				Items.Add(item);
			owner.Rebuild();
		}

		protected override void InsertItem(int index, ValueListItem item)
		{
			base.InsertItem(index, item);
			owner.Rebuild();
		}
	}
}
