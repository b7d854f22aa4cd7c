using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace School.Tests
{
    /// <summary>Drives a form as a user does, shared by the test classes (<c>using static School.Tests.Ui;</c>).</summary>
    public static class Ui
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>A field of the form (control, column constant, state), or else a control found by name.</summary>
        public static T Get<T>(Form f, string name)
        {
            var field = f.GetType().GetField(name, Any);
            return field != null ? (T)field.GetValue(f) : (T)(object)f.Controls.Find(name, true).Single();
        }

        /// <summary>Clicks a button with its tab page shown first (Mono's PerformClick does nothing on a hidden page).</summary>
        public static void Click(Form f, string button) => Click(Get<Button>(f, button));

        public static void Click(Button b)
        {
            for (Control c = b; c != null; c = c.Parent)
                if (c is TabPage page && page.Parent is TabControl tabs) tabs.SelectedTab = page;
            Application.DoEvents();
            b.PerformClick();
            Application.DoEvents();
        }

        /// <summary>Runs a step where dates are written month first (en-US), as on such a machine.</summary>
        public static void MonthFirst(Action step)
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            try { step(); }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
        }

        public static void Text(Form f, string control, string text) { Get<Control>(f, control).Text = text; Application.DoEvents(); }

        public static void Pick(Form f, string combo, string text) { Get<ComboBox>(f, combo).Text = text; Application.DoEvents(); }

        /// <summary>Shows a tab page of the form's tabControl1.</summary>
        public static void Tab(Form f, string page)
        {
            var p = Get<TabPage>(f, page);
            ((TabControl)p.Parent).SelectedTab = p;
            Application.DoEvents();
        }

        /// <summary>Calls a handler or method of the form by name.</summary>
        public static object Call(Form f, string method, params object[] args)
        {
            var r = f.GetType().GetMethod(method, Any).Invoke(f, args);
            Application.DoEvents();
            return r;
        }

        /// <summary>Makes a cell current and raises the grid's handler for it, as a click does.</summary>
        public static void CellClick(Form f, string grid, string handler, int row, int col)
        {
            var g = Get<DataGridView>(f, grid);
            g.CurrentCell = g.Rows[row].Cells[col].Visible ? g.Rows[row].Cells[col] : g.Rows[row].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            Call(f, handler, g, new DataGridViewCellEventArgs(col, row));
        }

        public static string Cell(DataGridView g, int row, int col) => Convert.ToString(g.Rows[row].Cells[col].Value);

        /// <summary>The first row whose cell in column c reads v.</summary>
        public static int RowOf(DataGridView g, int c, string v) => Enumerable.Range(0, g.RowCount).First(r => Cell(g, r, c) == v);

        /// <summary>The text drawn on a PDF's pages, as their decompressed content streams (read from its bytes).</summary>
        public static string PdfText(string path)
        {
            var r = new iTextSharp.text.pdf.PdfReader(File.ReadAllBytes(path));
            return string.Concat(Enumerable.Range(1, r.NumberOfPages).Select(p => System.Text.Encoding.ASCII.GetString(r.GetPageContent(p))));
        }

        /// <summary>The cells of an .xls file's first sheet, row by row, each followed by '|'.</summary>
        public static string XlsText(string path)
        {
            using (var x = File.OpenRead(path))
            {
                var sh = new NPOI.HSSF.UserModel.HSSFWorkbook(x).GetSheetAt(0);
                return string.Concat(Enumerable.Range(0, sh.LastRowNum + 1).Select(sh.GetRow).Where(r => r != null).SelectMany(r => r.Cells).Select(c => c + "|"));
            }
        }

        public static string S(string sql) => Convert.ToString(AppFixture.Scalar(sql));

        /// <summary>Runs SQL on a connection of the test's own (seeding, cleaning up).</summary>
        public static void Exec(string sql)
        {
            using (var c = new SqlConnection(DbModule.con.ConnectionString))
            {
                c.Open();
                new SqlCommand(sql, c).ExecuteNonQuery();
            }
        }

        /// <summary>Runs act on the visible form of type T that the code opens modally (an open MDI child of that
        /// type aside), then closes it unless told not to.</summary>
        public static Timer OnDialog<T>(Action<T> act, bool close = true) where T : Form
        {
            var t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                var d = Application.OpenForms.OfType<T>().OrderByDescending(x => x.Modal).FirstOrDefault(x => x.Visible);
                if (d == null) return;
                t.Stop();
                act(d);
                if (close && !d.IsDisposed) d.Close();
            };
            t.Start();
            return t;
        }
    }
}
