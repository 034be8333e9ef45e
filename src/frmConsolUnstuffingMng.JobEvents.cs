/*
 * Handles the toolbar and grid events of the consolidated unstuffing screen. It can create an
 * import job linked to the current unstuffing record, open a linked job for editing, reload the
 * list of linked jobs, recompute fee amounts, show a profit dialog, and add unknown shipping lines
 * to the shared helper-code cache. The new-job and profit actions call UBSave_Click first when
 * mode is "N", before this.id is used as the link key. A new job is stored through
 * WSLayer.SaveJob3 and then tied to this record by a separate ConsolUnstuffingJob row.
 * Shipping-line additions replace the HelperCode table in frmMain.memoryDB and raise a change
 * notice for that table.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;

using RENRILIA.Base.Common;
using RENRILIA.Cargo.Common.Data;
using RENRILIA.Cargo.Base;

using RENRILIA.Base.WinMain;
using RENRILIA.Base.ComLib;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using RENRILIA.Cargo.WinCargo;
using PELNENOComLib;

namespace RENRILIA.Cargo.WinCargoConsol
{
	/// <summary>
	/// frmConsolUnstuffingMng 的摘要说明。
	/// </summary>
    public partial class frmConsolUnstuffingMng : frmBaseMng
    {
        #region 事件处理


        #region 工具操作

        /// <summary>
        /// Builds an import job from this form's header fields and gives it a fixed operator
        /// checklist. It saves the job, links it to this unstuffing record and opens it for
        /// editing. If SaveJob3 returns false, nothing is linked and no job form is opened.
        /// </summary>
        private void UBNew_Click(object sender, System.EventArgs e)
        {
            // A record still in new mode is saved first, because this.id is written into the link
            // row after the job is saved.
            if (mode == "N")
                UBSave_Click(null, null);
            // The four sets dsJobGoods, dsBalanceInfo, dsLog and dsCoPrincipal get no rows here.
            // They are passed to SaveJob3 as they are; only ds and dsOperatorLog are filled below.
            DataSet ds = new JobData();
            DataSet dsJobGoods = new JobGoodsData();
            DataSet dsBalanceInfo = new JobBalanceInfoData();
            DataSet dsLog = new JobLogData();
            DataSet dsCoPrincipal = new JobCoPrincipalData();
            DataSet dsOperatorLog = new JobOperatorLogData();
            // Each index from 0 to 21 matches exactly one branch, so the loop adds 22 checklist
            // rows in index order, all unchecked. To add a step, raise the bound and add a branch
            // with the next index.
            for (int i = 0; i < 22; i++)
            {
                if (i == 0)
                {
                    // Every branch creates a row, attaches it to JobOperatorLog, and only then
                    // sets the step text and IsChecked.
                    DataRow drNew = dsOperatorLog.Tables["JobOperatorLog"].NewRow();
                    dsOperatorLog.Tables["JobOperatorLog"].Rows.Add(drNew);
                    drNew["OperateContent"] = "pre-alert in from carrier";
                    drNew["IsChecked"] = false;
                }

                if (i == 1)
                {

                    DataRow drNew = dsOperatorLog.Tables["JobOperatorLog"].NewRow();
                    dsOperatorLog.Tables["JobOperatorLog"].Rows.Add(drNew);
                    drNew["OperateContent"] = "pre-alert out to client";
                    drNew["IsChecked"] = false;

                }
                if (i == 2)
                {

                    DataRow drNew = dsOperatorLog.Tables["JobOperatorLog"].NewRow();
                    dsOperatorLog.Tables["JobOperatorLog"].Rows.Add(drNew);
                    drNew["OperateContent"] = "bills in from carrier";
                    drNew["IsChecked"] = false;

                }
                if (i == 3)
                {

                    DataRow drNew = dsOperatorLog.Tables["JobOperatorLog"].NewRow();
                    dsOperatorLog.Tables["JobOperatorLog"].Rows.Add(drNew);
                    drNew["OperateContent"] = "invoice out to client";
                    drNew["IsChecked"] = false;

                }
                if (i == 4)
                {

                    DataRow drNew = dsOperatorLog.Tables["JobOperatorLog"].NewRow();
                    dsOperatorLog.Tables["JobOperatorLog"].Rows.Add(drNew);
                    drNew["OperateContent"] = "mainfest/arrival notice in from Carrier";
                    drNew["IsChecked"] = false;

                }
                if (i == 5)
                {

                    DataRow drNew = dsOperatorLog.Tables["JobOperatorLog"].NewRow();
                    dsOperatorLog.Tables["JobOperatorLog"].Rows.Add(drNew);
                    drNew["OperateContent"] = "mainfest/arrival notice\u00A0out to the client";
                    drNew["IsChecked"] = false;

                }
                if (i == 6)
                {
                    DataRow drNew = dsOperatorLog.Tables["JobOperatorLog"].NewRow();
                    dsOperatorLog.Tables["JobOperatorLog"].Rows.Add(drNew);
                    // This text also contains non-breaking spaces between some words.
                    drNew["OperateContent"] = "mainfest/arrival notice\u00A0out to the\u00A0client's broker,not BRITEVAN";
                    drNew["IsChecked"] = false;

                }
                if (i == 7)
                {
                    DataRow drNew = dsOperatorLog.Tables["JobOperatorLog"].NewRow();
                    dsOperatorLog.Tables["JobOperatorLog"].Rows.Add(drNew);
                    drNew["OperateContent"] = "mainfest/arrival notice\u00A0out to the BRITEVAN's  broker";
                    drNew["IsChecked"] = false;

                }


                if (i == 8)
                {

                    DataRow drNew = dsOperatorLog.Tables["JobOperatorLog"].NewRow();
                    dsOperatorLog.Tables["JobOperatorLog"].Rows.Add(drNew);
                    drNew["OperateContent"] = "customs hold for exam";
                    drNew["IsChecked"] = false;

                }
                if (i == 9)
                {

                    DataRow drNew = dsOperatorLog.Tables["JobOperatorLog"].NewRow();
                    dsOperatorLog.Tables["JobOperatorLog"].Rows.Add(drNew);
                    // The text ends with a non-breaking space, which is kept in the stored value.
                    drNew["OperateContent"] = "customs hold for paperwork/re-work\u00A0";
                    drNew["IsChecked"] = false;
                }
                if (i == 10)
                {

                    DataRow drNew = dsOperatorLog.Tables["JobOperatorLog"].NewRow();
                    dsOperatorLog.Tables["JobOperatorLog"].Rows.Add(drNew);
                    drNew["OperateContent"] = "customs hold for return";
                    drNew["IsChecked"] = false;

                }
                if (i == 11)
                {

                    DataRow drNew = dsOperatorLog.Tables["JobOperatorLog"].NewRow();
                    dsOperatorLog.Tables["JobOperatorLog"].Rows.Add(drNew);
                    drNew["OperateContent"] = "customs hold for payment";
                    drNew["IsChecked"] = false;

                }
                if (i == 12)
                {

                    DataRow drNew = dsOperatorLog.Tables["JobOperatorLog"].NewRow();
                    dsOperatorLog.Tables["JobOperatorLog"].Rows.Add(drNew);
                    drNew["OperateContent"] = "bills paid to carrier";
                    drNew["IsChecked"] = false;

                }
                if (i == 13)
                {

                    DataRow drNew = dsOperatorLog.Tables["JobOperatorLog"].NewRow();
                    dsOperatorLog.Tables["JobOperatorLog"].Rows.Add(drNew);
                    drNew["OperateContent"] = "invoice paid by client";
                    drNew["IsChecked"] = false;

                }
                if (i == 14)
                {

                    DataRow drNew = dsOperatorLog.Tables["JobOperatorLog"].NewRow();
                    dsOperatorLog.Tables["JobOperatorLog"].Rows.Add(drNew);
                    drNew["OperateContent"] = "customs released";
                    drNew["IsChecked"] = false;

                }
                if (i == 15)
                {

                    DataRow drNew = dsOperatorLog.Tables["JobOperatorLog"].NewRow();
                    dsOperatorLog.Tables["JobOperatorLog"].Rows.Add(drNew);
                    // The gap between "steamship line" and "released" is a non-breaking space, not
                    // a plain space.
                    drNew["OperateContent"] = "steamship line\u00A0released";
                    drNew["IsChecked"] = false;

                }
                if (i == 16)
                {

                    DataRow drNew = dsOperatorLog.Tables["JobOperatorLog"].NewRow();
                    dsOperatorLog.Tables["JobOperatorLog"].Rows.Add(drNew);
                    drNew["OperateContent"] = "container in storage, waiting for payment";
                    drNew["IsChecked"] = false;

                }
                if (i == 17)
                {
                    DataRow drNew = dsOperatorLog.Tables["JobOperatorLog"].NewRow();
                    dsOperatorLog.Tables["JobOperatorLog"].Rows.Add(drNew);
                    drNew["OperateContent"] = "full load picked up , hold in yard";
                    drNew["IsChecked"] = false;

                }
                if (i == 18)
                {

                    DataRow drNew = dsOperatorLog.Tables["JobOperatorLog"].NewRow();
                    dsOperatorLog.Tables["JobOperatorLog"].Rows.Add(drNew);
                    // The trailing plain space is part of the stored step text.
                    drNew["OperateContent"] = "trucking pre-arranged ";
                    drNew["IsChecked"] = false;

                }
                if (i == 19)
                {

                    DataRow drNew = dsOperatorLog.Tables["JobOperatorLog"].NewRow();
                    dsOperatorLog.Tables["JobOperatorLog"].Rows.Add(drNew);
                    drNew["OperateContent"] = "door delivery done";
                    drNew["IsChecked"] = false;

                }
                if (i == 20)
                {

                    DataRow drNew = dsOperatorLog.Tables["JobOperatorLog"].NewRow();
                    dsOperatorLog.Tables["JobOperatorLog"].Rows.Add(drNew);
                    drNew["OperateContent"] = "empty returned";
                    drNew["IsChecked"] = false;

                }
                if (i == 21)
                {
                    DataRow drNew = dsOperatorLog.Tables["JobOperatorLog"].NewRow();
                    dsOperatorLog.Tables["JobOperatorLog"].Rows.Add(drNew);
                    drNew["OperateContent"] = "POD received";
                    drNew["IsChecked"] = false;

                }
            }

            // Only the exact value "Sea" chooses the sea branch. Any other value, including an
            // empty selection, makes the job an Air job.
            string catalog = GHelper.GetDBString(UCJobCatalog.Value);
            DataRow drJob = ds.Tables[0].NewRow();
            ds.Tables[0].Rows.Add(drJob);
            // The job number is requested from the service layer using the branch and the current
            // system time, so the row has its key before SaveJob3 runs.
            drJob["JobID"] = WSLayer.NewJobID("JobID", frmMain.branchID, Helper.GetSysTime());
            drJob["BranchID"] = frmMain.branchID;
            // Helper.GetSysTime is called separately for CreateTime, UpdateTime and
            // SettleFlagDate, so the three stored times may differ slightly.
            drJob["CreateTime"] = Helper.GetSysTime();
            drJob["Creator"] = frmMain.operatorID;
            drJob["UpdateTime"] = Helper.GetSysTime();
            drJob["UpdateID"] = frmMain.operatorID;
            // These fixed values make every job created here an import, LCL, CY-CY, consign,
            // prepaid job with Normal status, whatever the header shows.
            drJob["JobModeID"] = "Import";
            if (catalog == "Sea")
            {
                drJob["JobCatalogID"] = "Sea";
                drJob["TransitTypeID"] = "Sea";
            }
            else
            {
                drJob["JobCatalogID"] = "Air";
                drJob["TransitTypeID"] = "Air";
            }
            drJob["JobSourceID"] = "JS002";
            drJob["TransitItemID"] = "CY-CY";
            drJob["TransitModeID"] = "LCL";
            drJob["JobBLTypeID"] = "CargoBL";
            drJob["TruckModeID"] = "Consign";
            drJob["CustomModeID"] = "Consign";
            // The vessel, shipping line, master bill number and port fields are copied from the
            // header through Helper.GetControlValue. The warehouse, shipper and carrier combos are
            // copied from their Value directly.
            drJob["VesselID"] = Helper.GetControlValue(UCVesselName);
            drJob["ShippingLine"] = Helper.GetControlValue(UCShippingLine);
            drJob["MasterBLNo"] = Helper.GetControlValue(UTEMBLNo);
            drJob["WarehouseID"] = UCWarehouse.Value;
            drJob["WarehouseAddress"] = Helper.GetControlValue(this.UTEWarehouseAddress);
            drJob["WHEntryTime"] = Helper.GetControlValue(this.UDTEWarehouseEntryDate);
            drJob["AgentID"] = UCShipper.Value;
            drJob["CarrierID"] = UCCarrier.Value;
            // The current operator is recorded as principal as well as creator and updater.
            drJob["Principal"] = frmMain.operatorID;
            drJob["ReferenceNo"] = Helper.GetControlValue(this.UTECargoControlNo);
            drJob["SettleFlagDate"] = Helper.GetSysTime();
            drJob["JobStatusID"] = "Normal";
            drJob["HousePayModeID"] = "Prepay";
            drJob["MasterPayModeID"] = "Prepay";
            drJob["POL"] = Helper.GetControlValue(UCPOL);

            drJob["POD"] = Helper.GetControlValue(UCPOD);

            drJob["ETA"] = Helper.GetControlValue(UDTEETA);

            drJob["ETD"] = Helper.GetControlValue(UDTEETD);


            // All six sets are passed by ref, so the ds seen after the call may not be the
            // instance built above. For that reason JobID is read from ds.Tables[0] afterwards,
            // not from drJob.
            if (WSLayer.SaveJob3(ref ds, ref dsJobGoods, ref dsBalanceInfo, ref dsLog, ref dsOperatorLog, ref dsCoPrincipal))
            {
                string jobid = GHelper.GetDBString(ds.Tables[0].Rows[0]["JobID"]);
                // One link row pairs this unstuffing record's id with the new job id. This link is
                // what the job grid's refresh query filters on.
                DataSet dsJobCC = new ConsolUnstuffingJobData();
                DataRow drJobCC = dsJobCC.Tables[0].NewRow();
                dsJobCC.Tables[0].Rows.Add(drJobCC);
                drJobCC["ConsolUnstuffingID"] = this.id;
                drJobCC["JobID"] = jobid;
                WSLayer.SaveConsolUnstuffingJob(dsJobCC);
                // The new job opens as a sibling MDI child in mode "M", keyed by the saved job id.
                frmJobMng frmJob = new frmJobMng();
                frmJob.MdiParent = this.MdiParent;
                frmJob.mode = "M";
                frmJob.id = jobid;
                frmJob.Show();
            }
        }

        /// <summary>
        /// Opens the job in the active row of the linked-job grid for editing. Group-by rows are
        /// only grouping headers and have no job number, so they are treated like having no
        /// selection.
        /// </summary>
        private void ultraButton2_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (UGConsolUnstuffingJob.ActiveRow != null && !(UGConsolUnstuffingJob.ActiveRow is UltraGridGroupByRow))
                {
                    // The previous cursor is saved so that the finally block can restore it even
                    // if opening the form throws.
                    Cursor currentCor = Cursor.Current;
                    try
                    {
                        Cursor.Current = Cursors.WaitCursor;


                        frmJobMng frm = new frmJobMng();
                        frm.MdiParent = this.MdiParent;
                        frm.mode = "M";
                        // The job id is taken from the displayed text of the "作业号" column.
                        // UGConsolUnstuffingJob_InitializeLayout disables that column for editing.
                        frm.id = UGConsolUnstuffingJob.ActiveRow.Cells["作业号"].Text;
                        frm.Show();
                    }
                    finally
                    {
                        Cursor.Current = currentCor;
                    }
                }
                else
                {
                    // This message appears when there is no active row or when the active row is a
                    // group-by row.
                    Helper.MsgInformation("请选择要修改的作业！");
                }
            }
            catch { }

        }

        /// <summary>
        /// Reloads the jobs linked to this unstuffing record into dsConsolUnstuffingJobView and
        /// rebinds the grid.
        /// </summary>
        private void ultraButton1_Click(object sender, System.EventArgs e)
        {
            try
            {
                // A null id becomes an empty string, and each single quote is doubled for the SQL
                // literal. For example, A'B becomes A''B.
                string consolUnstuffingId = (this.id ?? "").Replace("'", "''");
                // The filter is passed as text together with sp. It refers to the alias c, so the
                // query behind sp must use that alias.
                dsConsolUnstuffingJobView = WebServicesLayer.GetDataSetBySPCondition(string.Format(" where c.ConsolUnstuffingID='{0}'", consolUnstuffingId), sp);
                // The grid is rebound only after the dataset has been replaced; if the query
                // throws, the old rows stay on screen.
                this.LoadUGConsolUnstuffingJob();
            }
            catch (Exception ex)
            {
                // The full exception text, including the stack trace, is shown to the user.
                Helper.MsgError("程序出错！" + ex.ToString());
            }
        }


        #endregion


        /// <summary>
        /// Keeps Amount equal to UnitPrice × UnitNumber, rounded to two places, whenever either
        /// input cell changes. For example, 12.5 × 3.333 = 41.6625, which is stored as 41.66.
        /// </summary>
        private void UGFeePayout_AfterCellUpdate(object sender, CellEventArgs e)
        {
            try
            {
                // An edit to UnitPrice or UnitNumber recomputes Amount. Setting Amount raises this
                // event again, but under the Amount key, so it does not loop.
                if (e.Cell.Column.Key == "UnitNumber" || e.Cell.Column.Key == "UnitPrice")
                {
                    // Both inputs are read from the row again here, so a change to either cell
                    // uses the current value of the other.
                    decimal PerPrice = GHelper.GetDBDecimal(e.Cell.Row.Cells["UnitPrice"].Value);
                    decimal Nums = GHelper.GetDBDecimal(e.Cell.Row.Cells["UnitNumber"].Value);
                    e.Cell.Row.Cells["Amount"].Value = GHelper.Round(Nums * PerPrice, 2);
                }
            }
            catch (Exception ex)
            {
                // The operator id is prefixed to the report so the service-side log shows who hit
                // the error. The exception is then rethrown to the grid.
                WebServicesLayer.ReportException("Operator:" + frmMain.operatorID + ex.ToString());
                throw ex;
            }
        }
        /// <summary>
        /// Shows the profit statistics for this unstuffing record in a modal dialog. A new record
        /// is saved first so that this.id is set when it is passed to the dialog.
        /// </summary>
        private void UBProssif_Click(object sender, EventArgs e)
        {
            if (mode == "N")
                UBSave_Click(null, null);
            frmConsolUnstuffingProfitStat frm = new frmConsolUnstuffingProfitStat();
            frm.id = this.id;
            frm.ShowDialog();
        }

        /// <summary>
        /// Sets up the linked-job grid's columns. The customs broker and package columns are
        /// drop-downs bound to the "Coagent" and "PackType" value lists. With the DropDownValidate
        /// style, a value outside the list is not accepted. The job number column is disabled so
        /// that the key read by ultraButton2_Click cannot be edited.
        /// </summary>
        private void UGConsolUnstuffingJob_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            e.Layout.Bands[0].Columns["报关行"].ValueList = e.Layout.ValueLists["Coagent"];
            e.Layout.Bands[0].Columns["报关行"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            e.Layout.Bands[0].Columns["作业号"].CellActivation = Activation.Disabled;
            e.Layout.Bands[0].Columns["包装"].ValueList = e.Layout.ValueLists["PackType"];
            e.Layout.Bands[0].Columns["包装"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
        }

        /// <summary>
        /// Runs when the shipping-line combo holds text that is not in its list. Empty text is
        /// ignored. What happens next depends on IsVesselLimited.
        /// </summary>
        private void UCShippingLine_ItemNotInList(object sender, ValidationErrorEventArgs e)
        {
            if (UCShippingLine.Text != "")
            {
                // A non-zero IsVesselLimited makes adding a shipping line depend on the MH27
                // permission and a Yes answer. When it is zero, the entry is added without asking.
                if (IsVesselLimited != 0)
                {

                    if (Helper.IsAuthorizedByID("MH27"))
                    {
                        if (DialogResult.Yes == Helper.MsgConfirm("系统中不存在该航次，要添加吗？"))
                        {
                            // The new helper code uses the typed text as its name, with type
                            // HCT002, the same type that the combo is bound to.
                            DataSet ds = new HelperCodeData();
                            DataRow drNew = ds.Tables["HelperCode"].NewRow();
                            ds.Tables["HelperCode"].Rows.Add(drNew);
                            drNew["HelperCodeName"] = this.UCShippingLine.Text;
                            drNew["HelperCodeTypeID"] = "HCT002";
                            if (WSLayer.SaveHelperCode(ds))
                            {
                                //刷新助記代碼的基礎數據緩存
                                ds = WSLayer.GetHelperCodeByCondition(" WHERE 1=1");
                                // Copy() makes a detached table, because a DataTable that already
                                // belongs to the returned ds cannot be added to memoryDB. The old
                                // table is removed first so that the name "HelperCode" stays
                                // unique.
                                frmMain.memoryDB.Tables.Remove("HelperCode");
                                frmMain.memoryDB.Tables.Add(ds.Tables["HelperCode"].Copy());
                                // AcceptChanges marks the reloaded rows as unchanged, so they do
                                // not appear as pending edits in the cache.
                                frmMain.memoryDB.AcceptChanges();
                                // Other open screens that listen for changes to the "HelperCode"
                                // table are notified that it was replaced.
                                frmMain.omdb.RaiseMemoryDBChanged("HelperCode");

                                Helper.MsgInformation("保存成功！");
                            }
                        }
                    }
                    else
                    {
                        // A user without MH27 is told to add the shipping line in the helper-code
                        // screen instead.
                        Helper.MsgInformation("系统中不存在该航次，请在助记代码管理中添加！");
                        // The unknown text is cleared and focus returns to the combo, so the value
                        // is not left on the form.
                        UCShippingLine.Text = "";
                        UCShippingLine.Select();
                    }
                }
                else
                {
                    DataSet ds = new HelperCodeData();
                    DataRow drNew = ds.Tables["HelperCode"].NewRow();
                    ds.Tables["HelperCode"].Rows.Add(drNew);
                    drNew["HelperCodeName"] = this.UCShippingLine.Text;
                    drNew["HelperCodeTypeID"] = "HCT002";
                    // As in the limited branch, the cache is reloaded only after a successful save,
                    // and other open screens are told of the new entry.
                    if (WSLayer.SaveHelperCode(ds))
                    {
                        // The cache is refreshed with the whole HelperCode table (WHERE 1=1), not
                        // just the new row.
                        ds = WSLayer.GetHelperCodeByCondition(" WHERE 1=1");
                        frmMain.memoryDB.Tables.Remove("HelperCode");
                        frmMain.memoryDB.Tables.Add(ds.Tables["HelperCode"].Copy());
                        frmMain.memoryDB.AcceptChanges();
                        frmMain.omdb.RaiseMemoryDBChanged("HelperCode");
                        // The combo is rebound to the HCT002 codes so that the new shipping line
                        // appears in its list.
                        BHelper.BindUCHelperCode(UCShippingLine, "HCT002");
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only during an explicit dispose and only if it
            // was created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base form's dispose always runs, in either case.
            base.Dispose(disposing);
        }
    }
}
