/*
 * Lists the commodities table in grid g1 and saves one commodity through the add_edit_commodities
 * stored procedure. Load sets up a query command and a stored-procedure command on the shared
 * DbModule.con, then fills the grid. A cell click copies that row into the inputs and keeps its id
 * in clickedId, and Clear sets clickedId back to 0. A save sends clickedId, so whether it adds or
 * changes depends on the last click or Clear.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace School
{
    /// <summary>
    /// Commodities (the groups of item groups) as its callers use the page: the help page opens it modally,
    /// with no Tag (Inventory --> Group Names). It lists the commodities and adds or changes one (name, code,
    /// inventory); a row clicked is loaded for Change, Clear goes back to adding.
    /// </summary>
    public partial class Commodities : Form
    {
        /// <summary>
        /// cmdR runs the grid query; cmdW keeps its connection, but its parameters are cleared and
        /// rebuilt on every save.
        /// </summary>
        SqlCommand cmdR, cmdW;
        /// <summary>
        /// As a field it starts at 0, so a newly opened form saves in add mode.
        /// </summary>
        int clickedId;

        public Commodities()
        {
            InitializeComponent();
        }

        private void Commodities_Load(object sender, EventArgs e)
        {
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdW.CommandType = CommandType.StoredProcedure;
            // Change stays disabled until a grid row is clicked.
            btChange.Enabled = false;
            showItems();
        }

        private void showItems()
        {
            try
            {
                DataTable t = new DataTable();
                // The cell click reads cells 0 to 3 by position, so reordering this select list
                // breaks it. Profit is shown but never sent back.
                cmdR.CommandText = "select cyId 'Id',commodity 'Commodity',code 'Code',inventory 'Inventory',profit 'Profit %' from commodities order by commodity";
                new SqlDataAdapter(cmdR).Fill(t);
                g1.DataSource = t;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>Add and Change: clickedId 0 adds, a clicked row's id changes that row.</summary>
        private void btAdd_Click(object sender, EventArgs e)
        {
            // Whitespace-only input counts as empty because the check runs on trimmed text.
            if (txtCommodity.Text.Trim().Equals("") || txtCode.Text.Trim().Equals(""))
            {
                MessageBox.Show("Check * Compulsory Entries..");
                return;
            }
            try
            {
                cmdW.CommandText = "add_edit_commodities";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pCyId", SqlDbType.SmallInt).Value = clickedId;
                cmdW.Parameters.Add("@pCommodity", SqlDbType.VarChar, 50).Value = txtCommodity.Text.Trim();
                cmdW.Parameters.Add("@pCode", SqlDbType.VarChar, 10).Value = txtCode.Text.Trim();
                // The "Y"/"N" stored here is read back by comparing the inventory cell with "Y".
                cmdW.Parameters.Add("@pInventory", SqlDbType.Char, 1).Value = chkInventory.Checked ? "Y" : "N";
                cmdW.ExecuteNonQuery();
                MessageBox.Show("OK..");
                // Clear runs before the reload so clickedId is 0 again and the next save adds.
                btClear_Click(sender, e);
                showItems();
            }
            catch (Exception x)
            {
                // Any error whose full text contains "UQ" is reported as a duplicate name.
                if (x.ToString().Contains("UQ"))
                {
                    MessageBox.Show("Group Name already exists " + txtCommodity.Text, "Duplicate Entry!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                {
                    MessageBox.Show(x.Message.ToString());
                }
            }
        }

        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks give RowIndex -1 and are skipped here.
            if (e.RowIndex >= 0 && e.RowIndex < g1.RowCount)
            {
                clickedId = int.Parse(g1.Rows[e.RowIndex].Cells[0].Value.ToString());
                txtCommodity.Text = g1.Rows[e.RowIndex].Cells[1].Value.ToString();
                txtCode.Text = g1.Rows[e.RowIndex].Cells[2].Value.ToString();
                chkInventory.Checked = g1.Rows[e.RowIndex].Cells[3].Value.ToString().Equals("Y");
                btAdd.Enabled = false; btChange.Enabled = true;
            }
        }

        private void btClear_Click(object sender, EventArgs e)
        {
            clickedId = 0;
            txtCommodity.Text = "";
            txtCode.Text = "";
            // Clear checks inventory, so a new commodity defaults to "Y".
            chkInventory.Checked = true;
            btAdd.Enabled = true; btChange.Enabled = false;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
