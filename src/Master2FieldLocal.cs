/*
 * Edits one master table chosen at runtime from masters2Local, whose row supplies the table, key,
 * main and sub column names, the size limits, the key thresholds and the dependent tables. Load
 * fills the chooser and clears this user's tempMasters rows. Choosing an entry copies its settings
 * into the fields and lists the rows through showItems. Clicking a grid row stores its key in
 * clickedId and switches the buttons to edit mode. Add and Edit share one handler that inserts or
 * updates, and Remove deletes only after checking the dependent tables.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace School
{
    /// <summary>
    /// Two-field local master editor: a table named in masters2Local with its main field and one
    /// sub field (for example makers: maker and code). Tag: "menu" or "NA" lets the user pick the
    /// master; "table[;refresh]" opens that table's master and locks the choice; ";refresh" (or
    /// "menu") also allows editing and removing existing rows. What is added is recorded in
    /// tempMasters for the calling page to pick up.
    /// </summary>
    public partial class Master2FieldLocal : Form
    {
        /// <summary>
        /// These settings are copied from the chosen masters2Local row; foreignTable stays "NA"
        /// when no dependent tables are named, and Remove then skips the usage check.
        /// </summary>
        private string tableName = "", keyField = "", mainField = "", subField = "", subFieldType = "C", foreignTable = "NA";
        /// <summary>
        /// Rows whose key is below editMin are left out of the grid, and keys below deleteMin
        /// cannot be removed.
        /// </summary>
        private int fieldSize = 50, editMin, deleteMin, subFieldMinSize, subFieldMaxSize = 50;
        /// <summary>
        /// This is the key of the grid row last clicked; 0 means no row is chosen, so clearEntry
        /// resets it and Remove refuses it.
        /// </summary>
        private int clickedId;
        /// <summary>
        /// cmdR reads settings, cmdW runs the tempMasters stored procedures and cmdT works on the
        /// chosen table; each one keeps its parameters between calls, so they are cleared before
        /// reuse.
        /// </summary>
        private SqlCommand cmdR, cmdW, cmdT;

        public Master2FieldLocal()
        {
            InitializeComponent();
        }

        private void Master2FieldLocal_Load(object sender, EventArgs e)
        {
            cmdR = new SqlCommand { Connection = DbModule.con };
            cmdW = new SqlCommand { Connection = DbModule.con, CommandType = CommandType.StoredProcedure };
            cmdT = new SqlCommand { Connection = DbModule.con };
            SqlDataReader dr = null;
            try
            {
                cmdR.CommandText = "SELECT discription FROM masters2Local ORDER BY discription";
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                    cmbDescription.Items.Add(dr["discription"].ToString());
                dr.Close();
                // The placeholder is appended last and then selected, so no master loads until one
                // is picked; its SelectedIndexChanged returns at once for this text.
                cmbDescription.Items.Add("-Select One-");
                cmbDescription.SelectedIndex = cmbDescription.Items.Count - 1;

                // Clears this login user's tempMasters records, so the caller later sees only what
                // is added while this form is open.
                cmdW.CommandText = "delete_tempMasters";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.ExecuteNonQuery();

                // Only the part of Tag before the first ';' names the table, so "makers;refresh"
                // gives "makers"; a null Tag counts as "NA".
                string table = (Tag == null) ? "NA" : Tag.ToString().Split(';')[0];
                if (!table.Equals("NA") && !table.Equals("menu") && !table.Equals(""))
                {
                    // Setting Text to the table's description selects the matching entry, which
                    // raises SelectedIndexChanged and loads its settings; the chooser is then
                    // disabled so the master cannot change.
                    cmbDescription.Text = DbModule.getSingleFieldT("masters2Local", "discription", "tableName='" + table.Replace("'", "''") + "'");
                    cmbDescription.Enabled = false;
                }
            }
            catch (Exception) { if (dr != null && !dr.IsClosed) dr.Close(); }
            g1.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
            g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g1.DefaultCellStyle.SelectionBackColor = Color.Orange;
        }

        /// <summary>Editing and removing are for the menu and for callers that ask to refresh.</summary>
        private bool mayChange()
        {
            // "menu" must match the whole Tag while "refresh" may appear anywhere in it, so
            // "makers;refresh" allows changes but "makers" does not.
            return Tag != null && (Tag.ToString().Equals("menu") || Tag.ToString().Contains("refresh"));
        }

        private void cmbDescription_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The placeholder has no settings row, so nothing is loaded or cleared for it.
            if (cmbDescription.Text.Equals("-Select One-")) return;
            SqlDataReader dr = null;
            try
            {
                // If no row matches the description, the previous settings stay in the fields and
                // showItems reuses them.
                cmdR.CommandText = "SELECT * FROM masters2Local WHERE discription=@pDiscription";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pDiscription", SqlDbType.VarChar).Value = cmbDescription.Text;
                dr = cmdR.ExecuteReader();
                if (dr.Read())
                {
                    tableName = dr["tableName"].ToString();
                    keyField = dr["keyField"].ToString();
                    mainField = dr["mainField"].ToString();
                    subField = dr["subField"].ToString();
                    subFieldType = dr["subFieldType"].ToString();
                    foreignTable = dr["foreignTable"].ToString();
                    // int.Parse throws on an empty or non-numeric value; the catch then closes the
                    // reader, and any fields not yet read keep their earlier values.
                    fieldSize = int.Parse(dr["fieldSize"].ToString());
                    editMin = int.Parse(dr["editMin"].ToString());
                    deleteMin = int.Parse(dr["deleteMin"].ToString());
                    subFieldMinSize = int.Parse(dr["subFieldMinSize"].ToString());
                    subFieldMaxSize = int.Parse(dr["subFieldMaxSize"].ToString());
                    lblCaption1.Text = "* " + dr["caption1"].ToString();
                    lblCaption2.Text = "* " + dr["caption2"].ToString();
                }
                dr.Close();
                cmdR.Parameters.Clear();
                // MaxLength keeps typed text within the column sizes given in the settings row.
                txtMainField.MaxLength = fieldSize;
                txtSubField.MaxLength = subFieldMaxSize;
                showItems();
            }
            catch (Exception) { if (dr != null && !dr.IsClosed) dr.Close(); cmdR.Parameters.Clear(); }
            // This runs even after a failure, so every change of master empties the boxes and
            // returns the buttons to add mode.
            clearEntry();
        }

        private void showItems()
        {
            var da = new SqlDataAdapter();
            var ds = new DataSet();
            try
            {
                // S# starts as 0 and is renumbered below; the key is aliased keyField so that grid
                // column 1 always holds it, whatever the real column is called. With editMin 5,
                // only keys 5 and above are listed.
                cmdT.CommandText = "SELECT 0 'S#', " + keyField + " 'keyField', " + mainField + " 'mainField', " + subField + " 'subField' FROM " + tableName +
                    " WHERE " + keyField + ">=" + editMin + " ORDER BY " + mainField;
                cmdT.Parameters.Clear();
                da.SelectCommand = cmdT;
                da.Fill(ds);
                g1.DataSource = ds.Tables[0];
                // The loop stops one short of RowCount and treats the last row as the grid's
                // new-row line, so visible rows are numbered 1, 2, 3 in display order.
                for (int i = 0; i < g1.RowCount - 1; i++)
                    g1.Rows[i].Cells[0].Value = (i + 1).ToString();
                // g1_CellClick reads the key from column 1, so the column is hidden but must stay
                // in place.
                g1.Columns[1].Visible = false;
                g1.Columns[2].HeaderText = lblCaption1.Text;
                g1.Columns[3].HeaderText = lblCaption2.Text;
                g1.Columns[0].Width = 50;
                g1.Columns[2].Width = 300;
            }
            catch (Exception) { }
        }

        private void clearEntry()
        {
            txtMainField.Text = "";
            txtSubField.Text = "";
            // Zero blocks Remove, and on inserts it is passed as @pKey, where it is unused.
            clickedId = 0;
            btnAdd.Enabled = true;
            btnEdit.Enabled = false;
            btnRemove.Enabled = false;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // tableName stays empty until a master is chosen, so nothing can be saved before that.
            if (tableName.Equals("")) return;
            // Both values are checked after trimming: the main value needs at least 2 characters
            // and the sub value at least subFieldMinSize, so with subFieldMinSize 0 an empty sub
            // value passes.
            if (txtMainField.Text.Trim().Length < 2 || txtSubField.Text.Trim().Length < subFieldMinSize)
            {
                MessageBox.Show(lblCaption1.Text.Replace("* ", "") + " Min 2 Chars.    " + lblCaption2.Text.Replace("* ", "") + " Min " + subFieldMinSize + " Chars",
                    cmbDescription.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            try
            {
                // btnEdit_Click passes its own button as sender, so the same code updates the row
                // whose key is clickedId instead of inserting.
                if (sender == btnAdd)
                    cmdT.CommandText = "INSERT INTO " + tableName + "(" + mainField + "," + subField + ") VALUES(@pMainField,@pSubField)";
                else
                    cmdT.CommandText = "UPDATE " + tableName + " SET " + mainField + "=@pMainField," + subField + "=@pSubField WHERE " + keyField + "=@pKey";
                cmdT.Parameters.Clear();
                // Values are stored trimmed and in upper case for both insert and update.
                cmdT.Parameters.Add("@pMainField", SqlDbType.VarChar).Value = txtMainField.Text.ToUpper().Trim();
                cmdT.Parameters.Add("@pSubField", SqlDbType.VarChar).Value = txtSubField.Text.ToUpper().Trim();
                // @pKey is added in both cases, although the INSERT text does not refer to it.
                cmdT.Parameters.Add("@pKey", SqlDbType.Int).Value = clickedId;
                cmdT.ExecuteNonQuery();
                cmdT.Parameters.Clear();
                if (sender == btnAdd)
                {
                    // Only additions are recorded in tempMasters, under the table name and this
                    // user, for the calling page to pick up; edits are not recorded.
                    cmdW.CommandText = "add_tempMasters";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pTablename", SqlDbType.VarChar).Value = tableName;
                    cmdW.Parameters.Add("@pfdata", SqlDbType.VarChar).Value = txtMainField.Text.ToUpper().Trim();
                    cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                    cmdW.ExecuteNonQuery();
                }
                MessageBox.Show("OK, Data " + ((sender == btnAdd) ? "Added.." : "Updated.."));
                clearEntry();
                showItems();
            }
            catch (Exception ex)
            {
                // Parameters are cleared here too, so a failed save does not leave them on cmdT
                // for the next command.
                cmdT.Parameters.Clear();
                MessageBox.Show(ex.Message, cmbDescription.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // The sender stays btnEdit, which makes the shared handler take the update branch.
            btnAdd_Click(sender, e);
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Zero means no row is chosen, and keys below deleteMin are protected; with deleteMin
            // 10, key 7 cannot be removed.
            if (clickedId == 0 || clickedId < deleteMin) return;
            if (MessageBox.Show("Delete Master Details?", cmbDescription.Text, MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            if (MessageBox.Show("Are you sure?", cmbDescription.Text, MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            try
            {
                // foreignTable lists the dependent tables separated by ';'. Each table is counted
                // for rows whose keyField column equals clickedId, and any count above zero stops
                // the delete.
                if (!foreignTable.Equals("NA"))
                    foreach (string ft in foreignTable.Split(';'))
                        if (int.Parse(DbModule.getSingleFieldT(ft, "COUNT(*)", keyField + "=" + clickedId)) > 0)
                        {
                            MessageBox.Show("One or more entries exist, Cannot be removed", cmbDescription.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                cmdT.CommandText = "DELETE FROM " + tableName + " WHERE " + keyField + "=" + clickedId;
                cmdT.Parameters.Clear();
                cmdT.ExecuteNonQuery();
                MessageBox.Show("OK..");
                clearEntry();
                showItems();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks give RowIndex -1, and the last row is excluded just as in the
                // numbering in showItems.
                if (e.RowIndex >= 0 && e.RowIndex < g1.RowCount - 1)
                {
                    txtMainField.Text = g1.Rows[e.RowIndex].Cells[2].Value.ToString();
                    txtSubField.Text = g1.Rows[e.RowIndex].Cells[3].Value.ToString();
                    // Cell 1 is the hidden key column, while cells 2 and 3 hold the main and sub
                    // values.
                    clickedId = int.Parse(g1.Rows[e.RowIndex].Cells[1].Value.ToString());
                    btnAdd.Enabled = false;
                    // Add is disabled while a row is chosen, and Edit and Remove are enabled only
                    // when mayChange allows.
                    btnEdit.Enabled = mayChange();
                    btnRemove.Enabled = mayChange();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Character 8 is Backspace, which stays allowed so that typed digits can still be deleted.
        /// </summary>
        private void txtSubField_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A numeric sub field (subFieldType 'N') takes digits only.
            if (subFieldType.Equals("N") && !char.IsDigit(e.KeyChar) && e.KeyChar != 8)
                e.Handled = true;
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Drops the chosen row and returns to add mode without touching the database.
            clearEntry();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
