/*
 * Adds rows to a child table whose layout comes from one masters2Frn row: the table and main
 * field, the field size, the parent table with its key and display fields, and two captions. Load
 * fills the master list, empties this user's tempMasters, and may preselect a master through Tag.
 * Picking a master loads that layout, fills cmbForeign with the parent's display values and shows
 * the joined rows in g1 via showItems. btnAdd_Click then turns the chosen parent text into its
 * key, inserts the row, logs it and refreshes the grid.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace School
{
    /// <summary>
    /// One-field master with a parent (masters2Frn: for example places within a state, castes within
    /// a religion). Tag: "NA" lets the user pick the master; a table name opens that master and locks
    /// the choice. What is added is recorded in tempMasters for the calling page to pick up.
    /// </summary>
    public partial class Master2FieldFrn : Form
    {
        /// <summary>
        /// Set by cmbDescription_SelectedIndexChanged and spliced into the SQL of showItems and
        /// btnAdd_Click. tableName stays "" until a master is loaded, and btnAdd_Click relies on
        /// that.
        /// </summary>
        private string tableName = "", mainField = "", foreignKeyField = "", foreignKeyMainField = "", foreignKeyTable = "";
        /// <summary>
        /// All three commands share DbModule.con, and each reader is closed before the next command
        /// runs on it.
        /// </summary>
        private SqlCommand cmdR, cmdW, cmdT;

        public Master2FieldFrn()
        {
            InitializeComponent();
        }

        private void Master2FieldFrn_Load(object sender, EventArgs e)
        {
            // The commands are created before any combo change below, since setting the selection
            // raises SelectedIndexChanged, which uses cmdR and cmdT.
            cmdR = new SqlCommand { Connection = DbModule.con };
            cmdW = new SqlCommand { Connection = DbModule.con, CommandType = CommandType.StoredProcedure };
            cmdT = new SqlCommand { Connection = DbModule.con };
            SqlDataReader dr = null;
            try
            {
                cmdR.CommandText = "SELECT discription FROM masters2Frn ORDER BY discription";
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                    cmbDescription.Items.Add(dr["discription"].ToString());
                // The reader is closed here because cmdW runs on the same connection next.
                dr.Close();
                cmbDescription.Items.Add("-Select One-");
                // The placeholder goes last and is selected; the handler this raises returns at
                // once for it.
                cmbDescription.SelectedIndex = cmbDescription.Items.Count - 1;

                // Empties this user's tempMasters rows before anything is added.
                cmdW.CommandText = "delete_tempMasters";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.ExecuteNonQuery();

                // A null Tag counts as "NA", and an empty Tag also leaves the choice to the user.
                string table = (Tag == null) ? "NA" : Tag.ToString();
                if (!table.Equals("NA") && !table.Equals(""))
                {
                    // When the looked-up description is one of the items, setting Text selects it
                    // and raises SelectedIndexChanged, which loads that master before the combo is
                    // disabled.
                    cmbDescription.Text = DbModule.getSingleFieldT("masters2Frn", "discription", "tableName='" + table.Replace("'", "''") + "'");
                    cmbDescription.Enabled = false;
                }
            }
            catch (Exception) { if (dr != null && !dr.IsClosed) dr.Close(); }
        }

        private void cmbDescription_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbDescription.Text.Equals("-Select One-")) return;
            SqlDataReader dr = null;
            try
            {
                cmdR.CommandText = "SELECT * FROM masters2Frn WHERE discription=@pDiscription";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pDiscription", SqlDbType.VarChar).Value = cmbDescription.Text;
                dr = cmdR.ExecuteReader();
                // If no row matches, the fields keep the previous master's values.
                if (dr.Read())
                {
                    tableName = dr["tableName"].ToString();
                    mainField = dr["mainField1"].ToString();
                    // A non-numeric fieldSize1 throws into the catch, and the rest of the loading
                    // is skipped.
                    txtMainField.MaxLength = int.Parse(dr["fieldSize1"].ToString());
                    foreignKeyField = dr["foreignKeyField"].ToString();
                    foreignKeyMainField = dr["foreignKeyMainField"].ToString();
                    foreignKeyTable = dr["foreignKeyTable"].ToString();
                    lblCaption1.Text = "* " + dr["caption1"].ToString();
                    lblCaption2.Text = "* " + dr["caption2"].ToString();
                }
                dr.Close();
                cmdR.Parameters.Clear();

                cmbForeign.Items.Clear();
                cmdT.CommandText = "SELECT " + foreignKeyMainField + " FROM " + foreignKeyTable + " ORDER BY " + foreignKeyMainField;
                cmdT.Parameters.Clear();
                dr = cmdT.ExecuteReader();
                while (dr.Read())
                    cmbForeign.Items.Add(dr[0].ToString());
                dr.Close();
                cmbForeign.Items.Add("-Select One-");
                // The placeholder is selected so btnAdd_Click refuses to add until a parent is
                // chosen.
                cmbForeign.Text = "-Select One-";
                showItems();
            }
            catch (Exception) { if (dr != null && !dr.IsClosed) dr.Close(); cmdR.Parameters.Clear(); }
            // Runs on success and failure, so switching masters always clears the entry.
            txtMainField.Text = "";
        }

        private void showItems()
        {
            var da = new SqlDataAdapter();
            var ds = new DataSet();
            try
            {
                // Captions "* Place" and "* State" give grid columns Place and State. The LEFT
                // JOIN keeps child rows with no matching parent and shows an empty parent column
                // for them.
                cmdT.CommandText = "SELECT m." + mainField + " '" + lblCaption1.Text.Replace("* ", "").Replace("'", "''") + "', s." + foreignKeyMainField + " '" +
                    lblCaption2.Text.Replace("* ", "").Replace("'", "''") + "' FROM " + tableName + " m LEFT JOIN " + foreignKeyTable + " s ON m." + foreignKeyField +
                    "=s." + foreignKeyField + " ORDER BY m." + mainField;
                cmdT.Parameters.Clear();
                da.SelectCommand = cmdT;
                da.Fill(ds);
                // Each call binds a fresh DataSet, replacing the grid's previous rows.
                g1.DataSource = ds.Tables[0];
            }
            catch (Exception) { }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Nothing can be added until a master has been loaded.
            if (tableName.Equals("")) return;
            // The length is counted after trimming, so " A " is one character and is rejected.
            if (txtMainField.Text.Trim().Length < 2 || cmbForeign.Text.Equals("-Select One-"))
            {
                MessageBox.Show(lblCaption1.Text.Replace("* ", "") + " Min 2 Chars / " + lblCaption2.Text.Replace("* ", "") + " not Selected",
                    cmbDescription.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            try
            {
                // The parent's key is found by its display text, which is the text shown in
                // cmbForeign.
                string foreignKeyId = DbModule.getSingleFieldT(foreignKeyTable, foreignKeyField, foreignKeyMainField + "='" + cmbForeign.Text.Replace("'", "''") + "'");
                cmdT.CommandText = "INSERT INTO " + tableName + "(" + mainField + "," + foreignKeyField + ") VALUES(@pMainField,@pForeignKeyId)";
                cmdT.Parameters.Clear();
                // The same uppercased, trimmed text is inserted here and logged below, so the two
                // records match.
                cmdT.Parameters.Add("@pMainField", SqlDbType.VarChar).Value = txtMainField.Text.ToUpper().Trim();
                cmdT.Parameters.Add("@pForeignKeyId", SqlDbType.SmallInt).Value = foreignKeyId;
                cmdT.ExecuteNonQuery();
                cmdT.Parameters.Clear();

                // This log runs only after the insert succeeded, since a failed insert jumps to
                // the catch.
                cmdW.CommandText = "add_tempMasters";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pTablename", SqlDbType.VarChar).Value = tableName;
                cmdW.Parameters.Add("@pfdata", SqlDbType.VarChar).Value = txtMainField.Text.ToUpper().Trim();
                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.ExecuteNonQuery();
                MessageBox.Show("OK, Data Added..");
                txtMainField.Text = "";
                showItems();
            }
            catch (Exception ex)
            {
                cmdT.Parameters.Clear();
                // The database error text is shown under the master's description.
                MessageBox.Show(ex.Message, cmbDescription.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
