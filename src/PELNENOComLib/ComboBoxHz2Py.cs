/*
 * An UltraCombo that treats typed text as pinyin initials when the user leaves it. Unless the text
 * already equals an item's display text, it selects the first row whose initials equal the text,
 * or else the first row whose initials start with it. Initials come from the TxtLetter column when
 * the bound DataView has one with a value, and otherwise from hz2py.
 */
using System;
using System.ComponentModel;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using LHHComLib.StringPro;

namespace PELNENOComLib
{
	/// <summary>
	/// 可按拼音首字母查找的下拉框：输入显示文字的拼音首字母（如 SH 找 上海），离开时选中该项。
	/// </summary>
	public class ComboBoxHz2Py : UltraCombo
	{
		/// <summary>拼音首字母所在的列；数据中没有此列时由显示文字算出。</summary>
		private const string LetterColumn = "TxtLetter";

		/// <summary>绑定数据，供拼音首字母查找。</summary>
		public void Hz2HeadPyDataBind(DataView dv, string valueMember, string displayMember)
		{
			this.DataSource = dv;
			this.ValueMember = valueMember;
			this.DisplayMember = displayMember;
			this.DataBind();
		}

		/// <summary>输入的文字不是某项的显示文字时，找拼音首字母相同的项，其次找以之开头的项。</summary>
		private void FindByHeadSpell()
		{
			string typed = Text.Trim().ToUpperInvariant();
			DataView dv = DataSource as DataView;
			// Only a DataView source whose row count matches Items is searched, since view row i
			// and item i are taken as the same entry.
			if (typed == "" || dv == null || Items.Count != dv.Count)
				return;
			for (int i = 0; i < Items.Count; i++)
				if (string.Equals(Convert.ToString(Items[i]), Text, StringComparison.OrdinalIgnoreCase))
					return;
			int prefix = -1;
			for (int i = 0; i < dv.Count; i++)
			{
				string letters = dv.Table.Columns.Contains(LetterColumn) && dv[i][LetterColumn] != DBNull.Value
					? Convert.ToString(dv[i][LetterColumn])
					: hzletter.hz2py.convert2HeadSpell(Convert.ToString(Items[i]));
				if (letters == typed)
				{
					SelectedIndex = i;
					return;
				}
				// Example: typing SH selects an exact SH row even if an SHX row came earlier; with
				// no exact match, the earliest row starting with SH is chosen.
				if (prefix < 0 && letters.StartsWith(typed))
					prefix = i;
			}
			if (prefix >= 0)
				SelectedIndex = prefix;
		}

		protected override void OnValidating(CancelEventArgs e)
		{
			// The search runs before base validation, so the new selection is already in place
			// when validation proceeds.
			FindByHeadSpell();
			base.OnValidating(e);
		}
	}
}
