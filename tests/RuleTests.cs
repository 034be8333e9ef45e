/*
 * Tests value helpers, initials conversion, ID generation and the unstuffing editor's save path,
 * and checks each save by counting rows with parameterised SQL keyed on the form's id.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using LHHComLib.StringPro;
using RENRILIA.Base.Common;
using RENRILIA.Cargo.Base;
using RENRILIA.Cargo.WinCargoConsol;
using Xunit;

namespace RENRILIA.Tests
{
    public class RuleTests
    {
        [Fact]
        public void EmptyValuesCountAsZeroAndRoundingIsHalfUp()
        {
            // Null, DBNull and empty inputs are expected to read as 0 or an empty string rather
            // than throw.
            Assert.Equal(0, GHelper.GetDBInt(DBNull.Value));
            Assert.Equal(0, GHelper.GetDBInt(""));
            Assert.Equal(0m, GHelper.GetDBDecimal(null));
            Assert.Equal(3, GHelper.GetDBInt("3"));
            Assert.Equal("", GHelper.GetDBString(DBNull.Value));
            // Midpoints round away from zero: 0.125 to two places gives 0.13 and -0.125 gives
            // -0.13, not the even neighbour.
            Assert.Equal(0.13m, GHelper.Round(0.125m, 2));
            Assert.Equal(-0.13m, GHelper.Round(-0.125m, 2));
        }

        [Fact]
        public void HeadSpellKeepsLettersAndDigitsAndDropsTheRest()
        {
            Assert.Equal("SH", hzletter.hz2py.convert2HeadSpell("上海"));
            // Lowercase letters come out upper case, digits stay and the space is dropped, giving
            // four characters.
            Assert.Equal("A1XG", hzletter.hz2py.convert2HeadSpell("a1 香港"));
            Assert.Equal("", hzletter.hz2py.convert2HeadSpell(null));
        }

        [Fact]
        public void NewIdsAreUniqueAndCounted()
        {
            Ui.Run(() =>
            {
                string a = WSLayer.NewConsolUnstuffingID();
                string b = WSLayer.NewConsolUnstuffingID();
                // The text after the first six characters is a counter, so two calls in a row must
                // give consecutive numbers.
                Assert.Equal(long.Parse(a.Substring(6)) + 1, long.Parse(b.Substring(6)));
                string job = WSLayer.NewJobID("JobID", "VAN", new DateTime(2027, 3, 1));
                // The prefix is the given code followed by the two-digit year and month, so March
                // 2027 gives 2703.
                Assert.StartsWith("VAN2703", job);
                Assert.NotEqual(job, WSLayer.NewJobID("JobID", "VAN", new DateTime(2027, 3, 1)));
            });
        }

        [Fact]
        public void DeletedFeeRowsAreDeletedOnSave()
        {
            Ui.Run(() =>
            {
                frmConsolUnstuffingMng f = EditorTests.Open("N");
                Button addRow = Ui.AddRowButton(f.UGFeePayout);
                Ui.Click(addRow);
                Ui.Click(addRow);
                EditorTests.Save(f);
                // Each added fee row is stored as one ConsolUnstuffingBalance row for this form's
                // id.
                Assert.Equal(2L, Convert.ToInt64(Ui.Scalar("SELECT COUNT(*) FROM ConsolUnstuffingBalance WHERE ConsolUnstuffingID = @id", "@id", f.id)));
                ((System.Data.DataView)f.UGFeePayout.DataSource)[0].Delete();
                // Deleting row 0 of the grid's DataView must remove its stored row on the next
                // save, leaving one.
                EditorTests.Save(f);
                Assert.Equal(1L, Convert.ToInt64(Ui.Scalar("SELECT COUNT(*) FROM ConsolUnstuffingBalance WHERE ConsolUnstuffingID = @id", "@id", f.id)));
            });
        }

        [Fact]
        public void AFailedSaveSaysSoAndIsRecorded()
        {
            Ui.Run(() =>
            {
                frmConsolUnstuffingMng f = EditorTests.Open("N");
                // An 80-character value is expected to make the save fail, with the logged error
                // naming MasterBLNo.
                f.UTEMBLNo.Value = new string('X', 80);
                Assert.Equal(new[] { "保存失败！" }, Ui.Messages(() => Ui.Click(Ui.Field<UltraButton>(f, "UBSave"))));
                Assert.Equal("N", f.mode);
                Assert.Equal(0L, Convert.ToInt64(Ui.Scalar("SELECT COUNT(*) FROM ConsolUnstuffing WHERE ConsolUnstuffingID = @id", "@id", f.id)));
                Assert.Contains("MasterBLNo", Convert.ToString(Ui.Scalar("SELECT ExceptionText FROM ExceptionLog ORDER BY ExceptionLogID DESC LIMIT 1")));
            });
        }
    }
}
