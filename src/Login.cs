/*
 * Checks a user name and password against the users table and records who is logged on and at
 * which location. Login_Load fills cmbLocation and locationIds in the same order, so a combo index
 * is also a list index. btnOk_Click calls check, and only when it returns a userId does it call
 * logOn. logOn sets DbModule's login fields and the static names before the dialog returns OK.
 * check, logOn and scalar all run their queries on the shared DbModule.con.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace School
{
    public partial class Login : Form
    {
        // The logged-on user's name and location, shown in the main form's status strip.
        public static string userName = "", locationName = "";
        // locationId of each combo item; item 0 ("-Select One-") is no location.
        private List<short> locationIds = new List<short>();

        public Login()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The userId of the user whose stored password is
        /// Base64(DbModule.Encryption(password, DbModule.key)), or -1.
        /// </summary>
        public static int check(string user, string password)
        {
            // Stays -1 when no row has this usar, when no stored password matches, or when any
            // step throws, because the catch is empty.
            int userId = -1;
            SqlDataReader dr = null;
            try
            {
                // The typed password is transformed once and Base64-encoded, so each row costs
                // only a string comparison.
                string encrypted = Convert.ToBase64String(DbModule.Encryption(password, DbModule.key));
                SqlCommand cmd = new SqlCommand("select userId,pazword from users where usar=@pUsar", DbModule.con);
                cmd.Parameters.Add("@pUsar", SqlDbType.VarChar).Value = user;
                dr = cmd.ExecuteReader();
                // Several rows may share one usar; the first row whose pazword matches supplies
                // the userId and ends the loop.
                while (dr.Read())
                {
                    if (dr["pazword"].ToString().Equals(encrypted))
                    {
                        userId = int.Parse(dr["userId"].ToString());
                        break;
                    }
                }
            }
            catch (Exception) { }
            finally { if (dr != null) dr.Close(); }
            return userId;
        }

        /// <summary>Sets the login members of DbModule for the user and location (0 = none).</summary>
        public static void logOn(int userId, int locationId)
        {
            // The (short) casts run unchecked, so an id above 32767 would wrap instead of
            // throwing.
            DbModule.loginUserId = (short)userId;
            DbModule.loginLocationId = (short)locationId;
            userName = scalar("select usar from users where userId=@pId", userId);
            // locationId 0 is the "-Select One-" entry, so it skips the lookup and leaves the name
            // empty.
            locationName = locationId == 0 ? "" : scalar("select location from locationMaster where locationId=@pId", locationId);
            string firm = scalar("select e.firmId from users u join employees e on u.accId=e.employeeId where u.userId=@pId", userId);
            // scalar returns "" when the user has no matching employee row or the query fails, and
            // firmId then becomes 1. A non-numeric firmId would make short.Parse throw out of
            // logOn.
            DbModule.firmId = firm.Equals("") ? (short)1 : short.Parse(firm);
        }

        private static string scalar(string sql, int id)
        {
            try
            {
                SqlCommand cmd = new SqlCommand(sql, DbModule.con);
                cmd.Parameters.Add("@pId", SqlDbType.Int).Value = id;
                object o = cmd.ExecuteScalar();
                return (o == null || o == DBNull.Value) ? "" : o.ToString();
            }
            catch (Exception) { return ""; }
        }

        private void Login_Load(object sender, EventArgs e)
        {
            // The placeholder and locationId 0 are added together so the combo and locationIds
            // stay index-aligned.
            cmbLocation.Items.Add("-Select One-");
            locationIds.Add(0);
            SqlDataReader dr = null;
            try
            {
                SqlCommand cmd = new SqlCommand("select locationId,location from locationMaster order by locationId", DbModule.con);
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    locationIds.Add(short.Parse(dr["locationId"].ToString()));
                    cmbLocation.Items.Add(dr["location"].ToString());
                }
            }
            catch (Exception) { }
            finally { if (dr != null) dr.Close(); }
            // Head office (locationId 1) is offered first when it exists.
            cmbLocation.SelectedIndex = Math.Max(0, locationIds.IndexOf(1));
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Only the user name is trimmed; the password is passed exactly as typed.
            int userId = check(txtUser.Text.Trim(), txtPassword.Text);
            if (userId < 0)
            {
                MessageBox.Show("Incorrect User Name or Password..", "[Login Failed!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The dialog stays open after a failure so the user can retry.
                txtPassword.Clear();
                txtPassword.Focus();
                return;
            }
            // SelectedIndex is -1 when nothing is selected; Math.Max turns that into index 0, so
            // logOn receives locationId 0.
            logOn(userId, locationIds[Math.Max(0, cmbLocation.SelectedIndex)]);
            DialogResult = DialogResult.OK;
        }
    }
}
