/*
 * Drives the consol unstuffing editor and the job form through their fields as a user would, and
 * checks what each shows, which message boxes appear and what reaches the database. Most tests
 * open the editor in mode "N", set a value or type text into a combo and leave it, then compare
 * the boxes' texts, the message texts that Ui.Messages returns and the rows that Ui.Scalar reads
 * back. Tests that set the IsVesselLimited parameter or delete an operator right put both back in
 * a finally block, so a failed assertion does not leave them changed. The last test goes from the
 * editor's New button to the job form, reopens that form in mode "M" and saves grid edits.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using RENRILIA.Base.WinMain;
using RENRILIA.Cargo.WinCargo;
using RENRILIA.Cargo.WinCargoConsol;
using Xunit;

namespace RENRILIA.Tests
{
    public class EditorFieldTests
    {
        /// <summary>Types text into a combo's edit box (which selects no item, unlike setting Text) and leaves it, as a user does: Leave, then Validating.</summary>
        private static System.Collections.Generic.List<string> TypeAndLeave(UltraCombo combo, string text, DialogResult confirm = DialogResult.Yes)
        {
            Ui.Field<TextBox>(combo, "textbox_ctrl").Text = text;
            return Ui.Messages(() =>
            {
                // Leave is raised before Validating, the order in which WinForms raises them when
                // focus moves away, so Validating handlers see whatever Leave has already done.
                Ui.Raise(combo, "OnLeave", EventArgs.Empty);
                Ui.Raise(combo, "OnValidating", new CancelEventArgs());
            }, confirm);
        }

        /// <summary>
        /// Writes the IsVesselLimited row of SysParm. The tests below show that with "1" an unknown
        /// vessel or voyage gets a question or a refusal, and with "0" it is added with no message.
        /// </summary>
        private static void SetVesselLimited(string value)
        {
            Ui.Scalar("UPDATE SysParm SET ParmValue = @v WHERE ParmName = 'IsVesselLimited'", "@v", value);
        }

        [Fact]
        public void ShipperAndConsigneeLabelsFillTheInfoBox()
        {
            Ui.Run(() =>
            {
                frmConsolUnstuffingMng f = EditorTests.Open("N");
                // Setting Value alone does not fill the info box; the label click does. The
                // expected text is four CRLF-joined lines: name, address, "TEL:" plus phone, and
                // "FAX:" plus fax.
                f.UCShipper.Value = "C1";
                Ui.Click(Ui.Field<UltraLabel>(f, "ULShipper"));
                Assert.Equal("ACME TRADING\r\n1 MAIN ST\r\nTEL:555-3\r\nFAX:555-4", f.UTEShipperInfo.Text);
                f.UCConsignee.Value = "C1";
                Ui.Click(Ui.Field<UltraLabel>(f, "ULConsignee"));
                // Both combos hold the same customer C1, so both boxes must show the same text.
                Assert.Equal(f.UTEShipperInfo.Text, f.UTEConsigneeInfo.Text);
            });
        }

        [Fact]
        public void TruckerAndWarehouseFillTheirContacts()
        {
            Ui.Run(() =>
            {
                frmConsolUnstuffingMng f = EditorTests.Open("N");
                Assert.Empty(TypeAndLeave(f.UCTrucker, "fasttruck"));
                Assert.Equal("JOE", f.UTETruckerContact.Text);
                Assert.Equal("666-1", f.UTETruckerTel.Text);
                Assert.Equal("666-2", f.UTETruckerFax.Text);
                Assert.Empty(TypeAndLeave(f.UCWarehouse, "BONDWH"));
                Assert.Equal("3 DOCK RD", f.UTEWarehouseAddress.Text);
                Assert.Equal("SL-77", f.UTEWarehouseCustomsNo.Text);
                Assert.Equal("777-1", f.UTEWarehouseTel.Text);
                Assert.Equal("777-2", f.UTEWarehouseFax.Text);
                EditorTests.Save(f);
                // The saved row is found by the id the form holds after Save.
                Assert.Equal("T1", Ui.Scalar("SELECT TruckerID FROM ConsolUnstuffing WHERE ConsolUnstuffingID = @id", "@id", f.id));
                Assert.Equal("SL-77", Ui.Scalar("SELECT WarehouseCustomsNo FROM ConsolUnstuffing WHERE ConsolUnstuffingID = @id", "@id", f.id));
            });
        }

        [Fact]
        public void VesselNotInListFollowsTheLimitAndTheRight()
        {
            Ui.Run(() =>
            {
                try
                {
                    SetVesselLimited("1");
                    frmConsolUnstuffingMng f = EditorTests.Open("N");
                    string name = Ui.Unique("VSL");
                    // The prompt reads "This vessel name is not in the system; add it?". Answering
                    // No clears the combo's text.
                    Assert.Equal(new[] { "系统中不存在该船名，要添加吗？" }, TypeAndLeave(f.UCVesselName, name, DialogResult.No));
                    Assert.Equal("", f.UCVesselName.Text);
                    // The same name answered Yes brings the "saved successfully" message. Value
                    // then becomes the new Vessel row's ID as a string, and Text keeps the typed
                    // name.
                    Assert.Contains("保存成功！", TypeAndLeave(f.UCVesselName, name));
                    object vesselID = Ui.Scalar("SELECT ID FROM Vessel WHERE DefCN = @n", "@n", name);
                    Assert.Equal(Convert.ToString(vesselID), f.UCVesselName.Value);
                    Assert.Equal(name, f.UCVesselName.Text);

                    // Without right MH21 the user is no longer asked. The message tells them to
                    // add the vessel in code table management, and the text is cleared.
                    Ui.Scalar("DELETE FROM OperatorRight WHERE OperatorID = 'ADMIN' AND RightID = 'MH21'");
                    Assert.Equal(new[] { "系统中不存在该船名，请在代码表管理中添加！" }, TypeAndLeave(f.UCVesselName, Ui.Unique("VSL")));
                    Assert.Equal("", f.UCVesselName.Text);

                    // The form is closed and a fresh one opened, so the new setting applies to a
                    // newly opened editor.
                    SetVesselLimited("0");
                    f.Close();
                    f = EditorTests.Open("N");
                    name = Ui.Unique("VSL");
                    // MH21 is still deleted here, yet with the limit off the name is added
                    // silently and its new ID becomes Value.
                    Assert.Empty(TypeAndLeave(f.UCVesselName, name));
                    Assert.Equal(Convert.ToString(Ui.Scalar("SELECT ID FROM Vessel WHERE DefCN = @n", "@n", name)), f.UCVesselName.Value);
                }
                finally
                {
                    // INSERT IGNORE makes re-adding the right harmless when the test failed before
                    // the DELETE and the row still exists.
                    SetVesselLimited("1");
                    Ui.Scalar("INSERT IGNORE INTO OperatorRight (OperatorID, RightID) VALUES ('ADMIN', 'MH21')");
                }
            });
        }

        [Fact]
        public void VoyageNotInListIsSavedAsHelperCode()
        {
            Ui.Run(() =>
            {
                try
                {
                    SetVesselLimited("1");
                    frmConsolUnstuffingMng f = EditorTests.Open("N");
                    string voyage = Ui.Unique("V");
                    // With the default Yes answer, two messages come in order: the question "This
                    // voyage is not in the system; add it?", then "saved successfully".
                    Assert.Equal(new[] { "系统中不存在该航次，要添加吗？", "保存成功！" }, TypeAndLeave(f.UCShippingLine, voyage));
                    // A voyage is stored as a helper code of type HCT002, not in a table of its
                    // own.
                    Assert.Equal("HCT002", Ui.Scalar("SELECT HelperCodeTypeID FROM HelperCode WHERE HelperCodeName = @n", "@n", voyage));
                    // The new code is also added to the in-memory HelperCode table exactly once,
                    // so the combo's list and the database agree.
                    Assert.Single(frmMain.memoryDB.Tables["HelperCode"].Select("HelperCodeName = '" + voyage + "'"));
                    string voyageID = Convert.ToString(Ui.Scalar("SELECT HelperCodeID FROM HelperCode WHERE HelperCodeName = @n", "@n", voyage));
                    Assert.Equal(voyageID, f.UCShippingLine.Value);
                    // Typing the same voyage again brings no message, because it is now in the
                    // list.
                    Assert.Empty(TypeAndLeave(f.UCShippingLine, voyage));
                    EditorTests.Save(f);
                    // The unstuffing row stores the voyage's HelperCodeID, not its name.
                    Assert.Equal(voyageID, Ui.Scalar("SELECT Voyage FROM ConsolUnstuffing WHERE ConsolUnstuffingID = @id", "@id", f.id));

                    Ui.Scalar("DELETE FROM OperatorRight WHERE OperatorID = 'ADMIN' AND RightID = 'MH27'");
                    // Without right MH27 the message points to helper code management instead, and
                    // the text is cleared.
                    Assert.Equal(new[] { "系统中不存在该航次，请在助记代码管理中添加！" }, TypeAndLeave(f.UCShippingLine, Ui.Unique("V")));
                    Assert.Equal("", f.UCShippingLine.Text);

                    SetVesselLimited("0");
                    f.Close();
                    f = EditorTests.Open("N");
                    voyage = Ui.Unique("V");
                    // With the limit off, the voyage is added silently even though MH27 is still
                    // missing.
                    Assert.Empty(TypeAndLeave(f.UCShippingLine, voyage));
                    Assert.Equal(Convert.ToString(Ui.Scalar("SELECT HelperCodeID FROM HelperCode WHERE HelperCodeName = @n", "@n", voyage)), f.UCShippingLine.Value);
                }
                finally
                {
                    SetVesselLimited("1");
                    Ui.Scalar("INSERT IGNORE INTO OperatorRight (OperatorID, RightID) VALUES ('ADMIN', 'MH27')");
                }
            });
        }

        [Fact]
        public void ManifestedFromAndToAreSavedAsHelperCodes()
        {
            Ui.Run(() =>
            {
                frmConsolUnstuffingMng f = EditorTests.Open("N");
                string from = Ui.Unique("FROM");
                string to = Ui.Unique("TO");
                // The default Yes answers any question these combos ask, and the limit is left as
                // it was.
                TypeAndLeave(f.UCManifestedFrom, from);
                TypeAndLeave(f.UCManifestedTo, to);
                // Each direction gets its own helper code type: HCT201 for from, HCT202 for to.
                Assert.Equal("HCT201", Ui.Scalar("SELECT HelperCodeTypeID FROM HelperCode WHERE HelperCodeName = @n", "@n", from));
                Assert.Equal("HCT202", Ui.Scalar("SELECT HelperCodeTypeID FROM HelperCode WHERE HelperCodeName = @n", "@n", to));
                Assert.Equal(Convert.ToString(Ui.Scalar("SELECT HelperCodeID FROM HelperCode WHERE HelperCodeName = @n", "@n", from)), f.UCManifestedFrom.Value);
                EditorTests.Save(f);
                f.Close();
                // Reopening in mode "M" with the saved id shows the names again, so the stored IDs
                // are mapped back to their texts.
                f = EditorTests.Open("M", f.id);
                Assert.Equal(from, f.UCManifestedFrom.Text);
                Assert.Equal(to, f.UCManifestedTo.Text);
            });
        }

        [Fact]
        public void PortPickersShowNamesAndFindPinyinInitials()
        {
            Ui.Run(() =>
            {
                frmConsolUnstuffingMng f = EditorTests.Open("N");
                // The port code column is hidden and only the name shows in the drop-down.
                Assert.True(f.UCPOL.DisplayLayout.Bands[0].Columns["PortID"].Hidden);
                Assert.False(f.UCPOL.DisplayLayout.Bands[0].Columns["PortName"].Hidden);
                Assert.Contains("上海", f.UCPOL.Items.Cast<object>().Select(Convert.ToString));
                // "sh" is built from the initials of the pinyin of 上海 (Shanghai). Leaving the
                // combo picks port SHA with no message and shows the Chinese name.
                Assert.Empty(TypeAndLeave(f.UCPOL, "sh"));
                Assert.Equal("SHA", f.UCPOL.Value);
                Assert.Equal("上海", f.UCPOL.Text);
                // "NB" gives NGB in the same way.
                TypeAndLeave(f.UCPOD, "NB");
                Assert.Equal("NGB", f.UCPOD.Value);
                // The in-memory Port table holds a TxtLetter value per port; for YVR it is "WGH".
                Assert.Equal("WGH", frmMain.memoryDB.Tables["Port"].Select("PortID = 'YVR'")[0]["TxtLetter"]);
            });
        }

        [Fact]
        public void CloseAndNumbersSelectedOnEnter()
        {
            Ui.Run(() =>
            {
                frmConsolUnstuffingMng f = EditorTests.Open("N");
                f.UNEGrossWeight.Value = 123.5m;
                Ui.Raise(f.UNEGrossWeight, "OnEnter", EventArgs.Empty);
                // Entering the numeric editor selects all of its text.
                Assert.Equal(f.UNEGrossWeight.Text.Length, f.UNEGrossWeight.SelectionLength);
                // The selection is cleared first, so a full selection afterwards can come only
                // from the click.
                f.UNEPieces.Select(0, 0);
                Ui.Raise(f.UNEPieces, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
                Assert.Equal(f.UNEPieces.Text.Length, f.UNEPieces.SelectionLength);
                Ui.Click(Ui.Field<UltraButton>(f, "UBClose"));
                // The Close button disposes the form rather than only hiding it.
                Assert.True(f.IsDisposed);
            });
        }

        [Fact]
        public void JobFormShowsAndSavesTheJob()
        {
            Ui.Run(() =>
            {
                frmConsolUnstuffingMng f = EditorTests.Open("N");
                Ui.Messages(() => Ui.Click(f.UBNew));
                // Single also checks that the New button opened exactly one job form.
                frmJobMng job = Application.OpenForms.OfType<frmJobMng>().Single();
                // A goods row with Piece 3 and pack CTN is written straight to the database, so
                // the reopened form has to load it.
                Ui.Scalar("INSERT INTO JobGoods (JobID, Piece, PackTypeID) VALUES (@j, 3, 'CTN')", "@j", job.id);
                string id = job.id;
                job.Close();

                job = new frmJobMng();
                job.mode = "M";
                job.id = id;
                job.Show();
                UltraGrid goods = Ui.Field<UltraGrid>(job, "UGJobGoods");
                Assert.Equal(3m, goods.Rows[0].Cells["Piece"].Value);
                // The pack cell holds CTN but shows 纸箱 (carton), its display text.
                Assert.Equal("纸箱", goods.Rows[0].Cells["PackTypeID"].Text);
                job.UTEHouseBLNo.Value = "HBL-26";
                job.UCCustomsBroker.Value = "B1";
                goods.Rows[0].Cells["Piece"].Value = 5m;
                Button addRow = Ui.AddRowButton(goods);
                Assert.True(addRow.Visible);
                Ui.Click(addRow);
                Ui.Pick(goods, 1, "PackTypeID", "托盘");
                Assert.Contains("保存成功！", Ui.Messages(() => Ui.Click(Ui.Field<UltraButton>(job, "UBSave"))));
                Assert.Equal("HBL-26", Ui.Scalar("SELECT HouseBLNo FROM Job WHERE JobID = @j", "@j", id));
                Assert.Equal("B1", Ui.Scalar("SELECT CustomsBrokerID FROM Job WHERE JobID = @j", "@j", id));
                // The edited Piece is saved onto the existing CTN row rather than into a new row.
                Assert.Equal(5m, Convert.ToDecimal(Ui.Scalar("SELECT Piece FROM JobGoods WHERE JobID = @j AND PackTypeID = 'CTN'", "@j", id)));
                Assert.Equal(1L, Convert.ToInt64(Ui.Scalar("SELECT COUNT(*) FROM JobGoods WHERE JobID = @j AND PackTypeID = 'PLT'", "@j", id)));
                Ui.Click(Ui.Field<UltraButton>(job, "UBClose"));
                Assert.True(job.IsDisposed);
            });
        }
    }
}
