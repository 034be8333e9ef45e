/*
 * Moves one unstuffing record between its data set and the form's controls, and saves it together
 * with edits made to its jobs. SetDefaultValue works by mode: "N" builds an empty one-row set with
 * a new ID, while "M" loads the record, its balance and its job view by id, then pushes them into
 * the controls through SetControlsValue. UBSave_Click pulls control values back with
 * SetDataSetValue, then either disables the record or saves it with its balance, writes grid edits
 * back to each listed job, and switches mode to "M". The print buttons save first, then fill a
 * one-row file header. Typing an unlisted manifest place stores it as a new helper code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using RENRILIA.Base.Common;
using RENRILIA.Base.WinMain;
using RENRILIA.Cargo.Common.Data;
using RENRILIA.Cargo.Base;
using Infragistics.Win;

namespace RENRILIA.Cargo.WinCargoConsol
{
    /// <summary>
    /// 拆箱维护界面
    /// </summary>
    public partial class frmConsolUnstuffingMng : RENRILIA.Base.WinMain.frmBaseMng
    {
        #region 控件绑定

        /// <summary>
        /// 绑定控件
        /// </summary>
        private void SetControlsValue()
        {
            // Reads only the first row of the first table, so the data set must already hold a
            // row; SetDefaultValue calls this in mode "M" after loading the record, and an empty
            // result would throw here.
            DataRow row = dsConsolUnstuffing.Tables[0].Rows[0];

            UTEConsolUnstuffingID.Value = Helper.GetDBString(row["ConsolUnstuffingID"]);
            UTEMBLNo.Value = Helper.GetDBString(row["MasterBLNo"]);
            UCConsolStatus.Value = Helper.GetDBString(row["ConsolStatusID"]);
            UCCreator.Value = Helper.GetDBString(row["Creator"]);
            UCUpdateID.Value = Helper.GetDBString(row["UpdateID"]);
            UDTECreateDate.Value = Helper.GetDBDateTime(row["CreateTime"]);
            UDTEUpdateTime.Value = Helper.GetDBDateTime(row["UpdateTime"]);
            UCShipper.Value = Helper.GetDBString(row["ShipperID"]);
            UTEShipperInfo.Value = Helper.GetDBString(row["ShipperInfo"]);
            UCConsignee.Value = Helper.GetDBString(row["ConsigneeID"]);
            UTEConsigneeInfo.Value = Helper.GetDBString(row["ConsigneeInfo"]);
            UCJobCatalog.Value = Helper.GetDBString(row["JobCatalogID"]);
            UCVesselName.Value = Helper.GetDBString(row["VesselID"]);
            // The shipping-line combo is filled from the Voyage column, and SetDataSetValue writes
            // it back to Voyage, so the two methods stay symmetric.
            UCShippingLine.Value = Helper.GetDBString(row["Voyage"]);
            UCWarehouse.Value = Helper.GetDBString(row["WarehouseID"]);
            UTEWarehouseCustomsNo.Value = Helper.GetDBString(row["WarehouseCustomsNo"]);
            UTEWarehouseAddress.Value = Helper.GetDBString(row["WarehouseAddress"]);
            UTEWarehouseTel.Value = Helper.GetDBString(row["WarehouseTel"]);
            UTEWarehouseFax.Value = Helper.GetDBString(row["WarehouseFax"]);
            UTECargoControlNo.Value = Helper.GetDBString(row["CargoControlNo"]);
            UCCarrier.Value = Helper.GetDBString(row["CarrierID"]);
            UCTrucker.Value = Helper.GetDBString(row["TruckerID"]);
            UTETruckerContact.Value = Helper.GetDBString(row["TruckerContact"]);
            UTETruckerFax.Value = Helper.GetDBString(row["TruckerFax"]);
            UTETruckerTel.Value = Helper.GetDBString(row["TruckerTel"]);
            UCManifestedFrom.Value = Helper.GetDBString(row["ManifestedFrom"]);
            UCManifestedTo.Value = Helper.GetDBString(row["ManifestedTo"]);
            UDTEWarehouseEntryDate.Value = Helper.GetDBDateTime(row["WarehouseEntryDate"]);
            UDTELastFreeDay.Value = Helper.GetDBDateTime(row["LastFreeDay"]);
            UTEContainerNo.Value = Helper.GetDBString(row["ContainerNo"]);
            UNEPieces.Value = Helper.GetDBDecimal(row["Pieces"]);
            UCPackType.Value = Helper.GetDBString(row["PackTypeID"]);
            UNEGrossWeight.Value = Helper.GetDBDecimal(row["GrossWeight"]);
            UNEMeasurement.Value = Helper.GetDBDecimal(row["Measurement"]);
            UCPOL.Value = Helper.GetDBString(row["POL"]);
            UCPOD.Value = Helper.GetDBString(row["POD"]);
            UDTEETA.Value = Helper.GetDBDateTime(row["ETA"]);
            UDTEETD.Value = Helper.GetDBDateTime(row["ETD"]);
         

        }

        #endregion

        #region 从控件获取数据

        private void SetDataSetValue()
        {
            // Writes back into the same first row that SetControlsValue read, so the row must
            // exist: the row added in mode "N", or the row loaded in mode "M".
            DataRow row = dsConsolUnstuffing.Tables[0].Rows[0];
            row["ConsolUnstuffingID"] = Helper.GetControlValue(UTEConsolUnstuffingID);
            row["MasterBLNo"] = Helper.GetControlValue(UTEMBLNo);
            row["ConsolStatusID"] = Helper.GetControlValue(UCConsolStatus);
            row["Creator"] = Helper.GetControlValue(UCCreator);
            // The update stamp comes from the logged-in operator and the current system time, not
            // from the read-only display controls, so every save refreshes who changed the record
            // and when.
            row["UpdateID"] = RENRILIA.Base.WinMain.frmMain.operatorID;
            row["CreateTime"] = Helper.GetControlValue(UDTECreateDate);
            row["UpdateTime"] = Helper.GetSysTime();
            // Shipper, consignee, warehouse, carrier and trucker take the combo's raw Value
            // instead of going through Helper.GetControlValue, unlike the other fields here.
            row["ShipperID"] = UCShipper.Value;
            row["ShipperInfo"] = Helper.GetControlValue(UTEShipperInfo);
            row["ConsigneeID"] = UCConsignee.Value;
            row["ConsigneeInfo"] = Helper.GetControlValue(UTEConsigneeInfo);
            row["JobCatalogID"] = Helper.GetControlValue(UCJobCatalog);
            row["VesselID"] = Helper.GetControlValue(UCVesselName);
            row["Voyage"] = Helper.GetControlValue(UCShippingLine);
            row["WarehouseID"] = UCWarehouse.Value;
            row["WarehouseCustomsNo"] = Helper.GetControlValue(UTEWarehouseCustomsNo);
            row["WarehouseAddress"] = Helper.GetControlValue(UTEWarehouseAddress);
            row["WarehouseTel"] = Helper.GetControlValue(UTEWarehouseTel);
            row["WarehouseFax"] = Helper.GetControlValue(UTEWarehouseFax);
            row["CargoControlNo"] = Helper.GetControlValue(UTECargoControlNo);
            row["CarrierID"] = UCCarrier.Value;
            row["TruckerID"] = UCTrucker.Value;
            row["TruckerContact"] = Helper.GetControlValue(UTETruckerContact);
            row["TruckerFax"] = Helper.GetControlValue(UTETruckerFax);
            row["TruckerTel"] = Helper.GetControlValue(UTETruckerTel);
            row["ManifestedFrom"] = Helper.GetControlValue(UCManifestedFrom);
            row["ManifestedTo"] = Helper.GetControlValue(UCManifestedTo);
            row["WarehouseEntryDate"] = Helper.GetControlValue(UDTEWarehouseEntryDate);
            row["LastFreeDay"] = Helper.GetControlValue(UDTELastFreeDay);
            row["ContainerNo"] = Helper.GetControlValue(UTEContainerNo);
            row["Pieces"] = Helper.GetControlValue(UNEPieces);
            row["PackTypeID"] = Helper.GetControlValue(UCPackType);
            row["GrossWeight"] = Helper.GetControlValue(UNEGrossWeight);
            row["Measurement"] = Helper.GetControlValue(UNEMeasurement);
            row["POL"] = Helper.GetControlValue(UCPOL);
            row["POD"] = Helper.GetControlValue(UCPOD);
            row["ETA"] = Helper.GetControlValue(UDTEETA);
            row["ETD"] = Helper.GetControlValue(UDTEETD);
         

        }
        #endregion

        #region 设置默认值
        
        /// <summary>
        /// 设置默认值
        /// </summary>
        private void SetDefaultValue()
        {
            // Mode "N" starts a blank record and mode "M" loads an existing one by id; any other
            // mode runs neither branch, yet still reaches LoadUGFee and the event wiring below.
            if (mode == "N")//新增
            {
                this.Text = "新增拆箱";

                // A fresh typed data set gets one empty row at once, because SetDataSetValue and
                // UBSave_Click both index Rows[0] and would fail on an empty table.
                dsConsolUnstuffing = new ConsolUnstuffingData();
                DataRow rowNew=dsConsolUnstuffing.Tables[0].NewRow();
                dsConsolUnstuffing.Tables[0].Rows.Add(rowNew);

                dsConsolUnstuffingBalance = new ConsolUnstuffingBalanceData();

                // The new ID is fetched before the first save and kept in id, so the title and
                // later saves can refer to it; the job view is not loaded in this branch, and the
                // save skips its job step when that view is null.
                id = WSLayer.NewConsolUnstuffingID();
                UTEConsolUnstuffingID.Value = id;
                UCCreator.Value = RENRILIA.Base.WinMain.frmMain.operatorID;
                UCUpdateID.Value = RENRILIA.Base.WinMain.frmMain.operatorID;
                UDTECreateDate.Value = Helper.GetSysTime();
                UDTEUpdateTime.Value = Helper.GetSysTime();
                // Defaults for a new record: status Normal, job catalog Sea, and cleared date
                // fields so they don't show a value before the user picks one.
                UCConsolStatus.Value = "Normal";//拆箱状态
                UDTELastFreeDay.Value = null;
                UDTEWarehouseEntryDate.Value = null;
                UCJobCatalog.Value = "Sea";
                UDTEETA.Value = null;
                UDTEETD.Value = null;
            }     
            else if(mode=="M")//修改
            {
                dsConsolUnstuffing = WSLayer.GetConsolUnstuffingByConsolUnstuffingID(id);
                // The id is passed through EscapeSql before it is placed inside the quoted filter
                // text, so an id containing a quote cannot end the string early; the same filter
                // keys the job view query below.
                dsConsolUnstuffingBalance = WSLayer.GetConsolUnstuffingBalanceByCondition(string.Format(" where ConsolUnstuffingID='{0}'", EscapeSql(id)));
                dsConsolUnstuffingJobView = WebServicesLayer.GetDataSetBySPCondition(string.Format(" where c.ConsolUnstuffingID='{0}'", EscapeSql(id)), sp);

                SetControlsValue();

                // The title is built from the control's display text after SetControlsValue has
                // filled it.
                this.Text = "拆箱：" + UTEConsolUnstuffingID.Text;

                LoadUGConsolUnstuffingJob();

                // A record already in Disabled status opens with Save turned off, which also stops
                // the print buttons from saving first, since they check UBSave.Enabled.
                if (GHelper.GetDBString(UCConsolStatus.Value) == "Disabled")
                {
                    UBSave.Enabled = false;
                }
            }
            // Fee grid and drop-down setup run in both modes, after the data sets above have been
            // created or loaded.
            LoadUGFee();
            InitUDBB();
            //打印
            UDDBPrintFH.BuildFileDataEvent += new RENRILIA.Base.ComLib.UserControls.ucUDDBPrint.BuildFileDateEventHandler(UDDBPrint_BuildFileDataEvent);
            // Handlers are added here, not in the designer, so each call of this method adds one
            // more subscription to each of the four events.
            UDDBPrintJobList.BuildFileDataEvent += new RENRILIA.Base.ComLib.UserControls.ucUDDBPrint.BuildFileDateEventHandler(UDDBPrintJobList_BuildFileDataEvent);
            UDDBPrintFH.ButtonClickEvent += new RENRILIA.Base.ComLib.UserControls.ucUDDBPrint.ButtonClickEventHandler(UDDBPrintFH_ButtonClickEvent);
            UDDBPrintJobList.ButtonClickEvent += new RENRILIA.Base.ComLib.UserControls.ucUDDBPrint.ButtonClickEventHandler(UDDBPrintJobList_ButtonClickEvent);


        }

        private static string EscapeSql(string value)
        {
            // Doubles every single quote so the value can sit inside a quoted SQL literal; for
            // example, A'B becomes A''B, and null becomes an empty string.
            return (value ?? "").Replace("'", "''");
        }

        private void UDDBPrintFH_ButtonClickEvent()
        {
            // Before printing, the record is saved through the normal save path, but only while
            // Save is both enabled and visible, so a disabled record prints without saving.
            if (UBSave.Enabled && UBSave.Visible)
            {
                // Null sender and args are fine because UBSave_Click never reads either parameter.
                UBSave_Click(null, null);
            }
        }

        private void UDDBPrintJobList_ButtonClickEvent()
        {
            if (UBSave.Enabled && UBSave.Visible)
            {
                UBSave_Click(null, null);
            }
        }

        private void UDDBPrint_BuildFileDataEvent()
        {
            try
            {
                //创建文件数据
                UDDBPrintFH.dsFile = new FileCommonData();
                // The print control gets a new one-row FileCommonData each time, holding header
                // values for the printed file: company, branch details, the current operator's
                // contact fields and the print time.
                DataRow rowFile = UDDBPrintFH.dsFile.Tables[0].NewRow();
                UDDBPrintFH.dsFile.Tables[0].Rows.Add(rowFile);
                //写入文件数据
                rowFile["CompanyName"] = RENRILIA.Base.WinMain.frmMain.companyName;
                rowFile["BranchShort"] = BHelper.GetBranchValue("BranchShort");
                rowFile["BranchName"] = BHelper.GetBranchValue("BranchName");
                rowFile["BranchNameEN"] = BHelper.GetBranchValue("BranchNameEN");
                rowFile["BranchAddress"] = BHelper.GetBranchValue("Address");
                rowFile["BranchAddressEN"] = BHelper.GetBranchValue("AddressEN");
                rowFile["BranchManager"] = BHelper.GetBranchValue("BranchManager");
                rowFile["BranchTel"] = BHelper.GetBranchValue("TEL");
                rowFile["BranchFax"] = BHelper.GetBranchValue("FAX");
                rowFile["BranchMobile"] = BHelper.GetBranchValue("Mobile");
                rowFile["BranchEmail"] = BHelper.GetBranchValue("Email");
                // Operator fields come from the main form's shared operator row, keyed by its
                // column names, such as Phone and EMail.
                rowFile["OperatorID"] = RENRILIA.Base.WinMain.frmMain.rowOperator["OperatorID"];
                rowFile["OperatorName"] = RENRILIA.Base.WinMain.frmMain.rowOperator["OperatorName"];
                rowFile["OperatorNameEN"] = RENRILIA.Base.WinMain.frmMain.rowOperator["OperatorNameEN"];
                rowFile["OperatorTel"] = RENRILIA.Base.WinMain.frmMain.rowOperator["Phone"];
                rowFile["OperatorFax"] = RENRILIA.Base.WinMain.frmMain.rowOperator["Fax"];
                rowFile["OperatorMobile"] = RENRILIA.Base.WinMain.frmMain.rowOperator["Mobile"];
                rowFile["OperatorEmail"] = RENRILIA.Base.WinMain.frmMain.rowOperator["EMail"];
                rowFile["OperatorMsn"] = RENRILIA.Base.WinMain.frmMain.rowOperator["Msn"];
                rowFile["PrintDate"] = RENRILIA.Base.WinMain.Helper.GetSysTime();
            }
            catch (Exception e)
            {
                 // The error is reported to the server with the operator ID prefixed, then thrown
                 // again so the caller still sees the failure.
                 RENRILIA.Base.WinMain.WebServicesLayer.ReportException("Operator:" + RENRILIA.Base.WinMain.frmMain.operatorID + e.ToString()); 
                throw e;
            }
        }
        private void UDDBPrintJobList_BuildFileDataEvent()
        {
            try
            {
                //创建文件数据
                UDDBPrintJobList.dsFile = new FileCommonData();
                // Builds the same header as UDDBPrint_BuildFileDataEvent, but on the job-list
                // print control's own dsFile.
                DataRow rowFile = UDDBPrintJobList.dsFile.Tables[0].NewRow();
                UDDBPrintJobList.dsFile.Tables[0].Rows.Add(rowFile);
                //写入文件数据
                rowFile["CompanyName"] = RENRILIA.Base.WinMain.frmMain.companyName;
                rowFile["BranchShort"] = BHelper.GetBranchValue("BranchShort");
                rowFile["BranchName"] = BHelper.GetBranchValue("BranchName");
                rowFile["BranchNameEN"] = BHelper.GetBranchValue("BranchNameEN");
                rowFile["BranchAddress"] = BHelper.GetBranchValue("Address");
                rowFile["BranchAddressEN"] = BHelper.GetBranchValue("AddressEN");
                rowFile["BranchManager"] = BHelper.GetBranchValue("BranchManager");
                rowFile["BranchTel"] = BHelper.GetBranchValue("TEL");
                rowFile["BranchFax"] = BHelper.GetBranchValue("FAX");
                rowFile["BranchMobile"] = BHelper.GetBranchValue("Mobile");
                rowFile["BranchEmail"] = BHelper.GetBranchValue("Email");
                rowFile["OperatorID"] = RENRILIA.Base.WinMain.frmMain.rowOperator["OperatorID"];
                rowFile["OperatorName"] = RENRILIA.Base.WinMain.frmMain.rowOperator["OperatorName"];
                rowFile["OperatorNameEN"] = RENRILIA.Base.WinMain.frmMain.rowOperator["OperatorNameEN"];
                rowFile["OperatorTel"] = RENRILIA.Base.WinMain.frmMain.rowOperator["Phone"];
                rowFile["OperatorFax"] = RENRILIA.Base.WinMain.frmMain.rowOperator["Fax"];
                rowFile["OperatorMobile"] = RENRILIA.Base.WinMain.frmMain.rowOperator["Mobile"];
                rowFile["OperatorEmail"] = RENRILIA.Base.WinMain.frmMain.rowOperator["EMail"];
                rowFile["OperatorMsn"] = RENRILIA.Base.WinMain.frmMain.rowOperator["Msn"];
                rowFile["PrintDate"] = RENRILIA.Base.WinMain.Helper.GetSysTime();
            }
            catch (Exception e)
            {
                // The error is reported with the operator ID and then thrown again, as in the
                // other print handler.
                RENRILIA.Base.WinMain.WebServicesLayer.ReportException("Operator:" + RENRILIA.Base.WinMain.frmMain.operatorID + e.ToString());
                throw e;
            }
        }


         #endregion

        /// <summary>
        /// 绑定费用类型，选择结算对象时出现
        /// </summary>
        private void SetUGFeePayer()
        {
            try
            {
                ValueListsCollection co = UGFeePayout.DisplayLayout.ValueLists;
                // This is the shared default view of the in-memory Coagent table, so the sort and
                // the filter that hides Disabled agents also apply to anything else bound to that
                // same default view.
                DataView dv = RENRILIA.Base.WinMain.frmMain.memoryDB.Tables["Coagent"].DefaultView;
                dv.Sort = "CoagentNameCN";
                dv.RowFilter = "CoagentStatusID<>'Disabled'";
                UDDPayer.DataSource = dv;
                UDDPayer.DisplayMember = "CoagentShort";
                UDDPayer.ValueMember = "CoagentID";
                UDDPayer.DataBind();
                UDDPayer.DisplayLayout.Bands[0].Columns["CoagentShort"].SortIndicator = SortIndicator.Ascending;
                // An older value list named Coagent is removed, and the column is bound directly
                // to the UDDPayer drop-down, so the column shows agent short names while it stores
                // CoagentID.
                if (co.Exists("Coagent"))
                {
                    co.Remove("Coagent");
                }
               
                UGFeePayout.DisplayLayout.Bands[0].Columns["CoagentID"].ValueList = UDDPayer;

                // Of the drop-down's columns, only the short name and the Chinese name stay
                // visible; all others are hidden.
                foreach (UltraGridColumn ucol in UDDPayer.DisplayLayout.Bands[0].Columns)       //循环下拉列表的列,只显示简称和中文名
                {
                    if (ucol.Key != "CoagentShort" && ucol.Key != "CoagentNameCN")
                    {
                        ucol.Hidden = true;
                    }
                }
            }
            catch (Exception ex)
            {
                 RENRILIA.Base.WinMain.WebServicesLayer.ReportException("Operator:" + RENRILIA.Base.WinMain.frmMain.operatorID + ex.ToString()); 
                throw ex;
            }
        }
        private void UBSave_Click(object sender, EventArgs e)
        {
            try
            {


                // Control values are copied into the data row first, so both the disable path and
                // the save path work on current data.
                SetDataSetValue();

                //拆箱基本信息
                if (mode == "M" && GHelper.GetDBString(UCConsolStatus.Value) == "Disabled")
                {
                    // In modify mode, a status of Disabled turns Save into a disable action that
                    // needs a confirmation; the rest of the record, fees and jobs are not saved on
                    // this path.
                    if (DialogResult.Yes == Helper.MsgConfirm("确定要作废该拆箱吗？"))
                    {
                        if (WSLayer.DisableConsolUnstuffing(UTEConsolUnstuffingID.Text))
                        {
                            Helper.MsgInformation("保存成功！");

                            // After a successful disable, the status combo and Save are locked,
                            // and the job view is reloaded with the same escaped id filter used
                            // when the form opened.
                            UCConsolStatus.Enabled = false;
                            this.UBSave.Enabled = false;

                            this.dsConsolUnstuffingJobView = WebServicesLayer.GetDataSetBySPCondition(string.Format(" where c.ConsolUnstuffingID='{0}'", EscapeSql(id)), sp);

                            LoadUGConsolUnstuffingJob();
                        }
                    }
                }
                else
                {
                    // UpdateData commits any cell still being edited in both grids into their
                    // bound data before saving, so the last edit is not lost.
                    this.UGFeePayout.UpdateData();
                    this.UGConsolUnstuffingJob.UpdateData();
                    //拆箱基本信息
                    if (WSLayer.SaveConsolUnstuffingAll(ref dsConsolUnstuffing, ref dsConsolUnstuffingBalance))
                    {
                        //作业

                        if (this.dsConsolUnstuffingJobView != null
                            && this.dsConsolUnstuffingJobView.Tables.Count > 0
                            && this.dsConsolUnstuffingJobView.Tables[0].Rows.Count > 0)
                        {
                            JobData p_dsJob_sum = new JobData();
                            JobGoodsData p_dsJobGoods_sum = new JobGoodsData();
                            JobBalanceInfoData p_dsJobBalanceInfo_sum = new JobBalanceInfoData();
                            JobLogData p_dsJobLog_sum = new JobLogData();
                            JobCoPrincipalData p_dsCoPrincipal_sum = new JobCoPrincipalData();

                            // Each row of the job grid is matched to its job by the 作业号 cell, and
                            // its job and goods are fetched fresh from the server before the grid
                            // values are applied.
                            foreach (UltraGridRow row in this.UGConsolUnstuffingJob.Rows)
                            {
                                string jobId = GHelper.GetDBString(row.Cells["作业号"].Value);
                                DataSet p_dsJob = WSLayer.GetJobByJobID(jobId);
                                DataSet p_dsJobGoods = WSLayer.GetJobGoodsByCondition("Where JobID='" + EscapeSql(jobId) + "'");

                                if (p_dsJob != null && p_dsJob.Tables.Count > 0 && p_dsJob.Tables[0].Rows.Count > 0)
                                {
                                    p_dsJob.Tables["Job"].Rows[0]["HouseBLNo"] = GHelper.GetDBString(row.Cells["分单号"].Value);
                                    p_dsJob.Tables["Job"].Rows[0]["ComDescribe"] = GHelper.GetDBString(row.Cells["品名"].Value);
                                    // The customs broker is overwritten only when the grid cell is
                                    // non-empty, so a blank cell keeps the broker already stored
                                    // on the job; the house BL number and description are always
                                    // overwritten.
                                    if (GHelper.GetDBString(row.Cells["报关行"].Value) != "")
                                    {
                                        p_dsJob.Tables["Job"].Rows[0]["CustomsBrokerID"] = GHelper.GetDBString(row.Cells["报关行"].Value);
                                    }
                                }
                                if (p_dsJobGoods != null && p_dsJobGoods.Tables.Count > 0 && p_dsJobGoods.Tables[0].Rows.Count > 0)
                                {
                                    //当包装里有作业的时候，就保存到作业里面，没有就作业里面的包装暂时不保存
                                    if (GHelper.GetDBString(row.Cells["包装"].Value) != "")
                                    {
                                        // Only the first goods row of the job gets the grid's pack
                                        // type.
                                        p_dsJobGoods.Tables["JobGoods"].Rows[0]["PackTypeID"] = GHelper.GetDBString(row.Cells["包装"].Value);
                                    }
                                }
                                // All fetched jobs and goods are merged into one set of each, so
                                // the loop ends in a single SaveJob2 call and a single
                                // SaveJobGoods call.
                                p_dsJob_sum.Merge(p_dsJob);
                                p_dsJobGoods_sum.Merge(p_dsJobGoods);
                            }
                            WSLayer.SaveJob2(p_dsJob_sum);
                            WSLayer.SaveJobGoods(p_dsJobGoods_sum);
                        }

                        Helper.MsgInformation("保存成功！");
                        // Switching to mode "M" with the saved ID makes the next save update this
                        // record, and it allows the Disabled path above.
                        id = RENRILIA.Base.WinMain.Helper.GetDBString(dsConsolUnstuffing.Tables[0].Rows[0]["ConsolUnstuffingID"]);
                        mode = "M";
                        this.Text = "拆箱：" + id;

                        // The status combo is enabled once the record exists, so the user can
                        // later choose Disabled.
                        UCConsolStatus.Enabled = true;


                        LoadUGFee();
                        // Other views are told that this record changed, keyed by its ID, after
                        // the fee grid has been reloaded.
                        RaiseDataChanged(id);
                    }
                    else
                    {
                        // The save call returned false, so nothing after it ran: mode, id and
                        // title stay as they were.
                        Helper.MsgError("保存失败！");
                    }
                }
            }
            catch (Exception eSend)
            {
                RENRILIA.Base.WinMain.WebServicesLayer.ReportException("Operator:" + RENRILIA.Base.WinMain.frmMain.operatorID + eSend.ToString());
                throw eSend;
            }
        }

        private void UBClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void UCManifestedFrom_ItemNotInList(object sender, Infragistics.Win.UltraWinEditors.ValidationErrorEventArgs e)
        {
            // A typed value that is not in the list is stored as a new helper code of type HCT201;
            // an empty entry is ignored.
            if (UCManifestedFrom.Text != "")
            {
                DataSet ds = new HelperCodeData();
                DataRow row = ds.Tables["HelperCode"].NewRow();
                ds.Tables["HelperCode"].Rows.Add(row);
                row["HelperCodeName"] = UCManifestedFrom.Text;
                row["HelperCodeTypeID"] = "HCT201";
                WSLayer.SaveHelperCode(ds);
                // The whole HelperCode table is reloaded, since WHERE 1=1 matches every row, so
                // the cached copy also picks up codes saved elsewhere.
                ds = WSLayer.GetHelperCodeByCondition(" WHERE 1=1");
                // The old table is removed first because a DataSet cannot hold two tables with the
                // same name, and the new one is added as a Copy because a DataTable can belong to
                // only one DataSet.
                frmMain.memoryDB.Tables.Remove("HelperCode");
                frmMain.memoryDB.Tables.Add(ds.Tables["HelperCode"].Copy());
                BHelper.BindUCHelperCode(UCManifestedFrom, "HCT201");
            }
        }

        private void UCManifestedTo_ItemNotInList(object sender, Infragistics.Win.UltraWinEditors.ValidationErrorEventArgs e)
        {
            // Does the same as the From handler, but for the destination list with code type
            // HCT202.
            if (UCManifestedTo.Text != "")
            {
                DataSet ds = new HelperCodeData();
                DataRow row = ds.Tables["HelperCode"].NewRow();
                ds.Tables["HelperCode"].Rows.Add(row);
                row["HelperCodeName"] = UCManifestedTo.Text;
                row["HelperCodeTypeID"] = "HCT202";
                WSLayer.SaveHelperCode(ds);
                ds = WSLayer.GetHelperCodeByCondition(" WHERE 1=1");
                frmMain.memoryDB.Tables.Remove("HelperCode");
                // The cached HelperCode table is replaced by a copy of the fresh one, so the
                // rebind below sees the newly added destination.
                frmMain.memoryDB.Tables.Add(ds.Tables["HelperCode"].Copy());
                BHelper.BindUCHelperCode(UCManifestedTo, "HCT202");
            }
        }
    }
}
