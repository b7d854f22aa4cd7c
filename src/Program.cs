/*
 * Connects to the database, stops if no connection is possible, warns when the upgrade did not
 * finish, then requires a successful login before setting company info and today's date and
 * running the main window.
 */
using System;
using System.Windows.Forms;

namespace School
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // "C": no connection; "Y": every upgrade step ran; "Q<message>": a step failed.
            string status = DbModule.connect();
            if (status.Equals("C"))
            {
                MessageBox.Show("Cannot connect to the database server. Check serverName, dbName and sqlAuthentication in School.exe.config.",
                    "[Connection Failed!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Any status other than "C" or "Y" shows this warning, and startup still continues.
            if (!status.Equals("Y"))
            {
                MessageBox.Show("Database upgrade did not finish [" + status + "]", "[Database Upgrade]",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            using (Login login = new Login())
            {
                // Any result other than OK ends the program before the main window opens.
                if (login.ShowDialog() != DialogResult.OK) return;
            }

            DbModule.setCompanyInfo();
            CModule.systemDate = DateTime.Today;
            Application.Run(new MainForm());
        }
    }
}
