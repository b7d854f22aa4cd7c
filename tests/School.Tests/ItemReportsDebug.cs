using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
namespace School.Tests
{
    [Collection("app")]
    public class ItemReportsDebug
    {
        readonly AppFixture fx;
        public ItemReportsDebug(AppFixture fx) { this.fx = fx; }
        T Get<T>(Form f, string name) => (T)f.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        [Fact]
        public void Dbg()
        {
            new ItemReportsTests(fx);
            var log = new StringWriter();
            EventHandler<System.Runtime.ExceptionServices.FirstChanceExceptionEventArgs> h = (s, e) => log.WriteLine("EXC: " + e.Exception.GetType().Name + ": " + e.Exception.Message);
            try { log.WriteLine(AppFixture.Query("EXEC select_itemsGroup_all_on_itemGroup 'IRCAT'").Rows.Count); } catch (Exception e) { log.WriteLine("P5 " + e.Message); }
            AppDomain.CurrentDomain.FirstChanceException += h;
            var f = fx.Open("ItemsTransactionReport", "menu");
            Get<ComboBox>(f, "cmbCommodity3").Text = "IRCOMM";
            Get<ComboBox>(f, "cmbItemGroup3").Text = "-Select One-";
            log.WriteLine("--- btnSearch3");
            Get<Button>(f, "btnSearch3").PerformClick();
            f.Close();
            var m = fx.Open("ItemMultiWiseReport", "sales");
            Get<ComboBox>(m, "cmbCommodity4").Text = "IRCOMM";
            Get<ComboBox>(m, "cmbInvFrom4").Text = "IR1401";
            Get<ComboBox>(m, "cmbInvTo4").Text = "IR1402";
            log.WriteLine("--- btnSearch4");
            Get<Button>(m, "btnSearch4").PerformClick();
            log.WriteLine("g4 rows " + Get<DataGridView>(m, "g4").RowCount);
            log.WriteLine("--- btnSearch7");
            Get<Button>(m, "btnSearch7").PerformClick();
            log.WriteLine("g7 rows " + Get<DataGridView>(m, "g7").RowCount);
            m.Close();
            AppDomain.CurrentDomain.FirstChanceException -= h;
            log.WriteLine(string.Join("\n", fx.Messages));
            File.WriteAllText("/tmp/gen14/dbg.txt", log.ToString());
        }
    }
}
