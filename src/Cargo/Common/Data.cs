/*
 * Declares the cargo module's table layouts as TypedDataSet subclasses. Each parameterless
 * constructor hands the base a table name and a comma-separated list of column-name and type-code
 * pairs, and adds no members of its own. The tables link by shared key columns. ConsolUnstuffingID
 * ties unstuffing balances and unstuffing-job links to an unstuffing. JobID ties goods, balances,
 * logs, co-principals and operator checklist rows to a job. JobBalanceID in an unstuffing balance
 * points at a job balance row.
 */
using RENRILIA.Base.Common.Data;

namespace RENRILIA.Cargo.Common.Data
{
	/// <summary>拆箱</summary>
	public class ConsolUnstuffingData : TypedDataSet
	{
		public ConsolUnstuffingData() : base("ConsolUnstuffing",
			"ConsolUnstuffingID:s, MasterBLNo:s, ConsolStatusID:s, Creator:s, UpdateID:s, CreateTime:t, UpdateTime:t, "
			+ "ShipperID:s, ShipperInfo:s, ConsigneeID:s, ConsigneeInfo:s, JobCatalogID:s, VesselID:s, Voyage:s, "
			+ "WarehouseID:s, WarehouseCustomsNo:s, WarehouseAddress:s, WarehouseTel:s, WarehouseFax:s, CargoControlNo:s, "
			+ "CarrierID:s, TruckerID:s, TruckerContact:s, TruckerFax:s, TruckerTel:s, ManifestedFrom:s, ManifestedTo:s, "
			+ "WarehouseEntryDate:t, LastFreeDay:t, ContainerNo:s, Pieces:d, PackTypeID:s, GrossWeight:d, Measurement:d, "
			+ "POL:s, POD:s, ETA:t, ETD:t") { }
	}

	/// <summary>拆箱应付费用</summary>
	public class ConsolUnstuffingBalanceData : TypedDataSet
	{
		/// <summary>
		/// Amount sits beside UnitPrice, UnitNumber and ExchangeRate, but nothing here derives one
		/// from the others, so the columns carry no rule that ties them together.
		/// </summary>
		public ConsolUnstuffingBalanceData() : base("ConsolUnstuffingBalance",
			"ConsolUnstuffingBalanceID:l, ConsolUnstuffingID:s, JobBalanceID:l, CoagentID:s, FeeTypeID:s, MoneyTypeID:s, "
			+ "Amount:d, Seq:i, Memo:s, UnitPrice:d, UnitNumber:d, ExchangeRate:d") { }
	}

	/// <summary>拆箱与作业的关联</summary>
	public class ConsolUnstuffingJobData : TypedDataSet
	{
		/// <summary>
		/// One link row per job on an unstuffing, so a single unstuffing can cover several jobs.
		/// The row's own key takes code l, as the other child-table row IDs do, while both linked
		/// keys take code s.
		/// </summary>
		public ConsolUnstuffingJobData() : base("ConsolUnstuffingJob", "ConsolUnstuffingJobID:l, ConsolUnstuffingID:s, JobID:s") { }
	}

	/// <summary>作业</summary>
	public class JobData : TypedDataSet
	{
		public JobData() : base("Job",
			"JobID:s, BranchID:s, CreateTime:t, Creator:s, UpdateTime:t, UpdateID:s, JobModeID:s, JobCatalogID:s, "
			+ "TransitTypeID:s, JobSourceID:s, TransitItemID:s, TransitModeID:s, JobBLTypeID:s, TruckModeID:s, "
			+ "CustomModeID:s, VesselID:s, ShippingLine:s, MasterBLNo:s, HouseBLNo:s, ComDescribe:s, CustomsBrokerID:s, "
			+ "WarehouseID:s, WarehouseAddress:s, WHEntryTime:t, AgentID:s, CarrierID:s, Principal:s, ReferenceNo:s, "
			+ "SettleFlagDate:t, JobStatusID:s, HousePayModeID:s, MasterPayModeID:s, POL:s, POD:s, ETA:t, ETD:t") { }
	}

	/// <summary>作业货物</summary>
	public class JobGoodsData : TypedDataSet
	{
		public JobGoodsData() : base("JobGoods",
			"JobGoodsID:l, JobID:s, ContainerNumber:s, Piece:d, GrossWeight:d, Measurement:d, PackTypeID:s") { }
	}

	/// <summary>作业费用（应收 AR、应付 AP）</summary>
	public class JobBalanceInfoData : TypedDataSet
	{
		/// <summary>
		/// The table name is JobBalance, not JobBalanceInfo; BalanceTypeID is the column left to
		/// tell the AR rows from the AP rows named in the summary.
		/// </summary>
		public JobBalanceInfoData() : base("JobBalance",
			"JobBalanceID:l, JobID:s, BalanceTypeID:s, CoagentID:s, FeeTypeID:s, MoneyTypeID:s, Amount:d, ExchangeRate:d") { }
	}

	/// <summary>作业日志</summary>
	public class JobLogData : TypedDataSet
	{
		public JobLogData() : base("JobLog", "JobLogID:l, JobID:s, LogContent:s, LogTime:t, OperatorID:s") { }
	}

	/// <summary>作业协办人</summary>
	public class JobCoPrincipalData : TypedDataSet
	{
		public JobCoPrincipalData() : base("JobCoPrincipal", "JobCoPrincipalID:l, JobID:s, OperatorID:s") { }
	}

	/// <summary>作业操作清单</summary>
	public class JobOperatorLogData : TypedDataSet
	{
		public JobOperatorLogData() : base("JobOperatorLog", "JobOperatorLogID:l, JobID:s, OperateContent:s, IsChecked:b") { }
	}

	/// <summary>助记代码</summary>
	public class HelperCodeData : TypedDataSet
	{
		public HelperCodeData() : base("HelperCode", "HelperCodeID:s, HelperCodeName:s, HelperCodeTypeID:s") { }
	}

	/// <summary>打印的表头数据：公司、分公司、操作员与打印日期。</summary>
	public class FileCommonData : TypedDataSet
	{
		/// <summary>
		/// Unlike every other table here it has no ID column, only the header values of a printout.
		/// </summary>
		public FileCommonData() : base("FileCommon",
			"CompanyName:s, BranchShort:s, BranchName:s, BranchNameEN:s, BranchAddress:s, BranchAddressEN:s, "
			+ "BranchManager:s, BranchTel:s, BranchFax:s, BranchMobile:s, BranchEmail:s, OperatorID:s, OperatorName:s, "
			+ "OperatorNameEN:s, OperatorTel:s, OperatorFax:s, OperatorMobile:s, OperatorEmail:s, OperatorMsn:s, PrintDate:t") { }
	}
}
