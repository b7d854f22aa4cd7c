/*
 * A Windows Forms screen that edits the rows of a master table chosen at run time, linked to one
 * lookup table. On load it fills cmbDescription from a stored procedure. Choosing a description
 * reads that table's metadata into the string and int fields, then builds dynamic SQL to fill grid
 * g1 and the lookup combo. Clicking a grid row copies its values into the editors and records
 * clickedId. btnAdd_Click inserts or updates depending on the sender, and btnRemove_Click checks
 * dependent tables before it deletes. Every command shares DbModule.con, so the selection handler
 * must run before any add, edit or remove.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using School;

namespace School
{
    public partial class Master2FrnLocal : Form
    {
        /// <summary>
        /// Metadata fields, all filled by cmbDescription_SelectedIndexChanged from one masters3
        /// row; the SQL text built later splices these names in directly.
        /// </summary>
        private string tableName = "";
        private string keyField = "";
        private string mainField1 = "";
        private string mainField2 = "";
        /// <summary>
        /// Holds the ORDER BY expression for the grid query.
        /// </summary>
        private string temp = "";
        private string mainField3 = "";
        private string foreignKeyField = "";
        private string foreignKeyMainField = "";
        private string foreignKeyTable="";
        private string foreignTable = "";
        /// <summary>
        /// Kept as text; an empty string means the code field has no minimum length in
        /// btnAdd_Click.
        /// </summary>
        private string codeMinSize = "";

        /// <summary>
        /// cmdR and cmdW run stored procedures; cmdT runs the dynamically built SQL text and is
        /// reused by every handler.
        /// </summary>
        SqlCommand cmdR;
        SqlCommand cmdW;
        SqlCommand cmdT;

        int clickedRow;
        /// <summary>
        /// Key value of the grid row last clicked; 0 means no row is selected, and it is spliced
        /// into UPDATE, DELETE and dependency-count SQL.
        /// </summary>
        int clickedId;
        int fieldSize1;
        int fieldSize2;
        /// <summary>
        /// Rows whose key is below editMin are left out of the grid query.
        /// </summary>
        int editMin;
        int deleteMin;

        public Master2FrnLocal()
        {
            InitializeComponent();
        }

        

        /// <summary>
        /// Creates the three commands, so every other handler that touches cmdR, cmdW or cmdT
        /// depends on Load having run first.
        /// </summary>
        private void Miscellaneous_Load(object sender, EventArgs e)
        {
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdT = new SqlCommand();
            cmdT.Connection = DbModule.con;

            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW.CommandType = CommandType.StoredProcedure;

            SqlDataReader dr = null;

            txtMainField1.CharacterCasing = CharacterCasing.Upper;

            try
            {
                cmdR.CommandText = "select_discription_on_masters3";
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                    cmbDescription.Items.Add(dr["discription"].ToString());
                dr.Close();
                // The placeholder goes last and is selected. Setting SelectedIndex fires the
                // selection handler, which ignores the placeholder, so no table loads yet.
                cmbDescription.Items.Add("-Select One-");
                cmbDescription.SelectedIndex = cmbDescription.Items.Count - 1;

                // Clears the temporary master rows kept for the logged-in user.
                cmdW.CommandText = "delete_tempMasters";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.ExecuteNonQuery();

                // A Tag other than "menu" or "NA" locks the form to one table: the part before the
                // first ';' is a table name, and its description is selected. Setting Text fires
                // the selection handler and loads that table.
                if (Tag != null && !Tag.ToString().Contains("menu") && !Tag.ToString().Equals("NA"))
                {
                    string[] parameters = Tag.ToString().Split(';');
                    cmbDescription.Text = DbModule.getSingleFieldT("masters3", "discription", "tableName='" + parameters[0].Replace("'", "''") + "'");
                    cmbDescription.Enabled = false;
                }
            }
            catch (Exception qw) { }                     
          
            try
            {
            // The image file is chosen by DbModule.rensalin; if loading fails, the form keeps its
            // plain BackColor.
            BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\" + (!DbModule.rensalin ? "veltenex2.jpg" : "frntlogo3.jpg"));              
            }
            catch (Exception ea) { }       

            // The header font is assigned twice; the 9-point bold font set below is the one that
            // stays.
            g1.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif",8, FontStyle.Bold); 
            g1.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g1.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
            g1.BackgroundColor = BackColor;
            g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g1.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g1.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        private void showItems()
        {           
                          
        }
        /// <summary>
        /// Enter moves focus to the first text box. Every key except Backspace is then marked
        /// handled, so typing never reaches the combo.
        /// </summary>
        private void cmbTable_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(13))
                txtMainField1.Focus();
            if (e.KeyChar != Convert.ToChar(8))
                e.Handled = true;
        }

        private void txtMainField_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(13))
                btnAdd.Focus();
        }

        /// <summary>
        /// Loads metadata for the chosen description, then refills the grid and the lookup combo
        /// and resets the editors; add and remove call it again to refresh after each change.
        /// </summary>
        private void cmbDescription_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataReader dr = null;
            SqlDataAdapter daTemp = new SqlDataAdapter();
            DataSet dsTemp = new DataSet();
            DataGridViewRow r = null;
            
            if (!cmbDescription.Text.Equals("-Select One-"))
            {
                try
                {
                    cmdR.CommandText = "select_masters3_on_discription";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pDiscription", SqlDbType.VarChar).Value = cmbDescription.Text;
                    dr = cmdR.ExecuteReader();
                    if (dr.Read())
                    {
                        tableName = dr["tableName"].ToString();
                        keyField = dr["keyField"].ToString();
                        mainField1 = dr["mainField1"].ToString();
                        mainField2 = dr["mainField2"].ToString();
                        fieldSize1 = int.Parse(dr["fieldSize1"].ToString());
                        fieldSize2 = int.Parse(dr["fieldSize2"].ToString());
                        foreignTable = dr["foreignTable"].ToString();                        
                        lblCaption1.Text = "* " + dr["caption1"].ToString();
                        lblCaption2.Text = "* " + dr["caption2"].ToString();
                        lblCaption3.Text = "* " + dr["caption3"].ToString();
                        editMin = int.Parse(dr["editMin"].ToString());
                        deleteMin = int.Parse(dr["deleteMin"].ToString());
                        codeMinSize =  dr["minFieldSize2"].ToString();

                        tableName = dr["tableName"].ToString();
                        keyField = dr["keyField"].ToString();                        
                        foreignTable = dr["foreignTable"].ToString();
                        // MaxLength limits typing to the column sizes stored in the metadata row.
                        txtMainField2.MaxLength = fieldSize2;
                        txtMainField1.MaxLength = fieldSize1;

                        foreignKeyField = dr["foreignKeyField"].ToString();
                        foreignKeyMainField = dr["foreignKeyMainField"].ToString();
                        foreignKeyTable = dr["foreignKeyTable"].ToString();
                    }
                    dr.Close();

                    // Example: when mainField2 is "displayOrder" the grid sorts by m.displayOrder;
                    // otherwise it sorts by mainField1, which is left unqualified.
                    temp = (mainField2 == "displayOrder") ? "m." + mainField2 : mainField1;

                    // Aliases fix the grid column positions that later code relies on: 0 is the
                    // serial number, 1 the hidden key, 2 and 3 the two main fields, and 4 the
                    // lookup table's display value, joined on the shared foreignKeyField.
                    cmdT.CommandText = "SELECT 0 'S#', m." + keyField + " 'keyField',m." + mainField1 + " 'mainField1',m." + mainField2 + " 'mainField2',s." + foreignKeyMainField + " 'mainField3' " +
                                        "FROM " + tableName + " m," + foreignKeyTable + " s WHERE m." + foreignKeyField + "=s." + foreignKeyField + " AND m." + keyField + ">=" + editMin + " ORDER BY " + temp;

                    daTemp.SelectCommand = cmdT;
                    daTemp.Fill(dsTemp);
                    g1.DataSource = dsTemp.Tables[0];

                    // RowCount - 1 skips the grid's trailing new-row line. Serial numbers start at
                    // 1, so the third data row (i = 2) shows "3".
                    for (int i = 0; i < g1.RowCount - 1; i++)
                    {
                        r = g1.Rows[i];
                        r.Cells[0].Value = Convert.ToString(i + 1);
                    }
                    g1.Columns[1].Visible = false;
                    g1.Columns[2].HeaderText = lblCaption1.Text;
                    g1.Columns[3].HeaderText = lblCaption2.Text;
                    g1.Columns[4].HeaderText = lblCaption3.Text;
                    g1.Columns[0].Width = 50;
                    g1.Columns[2].Width = 250;
                    g1.Columns[3].Width = 90;
                    g1.Columns[4].Width = 250;
                    g1.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                   
                }
                catch (Exception ed)
                {                    
                }

                if (dr != null && !dr.IsClosed)
                    dr.Close();

                // "NA" in foreignKeyTable means there is no lookup table, and the combo is not
                // refilled.
                if (!foreignKeyTable.Equals("NA"))
                {
                    try
                    {
                        cmbMainField3.Items.Clear();
                        cmdT.CommandText = "SELECT " + foreignKeyMainField + " FROM " + foreignKeyTable + " ORDER BY " + foreignKeyMainField;
                        dr = cmdT.ExecuteReader();
                        while (dr.Read())
                            cmbMainField3.Items.Add(dr[0].ToString());
                        dr.Close();
                        cmbMainField3.Items.Add("-Select One-");
                        // Example: one lookup value plus the placeholder gives Count 2, so the
                        // single real value is preselected. With more values the placeholder
                        // shows, and the user must pick one.
                        if (cmbMainField3.Items.Count < 3)
                            cmbMainField3.SelectedIndex = 0;
                        else
                            cmbMainField3.Text = "-Select One-";
                    }
                    catch (Exception ef) { }
                }

                txtMainField1.Text = "";
                txtMainField2.Text = "";
                btnAdd.Text = "Add";
            }
        }

        /// <summary>
        /// Shared by Add and Edit. The sender picks INSERT (btnAdd) or UPDATE (anything else) of
        /// the row keyed by clickedId.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            String foreignKeyId = "";
            string query = "";

            // Field 1 needs at least 3 characters; field 2 needs codeMinSize characters. Example:
            // with codeMinSize "2", "AB" passes and "A" is rejected; an empty codeMinSize allows
            // any length.
            if (txtMainField1.Text.Length < 3 || txtMainField2.Text.Length < (codeMinSize.Length == 0 ? 0 : int.Parse( codeMinSize)))
            {
                MessageBox.Show(lblCaption1.Text.Replace("* ", "") + " Min 3 Chars.    " + lblCaption2.Text.Replace("* ", "") + " Min "+codeMinSize+" Chars" );
                return;
            }

           
            if (cmbMainField3.Text.Equals("-Select One-"))
            {
                MessageBox.Show(lblCaption3.Text.Replace("* ", "") + " not Selected", "Check *Compulsory Entries!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }            

            try
            {
                // Converts the chosen display text back to its key, doubling quotes inside the
                // literal. If the lookup throws, foreignKeyId stays empty.
                foreignKeyId = DbModule.getSingleFieldT(foreignKeyTable, foreignKeyField, foreignKeyMainField + "='" + cmbMainField3.Text.Replace("'", "''") + "'");
            }
            catch (Exception er) { }

            try
            {
                if (sender == btnAdd)
                    query = "INSERT INTO " + tableName + "(" + mainField1 + "," + mainField2 + "," + foreignKeyField + ") " +
                             "VALUES(@pMainField1,@pMainField2," + foreignKeyId + ")";
                else
                    query = "UPDATE " + tableName + " SET " + mainField1 + "=@pMainField1," + mainField2 + "=@pMainField2" +
                        "," + foreignKeyField + "=" + foreignKeyId + " WHERE " + keyField + "=" + clickedId;
                cmdT.CommandText = query;
                cmdT.Parameters.Clear();
                // Both text values are uppercased and trimmed before they are stored.
                cmdT.Parameters.Add("@pMainField1", SqlDbType.VarChar).Value = txtMainField1.Text.ToUpper().Trim();
                cmdT.Parameters.Add("@pMainField2", SqlDbType.VarChar).Value = txtMainField2.Text.ToUpper().Trim();
                cmdT.ExecuteNonQuery();
                cmdT.Parameters.Clear();
                string s = "OK, Data " + ((sender == btnAdd) ? "Added.." : "Updated..");

                MessageBox.Show(s);
                txtMainField1.Text = "";
                txtMainField2.Text = "";
                btnAdd.Enabled = true;
                btnEdit.Enabled = false;
                btnRemove.Enabled = false;
                clickedId = 0;
                // Calling the selection handler reloads the grid and combo, so the new or changed
                // row appears.
                cmbDescription_SelectedIndexChanged(sender, e);
            }
            catch (Exception ew)
            {
                cmdT.Parameters.Clear();
                // A duplicate is recognised only by "no_duplicate" in the exception text, which
                // must match a database constraint name.
                if (ew.ToString().Contains("no_duplicate"))
                    MessageBox.Show("Duplicate Entry " + txtMainField1.Text, cmbDescription.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                else
                    MessageBox.Show(ew.Message.ToString());

            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            btnAdd_Click(sender, e);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // foreignTable holds the dependent table names separated by ';'. A single name goes in
            // slot 0 of the 15-slot array, and the loop below stops at the first null slot.
            string[] foreignTables = new string[15];
            if (foreignTable.Contains(";"))
                foreignTables = foreignTable.Split(';');
            else
                foreignTables[0] = foreignTable;

            // Nothing is removed unless a description is chosen and a row's first field is loaded.
            if (cmbDescription.Text.Equals("") || txtMainField1.Text.Equals(""))
                return;

            DialogResult result1 = new DialogResult();
            DialogResult result2 = new DialogResult();

            result1 = MessageBox.Show("Delete Master Details?", cmbDescription.Text, MessageBoxButtons.YesNo);
            if (result1 == DialogResult.Yes)
            {
                result2 = MessageBox.Show("Are you sure?", cmbDescription.Text, MessageBoxButtons.YesNo);
                if (result2 == DialogResult.Yes)
                {
                    int noofentries = 0;
                    try
                    {
                        if (foreignTable != "NA")
                        {
                            for (int i = 0; i < foreignTables.Length; i++)
                            {
                                if (foreignTables[i] == null)
                                    break;
                                // Counts the rows in each dependent table whose keyField column
                                // equals clickedId; any count above zero stops the delete.
                                noofentries = int.Parse(DbModule.getSingleFieldT(foreignTables[i], "COUNT(*)", keyField + "=" + clickedId));
                                if (noofentries > 0)
                                {
                                    MessageBox.Show("One or more entries exist, Cannot be removed", cmbDescription.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return;
                                }
                            }
                        }
                    }
                    catch (Exception qr)
                    {
                        MessageBox.Show(qr.Message, cmbDescription.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    
                        try
                        {
                            // Runs only after both confirmations and after every dependency count
                            // is zero.
                            cmdT.CommandText = "DELETE FROM " + tableName + " WHERE " + keyField + "=" + clickedId;
                            cmdT.ExecuteNonQuery();
                            MessageBox.Show("OK..");                            
                            txtMainField1.Text = "";
                            btnAdd.Enabled = true;
                            btnEdit.Enabled = false;
                            btnRemove.Enabled = false;
                            clickedId = 0;
                            cmbDescription_SelectedIndexChanged(sender, e);
                        }
                        catch (Exception se) { }
                        showItems();
                }
            }
        }

        /// <summary>
        /// Only data rows above the new-row line are used, read by the fixed column positions from
        /// the grid query.
        /// </summary>
        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
           try
            {
                if (e.RowIndex >= 0 && e.RowIndex < g1.RowCount - 1)
                {
                    txtMainField1.Text = g1.CurrentRow.Cells[2].Value.ToString();
                    txtMainField2.Text = g1.CurrentRow.Cells[3].Value.ToString();
                    cmbMainField3.Text = g1.CurrentRow.Cells[4].Value.ToString();                    
                    clickedRow = e.RowIndex;
                    clickedId = int.Parse(g1.CurrentRow.Cells[1].Value.ToString());
                    // Add stays disabled after a click. Edit and Remove are enabled only when Tag
                    // is "menu" or contains "refresh"; a null Tag throws inside the try and leaves
                    // them disabled.
                    btnAdd.Enabled = false;
                    if (Tag.ToString().Equals("menu") || Tag.ToString().Contains("refresh"))
                    {
                        btnEdit.Enabled = true;
                        btnRemove.Enabled = true;
                    }
                }
            }
            catch (Exception eb) { }            
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Resets the editors and the selection state. The lookup combo's items are cleared, and
        /// they return only when the selection handler runs again.
        /// </summary>
        private void btnClear_Click_1(object sender, EventArgs e)
        {
            txtMainField1.Text = "";
            cmbMainField3.Items.Clear();
            txtMainField2.Text = "";
            clickedId = 0;
            btnAdd.Enabled = true;
            btnEdit.Enabled = false;
            btnRemove.Enabled = false;
        }
    }
}
