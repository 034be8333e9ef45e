/*
 * Event handlers for a form that manages one unstuffing record and the jobs linked to it. An
 * unknown vessel name can be added to the Vessel code table, depending on the IsVesselLimited flag
 * and the MH21 authorization. After a successful add, the cached Vessel table in frmMain.memoryDB
 * is replaced. Leaving the trucker or warehouse combo, or clicking the shipper or consignee label,
 * looks up the chosen coagent and fills contact or address fields from it. Edits to the job grid
 * and the batch-create button save job goods and new jobs through WSLayer, linking each new job to
 * the form's id. The batch handler saves the form first when mode is "N".
 */
using System;
using System.Data;
using System.Windows.Forms;

using RENRILIA.Base.Common;
using RENRILIA.Base.Common.Data;
using RENRILIA.Base.WinMain;
using RENRILIA.Cargo.Common.Data;
using RENRILIA.Cargo.WinCargo;
using RENRILIA.Cargo.Base;

namespace RENRILIA.Cargo.WinCargoConsol
{
    public partial class frmConsolUnstuffingMng : frmBaseMng
    {
        /// <summary>
        /// Raised when the typed vessel name matches no item in the combo. Empty text does nothing.
        /// In limited mode, only a user holding MH21 may add the name, and only after answering
        /// Yes. In unlimited mode the name is added without asking and without a success message.
        /// Whenever the save fails, nothing else changes.
        /// </summary>
        private void UCVesselName_ItemNotInList(object sender, Infragistics.Win.UltraWinEditors.ValidationErrorEventArgs e)
        {
            if (UCVesselName.Text != "")
            {
                if (IsVesselLimited.Equals(1))  //船名必需存在否则不保存代码
                {
                    // Without MH21 the name cannot be added from here, so the text is cleared and
                    // focus returns to the combo so that an existing vessel can be picked.
                    if (!Helper.IsAuthorizedByID("MH21"))
                    {
                        Helper.MsgInformation("系统中不存在该船名，请在代码表管理中添加！");
                        UCVesselName.Text = "";
                        UCVesselName.Select();
                    }
                    else
                    {

                        if (Helper.MsgConfirm("系统中不存在该船名，要添加吗？") == DialogResult.Yes)
                        {
                            // The row is added to the table first and then filled. The typed name
                            // goes into all three name columns, DefBIG, DefCN and DefEN.
                            DataSet ds = new CodeTableData();
                            DataRow dr = ds.Tables[0].NewRow();
                            ds.Tables[0].Rows.Add(dr);
                            dr["DefBIG"] = UCVesselName.Text;
                            dr["DefCN"] = UCVesselName.Text;
                            dr["DefEN"] = UCVesselName.Text;
                            // ds is passed by ref, and the new ID is then read from row 0 of the
                            // set that comes back.
                            if (WebServicesLayer.SaveCodeTableEx("RENRILIACargo..Vessel", ref ds))
                            {
                                string value = GHelper.GetDBString(ds.Tables[0].Rows[0]["ID"]);
                                // The whole Vessel code table is fetched again and swapped into
                                // the cache. Remove must run before Add, because a
                                // DataTableCollection rejects a second table with the same name.
                                DataSet dsVessel = WebServicesLayer.GetCodeTableByTableName("RENRILIACargo..Vessel");
                                frmMain.memoryDB.Tables.Remove("Vessel");
                                // Copy is needed because a DataTable can belong to only one
                                // DataSet, and the fetched table already belongs to dsVessel.
                                frmMain.memoryDB.Tables.Add(dsVessel.Tables[0].Copy());
                                // AcceptChanges marks the rows just added to the cache as
                                // unchanged, so they don't sit there as pending inserts.
                                frmMain.memoryDB.AcceptChanges();
                                // The change is announced by table name through frmMain.omdb once
                                // the cache already holds the new table.
                                frmMain.omdb.RaiseMemoryDBChanged("Vessel");

                                // Rebinding comes after the cache swap so that the list contains
                                // the new vessel. Only then is Value set to the new ID.
                                Helper.BindUCCode(UCVesselName, "Vessel");
                                UCVesselName.Value = value;
                                Helper.MsgInformation("保存成功！");
                            }
                        }
                        else
                        {
                            // Answering No clears the unknown name and returns focus to the combo,
                            // as in the unauthorized case.
                            UCVesselName.Text = "";
                            UCVesselName.Select();
                        }
                    }

                }
                else  //船名可以新增存代码
                {
                    // Same insert, reload, rebind and select sequence as the confirmed branch
                    // above, run without a prompt.
                    DataSet ds = new CodeTableData();
                    DataRow dr = ds.Tables[0].NewRow();
                    ds.Tables[0].Rows.Add(dr);
                    dr["DefBIG"] = UCVesselName.Text;
                    dr["DefCN"] = UCVesselName.Text;
                    dr["DefEN"] = UCVesselName.Text;
                    // As in the limited branch, a failed save leaves the typed text as it is.
                    if (WebServicesLayer.SaveCodeTableEx("RENRILIACargo..Vessel", ref ds))
                    {
                        string value = GHelper.GetDBString(ds.Tables[0].Rows[0]["ID"]);
                        DataSet dsVessel = WebServicesLayer.GetCodeTableByTableName("RENRILIACargo..Vessel");
                        frmMain.memoryDB.Tables.Remove("Vessel");
                        frmMain.memoryDB.Tables.Add(dsVessel.Tables[0].Copy());
                        frmMain.memoryDB.AcceptChanges();
                        frmMain.omdb.RaiseMemoryDBChanged("Vessel");
                        Helper.BindUCCode(UCVesselName, "Vessel");
                        UCVesselName.Value = value;
                    }
                }
            }
        }

        /// <summary>
        /// When focus leaves the trucker combo, its ID is used to check that the coagent exists.
        /// Its contacts are then fetched, and the contact name, phone and fax are copied from the
        /// chosen contact. An empty ID, an unknown coagent or a coagent without contacts leaves all
        /// three fields as they were.
        /// </summary>
        private void UCTrucker_Leave(object sender, EventArgs e)
        {
            // While isLoading is set, nothing is looked up or overwritten.
            if (!isLoading)
            {
                string id = GHelper.GetDBString(UCTrucker.Value);
                if (id != "")
                {
                    // The coagent row itself is not read. A non-empty result only gates the
                    // contact lookup.
                    DataSet ds = WSLayer.GetCoagentByCoagentID(id);
                    if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        DataSet dsContactInfo = WSLayer.GetCoagentContactByCoagentID(id);
                        if (dsContactInfo != null && dsContactInfo.Tables.Count > 0 && dsContactInfo.Tables[0].Rows.Count > 0)
                        {
                            // ISNull(IsDefault,0)=1 counts a null flag as 0, so only rows flagged
                            // 1 are defaults. The first match wins, and with no match the first
                            // contact row is used. For example, contacts [A null, B 1] give B, and
                            // [A null, C 0] give A.
                            DataRow[] drCIs = dsContactInfo.Tables[0].Select("ISNull(IsDefault,0)=1");
                            DataRow drCI = null;
                            if (drCIs.Length > 0)
                            {
                                drCI = drCIs[0];
                            }
                            else
                            {
                                drCI = dsContactInfo.Tables[0].Rows[0];
                            }
                            UTETruckerContact.Value = GHelper.GetDBString(drCI["ContactName"]);
                            UTETruckerTel.Value = GHelper.GetDBString(drCI["ContactPhone"]);
                            UTETruckerFax.Value = GHelper.GetDBString(drCI["ContactFax"]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works like the trucker handler, but also copies the English address and SLCode from the
        /// coagent row. From the contact, only phone and fax are copied.
        /// </summary>
        private void UCWarehouse_Leave(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                string id = GHelper.GetDBString(UCWarehouse.Value);
                if (id != "")
                {
                    DataSet ds = WSLayer.GetCoagentByCoagentID(id);
                    if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        DataRow warehouse = ds.Tables[0].Rows[0];
                        UTEWarehouseAddress.Value = GHelper.GetDBString(warehouse["CoagentAddressEN"]);
                        // These two fields are set even when the coagent has no contacts. In that
                        // case the phone and fax fields keep their earlier values.
                        UTEWarehouseCustomsNo.Value = GHelper.GetDBString(warehouse["SLCode"]);  
                       

                        DataSet dsContactInfo = WSLayer.GetCoagentContactByCoagentID(id);
                        if (dsContactInfo != null && dsContactInfo.Tables.Count > 0 && dsContactInfo.Tables[0].Rows.Count > 0)
                        {
                            // The same default-or-first contact rule as in the trucker handler.
                            DataRow[] drCIs = dsContactInfo.Tables[0].Select("ISNull(IsDefault,0)=1");
                            DataRow drCI = null;
                            if (drCIs.Length > 0)
                            {
                                drCI = drCIs[0];
                            }
                            else
                            {
                                drCI = dsContactInfo.Tables[0].Rows[0];
                            }

                            UTEWarehouseTel.Value = GHelper.GetDBString(drCI["ContactPhone"]);
                            UTEWarehouseFax.Value = GHelper.GetDBString(drCI["ContactFax"]);
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Clicking the shipper label builds multi-line text and puts it in the shipper info box,
        /// then selects the box. The text holds the English name and English address, followed by
        /// TEL and FAX lines when the coagent has contacts.
        /// </summary>
        private void ULShipper_Click(object sender, EventArgs e)
        {
            try
            {
                if (GHelper.GetDBString(UCShipper.Value) != "")
                {
                    // ds is indexed without checks. If the lookup throws or returns no table or
                    // row, the empty catch swallows the exception and the info box keeps its old
                    // text.
                    DataSet ds = WSLayer.GetCoagentByCoagentID(GHelper.GetDBString(UCShipper.Value));
                    string addressInfo = GHelper.GetDBString(ds.Tables[0].Rows[0]["CoagentNameEN"])
                        + "\r\n" + GHelper.GetDBString(ds.Tables[0].Rows[0]["CoagentAddressEN"]);


                    DataSet dsContactInfo = WSLayer.GetCoagentContactByCoagentID(GHelper.GetDBString(UCShipper.Value));
                    if (dsContactInfo != null && dsContactInfo.Tables.Count > 0 && dsContactInfo.Tables[0].Rows.Count > 0)
                    {
                        DataRow[] drCIs = dsContactInfo.Tables[0].Select("ISNull(IsDefault,0)=1");
                        DataRow drCI = null;
                        if (drCIs.Length > 0)
                        {
                            drCI = drCIs[0];
                        }
                        else
                        {
                            drCI = dsContactInfo.Tables[0].Rows[0];
                        }

                        // Lines are joined with CR LF. For example, name ABC, address 1 Road,
                        // phone 123 and fax 456 give "ABC", "1 Road", "TEL:123" and "FAX:456" on
                        // four lines. With no contacts, only the first two lines are written.
                        addressInfo += "\r\nTEL:" + GHelper.GetDBString(drCI["ContactPhone"])
                            + "\r\nFAX:" + GHelper.GetDBString(drCI["ContactFax"]);
                    }

                    UTEShipperInfo.Text = addressInfo;
                    UTEShipperInfo.Select();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Same as the shipper handler, but reads the consignee combo and writes to the consignee
        /// info box.
        /// </summary>
        private void ULConsignee_Click(object sender, EventArgs e)
        {
            try
            {
                if (GHelper.GetDBString(UCConsignee.Value) != "")
                {
                    DataSet ds = WSLayer.GetCoagentByCoagentID(GHelper.GetDBString(UCConsignee.Value));
                    // As with the shipper, a missing coagent row ends up in the empty catch and
                    // the box is left untouched.
                    string addressInfo = GHelper.GetDBString(ds.Tables[0].Rows[0]["CoagentNameEN"])
                        + "\r\n" + GHelper.GetDBString(ds.Tables[0].Rows[0]["CoagentAddressEN"]);


                    DataSet dsContactInfo = WSLayer.GetCoagentContactByCoagentID(GHelper.GetDBString(UCConsignee.Value));
                    if (dsContactInfo != null && dsContactInfo.Tables.Count > 0 && dsContactInfo.Tables[0].Rows.Count > 0)
                    {
                        DataRow[] drCIs = dsContactInfo.Tables[0].Select("ISNull(IsDefault,0)=1");
                        DataRow drCI = null;
                        if (drCIs.Length > 0)
                        {
                            drCI = drCIs[0];
                        }
                        else
                        {
                            drCI = dsContactInfo.Tables[0].Rows[0];
                        }

                        addressInfo += "\r\nTEL:" + GHelper.GetDBString(drCI["ContactPhone"])
                            + "\r\nFAX:" + GHelper.GetDBString(drCI["ContactFax"]);
                    }

                    UTEConsigneeInfo.Text = addressInfo;
                    UTEConsigneeInfo.Select();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Entering any of the three numeric editors selects its whole value, so typing replaces
        /// the value instead of inserting into it. The cast requires sender to be an
        /// UltraNumericEditor.
        /// </summary>
        private void UNEGrossWeight_Enter(object sender, EventArgs e)
        {
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)sender).SelectAll();
        }

        /// <summary>
        /// Selecting again on mouse click keeps the whole value selected when the click lands in an
        /// editor that already has focus.
        /// </summary>
        private void UNEGrossWeight_MouseClick(object sender, MouseEventArgs e)
        {
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)sender).SelectAll();
        }

        /// <summary>
        /// Same select-all on focus as the gross weight editor.
        /// </summary>
        private void UNEMeasurement_Enter(object sender, EventArgs e)
        {
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)sender).SelectAll();
        }

        private void UNEMeasurement_MouseClick(object sender, MouseEventArgs e)
        {
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)sender).SelectAll();
        }

        /// <summary>
        /// Same select-all on focus as the gross weight editor.
        /// </summary>
        private void UNEPieces_Enter(object sender, EventArgs e)
        {
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)sender).SelectAll();
        }

        private void UNEPieces_MouseClick(object sender, MouseEventArgs e)
        {
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)sender).SelectAll();
        }

        /// <summary>
        /// Sets up the fee grid when its layout initializes. The stored layout is applied first.
        /// Then the fee type, currency and coagent ID columns get their value lists and the
        /// DropDownValidate style. New rows get default values, and the grid is sorted ascending by
        /// fee type.
        /// </summary>
        private void UGFeePayout_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            Helper.DoUGLayoutLoad(UGFeePayout);

            // The three value lists are looked up by key on the layout, so lists named FeeType,
            // MoneyType and Coagent must be present when this runs.
            e.Layout.Bands[0].Columns["FeeTypeID"].ValueList = e.Layout.ValueLists["FeeType"];
            e.Layout.Bands[0].Columns["MoneyTypeID"].ValueList = e.Layout.ValueLists["MoneyType"];
            e.Layout.Bands[0].Columns["CoagentID"].ValueList = e.Layout.ValueLists["Coagent"];

            e.Layout.Bands[0].Columns["FeeTypeID"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            e.Layout.Bands[0].Columns["MoneyTypeID"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            e.Layout.Bands[0].Columns["CoagentID"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;

            // New rows default to currency "CAD" with exchange rate 1.
            e.Layout.Bands[0].Columns["MoneyTypeID"].DefaultCellValue = "CAD";
            // The default takes the value id has when this handler runs, and new fee rows get that
            // record id.
            e.Layout.Bands[0].Columns["ConsolUnstuffingID"].DefaultCellValue = id;
            e.Layout.Bands[0].Columns["ExchangeRate"].DefaultCellValue = 1;
            e.Layout.Bands[0].Columns["FeeTypeID"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
        }

        /// <summary>
        /// After a job-grid cell changes, an edit in the pieces, weight or volume column (件数, 重量,
        /// 体积) is written at once to the job goods of the row's job number (作业号). Edits in other
        /// columns are not saved here.
        /// </summary>
        private void UGConsolUnstuffingJob_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            // The column is taken from the grid's ActiveCell, not from e.Cell.
            string key = UGConsolUnstuffingJob.ActiveCell.Column.Key;
            if (key == "件数" || key == "重量" || key == "体积")
            {
                string id = this.UGConsolUnstuffingJob.ActiveRow.Cells["作业号"].Text;
                // Single quotes in the job number are doubled before it goes into the where
                // clause, and null becomes empty. For example, O'B becomes where JobID='O''B'.
                DataSet ds = WSLayer.GetJobGoodsByCondition(string.Format("where JobID='{0}'", (id ?? "").Replace("'", "''")));
                DataRow drt = null;
                // With no goods row, a new set is made holding one row that carries only JobID and
                // the edited field. Otherwise only the first returned row is updated, even if
                // there are several.
                if (ds == null || ds.Tables.Count == 0|| ds.Tables[0].Rows.Count == 0)
                {
                    ds = new JobGoodsData();
                    drt = ds.Tables[0].NewRow();
                    ds.Tables[0].Rows.Add(drt);
                    drt["JobID"] = id;
                }
                else
                {
                    drt = ds.Tables[0].Rows[0];
                }

                switch (key)
                {
                    case "件数": drt["Piece"] = UGConsolUnstuffingJob.ActiveCell.Value;
                        break;
                    case "重量": drt["GrossWeight"] = UGConsolUnstuffingJob.ActiveCell.Value;
                        break;
                    case "体积": drt["Measurement"] = UGConsolUnstuffingJob.ActiveCell.Value;
                        break;
                }
                // One save call runs for each qualifying cell edit.
                WSLayer.SaveJobGoodsNo(ds);
            }
        }

        /// <summary>
        /// Creates as many jobs as the option dialog asks for. Each job gets an equal share of the
        /// form's totals and the same header fields. After a successful save, each job is linked to
        /// the form's id. In mode "N" the form's save handler runs first, before the dialog opens.
        /// </summary>
        private void UBJobBatchNew_Click(object sender, EventArgs e)
        {
            if (mode == "N")
            {
                UBSave_Click(null, null);
            }
            frmConsolUnstuffingMngBatchOption f = new frmConsolUnstuffingMngBatchOption();
            if (f.ShowDialog() == DialogResult.OK)
            {
                // The totals are divided evenly. For example, 10 pieces, 1250 kg and 7.5 m³ split
                // over 4 jobs give 2.5, 312.5 and 1.875 per job. Pieces can therefore be
                // fractional. A count of 0 makes the decimal division throw DivideByZeroException
                // before any job is created.
                int count = GHelper.GetDBInt(f.UNEJobCount.Value);
                decimal fpiece = GHelper.GetDBDecimal(UNEPieces.Value) / count;
                decimal fgrossweight = GHelper.GetDBDecimal(UNEGrossWeight.Value) / count;
                decimal fmeasurement = GHelper.GetDBDecimal(UNEMeasurement.Value) / count;
                string fpackingTypeID = Helper.GetDBString(UCPackType.Value);
                string fcatalog = GHelper.GetDBString(UCJobCatalog.Value);
                // Each iteration builds and saves one job on its own. A failed save only skips
                // linking for that job, and the loop goes on with the next one.
                for (int i = 0; i < count; i++)
                {
                    //保存作业
                    DataSet dsJob = new JobData();
                    DataSet dsJobGoods = new JobGoodsData();
                    DataSet dsJobBalanceInfo = new JobBalanceInfoData();
                    DataSet dsJobLog = new JobLogData();
                    DataSet dsJobCoPrincipal = new JobCoPrincipalData();
                    DataSet dsJobOperatorLog = new JobOperatorLogData();

                    // Fills the checklist with 22 operator log rows in a fixed order, one per
                    // value of k, each with IsChecked false. The job log, balance info and
                    // co-principal sets stay empty but are still passed to the save.
                    for (int k = 0; k < 22; k++)
                    {
                        DataRow drJobLog = null;
                        if (k == 0)
                        {
                            drJobLog = dsJobOperatorLog.Tables["JobOperatorLog"].NewRow();
                            dsJobOperatorLog.Tables["JobOperatorLog"].Rows.Add(drJobLog);
                            drJobLog["OperateContent"] = "pre-alert in from carrier";
                            drJobLog["IsChecked"] = false;
                        }
                        if (k == 1)
                        {
                            drJobLog = dsJobOperatorLog.Tables["JobOperatorLog"].NewRow();
                            dsJobOperatorLog.Tables["JobOperatorLog"].Rows.Add(drJobLog);
                            drJobLog["OperateContent"] = "pre-alert out to client";
                            drJobLog["IsChecked"] = false;
                        }
                        if (k == 2)
                        {
                            drJobLog = dsJobOperatorLog.Tables["JobOperatorLog"].NewRow();
                            dsJobOperatorLog.Tables["JobOperatorLog"].Rows.Add(drJobLog);
                            drJobLog["OperateContent"] = "bills in from carrier";
                            drJobLog["IsChecked"] = false;
                        }

                        if (k == 3)
                        {
                            drJobLog = dsJobOperatorLog.Tables["JobOperatorLog"].NewRow();
                            dsJobOperatorLog.Tables["JobOperatorLog"].Rows.Add(drJobLog);
                            drJobLog["OperateContent"] = "invoice out to client";
                            drJobLog["IsChecked"] = false;
                        }
                        if (k == 4)
                        {
                            drJobLog = dsJobOperatorLog.Tables["JobOperatorLog"].NewRow();
                            dsJobOperatorLog.Tables["JobOperatorLog"].Rows.Add(drJobLog);
                            drJobLog["OperateContent"] = "mainfest/arrival notice in from Carrier";
                            drJobLog["IsChecked"] = false;
                        }
                        if (k == 5)
                        {
                            drJobLog = dsJobOperatorLog.Tables["JobOperatorLog"].NewRow();
                            dsJobOperatorLog.Tables["JobOperatorLog"].Rows.Add(drJobLog);
                            drJobLog["OperateContent"] = "mainfest/arrival notice\u00A0out to the client";
                            drJobLog["IsChecked"] = false;
                        }
                        if (k == 6)
                        {
                            drJobLog = dsJobOperatorLog.Tables["JobOperatorLog"].NewRow();
                            dsJobOperatorLog.Tables["JobOperatorLog"].Rows.Add(drJobLog);
                            drJobLog["OperateContent"] = "mainfest/arrival notice\u00A0out to the\u00A0client's broker,not BRITEVAN";
                            drJobLog["IsChecked"] = false;
                        }
                        if (k == 7)
                        {
                            drJobLog = dsJobOperatorLog.Tables["JobOperatorLog"].NewRow();
                            dsJobOperatorLog.Tables["JobOperatorLog"].Rows.Add(drJobLog);
                            drJobLog["OperateContent"] = "mainfest/arrival notice\u00A0out to the BRITEVAN's  broker";
                            drJobLog["IsChecked"] = false;
                        }
                        if (k == 8)
                        {
                            drJobLog = dsJobOperatorLog.Tables["JobOperatorLog"].NewRow();
                            dsJobOperatorLog.Tables["JobOperatorLog"].Rows.Add(drJobLog);
                            drJobLog["OperateContent"] = "customs hold for exam";
                            drJobLog["IsChecked"] = false;
                        }

                        if (k == 9)
                        {
                            drJobLog = dsJobOperatorLog.Tables["JobOperatorLog"].NewRow();
                            dsJobOperatorLog.Tables["JobOperatorLog"].Rows.Add(drJobLog);
                            drJobLog["OperateContent"] = "customs hold for paperwork/re-work\u00A0";
                            drJobLog["IsChecked"] = false;
                        }
                        if (k == 10)
                        {
                            drJobLog = dsJobOperatorLog.Tables["JobOperatorLog"].NewRow();
                            dsJobOperatorLog.Tables["JobOperatorLog"].Rows.Add(drJobLog);
                            drJobLog["OperateContent"] = "customs hold for return";
                            drJobLog["IsChecked"] = false;
                        }
                        if (k == 11)
                        {
                            drJobLog = dsJobOperatorLog.Tables["JobOperatorLog"].NewRow();
                            dsJobOperatorLog.Tables["JobOperatorLog"].Rows.Add(drJobLog);
                            drJobLog["OperateContent"] = "customs hold for payment";
                            drJobLog["IsChecked"] = false;
                        }

                        if (k == 12)
                        {
                            drJobLog = dsJobOperatorLog.Tables["JobOperatorLog"].NewRow();
                            dsJobOperatorLog.Tables["JobOperatorLog"].Rows.Add(drJobLog);
                            drJobLog["OperateContent"] = "bills paid to carrier";
                            drJobLog["IsChecked"] = false;
                        }

                        if (k == 13)
                        {
                            drJobLog = dsJobOperatorLog.Tables["JobOperatorLog"].NewRow();
                            dsJobOperatorLog.Tables["JobOperatorLog"].Rows.Add(drJobLog);
                            drJobLog["OperateContent"] = "invoice paid by client";
                            drJobLog["IsChecked"] = false;
                        }
                        if (k == 14)
                        {
                            drJobLog = dsJobOperatorLog.Tables["JobOperatorLog"].NewRow();
                            dsJobOperatorLog.Tables["JobOperatorLog"].Rows.Add(drJobLog);
                            drJobLog["OperateContent"] = "customs released";
                            drJobLog["IsChecked"] = false;
                        }
                        if (k == 15)
                        {
                            drJobLog = dsJobOperatorLog.Tables["JobOperatorLog"].NewRow();
                            dsJobOperatorLog.Tables["JobOperatorLog"].Rows.Add(drJobLog);
                            drJobLog["OperateContent"] = "steamship line\u00A0released";
                            drJobLog["IsChecked"] = false;
                        }
                        if (k == 16)
                        {
                            drJobLog = dsJobOperatorLog.Tables["JobOperatorLog"].NewRow();
                            dsJobOperatorLog.Tables["JobOperatorLog"].Rows.Add(drJobLog);
                            drJobLog["OperateContent"] = "container in storage, waiting for payment";
                            drJobLog["IsChecked"] = false;
                        }

                        if (k == 17)
                        {
                            drJobLog = dsJobOperatorLog.Tables["JobOperatorLog"].NewRow();
                            dsJobOperatorLog.Tables["JobOperatorLog"].Rows.Add(drJobLog);
                            drJobLog["OperateContent"] = "full load picked up , hold in yard";
                            drJobLog["IsChecked"] = false;
                        }
                        if (k == 18)
                        {
                            drJobLog = dsJobOperatorLog.Tables["JobOperatorLog"].NewRow();
                            dsJobOperatorLog.Tables["JobOperatorLog"].Rows.Add(drJobLog);
                            drJobLog["OperateContent"] = "trucking pre-arranged ";
                            drJobLog["IsChecked"] = false;
                        }
                        if (k == 19)
                        {
                            drJobLog = dsJobOperatorLog.Tables["JobOperatorLog"].NewRow();
                            dsJobOperatorLog.Tables["JobOperatorLog"].Rows.Add(drJobLog);
                            drJobLog["OperateContent"] = "door delivery done";
                            drJobLog["IsChecked"] = false;
                        }
                        if (k == 20)
                        {
                            drJobLog = dsJobOperatorLog.Tables["JobOperatorLog"].NewRow();
                            dsJobOperatorLog.Tables["JobOperatorLog"].Rows.Add(drJobLog);
                            drJobLog["OperateContent"] = "empty returned";
                            drJobLog["IsChecked"] = false;
                        }
                        if (k == 21)
                        {
                            drJobLog = dsJobOperatorLog.Tables["JobOperatorLog"].NewRow();
                            dsJobOperatorLog.Tables["JobOperatorLog"].Rows.Add(drJobLog);
                            drJobLog["OperateContent"] = "POD received";
                            drJobLog["IsChecked"] = false;
                        }
                    }

                    DataRow dr = dsJob.Tables[0].NewRow();
                    dsJob.Tables[0].Rows.Add(dr);
                    // The job ID comes from NewJobID using the branch and the system time. Mode,
                    // transit, source, bill type, status and pay modes are fixed values for every
                    // job in the batch.
                    dr["JobID"] = WSLayer.NewJobID("JobID", frmMain.branchID, Helper.GetSysTime());
                    dr["BranchID"] = frmMain.branchID;
                    dr["CreateTime"] = Helper.GetSysTime();
                    dr["Creator"] = frmMain.operatorID;
                    dr["UpdateTime"] = Helper.GetSysTime();
                    dr["UpdateID"] = frmMain.operatorID;
                    dr["JobModeID"] = "Import";
                    dr["TransitItemID"] = "CY-CY";
                    dr["TransitModeID"] = "LCL";
                    dr["JobSourceID"] = "JS002";
                    // Any catalog other than "Sea", including an empty one, produces an Air job.
                    if (fcatalog == "Sea")
                    {
                        dr["JobCatalogID"] = "Sea";
                        dr["TransitTypeID"] = "Sea";
                    }
                    else
                    {
                        dr["JobCatalogID"] = "Air";
                        dr["TransitTypeID"] = "Air";
                    }
                    dr["JobBLTypeID"] = "CargoBL";
                    dr["TruckModeID"] = "Consign";
                    dr["CustomModeID"] = "Consign";
                    dr["VesselID"] = Helper.GetControlValue(UCVesselName);
                    dr["ShippingLine"] = Helper.GetControlValue(UCShippingLine);
                    dr["MasterBLNo"] = Helper.GetControlValue(UTEMBLNo);
                    // WarehouseID, AgentID and CarrierID take the raw combo Value, while the other
                    // fields go through Helper.GetControlValue. AgentID is taken from the shipper
                    // combo.
                    dr["WarehouseID"] = UCWarehouse.Value;
                    dr["WarehouseAddress"] = Helper.GetControlValue(UTEWarehouseAddress);
                    dr["WHEntryTime"] = Helper.GetControlValue(UDTEWarehouseEntryDate);
                    dr["AgentID"] = UCShipper.Value;
                    dr["CarrierID"] = UCCarrier.Value;
                    dr["Principal"] = frmMain.operatorID;
                    dr["ReferenceNo"] = Helper.GetControlValue(UTECargoControlNo);
                    dr["SettleFlagDate"] = Helper.GetSysTime();
                    dr["JobStatusID"] = "Normal";
                    dr["HousePayModeID"] = "Prepay";
                    dr["MasterPayModeID"] = "Prepay";
                    dr["POL"] = Helper.GetControlValue(UCPOL);
                    dr["POD"] = Helper.GetControlValue(UCPOD);
                    dr["ETA"] = Helper.GetControlValue(UDTEETA);
                    dr["ETD"] = Helper.GetControlValue(UDTEETD);
                    // One goods row per job. The container number and pack type are shared, and
                    // weight, pieces and measurement are the per-job shares computed above.
                    DataRow drg = dsJobGoods.Tables[0].NewRow();
                    dsJobGoods.Tables[0].Rows.Add(drg);
                    drg["ContainerNumber"] = Helper.GetControlValue(UTEContainerNo);
                    drg["GrossWeight"] = fgrossweight;
                    drg["Piece"] = fpiece;
                    drg["Measurement"] = fmeasurement;
                    drg["PackTypeID"] = fpackingTypeID;

                    // All six sets are passed by ref, so the JobID read next comes from the saved
                    // set as it is returned.
                    if (WSLayer.SaveJob3(ref dsJob, ref dsJobGoods, ref dsJobBalanceInfo, ref dsJobLog, ref dsJobOperatorLog, ref dsJobCoPrincipal))
                    {
                        //关联到理货单
                        string jobID = GHelper.GetDBString(dsJob.Tables[0].Rows[0]["JobID"]);
                        // The link row pairs the form's id with the new job's ID.
                        DataSet dsConsolUnstuffingJob = new ConsolUnstuffingJobData();
                        DataRow drConsolUnstuffingJob = dsConsolUnstuffingJob.Tables[0].NewRow();
                        dsConsolUnstuffingJob.Tables[0].Rows.Add(drConsolUnstuffingJob);
                        drConsolUnstuffingJob["ConsolUnstuffingID"] = id;
                        drConsolUnstuffingJob["JobID"] = jobID;
                        WSLayer.SaveConsolUnstuffingJob(dsConsolUnstuffingJob);
                        // This runs after every link is saved, so it runs count times when all
                        // saves succeed.
                        ultraButton1_Click(null, null);
                    }
                }
            }
        }
    }
}
