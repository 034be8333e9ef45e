/*
 * All database access goes through these static methods. Each call opens its own connection
 * through Open, runs its command and disposes the connection. Query, Fill, Scalar and Execute take
 * parameters as a flat name, value list. CallProcedure passes one string to a stored procedure.
 * Save writes the pending changes of several DataTables in one transaction, reading each table's
 * columns and key from information_schema. ConnectionString must be set, as AppStart.Init does,
 * before any call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MySqlConnector;

namespace RENRILIA.Base.Common.SQLAccess
{
	/// <summary>
	/// 数据访问：程序与 MariaDB 之间唯一的连接处。两个服务层（WebServicesLayer、WSLayer）都经由这里，
	/// 代替原来的 Web 服务。值一律以参数传入；窗体拼好的 where 串作为存储过程的参数原样交给过程。
	/// </summary>
	public static class DataAccess
	{
		/// <summary>连接串，启动时从设置读入。</summary>
		public static string ConnectionString;

		/// <summary>打开连接；每次打开都设 NO_BACKSLASH_ESCAPES，使窗体按 SQL Server 规则加倍的单引号即是全部转义规则。</summary>
		public static MySqlConnection Open()
		{
			// The caller owns the returned connection and must dispose it; every method in this
			// class does so with using.
			MySqlConnection conn = new MySqlConnection(ConnectionString);
			conn.Open();
			// CONCAT appends NO_BACKSLASH_ESCAPES to the existing session mode instead of
			// replacing it. With this mode, a backslash inside a quoted literal is an ordinary
			// character.
			using (MySqlCommand cmd = new MySqlCommand("SET SESSION sql_mode = CONCAT(@@SESSION.sql_mode, ',NO_BACKSLASH_ESCAPES')", conn))
			{
				cmd.ExecuteNonQuery();
			}
			return conn;
		}

		/// <summary>调用存储过程，where 串为其唯一参数。"RENRILIACargo..frmX" 按 SQL Server 的写法给出，这里调用 RENRILIACargo.frmX。</summary>
		public static DataSet CallProcedure(string procedure, string where)
		{
			// Replace turns "A..B" into "A.B". The pattern then admits exactly one dot between two
			// runs of letters, digits and underscores. "RENRILIACargo..frmX" passes; "a.b.c" or a
			// name with a space throws ArgumentException before anything is sent.
			string name = procedure.Replace("..", ".");
			if (!System.Text.RegularExpressions.Regex.IsMatch(name, "^[A-Za-z0-9_]+\\.[A-Za-z0-9_]+$"))
				throw new ArgumentException("过程名无效：" + procedure);
			DataSet ds = new DataSet();
			using (MySqlConnection conn = Open())
			using (MySqlCommand cmd = new MySqlCommand("CALL " + name + "(@where)", conn))
			{
				// A null where string is sent as an empty string.
				cmd.Parameters.AddWithValue("@where", where ?? "");
				using (MySqlDataAdapter da = new MySqlDataAdapter(cmd))
				{
					// Fill adds one table to ds for each result set the procedure returns.
					da.Fill(ds);
				}
			}
			return ds;
		}

		private static MySqlCommand Command(MySqlConnection conn, string sql, object[] nameValues)
		{
			MySqlCommand cmd = new MySqlCommand(sql, conn);
			// Items are read in (name, value) pairs, and the i + 1 bound ignores an odd trailing
			// item. Null values become DBNull, that is SQL NULL. ("@o", "A", "@r", null) gives @o
			// = 'A' and @r = NULL.
			for (int i = 0; i + 1 < nameValues.Length; i += 2)
				cmd.Parameters.AddWithValue((string)nameValues[i], nameValues[i + 1] ?? DBNull.Value);
			return cmd;
		}

		/// <summary>查询，填入给定的表（类型化数据集的表）；参数按 名, 值, 名, 值 给出。</summary>
		public static void Fill(DataTable table, string sql, params object[] nameValues)
		{
			using (MySqlConnection conn = Open())
			using (MySqlCommand cmd = Command(conn, sql, nameValues))
			using (MySqlDataAdapter da = new MySqlDataAdapter(cmd))
			{
				// The adapter matches result columns to the table's existing columns by name and
				// appends the rows to any already there.
				da.Fill(table);
			}
		}

		public static DataTable Query(string sql, params object[] nameValues)
		{
			DataTable table = new DataTable();
			Fill(table, sql, nameValues);
			return table;
		}

		public static object Scalar(string sql, params object[] nameValues)
		{
			using (MySqlConnection conn = Open())
			using (MySqlCommand cmd = Command(conn, sql, nameValues))
			{
				// ExecuteScalar returns the first column of the first row, or null when there are
				// no rows.
				return cmd.ExecuteScalar();
			}
		}

		public static int Execute(string sql, params object[] nameValues)
		{
			using (MySqlConnection conn = Open())
			using (MySqlCommand cmd = Command(conn, sql, nameValues))
			{
				// The affected row count is returned; WSLayer.DisableConsolUnstuffing tests it
				// against 0.
				return cmd.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// 在一个事务里保存若干表：新增行插入，修改行更新，删除行删除；自增主键写回行中。
		/// 每项为 (数据表, 数据库表名)。全部成功后才 AcceptChanges。
		/// </summary>
		public static void Save(params KeyValuePair<DataTable, string>[] tables)
		{
			// If any SaveTable throws, the using disposes the uncommitted transaction, so nothing
			// is written. The AcceptChanges loop below is then skipped, and every row keeps its
			// Added, Modified or Deleted state.
			using (MySqlConnection conn = Open())
			using (MySqlTransaction tx = conn.BeginTransaction())
			{
				foreach (KeyValuePair<DataTable, string> pair in tables)
					SaveTable(conn, tx, pair.Key, pair.Value);
				tx.Commit();
			}
			// AcceptChanges removes Deleted rows from each table and marks all remaining rows
			// Unchanged.
			foreach (KeyValuePair<DataTable, string> pair in tables)
				pair.Key.AcceptChanges();
		}

		public static KeyValuePair<DataTable, string> Table(DataTable table, string dbTable)
		{
			return new KeyValuePair<DataTable, string>(table, dbTable);
		}

		private static void SaveTable(MySqlConnection conn, MySqlTransaction tx, DataTable table, string dbTable)
		{
			// A table with no Added, Modified or Deleted row skips even the schema query.
			if (table.GetChanges() == null)
				return;
			string key = null;
			bool autoKey = false;
			List<string> columns = new List<string>();
			// Columns are read in table order. Only columns present in both the database table and
			// the DataTable are written, so extra DataTable columns are ignored and columns the
			// DataTable lacks keep their database defaults on insert.
			using (MySqlCommand cmd = new MySqlCommand("SELECT COLUMN_NAME, COLUMN_KEY, EXTRA FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = @t ORDER BY ORDINAL_POSITION", conn, tx))
			{
				cmd.Parameters.AddWithValue("@t", dbTable);
				using (MySqlDataReader reader = cmd.ExecuteReader())
				{
					while (reader.Read())
					{
						string name = reader.GetString(0);
						// COLUMN_KEY 'PRI' marks the key column. EXTRA containing auto_increment
						// means the server can generate its value.
						if (reader.GetString(1) == "PRI")
						{
							key = name;
							autoKey = reader.GetString(2).Contains("auto_increment");
						}
						if (table.Columns.Contains(name))
							columns.Add(name);
					}
				}
			}
			if (key == null || !table.Columns.Contains(key))
				throw new InvalidOperationException("表 " + dbTable + " 没有可用的主键。");

			foreach (DataRow row in table.Rows)
			{
				if (row.RowState == DataRowState.Added)
				{
					// An auto-increment key that is still DBNull is left out of the INSERT so the
					// server assigns it; a key value already set is inserted as given.
					List<string> names = columns.FindAll(c => !(c == key && autoKey && row[c] == DBNull.Value));
					string sql = "INSERT INTO `" + dbTable + "` (`" + string.Join("`, `", names) + "`) VALUES ("
						+ string.Join(", ", names.Select((n, i) => "@p" + i)) + ")";
					using (MySqlCommand cmd = new MySqlCommand(sql, conn, tx))
					{
						for (int i = 0; i < names.Count; i++)
							cmd.Parameters.AddWithValue("@p" + i, row[names[i]]);
						cmd.ExecuteNonQuery();
						// The generated key goes into the caller's row; if the server assigns 57,
						// row[key] becomes 57.
						if (autoKey && row[key] == DBNull.Value)
							row[key] = cmd.LastInsertedId;
					}
				}
				else if (row.RowState == DataRowState.Modified)
				{
					// Every column except the key is set, whether or not its value changed.
					List<string> names = columns.FindAll(c => c != key);
					string sql = "UPDATE `" + dbTable + "` SET "
						+ string.Join(", ", names.Select((n, i) => "`" + n + "` = @p" + i))
						+ " WHERE `" + key + "` = @key";
					using (MySqlCommand cmd = new MySqlCommand(sql, conn, tx))
					{
						for (int i = 0; i < names.Count; i++)
							cmd.Parameters.AddWithValue("@p" + i, row[names[i]]);
						// The key is matched by its original value, so a row whose key was edited
						// is still found under its old key.
						cmd.Parameters.AddWithValue("@key", row[key, DataRowVersion.Original]);
						cmd.ExecuteNonQuery();
					}
				}
				else if (row.RowState == DataRowState.Deleted)
				{
					using (MySqlCommand cmd = new MySqlCommand("DELETE FROM `" + dbTable + "` WHERE `" + key + "` = @key", conn, tx))
					{
						// A deleted row only exposes its original values; reading the current
						// version would throw.
						cmd.Parameters.AddWithValue("@key", row[key, DataRowVersion.Original]);
						cmd.ExecuteNonQuery();
					}
				}
			}
		}
	}
}
