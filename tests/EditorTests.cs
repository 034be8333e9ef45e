/*
 * Opens and saves unstuffing records through the editor form. The tests check the defaults, the
 * switch from new to edit mode, and that saved fields reload intact. Open, Save and NewRecord are
 * shared with the job and list tests, which build their records through them.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using RENRILIA.Base.WinMain;
using RENRILIA.Cargo.WinCargoConsol;
using Xunit;

namespace RENRILIA.Tests
{
    public class EditorTests
    {
        /// <summary>
        /// Mode and id are set before Show so the form's load can use them: "N" starts a new
        /// record, and "M" with an id opens a saved one. DoEvents then runs the messages queued by
        /// showing the form before the test reads it.
        /// </summary>
        internal static frmConsolUnstuffingMng Open(string mode, string id = null)
        {
            frmConsolUnstuffingMng f = new frmConsolUnstuffingMng();
            f.mode = mode;
            f.id = id;
            f.Show();
            Application.DoEvents();
            return f;
        }

        internal static void Save(frmConsolUnstuffingMng f)
        {
            // Fails unless the save message is among the boxes the click opens; Messages answers
            // any question with Yes.
            Assert.Contains("保存成功！", Ui.Messages(() => Ui.Click(Ui.Field<UltraButton>(f, "UBSave"))));
        }

        /// <summary>A saved record, through the editor.</summary>
        internal static string NewRecord(string container = "CONT1")
        {
            // Saves a new record with the given container number, closes the editor and returns
            // the id. List tests pass a unique container so they can find their own row.
            frmConsolUnstuffingMng f = Open("N");
            f.UTEContainerNo.Value = container;
            Save(f);
            string id = f.id;
            f.Close();
            return id;
        }

        [Fact]
        public void NewRecordGetsDefaultsAndSaves()
        {
            Ui.Run(() =>
            {
                // A new record gets a CU id, creator ADMIN (the OperatorID in the harness
                // settings), status Normal, catalog Sea, a create date and no ETA.
                frmConsolUnstuffingMng f = Open("N");
                Assert.Equal("新增拆箱", f.Text);
                Assert.StartsWith("CU", f.id);
                Assert.Equal(f.id, f.UTEConsolUnstuffingID.Text);
                Assert.Equal("ADMIN", f.UCCreator.Value);
                Assert.Equal("Normal", f.UCConsolStatus.Value);
                Assert.Equal("Sea", f.UCJobCatalog.Value);
                Assert.Null(f.UDTEETA.Value);
                Assert.NotNull(f.UDTECreateDate.Value);
                f.UTEMBLNo.Value = "MBL-8";
                Save(f);
                // Saving switches the form to M and puts the id in its title.
                Assert.Equal("M", f.mode);
                Assert.Equal("拆箱：" + f.id, f.Text);
                Assert.Equal("MBL-8", Ui.Scalar("SELECT MasterBLNo FROM ConsolUnstuffing WHERE ConsolUnstuffingID = @id", "@id", f.id));
                Assert.Equal("Normal", Ui.Scalar("SELECT ConsolStatusID FROM ConsolUnstuffing WHERE ConsolUnstuffingID = @id", "@id", f.id));
            });
        }

        [Fact]
        public void SavedFieldsComeBack()
        {
            Ui.Run(() =>
            {
                frmConsolUnstuffingMng f = Open("N");
                f.UTEMBLNo.Value = "MBL-9";
                f.UTEContainerNo.Value = "TGHU1234567";
                f.UTECargoControlNo.Value = "CCN9";
                f.UCShipper.Value = "C1";
                f.UCConsignee.Value = "C1";
                f.UCTrucker.Value = "T1";
                f.UCWarehouse.Value = "W1";
                f.UTEWarehouseTel.Value = "777";
                f.UCPOL.Value = "SHA";
                f.UCPOD.Value = "YVR";
                f.UCPackType.Value = "CTN";
                f.UNEPieces.Value = 12;
                // The weight and volume boxes are checked against the labels a user sees beside
                // them.
                Assert.Equal("重量", Ui.LabelBefore(f.UNEGrossWeight));
                Assert.Equal("体积", Ui.LabelBefore(f.UNEMeasurement));
                f.UNEGrossWeight.Value = 345.5m;
                f.UNEMeasurement.Value = 6.25m;
                f.UDTEETA.Value = new DateTime(2026, 12, 1);
                f.UDTELastFreeDay.Value = new DateTime(2026, 12, 20);
                Save(f);
                string id = f.id;
                f.Close();

                frmConsolUnstuffingMng g = Open("M", id);
                Assert.Equal("拆箱：" + id, g.Text);
                Assert.Equal("MBL-9", g.UTEMBLNo.Text);
                Assert.Equal("TGHU1234567", g.UTEContainerNo.Text);
                Assert.Equal("CCN9", g.UTECargoControlNo.Text);
                // Combos keep the id as Value and show a seed row's text: C1 shows ACME, its short
                // name, and SHA shows its port name.
                Assert.Equal("C1", g.UCShipper.Value);
                Assert.Equal("ACME", g.UCShipper.Text);
                Assert.Equal("T1", g.UCTrucker.Value);
                Assert.Equal("W1", g.UCWarehouse.Value);
                Assert.Equal("777", g.UTEWarehouseTel.Text);
                Assert.Equal("上海", g.UCPOL.Text);
                Assert.Equal("YVR", g.UCPOD.Value);
                Assert.Equal("CTN", g.UCPackType.Value);
                // Numeric editors come back as doubles, even though ints and decimals were set.
                Assert.Equal(12d, g.UNEPieces.Value);
                Assert.Equal(345.5d, g.UNEGrossWeight.Value);
                Assert.Equal(6.25d, g.UNEMeasurement.Value);
                Assert.Equal(new DateTime(2026, 12, 1), g.UDTEETA.Value);
                Assert.Equal(new DateTime(2026, 12, 20), g.UDTELastFreeDay.Value);
                // ETD was never set, so it comes back null.
                Assert.Null(g.UDTEETD.Value);
                // Saving the reopened record updates the same row: the master bill changes and
                // there is still one row for the id.
                g.UTEMBLNo.Value = "MBL-9B";
                Save(g);
                Assert.Equal("MBL-9B", Ui.Scalar("SELECT MasterBLNo FROM ConsolUnstuffing WHERE ConsolUnstuffingID = @id", "@id", id));
                Assert.Equal(1L, Convert.ToInt64(Ui.Scalar("SELECT COUNT(*) FROM ConsolUnstuffing WHERE ConsolUnstuffingID = @id", "@id", id)));
            });
        }
    }
}
