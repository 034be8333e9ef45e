/*
 * Base for DataSets that hold a single table built from a column spec string. The constructor
 * splits the spec on commas, splits each "name:code" entry on the colon, and maps the code to the
 * column type.
 */
using System;
using System.Data;

namespace RENRILIA.Base.Common.Data
{
	/// <summary>
	/// 类型化数据集的基类：一张表，列按 "名:类型" 给出（s 字符串、i 整数、l 长整数、d 小数、t 时间、b 布尔）。
	/// </summary>
	public class TypedDataSet : DataSet
	{
		protected TypedDataSet(string tableName, string columns)
		{
			DataTable table = Tables.Add(tableName);
			foreach (string column in columns.Split(','))
			{
				// Trim removes the space after each comma, so " DefCN:s" becomes "DefCN:s". An
				// entry without a colon makes parts[1] throw.
				string[] parts = column.Trim().Split(':');
				table.Columns.Add(parts[0], TypeOf(parts[1]));
			}
		}

		private static Type TypeOf(string code)
		{
			switch (code)
			{
				case "i": return typeof(int);
				case "l": return typeof(long);
				case "d": return typeof(decimal);
				case "t": return typeof(DateTime);
				case "b": return typeof(bool);
				// Any code not listed here, "s" included, gives a string column.
				default: return typeof(string);
			}
		}
	}

	/// <summary>代码表（如 Vessel）：ID、DefCN、DefEN、DefBIG、Memo。</summary>
	public class CodeTableData : TypedDataSet
	{
		/// <summary>
		/// The spec yields five string columns in the order given.
		/// </summary>
		public CodeTableData() : base("CodeTable", "ID:s, DefCN:s, DefEN:s, DefBIG:s, Memo:s") { }
	}
}
