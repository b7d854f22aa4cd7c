/*
 * Manages a form that records which items a supplier provides. On load, stored procedures fill the
 * supplier-type and group-name combos; which group names appear depends on the form's Tag. Picking
 * a supplier type refills the supplier combo. Changes to the group, category or supplier combos,
 * and to the List checkbox, all go through cmbCommodity_SelectedIndexChanged. That handler loads
 * the item grid, with a Y/N mark in column 5. OK deletes the supplier's existing list for that
 * scope and inserts every row marked Y, in one transaction. The formLoaded flag keeps the shared
 * handler quiet while code sets combo text itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace School
{
    public partial class ItemsVsSupplier : Form
    {
        private string fmtStr = "";
        public ItemsVsSupplier()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Write command, bound to the shared connection and run inside the save transaction in
        /// btAdd_Click.
        /// </summary>
        private SqlCommand cmdW;
        /// <summary>
        /// Read command, shared by every load and lookup; each use resets CommandText and
        /// Parameters first.
        /// </summary>
        private SqlCommand cmdR;
        /// <summary>
        /// Progress bar borrowed from the main form's status strip (item 3), found in
        /// AddServices_Load.
        /// </summary>
        private ToolStripProgressBar mainPgbar;
        /// <summary>
        /// Gate for cmbCommodity_SelectedIndexChanged: while false the handler only clears the grid
        /// and returns. It is flipped off around assignments made in code so they don't start a
        /// reload.
        /// </summary>
        private Boolean formLoaded = false;
        private int clickedId;
        /// <summary>
        /// One search icon per grid row, laid over the grid; rebuilt and disposed each time the
        /// grid reloads.
        /// </summary>
        private LinkLabel[] lnk;
        /// <summary>
        /// Checked before cmbCustomerType_SelectedIndexChanged refills the supplier list.
        /// </summary>
        private bool searchActive;

        private void AddServices_Load(object sender, EventArgs e)
        {
            Form f;
            StatusStrip ss;
            try
            {
                // The status strip is reached by name through the open MainForm. Any failure in
                // this lookup is swallowed by the empty catch.
                f = Application.OpenForms["MainForm"];
                ss = (StatusStrip)f.Controls["statusStrip"];
                mainPgbar = (ToolStripProgressBar)ss.Items[3];
            }
            catch (Exception c) { }

            // Progress runs on a 0–200 scale while the lookups below run.
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;

            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;

            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW.CommandType = CommandType.StoredProcedure;
            bool medicalSt = false;
            SqlDataReader myReader = null;
            try
            {
                cmdR.CommandText = "select_entryValue";
                cmdR.Parameters.Clear();
                // select_entryValue takes a setting name and returns its value as a scalar; here
                // the value "1" sets medicalSt.
                cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar); cmdR.Parameters[0].Value = "medicalStore";
                if (cmdR.ExecuteScalar().ToString() == "1") medicalSt = true;
                string supId;
                // The same parameter is reused with another setting name, reading the default
                // supplier category id.
                cmdR.Parameters[0].Value = "dfSupplierCatId";
                supId = cmdR.ExecuteScalar().ToString();

                cmdR.CommandText = "get_customercategories_all";
                cmdR.Parameters.Clear();
                myReader = cmdR.ExecuteReader();
                while (myReader.Read())
                {
                    cmbCustomerType.Items.Add(myReader["category"].ToString());
                }
                myReader.Close();

                // The placeholder is appended after the real categories. The rest of the form
                // treats the text "-Select One-" as "nothing chosen".
                cmbCustomerType.Items.Add("-Select One-");

                // A result of "0" is shown as the placeholder instead of a category name.
                string d = DbModule.getSingleFieldT("customercategories", "category", "catId=" + supId);
                // Setting the text fires cmbCustomerType_SelectedIndexChanged, which refills and
                // resets cmbSupplier. With formLoaded true, that supplier change also runs the
                // shared grid handler.
                formLoaded = true;
                cmbCustomerType.Text = (d == "0") ? "-Select One-" : d;
                formLoaded = false;

                mainPgbar.Value = 100;

                // Tag must be set before the form loads. "inventory" lists all inventory groups;
                // "manpower" or "equipment" offers one fixed group; any other value leaves the
                // group combo empty.
                if (this.Tag.ToString().Equals("inventory"))
                {
                    cmdR.CommandText = "select_commodities_all";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pInventory", SqlDbType.VarChar).Value = "Y";
                    myReader = cmdR.ExecuteReader();
                    while (myReader.Read())
                    {
                        cmbCommodity.Items.Add(myReader["commodity"].ToString());
                    }
                    myReader.Close();
                    cmbCommodity.Items.Add("-Select One-");
                    cmbCommodity.Text = "-Select One-";
                    mainPgbar.Value = 80;
                }
                else if (this.Tag.ToString() == "manpower" || this.Tag.ToString() == "equipment")
                {
                    // formLoaded is already false here, so choosing the fixed group does not yet
                    // load categories or the grid.
                    if (this.Tag.ToString() == "manpower") { cmbCommodity.Items.Add("MAN POWER"); cmbCommodity.Text = "MAN POWER"; }
                    else { cmbCommodity.Items.Add("EQUIPMENTS"); cmbCommodity.Text = "EQUIPMENTS"; }
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message.ToString());
            }
            finally
            {
                if (myReader != null) myReader.Close();
            }
            g1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g1.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g1.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
            g1.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            lblHelpSub.Text = "Help: To Give All 'Y', Click on Type[Y/N] Column in the List then Click  on All[Y] Button."; lblHelp2.Text = "Click S# and Search";
            // From here on, combo and checkbox changes reach the shared grid handler.
            formLoaded = true;
            mainPgbar.Visible = false;
            // Gives Tag a string so the restore in chkShowListOnCommodity_MouseLeave has something
            // to read.
            lblHelpSub.Tag = "";
            try
            {
                // The background file depends on DbModule.rensalin; if it can't be loaded, the
                // form keeps its plain colour.
                this.BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\" + (!DbModule.rensalin ? "veltenex2.jpg" : "frntlogo3.jpg"));
            }
            catch (Exception eTpm) { }
        }

        private void btAdd_Click(object sender, EventArgs e)
        {
            // The scale grows with the grid. For example, 100 rows give a maximum of 250, and the
            // last update (i = 98) sets 206, which stays in range.
            mainPgbar.Maximum = g1.RowCount * 2 + 50; mainPgbar.Visible = true; mainPgbar.Value = 25;

            string accId = "0";
            if (cmbCommodity.Text.Equals("-Select One-") || cmbSupplier.Text.Equals("-Select One-"))
            {
                MessageBox.Show("Group Name/Supplier Missing!", "* Check Compulsory Entries", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // In List mode the whole group is saved, so no category is needed.
            if (!chkShowListOnCommodity.Checked && cmbItemGroup.Text.Equals("-Select One-"))
            {
                MessageBox.Show("Category Name Missing!", "* Check Compulsory Entries", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DataGridViewRow r;
            // The delete and all the inserts share one transaction: either the old list is
            // replaced completely or nothing changes.
            SqlTransaction tran = DbModule.con.BeginTransaction();
            cmdW.Transaction = tran;

            try
            {
                cmdW.Parameters.Clear();
                // The delete scope matches how the grid was loaded: the whole group when List is
                // ticked, otherwise the chosen category. The supplier is added in both cases.
                if (chkShowListOnCommodity.Checked)
                {
                    cmdW.CommandText = "delete_Items_list_on_supplier_commodity";
                    cmdW.Parameters.Add("@pCommodity", SqlDbType.VarChar).Value = cmbCommodity.Text;
                }
                else
                {
                    cmdW.CommandText = "delete_Items_list_on_supplier_ItemGroup";
                    cmdW.Parameters.Add("@pItemGroup", SqlDbType.VarChar).Value = cmbItemGroup.Text;
                }
                cmdW.Parameters.Add("@pSupplier", SqlDbType.VarChar).Value = cmbSupplier.Text;
                // The delete procedure returns a scalar that becomes @pAccId for every insert
                // below.
                accId = cmdW.ExecuteScalar().ToString();

                cmdW.CommandText = "add_itemsVsSupplier";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pItemId", SqlDbType.Int);
                cmdW.Parameters.Add("@pIgId", SqlDbType.Int);
                cmdW.Parameters.Add("@pAccId", SqlDbType.SmallInt).Value = accId;

                // RowCount - 1 skips the grid's trailing new-row line.
                for (int i = 0; i < g1.RowCount - 1; i++)
                {
                    r = g1.Rows[i];
                    // Only rows whose Y/N cell starts with Y, in either case, are inserted. Empty
                    // or N rows are dropped, since the delete above already cleared them.
                    if (r.Cells[5].Value != null && r.Cells[5].Value.ToString() != "" && r.Cells[5].Value.ToString().ToUpper().StartsWith("Y"))
                    {
                        // Hidden columns 1 and 2 carry the item id and the item-group id.
                        cmdW.Parameters[0].Value = r.Cells[1].Value.ToString();
                        cmdW.Parameters[1].Value = r.Cells[2].Value.ToString();
                        cmdW.ExecuteNonQuery();
                        mainPgbar.Value = i * 2 + 10;
                    }
                }
                tran.Commit();
                MessageBox.Show("OK..");
            }
            catch (Exception e1)
            {
                tran.Rollback();
                // Any exception whose text contains "PK" is reported as a duplicate entry; all
                // other errors show their message.
                if (e1.ToString().Contains("PK"))
                {
                    MessageBox.Show("Duplicate Entry..", "Duplicate Entry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(e1.Message.ToString());
                }
            }
            mainPgbar.Visible = false;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Resets the main form's status text and caption. If the form has no MainForm parent,
            // the empty catch skips this.
            try
            {
                ((MainForm)this.ParentForm).statusStrip.Items[4].Text = CModule.softwareBy;
                ((MainForm)this.ParentForm).statusStrip.Items[4].ForeColor = Color.Black;
                ((MainForm)this.ParentForm).Text = DbModule.mainCaption;
            }
            catch (Exception ety) { }
            try
            {
                this.Close();
            }
            catch (Exception ety) { }
        }

        /// <summary>
        /// Shared handler for the group, category and supplier combos and the List checkbox; sender
        /// tells which one changed.
        /// </summary>
        private void cmbCommodity_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataAdapter myDataAdapter = new SqlDataAdapter();
            DataSet myDataSet = new DataSet();
            g1.DataSource = null;
            // Old link icons are taken off the grid and their images and controls disposed before
            // any reload. Null slots are skipped, since the array has spare entries.
            if (lnk != null) { foreach (LinkLabel l in lnk) if (l != null) { g1.Controls.Remove(l); if (l.Image != null) l.Image.Dispose(); l.Dispose(); } lnk = null; }
            Boolean f = false;
            if (formLoaded)
            {
                try
                {
                    // Only a change of group name reloads the category list.
                    if (sender == cmbCommodity && !cmbCommodity.Text.Equals("-Select One-"))
                    {
                        cmbItemGroup.Items.Clear();
                        g1.DataSource = null;

                        cmdR.CommandText = "select_itemsGroup_all_on_commodity";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pCommodity", SqlDbType.VarChar).Value = cmbCommodity.Text;
                        SqlDataReader myReader = cmdR.ExecuteReader();
                        while (myReader.Read())
                        {
                            cmbItemGroup.Items.Add(myReader["category"].ToString());
                        }
                        myReader.Close();

                        // Only inventory mode adds the placeholder category. formLoaded is dropped
                        // around the assignment so it doesn't re-enter this handler.
                        if (this.Tag.ToString().Equals("inventory"))
                        {
                            formLoaded = false;
                            cmbItemGroup.Items.Add("-Select One-");
                            cmbItemGroup.Text = "-Select One-";
                            formLoaded = true;
                        }
                    }
                    cmdR.Parameters.Clear();
                    if (chkShowListOnCommodity.Checked)
                    {
                        // In List mode the category is reset without a reload, and items are
                        // listed by group name.
                        formLoaded = false; cmbItemGroup.Text = "-Select One-"; formLoaded = true;
                        cmdR.CommandText = "get_Items_list_on_supplier_commodity";
                        f = true;
                        cmdR.Parameters.Add("@pCommodity", SqlDbType.VarChar).Value = cmbCommodity.Text;
                    }
                    else if ((sender == cmbItemGroup || sender == chkShowListOnCommodity || sender == cmbSupplier))
                    {
                        // In category mode a real category must be chosen, or the grid stays
                        // empty.
                        if (!cmbItemGroup.Text.Equals("-Select One-"))
                        {
                            cmdR.CommandText = "get_Items_list_on_supplier_ItemGroup";
                            f = true;
                            cmdR.Parameters.Add("@pItemGroup", SqlDbType.VarChar).Value = cmbItemGroup.Text;
                        }
                    }
                    if (f)
                    {
                        // The supplier placeholder is sent as "NA".
                        cmdR.Parameters.Add("@pSupplier", SqlDbType.VarChar).Value = cmbSupplier.Text.Equals("-Select One-") ? "NA" : cmbSupplier.Text;
                        cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;


                        myDataAdapter.SelectCommand = cmdR; myDataAdapter.Fill(myDataSet);
                        g1.DataSource = myDataSet.Tables[0];
                        myDataAdapter.Dispose();
                        // The result's column layout is fixed by position: 0 serial, 1–2 hidden
                        // ids, 3 and 4 shown, 5 the Y/N mark, 6–7 hidden. Column 7 is read by
                        // linkLabel1_Click.
                        g1.Columns[1].Visible = false; g1.Columns[2].Visible = false; g1.Columns[6].Visible = false; g1.Columns[7].Visible = false;
                        g1.Columns[0].Width = 40; g1.Columns[3].Width = 380; g1.Columns[4].Width = 150;
                        // Column 0 is overwritten with serial numbers 1 to n.
                        for (int i = 0; i < g1.RowCount - 1; i++) g1.Rows[i].Cells[0].Value = (i + 1).ToString();
                        g1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        g1.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                        // Sized RowCount + 1, but only the first RowCount - 1 slots are filled.
                        // The rest stay null.
                        lnk = new LinkLabel[g1.RowCount + 1];
                        for (int i = 0; i < g1.RowCount - 1; i++)
                        {
                            lnk[i] = new LinkLabel();
                            // The icon position comes from the row index: row 3 sits at 26 + 3 ×
                            // 22 = 92 pixels from the grid's top. Tag keeps the row index for the
                            // click handler.
                            lnk[i].Size = new Size(15, 15); lnk[i].Left = 5; lnk[i].Top = 26 + (i * 22); lnk[i].Tag = i.ToString();
                            lnk[i].Image = Image.FromFile(Application.StartupPath + "\\Images\\search1.JPG");
                            g1.Controls.Add(lnk[i]);
                            lnk[i].Click += new EventHandler(linkLabel1_Click);
                        }
                    }
                }
                catch (Exception e1)
                {
                    MessageBox.Show(e1.Message.ToString());
                }
            }
        }
        /// <summary>
        /// Uppercases the key, then rejects it unless it is Y, N or backspace (8). It is also
        /// rejected if the cell already holds more than one character or the column is before 5. So
        /// typing "y" in an empty Y/N cell enters "Y".
        /// </summary>
        private void g1_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                e.KeyChar = Char.Parse(e.KeyChar.ToString().ToUpper());
                if ((((e.KeyChar != 'N') && (e.KeyChar != 'Y')) && (e.KeyChar != 8)) || ((g1.CurrentCell.Value.ToString().Length > 1) || (g1.CurrentCell.ColumnIndex < 5)))
                {
                    e.Handled = true;
                }
            }
            catch (Exception e1) { }
        }
        private void g1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // Attaches the Y/N key filter to the cell's editing control.
                e.Control.KeyPress += new KeyPressEventHandler(g1_KeyPress);
            }
            catch (Exception e1) { }
        }

        private void btnAllY_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewRow r;
                // Shared by both buttons: All [Y] writes "Y", All [N] writes "N", over column 5 of
                // every data row.
                string addS = (sender == btnAllY) ? "Y" : "N";
                for (int i = 0; i < g1.RowCount - 1; i++)
                {
                    r = g1.Rows[i];
                    r.Cells[5].Value = addS;
                }
            }
            catch (Exception e1) { }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {

        }
        private void linkLabel1_Click(object sender, EventArgs e)
        {
            string tc = "";
            string tt = "";
            try
            {
                // The row index comes from the link's Tag.
                tt = g1.Rows[Convert.ToInt32(((LinkLabel)sender).Tag)].Cells[7].Value.ToString();
                if(tt!="")
                {
                    // Builds tc from the leading non-digit characters of column 7. For "AB12", tc
                    // becomes "A", then "AB", and the loop stops at '1'. A value that starts with
                    // a digit leaves tc empty.
                    for(int i=0;i<tt.Length; i++)
                    {
                        char c = Convert.ToChar(tt.Substring(i,1));
                        if(char.IsDigit(c))
                        {
                            string q = tt.Substring(i);
                            break;
                        }
                        tc = tt.Substring(0, i + 1);
                    }
                }
                ItemsSearch f2 = new ItemsSearch();
                // The search form receives "tranPage;" followed by that prefix, and opens modally.
                f2.Tag = "tranPage" + ";" + tc;
                f2.ShowDialog();
            }
            catch (Exception e1)
            { }
        }
        private void g1_MouseHover(object sender, EventArgs e)
        {
            try
            {
                // Shows the "Click S# and Search" hint only while the mouse is over the grid.
                lblHelp2.Visible = true;
            }
            catch (Exception e1)
            { }
        }

        private void g1_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                lblHelp2.Visible = false;
            }
            catch (Exception e1)
            { }
        }

        private void cmbCustomerType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (searchActive == false)
            {
                SqlDataReader myReader = null;
                // The supplier list is cleared first, so a failed query leaves it empty.
                cmbSupplier.Items.Clear();
                try
                {
                    cmdR.CommandText = "get_customer_list_on_category_specific";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pCategory", SqlDbType.Char).Value = cmbCustomerType.Text;
                    // Fixed arguments: "S" for @pCsb and 2 for @pFromAccId.
                    cmdR.Parameters.Add("@pCsb", SqlDbType.Char).Value = "S";
                    cmdR.Parameters.Add("@pFromAccId", SqlDbType.Int).Value = 002;

                    myReader = cmdR.ExecuteReader();
                    while (myReader.Read())
                    {
                        cmbSupplier.Items.Add(myReader["customer"].ToString());
                    }
                    myReader.Close();
                    cmbSupplier.Items.Add("-Select One-");
                    // Resetting to the placeholder also triggers the shared grid handler, which is
                    // bound to cmbSupplier.
                    cmbSupplier.Text = "-Select One-";
                }
                catch (Exception e1)
                {
                }
            }
        }

        private void chkShowListOnCommodity_MouseHover(object sender, EventArgs e)
        {
            // Saves the current help text in Tag so MouseLeave can put it back.
            lblHelpSub.Tag = lblHelpSub.Text;
            lblHelpSub.Text = "Show Product List on Group Name [Caution! Large Number of Products may be Shown].  To Select Category, remove this Tick Mark..";
        }

        private void chkShowListOnCommodity_MouseLeave(object sender, EventArgs e)
        {
            lblHelpSub.Text = lblHelpSub.Tag.ToString();
        }
    }
}
