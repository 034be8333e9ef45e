/*
 * Maps each Chinese character to the first letter of its pinyin by encoding it in GB2312 and
 * finding which range of the starts table its two-byte code falls in. Letters and digits pass
 * through upper-cased; anything else is dropped.
 */
using System;
using System.Text;

namespace LHHComLib.StringPro
{
	/// <summary>
	/// 汉字转拼音。
	/// </summary>
	public class hzletter
	{
		/// <summary>
		/// 汉字取拼音首字母。GB2312 一级汉字按拼音排序，首字母由其编码落在哪一段决定。
		/// </summary>
		public class hz2py
		{
			private static readonly int[] starts = {
				0xB0A1, 0xB0C5, 0xB2C1, 0xB4EE, 0xB6EA, 0xB7A2, 0xB8C1, 0xB9FE, 0xBBF7,
				0xBFA6, 0xC0AC, 0xC2E8, 0xC4C3, 0xC5B6, 0xC5BE, 0xC6DA, 0xC8BB, 0xC8F6,
				0xCBFA, 0xCDDA, 0xCEF4, 0xD1B9, 0xD4D1 };
			private const string letters = "ABCDEFGHJKLMNOPQRSTWXYZ";
			private const int end = 0xD7F9;

			/// <summary>各字的拼音首字母，如 上海 得 SH；字母与数字照录（转大写），其他字符略去。</summary>
			public static string convert2HeadSpell(string text)
			{
				StringBuilder sb = new StringBuilder();
				Encoding gb2312 = Encoding.GetEncoding("gb2312");
				foreach (char c in text ?? "")
				{
					if (c < 0x80)
					{
						if (char.IsLetterOrDigit(c))
							sb.Append(char.ToUpperInvariant(c));
						continue;
					}
					byte[] bytes = gb2312.GetBytes(c.ToString());
					if (bytes.Length != 2)
						continue;
					// Example: a code at or above starts[1] but below starts[2] leaves i at 1 and
					// appends B. letters skips I, U and V, so its 23 letters line up with the 23
					// starts.
					int code = bytes[0] << 8 | bytes[1];
					// Codes below the first start or above end get no letter and are left out.
					if (code < starts[0] || code > end)
						continue;
					int i = starts.Length - 1;
					while (code < starts[i])
						i--;
					sb.Append(letters[i]);
				}
				return sb.ToString();
			}
		}
	}
}
