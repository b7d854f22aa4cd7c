/*
 * Handles the purchase-order screen's search, line-item grid and clearing. A search reads an order
 * through the shared cmdR command in three steps: the master row fills the header controls, the
 * line rows fill grid g1 by index, and the supplier's email fills lblEmail. A strip of text boxes
 * laid out by alignControls sits over g1's columns. g1_CellClick loads the clicked row into those
 * boxes and records its index in g1R. The key-up and leave handlers copy box text back into the
 * row and price the line as rate × quantity × duration, and findTotals sums the amounts. Column
 * positions come from shared index fields such as am, it, igh and cc, and every amount is
 * formatted with fmtStr.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing;


namespace School
{

    public partial class PurchasesOrder : Form
    {
        #region ButtonEvents
        /// <summary>
        /// Loads a purchase order by the entry number in cmbEntryNo and enables the edit, PDF and
        /// email buttons. It uses cmdR for the master row, then the line items, then the supplier
        /// email, closing each reader before the next query reuses the command.
        /// </summary>
        private void btnEntryNoSearch_Click(object sender, EventArgs e)
        {
            // Order Details
            int srcId = 0;
            SqlDataReader rdr = null;
            string orderStatus = "";
            DataGridViewRow newRw;
            #region BtnOrderSearch_Click
            // Blank text, or the same text as the last search, skips the whole load and only
            // refreshes oldEntryNo. btnClear_Click blanks oldEntryNo so the same number can be
            // reloaded.
            if (cmbEntryNo.Text != "" && oldEntryNo != cmbEntryNo.Text)
            {
                try
                {
                    //Fetch Master Details
                    cmdR.CommandText = "select_pOrderMasterDetails_on_entryNo"; cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = cmbEntryNo.Text;
                    rdr = cmdR.ExecuteReader();
                    // Only the first master row is read. If nothing matches, srcId stays 0 and the
                    // else branch below reports an invalid order.
                    if (rdr.Read())
                    {
                        // srcId is the key that links the master row to its line items and is the
                        // value btnRemove_Click deletes by.
                        srcId = int.Parse(rdr["srcId"].ToString());
                        txtTotal.Text = string.Format(fmtStr, rdr["total"]);
                        txtExpenses.Text = string.Format(fmtStr, rdr["expenses"]);
                        txtPaid.Text = string.Format(fmtStr, rdr["advance"]);
                        dtpDate.Text = rdr["fDate"].ToString();
                        // The inter-state box is ticked only when the stored value is exactly "Y".
                        dtpDeliveryDate.Text = rdr["DeliveryDate"].ToString(); chkInterState.Checked = rdr["interState"].ToString() == "Y";
                        cmbSupplier.Text = rdr["supplier"].ToString();
                        // searchActive is raised only around the cmbEmpNo assignment, so any
                        // change event that assignment raises synchronously sees it as true.
                        searchActive = true;
                        cmbEmpNo.Text = rdr["employeeNo"].ToString();
                        lblEmployee.Text = rdr["employee"].ToString();
                        searchActive = false;

                        // This default is replaced only when purEntryNo is not null. For example,
                        // a purEntryNo of 45 gives "Purchase made, Invoice# 45 Dtd " followed by
                        // the purchase date text.
                        orderStatus = "No Purchase entries found";
                        if (rdr["purEntryNo"] != DBNull.Value)
                        {
                            orderStatus = "Purchase made, Invoice# " + rdr["purEntryNo"].ToString() + " Dtd " + rdr["purchaseDate"].ToString();
                        }
                        lblOrderDetails.Text = orderStatus;
                        // The approval number is filled only when this button raised the event.
                        // Callers passing another sender keep the current txtApprovalNo.
                        if (sender == btnEntryNoSearch)
                        {
                            txtApprovalNo.Text = rdr["requestEntryo"].ToString();
                        }


                        // These switches happen as soon as a master row is found. btnRemove is
                        // enabled only here, while btnEmail waits until the line items have
                        // loaded.
                        btnAdd.Enabled = false;
                        btnEdit.Enabled = true;
                        btnRemove.Enabled = true;
                        btnPDF.Enabled = true;
                    }
                    // cmdR is reused for the next query, so this reader must be closed first. By
                    // default a connection allows only one open reader, so the next ExecuteReader
                    // would fail otherwise.
                    rdr.Close();
                    // Display Line Items 
                    if (srcId > 0)
                    {
                        //Line Items...
                        for (int r = 0; r < g1.RowCount - 1; r++)
                        {
                            // Every row except the grid's last is blanked, then columns from igh
                            // onward are set to "0". This stops cells from a longer previous order
                            // from staying below the new lines.
                            newRw = g1.Rows[r];
                            for (int c = 0; c < g1.ColumnCount; c++)
                            {
                                newRw.Cells[c].Value = "";
                            }
                            for (int c = igh; c < g1.ColumnCount; c++)
                            {
                                newRw.Cells[c].Value = "0";
                            }
                        }
                        cmdR.CommandText = "select_pOrderSubDetails_on_SrcId"; cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                        // Location is fixed at 1, the same location existingBatch counts stock in.
                        cmdR.Parameters.Add("@pLocationId", SqlDbType.Int).Value = 1;
                        // @pDc carries the number of decimals: 2 when fmtStr is the two-place
                        // format, 3 for any other format.
                        cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr == "{0:0.00}") ? 2 : 3;
                        rdr = cmdR.ExecuteReader();
                        // ri starts at -1 and is incremented before use, so the first line goes
                        // into row 0 with serial "1".
                        int ri = -1;
                        while (rdr.Read())
                        {
                            ri++;
                            // Rows are written by index without adding any, so the grid must
                            // already hold at least as many rows as the order has lines; a longer
                            // order throws here and the catch below reports it and stops the load.
                            newRw = g1.Rows[ri];
                            newRw.Cells[0].Value = (ri + 1).ToString();
                            newRw.Cells[1].Value = rdr["Com Code"].ToString();
                            newRw.Cells[2].Value = rdr["Prod Code"].ToString();
                            // The column at index ich gets a copy of the product code from column
                            // 2.
                            newRw.Cells[ich].Value = newRw.Cells[2].Value;
                            newRw.Cells[4].Value = rdr["Quantity"].ToString();
                            newRw.Cells[7].Value = rdr["Rate"].ToString();
                            newRw.Cells[am].Value = rdr["Amount"].ToString();
                            newRw.Cells[it].Value = rdr["Product"].ToString();
                            newRw.Cells[ut].Value = rdr["Unit"].ToString();
                            // The group id kept in the igh column is what getBatchId later parses
                            // back for the row.
                            newRw.Cells[igh].Value = rdr["igId"].ToString();
                            newRw.Cells[ith].Value = rdr["itemId"].ToString();
                            newRw.Cells[ruh].Value = rdr["ruRatio"].ToString();
                            newRw.Cells[cc].Value = rdr["catelogCode"].ToString();
                        }
                        rdr.Close();
                        #region fetchEmail
                        // fetch Email
                        cmdR.CommandText = "select_customer_details_on_customer";
                        cmdR.Parameters.Clear();
                        // The supplier's name is looked up as a customer. If no row comes back,
                        // lblEmail keeps its previous text.
                        cmdR.Parameters.Add("@pCustomer", SqlDbType.VarChar, 50).Value = cmbSupplier.Text;
                        rdr = cmdR.ExecuteReader();
                        if (rdr.Read())
                        {
                            lblEmail.Text = rdr["emailId"].ToString();
                        }
                        rdr.Close();
                        #endregion
                        // Only the first noOfOldItems rows are reformatted to fmtStr; rows beyond
                        // that keep the raw Amount text from the reader. A blank amount in those
                        // rows makes float.Parse throw, which ends the method early through the
                        // catch.
                        for (int r = 0; r < noOfOldItems; r++)
                        {
                            newRw = g1.Rows[r];
                            // For example, with fmtStr "{0:0.00}" an Amount of "1250.5" becomes
                            // "1250.50".
                            newRw.Cells[am].Value = string.Format(fmtStr, float.Parse(newRw.Cells[am].Value.ToString()));
                        }
                    }
                    else
                    {
                        // This is reached when no master row matched. The return skips findTotals
                        // and the oldEntryNo update, so searching the same number again retries
                        // the lookup.
                        MessageBox.Show("Invalid Order No", "Search Failed",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // Enable Buttons
                    btnPdf_Click(sender, e);
                    btnAdd.Enabled = false;
                    btnEdit.Enabled = true;
                    btnPDF.Enabled = true;
                    btnEmail.Enabled = true;
                }
                catch (Exception er)
                {
                    // Any failure in the three reads lands here. Controls and rows filled so far
                    // keep their values, and execution continues to findTotals below.
                    MessageBox.Show(er.Message.ToString());
                }
                finally
                {
                    // rdr starts as null, so Close runs only when a reader was assigned.
                    // The same pattern appears in btnRemove_Click.
                    if (rdr != null) { rdr.Close(); }
                }
                // This runs after every load that got past the invalid-number check, including one
                // that ended in the catch.
                findTotals(true);
            }
            oldEntryNo = cmbEntryNo.Text;
            #endregion
        }

        /// <summary>
        /// Enter moves focus to the search button without searching. Every key is converted to
        /// upper case before it reaches the box.
        /// </summary>
        private void txtEntryNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13) { btnEntryNoSearch.Focus(); }
            e.KeyChar = char.Parse(e.KeyChar.ToString().ToUpper());
        }

        /// <summary>
        /// Every key except backspace (8) is marked handled, so nothing can be typed, Enter
        /// included. Enter still moves focus to cmbSupplier first.
        /// </summary>
        private void cmbSalesTo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13) { cmbSupplier.Focus(); }
            if (e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same key block as cmbSalesTo_KeyPress, without the jump on Enter.
        /// </summary>
        private void cmbDoctor_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }


        private void chkCreditSales_CheckedChanged(object sender, EventArgs e)
        {
        }



        /// <summary>
        /// Works out a batch id for a grid row from its product code (column 2), group id (igh
        /// column) and batch number (column 5). It asks DbModule for a stock status and branches on
        /// it. It returns 0 when a lookup comes back empty or the status is outside 0 to 3. If any
        /// step throws, the error is shown and 0 is returned, since batchId is only assigned as the
        /// last step of each branch.
        /// </summary>
        private int getBatchId(DataGridViewRow row)
        {
            int status = 0; int batchId = 0; string condition = "";
            string batchNo = "";

            int itemId = 0;
            int igId = 0;
            try
            {
                itemId = DbModule.getItemId(row.Cells[2].Value.ToString());
                igId = int.Parse(row.Cells[igh].Value.ToString());
                batchNo = row.Cells[5].Value.ToString();
                // The status object is turned into text and parsed, so a non-numeric status throws
                // into the catch.
                status = int.Parse(DbModule.getBatchStockStatus(row.Cells[5].Value.ToString(), itemId,
                    igId).ToString());
                /* 0 == Batch with different ExpiryDate; New Batch: No-Mfg, Params
                 * 1 == Batch with same Date and new Mfg, New Batch: No-Mfg, Params
                 * 2 == Batch N/A But exising, use existing batchId
                 * 3 == MFG present, select batch id...
                 */
                switch (status)
                {
                    case 0:
                    case 1:
                        // Statuses 0 and 1 start a new batch numbered one above the current
                        // maximum for the item and group. For example, a maximum of 7 gives 8.
                        // Like the other branches, this uses the looked-up itemId.
                        batchId = int.Parse(DbModule.getSingleFieldT("itemsBatchStock", "MAX(batchId)",
                            "itemId=" + itemId + " AND igId=" + igId).ToString()) + 1;
                        break;
                    case 2:
                        // Status 2 reuses the item's batch stored with batchNo '0'. An empty
                        // result leaves batchId at 0.
                        condition = "itemId=" + itemId + " AND igId=" + igId + " AND batchNo='0'";
                        if (DbModule.getSingleFieldT("itemsBatchStock", "batchId", condition).ToString() != "")
                        {
                            batchId = int.Parse(DbModule.getSingleFieldT("itemsBatchStock", "batchId", condition).ToString());
                        }

                        break;
                    case 3:
                        // Status 3 looks up the row's own batch number. Single quotes are doubled
                        // so a number such as O'1 stays inside the SQL string literal.
                        condition = "itemId=" + itemId + " AND igId=" + igId + " AND batchNo='" + batchNo.Replace("'", "''") + "'";
                        if (DbModule.getSingleFieldT("itemsBatchStock", "batchId", condition).ToString() != "")
                        {
                            batchId = int.Parse(DbModule.getSingleFieldT("itemsBatchStock", "batchId", condition).ToString());
                        }
                        break;
                }
            }
            catch (Exception er)
            {
                System.Windows.Forms.MessageBox.Show(er.Message.ToString());
            }

            return batchId;
        }
        /// <summary>
        /// Returns 'Y' when itemsBatchStock has at least one row for the item, group, location 1
        /// and batch number, and 'N' otherwise. A null batchNo is matched as an empty batch number,
        /// and quotes are doubled as in getBatchId. Any failure in the count lookup is swallowed
        /// and gives 'N'.
        /// </summary>
        private char existingBatch(int itemId, int igId, string batchNo)
        {
            string condition = ""; int batchId = 0;
            try
            {
                condition = ("itemId=" + itemId + " AND igId=" + igId + " AND locationId=1 AND batchNo='" + (batchNo ?? "").Replace("'", "''") + "'");
                if (DbModule.getSingleFieldT("itemsBatchStock", "COUNT(*)", condition) != "")
                {
                    // For example, a count of "2" parses to 2 and gives 'Y'; "0" gives 'N'.
                    batchId = int.Parse(DbModule.getSingleFieldT("itemsBatchStock", "COUNT(*)", condition));
                }
            }
            catch (Exception)
            { ; }
            if (batchId > 0) { return 'Y'; } else { return 'N'; }
        }

        #endregion
        #region keyFunction
        /// <summary>
        /// Lays the entry boxes out in one row in grid order, each box's Left being the previous
        /// box's Left plus its Width. For example, if txtSl sits at 100 with width 40, txtCy starts
        /// at 140. Labels, grid columns and g2 then copy these positions and widths so every box
        /// sits over its column. The flags medicalStore, showDurationInPurchaseOrder, taxesFirm and
        /// showMrpInPurchaseOrder decide which boxes join the chain. A hidden box is skipped by
        /// starting the next box from the one before it.
        /// </summary>
        private void alignControls()
        {
            txtSl.Left = g1.Left + ich;
            txtCy.Left = txtSl.Left + txtSl.Width;
            txtIc.Left = txtCy.Left + txtCy.Width;
            if (medicalStore)
            {
                // Medical stores show the txtMfg, txtBh and txtEy boxes with columns 3, 5 and 6,
                // placed between txtIc and txtRt.
                txtMfg.Left = txtIc.Left + txtIc.Width;
                txtQy.Left = txtMfg.Left + txtMfg.Width;
                txtBh.Left = txtQy.Left + txtQy.Width;
                txtEy.Left = txtBh.Left + txtBh.Width;
                txtRt.Left = txtEy.Left + txtEy.Width;
                g1.Columns[3].Visible = true;
                g1.Columns[5].Visible = true;
                g1.Columns[6].Visible = true;
                txtMfg.Visible = true; txtBh.Visible = true; txtEy.Visible = true;
                lblMfg.Visible = true; lblBh.Visible = true; lblEy.Visible = true;
            }
            else
            {
                txtMfg.Visible = false; txtBh.Visible = false; txtEy.Visible = false;
                lblMfg.Visible = false; lblBh.Visible = false; lblEy.Visible = false;
                g1.Columns[3].Visible = false;
                g1.Columns[5].Visible = false;
                g1.Columns[6].Visible = false;
                // Without those boxes, txtIt and txtUt get fixed widths of 290 and 100, and
                // quantity follows txtIc directly.
                txtIt.Width = 290;
                txtUt.Width = 100;
                txtQy.Left = txtIc.Left + txtIc.Width;
                txtRt.Left = txtQy.Left + txtQy.Width;
            }
            // Duration is shown whenever the setting asks for it, and always for non-medical
            // stores.
            if (showDurationInPurchaseOrder || !medicalStore)
            {
                txtDu.Visible = true; lblDu.Visible = true;
                g1.Columns[8].Visible = true;
                txtDu.Left = txtRt.Left + txtRt.Width;
            }
            else
            {
                txtDu.Visible = false;
                lblDu.Visible = false;
                g1.Columns[8].Visible = false;

            }
            // The tax box follows duration when duration is visible, otherwise rate; amount always
            // follows tax here.
            if (taxesFirm)
            {
                if (txtDu.Visible)
                {
                    txtTx.Left = txtDu.Left + txtDu.Width;
                }
                else if (medicalStore)
                {
                    // A medical store without duration places the tax box after rate, since
                    // rate is the last box before it in this layout.
                    txtTx.Left = txtRt.Left + txtRt.Width;
                }
                else
                {
                    txtTx.Left = txtRt.Left + txtRt.Width;
                }
                txtAm.Left = txtTx.Left + txtTx.Width;
            }
            else
            {
                // Without taxes, the tax box, its label and column 9 are hidden, and amount
                // follows duration or rate.
                txtTx.Visible = false;
                lblTx.Visible = false;
                g1.Columns[9].Visible = false;
                if (txtDu.Visible)
                {
                    txtAm.Left = txtDu.Left + txtDu.Width;
                }
                else
                {
                    txtAm.Left = txtRt.Left + txtRt.Width;
                }
            }
            // MRP, when shown, sits between amount and txtCc; otherwise txtCc follows amount.
            if (showMrpInPurchaseOrder)
            {
                txtMrp.Visible = true; lblMrp.Visible = true;
                g1.Columns[mp].Visible = true;
                txtMrp.Left = txtAm.Left + txtAm.Width;
                txtCc.Left = txtMrp.Left + txtMrp.Width;
            }
            else
            {
                txtMrp.Visible = false; lblMrp.Visible = false;
                g1.Columns[mp].Visible = false;
                txtCc.Left = txtAm.Left + txtAm.Width;
            }
            // txtIt and txtUt always close the chain after txtCc.
            txtIt.Left = txtCc.Left + txtCc.Width;
            txtUt.Left = txtIt.Left + txtIt.Width;
            //Reset Labels Left
            lblMfg.Left = txtMfg.Left;
            lblSl.Left = txtSl.Left; lblCy.Left = txtCy.Left; lblIc.Left = txtIc.Left;
            lblQy.Left = txtQy.Left; lblRt.Left = txtRt.Left;
            lblBh.Left = txtBh.Left; lblEy.Left = txtEy.Left; lblDu.Left = txtDu.Left;
            lblTx.Left = txtTx.Left; lblAm.Left = txtAm.Left; lblMrp.Left = txtMrp.Left; lblIt.Left = txtIt.Left;
            lblCc.Left = txtCc.Left; lblUt.Left = txtUt.Left;
            //Reset Widths
            lblSl.Width = txtSl.Width; lblCy.Width = txtCy.Width; lblIc.Width = txtIc.Width;
            lblQy.Width = txtQy.Width; lblRt.Width = txtRt.Width;
            lblBh.Width = txtBh.Width; lblEy.Width = txtEy.Width; lblDu.Width = txtDu.Width;
            lblTx.Width = txtTx.Width; lblAm.Width = txtAm.Width; lblMfg.Width = txtMfg.Width; lblIt.Width = txtIt.Width;
            //Re Size Grid
            g1.Columns[0].Width = txtSl.Width; g1.Columns[1].Width = txtCy.Width; g1.Columns[2].Width = txtIc.Width;
            g1.Columns[3].Width = txtMfg.Width; g1.Columns[4].Width = txtQy.Width; g1.Columns[7].Width = txtRt.Width;
            g1.Columns[it].Width = txtIt.Width;
            g1.Columns[5].Width = txtBh.Width; g1.Columns[6].Width = txtEy.Width; g1.Columns[8].Width = txtDu.Width;
            g1.Columns[cc].Width = txtCc.Width;
            g1.Columns[ut].Width = txtUt.Width; g1.Columns[am].Width = txtAm.Width; g1.Columns[mp].Width = txtMrp.Width;
            g1.Columns[skh].Width = 70;
            //Freeze Columns
            g1.Columns[0].Frozen = true; g1.Columns[1].Frozen = true; g1.Columns[2].Frozen = true; g1.Columns[4].Frozen = true;
            // g2 takes g1's column count and widths and hides every column hidden in g1, so the
            // two grids line up column for column.
            g2.ColumnCount = g1.ColumnCount;
            for (int i = 0; i < g1.ColumnCount; i++)
            {
                g2.Columns[i].Width = g1.Columns[i].Width;
                if (!g1.Columns[i].Visible) { g2.Columns[i].Visible = false; }
            }
        }

        /// <summary>
        /// Loads the clicked row into the entry boxes. They are first reset to blanks or "0.00",
        /// then each nonblank cell overwrites its box. g1R records the row index, which
        /// txtQy_KeyPress advances to move to the next line. A null cell throws in ToString, and
        /// the empty catch stops the copy at that cell, leaving the later boxes at their reset
        /// values.
        /// </summary>
        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            txtCy.Text = "";
            txtIc.Text = "";
            txtQy.Text = "0.00";
            txtRt.Text = "0.00";
            txtBh.Text = "";
            txtDu.Text = "";
            txtAm.Text = "0.00";
            txtIt.Text = "";
            txtTx.Text = "";
            txtCc.Text = "";
            try
            {
                // A grid with a single row, or a row whose serial cell is blank, is not copied,
                // and g1R keeps its old value.
                if (g1.Rows.Count > 1 && g1.CurrentRow.Cells[0].Value.ToString() != "")
                {
                    g1R = e.RowIndex;
                    if (g1.CurrentRow.Cells[0].Value.ToString() != "") { txtSl.Text = g1.CurrentRow.Cells[0].Value.ToString(); }
                    if (g1.CurrentRow.Cells[1].Value.ToString() != "") { txtCy.Text = g1.CurrentRow.Cells[1].Value.ToString(); }
                    if (g1.CurrentRow.Cells[2].Value.ToString() != "") { txtIc.Text = g1.CurrentRow.Cells[2].Value.ToString(); }
                    if (g1.CurrentRow.Cells[4].Value.ToString() != "") { txtQy.Text = g1.CurrentRow.Cells[4].Value.ToString(); }
                    if (g1.CurrentRow.Cells[7].Value.ToString() != "") { txtRt.Text = g1.CurrentRow.Cells[7].Value.ToString(); }
                    if (g1.CurrentRow.Cells[5].Value.ToString() != "") { txtBh.Text = g1.CurrentRow.Cells[5].Value.ToString(); }
                    if (g1.CurrentRow.Cells[6].Value.ToString() != "") { txtEy.Text = g1.CurrentRow.Cells[6].Value.ToString(); }
                    if (g1.CurrentRow.Cells[8].Value.ToString() != "") { txtDu.Text = g1.CurrentRow.Cells[8].Value.ToString(); }
                    if (g1.CurrentRow.Cells[9].Value.ToString() != "") { txtTx.Text = g1.CurrentRow.Cells[9].Value.ToString(); }
                    if (g1.CurrentRow.Cells[am].Value.ToString() != "") { txtAm.Text = g1.CurrentRow.Cells[am].Value.ToString(); }
                    if (g1.CurrentRow.Cells[it].Value.ToString() != "") { txtIt.Text = g1.CurrentRow.Cells[it].Value.ToString(); }
                    if (g1.CurrentRow.Cells[mp].Value.ToString() != "") { txtMrp.Text = g1.CurrentRow.Cells[mp].Value.ToString(); }
                    if (g1.CurrentRow.Cells[cc].Value.ToString() != "") { txtCc.Text = g1.CurrentRow.Cells[cc].Value.ToString(); }
                }
            }
            catch (Exception) { }
            try
            {
                // Focus follows the clicked column only when txtIc holds more than two characters:
                // column 4 goes to quantity, 7 to rate and 8 to duration. Other columns past 2
                // leave focus where it is, and every other case goes to txtIc.
                if (txtIc.Text.Length > 2 && e.ColumnIndex > 2)
                {
                    if (e.ColumnIndex == 4) { txtQy.Focus(); }
                    else if (e.ColumnIndex == 7) { txtRt.Focus(); }
                    else if (e.ColumnIndex == 8) { txtDu.Focus(); }
                }
                else { txtIc.Focus(); }
            }
            catch (Exception) { }
        }
        #region gridEvents
        /// <summary>
        /// Writes the entered g2 row index plus one into column 0 of g1's current row. For example,
        /// entering g2 row 3 sets "4".
        /// </summary>
        private void g2_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            g1.CurrentRow.Cells[0].Value = (e.RowIndex + 1).ToString();
        }
        #endregion

        private void dtpEy_Leave(object sender, EventArgs e)
        {
            // The expiry text is copied into column 6 when dtpEy loses focus.
            g1.CurrentRow.Cells[6].Value = txtEy.Text;
        }

        /// <summary>
        /// Shared key handler for the numeric entry boxes; the sender decides whose decimal point
        /// is checked. Enter with nonzero quantity and rate and a txtIt longer than two characters
        /// prices the line and moves to the next row. Other keys are limited to digits, backspace
        /// and a single '.'. A parse failure on Enter, such as non-numeric rate text, is swallowed
        /// and nothing happens.
        /// </summary>
        private void txtQy_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == 13)
                {
                    if (float.Parse(txtQy.Text) != 0 && float.Parse(txtRt.Text) != 0 && txtIt.Text.Length > 2)
                    {
                        // Duration multiplies the amount, with blank or 0 counting as 1. For
                        // example, rate 12.5, quantity 4 and a blank duration give 50, shown as
                        // "50.00" under "{0:0.00}".
                        float i = txtDu.Text.Equals("") ? 1 : float.Parse(txtDu.Text);
                        i = (i == 0) ? 1 : i;
                        txtAm.Text = string.Format(fmtStr, (float.Parse(txtRt.Text) * float.Parse(txtQy.Text) * i));
                        g1.CurrentRow.Cells[am].Value = txtAm.Text;
                        // g1R moves one row down, and a click on column 2 of that row is simulated
                        // so the boxes reload for it. Past the last row the index lookup throws,
                        // and the catch ends the move with g1R already advanced.
                        g1R++;
                        g1.CurrentCell = g1.Rows[g1R].Cells[2];
                        g1_CellClick(sender, new DataGridViewCellEventArgs(2, g1R));
                        txtIc.Focus();
                    }
                    else if (sender == txtQy) { if (medicalStore) { txtBh.Focus(); } else { txtRt.Focus(); } }
                }
                else if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                { e.Handled = true; }
                else if (sender == txtQy && txtQy.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".") { e.Handled = true; }
                else if (sender == txtRt && txtRt.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".") { e.Handled = true; }
                else if (sender == txtDu && txtDu.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".") { e.Handled = true; }
                else if (sender == txtTx && txtTx.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".") { e.Handled = true; }
                else if (sender == txtIt && txtIt.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".") { e.Handled = true; }
                else if (sender == txtMrp && txtMrp.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".") { e.Handled = true; }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// The serial box accepts only digits and backspace; Enter moves to txtCy.
        /// </summary>
        private void txtSl_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13) { txtCy.Focus(); return; }
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// txtCy accepts letters and control characters only; Enter moves to txtIc.
        /// </summary>
        private void txtCy_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13) { txtIc.Focus(); return; }
            if (!char.IsLetter(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        private void txtCy_Enter(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Shared key-up handler that mirrors the sender box's text into its column of the current
        /// row while typing. The mapping is txtCy to 1, txtIc to 2, quantity to 4, rate to 7, batch
        /// to 5, duration to 8 and expiry to 6.
        /// </summary>
        private void txtIc_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (sender == txtCy) { g1.CurrentRow.Cells[1].Value = txtCy.Text; }
                else if (sender == txtIc) { g1.CurrentRow.Cells[2].Value = txtIc.Text; }
                else if (sender == txtQy) { g1.CurrentRow.Cells[4].Value = txtQy.Text; }
                else if (sender == txtRt) { g1.CurrentRow.Cells[7].Value = txtRt.Text; }
                else if (sender == txtBh) { g1.CurrentRow.Cells[5].Value = txtBh.Text; }
                else if (sender == txtDu) { g1.CurrentRow.Cells[8].Value = txtDu.Text; }
                else if (sender == txtEy) { g1.CurrentRow.Cells[6].Value = txtEy.Text; }
                // Once a batch number is present, an empty expiry cell takes txtEy's text,
                // whichever box raised the event.
                if (txtBh.Text != "" && g1.CurrentRow.Cells[6].Value.ToString().Equals("")) { g1.CurrentRow.Cells[6].Value = txtEy.Text; }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Sums the amount column from the top and stops at the first row whose column 2 is null or
        /// blank, so lines after a gap are not counted. Blank amounts add nothing. For example,
        /// "50.00" and "25.50" followed by an empty row give 75.5, shown as "75.50". A non-numeric
        /// amount throws before txtTotal is written, so the box keeps its old total.
        /// </summary>
        private void findTotals()
        {
            float total = 0f;
            try
            {
                for (int r = 0; r < g1.Rows.Count; r++)
                {
                    DataGridViewRow currentrw = g1.Rows[r];
                    if (currentrw.Cells[2].Value == null || currentrw.Cells[2].Value.ToString().Equals("")) { break; }
                    if (!currentrw.Cells[am].Value.ToString().Equals(""))
                    {
                        total = total + float.Parse(currentrw.Cells[am].Value.ToString());
                    }
                }
                txtTotal.Text = string.Format(fmtStr, total);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Shared leave handler. It writes the box into its column, covering tax, item name and
        /// MRP, which the key-up handler does not. It then reprices the current row with the
        /// txtQy_KeyPress rule and refreshes the total. If rate or quantity does not parse, the
        /// cell write stands but amount and total keep their old values.
        /// </summary>
        private void txtQy_Leave(object sender, EventArgs e)
        {
            try
            {
                if (sender == txtCy) { g1.CurrentRow.Cells[1].Value = txtCy.Text; }
                else if (sender == txtIc) { g1.CurrentRow.Cells[2].Value = txtIc.Text; }
                else if (sender == txtQy) { g1.CurrentRow.Cells[4].Value = txtQy.Text; }
                else if (sender == txtTx) { g1.CurrentRow.Cells[9].Value = txtTx.Text; }
                else if (sender == txtIt) { g1.CurrentRow.Cells[it].Value = txtIt.Text; }
                else if (sender == txtMrp) { g1.CurrentRow.Cells[mp].Value = txtMrp.Text; }
                else if (sender == txtRt) { g1.CurrentRow.Cells[7].Value = txtRt.Text; }
                else if (sender == txtBh) { g1.CurrentRow.Cells[5].Value = txtBh.Text; }
                else if (sender == txtDu) { g1.CurrentRow.Cells[8].Value = txtDu.Text; }
                else if (sender == txtEy) { g1.CurrentRow.Cells[6].Value = txtEy.Text; }
                if (txtBh.Text != "" && g1.CurrentRow.Cells[6].Value.ToString().Equals("")) { g1.CurrentRow.Cells[6].Value = txtEy.Text; }
                float i = txtDu.Text.Equals("") ? 1 : float.Parse(txtDu.Text);
                i = (i == 0) ? 1 : i;
                txtAm.Text = string.Format(fmtStr, (float.Parse(txtRt.Text) * float.Parse(txtQy.Text) * i));
                g1.CurrentRow.Cells[am].Value = txtAm.Text;
                findTotals();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Every typed character is rejected, so the amount box changes only through code.
        /// </summary>
        private void txtAm_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Counts the leading rows, excluding the grid's last row, whose column 2 is nonblank,
        /// stopping at the first blank one.
        /// </summary>
        private void cmdPlus_Click(object sender, EventArgs e)
        {
            int filledRows = 0; int vacantRows = 0;
            try
            {
                for (int r = 0; r < g1.Rows.Count - 1; r++)
                {
                    DataGridViewRow currentrw = g1.Rows[r];
                    if (currentrw.Cells[2].Value.ToString() != "")
                    {
                        filledRows++;
                    }
                    else
                    {
                        break;
                    }
                }
            }
            catch (Exception) { }
        }
        #endregion
        /// <summary>
        /// Clears the screen with the action buttons disabled. Blanking oldEntryNo lets the next
        /// search load the same entry number again.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            clearControls(true, true);
            oldEntryNo = "";
        }
        /// <summary>
        /// Resets the entry boxes and status labels, sets the header totals to zero formatted by
        /// fmtStr (for example "0.00"), zeroes pOrderEntries and blanks the grid. When asked, it
        /// also disables the five action buttons. Everything runs in one try, so a failure part way
        /// leaves the remaining controls unchanged.
        /// </summary>
        private void clearControls(bool newDnNo, bool disableButtons)
        {
            try
            {
                txtCy.Text = "";
                txtIc.Text = "";
                txtQy.Text = "0.00";
                txtRt.Text = "0.00";
                txtBh.Text = "";
                txtDu.Text = "";
                txtAm.Text = "0.00";
                txtIt.Text = "";
                txtTx.Text = "";
                txtCc.Text = "";
                txtMrp.Text = "0.00";
                lblOrderDetails.Text = "";
                lblRequestDetails.Text = "";
                lblWorkOrder1.Text = "";
                txtTotal.Text = string.Format(fmtStr, 0);
                lblGrandTotal.Text = string.Format(fmtStr, 0);
                txtDiscount.Text = string.Format(fmtStr, 0);
                txtExpenses.Text = string.Format(fmtStr, 0);
                txtPaid.Text = string.Format(fmtStr, 0);
                txtTaxRs.Text = string.Format(fmtStr, 0);
                txtAstRs.Text = string.Format(fmtStr, 0);
                pOrderEntries = 0;
                lblEmail.Text = "";
                if (disableButtons)
                {
                    btnAdd.Enabled = false;
                    btnEdit.Enabled = false;
                    btnRemove.Enabled = false;
                    btnPDF.Enabled = false;
                    btnEmail.Enabled = false;
                }
                // Every row except the last is blanked from column 1, so column 0 keeps its
                // serials. Unlike the search load, columns from igh onward become blank, not "0".
                for (int r = 0; r < g1.RowCount - 1; r++)
                {
                    DataGridViewRow currentrw = g1.Rows[r];
                    for (int c = 1; c < g1.ColumnCount; c++)
                    {
                        currentrw.Cells[c].Value = "";
                    }
                }
                // The status strip is reached by casting ParentForm to MainForm. Without a
                // MainForm parent the cast throws into the empty catch after everything else is
                // done.
                changes = false;
                ((MainForm)this.ParentForm).statusStrip.Items[4].Text = "";
            }
            catch (Exception)
            {
            }
        }
        #region updateStockMaster
        #endregion
        #region RemoveButton
        /// <summary>
        /// Deletes the order named in cmbEntryNo after two Yes answers. It re-reads the master row
        /// for srcId and runs the delete command on cmdW inside a transaction on DbModule.con. On
        /// success it commits, confirms and clears the form with the buttons disabled. On failure
        /// it shows the error and rolls back.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            #region RemoveItem
            // The progress bar uses a maximum of 200 and is set to 25, then 100, then 90 as the
            // steps pass.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            int srcId = 0;
            SqlDataReader rdr = null;
            if (cmbEntryNo.Text != "")
            {
                if (System.Windows.Forms.MessageBox.Show("Delete Purchase Details?", cmbEntryNo.Text,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (System.Windows.Forms.MessageBox.Show("Are you sure?", cmbEntryNo.Text,
                       MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        try
                        {
                            cmdR.CommandText = "select_pOrderMasterDetails_on_entryNo";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = cmbEntryNo.Text;
                            rdr = cmdR.ExecuteReader();
                            if (rdr.Read())
                            {
                                srcId = int.Parse(rdr["srcId"].ToString());
                            }
                        }
                        catch (Exception)
                        {
                        }
                        finally
                        {
                            if (rdr != null) { rdr.Close(); }
                        }
                        // A failed or empty lookup leaves srcId at 0, so the delete block is
                        // skipped and no message appears.
                        mainPgbar.Value = 100;
                        if (srcId > 0)
                        {
                            SqlTransaction transaction = DbModule.con.BeginTransaction();
                            // cmdW must carry the transaction. SqlClient rejects a command without
                            // it while its connection has a pending local transaction.
                            cmdW.Transaction = transaction;
                            try
                            {
                                cmdW.CommandText = "delete_pOrderDetails_on_delete";
                                cmdW.Parameters.Clear();
                                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                                cmdW.ExecuteNonQuery();
                                mainPgbar.Value = 90;
                                transaction.Commit();
                                MessageBox.Show("Purchase Order:" + cmbEntryNo.Text + " Deleted");
                                // The entry-number argument is false here, and buttons are
                                // disabled.
                                clearControls(false, true);
                            }
                            catch (Exception er)
                            {
                                MessageBox.Show(er.Message.ToString());
                                transaction.Rollback();
                            }
                            mainPgbar.Visible = false;
                        }
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Opens the unit management form modally; any error it raises is swallowed.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                UnitManagement unitManage = new UnitManagement();
                unitManage.ShowDialog();

            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Opens the items form modally with Tag set to "inventory"; errors are swallowed.
        /// </summary>
        private void btnNewItem_Click(object sender, EventArgs e)
        {
            try
            {
                ItemsManagement im = new ItemsManagement(); im.Tag = "inventory";
                im.ShowDialog();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Blank text counts as 0. For example, "1500" becomes "1500.00" under "{0:0.00}". Text
        /// float.Parse cannot read raises a FormatException from this handler.
        /// </summary>
        private void txtPaid_Leave(object sender, EventArgs e)
        {
            float rs = 0;
            if (txtPaid.Text != "") { rs = float.Parse(txtPaid.Text); }
            txtPaid.Text = string.Format(fmtStr, rs);
        }

        private void txtAstRs_Leave(object sender, EventArgs e)
        {

        }

        private void txtTaxRs_Leave(object sender, EventArgs e)
        {

        }
        #endregion
    }
}
