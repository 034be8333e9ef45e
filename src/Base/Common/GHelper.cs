/*
 * Reads database values. Null and DBNull count as empty; the numeric readers also treat blank or
 * whitespace-only text as 0, while GetDBString returns such text unchanged.
 */
using System;

namespace RENRILIA.Base.Common
{
	/// <summary>
	/// 通用转换：null、DBNull 与空串一律视为空（字符串得 ""，数字得 0）。
	/// </summary>
	public class GHelper
	{
		private static bool IsEmpty(object value)
		{
			return value == null || value == DBNull.Value || Convert.ToString(value).Trim() == "";
		}

		public static string GetDBString(object value)
		{
			return value == null || value == DBNull.Value ? "" : Convert.ToString(value);
		}

		public static int GetDBInt(object value)
		{
			// Converting through decimal lets text such as "3.0" be read. Convert.ToInt32(decimal)
			// rounds halves to even, so 2.5 gives 2 and 3.5 gives 4.
			return IsEmpty(value) ? 0 : Convert.ToInt32(Convert.ToDecimal(value));
		}

		public static decimal GetDBDecimal(object value)
		{
			return IsEmpty(value) ? 0m : Convert.ToDecimal(value);
		}

		/// <summary>四舍五入到 places 位小数（0.5 进位）。</summary>
		public static decimal Round(decimal value, int places)
		{
			// Halves round away from zero: 2.345 to 2 places gives 2.35, and -2.345 gives -2.35.
			return Math.Round(value, places, MidpointRounding.AwayFromZero);
		}
	}
}
