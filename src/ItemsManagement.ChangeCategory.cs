/*
 * Moves products from one category/brand to another and shows help for the product form. Choosing
 * a group fills the source and destination category lists. A search loads matching products with
 * their stock into grid g2, where the user marks rows Y or N by typing or with the mark-all
 * buttons. The OK handler checks the login location and destination, may vet each marked product,
 * then runs a stored procedure for each marked row inside one transaction, giving each a new item
 * id above the destination's current maximum. The form-wide formLoaded flag keeps the selection
 * and search handlers idle while the form loads or while code changes the combos.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Management;

namespace School
{
    public partial class ItemsManagement : System.Windows.Forms.Form
    {
        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            string helpText = "1. How to Add a new  Product?\n\n\n(i) Select Group Name,Category Name.\n\n(ii) Type in  Product Name, Purchase Unit, Retail Unit and other details.\n\n(iii) Finally Click  OK.\n\n\n2. How to  Change existing details of a Product?\n\n(i) Select  Product Code of the corresponding Product.\n\n(ii) Make changes.\n\n(iii) Then finally Click  Change.\n\n\n3. How to  Remove a Product from the list?\n\n(i) Follow steps of 2(i).\n\n(ii) Then Click  Remove.\n\n\n[Caution:]  Stock/Discount of Products with Batch compulsory set, cannot be Modified here.  Use Opening Stock [Batch] Page";
            // The caption appends "-Help?" to the form's own title.
            MessageBox.Show(helpText, this.Text + "-Help?");
        }

        private void txtPr_TextChanged(object sender, System.EventArgs e)
        {
        }

        private void cmbCommodity2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SqlDataReader sqlDataReader = null;
            // Changes made while formLoaded is false, during loading or when code resets the
            // combos, do not trigger a database lookup.
            if (!this.formLoaded)
                return;
            try
            {
                // Both category lists and the grid are cleared before the placeholder check, so
                // going back to "-Select One-" leaves them empty.
                this.cmbItemGroup2.Items.Clear();
                this.cmbItemGroup22.Items.Clear();
                this.g2.DataSource = null;
                if (this.cmbCommodity2.Text.Equals("-Select One-"))
                    return;
                // cmdR runs a stored procedure by name, so its CommandType is presumably set
                // elsewhere; only the group parameter changes per call.
                this.cmdR.CommandText = "select_itemsGroup_all_on_commodity";
                this.cmdR.Parameters.Clear();
                this.cmdR.Parameters.Add("@pCommodity", SqlDbType.VarChar).Value = this.cmbCommodity2.Text;
                sqlDataReader = this.cmdR.ExecuteReader();
                while (sqlDataReader.Read())
                {
                    // The source list (cmbItemGroup2) and the destination list (cmbItemGroup22)
                    // get the same categories in the same order.
                    this.cmbItemGroup2.Items.Add(sqlDataReader["category"].ToString());
                    this.cmbItemGroup22.Items.Add(sqlDataReader["category"].ToString());
                }
                sqlDataReader.Close();
                // The placeholder goes last, after the database rows.
                this.cmbItemGroup2.Items.Add("-Select One-");
                this.cmbItemGroup22.Items.Add("-Select One-");
                // A count of 2 means one real category plus the placeholder, so that category is
                // preselected in both lists. With more, the placeholder text is shown instead.
                if (this.cmbItemGroup2.Items.Count == 2)
                {
                    this.cmbItemGroup2.SelectedIndex = 0;
                    this.cmbItemGroup22.SelectedIndex = 0;
                }
                else
                {
                    this.cmbItemGroup2.Text = "-Select One-";
                    this.cmbItemGroup22.Text = "-Select One-";
                }
                // The label gets a leading "* " only when the group's ccMust field is exactly "Y".
                // The group name has its quotes doubled because it goes straight into the
                // condition text.
                this.lblCatelogCode.Text = (DbModule.getSingleFieldT("commodities", "ccMust", "commodity='" + this.cmbCommodity2.Text.Replace("'", "''") + "'").Equals("Y") ? "* " : "") + "Catalogue/MIC No";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        private void btnSearch2_Click(object sender, System.EventArgs e)
        {
            SqlDataAdapter sqlDataAdapter = new SqlDataAdapter();
            DataSet dataSet = new DataSet();
            string pattern = "";
            // A Tag of "C" sorts by category name; any other Tag sorts by product name.
            string orderBy = this.btnSearch2.Tag.ToString().Equals("C") ? "ig.itemGroup" : "im.item";
            // Besides formLoaded, the sender must be the category combo, the search button or one
            // of the two match-mode options, so other controls wired to this handler do nothing.
            if (!this.formLoaded || !(sender == this.cmbItemGroup2) && !(sender == this.btnSearch2) && (!(sender == this.optInMiddle2) && !(sender == this.optStartWith2)))
                return;
            try
            {
                // Stock is stockA divided by ruRatio, cast to DECIMAL(12,2) and then to text. The
                // empty 'Move?[Y/N]' column holds the user's marks, and S# starts at 0 and is
                // renumbered below.
                string query = "select 0 'S#',im.itemId,im.igId,ig.igCode+convert(varchar,im.itemId) 'Code',item 'Product Name',ig.itemGroup 'Category/Brand Name',cy.commodity 'Group Name','' 'Move?[Y/N]',convert(varchar,CAST((ik.stockA/im.ruRatio) AS DECIMAL(12,2))) 'Stock', cy.commodity from itemsMaster im join itemsGroup ig on im.igId=ig.IgId JOIN commodities cy ON ig.cyId=cy.cyId JOIN itemsSub ib ON im.igId=ib.igId and im.itemId=ib.itemId join itemsStock ik on im.igId=ik.igId and im.itemId=ik.itemId";
                this.cmdT.Parameters.Clear();
                if (!this.cmbCommodity2.Text.Equals("-Select One-"))
                {
                    // Added filters extend the ON clause of the last inner join (itemsStock). For
                    // an inner join this filters rows just as a WHERE would.
                    query = query + " and ig.cyId=(select cyId from commodities where commodity=@pCommodity)";
                    this.cmdT.Parameters.Add("@pCommodity", SqlDbType.VarChar).Value = this.cmbCommodity2.Text;
                }
                if (!this.cmbItemGroup2.Text.Equals("-Select One-"))
                {
                    query = query + " AND ig.itemGroup=@pItemGroup";
                    this.cmdT.Parameters.Add("@pItemGroup", SqlDbType.VarChar).Value = this.cmbItemGroup2.Text;
                }
                if (!this.txtItemName2.Text.Trim().Equals(""))
                {
                    // Start-with mode matches "pen" as "pen%". Otherwise spaces become wildcards,
                    // so "red pen" becomes "%red%pen%" and matches words in that order with
                    // anything between them.
                    pattern = this.optStartWith2.Checked ? this.txtItemName2.Text.Trim() + "%" : "%" + this.txtItemName2.Text.Trim().Replace(" ", "%") + "%";
                    query = query + " AND im.item LIKE @pItem";
                    this.cmdT.Parameters.Add("@pItem", SqlDbType.VarChar).Value = pattern;
                }
                // Only orderBy, chosen from two fixed column names, is joined into the SQL text.
                // User text goes in through parameters.
                this.cmdT.CommandText = query + " ORDER BY " + orderBy;
                sqlDataAdapter.SelectCommand = this.cmdT;
                sqlDataAdapter.Fill(dataSet);
                this.g2.DataSource = dataSet.Tables[0];
                // The raw item and group id columns stay hidden but are read back when saving.
                this.g2.Columns[this.ith2].Visible = false;
                this.g2.Columns[this.igh2].Visible = false;
                float width = (float)this.tabMain2.Width;
                // Widths are percentages of tabMain2's width. For example, a width of 1000 gives
                // S# 50, Code 90 and Product Name 250 pixels. All eight shares add up to 94
                // percent.
                this.g2.Columns[this.sl2].Width = (int)Convert.ToInt16(width * 5f / 100f);
                this.g2.Columns[this.ic2].Width = (int)Convert.ToInt16(width * 9f / 100f);
                this.g2.Columns[this.im2].Width = (int)Convert.ToInt16(width * 25f / 100f);
                this.g2.Columns[this.ig2].Width = (int)Convert.ToInt16(width * 15f / 100f);
                this.g2.Columns[this.cy2].Width = (int)Convert.ToInt16(width * 10f / 100f);
                this.g2.Columns[this.sk2].Width = (int)Convert.ToInt16(width * 8f / 100f);
                this.g2.Columns[this.cc2].Width = (int)Convert.ToInt16(width * 12f / 100f);
                this.g2.Columns[this.yn2].Width = (int)Convert.ToInt16(width * 10f / 100f);
                // The loop stops before the last row, which the code treats as the grid's blank
                // entry row. Each data row gets a 1-based S# and an empty mark.
                for (int index = 0; index < this.g2.RowCount - 1; ++index)
                {
                    this.g2.Rows[index].Cells[this.sl2].Value = (index + 1).ToString();
                    this.g2.Rows[index].Cells[this.yn2].Value = "";
                }
                this.g2.Columns[this.sl2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.g2.Columns[this.yn2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // OK is enabled only when there is at least one row beyond that last row.
                this.btnOK2.Enabled = this.g2.RowCount > 1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        private void g2_EditingControlShowing(
          object sender,
          DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // Keystrokes typed into any cell editor of g2 go through g2_KeyPress.
                e.Control.KeyPress += new KeyPressEventHandler(this.g2_KeyPress);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        private void g2_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Lower-case y and n are turned into upper case before the check.
                e.KeyChar = char.Parse(e.KeyChar.ToString().ToUpper());
                // Only Y or N typed in the mark column get through. Every other key, in that
                // column or any other, is swallowed.
                if ((e.KeyChar == 'Y' || e.KeyChar == 'N') && this.g2.CurrentCell.ColumnIndex == this.yn2)
                    return;
                e.Handled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        private void btnOK2_Click(object sender, System.EventArgs e)
        {
            string checkResult = "Y";
            string message = "";
            int newIgId = 0;
            int newItemId = 0;
            int changedCount = 0;
            DataGridViewRow dataGridViewRow = null;
            // Only location id 1 may move products. Elsewhere the OK button is disabled after the
            // warning.
            if (DbModule.loginLocationId != 1)
            {
                MessageBox.Show("Log onto HO/Office for Product Management..", "Access Denied!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.btnOK2.Enabled = false;
            }
            else if (this.cmbItemGroup22.Text.Equals("-Select One-"))
            {
                MessageBox.Show("Select Valid Category/Brand under [New Category/Brand Name]", "[Destination Category/Brand Missing!]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                try
                {
                    // If either lookup throws, the error is shown and newIgId stays 0, which the
                    // next check reports as a missing destination.
                    newIgId = int.Parse(DbModule.getSingleFieldT("itemsGroup", "igId", "itemGroup='" + this.cmbItemGroup22.Text.Replace("'", "''") + "'"));
                    // newItemId starts at the destination's highest current item id and is counted
                    // up for each moved product.
                    newItemId = int.Parse(DbModule.getSingleFieldT("itemsMaster", "max(itemId)", "igId=" + newIgId));
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString());
                }
                if (newIgId == 0)
                {
                    MessageBox.Show("Select Valid Category/Brand under [New Category/Brand Name] NEWID:" + newIgId, "[Destination Category/Brand Missing!]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    // Both confirmations must be answered Yes, or nothing is changed.
                    if (MessageBox.Show("Change Category/Brand Name Details?", this.cmbItemGroup22.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes || MessageBox.Show("Are you sure?", this.cmbItemGroup22.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        return;
                    try
                    {
                        for (int index = 0; index < this.g2.RowCount - 1; ++index)
                        {
                            dataGridViewRow = this.g2.Rows[index];
                            // A row counts as marked when it has an S#, a mark of Y (any case),
                            // and non-empty item and group ids. The deletion check runs only when
                            // btnOK2.Tag is "0". Because of short-circuiting, check4Deletion is
                            // called only for marked rows.
                            if (dataGridViewRow.Cells[this.sl2].Value != null && dataGridViewRow.Cells[this.yn2].Value != null && (!dataGridViewRow.Cells[this.ith2].Value.ToString().Equals("") && !dataGridViewRow.Cells[this.igh2].Value.ToString().Equals("")) && dataGridViewRow.Cells[this.yn2].Value.ToString().ToUpper().Equals("Y") && (this.btnOK2.Tag.ToString().Equals("0") && (checkResult = DbModule.check4Deletion("itemsMaster", dataGridViewRow.Cells[this.ith2].Value.ToString())) == "N"))
                            {
                                // One failing row stops the whole move before any database change
                                // is made.
                                message = "One/more " + checkResult + " Entries exist[s].  So, Category/Brand Name Cannot be Changed..";
                                MessageBox.Show(message + " at S#:" + dataGridViewRow.Cells[this.sl2].Value.ToString(), "[" + dataGridViewRow.Cells[this.im2].Value.ToString() + "]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString());
                        return;
                    }
                    // All updates share one transaction on DbModule.con, so either every marked
                    // row moves or none does.
                    SqlTransaction sqlTransaction = DbModule.con.BeginTransaction();
                    this.cmdW.Transaction = sqlTransaction;
                    try
                    {
                        this.cmdW.CommandText = "change_category_in_itemsDetails";
                        this.cmdW.Parameters.Clear();
                        // Parameters are set by position later: 0 is the old item id, 1 the old
                        // group id, 2 the new item id. The new group id is set once for all rows.
                        this.cmdW.Parameters.Add("@pOldItemId", SqlDbType.Int);
                        this.cmdW.Parameters.Add("@pOldIgId", SqlDbType.Int);
                        this.cmdW.Parameters.Add("@pNewItemId", SqlDbType.Int);
                        this.cmdW.Parameters.Add("@pNewIgId", SqlDbType.Int).Value = newIgId;
                        int index = 0;
                        while (index < this.g2.RowCount - 1)
                        {
                            dataGridViewRow = this.g2.Rows[index];
                            if (dataGridViewRow.Cells[this.sl2].Value != null && dataGridViewRow.Cells[this.yn2].Value != null && (!dataGridViewRow.Cells[this.ith2].Value.ToString().Equals("") && !dataGridViewRow.Cells[this.igh2].Value.ToString().Equals("")) && dataGridViewRow.Cells[this.yn2].Value.ToString().ToUpper().Equals("Y"))
                            {
                                // Ids are given in grid order. For example, a maximum of 40 and
                                // three marked rows give 41, 42 and 43.
                                ++newItemId;
                                this.cmdW.Parameters[0].Value = dataGridViewRow.Cells[this.ith2].Value.ToString();
                                this.cmdW.Parameters[1].Value = dataGridViewRow.Cells[this.igh2].Value.ToString();
                                this.cmdW.Parameters[2].Value = newItemId;
                                this.cmdW.ExecuteNonQuery();
                                ++changedCount;
                            }
                            ++index;
                        }
                        sqlTransaction.Commit();
                        MessageBox.Show("OK..[" + changedCount + " Product's Category Changed]", "Category Change!!!");
                        this.txtItemName.Text = "";
                        // formLoaded is cleared while the source combo is set to the destination
                        // category, so no handler reacts to that change.
                        this.formLoaded = false;
                        this.cmbItemGroup2.Text = this.cmbItemGroup22.Text;
                        this.formLoaded = true;
                        // The list is refreshed to show the destination category. Passing
                        // cmbItemGroup2 as the sender gets past the search's sender check.
                        this.btnSearch2_Click(this.cmbItemGroup2, e);
                        this.btnOK2.Enabled = false;
                    }
                    catch (Exception ex)
                    {
                        // After a commit, SqlTransaction.Connection is null, so an error during
                        // the refresh skips the rollback and only shows the message.
                        if (sqlTransaction.Connection != null) sqlTransaction.Rollback();
                        MessageBox.Show(ex.Message.ToString());
                    }
                }
            }
        }

        private void btnAllY2_Click(object sender, System.EventArgs e)
        {
            DataGridViewRow dataGridViewRow = null;
            // This handler serves both mark-all buttons: btnAllY2 sets Y, and any other sender
            // sets N.
            string mark = sender == this.btnAllY2 ? "Y" : "N";
            try
            {
                for (int index = 0; index < this.g2.Rows.Count - 1; ++index)
                {
                    dataGridViewRow = this.g2.Rows[index];
                    // Only rows whose S# text is non-empty are marked. The last row, treated as
                    // blank, is left out by the loop.
                    if (!dataGridViewRow.Cells[this.sl2].Value.ToString().Equals(""))
                        dataGridViewRow.Cells[this.yn2].Value = mark;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only on an explicit dispose, not
            // during finalization.
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }
    }
}
