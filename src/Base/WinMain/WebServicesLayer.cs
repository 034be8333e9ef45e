/*
 * Passes the main window's data calls straight to DataAccess: a stored procedure run with the
 * form's condition text, saving and reading whole code tables, and writing exception records. A
 * table name given as "Db..Name" is cut to its last part and checked before it is placed in SQL. A
 * failed save is logged through ReportException and returns false.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Text.RegularExpressions;
using RENRILIA.Base.Common.Data;
using RENRILIA.Base.Common.SQLAccess;

namespace RENRILIA.Base.WinMain
{
	/// <summary>
	/// 基础服务层。原来经 Web 服务访问 SQL Server；此处直接经 DataAccess 访问 MariaDB。
	/// 表名与过程名按 SQL Server 的写法 "库..名" 给出。
	/// </summary>
	public class WebServicesLayer
	{
		/// <summary>调用存储过程 sp，窗体给的 where 串作为参数，过程把它接在 SELECT 之后。</summary>
		public static DataSet GetDataSetBySPCondition(string where, string sp)
		{
			return DataAccess.CallProcedure(sp, where);
		}

		/// <summary>"RENRILIACargo..Vessel" 取出表名 Vessel。</summary>
		private static string TableName(string table)
		{
			// If there is no dot, LastIndexOf gives -1, so the whole string is kept. Example:
			// "RENRILIACargo..Vessel" gives "Vessel".
			string name = table.Substring(table.LastIndexOf('.') + 1);
			// The name is pasted into SQL inside backquotes, so it is limited to one plain
			// identifier.
			if (!Regex.IsMatch(name, "^[A-Za-z0-9_]+$"))
				throw new ArgumentException("表名无效：" + table);
			return name;
		}

		/// <summary>保存代码表，新行的 ID 写回 ds。</summary>
		public static bool SaveCodeTableEx(string table, ref DataSet ds)
		{
			try
			{
				DataAccess.Save(DataAccess.Table(ds.Tables[0], TableName(table)));
				return true;
			}
			catch (Exception ex)
			{
				ReportException("Operator:" + frmMain.operatorID + ex.ToString());
				return false;
			}
		}

		/// <summary>读整张代码表，表名即代码表名（如 Vessel）。</summary>
		public static DataSet GetCodeTableByTableName(string table)
		{
			string name = TableName(table);
			DataSet ds = new CodeTableData();
			ds.Tables[0].TableName = name;
			DataAccess.Fill(ds.Tables[0], "SELECT * FROM `" + name + "` ORDER BY ID");
			// This marks the filled rows as unchanged, so the returned set starts with no pending
			// edits.
			ds.AcceptChanges();
			return ds;
		}

		/// <summary>记下异常，供管理员在 ExceptionLog 表中查看。</summary>
		public static void ReportException(string text)
		{
			try
			{
				DataAccess.Execute("INSERT INTO ExceptionLog (OperatorID, ExceptionText, LogTime) VALUES (@o, @t, NOW())",
					"@o", frmMain.operatorID, "@t", text);
			}
			catch (Exception ex)
			{
				// A logging failure must not throw from the caller's catch block, so the text goes
				// to Trace instead.
				Trace.WriteLine(text + Environment.NewLine + ex);
			}
		}
	}
}
