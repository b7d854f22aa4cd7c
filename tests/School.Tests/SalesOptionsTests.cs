/*
 * Drives the SalesOptions and SalesOptionsHidden forms through the shared app fixture, then checks
 * what their buttons save. Each test sets controls by field name and clicks a button, then checks
 * three things: the registryTable rows, the appSettings in the config file and the messages the
 * fixture collected. The constructor snapshots every appSettings pair and every fentry/entryValue
 * row before the test touches them. It also moves the working directory into a fresh temp folder,
 * so the printer batch files a save writes can be found there. Dispose undoes this: it restores
 * the directory, closes open MDI children, and writes back only the settings and registry rows
 * whose value now differs from the snapshot.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;
using static School.Tests.Ui;

namespace School.Tests
{
    /// <summary>Issue 7: the store's sales and printing settings (SalesOptions) and the hidden switches
    /// (SalesOptionsHidden). Each test puts back the app settings and registryTable rows it changed.</summary>
    [Collection("app")]
    public class SalesOptionsTests : IDisposable
    {
        /// <summary>
        /// Shared fixture; its Messages list is what the tests compare after each click.
        /// </summary>
        readonly AppFixture fx;
        /// <summary>
        /// Snapshot of the config file's appSettings, taken before any test step; Dispose compares
        /// the file against it key by key.
        /// </summary>
        readonly Dictionary<string, string> settings;
        /// <summary>
        /// Snapshot of every registryTable row as fentry and entryValue, restored row by row in
        /// Dispose.
        /// </summary>
        readonly DataTable registry;
        /// <summary>
        /// Field initializers run before the constructor body, so cwd holds the directory from
        /// before the switch to the temp folder.
        /// </summary>
        readonly string cwd = Environment.CurrentDirectory, dir;

        public SalesOptionsTests(AppFixture fx)
        {
            this.fx = fx;
            // The fixture is shared by the whole collection, so earlier tests' messages are
            // dropped here and each assertion sees only this test's.
            fx.Messages.Clear();
            settings = Settings();
            registry = AppFixture.Query("SELECT fentry, entryValue FROM registryTable");
            dir = AppFixture.NewTempDir("so");
            Environment.CurrentDirectory = dir;   // the .bat files are written here
        }

        public void Dispose()
        {
            // Restored first so later tests in the collection don't write their batch files into
            // this test's temp folder.
            Environment.CurrentDirectory = cwd;
            // MdiChildren returns an array, so closing forms inside the loop does not disturb the
            // iteration.
            foreach (var f in fx.Main.MdiChildren) f.Close();
            // Reread from the file because in-memory config holds the values first read; only
            // changed keys are written back, and keys added during the test stay.
            var file = Settings();
            foreach (var kv in settings)
                if (file[kv.Key] != kv.Value) DbModule.UpdateAppSettings(kv.Key, kv.Value);
            // Grouped case-insensitively with the first value kept, so fentry rows that differ
            // only in case, such as "collectTax" and "COLLECTTAX", fold into one key instead of
            // making ToDictionary throw.
            var now = AppFixture.Query("SELECT fentry, entryValue FROM registryTable").Rows.Cast<DataRow>()
                .GroupBy(r => r[0].ToString(), StringComparer.OrdinalIgnoreCase).ToDictionary(g => g.Key, g => g.First()[1].ToString(), StringComparer.OrdinalIgnoreCase);
            // Set updates every row matching the fentry, so one call restores all rows of that
            // entry.
            foreach (DataRow r in registry.Rows)
                if (now[r[0].ToString()] != r[1].ToString()) Set(r[0].ToString(), r[1].ToString());
        }

        /// <summary>
        /// Runs an UPDATE only, so an fentry with no row stays absent.
        /// </summary>
        static void Set(string fentry, string value) =>
            AppFixture.Query("UPDATE registryTable SET entryValue='" + value + "' WHERE fentry='" + fentry + "'");
        /// <summary>
        /// The ?. yields a null string when the scalar comes back null.
        /// </summary>
        static string Entry(string fentry) => AppFixture.Scalar("SELECT entryValue FROM registryTable WHERE fentry='" + fentry + "'")?.ToString();
        /// <summary>The app settings as the config file holds them. Mono's ConfigurationManager keeps the
        /// values it read first (its RefreshSection reloads nothing), so what a save wrote is read from the file.</summary>
        static Dictionary<string, string> Settings() =>
            XDocument.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile).Root.Element("appSettings").Elements("add")
                .ToDictionary(e => (string)e.Attribute("key"), e => (string)e.Attribute("value"));
        /// <summary>
        /// Parses the file on each call, so it sees what a save has just written.
        /// </summary>
        static string App(string key) => Settings()[key];
        /// <summary>
        /// Reads ConfigurationManager's in-memory values, which are what the form shows when it
        /// loads.
        /// </summary>
        static string Loaded(string key) => ConfigurationManager.AppSettings[key];
        /// <summary>
        /// DoEvents lets the tab-change handling run before the test touches controls on that page.
        /// </summary>
        static void Page(Form f, string page) { var t = Get<TabControl>(f, "tabControl1"); t.SelectedTab = (TabPage)t.Controls[page]; Application.DoEvents(); }

        [Fact]
        public void Load_fills_the_settings_from_registry_and_config()
        {
            // Registry values are set before opening because the form reads them when it loads;
            // "C" is expected to select optItemCode2Product.
            Set("collectTax", "1"); Set("taxBillCaption1", "GST INVOICE"); Set("productListOnCNBM", "C"); Set("dfCustomerLetter", "K");
            var f = fx.Open("SalesOptions", "menu");
            Assert.True(Get<CheckBox>(f, "chkCollectTax").Checked);
            Assert.Equal("GST INVOICE", Get<TextBox>(f, "txttaxBillCaption1").Text);
            Assert.True(Get<RadioButton>(f, "optItemCode2Product").Checked);
            // Config-driven boxes are compared with the loaded values, not constants, so the test
            // holds whatever the config file contains.
            Assert.Equal(Loaded("topMarginw"), Get<TextBox>(f, "txtTopMarginw").Text);
            Assert.Equal("K", Get<ComboBox>(f, "cmbLetter3").Text);   // set at the end of the config block
            Assert.Equal(Loaded("showTaxRateInOp") == "1", Get<CheckBox>(f, "chkShowTaxeRateInOp").Checked);
            Assert.Empty(fx.Messages);
        }

        [Fact]
        public void Ok_saves_store_and_print_settings_and_writes_the_printer_batch_files()
        {
            // Starts from "0" so ticking the box is a real change that the save must write.
            Set("collectTax", "0");
            var f = fx.Open("SalesOptions", "menu");
            Get<CheckBox>(f, "chkCollectTax").Checked = true;
            Get<ComboBox>(f, "cmbFontName2").Text = "Courier";
            Get<TextBox>(f, "txtRateWidth").Text = "9";
            Get<RadioButton>(f, "optWindows").Checked = true;
            Get<TextBox>(f, "txtPrinterPort").Text = "LPT2";
            Get<Button>(f, "cmdOk").PerformClick();
            // A single "OK.." means the whole save, including the batch files, went through with
            // no error message.
            Assert.Equal(new[] { "OK.." }, fx.Messages);
            Assert.Equal("1", Entry("collectTax"));
            Assert.Equal("Courier", Entry("captionFontName"));
            Assert.Equal("9", App("rateWidth"));
            Assert.Equal("W", App("salesPrintInDwp"));
            Assert.Equal("LPT2", App("printerPort"));
            // pbat.bat holds one Copy line: the printing media folder plus printOutDoc.Prn sent to
            // the new port; Trim drops any line ending.
            Assert.Equal("Copy " + App("printingMedia") + "printOutDoc.Prn LPT2", File.ReadAllText(Path.Combine(dir, "pbat.bat")).Trim());
            // NetSet.bat maps the chosen port to a UNC share, which begins with two backslashes.
            Assert.StartsWith("Net Use LPT2: \\\\", File.ReadAllText(Path.Combine(dir, "NetSet.bat")));
        }

        // Issue 27.6: the report content size and bold reach the registry entries the reports read.
        [Fact]
        public void Ok_saves_report_content_size_and_bold_for_the_reports()
        {
            var f = fx.Open("SalesOptions", "menu");
            Get<TextBox>(f, "txtFontSize4").Text = "14";
            Get<CheckBox>(f, "chkContentBold4").Checked = true;
            Get<Button>(f, "cmdOk").PerformClick();
            Assert.Equal("14", Entry("reportContentSize"));
            Assert.Equal("1", Entry("reportContentBold"));
        }

        [Fact]
        public void Ok_reports_a_printer_batch_file_it_cannot_write()
        {
            // A folder at the file's path makes writing pbat.bat fail, and the single message must
            // name that file.
            Directory.CreateDirectory(Path.Combine(dir, "pbat.bat"));   // taken by a folder
            var f = fx.Open("SalesOptions", "menu");
            Get<TextBox>(f, "txtPrinterPort").Text = "LPT2";
            Get<Button>(f, "cmdOk").PerformClick();
            Assert.Contains("pbat.bat", fx.Messages.Single());
        }

        [Fact]
        public void Ok_with_media_and_port_unchanged_leaves_pbat_alone()
        {
            // Saving with defaults leaves media and port as loaded, so no pbat.bat appears in the
            // temp folder.
            var f = fx.Open("SalesOptions", "menu");
            Get<Button>(f, "cmdOk").PerformClick();
            Assert.Equal(new[] { "OK.." }, fx.Messages);
            Assert.False(File.Exists(Path.Combine(dir, "pbat.bat")));
        }

        [Fact]
        public void Ok_refuses_a_share_not_in_pc_printer_form()
        {
            var f = fx.Open("SalesOptions", "menu");
            string share = App("printerShare");
            // "printer" has no backslash, so it is not in PC\Printer form; the stored share and
            // pbat.bat must stay untouched.
            Get<TextBox>(f, "txtPrintShareName").Text = "printer";
            Get<TextBox>(f, "txtPrinterPort").Text = "LPT3";
            Get<Button>(f, "cmdOk").PerformClick();
            Assert.StartsWith("Incorrect Printer\\Share printer", fx.Messages.Single());
            Assert.Equal(share, App("printerShare"));
            Assert.False(File.Exists(Path.Combine(dir, "pbat.bat")));
        }

        [Fact]
        public void Ok3_saves_bill_captions_and_declarations()
        {
            var f = fx.Open("SalesOptions", "menu");
            // Selects the third tab before touching its boxes and clicking its own save button.
            Page(f, "tabPage3");
            Get<TextBox>(f, "txttaxBillCaption2").Text = "Original for buyer";
            Get<TextBox>(f, "txtdeclarationLine6").Text = "Goods once sold";
            Get<TextBox>(f, "txtNewArrivals").Text = "Pens, inks";
            Get<CheckBox>(f, "chkShowTaxBillCaption").Checked = false;
            // btnOk3 writes captions, declarations and new arrivals to registryTable and the
            // caption switch to the config file.
            Get<Button>(f, "btnOk3").PerformClick();
            Assert.Equal(new[] { "OK.." }, fx.Messages);
            Assert.Equal("Original for buyer", Entry("taxBillCaption2"));
            Assert.Equal("Goods once sold", Entry("declarationLine6"));
            Assert.Equal("Pens, inks", Entry("NewArrivals"));
            Assert.Equal("0", App("showTaxBillCaption"));
        }

        [Fact]
        public void Ok4_saves_product_list_columns_and_list_mode()
        {
            // Preset to "N" and "0" so the checks below can only pass if btnOk4 writes them.
            Set("productListOnCNBM", "N");
            foreach (var s in new[] { "Sp", "Pp", "Op" }) DbModule.UpdateAppSettings("showRackNoIn" + s, "0");
            var f = fx.Open("SalesOptions", "menu");
            Get<Button>(f, "cmdOk").PerformClick();   // cmdT then carries a finished transaction and old parameters
            Page(f, "tabPage4");
            foreach (var s in new[] { "Sp", "Pp", "Op" }) Get<CheckBox>(f, "chkShowRackNoIn" + s).Checked = true;
            Get<CheckBox>(f, "chkShowMfgInPp").Checked = true;
            Get<RadioButton>(f, "optItemCode2Product").Checked = true;
            Get<Button>(f, "btnOk4").PerformClick();
            // "OK.." comes from the earlier cmdOk save, "OK" from btnOk4.
            Assert.Equal(new[] { "OK..", "OK" }, fx.Messages);
            Assert.Equal("C", Entry("productListOnCNBM"));
            Assert.Equal(new[] { "1", "1", "1", "1" }, new[] { App("showRackNoInSp"), App("showRackNoInPp"), App("showRackNoInOp"), App("showMfgInPp") });
        }

        [Fact]
        public void Width_boxes_take_digits_and_backspace_only()
        {
            var f = fx.Open("SalesOptions", "menu");
            // OnKeyPress is protected, so it is reached by reflection; invoking it raises the
            // box's KeyPress handlers.
            var raise = typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
            // Digits and backspace must pass (Handled false); a letter or a dot must be swallowed.
            foreach (var (key, handled) in new[] { ('7', false), ('\b', false), ('a', true), ('.', true) })
            {
                var e = new KeyPressEventArgs(key);
                raise.Invoke(Get<TextBox>(f, "txtpaperWidthw"), new object[] { e });
                Assert.Equal(handled, e.Handled);
            }
        }

        [Fact]
        public void Close_closes_the_form()
        {
            var f = fx.Open("SalesOptions", "menu");
            Get<Button>(f, "cmdClose").PerformClick();
            // Pumps messages so the close finishes before IsDisposed is read.
            Application.DoEvents();
            Assert.True(f.IsDisposed);
        }

        [Fact]
        public void RetailSales_takes_the_default_customer_letter_saved_here()
        {
            // The customer-letter switch is turned on through the hidden form first, so
            // RetailSales uses the saved default letter.
            Set("showCustomerListOnLetter", "0");
            var h = fx.Open("SalesOptionsHidden", "menu");
            Get<CheckBox>(h, "chkShowCustomerListOnLetter").Checked = true;
            Get<Button>(h, "cmdOk").PerformClick();
            var f = fx.Open("SalesOptions", "menu");
            Get<ComboBox>(f, "cmbLetter3").Text = "K";
            Get<Button>(f, "cmdOk").PerformClick();
            Assert.Equal(new[] { "OK..", "OK.." }, fx.Messages);
            // RetailSales opened in normalSales mode must prefill its letter box with the "K"
            // saved above.
            var r = fx.Open("RetailSales", "normalSales");
            Assert.Equal("K", Get<TextBox>(r, "txtLetter").Text);
        }

        [Fact]
        public void Hidden_loads_the_switches_and_saves_them_to_the_keys_it_loaded()
        {
            // The registry key is "CBSEschool" while the box is chkCBSESchool; the saved values
            // are read back from the same keys.
            Set("CBSEschool", "1"); Set("medicalStore", "0"); Set("showElecode", "0");
            var f = fx.Open("SalesOptionsHidden", "menu");
            Assert.True(Get<CheckBox>(f, "chkCBSESchool").Checked);
            Assert.False(Get<CheckBox>(f, "chkMedicalStore").Checked);
            Get<CheckBox>(f, "chkMedicalStore").Checked = true;
            Get<CheckBox>(f, "chkShowElecode").Checked = true;
            Get<CheckBox>(f, "chkCBSESchool").Checked = false;
            Get<Button>(f, "cmdOk").PerformClick();
            Assert.Equal(new[] { "OK.." }, fx.Messages);
            Assert.Equal(new[] { "1", "1", "0" }, new[] { Entry("medicalStore"), Entry("showElecode"), Entry("CBSEschool") });
        }

        [Fact]
        public void Hidden_close_resets_the_status_bar_and_closes()
        {
            var f = fx.Open("SalesOptionsHidden", "menu");
            // Item 4 is set to "busy" so the check can see that closing writes softwareBy back.
            fx.Main.statusStrip.Items[4].Text = "busy";
            Get<Button>(f, "cmdClose").PerformClick();
            Application.DoEvents();
            Assert.True(f.IsDisposed);
            Assert.Equal(CModule.softwareBy, fx.Main.statusStrip.Items[4].Text);
        }
    }
}
