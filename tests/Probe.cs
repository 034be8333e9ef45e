using System;
using System.IO;
using System.Windows.Forms;
using Xunit;
namespace RENRILIA.Tests
{
    public class Probe
    {
        [Fact]
        public void Shot()
        {
            Ui.Run(() =>
            {
                var f = new RENRILIA.Cargo.WinCargoConsol.frmConsolUnstuffingMng();
                var w = new StringWriter();
                Action<string> dump = (s) => {
                  w.WriteLine(s + " form " + f.ClientSize + " scale " + f.AutoScaleDimensions + " cur " + f.CurrentAutoScaleDimensions);
                  foreach (var n in new[]{"ultraTabControl1","ultraTabPageControl1","ultraTabPageControl2","UGFeePayout","UGConsolUnstuffingJob","UBNew","ultraButton1"}) {
                    var c = Ui.Field<Control>(f, n); w.WriteLine(n + " " + c.Bounds + " " + c.Anchor + " parent " + (c.Parent==null?"-":c.Parent.Name));
                  }};
                dump("ctor");
                f.mode = "N"; f.Show(); Application.DoEvents();
                dump("shown");
                File.WriteAllText("/tmp/probe.txt", w.ToString());
            });
        }
    }
}
