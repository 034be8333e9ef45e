/*
 * Writes print output as a UTF-8 text file instead of laying out a report. The file holds a
 * bracketed template line, then one Name=value line per column of dsFile's first row, then, for
 * each table in dsData, a [Data] marker, a tab-separated header line and one tab-separated line
 * per row. Text normalises every value so that one value always fills one cell on one line.
 */
using System;
using System.Data;
using System.IO;
using System.Text;

namespace RENRILIA.Base.ComLib.ToolKits
{
	/// <summary>
	/// 打印工具的替身。原来的报表引擎按模板排版打印，这里不重建它：
	/// 把模板的表头字段与数据行写成一个文本文件，放在设置给的打印目录中。
	/// </summary>
	public class RPTPrinTool
	{
		/// <summary>打印输出目录，启动时从设置读入。</summary>
		public static string OutputFolder = Path.GetTempPath();

		/// <summary>写出模板 templateType 的表头（dsFile 的第一行）与数据（dsData 各表各行），返回文件路径。</summary>
		public static string Print(string templateType, DataSet dsFile, DataSet dsData)
		{
			// CreateDirectory does nothing when the folder already exists, so the first print also
			// works on a new folder.
			Directory.CreateDirectory(OutputFolder);
			// The file name ends with a 17-digit timestamp down to milliseconds, so two prints of
			// the same template within one second still get separate files; template CslU gives
			// CslU_ plus 17 digits plus .txt.
			string path = Path.Combine(OutputFolder, templateType + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".txt");
			StringBuilder sb = new StringBuilder();
			sb.AppendLine("[" + templateType + "]");
			// Only the first row of the first table becomes the header block. A null or empty
			// dsFile simply leaves the header block out.
			if (dsFile != null && dsFile.Tables.Count > 0 && dsFile.Tables[0].Rows.Count > 0)
			{
				DataRow header = dsFile.Tables[0].Rows[0];
				foreach (DataColumn col in dsFile.Tables[0].Columns)
					sb.AppendLine(col.ColumnName + "=" + Text(header[col]));
			}
			if (dsData != null)
			{
				foreach (DataTable table in dsData.Tables)
				{
					sb.AppendLine("[Data]");
					string[] names = new string[table.Columns.Count];
					for (int i = 0; i < names.Length; i++)
						names[i] = table.Columns[i].ColumnName;
					sb.AppendLine(string.Join("\t", names));
					foreach (DataRow row in table.Rows)
					{
						string[] values = new string[names.Length];
						for (int i = 0; i < names.Length; i++)
							values[i] = Text(row[i]);
						sb.AppendLine(string.Join("\t", values));
					}
				}
			}
			// UTF8Encoding(true) writes a byte order mark at the start of the file.
			File.WriteAllText(path, sb.ToString(), new UTF8Encoding(true));
			return path;
		}

		private static string Text(object value)
		{
			// Null and DBNull both become empty. Dates use a fixed 24-hour format. In all other
			// values, tab, carriage return and line feed are replaced by spaces so they cannot
			// split a cell or a line.
			if (value == null || value == DBNull.Value)
				return "";
			if (value is DateTime)
				return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss");
			return Convert.ToString(value).Replace("\t", " ").Replace("\r", " ").Replace("\n", " ");
		}
	}
}
