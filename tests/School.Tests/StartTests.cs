/*
 * Checks application start-up: the connection and each database upgrade step, a rerun of the
 * designation rebuild on changed data, a connect that cannot write its date formats, login, and
 * the main window's menu. Tests call the static DbModule and Login members directly and reach the
 * main form through the shared fixture.
 */
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using static School.Tests.Ui;

namespace School.Tests
{
    [Collection("app")]
    public class StartTests
    {
        readonly AppFixture fx;
        public StartTests(AppFixture fx) { this.fx = fx; }

        [Fact]
        public void New_database_takes_every_upgrade_step_and_again_on_the_next_start()
        {
            // Every upgrade step must return "Y" again on the already upgraded database and log
            // nothing to the error table.
            Assert.Equal("Y", fx.ConnectResult);
            Assert.Equal("Y", DbModule.configureDatabase());
            Assert.Equal("Y", DbModule.configureDatabase2());
            Assert.Equal("Y", DbModule.configureDatabase3());
            Assert.Equal("Y", DbModule.configureDatabase32());
            Assert.Equal("Y", DbModule.configureDatabase33());
            Assert.Equal("Y", DbModule.configureDatabase4());
            Assert.Equal(0, AppFixture.Scalar("select count(*) from configureDatabaseErrMsg"));
            Assert.Equal("1", AppFixture.Scalar("select entryValue from registryTable where fentry='billPdfPrintOK'"));
        }

        // Issue 43 find 27: the step that rebuilds designations (ids from 10) on a database with a removed
        // designation keeps employees and supplier contacts on the same designation, and addresses stay.
        [Fact]
        public void Designations_rebuilt_by_an_upgrade_keep_employees_contacts_and_addresses()
        {
            // Three designations are added and the first removed, leaving a gap in the ids; an
            // employee, its address and a supplier contact all point at ST KEPT.
            Exec("INSERT INTO designations (designation, acronym, ftype, dpNo) VALUES ('ST GONE', 'STG', 'S', 1);" +
                "INSERT INTO designations (designation, acronym, ftype, dpNo) VALUES ('ST KEPT', 'STK', 'S', 1);" +
                "INSERT INTO designations (designation, acronym, ftype, dpNo) VALUES ('ST LAST', 'STL', 'S', 1);" +
                "INSERT INTO employees (employeeNo, employee, lastName, designationId) SELECT 'ST-E1', 'ST KEEPER', 'NA', designationId FROM designations WHERE designation='ST KEPT';" +
                "INSERT INTO employeeAddressSub (employeeId, faddress, ksa) SELECT employeeId, 'ST STREET', 'N' FROM employees WHERE employeeNo='ST-E1';" +
                "INSERT INTO customers (accId, custNo, customer, csb, ContactdsgnId) SELECT 97701, 'ST1', 'ST SUPPLIER', 'S', designationId FROM designations WHERE designation='ST KEPT';" +
                "DELETE FROM designations WHERE designation='ST GONE'");
            // The step runs again as on a database without it: its marker, procedure and rows go first.
            string flag = S("SELECT entryValue FROM registryTable WHERE fentry='enablePunchingSms'");
            Exec("DROP PROCEDURE add_edit_designations;DELETE FROM registryTable WHERE fentry IN ('empPunchingSms','enablePunchingSms');DELETE FROM deletions WHERE tableName='customers'");
            try
            {
                Assert.Equal("Y", DbModule.configureDatabase33());
                Assert.Equal("ST KEPT", S("SELECT d.designation FROM customers c JOIN designations d ON c.ContactdsgnId=d.designationId WHERE c.accId=97701"));
            }
            finally { Exec("UPDATE registryTable SET entryValue='" + flag + "' WHERE fentry='enablePunchingSms';DELETE FROM customers WHERE accId=97701"); }
            // Checked after finally: the employee keeps ST KEPT and its address row survives the
            // rebuild.
            Assert.Equal("ST KEPT", S("SELECT d.designation FROM employees e JOIN designations d ON e.designationId=d.designationId WHERE e.employeeNo='ST-E1'"));
            Assert.Equal("ST STREET", S("SELECT a.faddress FROM employeeAddressSub a JOIN employees e ON a.employeeId=e.employeeId WHERE e.employeeNo='ST-E1'"));
        }

        [Fact]
        public void A_start_that_cannot_set_the_date_format_tells_why()
        {
            // connect() writes the date formats under this key before the upgrade steps.
            Registry.CurrentUser.DeleteSubKeyTree(@"Control Panel\International");
            // A failing connect returns a message starting with "Q"; finally recreates the key,
            // but empty.
            try { Assert.StartsWith("Q", DbModule.connect()); }
            finally { Registry.CurrentUser.CreateSubKey(@"Control Panel\International").Close(); }
        }

        [Fact]
        public void Login_refuses_a_wrong_password_and_sets_the_user_on_the_right_one()
        {
            // A wrong password gives -1, the right one the user id 4.
            Assert.Equal(-1, Login.check(AppFixture.User, "wrong"));
            Assert.Equal(4, Login.check(AppFixture.User, AppFixture.Password));
            // logOn stores the user and location ids in DbModule and the name in Login.
            Login.logOn(4, 1);
            Assert.Equal(4, DbModule.loginUserId);
            Assert.Equal(1, DbModule.loginLocationId);
            Assert.Equal(AppFixture.User, Login.userName);
        }

        [Fact]
        public void Menu_holds_the_permitted_forms_and_opens_one_as_an_mdi_child_with_its_mode()
        {
            // MainMenuStrip may be null, so the first MenuStrip among the controls is used
            // instead.
            var menu = fx.Main.MainMenuStrip ?? fx.Main.Controls.OfType<MenuStrip>().First();
            var items = menu.Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>()).ToList();
            // A menu tag is split on ';' and its second part names the form.
            var options = items.First(i => i.Tag.ToString().Split(';')[1] == "SalesOptions");
            options.PerformClick();
            Application.DoEvents();
            var child = fx.Main.MdiChildren.Last();
            Assert.IsType<SalesOptions>(child);
            // The tag's mode part ends up as the child form's Tag; an unknown form name yields
            // null.
            Assert.Equal("menu", child.Tag);
            child.Close();
            Assert.Null(fx.Main.openMenuForm("Nothing;NoSuchForm;1;menu"));
        }

        // Issue 26 point 1: the menu strip wraps, so every top menu is placed at the designer's width.
        [Fact]
        public void Menu_shows_every_top_menu_at_1000_pixels()
        {
            var menu = fx.Main.MainMenuStrip;
            // A normal window at 1000 pixels; each top item must stay in the strip's main area and
            // within its height, so none moves to overflow.
            fx.Main.WindowState = FormWindowState.Normal;
            fx.Main.Width = 1000;
            Application.DoEvents();
            try { Assert.All(menu.Items.Cast<ToolStripItem>(), i => Assert.True(i.Placement == ToolStripItemPlacement.Main && i.Bounds.Bottom <= menu.Height, i.Text)); }
            finally { fx.Main.WindowState = FormWindowState.Maximized; Application.DoEvents(); }
        }
    }
}
