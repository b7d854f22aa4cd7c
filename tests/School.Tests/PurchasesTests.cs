/*
 * Tests drive the purchase, purchase-return and supplier forms by setting control properties and
 * raising their protected event methods through reflection, then check the results in the database
 * and in the captured message list. The constructor clears messages and logs on as 1, 1. On the
 * first construction in the process it seeds registry entries, a purchases account, a unit, the
 * PENS group, item 7 and the supplier ACME TRADERS. The static ids it records are reused by every
 * later test instance. The "app" collection shares one database, so rows saved by one test stay
 * for the others, which is why each test uses its own entry numbers and names. Dispose closes
 * every MDI child and restores the login captured when the instance was built.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static School.Tests.Ui;

namespace School.Tests
{
    /// <summary>Issue 9: purchase invoices and returns (Purchases), the supplier master (Suppliers) and the
    /// master editors they open (Master2FieldLocal, Miscellaneous).</summary>
    [Collection("app")]
    public class PurchasesTests : IDisposable
    {
        /// <summary>
        /// Shared fixture that gives the main MDI form, the list of messages shown so far and the
        /// Open helper that builds a form by name and mode string.
        /// </summary>
        readonly AppFixture fx;
        /// <summary>
        /// These are static because xUnit builds a new instance for each test; item also acts as
        /// the "already seeded" flag, since it stays 0 until the first constructor finishes
        /// seeding.
        /// </summary>
        static int item, group, supplier;
        /// <summary>
        /// Field initializers run before the constructor body, so these hold the login that was
        /// current before logOn(1, 1); Dispose puts it back.
        /// </summary>
        readonly int user = DbModule.loginUserId, location = DbModule.loginLocationId;

        public PurchasesTests(AppFixture fx)
        {
            this.fx = fx;
            // Cleared first so that Assert.Contains in a test only sees messages raised during
            // that test.
            fx.Messages.Clear();
            Login.logOn(1, 1);
            // Once item is set, the seed rows already exist in the shared database and inserting
            // them again would create duplicates.
            if (item != 0) return;
            Q("UPDATE registryTable SET entryValue='1' WHERE fentry='showBatchExpiry'");
            Q("INSERT INTO accounts (account, formalName) VALUES ('PURCHASES A/C', 'Purchases')");
            // MAX(accId) is the account inserted just above, so all three registry entries point
            // at PURCHASES A/C; the journal checks in the first test depend on these postings
            // having an account.
            Q("UPDATE registryTable SET entryValue=(SELECT CONVERT(varchar(10), MAX(accId)) FROM accounts) WHERE fentry IN ('purchaseAccId', 'purReturnAccId', 'discountRcvdId')");
            Q("INSERT INTO units (unit, upn) VALUES ('NOS', '1')");
            Q("INSERT INTO itemsGroup (itemGroup, igCode, cyId, discount, taxOnMrp, bhMust) VALUES ('PENS', 'PN', 0, 0, 0, 'N')");
            // The group id is read back as the highest igId, so it is the group inserted on the
            // line before.
            group = Convert.ToInt32(S("SELECT MAX(igId) FROM itemsGroup"));
            item = 7;
            // Item id is fixed at 7 so that NewInvoice can type the code "PN" + item, that is
            // "PN7".
            Q("INSERT INTO itemsMaster (itemId, igId, item, unitId, ruRatio, makerId) VALUES (7, " + group + ", 'BLUE PEN', (SELECT MAX(unitId) FROM units), 1, 0)");
            supplier = NewSupplier("ACME TRADERS", "GENERAL");
        }

        public void Dispose() { foreach (var f in fx.Main.MdiChildren) f.Close(); Login.logOn(user, location); }

        static void Q(string sql) => AppFixture.Query(sql);
        static object S(string sql) => AppFixture.Scalar(sql);
        /// <summary>
        /// Sums stockA over every stock row of the seeded item and group; ISNULL makes the result 0
        /// rather than null when there are no rows yet.
        /// </summary>
        static double Stock() => Convert.ToDouble(S("SELECT ISNULL(SUM(stockA), 0) FROM itemsStock WHERE itemId=" + item + " AND igId=" + group));
        /// <summary>
        /// Builds a supplier straight in the database: an account, a customers row marked csb 'S',
        /// its category (created only if missing), and the link between them. Names and categories
        /// are spliced into SQL, so they must not contain a single quote.
        /// </summary>
        static int NewSupplier(string name, string category)
        {
            Q("INSERT INTO accounts (account, formalName) VALUES ('" + name + "', '" + name + "')");
            // The new account is taken as the highest accId, which holds while no other insert
            // runs between these statements.
            int id = Convert.ToInt32(S("SELECT MAX(accId) FROM accounts"));
            Q("INSERT INTO customers (accId, custNo, customer, csb) VALUES (" + id + ", 'S" + id + "', '" + name + "', 'S')");
            Q("IF NOT EXISTS (SELECT 1 FROM customercategories WHERE category='" + category + "') INSERT INTO customercategories (category) VALUES ('" + category + "')");
            // The INSERT…SELECT links the account to whichever catId has that category name, so a
            // repeated category reuses the row found by the check above.
            Q("INSERT INTO customerVsCategory (accId, catId) SELECT " + id + ", catId FROM customercategories WHERE category='" + category + "'");
            return id;
        }

        /// <summary>
        /// Finds the first non-public instance method with the given name and a single parameter
        /// that accepts e, and calls it. For example, OnKeyPress with KeyPressEventArgs runs the
        /// control's KeyPress handlers. First throws if no such method exists.
        /// </summary>
        static void Raise(object target, string method, EventArgs e)
        {
            var m = target.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance)
                .First(x => x.Name == method && x.GetParameters().Length == 1 && x.GetParameters()[0].ParameterType.IsInstanceOfType(e));
            m.Invoke(target, new object[] { e });
            // Pumps the message queue so that work the handler posts runs before the test reads
            // the form.
            Application.DoEvents();
        }
        /// <summary>
        /// Imitates a user: focus enters, the text changes, focus leaves, so that Enter and Leave
        /// handlers run around the edit. For example, the Leave handler on txtOpBalance turns -300
        /// into -300.00.
        /// </summary>
        static void Type(TextBox t, string text) { Raise(t, "OnEnter", EventArgs.Empty); t.Text = text; Raise(t, "OnLeave", EventArgs.Empty); }
        /// <summary>
        /// The tab page is chosen by its key, so callers pass control names such as "tabPage3", not
        /// the captions shown.
        /// </summary>
        static void Page(Form f, string page) { var t = Get<TabControl>(f, "tabControl1"); t.SelectedTab = t.TabPages[page]; Application.DoEvents(); }

        /// <summary>A purchase page with one line of the test item typed in through the code box and its pick list.</summary>
        Form NewInvoice(string entryNo, string qty, string rate, string code = null)
        {
            // The form comes from the fixture as the active MDI child, which is why later tests
            // can reach it through fx.Main.ActiveMdiChild.
            var f = fx.Open("Purchases", "purchase:1");
            Get<ComboBox>(f, "cmbSupplier").Text = "ACME TRADERS";
            // Auto numbering is cleared before txtEntryNo is set, so each test chooses its own
            // invoice number.
            Get<CheckBox>(f, "chkAuto").Checked = false;
            Get<TextBox>(f, "txtEntryNo").Text = entryNo;
            Get<RadioButton>(f, "optItemCode2Product").Checked = true;
            var ic = Get<TextBox>(f, "txtIc");
            ic.Text = code ?? "PN" + item;
            // Enter in the code box fills lvwDetails. The first row is selected, and Enter on the
            // list puts that item on the current line before quantity and rate are typed.
            Raise(ic, "OnKeyPress", new KeyPressEventArgs('\r'));
            var lvw = Get<ListView>(f, "lvwDetails");
            lvw.Items[0].Selected = true;
            Raise(lvw, "OnKeyPress", new KeyPressEventArgs('\r'));
            Type(Get<TextBox>(f, "txtQy"), qty);
            Type(Get<TextBox>(f, "txtRt"), rate);
            return f;
        }

        [Fact]
        public void Item_line_typed_in_and_saved_as_a_new_invoice()
        {
            // Quantity 10 at rate 5 is expected to show an amount of 10 × 5 = 50.00 in cell 12.
            var f = NewInvoice("INV-1", "10", "5");
            var g1 = Get<DataGridView>(f, "g1");
            Assert.Equal("PN" + item, g1.Rows[0].Cells[2].Value);
            // The name is stored as 'BLUE PEN' but the grid shows it in title case.
            Assert.Equal("Blue Pen", g1.Rows[0].Cells[13].Value);
            Assert.Equal("50.00", g1.Rows[0].Cells[12].Value);
            // A discount of 5 is entered, yet the master amount below stays at 50, and the
            // discount gets a journal row of its own.
            Type(Get<TextBox>(f, "txtLessRs"), "5");
            double before = Stock();
            Click(f, "btnAdd");
            Assert.Contains("OK", fx.Messages);
            var m = AppFixture.Query("SELECT srcId, amount, accId, discount FROM purchaseMaster WHERE entryNo='INV-1'").Rows[0];
            Assert.Equal(50.0, Convert.ToDouble(m["amount"]));
            Assert.Equal(supplier, Convert.ToInt32(m["accId"]));
            // Stock rises by the 10 pieces bought, because ruRatio is 1 for this item.
            Assert.Equal(before + 10, Stock());
            // the purchase, the discount: one journal serial each
            var j = AppFixture.Query("SELECT slNo FROM journal WHERE srcId=" + m["srcId"]);
            Assert.Equal(2, j.Rows.Count);
            Assert.NotEqual(j.Rows[0][0], j.Rows[1][0]);
        }

        [Fact]
        public void Invoice_loaded_edited_and_deleted_with_its_stock()
        {
            // Saved and reopened, so the edit and the delete work on an invoice loaded by
            // btnSearch, not on the one still in memory.
            var f = NewInvoice("INV-2", "10", "5");
            Click(f, "btnAdd");
            double saved = Stock();
            f.Close();
            f = fx.Open("Purchases", "purchase:1");
            Get<TextBox>(f, "txtEntryNo").Text = "INV-2";
            Click(f, "btnSearch");
            var g1 = Get<DataGridView>(f, "g1");
            Assert.Equal("10", g1.Rows[0].Cells[4].Value.ToString());
            Assert.Equal("ACME TRADERS", Get<ComboBox>(f, "cmbSupplier").Text);
            Assert.True(Get<Button>(f, "btnEdit").Enabled);
            g1.CurrentCell = g1.Rows[0].Cells[4];
            // Clicking the quantity cell loads that line back into txtQy so it can be retyped.
            Raise(g1, "OnCellClick", new DataGridViewCellEventArgs(4, 0));
            Type(Get<TextBox>(f, "txtQy"), "4");
            Click(f, "btnEdit");
            // Cutting 10 to 4 takes 6 off the stock, and the single purchaseSub row shows that the
            // edit replaced the line instead of adding one.
            Assert.Equal(saved - 6, Stock());
            Assert.Equal(1, Convert.ToInt32(S("SELECT COUNT(*) FROM purchaseSub ps JOIN purchaseMaster pm ON ps.srcId=pm.srcId WHERE pm.entryNo='INV-2'")));
            Get<TextBox>(f, "txtEntryNo").Text = "INV-2";
            Click(f, "btnRemove");
            Assert.Contains("Purchase Invoice:INV-2 Deleted", fx.Messages);
            // The delete removes the remaining 4 pieces: saved − 6 − 4 = saved − 10.
            Assert.Equal(saved - 10, Stock());
            Assert.Equal(0, Convert.ToInt32(S("SELECT COUNT(*) FROM purchaseMaster WHERE entryNo='INV-2'")));
        }

        [Fact]
        public void Purchase_return_saved_against_an_invoice_then_removed()
        {
            NewInvoice("INV-3", "10", "5");
            // NewInvoice's form is the active MDI child, so it can be saved without keeping a
            // reference.
            Click(fx.Main.ActiveMdiChild, "btnAdd");
            double bought = Stock();
            // In "Returns:1" mode, the search by invoice number loads the purchased lines so that
            // a part of them can be returned.
            var f = fx.Open("Purchases", "Returns:1");
            Get<TextBox>(f, "txtEntryNo").Text = "INV-3";
            Click(f, "btnSearch");
            var g1 = Get<DataGridView>(f, "g1");
            Assert.Equal("INV-3", g1.Rows[0].Cells[14].Value);   // the unit column shows the bill number on returns
            g1.CurrentCell = g1.Rows[0].Cells[4];
            Raise(g1, "OnCellClick", new DataGridViewCellEventArgs(4, 0));
            Type(Get<TextBox>(f, "txtQy"), "3");
            Click(f, "btnRetAdd");
            Assert.Contains(fx.Messages, m => m.StartsWith("OK, Note Down Reference No"));
            // Returning 3 of the 10 pieces lowers stock by 3.
            Assert.Equal(bought - 3, Stock());
            // The reference number is read before btnClear empties the form, and is then typed
            // back to load the saved return.
            string refNo = Get<TextBox>(f, "txtRetEntryNo").Text;
            Click(f, "btnClear");
            Get<TextBox>(f, "txtRetEntryNo").Text = refNo;
            Click(f, "btnRetSearch");
            Assert.Equal("3", g1.Rows[0].Cells[4].Value.ToString());
            Click(f, "btnRetRemove");
            Assert.Contains("Purchase Return No:" + refNo + " Deleted", fx.Messages);
            Assert.Equal(bought, Stock());   // the returned quantity goes back
        }

        // A return of a box of 10 must come to whole pieces: 0.55 box (5.5 pieces) is refused.
        [Fact]
        public void Return_of_part_of_a_piece_is_refused()
        {
            Q("INSERT INTO itemsMaster (itemId, igId, item, unitId, ruRatio, makerId) VALUES (8, " + group + ", 'PEN BOX', (SELECT MAX(unitId) FROM units), 10, 0)");
            // Item 8 is a box of 10 pieces (ruRatio 10), bought through its own code PN8 instead
            // of the default PN7.
            NewInvoice("INV-8", "20", "5", "PN8");
            Click(fx.Main.ActiveMdiChild, "btnAdd");
            var f = fx.Open("Purchases", "Returns:1");
            Get<TextBox>(f, "txtEntryNo").Text = "INV-8";
            Click(f, "btnSearch");
            var g1 = Get<DataGridView>(f, "g1");
            g1.CurrentCell = g1.Rows[0].Cells[4];
            Raise(g1, "OnCellClick", new DataGridViewCellEventArgs(4, 0));
            Type(Get<TextBox>(f, "txtQy"), "0.55");
            Click(f, "btnRetAdd");
            Assert.Contains(fx.Messages, m => m.StartsWith("For Pack 10, Qty 5.5 is incorrect"));
            // The refused return leaves no purReturnSub row for item 8.
            Assert.Equal("0", S("SELECT COUNT(*) FROM purReturnSub WHERE itemId=8").ToString());
        }

        // Every line of the grid filled (all but its blank last row): the invoice is saved with all of them.
        [Fact]
        public void Invoice_with_every_line_filled_is_saved()
        {
            var f = NewInvoice("INV-ALL", "1", "5");
            var g1 = Get<DataGridView>(f, "g1");
            // Row 0 is copied into every later row except the last, blank new-row placeholder.
            // Column 0 gets the serial r + 1. For example, with 11 rows, rows 1 to 9 are filled
            // and 10 lines are expected in purchaseSub.
            for (int r = 1; r < g1.RowCount - 1; r++)
                for (int c = 0; c < g1.ColumnCount; c++) g1.Rows[r].Cells[c].Value = c == 0 ? (r + 1).ToString() : g1.Rows[0].Cells[c].Value;
            Click(f, "btnAdd");
            Assert.Contains("OK", fx.Messages);
            Assert.Equal(g1.RowCount - 1, Convert.ToInt32(S("SELECT COUNT(*) FROM purchaseSub ps JOIN purchaseMaster pm ON ps.srcId=pm.srcId WHERE pm.entryNo='INV-ALL'")));
        }

        [Fact]
        public void Material_list_attached_to_a_saved_invoice()
        {
            NewInvoice("INV-4", "1", "5");
            var f = fx.Main.ActiveMdiChild;
            Click(f, "btnAdd");
            // The entry number is typed again after the save, before the attachment is submitted
            // for that invoice.
            Get<TextBox>(f, "txtEntryNo").Text = "INV-4";
            string dir = AppFixture.NewTempDir("pm");
            // The file holds plain ASCII text, so the bytes read back from imagefile can be
            // compared as a string.
            File.WriteAllText(Path.Combine(dir, "list.pdf"), "%PDF-1.4 list");
            Page(f, "tabPage3");
            Get<TextBox>(f, "txtDesignFile").Text = Path.Combine(dir, "list.pdf");   // a Linux path (issue 28.4)
            Click(f, "btnDesignSubmit");
            Assert.Contains("OK..", fx.Messages);
            var r = AppFixture.Query("SELECT fFilename, imagefile FROM purchaseFile pf JOIN purchaseMaster pm ON pf.srcId=pm.srcId WHERE pm.entryNo='INV-4'").Rows[0];
            Assert.Equal("list.pdf", r[0]);
            Assert.Equal("%PDF-1.4 list", System.Text.Encoding.ASCII.GetString((byte[])r[1]));
            // A successful upload also changes the caption of the material-list tab.
            Assert.Equal("Material List: Attached", Get<TabControl>(f, "tabControl1").TabPages["tabPage3"].Text);
        }

        // Issue 28.2: a supplier's invoice number is taken once.
        [Fact]
        public void Invoice_number_taken_twice_for_the_supplier_is_refused()
        {
            Click(NewInvoice("INV-5", "1", "5"), "btnAdd");
            // A second form with the same invoice number for the same supplier; messages are
            // cleared so that only the second save's messages are checked.
            var f = NewInvoice("INV-5", "1", "5");
            fx.Messages.Clear();
            Click(f, "btnAdd");
            Assert.Contains("Duplicate Invoice No", fx.Messages);
            // Only the first save left a purchaseMaster row.
            Assert.Equal(1, Convert.ToInt32(S("SELECT COUNT(*) FROM purchaseMaster WHERE entryNo='INV-5'")));
        }

        // Issue 28.5: the menu's purchase page ("purchase:1") refuses a zero rate.
        [Fact]
        public void Zero_rate_is_refused_on_the_purchase_page()
        {
            var f = NewInvoice("INV-6", "2", "0");
            Click(f, "btnAdd");
            // S#1 names the first grid line, the one whose rate was typed as 0.
            Assert.Contains("Invalid Quantity/Rate at S#1", fx.Messages);
            Assert.Equal(0, Convert.ToInt32(S("SELECT COUNT(*) FROM purchaseMaster WHERE entryNo='INV-6'")));
        }

        /// <summary>A supplier added through the Suppliers page with an opening balance; its account id.</summary>
        int AddSupplier(string name, string balance)
        {
            // Opened, filled, saved and closed. The account id is then looked up by name, so names
            // must be unique among accounts.
            var f = fx.Open("Suppliers", "menu");
            Get<TextBox>(f, "txtSupplier").Text = name;
            Get<TextBox>(f, "txtOpBalance").Text = balance;
            Click(f, "btnAdd");
            f.Close();
            return Convert.ToInt32(S("SELECT accId FROM accounts WHERE account='" + name + "'"));
        }
        /// <summary>
        /// Lists the journal rows where acc is on one side and account 0 is on the other, each as
        /// "debit,credit,amount,entryNo", joined by ';'. For example, "0,12,2500,Op. Balance" is a
        /// credit of 2500 to account 12. An exact string match therefore also proves there is only
        /// one such row.
        /// </summary>
        static string OpeningLines(int acc) => string.Join(";", AppFixture.Query("SELECT j.debitAccId, j.creditAccId, j.amount, s.entryNo FROM journal j JOIN sources s ON j.srcId=s.srcId " +
            "WHERE (j.debitAccId=" + acc + " AND j.creditAccId=0) OR (j.creditAccId=" + acc + " AND j.debitAccId=0)").Rows.Cast<System.Data.DataRow>().Select(r => string.Join(",", r.ItemArray)));

        // Issue 28.1: a supplier's name is taken once.
        [Fact]
        public void Supplier_name_taken_twice_is_refused()
        {
            var f = fx.Open("Suppliers", "menu");
            // ACME TRADERS already exists from the seeding in the constructor.
            Get<TextBox>(f, "txtSupplier").Text = "ACME TRADERS";
            Click(f, "btnAdd");
            Assert.Contains("Supplier name already exist ..", fx.Messages);
            Assert.Equal(1, Convert.ToInt32(S("SELECT COUNT(*) FROM accounts WHERE account='ACME TRADERS'")));
        }

        // Issue 28.3: an edit writes the opening balance again in place of the earlier one.
        [Fact]
        public void Supplier_edited_keeps_one_opening_balance()
        {
            int acc = AddSupplier("EPSILON MILLS", "-2500");
            var f = fx.Open("Suppliers", "menu");
            var g1 = Get<DataGridView>(f, "g1");
            // The last grid row is the blank new-row placeholder, so only RowCount − 1 rows are
            // searched for the name in column 2.
            int row = Enumerable.Range(0, g1.RowCount - 1).First(i => g1.Rows[i].Cells[2].Value.ToString() == "EPSILON MILLS");
            g1.CurrentCell = g1.Rows[row].Cells[2];
            Raise(g1, "OnCellClick", new DataGridViewCellEventArgs(2, row));
            Assert.Equal("-2500.00", Get<TextBox>(f, "txtOpBalance").Text);
            Get<TextBox>(f, "txtPhone").Text = "5550202";
            Click(f, "btnEdit");
            // The balance entered as -2500 is kept as a single credit of 2500 to the supplier,
            // after the save and again after the edit.
            Assert.Equal("0," + acc + ",2500,Op. Balance", OpeningLines(acc));
        }

        // A credit opening balance is typed with its minus sign, as the label and tooltip say.
        [Fact]
        public void Supplier_credit_opening_balance_typed_with_its_minus()
        {
            var f = fx.Open("Suppliers", "menu");
            Get<TextBox>(f, "txtSupplier").Text = "THETA CREDITS";
            var ob = Get<TextBox>(f, "txtOpBalance");
            Raise(ob, "OnEnter", EventArgs.Empty);
            foreach (char c in "-300")
            {
                var k = new KeyPressEventArgs(c);
                Raise(ob, "OnKeyPress", k);
                // When the KeyPress handler leaves a key unhandled, the character is inserted at
                // the caret, as the text box would do itself; handled keys are dropped.
                if (!k.Handled) ob.SelectedText = c.ToString();
            }
            Raise(ob, "OnLeave", EventArgs.Empty);
            Assert.Equal("-300.00", ob.Text);
            Click(f, "btnAdd");
            int acc = Convert.ToInt32(S("SELECT accId FROM accounts WHERE account='THETA CREDITS'"));
            Assert.Equal("0," + acc + ",300,Op. Balance", OpeningLines(acc));
        }

        // Issue 29.9: the trial balance keeps a supplier's opening balance (its registry dates are put back).
        [Fact]
        public void Supplier_opening_balance_outlives_the_trial_balance()
        {
            int acc = AddSupplier("ZETA PAPERS", "400");
            // The trial-balance dates are read before the report runs and written back afterwards,
            // so later tests find the registry as it was.
            var reg = AppFixture.Query("SELECT fentry, entryValue FROM registryTable WHERE fentry IN ('trialBalanceFrom', 'trialBalanceTo')").Rows.Cast<System.Data.DataRow>().ToList();
            var f = fx.Open("TrialBalanceReport", "menu");
            Click(f, "btnSearch");
            foreach (var r in reg) AppFixture.Query("UPDATE registryTable SET entryValue='" + r[1] + "' WHERE fentry='" + r[0] + "'");
            // A positive balance of 400 stays on the debit side: the supplier account is debited
            // and the other side is account 0.
            Assert.Equal(acc + ",0,400,Op. Balance", OpeningLines(acc));
        }

        [Fact]
        public void Supplier_list_follows_the_category_and_a_new_supplier_is_offered()
        {
            NewSupplier("BETA WHOLESALE", "WHOLESALE");
            var f = fx.Open("Purchases", "purchase:1");
            var type = Get<ComboBox>(f, "cmbCustomerType");
            var sup = Get<ComboBox>(f, "cmbSupplier");
            // WHOLESALE is added to the category combo and selected; DoEvents lets the selection
            // handler refill cmbSupplier before its items are read.
            type.Items.Add("WHOLESALE");
            type.SelectedItem = "WHOLESALE";
            Application.DoEvents();
            Assert.Contains("BETA WHOLESALE", sup.Items.Cast<object>().Select(o => o.ToString()));
            Assert.DoesNotContain("ACME TRADERS", sup.Items.Cast<object>().Select(o => o.ToString()));
            // The dialog action is registered before the click that opens the Suppliers dialog.
            OnDialog<Suppliers>(s => { Get<TextBox>(s, "txtSupplier").Text = "GAMMA AGENCIES"; Get<TextBox>(s, "txtOpBalance").Text = "250"; Click(s, "btnAdd"); });
            Click(f, "btnNewSupplier");
            Assert.Contains("Ok", fx.Messages);
            Assert.Contains("GAMMA AGENCIES", sup.Items.Cast<object>().Select(o => o.ToString()));
            var acc = S("SELECT accId FROM accounts WHERE account='GAMMA AGENCIES'");
            // A supplier added from the purchase page is still stored with csb 'S', and its 250
            // balance is a debit with account 0 on the other side.
            Assert.Equal("S", S("SELECT csb FROM customers WHERE accId=" + acc));
            Assert.Equal(250.0, Convert.ToDouble(S("SELECT amount FROM journal WHERE debitAccId=" + acc + " AND creditAccId=0")));
        }

        [Fact]
        public void New_maker_from_the_page_column_offsets_and_help()
        {
            var f = fx.Open("Purchases", "purchase:1");
            // The action picks the makers list in the dialog, pumps events so the form follows the
            // choice, then adds a maker with its code.
            OnDialog<Master2FieldLocal>(m =>
            {
                Get<ComboBox>(m, "cmbDescription").Text = "MANUFACTURERS/MAKERS";
                Application.DoEvents();
                Get<TextBox>(m, "txtMainField").Text = "INK WORKS"; Get<TextBox>(m, "txtSubField").Text = "IW";
                Click(m, "btnAdd");
            });
            Click(f, "btnMfgCo");
            Assert.Equal("IW", S("SELECT code FROM makers WHERE maker='INK WORKS'"));
            // The earlier offset is kept so it can be written back once the saved file has been
            // read, and later runs start from the same setting.
            string old = ConfigurationManager.AppSettings["columResnOffsetPurRate"];
            Page(f, "tabPage3");
            Get<TextBox>(f, "txtRateOffset").Text = "7";
            Click(f, "btnOKLocal");
            // Mono reloads saved app settings only at the next start: the saved file is read.
            Assert.Equal("7", System.Xml.Linq.XDocument.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile).Root
                .Element("appSettings").Elements("add").First(e => (string)e.Attribute("key") == "columResnOffsetPurRate").Attribute("value").Value);
            DbModule.UpdateAppSettings("columResnOffsetPurRate", old);
            Page(f, "tabPage1");
            Click(f, "btnHelp");
            Assert.Contains(fx.Messages, m => m.Contains("How To Remove a Purchase?"));
        }

        [Fact]
        public void Suppliers_added_filtered_picked_edited_and_removed()
        {
            var f = fx.Open("Suppliers", "menu");
            Get<TextBox>(f, "txtSupplier").Text = "DELTA STORES";
            Get<ComboBox>(f, "cmbSuppliertype").Text = "GENERAL";
            Click(f, "btnAdd");
            var acc = Convert.ToInt32(S("SELECT accId FROM accounts WHERE account='DELTA STORES'"));
            Assert.Equal("GENERAL", S("SELECT k.category FROM customerVsCategory c JOIN customercategories k ON c.catId=k.catId WHERE c.accId=" + acc));
            var g1 = Get<DataGridView>(f, "g1");
            Get<ComboBox>(f, "cmbSuppliertype").Text = "GENERAL";
            Click(f, "btnSearch");
            // Names from column 2, skipping the blank last row; BETA WHOLESALE is in another
            // category, so the GENERAL filter must leave it out.
            var names = Enumerable.Range(0, g1.RowCount - 1).Select(i => g1.Rows[i].Cells[2].Value.ToString()).ToList();
            Assert.Contains("DELTA STORES", names);
            Assert.DoesNotContain("BETA WHOLESALE", names);
            int row = names.IndexOf("DELTA STORES");
            g1.CurrentCell = g1.Rows[row].Cells[2];
            Raise(g1, "OnCellClick", new DataGridViewCellEventArgs(2, row));
            Assert.True(Get<Button>(f, "btnEdit").Enabled);
            Get<TextBox>(f, "txtPhone").Text = "5550101";
            Click(f, "btnEdit");
            Assert.Equal("5550101", S("SELECT phone FROM customers WHERE accId=" + acc));
            g1.CurrentCell = g1.Rows[0].Cells[2];
            // The row is looked up again after the edit instead of reusing row, since the grid may
            // have been reloaded.
            int r2 = Enumerable.Range(0, g1.RowCount - 1).First(i => g1.Rows[i].Cells[2].Value.ToString() == "DELTA STORES");
            g1.CurrentCell = g1.Rows[r2].Cells[2];
            Raise(g1, "OnCellClick", new DataGridViewCellEventArgs(2, r2));
            Click(f, "btnRemove");
            Assert.Contains("DELTA STORES, deleted", fx.Messages);
            // After the delete the test expects no customers row, so the scalar query returns
            // null.
            Assert.Null(S("SELECT accId FROM customers WHERE accId=" + acc));
        }

        [Fact]
        public void Suppliers_masters_pdf_and_excel_lists()
        {
            var f = fx.Open("Suppliers", "menu");
            // Adds a country through the Miscellaneous dialog that btnMasters opens; the country
            // combo is expected to list it afterwards.
            OnDialog<Miscellaneous>(m =>
            {
                Get<ComboBox>(m, "cmbDescription").Text = "COUNTRIES";
                Application.DoEvents();
                Get<TextBox>(m, "txtMainField").Text = "NEPAL";
                Click(m, "btnAdd");
            });
            Click(f, "btnMasters");
            Assert.Contains("NEPAL", Get<ComboBox>(f, "cmbCountry").Items.Cast<object>().Select(o => o.ToString()));
            // File names are appended straight to this setting, so it must end with a path
            // separator.
            string dir = ConfigurationManager.AppSettings["printingMedia"];
            Directory.CreateDirectory(dir);
            // Old outputs are deleted first so that the checks below can only pass on files
            // written by these clicks.
            File.Delete(dir + "NewSuppliers.pdf"); File.Delete(dir + "Suppliers List_Report.xls");
            Click(f, "btnPdf");
            Click(f, "btnExcel");
            Assert.StartsWith("%PDF", File.ReadAllText(dir + "NewSuppliers.pdf"));
            Assert.True(new FileInfo(dir + "Suppliers List_Report.xls").Length > 0);
        }
    }
}
