/*
 * Drives the product, category, tax-group, location, supplier, two-field master and entry-number
 * screens through the shared AppFixture, then checks the results by querying the database
 * directly. The first test instance seeds a commodity, two units, a 5% schedule and the 'PT RICE'
 * category, and keeps that category's igId in a static field that every later test reuses. Each
 * constructor clears the collected messages and logs on as user 1 at location 1. Dispose closes
 * the open MDI children and restores the earlier login. Grid rows are found by the text in a known
 * column, never by position.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static School.Tests.Ui;

namespace School.Tests
{
    /// <summary>Issue 13: the product master (ItemsManagement), categories and tax groups (ItemGroupManagement)
    /// and the entry-number sequences (MasterEntryNos).</summary>
    [Collection("app")]
    public class ProductsTests : IDisposable
    {
        /// <summary>
        /// The shared fixture that opens forms by name and mode and collects the messages the
        /// application shows; tests assert on fx.Messages.
        /// </summary>
        readonly AppFixture fx;
        /// <summary>
        /// Field initializers run before the constructor body, so these hold the login that was in
        /// force before Login.logOn(1, 1); Dispose restores it.
        /// </summary>
        readonly int user = DbModule.loginUserId, location = DbModule.loginLocationId;
        /// <summary>
        /// igId of the seeded 'PT RICE' category; static because xUnit builds a new instance per
        /// test, and zero means the seed rows have not been inserted yet.
        /// </summary>
        static int group;

        public ProductsTests(AppFixture fx)
        {
            this.fx = fx;
            // Clearing here means each test's message assertions see only what that test produced.
            fx.Messages.Clear();
            Login.logOn(1, 1);
            // Seeding runs once per test run; later instances skip the inserts and reuse the
            // stored group.
            if (group != 0) return;
            Q("INSERT INTO commodities (commodity, code, inventory, ccMust) VALUES ('PT GROCERY', 'PG', 'Y', 'N')");
            Q("INSERT INTO units (unit, upn) VALUES ('PTPCS', '1')");
            Q("INSERT INTO units (unit, upn) VALUES ('PTBOX', '1')");
            Q("INSERT INTO schedules (scheduleWithEntryNo, salesTax) VALUES ('PT GST 5', 5)");
            // Inserting through SELECT ... FROM commodities takes cyId from the commodity just
            // added, so the category belongs to 'PT GROCERY' without hard-coding its key.
            Q("INSERT INTO itemsGroup (itemGroup, igCode, cyId, discount, taxOnMrp, bhMust) SELECT 'PT RICE', 'PR', cyId, 0, 0, 'N' FROM commodities WHERE commodity='PT GROCERY'");
            group = Convert.ToInt32(S("SELECT igId FROM itemsGroup WHERE itemGroup='PT RICE'"));
        }

        /// <summary>
        /// Closing every MDI child stops forms from one test staying open while the next test runs;
        /// the login is then put back to the values captured in the field initializer.
        /// </summary>
        public void Dispose() { foreach (var f in fx.Main.MdiChildren) f.Close(); Login.logOn(user, location); }

        static void Q(string sql) => AppFixture.Query(sql);
        static object S(string sql) => AppFixture.Scalar(sql);
        /// <summary>
        /// Sets the selection by its text and then pumps pending window messages, so work queued by
        /// the combo's change handlers finishes before the next step reads the form.
        /// </summary>
        static void Pick(Form f, string combo, string text) { Get<ComboBox>(f, combo).SelectedItem = text; Application.DoEvents(); }
        /// <summary>
        /// Imitates a user click on a grid row by calling the form's own private handler named grid
        /// + "_CellClick" through reflection; a form without such a handler makes GetMethod return
        /// null and the test fails at Invoke.
        /// </summary>
        static void CellClick(Form f, string grid, int row)
        {
            var g = Get<DataGridView>(f, grid);
            // The current cell must be a visible one, because DataGridView refuses a hidden cell
            // as CurrentCell; the first visible cell of the row also gives the column index passed
            // in the event args.
            g.CurrentCell = g.Rows[row].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            f.GetType().GetMethod(grid + "_CellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(f, new object[] { g, new DataGridViewCellEventArgs(g.CurrentCell.ColumnIndex, row) });
            Application.DoEvents();
        }

        /// <summary>
        /// Opens the product master in inventory mode and selects the seeded commodity and then its
        /// category, so products added on this form land in the 'PT RICE' group.
        /// </summary>
        Form Products()
        {
            var f = fx.Open("ItemsManagement", "inventory");
            Pick(f, "cmbCommodity", "PT GROCERY");
            Pick(f, "cmbItemGroup", "PT RICE");
            return f;
        }

        /// <summary>
        /// Purchase unit PTBOX holds 10 PTPCS, so the opening stock is packs × 10 plus 5 loose
        /// pieces; "3" packs stores 3 × 10 + 5 = 35.
        /// </summary>
        void AddProduct(Form f, string name, string packs)
        {
            Get<TextBox>(f, "txtItemName").Text = name;
            Pick(f, "cmbUnitP", "PTBOX");
            Pick(f, "cmbUnitR", "PTPCS");
            Get<TextBox>(f, "txtUnitRatio").Text = "10";
            Get<TextBox>(f, "txtOpStockA").Text = packs;
            Get<TextBox>(f, "txtOpStockSub").Text = "5";
            Get<TextBox>(f, "txtMrp").Text = "12.50";
            Click(f, "btnAdd");
        }

        [Fact]
        public void ProductIsAddedEditedWithItsStockKeptAndDeleted()
        {
            var f = Products();
            // Next id inside the group: MAX(itemId) + 1 for igId, or 1 when the group is empty;
            // the form must already show it in txtCode before the add.
            int id = Convert.ToInt32(S("SELECT ISNULL(MAX(itemId), 0) + 1 FROM itemsMaster WHERE igId=" + group));
            Assert.Equal(id.ToString(), Get<TextBox>(f, "txtCode").Text);
            AddProduct(f, "PT BASMATI", "3");
            Assert.Contains("OK..", fx.Messages);
            // 3 packs × ratio 10 + 5 pieces gives the expected 35, both in the item stock and in
            // the 'NA' batch row.
            Assert.Equal(35.0, Convert.ToDouble(S("SELECT stockA FROM itemsStock WHERE itemId=" + id + " AND igId=" + group)));
            Assert.Equal(35.0, Convert.ToDouble(S("SELECT stockA FROM itemsBatchStock WHERE batchNo='NA' AND itemId=" + id + " AND igId=" + group)));
            // Moving the live stock to 20 away from the opening 35 lets the later edit prove that
            // an unchanged opening stock leaves current stock alone.
            Q("UPDATE itemsStock SET stockA = 20 WHERE itemId=" + id + " AND igId=" + group);
            Q("UPDATE itemsBatchStock SET stockA = 20 WHERE itemId=" + id + " AND igId=" + group);

            var g1 = Get<DataGridView>(f, "g1");
            // Column 3 holds the product name; the range stops one short of RowCount so the grid's
            // last row is never read.
            int row = Enumerable.Range(0, g1.RowCount - 1).First(i => g1.Rows[i].Cells[3].Value.ToString() == "PT BASMATI");
            CellClick(f, "g1", row);
            // The form shows the pack count entered, "3", not the 35 pieces stored.
            Assert.Equal("3", Get<TextBox>(f, "txtOpStockA").Text);
            Get<TextBox>(f, "txtItemName").Text = "PT BASMATI GOLD";
            fx.Messages.Clear();
            Click(f, "btnEdit");
            Assert.Contains("OK..", fx.Messages);
            Assert.Equal("PT BASMATI GOLD", S("SELECT item FROM itemsMaster WHERE itemId=" + id + " AND igId=" + group));
            // Still 20 after the rename: with the opening stock unchanged the edit moves stock by
            // a difference of zero.
            Assert.Equal(20.0, Convert.ToDouble(S("SELECT stockA FROM itemsStock WHERE itemId=" + id + " AND igId=" + group)));
            Assert.Equal(20.0, Convert.ToDouble(S("SELECT stockA FROM itemsBatchStock WHERE itemId=" + id + " AND igId=" + group)));
            // After the edit no contents row with the text '-Remarks-' may exist.
            Assert.Equal(0, Convert.ToInt32(S("SELECT COUNT(*) FROM contents WHERE fcontent='-Remarks-'")));

            // The row is looked up again under the new name because the grid reloads after the
            // edit and the old index may no longer match.
            row = Enumerable.Range(0, g1.RowCount - 1).First(i => g1.Rows[i].Cells[3].Value.ToString() == "PT BASMATI GOLD");
            CellClick(f, "g1", row);
            fx.Messages.Clear();
            Click(f, "btRemove");
            Assert.Contains("OK, Removed..", fx.Messages);
            Assert.Equal(0, Convert.ToInt32(S("SELECT COUNT(*) FROM itemsMaster WHERE itemId=" + id + " AND igId=" + group)));
            // Removing the product also deletes its itemsStock row, not only the master row.
            Assert.Equal(0, Convert.ToInt32(S("SELECT COUNT(*) FROM itemsStock WHERE itemId=" + id + " AND igId=" + group)));
        }

        /// <summary>The sizes fill the size list, not the warranty list; a product with its pack box
        /// emptied is refused with the entries message rather than failing in the click. A value or
        /// commission typed with two decimal points shows its error on leaving the box.</summary>
        [Fact]
        public void SizesAreListedAndAnEmptyPackIsRefused()
        {
            Q("INSERT INTO sizes (sise) VALUES ('PT XL')");
            var f = Products();
            // Both boxes get a value with two decimal points and their Leave handlers run; the
            // text stays as typed while a message is shown.
            foreach (var box in new[] { "txtValue", "txtCoCommision" })
            {
                Text(f, box, "1.2.3");
                Call(f, box + "_Leave", f, EventArgs.Empty);
                Assert.Equal("1.2.3", Get<TextBox>(f, box).Text);
            }
            // Exactly two messages mention "format", one per box, so no other message in this test
            // may contain that word.
            Assert.Equal(2, fx.Messages.Count(m => m.Contains("format")));
            Assert.Contains("PT XL", Get<ComboBox>(f, "cmbSize").Items.Cast<string>());
            Assert.DoesNotContain("PT XL", Get<ComboBox>(f, "cmbWarranty").Items.Cast<string>());
            Get<TextBox>(f, "txtItemName").Text = "PT SONA";
            Pick(f, "cmbUnitP", "PTPCS");
            Pick(f, "cmbUnitR", "PTPCS");
            // With the unit ratio box emptied the add must be turned away with the entries message
            // and leave itemsMaster without 'PT SONA'.
            Get<TextBox>(f, "txtUnitRatio").Text = "";
            Click(f, "btnAdd");
            Assert.Contains("Check * Entries..", fx.Messages);
            Assert.Equal(0, Convert.ToInt32(S("SELECT COUNT(*) FROM itemsMaster WHERE item='PT SONA'")));
        }

        [Fact]
        public void OpeningStockChangeMovesTheStockByTheDifference()
        {
            var f = Products();
            AddProduct(f, "PT JASMINE", "2");
            int id = Convert.ToInt32(S("SELECT itemId FROM itemsMaster WHERE item='PT JASMINE'"));
            // Takes 8 off the live stock to imitate movement after the opening stock was entered:
            // 25 becomes 17.
            Q("UPDATE itemsStock SET stockA = stockA - 8 WHERE itemId=" + id + " AND igId=" + group);
            var g1 = Get<DataGridView>(f, "g1");
            CellClick(f, "g1", Enumerable.Range(0, g1.RowCount - 1).First(i => g1.Rows[i].Cells[3].Value.ToString() == "PT JASMINE"));
            Get<TextBox>(f, "txtOpStockA").Text = "4";
            Click(f, "btnEdit");
            // The new opening stock is 4 × 10 + 5 = 45, 20 more than the old 25, so the live stock
            // moves from 17 by that difference to 37, i.e. 45 − 8.
            Assert.Equal(45.0 - 8, Convert.ToDouble(S("SELECT stockA FROM itemsStock WHERE itemId=" + id + " AND igId=" + group)));
            // opStockA keeps the new opening total, unaffected by the 8 taken off the live stock.
            Assert.Equal(45.0, Convert.ToDouble(S("SELECT opStockA FROM itemsStock WHERE itemId=" + id + " AND igId=" + group)));
        }

        [Fact]
        public void ProductsMoveToAnotherCategory()
        {
            Q("INSERT INTO itemsGroup (itemGroup, igCode, cyId, discount, taxOnMrp, bhMust) SELECT 'PT WHEAT', 'PW', cyId, 0, 0, 'N' FROM commodities WHERE commodity='PT GROCERY'");
            var f = Products();
            AddProduct(f, "PT PONNI", "1");
            // Tab index 2 holds the move-to-category controls; cmbItemGroup2 is the source
            // category and cmbItemGroup22 the target.
            Get<TabControl>(f, "tabControl1").SelectedIndex = 2;
            Pick(f, "cmbCommodity2", "PT GROCERY");
            Pick(f, "cmbItemGroup2", "PT RICE");
            Pick(f, "cmbItemGroup22", "PT WHEAT");
            var g2 = Get<DataGridView>(f, "g2");
            // In g2 the product name is in column 4 and column 7 is the mark; setting it to "Y"
            // selects the row for the move.
            int row = Enumerable.Range(0, g2.RowCount - 1).First(i => g2.Rows[i].Cells[4].Value.ToString() == "PT PONNI");
            g2.Rows[row].Cells[7].Value = "Y";
            Click(f, "btnOK2");
            // The message starts with the count of products moved, one here.
            Assert.Contains(fx.Messages, m => m.StartsWith("OK..[1 Product"));
            Assert.Equal("PT WHEAT", S("SELECT ig.itemGroup FROM itemsMaster im JOIN itemsGroup ig ON im.igId=ig.igId WHERE im.item='PT PONNI'"));
            // The stock row follows the product: exactly one itemsStock row now sits under 'PT
            // WHEAT'.
            Assert.Equal(1, Convert.ToInt32(S("SELECT COUNT(*) FROM itemsStock ik JOIN itemsGroup ig ON ik.igId=ig.igId WHERE ig.itemGroup='PT WHEAT'")));
        }

        [Fact]
        public void CategoryIsAddedListedAndRefusedTwice()
        {
            var f = fx.Open("ItemGroupManagement", "NA");
            Pick(f, "cmbCommodity", "PT GROCERY");
            Get<TextBox>(f, "txtItemGroup").Text = "PT PULSES";
            Get<TextBox>(f, "txtIgCode").Text = "PP";
            Pick(f, "cmbSchedule", "PT GST 5");
            // The bhMust check box must reach itemsGroup as 'Y', and the chosen schedule must
            // create one schedulesWef row linking the new category to 'PT GST 5'.
            Get<CheckBox>(f, "chkBhMust").Checked = true;
            Click(f, "btAdd");
            Assert.Contains("OK..", fx.Messages);
            Assert.Equal("Y", S("SELECT bhMust FROM itemsGroup WHERE itemGroup='PT PULSES'"));
            Assert.Equal(1, Convert.ToInt32(S("SELECT COUNT(*) FROM schedulesWef w JOIN itemsGroup ig ON w.igId=ig.igId JOIN schedules s ON w.scheduleId=s.scheduleId WHERE ig.itemGroup='PT PULSES' AND s.scheduleWithEntryNo='PT GST 5'")));

            var g1 = Get<DataGridView>(f, "g1");
            int row = Enumerable.Range(0, g1.RowCount - 1).First(i => g1.Rows[i].Cells[3].Value.ToString() == "PT PULSES");
            // Clicking the row must load the saved flag and schedule back into the controls.
            CellClick(f, "g1", row);
            Assert.True(Get<CheckBox>(f, "chkBhMust").Checked);
            Assert.Equal("PT GST 5", Get<ComboBox>(f, "cmbSchedule").Text);

            fx.Messages.Clear();
            Click(f, "btnClear");
            Pick(f, "cmbCommodity", "PT GROCERY");
            Get<TextBox>(f, "txtItemGroup").Text = "PT PULSES";
            // Same name under a different code: the name alone must be refused, leaving one 'PT
            // PULSES' row.
            Get<TextBox>(f, "txtIgCode").Text = "PQ";
            Pick(f, "cmbSchedule", "PT GST 5");
            Click(f, "btAdd");
            Assert.Contains(fx.Messages, m => m.StartsWith("Category/Brand Name already exists"));
            Assert.Equal(1, Convert.ToInt32(S("SELECT COUNT(*) FROM itemsGroup WHERE itemGroup='PT PULSES'")));
        }

        // A search by code alone lists the categories of that code, not the last list.
        [Fact]
        public void CategoryIsFoundByItsCode()
        {
            // 'PT MAIZE' with code 'PM' sits in the same commodity, so a search that ignored the
            // code would list it too.
            Q("INSERT INTO itemsGroup (itemGroup, igCode, cyId, discount, taxOnMrp, bhMust) SELECT 'PT MAIZE', 'PM', cyId, 0, 0, 'N' FROM commodities WHERE commodity='PT GROCERY'");
            var f = fx.Open("ItemGroupManagement", "NA");
            Pick(f, "cmbCommodity", "PT GROCERY");
            Get<TextBox>(f, "txtIgCode").Text = "PR";
            Click(f, "btnRefresh");
            var g1 = Get<DataGridView>(f, "g1");
            // The result must be exactly the one category whose code is 'PR', compared as an
            // ordered sequence of the names in column 3.
            Assert.Equal(new[] { "PT RICE" }, Enumerable.Range(0, g1.RowCount - 1).Select(i => g1.Rows[i].Cells[3].Value.ToString()));
        }

        /// <summary>
        /// Inserts a product straight into itemsMaster with the next id in the group, unitId 0 and
        /// ratio 1, skipping the form; the id is read back by name alone, so the name must be
        /// unique in itemsMaster and free of quotes, since it is pasted into the SQL.
        /// </summary>
        int Products(string name)
        {
            Q("INSERT INTO itemsMaster (itemId, igId, item, unitId, ruRatio) SELECT ISNULL(MAX(itemId), 0) + 1, " + group + ", '" + name + "', 0, 1 FROM itemsMaster WHERE igId=" + group);
            return Convert.ToInt32(S("SELECT itemId FROM itemsMaster WHERE item='" + name + "'"));
        }

        [Fact]
        public void LocationProductsAreMarkedAndSaved()
        {
            int a = Products("PT SONA"), b = Products("PT MATTA");
            // Only product b is mapped to location 1 before the form opens, giving one "Y" and one
            // "N" row to check.
            Q("INSERT INTO itemsVsLocation (itemId, igId, locationId) VALUES (" + b + ", " + group + ", 1)");
            var f = fx.Open("ItemsVsLocation", "inventory");
            Pick(f, "cmbCommodity", "PT GROCERY");
            Pick(f, "cmbItemGroup", "PT RICE");
            var g1 = Get<DataGridView>(f, "g1");
            // Column 1 of this grid holds itemId; column 6 is the Y/N flag for the location.
            Func<int, int> rowOf = id => Enumerable.Range(0, g1.RowCount - 1).First(i => g1.Rows[i].Cells[1].Value.ToString() == id.ToString());
            Assert.Equal("Y", g1.Rows[rowOf(b)].Cells[6].Value.ToString());
            Assert.Equal("N", g1.Rows[rowOf(a)].Cells[6].Value.ToString());
            // Marking all rows "Y" and then clearing b means the save must add a and drop b's
            // mapping.
            Click(f, "btnAllY");
            g1.Rows[rowOf(b)].Cells[6].Value = "N";
            Click(f, "btAdd");
            Assert.Contains("OK..", fx.Messages);
            Assert.Equal(1, Convert.ToInt32(S("SELECT COUNT(*) FROM itemsVsLocation WHERE locationId=1 AND igId=" + group + " AND itemId=" + a)));
            // b is counted across every location, so its mapping must be deleted rather than
            // moved.
            Assert.Equal(0, Convert.ToInt32(S("SELECT COUNT(*) FROM itemsVsLocation WHERE igId=" + group + " AND itemId=" + b)));
        }

        [Fact]
        public void SupplierProductsAreMarkedAndSaved()
        {
            int a = Products("PT KOLAM");
            Q("INSERT INTO accounts (account, formalName) VALUES ('PT MILLS', 'PT MILLS')");
            // Takes the highest accId as the account just added.
            int acc = Convert.ToInt32(S("SELECT MAX(accId) FROM accounts"));
            // The customer row with csb 'S' and its link to the 'PT MILLERS' category let the
            // supplier be picked on the form under that type.
            Q("INSERT INTO customers (accId, custNo, customer, csb) VALUES (" + acc + ", 'S" + acc + "', 'PT MILLS', 'S')");
            Q("INSERT INTO customercategories (category) VALUES ('PT MILLERS')");
            Q("INSERT INTO customerVsCategory (accId, catId) SELECT " + acc + ", catId FROM customercategories WHERE category='PT MILLERS'");
            var f = fx.Open("ItemsVsSupplier", "inventory");
            Pick(f, "cmbCustomerType", "PT MILLERS");
            Pick(f, "cmbSupplier", "PT MILLS");
            Pick(f, "cmbCommodity", "PT GROCERY");
            Pick(f, "cmbItemGroup", "PT RICE");
            var g1 = Get<DataGridView>(f, "g1");
            int row = Enumerable.Range(0, g1.RowCount - 1).First(i => g1.Rows[i].Cells[1].Value.ToString() == a.ToString());
            // Column 5 is the supplier mark; after the save itemsVsSupplier must tie this product
            // to the new account.
            g1.Rows[row].Cells[5].Value = "Y";
            Click(f, "btAdd");
            Assert.Contains("OK..", fx.Messages);
            Assert.Equal(acc, Convert.ToInt32(S("SELECT accId FROM itemsVsSupplier WHERE igId=" + group + " AND itemId=" + a)));
        }

        [Fact]
        public void TwoFieldMasterRowIsAddedAndRemoved()
        {
            Q("CREATE TABLE ptAreas (areaId int IDENTITY(1,1) NOT NULL PRIMARY KEY, area varchar(50), pin varchar(10), stateId smallint)");
            Q("INSERT INTO states (fstate, countryId) VALUES ('PT KERALA', 0)");
            // The masters3 row tells the generic form which table, key, two main fields with sizes
            // and captions to use, and that stateId is filled from fstate in states.
            Q("INSERT INTO masters3 (discription, tableName, keyField, mainField1, mainField2, fieldSize1, fieldSize2, foreignTable, caption1, caption2, caption3, editMin, deleteMin, minFieldSize2, foreignKeyField, foreignKeyMainField, foreignKeyTable) " +
              "VALUES ('PT AREAS', 'ptAreas', 'areaId', 'area', 'pin', 50, 10, 'NA', 'Area', 'Pin', 'State', 0, 0, 3, 'stateId', 'fstate', 'states')");
            var f = fx.Open("Master2FrnLocal", "menu");
            Pick(f, "cmbDescription", "PT AREAS");
            Get<TextBox>(f, "txtMainField1").Text = "KOCHI";
            Get<TextBox>(f, "txtMainField2").Text = "682001";
            Pick(f, "cmbMainField3", "PT KERALA");
            Click(f, "btnAdd");
            Assert.Contains("OK, Data Added..", fx.Messages);
            Assert.Equal("682001", S("SELECT a.pin FROM ptAreas a JOIN states s ON a.stateId=s.stateId WHERE a.area='KOCHI' AND s.fstate='PT KERALA'"));

            var g1 = Get<DataGridView>(f, "g1");
            // Column 2 of the grid shows the first main field, the area name, and the new row is
            // the first one.
            Assert.Equal("KOCHI", g1.Rows[0].Cells[2].Value.ToString());
            CellClick(f, "g1", 0);
            Click(f, "btnRemove");
            Assert.Contains("OK..", fx.Messages);
            Assert.Equal(0, Convert.ToInt32(S("SELECT COUNT(*) FROM ptAreas")));
        }

        [Fact]
        public void CategoriesArePrintedExportedAndRemovedAndTaxGroupsAdded()
        {
            Q("INSERT INTO itemsGroup (itemGroup, igCode, cyId, discount, taxOnMrp, bhMust) SELECT 'PT OATS', 'PO', cyId, 0, 0, 'N' FROM commodities WHERE commodity='PT GROCERY'");
            // taxesFirm is saved, set to '1' only while the form opens, and restored straight
            // after, so the form starts with the tax-group tab enabled without changing the
            // setting for later tests.
            string taxesFirm = S("SELECT entryValue FROM registryTable WHERE fentry='taxesFirm'").ToString();
            Q("UPDATE registryTable SET entryValue='1' WHERE fentry='taxesFirm'");
            var f = fx.Open("ItemGroupManagement", "NA");
            Q("UPDATE registryTable SET entryValue='" + taxesFirm + "' WHERE fentry='taxesFirm'");
            Get<TabControl>(f, "tabControl1").SelectedIndex = 1;
            Get<TextBox>(f, "txtSchedule2").Text = "PT GST 12";
            Get<TextBox>(f, "txtSaleTax2").Text = "12";
            Get<TextBox>(f, "txtHsn2").Text = "1006";
            Click(f, "btnAdd2");
            // The HSN code typed on the tax tab is stored with the new schedule and its rate.
            Assert.Equal("1006", S("SELECT hsnCode FROM schedules WHERE scheduleWithEntryNo='PT GST 12' AND salesTax=12"));

            Get<TabControl>(f, "tabControl1").SelectedIndex = 0;
            Pick(f, "cmbCommodity", "PT GROCERY");
            string dir = System.Configuration.ConfigurationManager.AppSettings["printingMedia"];
            // The printing folder comes from the printingMedia app setting; each file is deleted
            // first so its existence afterwards proves this click wrote it.
            System.IO.Directory.CreateDirectory(dir);
            string pdf = System.IO.Path.Combine(dir, "ItemsGroup.pdf");
            System.IO.File.Delete(pdf);
            Click(f, "btnPrint");
            Assert.True(System.IO.File.Exists(pdf));
            // The export name carries today's date as day, month and four-digit year.
            string xls = System.IO.Path.Combine(dir, "Category List" + DateTime.Today.ToString("ddMMyyyy") + ".xls");
            System.IO.File.Delete(xls);
            Click(f, "cmdExcel");
            Assert.True(System.IO.File.Exists(xls));

            var g1 = Get<DataGridView>(f, "g1");
            CellClick(f, "g1", Enumerable.Range(0, g1.RowCount - 1).First(i => g1.Rows[i].Cells[3].Value.ToString() == "PT OATS"));
            Click(f, "btRemove");
            Assert.Equal(0, Convert.ToInt32(S("SELECT COUNT(*) FROM itemsGroup WHERE itemGroup='PT OATS'")));
        }

        [Fact]
        public void NewUnitFromTheDialogIsOffered()
        {
            var f = Products();
            // Registers the actions for the UnitManagement dialog before the click that opens it;
            // they type a unit and add it.
            OnDialog<UnitManagement>(u => { Get<TextBox>(u, "txtUnit").Text = "PTDOZ"; Click(u, "btnAdd"); });
            Click(f, "btnUnit");
            // The purchase unit combo must list the new unit once the dialog is done, and the
            // units table must hold one row for it.
            Assert.Contains("PTDOZ", Get<ComboBox>(f, "cmbUnitP").Items.Cast<object>().Select(x => x.ToString()));
            Assert.Equal(1, Convert.ToInt32(S("SELECT COUNT(*) FROM units WHERE unit='PTDOZ'")));
        }

        // Issue 31: the help page's Group Names adds and changes a commodity, which Product Groups then offers;
        // a name twice is refused.
        [Fact]
        public void GroupNameIsAddedAndChangedFromTheHelpPage()
        {
            // Keeps the current user but moves the login to location 1 for the help page.
            Login.logOn(user, 1);
            var help = fx.Open("hospitalHelp", "menu");
            // The using block ends the dialog registration once the link click returns. The
            // actions add the commodity, change its code to PX, then try the same name with code
            // PY.
            using (OnDialog<Commodities>(d =>
            {
                Get<TextBox>(d, "txtCommodity").Text = "PT STATIONERY";
                Get<TextBox>(d, "txtCode").Text = "PS";
                Get<CheckBox>(d, "chkInventory").Checked = true;
                Click(d, "btAdd");
                var g1 = Get<DataGridView>(d, "g1");
                CellClick(d, "g1", RowOf(g1, 1, "PT STATIONERY"));
                Get<TextBox>(d, "txtCode").Text = "PX";
                Click(d, "btChange");
                Get<TextBox>(d, "txtCommodity").Text = "PT STATIONERY";
                Get<TextBox>(d, "txtCode").Text = "PY";
                Click(d, "btAdd");
            }))
                Call(help, "lnk_Click", Get<LinkLabel>(help, "lnkGroupNames"), EventArgs.Empty);
            help.Close();
            // The second add is refused by name, so the code stays PX, a single row exists, and
            // the product-group form offers the commodity.
            Assert.Contains("Group Name already exists PT STATIONERY", fx.Messages);
            Assert.Equal("PX", S("SELECT code FROM commodities WHERE commodity='PT STATIONERY' AND inventory='Y'"));
            Assert.Equal(1, Convert.ToInt32(S("SELECT COUNT(*) FROM commodities WHERE commodity='PT STATIONERY'")));
            var f = fx.Open("ItemGroupManagement", "NA");
            Assert.Contains("PT STATIONERY", Get<ComboBox>(f, "cmbCommodity").Items.Cast<object>().Select(x => x.ToString()));
        }

        // Issue 31: Products [Man Power] finds its group and category and stores the product in DAYS.
        [Fact]
        public void ManPowerProductIsAddedInDays()
        {
            var f = fx.Open("ItemsManagement", "manpower");
            // In manpower mode the form selects the MAN POWER category itself; only a name and a
            // selling price are typed, and the product must be stored with the DAYS unit.
            Assert.Equal("MAN POWER", Get<ComboBox>(f, "cmbItemGroup").Text);
            Get<TextBox>(f, "txtItemName").Text = "PT MASON";
            Get<TextBox>(f, "txtSp1").Text = "800";
            Click(f, "btnAdd");
            Assert.Contains("OK..", fx.Messages);
            Assert.Equal("DAYS", S("SELECT u.unit FROM itemsMaster im JOIN units u ON im.unitId=u.unitId JOIN itemsGroup ig ON im.igId=ig.igId WHERE im.item='PT MASON' AND ig.itemGroup='MAN POWER'"));
        }

        // Issue 31: Man Power / Equipment Vs Location list the categories of their group.
        [Fact]
        public void ManPowerAndEquipmentVsLocationListTheirCategories()
        {
            foreach (var mode in new[] { "manpower", "equipment" })
            {
                var f = fx.Open("ItemsVsLocation", mode);
                // Each mode must offer its own category in cmbItemGroup: MAN POWER for manpower
                // and EQUIPMENTS for equipment.
                Assert.Contains(mode == "manpower" ? "MAN POWER" : "EQUIPMENTS", Get<ComboBox>(f, "cmbItemGroup").Items.Cast<object>().Select(x => x.ToString()));
                f.Close();
            }
        }

        [Fact]
        public void EntryNumberOfALocationIsEdited()
        {
            var f = fx.Open("MasterEntryNos", "NA");
            Pick(f, "cmbLocation", "HEAD OFFICE");
            var g1 = Get<DataGridView>(f, "g1");
            // Column 1 holds the entry key; the transferNo row is edited for the chosen location.
            int row = Enumerable.Range(0, g1.RowCount - 1).First(i => g1.Rows[i].Cells[1].Value.ToString() == "transferNo");
            CellClick(f, "g1", row);
            Get<TextBox>(f, "txtEntryNo").Text = "T500";
            Click(f, "cmdEdit");
            Assert.Contains("Ok", fx.Messages);
            // The new value is stored in locations against fentry 'transferNo' for locationId 1,
            // the row the test treats as HEAD OFFICE.
            Assert.Equal("T500", S("SELECT entryValue FROM locations WHERE fentry='transferNo' AND locationId=1"));
        }
    }
}
