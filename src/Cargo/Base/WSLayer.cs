/*
 * Cargo data service over DataAccess. The Get methods fill the first table of a typed DataSet or a
 * plain one. The Save methods map each DataSet's first table to a database table and write them
 * through DataAccess.Save in one transaction, turning any exception into false. The numbering
 * methods draw counters from IDSequence keyed by prefix, so each prefix, and therefore each month,
 * counts from 1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using RENRILIA.Base.Common.SQLAccess;
using RENRILIA.Base.WinMain;
using RENRILIA.Cargo.Common.Data;

namespace RENRILIA.Cargo.Base
{
	/// <summary>
	/// 货运服务层。原来经 Web 服务访问 SQL Server；此处直接经 DataAccess 访问 MariaDB。
	/// 保存：新增行插入、修改行更新、删除行删除，生成的主键写回传入的数据集，然后 AcceptChanges。
	/// 窗体给的条件串（where ...）原样接在查询之后。
	/// </summary>
	public class WSLayer
	{
		#region 编号

		/// <summary>按 key 取下一个序号（IDSequence 表），并发安全。</summary>
		private static long NextSequence(string key)
		{
			// The insert creates the counter at 1 for a new key, or adds 1 to the existing value
			// (41 becomes 42). Wrapping the value in LAST_INSERT_ID(expr) stores it for this
			// connection, and the second statement, run on the same connection by Scalar, returns
			// it.
			return Convert.ToInt64(DataAccess.Scalar(
				"INSERT INTO IDSequence (SeqKey, SeqValue) VALUES (@k, LAST_INSERT_ID(1)) "
				+ "ON DUPLICATE KEY UPDATE SeqValue = LAST_INSERT_ID(SeqValue + 1); SELECT LAST_INSERT_ID();", "@k", key));
		}

		/// <summary>新拆箱号：CU + 年月 + 4 位序号，如 CU26120001。</summary>
		public static string NewConsolUnstuffingID()
		{
			// The prefix is CU plus the server's year and month as yyMM and is also the counter
			// key. The 7th number of a month ends in 0007; past 9999 the format simply prints more
			// digits, such as 10000.
			string prefix = "CU" + Helper.GetSysTime().ToString("yyMM");
			return prefix + NextSequence(prefix).ToString("0000");
		}

		/// <summary>新作业号：分公司 + 年月 + 5 位序号，如 VAN261200001。</summary>
		public static string NewJobID(string idName, string branchID, DateTime time)
		{
			string prefix = branchID + time.ToString("yyMM");
			// The counter key includes idName, so different idName values are numbered separately
			// even for the same branch and month. With branch VAN, sequence 1 gives VAN, then
			// yyMM, then 00001.
			return prefix + NextSequence(idName + ":" + prefix).ToString("00000");
		}

		#endregion

		#region 拆箱

		public static DataSet GetConsolUnstuffingByConsolUnstuffingID(string id)
		{
			DataSet ds = new ConsolUnstuffingData();
			DataAccess.Fill(ds.Tables[0], "SELECT * FROM ConsolUnstuffing WHERE ConsolUnstuffingID = @id", "@id", id);
			return ds;
		}

		public static DataSet GetConsolUnstuffingBalanceByCondition(string where)
		{
			DataSet ds = new ConsolUnstuffingBalanceData();
			// where is placed between the table name and ORDER BY, so it must be empty or a
			// complete WHERE clause.
			DataAccess.Fill(ds.Tables[0], "SELECT * FROM ConsolUnstuffingBalance " + where + " ORDER BY ConsolUnstuffingBalanceID");
			return ds;
		}

		/// <summary>在一个事务里保存拆箱及其费用。</summary>
		public static bool SaveConsolUnstuffingAll(ref DataSet dsConsolUnstuffing, ref DataSet dsBalance)
		{
			// ConsolUnstuffing is written before its balances. Generated keys and AcceptChanges
			// land in the caller's DataSet objects.
			return Save(DataAccess.Table(dsConsolUnstuffing.Tables[0], "ConsolUnstuffing"),
				DataAccess.Table(dsBalance.Tables[0], "ConsolUnstuffingBalance"));
		}

		/// <summary>作废拆箱：状态改为 Disabled。</summary>
		public static bool DisableConsolUnstuffing(string id)
		{
			// UpdateID is the current operator and UpdateTime is the server's NOW(); the result is
			// false when no row has this ID.
			return DataAccess.Execute("UPDATE ConsolUnstuffing SET ConsolStatusID = 'Disabled', UpdateID = @o, UpdateTime = NOW() WHERE ConsolUnstuffingID = @id",
				"@o", frmMain.operatorID, "@id", id) > 0;
		}

		public static bool SaveConsolUnstuffingJob(DataSet ds)
		{
			return Save(ds, "ConsolUnstuffingJob");
		}

		#endregion

		#region 作业

		public static DataSet GetJobByJobID(string jobID)
		{
			DataSet ds = new JobData();
			DataAccess.Fill(ds.Tables[0], "SELECT * FROM Job WHERE JobID = @id", "@id", jobID);
			return ds;
		}

		public static DataSet GetJobGoodsByCondition(string where)
		{
			DataSet ds = new JobGoodsData();
			DataAccess.Fill(ds.Tables[0], "SELECT * FROM JobGoods " + where + " ORDER BY JobGoodsID");
			return ds;
		}

		public static bool SaveJob2(DataSet dsJob)
		{
			return Save(dsJob, "Job");
		}

		public static bool SaveJobGoods(DataSet dsJobGoods)
		{
			return Save(dsJobGoods, "JobGoods");
		}

		/// <summary>保存作业货物（表格里改件数、重量、体积时即存）。</summary>
		public static bool SaveJobGoodsNo(DataSet dsJobGoods)
		{
			return SaveJobGoods(dsJobGoods);
		}

		/// <summary>在一个事务里保存新作业及其货物、费用、日志、操作清单与协办人；各子表的 JobID 取作业的 JobID。</summary>
		public static bool SaveJob3(ref DataSet dsJob, ref DataSet dsJobGoods, ref DataSet dsJobBalanceInfo, ref DataSet dsJobLog,
			ref DataSet dsJobOperatorLog, ref DataSet dsJobCoPrincipal)
		{
			// Rows[0] of dsJob must exist and already carry its JobID, for example one from
			// NewJobID.
			string jobID = Convert.ToString(dsJob.Tables[0].Rows[0]["JobID"]);
			DataSet[] children = { dsJobGoods, dsJobBalanceInfo, dsJobLog, dsJobOperatorLog, dsJobCoPrincipal };
			foreach (DataSet child in children)
				foreach (DataRow row in child.Tables[0].Rows)
					if (row.RowState == DataRowState.Added && row["JobID"] == DBNull.Value)
						row["JobID"] = jobID;
			// Tables are written in this order within the one transaction, with Job first.
			return Save(DataAccess.Table(dsJob.Tables[0], "Job"),
				DataAccess.Table(dsJobGoods.Tables[0], "JobGoods"),
				DataAccess.Table(dsJobBalanceInfo.Tables[0], "JobBalance"),
				DataAccess.Table(dsJobLog.Tables[0], "JobLog"),
				DataAccess.Table(dsJobOperatorLog.Tables[0], "JobOperatorLog"),
				DataAccess.Table(dsJobCoPrincipal.Tables[0], "JobCoPrincipal"));
		}

		#endregion

		#region 助记代码、往来单位

		public static bool SaveHelperCode(DataSet ds)
		{
			return Save(ds, "HelperCode");
		}

		public static DataSet GetHelperCodeByCondition(string where)
		{
			// AppStart passes " WHERE 1=1" to load every helper code.
			DataSet ds = new HelperCodeData();
			DataAccess.Fill(ds.Tables[0], "SELECT * FROM HelperCode " + where + " ORDER BY HelperCodeID");
			return ds;
		}

		public static DataSet GetCoagentByCoagentID(string coagentID)
		{
			DataSet ds = new DataSet();
			ds.Tables.Add(DataAccess.Query("SELECT * FROM Coagent WHERE CoagentID = @id", "@id", coagentID));
			return ds;
		}

		public static DataSet GetCoagentContactByCoagentID(string coagentID)
		{
			DataSet ds = new DataSet();
			ds.Tables.Add(DataAccess.Query("SELECT * FROM CoagentContact WHERE CoagentID = @id ORDER BY CoagentContactID", "@id", coagentID));
			return ds;
		}

		#endregion

		private static bool Save(DataSet ds, string table)
		{
			// Only the first table of ds is saved.
			return Save(DataAccess.Table(ds.Tables[0], table));
		}

		/// <summary>在一个事务里保存；失败时记下异常并返回 false。</summary>
		private static bool Save(params KeyValuePair<DataTable, string>[] tables)
		{
			// No exception leaves this method. On failure, the exception text prefixed with the
			// operator ID goes to WebServicesLayer.ReportException and the caller gets false.
			// Because DataAccess.Save then commits nothing and skips AcceptChanges, the rows keep
			// their pending state.
			try
			{
				DataAccess.Save(tables);
				return true;
			}
			catch (Exception ex)
			{
				WebServicesLayer.ReportException("Operator:" + frmMain.operatorID + ex.ToString());
				return false;
			}
		}
	}
}
