/*
 * Lists and adds rows of one table, taking its key, three column names, captions, window title and
 * field-3 default from its masters3Local row. That row is looked up by the part of Tag before ';'.
 * Load reads the settings and calls showItems, which builds its query from them. btnAdd inserts
 * the three trimmed values and then refreshes the grid. A single command on DbModule.con serves
 * every query, so its parameters are cleared before each reuse.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace School
{
    /// <summary>
    /// Three-field local master editor. Tag: "table[;refresh]" names the table, whose key and
    /// three fields (with their captions) are described by its row in masters3Local; rows are
    /// listed and new ones added (StudentReports: "smservices;refresh", the SMS templates).
    /// </summary>
    public partial class Master3FieldLocal : Form
    {
        /// <summary>
        /// tableName stays empty when no settings row is found, and that blocks both showItems and
        /// btnAdd.
        /// </summary>
        private string tableName = "", keyField = "", field1 = "", field2 = "", field3 = "";
        private SqlCommand cmdT;

        public Master3FieldLocal()
        {
            InitializeComponent();
        }

        private void Master3FieldLocal_Load(object sender, EventArgs e)
        {
            cmdT = new SqlCommand { Connection = DbModule.con };
            SqlDataReader dr = null;
            try
            {
                cmdT.CommandText = "SELECT * FROM masters3Local WHERE tableName=@pTable";
                // For Tag "smservices;refresh" the lookup uses "smservices"; a null Tag looks up
                // an empty name.
                cmdT.Parameters.Add("@pTable", SqlDbType.VarChar).Value = (Tag == null ? "" : Tag.ToString().Split(';')[0]);
                dr = cmdT.ExecuteReader();
                if (dr.Read())
                {
                    tableName = dr["tableName"].ToString();
                    keyField = dr["keyField"].ToString();
                    field1 = dr["field1"].ToString();
                    field2 = dr["field2"].ToString();
                    field3 = dr["field3"].ToString();
                    Text = dr["discription"].ToString();
                    lblField1.Text = "* " + dr["caption1"].ToString();
                    lblField2.Text = "* " + dr["caption2"].ToString();
                    // The third caption gets no asterisk because field 3 may be left empty; its
                    // box starts with default3.
                    lblField3.Text = dr["caption3"].ToString();
                    txtField3.Text = dr["default3"].ToString();
                }
                dr.Close();
                cmdT.Parameters.Clear();
                showItems();
            }
            catch (Exception) { if (dr != null && !dr.IsClosed) dr.Close(); cmdT.Parameters.Clear(); }
        }

        private void showItems()
        {
            if (tableName.Equals("")) return;
            var da = new SqlDataAdapter();
            var ds = new DataSet();
            // Column 0 is the key, which is hidden below, and the rows are sorted by field1.
            cmdT.CommandText = "SELECT " + keyField + "," + field1 + "," + field2 + "," + field3 + " FROM " + tableName + " ORDER BY " + field1;
            da.SelectCommand = cmdT;
            da.Fill(ds);
            g1.DataSource = ds.Tables[0];
            g1.Columns[0].Visible = false;
            g1.Columns[1].HeaderText = lblField1.Text;
            g1.Columns[2].HeaderText = lblField2.Text;
            g1.Columns[3].HeaderText = lblField3.Text;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Only fields 1 and 2 are required; field 3 may be empty and is then stored as an
            // empty string.
            if (tableName.Equals("") || txtField1.Text.Trim().Equals("") || txtField2.Text.Trim().Equals(""))
            {
                MessageBox.Show("Fill the * Entries..", "Check Entries", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                cmdT.CommandText = "INSERT INTO " + tableName + "(" + field1 + "," + field2 + "," + field3 + ") VALUES(@p1,@p2,@p3)";
                cmdT.Parameters.Clear();
                cmdT.Parameters.Add("@p1", SqlDbType.VarChar).Value = txtField1.Text.Trim();
                cmdT.Parameters.Add("@p2", SqlDbType.VarChar).Value = txtField2.Text.Trim();
                cmdT.Parameters.Add("@p3", SqlDbType.VarChar).Value = txtField3.Text.Trim();
                cmdT.ExecuteNonQuery();
                cmdT.Parameters.Clear();
                // Field 3 is not cleared, so its value carries over to the next row added.
                txtField1.Text = txtField2.Text = "";
                showItems();
            }
            catch (Exception ex)
            {
                // Parameters are cleared so that a failed insert does not leave them on cmdT for
                // the next query.
                cmdT.Parameters.Clear();
                MessageBox.Show(ex.Message);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
