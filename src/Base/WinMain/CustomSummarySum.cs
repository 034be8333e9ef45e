/*
 * Summary calculator called by UltraGrid. BeginCustomSummary clears the totals;
 * AggregateCustomSummary adds each row's source-column amount to the total for that row's
 * key-column value; EndCustomSummary joins the totals into one string. The SortedDictionary puts
 * the keys in ascending order, so currencies appear sorted.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Infragistics.Win.UltraWinGrid;
using RENRILIA.Base.Common;

namespace RENRILIA.Base.WinMain
{
	/// <summary>
	/// 费用表脚的自定义合计：按 keyColumn（币种）分别合计汇总列，结果如 "CAD 100.00  USD 20.00"。
	/// </summary>
	public class CustomSummarySum : ICustomSummaryCalculator
	{
		private readonly string keyColumn;
		/// <summary>
		/// Replaced in BeginCustomSummary so totals from an earlier pass do not carry over.
		/// </summary>
		private SortedDictionary<string, decimal> totals = new SortedDictionary<string, decimal>();

		public CustomSummarySum(string keyColumn)
		{
			this.keyColumn = keyColumn;
		}

		public void BeginCustomSummary(SummarySettings summarySettings, RowsCollection rows)
		{
			totals = new SortedDictionary<string, decimal>();
		}

		public void AggregateCustomSummary(SummarySettings summarySettings, UltraGridRow row)
		{
			// An empty or null currency is grouped under "" and so comes first. A blank amount
			// counts as 0.
			string key = GHelper.GetDBString(row.Cells[keyColumn].Value);
			decimal amount = GHelper.GetDBDecimal(row.Cells[summarySettings.SourceColumn.Key].Value);
			decimal total;
			// For a key not yet seen, TryGetValue leaves total at 0.
			totals.TryGetValue(key, out total);
			totals[key] = total + amount;
		}

		public object EndCustomSummary(SummarySettings summarySettings, RowsCollection rows)
		{
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, decimal> pair in totals)
			{
				if (sb.Length > 0)
					sb.Append("  ");
				// {1:N} formats with group separators and two decimals in the current culture;
				// 1234.5 USD gives "USD 1,234.50" under an English culture.
				sb.AppendFormat("{0} {1:N}", pair.Key, pair.Value);
			}
			return sb.ToString();
		}
	}
}
