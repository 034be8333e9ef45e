/*
 * Drives the unstuffing editor's job, fee, void, profit and print features through its controls on
 * the shared UI thread. Each test checks both what the controls show and the rows left in the
 * database. A test opens an editor with EditorTests.Open, acts through Ui helpers that raise
 * clicks and answer message boxes, and reads tables back with Ui.Scalar. Jobs are added through
 * NewJob, which expects the record to be saved already. Values picked in grids are the display
 * texts of the reference rows that the harness seeds before every test.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using RENRILIA.Base.ComLib.UserControls;
using RENRILIA.Base.WinMain;
using RENRILIA.Cargo.WinCargo;
using RENRILIA.Cargo.WinCargoConsol;
using Xunit;

namespace RENRILIA.Tests
{
    public class EditorJobTests
    {
        /// <summary>
        /// The editor's job grid, reached by its field name through reflection.
        /// </summary>
        private static UltraGrid JobGrid(frmConsolUnstuffingMng f)
        {
            return Ui.Field<UltraGrid>(f, "UGConsolUnstuffingJob");
        }

        /// <summary>
        /// Runs a scalar query with name/value parameter pairs and widens the result to long, so
        /// COUNT(*) results can be compared with small literals.
        /// </summary>
        private static long Count(string sql, params object[] nameValues)
        {
            return Convert.ToInt64(Ui.Scalar(sql, nameValues));
        }

        /// <summary>新增 on a record: the job it creates, after the job form it opens is closed.</summary>
        private static string NewJob(frmConsolUnstuffingMng f)
        {
            // Clicking 新增 opens a job form, and Ui.Messages answers any boxes along the way. Last
            // takes the job form opened most recently, since this helper can run twice in one
            // test.
            Ui.Messages(() => Ui.Click(f.UBNew));
            frmJobMng job = Application.OpenForms.OfType<frmJobMng>().Last();
            string id = job.id;
            // Closing the job form and clicking ultraButton1 reloads the job grid, so the new job
            // is in it when the id is returned. The follow-up test uses the same click to show a
            // house bill number changed in the database.
            job.Close();
            Ui.Click(f.ultraButton1);
            return id;
        }

        [Fact]
        public void VoidAsksAndThenLocksTheRecord()
        {
            Ui.Run(() =>
            {
                string id = EditorTests.NewRecord();
                frmConsolUnstuffingMng f = EditorTests.Open("M", id);
                UltraButton save = Ui.Field<UltraButton>(f, "UBSave");
                // Choosing the Disabled status and saving asks for confirmation. The first save
                // answers No and the database must still say Normal; the second answers Yes and
                // the status is written.
                f.UCConsolStatus.Value = "Disabled";
                Assert.Equal(new[] { "确定要作废该拆箱吗？" }, Ui.Messages(() => Ui.Click(save), DialogResult.No));
                Assert.Equal("Normal", Ui.Scalar("SELECT ConsolStatusID FROM ConsolUnstuffing WHERE ConsolUnstuffingID = @id", "@id", id));
                Assert.Contains("保存成功！", Ui.Messages(() => Ui.Click(save), DialogResult.Yes));
                Assert.Equal("Disabled", Ui.Scalar("SELECT ConsolStatusID FROM ConsolUnstuffing WHERE ConsolUnstuffingID = @id", "@id", id));
                // After a void the save button is disabled, both on this form and on a freshly
                // opened one.
                Assert.False(save.Enabled);
                f.Close();
                Assert.False(Ui.Field<UltraButton>(EditorTests.Open("M", id), "UBSave").Enabled);
            });
        }

        [Fact]
        public void FeesDefaultComputeTotalAndSave()
        {
            Ui.Run(() =>
            {
                frmConsolUnstuffingMng f = EditorTests.Open("N");
                UltraGrid fees = f.UGFeePayout;
                // The currency list is expected to hold USD, seeded with IsSettle 1, and not HKD,
                // seeded with IsSettle 0.
                ValueListItemsCollection currencies = fees.DisplayLayout.ValueLists["MoneyType"].ValueListItems;
                Assert.Contains(currencies, i => (string)i.DataValue == "USD");
                Assert.DoesNotContain(currencies, i => (string)i.DataValue == "HKD");

                // A new fee row gets CAD, rate 1 and the record's id without any input.
                Button addRow = Ui.AddRowButton(fees);
                Ui.Click(addRow);
                UltraGridRow row = fees.Rows[0];
                Assert.Equal("CAD", row.Cells["MoneyTypeID"].Value);
                Assert.Equal(1m, row.Cells["ExchangeRate"].Value);
                Assert.Equal(f.id, row.Cells["ConsolUnstuffingID"].Value);
                Ui.Pick(fees, 0, "FeeTypeID", "码头费");
                row.Cells["UnitPrice"].Value = 12.5m;
                row.Cells["UnitNumber"].Value = 3.333m;
                // Amount is price times quantity rounded to two places: 12.5 × 3.333 = 41.6625,
                // shown as 41.66.
                Assert.Equal(41.66m, row.Cells["Amount"].Value);
                EditorTests.Save(f);
                f.Close();

                // The grid is sorted by fee type; a new row edited to sort first stays where it is.
                f = EditorTests.Open("M", f.id);
                fees = f.UGFeePayout;
                // Visible column headers are read in display order from the inner DataGridView.
                Assert.Equal(new[] { "费用类型", "应付单位", "付款币种", "单价", "数量", "付款金额", "备注" },
                    Ui.Rows(fees).Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).Select(c => c.HeaderText));
                Ui.Click(Ui.AddRowButton(fees));
                // Picks use display texts from the seed rows: 海运费 is fee type OF, 美元 is USD and 快车
                // is the Chinese name of coagent T1.
                Ui.Pick(fees, 1, "FeeTypeID", "海运费");
                Ui.Pick(fees, 1, "MoneyTypeID", "美元");
                Ui.Pick(fees, 1, "CoagentID", "快车");
                Assert.Equal(new[] { "码头费", "海运费" }, new[] { Ui.Shown(fees, 0, "FeeTypeID"), Ui.Shown(fees, 1, "FeeTypeID") });
                // Setting price 2, then quantity 5, then price 3 checks that a price change
                // recomputes the amount: 3 × 5 = 15, not the earlier 2 × 5.
                fees.Rows[1].Cells["UnitPrice"].Value = 2m;
                fees.Rows[1].Cells["UnitNumber"].Value = 5m;
                fees.Rows[1].Cells["UnitPrice"].Value = 3m;
                Assert.Equal(15m, fees.Rows[1].Cells["Amount"].Value);
                // Sorting by Amount puts the 15 row ahead of the 41.66 row, so row 0 now shows the
                // three texts picked for the OF row.
                Ui.ClickHeader(fees, "Amount");
                Assert.Equal(new[] { "海运费", "美元", "快车" }, new[] { Ui.Shown(fees, 0, "FeeTypeID"), Ui.Shown(fees, 0, "MoneyTypeID"), Ui.Shown(fees, 0, "CoagentID") });
                // The footer totals each currency on its own: CAD 41.66 from the first row and USD
                // 15.00 from the second.
                Assert.Equal("应付合计:CAD 41.66  USD 15.00", Ui.Footer(fees));

                EditorTests.Save(f);
                // Rows come back ordered by fee type, OF before THC. The THC row has no coagent,
                // so IFNULL gives an empty string and the text ends in a space.
                Assert.Equal("OF USD T1, THC CAD ", Ui.Scalar("SELECT GROUP_CONCAT(CONCAT_WS(' ', FeeTypeID, MoneyTypeID, IFNULL(CoagentID, '')) ORDER BY FeeTypeID SEPARATOR ', ') FROM ConsolUnstuffingBalance WHERE ConsolUnstuffingID = @id", "@id", f.id));
                // The sum is the plain 41.66 + 15 = 56.66, with no exchange rate applied.
                Assert.Equal(56.66m, Convert.ToDecimal(Ui.Scalar("SELECT SUM(Amount) FROM ConsolUnstuffingBalance WHERE ConsolUnstuffingID = @id", "@id", f.id)));
            });
        }

        [Fact]
        public void JobGridEditsSaveTheGoodsAtOnce()
        {
            Ui.Run(() =>
            {
                frmConsolUnstuffingMng f = EditorTests.Open("N");
                // The record is saved first, so NewJob's click does not also have to save it.
                EditorTests.Save(f);
                string job = NewJob(f);
                UltraGrid grid = JobGrid(f);
                Assert.Equal(job, grid.Rows[0].Cells["作业号"].Text);
                Assert.StartsWith("件数: 0.00", Ui.Footer(grid));
                // A new job has no JobGoods row until a goods cell in the grid is edited.
                Assert.Equal(0, Count("SELECT COUNT(*) FROM JobGoods WHERE JobID = @j", "@j", job));
                // Setting a goods cell writes JobGoods at once, with no Save. The first edit
                // inserts the row with 7 pieces, and the weight edit updates that same row, so the
                // count stays 1.
                grid.ActiveCell = grid.Rows[0].Cells["件数"];
                grid.ActiveCell.Value = 7m;
                Assert.Equal(7m, Convert.ToDecimal(Ui.Scalar("SELECT Piece FROM JobGoods WHERE JobID = @j", "@j", job)));
                grid.ActiveCell = grid.Rows[0].Cells["重量"];
                grid.ActiveCell.Value = 70.5m;
                Assert.Equal(1, Count("SELECT COUNT(*) FROM JobGoods WHERE JobID = @j", "@j", job));
                Assert.Equal(70.5m, Convert.ToDecimal(Ui.Scalar("SELECT GrossWeight FROM JobGoods WHERE JobID = @j", "@j", job)));
                // The band's first summary, the piece total shown in the footer that started at
                // 0.00, follows the edit to 7.
                Assert.True(grid.DisplayLayout.Bands[0].Summaries[0].Value.Equals(7m));

                // House bill, broker and pack type reach Job and JobGoods only on Save. BROKER is
                // coagent B1's short name, and 托盘 is pack type PLT.
                grid.Rows[0].Cells["分单号"].Value = "HBL-12";
                Ui.Pick(grid, 0, "报关行", "BROKER");
                Ui.Pick(grid, 0, "包装", "托盘");
                Assert.Equal("托盘", Ui.Shown(grid, 0, "包装"));
                EditorTests.Save(f);
                Assert.Equal("HBL-12", Ui.Scalar("SELECT HouseBLNo FROM Job WHERE JobID = @j", "@j", job));
                Assert.Equal("B1", Ui.Scalar("SELECT CustomsBrokerID FROM Job WHERE JobID = @j", "@j", job));
                Assert.Equal("PLT", Ui.Scalar("SELECT PackTypeID FROM JobGoods WHERE JobID = @j", "@j", job));
            });
        }

        [Fact]
        public void NewJobSavesTheRecordFirstAndOpensTheJob()
        {
            Ui.Run(() =>
            {
                frmConsolUnstuffingMng f = EditorTests.Open("N");
                // The record is unsaved and set to Air. The 新增 click must save it first, which
                // shows the save message and switches the editor to M.
                f.UCJobCatalog.Value = "Air";
                Assert.Contains("保存成功！", Ui.Messages(() => Ui.Click(f.UBNew)));
                Assert.Equal("M", f.mode);
                frmJobMng job = Application.OpenForms.OfType<frmJobMng>().Single();
                Assert.Equal("M", job.mode);
                // The job id starts with VAN, which is also the BranchID in the harness settings.
                Assert.StartsWith("VAN", job.id);
                Assert.Equal(job.id, job.UTEJobID.Text);
                Assert.Equal(f.id, Ui.Scalar("SELECT ConsolUnstuffingID FROM ConsolUnstuffingJob WHERE JobID = @j", "@j", job.id));
                // Each new job gets 22 unchecked operator log rows; the batch test relies on this
                // to expect 4 × 22 = 88.
                Assert.Equal(22, Count("SELECT COUNT(*) FROM JobOperatorLog WHERE JobID = @j AND IsChecked = 0", "@j", job.id));
                // The job takes its transit type from the record's catalog value, Air.
                Assert.Equal("Air", Ui.Scalar("SELECT TransitTypeID FROM Job WHERE JobID = @j", "@j", job.id));
                Assert.Equal("JS002", Ui.Scalar("SELECT JobSourceID FROM Job WHERE JobID = @j", "@j", job.id));
            });
        }

        [Fact]
        public void BatchNewSplitsTheGoodsOverTheJobs()
        {
            Ui.Run(() =>
            {
                frmConsolUnstuffingMngBatchOption dialog = new frmConsolUnstuffingMngBatchOption();
                dialog.Show();
                // A job count of 0 is refused with a message. The dialog stays open, with no
                // DialogResult set.
                dialog.UNEJobCount.Value = 0;
                Assert.Equal(new[] { "请输入分单数！" }, Ui.Messages(() => Ui.Click(Ui.Field<UltraButton>(dialog, "UBSave"))));
                Assert.False(dialog.IsDisposed);
                Assert.Equal(DialogResult.None, dialog.DialogResult);
                dialog.Close();

                frmConsolUnstuffingMng f = EditorTests.Open("N");
                f.UNEPieces.Value = 10;
                f.UNEGrossWeight.Value = 100;
                f.UNEMeasurement.Value = 3;
                // Inside the batch button's click, the callback enters 4 jobs and clicks the
                // dialog's own save. It returns None because that click is what closes the dialog;
                // every other box gets OK.
                Ui.Answering((form, text) =>
                {
                    frmConsolUnstuffingMngBatchOption batch = form as frmConsolUnstuffingMngBatchOption;
                    if (batch == null)
                        return DialogResult.OK;
                    batch.UNEJobCount.Value = 4;
                    Ui.Click(Ui.Field<UltraButton>(batch, "UBSave"));
                    return DialogResult.None;
                }, () => Ui.Click(f.UBJobBatchNew));
                Assert.Equal(4, JobGrid(f).Rows.Count);
                Assert.Equal(4, Count("SELECT COUNT(*) FROM ConsolUnstuffingJob WHERE ConsolUnstuffingID = @id", "@id", f.id));
                // The record's totals are split evenly over the jobs: 10 pieces / 4 = 2.5 per row
                // and 3 volume / 4 = 0.75, and the gross weights add back up to 100.
                Assert.Equal(2.5m, Convert.ToDecimal(JobGrid(f).Rows[3].Cells["件数"].Value));
                Assert.Equal(0.75m, Convert.ToDecimal(JobGrid(f).Rows[0].Cells["体积"].Value));
                Assert.Equal(100m, Convert.ToDecimal(Ui.Scalar("SELECT SUM(g.GrossWeight) FROM JobGoods g JOIN ConsolUnstuffingJob c ON c.JobID = g.JobID WHERE c.ConsolUnstuffingID = @id", "@id", f.id)));
                Assert.Equal(88, Count("SELECT COUNT(*) FROM JobOperatorLog l JOIN ConsolUnstuffingJob c ON c.JobID = l.JobID WHERE c.ConsolUnstuffingID = @id", "@id", f.id));
            });
        }

        [Fact]
        public void FollowUpOpensTheSelectedJobAndRefreshReloads()
        {
            Ui.Run(() =>
            {
                frmConsolUnstuffingMng f = EditorTests.Open("N");
                EditorTests.Save(f);
                // With no job row active, ultraButton2 only shows a message.
                Assert.Equal(new[] { "请选择要修改的作业！" }, Ui.Messages(() => Ui.Click(f.ultraButton2)));
                string job = NewJob(f);
                // The house bill is changed directly in the database; clicking ultraButton1
                // reloads the grid so it shows the new value.
                Ui.Scalar("UPDATE Job SET HouseBLNo = 'HBL-16' WHERE JobID = @j", "@j", job);
                Ui.Click(f.ultraButton1);
                Assert.Equal("HBL-16", JobGrid(f).Rows[0].Cells["分单号"].Text);
                // With row 0 active, ultraButton2 opens that job's form, which also reads the
                // changed house bill.
                JobGrid(f).ActiveRow = JobGrid(f).Rows[0];
                Ui.Click(f.ultraButton2);
                frmJobMng form = Application.OpenForms.OfType<frmJobMng>().Single();
                Assert.Equal(job, form.id);
                Assert.Equal("HBL-16", form.UTEHouseBLNo.Text);
            });
        }

        [Fact]
        public void ProfitAnalysisListsEachJobsProfit()
        {
            Ui.Run(() =>
            {
                frmConsolUnstuffingMng f = EditorTests.Open("N");
                EditorTests.Save(f);
                string a = NewJob(f);
                string b = NewJob(f);
                // Job a gets AR 100 CAD at rate 1 and AP 20 USD at rate 1.35; job b gets AP 5 CAD
                // at rate 1.
                Ui.Scalar("INSERT INTO JobBalance (JobID, BalanceTypeID, MoneyTypeID, Amount, ExchangeRate) VALUES "
                    + "(@a, 'AR', 'CAD', 100, 1), (@a, 'AP', 'USD', 20, 1.35), (@b, 'AP', 'CAD', 5, 1)", "@a", a, "@b", b);
                decimal[] profits = null;
                object total = null;
                // The profit form is modal, so its grid and total are read inside the answer
                // callback, and the form is then dismissed with Cancel.
                Ui.Answering((form, text) =>
                {
                    UltraGrid grid = Ui.Field<UltraGrid>(form, "UGJobProfitList");
                    profits = grid.Rows.Select(r => Convert.ToDecimal(r.Cells["利润"].Value)).ToArray();
                    total = ((frmConsolUnstuffingProfitStat)form).UTEProfit.Value;
                    Assert.Equal("利润分析", form.Text);
                    return DialogResult.Cancel;
                }, () => Ui.Click(f.UBProssif));
                // Profit is AR minus AP, each times its rate: a = 100 − 20 × 1.35 = 73 and b = −5,
                // so the total text is 73 − 5 = 68.00.
                Assert.Equal(new[] { 73m, -5m }, profits);
                Assert.Equal("68.00", total);
            });
        }

        [Fact]
        public void PrintSavesFirstAndWritesHeaderAndData()
        {
            Ui.Run(() =>
            {
                frmConsolUnstuffingMng f = EditorTests.Open("N");
                f.UTEContainerNo.Value = "PRINTCONT";
                ucUDDBPrint notice = Ui.Field<ucUDDBPrint>(f, "UDDBPrintFH");
                string path = null;
                // Printing an unsaved record saves it first: the first message is the save
                // message, and afterwards the row exists.
                var seen = Ui.Messages(() => path = notice.Print());
                Assert.Equal("保存成功！", seen[0]);
                Assert.Equal(1, Count("SELECT COUNT(*) FROM ConsolUnstuffing WHERE ConsolUnstuffingID = @id", "@id", f.id));
                // The file lands under the harness PrintFolder. It holds a [CslU] section with the
                // company, operator and branch values and the record's data, where the id is
                // followed by a tab.
                string text = File.ReadAllText(path);
                Assert.StartsWith(Ui.PrintFolder, path);
                Assert.Contains("[CslU]", text);
                Assert.Contains("CompanyName=RENRILIA", text);
                Assert.Contains("OperatorName=管理员", text);
                Assert.Contains("BranchShort=温哥华", text);
                Assert.Contains(f.id + "\t", text);
                Assert.Contains("PRINTCONT", text);

                // Once a job is added, printing the job list writes a [CslU1] section that
                // contains the job id.
                string job = NewJob(f);
                Ui.Messages(() => path = Ui.Field<ucUDDBPrint>(f, "UDDBPrintJobList").Print());
                text = File.ReadAllText(path);
                Assert.Contains("[CslU1]", text);
                Assert.Contains(job, text);
            });
        }
    }
}
