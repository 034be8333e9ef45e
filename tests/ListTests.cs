/*
 * Drives the unstuffing list window inside the main MDI window. The tests cover querying by
 * number, time and void state, opening records, exporting, column settings and closing. Each test
 * builds its records through EditorTests.NewRecord with a unique container number, so rows from
 * other runs in the same database do not disturb the exact-match checks. OpenList makes a fresh
 * main window and returns its only list child. Query sets the search options, clicks query and
 * reads the ids from the grid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using LHHComLib;
using RENRILIA.Base.AppControl;
using RENRILIA.Base.WinMain;
using RENRILIA.Cargo.Base;
using RENRILIA.Cargo.WinCargoConsol;
using Xunit;

namespace RENRILIA.Tests
{
    public class ListTests
    {
        private static frmConsolUnstuffingList OpenList(out frmMain main)
        {
            // Showing the main window opens the list as an MDI child; Single fails unless there is
            // exactly one.
            main = AppStart.CreateMainWindow();
            main.Show();
            Application.DoEvents();
            return main.MdiChildren.OfType<frmConsolUnstuffingList>().Single();
        }

        private static UltraGrid Grid(frmConsolUnstuffingList list)
        {
            return Ui.Field<UltraGrid>(list, "UGList");
        }

        private static List<string> Query(frmConsolUnstuffingList list, int numberManner, string number)
        {
            // numberManner selects what the text is matched against: the tests use 0 for the
            // record id and 1 for the container number, and expect 2 to match the container number
            // to nothing.
            Ui.Field<OptionSet>(list, "UOSNumberManner").CheckedIndex = numberManner;
            Ui.Field<UltraTextEditor>(list, "UTENumber").Value = number;
            Ui.Click(Ui.Field<UltraButton>(list, "UBQuery"));
            return Grid(list).Rows.Select(r => (string)r.Cells["ConsolUnstuffingID"].Value).ToList();
        }

        [Fact]
        public void QueryFiltersByNumberTimeAndVoid()
        {
            Ui.Run(() =>
            {
                string container = Ui.Unique("TC");
                string id = EditorTests.NewRecord(container);
                string other = EditorTests.NewRecord(Ui.Unique("TC"));
                frmMain main;
                frmConsolUnstuffingList list = OpenList(out main);

                Assert.Equal(new[] { id }, Query(list, 0, id));
                Assert.Equal(new[] { id }, Query(list, 1, container));
                // A container number searched with manner 2 finds nothing. A value with quotes and
                // an always-true clause finds nothing either.
                Assert.Empty(Query(list, 2, container));
                Assert.Empty(Query(list, 1, "X' OR '1'='1"));

                OptionSet time = Ui.Field<OptionSet>(list, "UOSTimeManner");
                Panel dates = Ui.Field<Panel>(list, "PNLTime");
                // Time manner 1 enables the date panel and 0 disables it. A range of just today
                // includes the new record; a range ending yesterday excludes it.
                time.CheckedIndex = 1;
                Assert.True(dates.Enabled);
                Ui.Field<DateTimeEditor>(list, "UDTEBeginDate").Value = DateTime.Today;
                Ui.Field<DateTimeEditor>(list, "UDTEEndDate").Value = DateTime.Today;
                Assert.Equal(new[] { id }, Query(list, 1, container));
                Ui.Field<DateTimeEditor>(list, "UDTEEndDate").Value = DateTime.Today.AddDays(-1);
                Assert.Empty(Query(list, 1, container));
                time.CheckedIndex = 0;
                Assert.False(dates.Enabled);

                // A voided record drops out of the results until the include-disabled box is
                // checked. After sorting by the container column it is drawn DarkGray.
                WSLayer.DisableConsolUnstuffing(id);
                Assert.Empty(Query(list, 1, container));
                Ui.Field<UltraCheckEditor>(list, "UCEIncludeDisabled").Checked = true;
                Assert.Equal(new[] { id }, Query(list, 1, container));
                Ui.ClickHeader(Grid(list), "集装箱号");
                Assert.Equal(Color.DarkGray, Grid(list).Rows[0].Appearance.BackColor);
                // An empty number with manner 0 lists the other record too.
                Assert.Contains(other, Query(list, 0, ""));
            });
        }

        [Fact]
        public void NewRecordAppearsInTheList()
        {
            Ui.Run(() =>
            {
                frmMain main;
                frmConsolUnstuffingList list = OpenList(out main);
                // The list opens the editor as an MDI child in N mode. After its save, the list
                // grid already holds the new id without a new query.
                Ui.Click(Ui.Field<UltraButton>(list, "UBNew"));
                frmConsolUnstuffingMng editor = main.MdiChildren.OfType<frmConsolUnstuffingMng>().Single();
                Assert.Equal("N", editor.mode);
                EditorTests.Save(editor);
                Assert.Contains(Grid(list).Rows, r => (string)r.Cells["ConsolUnstuffingID"].Value == editor.id);
            });
        }

        [Fact]
        public void ViewOpensTheSelectedRecord()
        {
            Ui.Run(() =>
            {
                string container = Ui.Unique("TC");
                string id = EditorTests.NewRecord(container);
                frmMain main;
                frmConsolUnstuffingList list = OpenList(out main);
                UltraButton view = Ui.Field<UltraButton>(list, "UBModify");
                // Modify with no active row only shows a message.
                Assert.Equal(new[] { "请选择要修改的拆箱！" }, Ui.Messages(() => Ui.Click(view)));

                Query(list, 1, container);
                UltraGrid grid = Grid(list);
                grid.ActiveRow = grid.Rows[0];
                Ui.Click(view);
                frmConsolUnstuffingMng editor = main.MdiChildren.OfType<frmConsolUnstuffingMng>().Single();
                Assert.Equal("M", editor.mode);
                Assert.Equal(id, editor.UTEConsolUnstuffingID.Text);
                editor.Close();

                // Double-clicking cell (column 1, row 0) of the inner DataGridView opens the same
                // record.
                Ui.Raise(Ui.Rows(grid), "OnCellDoubleClick", new DataGridViewCellEventArgs(1, 0));
                Assert.Equal(id, main.MdiChildren.OfType<frmConsolUnstuffingMng>().Single().id);
            });
        }

        [Fact]
        public void ExportWritesVisibleColumnsAndRows()
        {
            Ui.Run(() =>
            {
                string container = Ui.Unique("TC");
                EditorTests.NewRecord(container);
                frmMain main;
                frmConsolUnstuffingList list = OpenList(out main);
                Query(list, 1, container);
                string folder = Path.Combine(Path.GetTempPath(), Ui.Unique("export"));
                Directory.CreateDirectory(folder);
                // The current directory is switched to an empty folder so the save dialog writes
                // there; finally restores it.
                string before = Environment.CurrentDirectory;
                Environment.CurrentDirectory = folder;
                try
                {
                    // The box titled 导出 is answered by clicking its Save button, which closes it,
                    // hence None; other boxes get OK.
                    Ui.Answering((f, text) =>
                    {
                        if (text == "导出")
                            Ui.Click(f.Controls.OfType<Button>().Single(b => b.Text == "Save"));
                        return text == "导出" ? DialogResult.None : DialogResult.OK;
                    }, () => Ui.Click(Ui.Field<UltraButton>(list, "UBExport")));
                }
                finally
                {
                    Environment.CurrentDirectory = before;
                }
                string[] lines = File.ReadAllLines(Path.Combine(folder, "拆箱列表.csv"));
                // The file holds a header line with the column titles and one line for the record,
                // with its status written as 正常.
                Assert.Equal(2, lines.Length);
                Assert.Contains("集装箱号", lines[0]);
                Assert.Contains(container, lines[1]);
                Assert.Contains("正常", lines[1]);
            });
        }

        [Fact]
        public void SettingsHideColumnsAndLayoutIsKept()
        {
            Ui.Run(() =>
            {
                frmMain main;
                frmConsolUnstuffingList list = OpenList(out main);
                List<string> legend = new List<string>();
                // In the settings box the container column is unchecked, and the DarkGray swatch
                // must be present (First throws otherwise). The label texts are collected for the
                // legend check.
                Ui.Answering((f, text) =>
                {
                    CheckedListBox columns = f.Controls.OfType<CheckedListBox>().Single();
                    columns.SetItemChecked(columns.Items.IndexOf("集装箱号"), false);
                    Label swatch = f.Controls.OfType<Label>().First(l => l.BackColor == Color.DarkGray);
                    legend.AddRange(f.Controls.OfType<Label>().Select(l => l.Text));
                    return DialogResult.OK;
                }, () => Ui.Click(Ui.Field<UltraButton>(list, "UBSet")));
                Assert.Contains("已作废的拆箱", legend);
                Assert.True(Grid(list).DisplayLayout.Bands[0].Columns["集装箱号"].Hidden);

                // Raising Leave after the width change is the step that lets the hidden column and
                // the width of 151 survive closing and reopening the main window.
                Grid(list).DisplayLayout.Bands[0].Columns["船名"].Width = 151;
                Ui.Raise(Grid(list), "OnLeave", EventArgs.Empty);
                main.Close();

                list = OpenList(out main);
                Assert.True(Grid(list).DisplayLayout.Bands[0].Columns["集装箱号"].Hidden);
                Assert.Equal(151, Grid(list).DisplayLayout.Bands[0].Columns["船名"].Width);
                // The column is shown again and Leave is raised, so the kept layout has it visible
                // once more.
                Grid(list).DisplayLayout.Bands[0].Columns["集装箱号"].Hidden = false;
                Ui.Raise(Grid(list), "OnLeave", EventArgs.Empty);
            });
        }

        [Fact]
        public void CloseClosesTheList()
        {
            Ui.Run(() =>
            {
                frmMain main;
                frmConsolUnstuffingList list = OpenList(out main);
                Ui.Click(Ui.Field<UltraButton>(list, "UBClose"));
                // The close button disposes the list form.
                Assert.True(list.IsDisposed);
            });
        }
    }
}
