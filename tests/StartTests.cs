/*
 * Starts the application's main window and checks that it is an MDI container whose title shows
 * operator and branch, that it opens exactly one empty unstuffing list, and that startup has
 * loaded the operator row and lookup tables.
 */
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using RENRILIA.Base.AppControl;
using RENRILIA.Base.WinMain;
using RENRILIA.Cargo.WinCargoConsol;
using Xunit;

namespace RENRILIA.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsTheListInsideTheMainWindow()
        {
            Ui.Run(() =>
            {
                frmMain main = AppStart.CreateMainWindow();
                main.Show();
                // Pending window messages are processed so that work queued by Show finishes
                // before the checks.
                Application.DoEvents();
                Assert.True(main.IsMdiContainer);
                Assert.Contains("操作员：管理员", main.Text);
                Assert.Contains("分公司：温哥华", main.Text);
                frmConsolUnstuffingList list = main.MdiChildren.OfType<frmConsolUnstuffingList>().Single();
                Assert.Equal("拆箱列表", list.Text);
                UltraGrid grid = Ui.Field<UltraGrid>(list, "UGList");
                Assert.True(grid.DisplayLayout.Bands[0].Columns.Exists("ConsolUnstuffingID"));
                Assert.Equal(0, grid.Rows.Count);
                Assert.Equal("ADMIN", frmMain.rowOperator["OperatorID"]);
                // Each lookup table must already be in the shared in-memory DataSet, and the table
                // name is the failure message.
                foreach (string table in new[] { "Port", "JobCatalog", "FeeType", "MoneyType", "Branch", "Operator", "Coagent", "PackType", "HelperCode", "Vessel", "ConsolStatus" })
                    Assert.True(frmMain.memoryDB.Tables.Contains(table), table);
            });
        }
    }
}
