/*
 * Takes a unit name and its units-per-number and passes them with the login user to
 * add_unit_tempMasters. The procedure's scalar result tells whether the unit was added or already
 * existed. A key filter keeps txtUpn to digits, Backspace and at most one decimal point.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace School
{
    /// <summary>
    /// Adds a unit of measure. Its openers (ItemsManagement, ItemsTransactionReport, PurchasesOrder)
    /// show it as a dialog and then pick up the units added through select_tempMasters ("units" rows).
    /// </summary>
    public partial class UnitManagement : Form
    {
        public UnitManagement()
        {
            InitializeComponent();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (txtUnit.Text.Trim().Equals(""))
            {
                MessageBox.Show("Enter the Unit..", "Unit", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            try
            {
                SqlCommand cmd = new SqlCommand("add_unit_tempMasters", DbModule.con);
                cmd.CommandType = CommandType.StoredProcedure;
                // Trimmed and upper-cased before sending, so "kg " and "KG" reach the procedure as
                // the same name.
                cmd.Parameters.Add("@pUnit", SqlDbType.VarChar, 50).Value = txtUnit.Text.Trim().ToUpper();
                // A blank entry is sent as "1". Otherwise the text is converted to a float only
                // when the command executes.
                cmd.Parameters.Add("@pUpn", SqlDbType.Float).Value = txtUpn.Text.Equals("") ? "1" : txtUpn.Text;
                cmd.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                // 1 when added, 0 when the unit is there already.
                if (cmd.ExecuteScalar().ToString() == "1")
                {
                    MessageBox.Show("OK..");
                    // Only the unit name is cleared; txtUpn keeps its value for the next unit.
                    txtUnit.Text = "";
                }
                else
                {
                    MessageBox.Show("Unit Exists..", txtUnit.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void txtUpn_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key 8 is Backspace. A point is refused once the text already holds one. With "12",
            // '.' is accepted, but with "2.5" a second '.' is dropped.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && (e.KeyChar != '.' || txtUpn.Text.Contains(".")))
            {
                e.Handled = true;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The designer gives this button DialogResult.Cancel, so a ShowDialog caller gets
            // Cancel whether or not any unit was added.
            Close();
        }
    }
}
