/*
 * Edits the reference number seeds kept as master entries for each location. Load points two
 * stored-procedure commands at the shared DbModule connection, reads the year-format flag into the
 * check box, fills the location list and selects a location, which loads the grid. Clicking a grid
 * row copies its hidden key, name and value into the text boxes. OK then writes the value for that
 * key and location, saves the flag, clears the inputs and reloads the grid. The field clickedEntry
 * links the row click to the write and delete handlers, and both do nothing while it is empty.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace School
{
    public partial class MasterEntryNos : Form
    {
        /// <summary>
        /// Used for writes and created in Load. Every handler clears and re-adds parameters,
        /// because the same object is reused for different procedures.
        /// </summary>
        private SqlCommand cmdW;
        /// <summary>
        /// Used for reads: the flag, the locations and the grid rows.
        /// </summary>
        private SqlCommand cmdR;

        public MasterEntryNos()
        {
            InitializeComponent();
        }

        private void MasterEntryNos_Load(object sender, EventArgs e)
        {
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;

            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;

            // Set once, so every CommandText assigned later must name a stored procedure.
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW.CommandType = CommandType.StoredProcedure;

            txtEntry.CharacterCasing = CharacterCasing.Upper;
            txtEntryNo.CharacterCasing = CharacterCasing.Upper;            
            try
            {
                try
                {                
                    cmdR.CommandText = "select_entryValue";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar);
                    cmdR.Parameters[0].Value = "slNoFollowsYear";
                    // The "slNoFollowsYear" entry is read as a flag: only the text "1" ticks the
                    // box, and any other value, or a missing entry, leaves it clear.
                    chkSlNoFollowsYear.Checked = (Convert.ToString(cmdR.ExecuteScalar()) == "1");

                    // Clearing matters here: the location procedure is sent no parameters, so the
                    // leftover @pFEntry would otherwise go with it.
                    cmdR.CommandText = "select_locationMaster_all";
                    cmdR.Parameters.Clear();
                    SqlDataReader dr = cmdR.ExecuteReader();
                    while (dr.Read())
                    {
                        cmbLocation.Items.Add(dr["location"].ToString());
                    }
                    dr.Close();

                    // A positive login location locks the combo to that location and copies its
                    // name into the label. Any other value falls back to locationId 1.
                    if (DbModule.loginLocationId > 0)
                    {
                        cmbLocation.Text = DbModule.getSingleFieldT("locationMaster", "location", "locationId=" + DbModule.loginLocationId);
                        cmbLocation.Enabled = false; lblLocation.Text = cmbLocation.Text;
                    }
                    else { cmbLocation.Text = DbModule.getSingleFieldT("locationMaster", "location", "locationId=1"); }
                }
                catch (Exception) { }

                // Columns are addressed by index, so the grid must already hold data from the
                // location selection above. If it holds none, this throws and the outer catch
                // skips the remaining styling.
                g1.Columns[0].Width = 50;
                g1.Columns[2].Width = 350;
                g1.Columns[3].Width = 100;
                g1.BackgroundColor = this.BackColor;
                g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
                g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                g1.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;

                g1.DefaultCellStyle.SelectionBackColor = Color.Orange;
                g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                g1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                g1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // Cells can't be typed into and header clicks don't sort, so the serial numbers
                // written into column 0 stay in row order.
                g1.EditMode = DataGridViewEditMode.EditProgrammatically;
                foreach (DataGridViewColumn dgc in g1.Columns) { dgc.SortMode = DataGridViewColumnSortMode.Programmatic; }
                g1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                g1.AllowUserToResizeColumns = false;

                txtEntry.Focus();

                g1.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.0f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

                toolTip1.SetToolTip(this.chkSlNoFollowsYear, "If not Ticked format in Reverse is assumed [Ex., 101/13]. {Call YearwithS#..}");
            }
            catch (Exception) { }

            // DbModule.rensalin picks the image; a missing file leaves the form without a
            // background.
            try { this.BackgroundImage = Image.FromFile(Application.StartupPath + @"\Images\" + (!DbModule.rensalin ? @"veltenex2.jpg" : @"frntlogo3.jpg")); }
            catch (Exception) { }
        }

        private void cmdEdit_Click(object sender, EventArgs e)
        {            
            // Acts only when a row has been clicked and the name box is not blank.
            if (txtEntry.Text != "" && clickedEntry != "")
            {
                try
                {
                    // Finds the location id by name, with single quotes doubled to keep the SQL
                    // literal intact.
                    string locId = DbModule.getSingleFieldT("locationMaster", "locationId", "location='" + cmbLocation.Text.Replace("'", "''") + "'");

                    cmdW.CommandText = "update_masterEntries";                
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pFentry", SqlDbType.VarChar).Value = clickedEntry;
                    // A blank Ref No is stored as "100".
                    cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar, 40).Value = (!txtEntryNo.Text.Equals("") ? txtEntryNo.Text : "100");
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = locId;
                    cmdW.ExecuteNonQuery();

                    // The flag is saved on every OK, whether it changed or not, as "1" or "0", the
                    // same text Load compares against.
                    cmdW.CommandText = "update_entryValue";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar);
                    cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar, 40);
                    string temp = (chkSlNoFollowsYear.Checked ? "1" : "0");
                    cmdW.Parameters[0].Value = "slNoFollowsYear";
                    cmdW.Parameters[1].Value = temp;
                    cmdW.ExecuteNonQuery();

                    MessageBox.Show("Ok");

                    txtEntry.Text = ""; txtEntryNo.Text = ""; clickedEntry = "";
                    // Reloads the grid so the new value and the serial numbers show.
                    cmbLocation_SelectedIndexChanged(sender, e);
                }
                catch (Exception) { MessageBox.Show("Error occured, Try again Later", "", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            }
        }

        /// <summary>
        /// Holds the hidden column 1 value of the last clicked row; empty means no row is chosen.
        /// </summary>
        private string clickedEntry = "";
        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // RowCount - 1 leaves out the blank new-row line at the bottom. With 5 data rows
                // RowCount is 6, so only indexes 0 to 4 are taken.
                if (e.RowIndex >= 0 && e.RowIndex < (g1.RowCount - 1))
                {
                    clickedEntry = g1.CurrentRow.Cells[1].Value.ToString();
                    txtEntry.Text = g1.CurrentRow.Cells[2].Value.ToString();
                    txtEntryNo.Text = g1.CurrentRow.Cells[3].Value.ToString();
                }
            }
            catch (Exception) { }
        }

        private void cmbLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataAdapter adap = new SqlDataAdapter(); 
            DataSet ds = new DataSet();
            
            // The placeholder text is skipped so no query runs for it.
            if (!cmbLocation.Text.Equals("-Select One-")) {
                try
                {
                    cmdR.CommandText = "select_masterEntries";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pLocation", SqlDbType.VarChar).Value = cmbLocation.Text;

                    adap.SelectCommand = cmdR; adap.Fill(ds);
                    // Column 0 is overwritten with serial numbers, column 1 is the key that gets
                    // hidden, column 2 is the name and column 3 is the value.
                    g1.DataSource = ds.Tables[0];
                    adap.Dispose();

                    g1.Columns[1].Visible = false;
                    // Three data rows get "1", "2" and "3"; the new-row line is skipped.
                    for (int i = 0; i < g1.RowCount - 1; i++) { g1.Rows[i].Cells[0].Value = (i + 1).ToString(); }
                    g1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g1.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                catch (Exception) { }
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            string ans = "N";
            // Two separate Yes answers are needed before ans becomes "Y".
            if (txtEntry.Text != "" && clickedEntry != "" && MessageBox.Show("Delete Master Entry?", txtEntry.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes && MessageBox.Show("Are you sure?", txtEntry.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) { ans = "Y"; }

            if (ans == "Y")
            {
                try
                {
                    // The delete is keyed on the entry alone, with no location parameter.
                    cmdW.CommandText = "delete_masterEntry_on_fEntry";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pFentry", SqlDbType.VarChar).Value = clickedEntry;
                    cmdW.ExecuteNonQuery();

                    MessageBox.Show("Ok");

                    txtEntry.Text = ""; txtEntryNo.Text = ""; clickedEntry = "";
                    cmbLocation_SelectedIndexChanged(sender, e);
                }
                catch (Exception) { }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Restores the parent window's fifth status item and its caption; if the form has no
            // MainForm parent, the cast fails and this is skipped.
            try { ((MainForm)this.ParentForm).statusStrip.Items[4].Text = CModule.softwareBy; ((MainForm)this.ParentForm).statusStrip.Items[4].ForeColor = Color.Black; ((MainForm)this.ParentForm).Text = DbModule.mainCaption; }
            catch (Exception) { }
            // Close runs even if the status update above fails.
            try { Close(); }
            catch (Exception) { }
        }

        /// <summary>
        /// Enter moves focus from the name box to Ref No, and from there to OK.
        /// </summary>
        private void txtEntry_KeyPress(object sender, KeyPressEventArgs e) { if (e.KeyChar == 13) { txtEntryNo.Focus(); } }

        private void txtEntryNo_KeyPress(object sender, KeyPressEventArgs e) { if (e.KeyChar == 13) { cmdEdit.Focus(); } }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            string temp = "I.  How to Change Reference Number Sequence \n\n(i)   Click on coresponding S#\n(ii)   Make Changes \n(iii)  Click Edit";
            MessageBox.Show(temp); 
        }
    }
}
