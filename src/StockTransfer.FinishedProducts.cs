/*
 * Saves, removes and reloads finished-product entries on a Windows Forms screen, moving item stock
 * through SQL Server stored procedures. Saving checks the grid g1, looks up batch ids with cmdR,
 * and then writes the master row and one row per item with cmdW inside a transaction on
 * DbModule.con, making up to three attempts. Searching by Ref# fills the header and grid from the
 * database and switches the buttons to edit mode; removing reverses the stock and switches them
 * back to add mode. oldEntryNo and noOfOldItems carry the loaded entry between these handlers.
 * Smaller handlers build an expiry text from shelf life and list pending transfers for a location.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.xml;

using System.Management;


namespace School
{
    public partial class StockTransfer : Form
    {
        #region Button_Clicks
        /// <summary>
        /// Serves both the add and the edit button, and sender decides which. Checks and batch-id
        /// lookups run first, outside any transaction; the master row and every item row are then
        /// written together in one transaction, so a failure leaves no partial entry.
        /// </summary>
        private void btnAddFinishedProduct_Click(object sender, EventArgs e)
        {
            // The bar starts at 25 of 200 and is resized once the number of items is known.
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;

            int srcId = 0, items = 0, rowNo = 0, ri = 0; string var = "0", msg = "";
            int saveNprint = 0;
            string itId = "0";
            string ruRatio = "0", bh = "0";
            string[] dateVar = null;

            DateTime msgDate = System.DateTime.Now;

            // A result of "0" means the system date was rejected. Any other value is stored later
            // as @pLmyDateId on the master row.
            string lmyDateId = CModule.dateTimeId();
            if (lmyDateId.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Without Auto a typed Ref# is required. With Auto on an add, the number is generated
            // inside the save loop instead.
            if (txtEntryNo.Text.Equals("") && !chkAuto.Checked)
            {
                MessageBox.Show("Error!!! Ref No Missing [Solution: Put Tick against Auto]", "Check * Compulsory Entries!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            DataGridViewRow gdr;
            try
            {
                // Counts the leading rows that have both column 2 and column 9 filled, and stops
                // at the first row missing either one. Example: rows 0 and 1 filled, row 2 with a
                // blank column 2 and row 3 filled gives items = 2, so row 3 is not saved.
                for (rowNo = 0; rowNo < g1.Rows.Count; rowNo++)
                {
                    gdr = g1.Rows[rowNo];
                    if (gdr.Cells[2].Value.ToString().Equals("") || gdr.Cells[9].Value.ToString().Equals(""))
                    {
                        break;
                    }
                    items++;
                }
                // Every counted row already has column 2 filled, so each one gets the quantity
                // check. A blank quantity becomes "0" and is rejected. A blank batch in column 6
                // counts as "NA" and is rejected when the bhm column holds "Y".
                for (rowNo = 0; rowNo < items; rowNo++)
                {
                    gdr = g1.Rows[rowNo];
                    if (!gdr.Cells[2].Value.ToString().Equals(""))
                    {
                        var = gdr.Cells[3].Value.ToString().Equals("") ? "0" : gdr.Cells[3].Value.ToString();
                        if (float.Parse(var) == 0)
                        {
                            MessageBox.Show("Invalid Code/Quantity at S#" + (rowNo + 1).ToString());
                            return;
                        }
                    }

                    bh = gdr.Cells[6].Value.ToString().Equals("") ? "NA" : gdr.Cells[6].Value.ToString();
                    if (gdr.Cells[bhm].Value.ToString().Equals("Y") && bh.Equals("NA"))
                    {
                        MessageBox.Show("Batch# Compulsory for the Item at S#:" + (rowNo + 1).ToString());
                        return;
                    }
                }
                // Runs after the row checks, so an empty cart is reported only when the first row
                // is incomplete.
                if (items == 0)
                {
                    MessageBox.Show("No Item in the Cart..");
                    return;
                }
                /* Check Error of Dates */
                try
                {
                    // ts.Days is positive when the picked date is earlier than CModule.systemDate.
                    // Example: system date the 10th and picked date the 8th gives 2, which is
                    // rejected; the same day or a later day passes.
                    System.TimeSpan ts = CModule.systemDate - dtpDate.Value.Date;
                    int diffDays = (int)ts.Days;
                    if (diffDays > 0)
                    {
                        msg = "Materail Receipt Date " + dtpDate.Text + ", cannot be before Today's Date " + CModule.systemDate.ToLongDateString();
                        MessageBox.Show(msg, "Mismatching Date!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                catch (Exception) { }
                // An edit needs the srcId of the existing master row, looked up by Ref# with
                // single quotes doubled for the SQL literal. Both the stock-removal procedure and
                // the master procedure then act on that id.
                if (sender == btnEditFinishedProduct)
                {
                    srcId = int.Parse(DbModule.getSingleFieldT("finishedProductsMaster", "srcId", "entryNo='" + txtEntryNo.Text.Trim().Replace("'", "''") + "'"));
                }

                // The confirmation appears only when askB4SavingIm is set.
                if (askB4SavingIm)
                    if (MessageBox.Show("Continue with Saving?", "Finished Products to Stock", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }

                // The bar's range grows with the cart. Example: 3 items give a maximum of 215.
                mainPgbar.Maximum = items * 5 + 200; mainPgbar.Visible = true;

                /* Get BatchId for Batch nos for Locations */

                cmdR.CommandText = "get_batchId_on_batchNo";
                // The lookup parameters are built once and filled per row by position: 0 item, 1
                // ig, 2 location and 3 batch number. The location is always the login location.
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pItemId", SqlDbType.Int);
                cmdR.Parameters.Add("@pIgId", SqlDbType.Int);
                cmdR.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                cmdR.Parameters.Add("@pBatchNo", SqlDbType.VarChar, mrp);

                // Only rows whose column 15 is blank or "0" are looked up, and the scalar result
                // is written into the bih column. The save loop later sends column 15 as
                // @pBatchId.
                for (rowNo = 0; rowNo < items; rowNo++)
                {
                    gdr = g1.Rows[rowNo];
                    mainPgbar.Value = (rowNo * 2) + 2;
                    if (gdr.Cells[15].Value.ToString().Equals("") || gdr.Cells[15].Value.ToString().Equals("0"))
                    {
                        // Column 17 holds the item id and column 14 the ig id, the same columns
                        // the save loop parses.
                        cmdR.Parameters[0].Value = gdr.Cells[17].Value.ToString().Equals("") ? "0" : gdr.Cells[17].Value.ToString();
                        cmdR.Parameters[1].Value = gdr.Cells[igh].Value.ToString().Equals("") ? "0" : gdr.Cells[14].Value.ToString();
                        cmdR.Parameters[3].Value = gdr.Cells[6].Value.ToString().Equals("") ? "NA" : gdr.Cells[6].Value.ToString().Trim();
                        gdr.Cells[bih].Value = cmdR.ExecuteScalar().ToString(); ;
                    }
                }
            }
            catch (Exception) { }

            // Each attempt opens a new transaction on DbModule.con and enlists cmdW in it. done
            // ends the loop after a commit, and trialCount limits the loop to three attempts.
            int trialCount = 1;
            SqlTransaction sqlt;
            bool done = false;

            while (trialCount <= 3 && !done)
            {
                ri = 0;
                // For an auto add, the Ref# is fetched again at the start of every attempt, and an
                // empty result stops the save.
                if ((sender == btnAddFinishedProduct) && chkAuto.Checked)
                {
                    txtEntryNo.Text = DbModule.getEntryNoWithYear("finProductsNo", DbModule.loginLocationId);
                    if (txtEntryNo.Text.Equals(""))
                    {
                        MessageBox.Show("Ref# not generated.. [Solution: Type a Ref#, then Remove Tick against Auto]", "Auto Generation Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                sqlt = DbModule.con.BeginTransaction();
                this.cmdW.Transaction = sqlt;

                try
                {
                    // An edit first reverses the stock of the existing srcId. Because this runs in
                    // the same transaction as the rewrite, a later failure also restores the
                    // removed stock.
                    if (sender == this.btnEditFinishedProduct)
                    {
                        this.cmdW.CommandText = "update_stock_on_finishedProducts_remove";
                        this.cmdW.Parameters.Clear();
                        this.cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                        this.cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;

                        this.cmdW.ExecuteNonQuery();
                    }

                    // srcId is 0 on an add. The procedure's scalar result becomes the srcId that
                    // every item row below refers to. The amount and date are passed as text and
                    // converted by ADO.NET to the declared SQL types.
                    this.cmdW.CommandText = "add_edit_finishedProductsMaster";
                    this.cmdW.Parameters.Clear();
                    this.cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                    this.cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                    this.cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                    this.cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = this.txtTotal.Text.Equals("") ? "0" : this.txtTotal.Text;
                    this.cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = this.dtpDate.Value.ToLongDateString();
                    this.cmdW.Parameters.Add("@pAccount", SqlDbType.TinyInt).Value = 1;
                    this.cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                    this.cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = lmyDateId;
                    this.cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = txtRemarks.Text.Equals("") ? "NA" : txtRemarks.Text;

                    /*--- ON Transaction ---*/
                    srcId = int.Parse(this.cmdW.ExecuteScalar().ToString());

                    // The item procedure's parameters are set up once per attempt. By position
                    // they are 0 srcId, 1 itemId, 2 igId, 3 quantity, 4 rate, 5 slNo, 6 location,
                    // 7 batchId, 8 batchNo and 9 expiry; the loop fills 1 to 5 and 7 to 9.
                    this.cmdW.CommandText = "add_finishedProductsSub_add_edit_itemsBatchStock_add_edit_itemstock";
                    this.cmdW.Parameters.Clear();
                    this.cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                    this.cmdW.Parameters.Add("@pItemId", SqlDbType.Int);
                    this.cmdW.Parameters.Add("@pIgId", SqlDbType.Int);
                    this.cmdW.Parameters.Add("@pQuantity", SqlDbType.Float);
                    this.cmdW.Parameters.Add("@pRate", SqlDbType.Float);
                    this.cmdW.Parameters.Add("@pSlNo", SqlDbType.Int);
                    this.cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                    this.cmdW.Parameters.Add("@pBatchId", SqlDbType.Int);
                    this.cmdW.Parameters.Add("@pBatchNo", SqlDbType.VarChar);
                    this.cmdW.Parameters.Add("@pExpiryDate", SqlDbType.SmallDateTime);

                    for (rowNo = 0; rowNo < items; rowNo++)
                    {
                        gdr = g1.Rows[rowNo];
                        mainPgbar.Value = rowNo;
                        ri++;
                        // A blank rate in column 8 is saved as 0.
                        var = gdr.Cells[8].Value.ToString().Equals("") ? "0" : gdr.Cells[8].Value.ToString();
                        float rate = float.Parse(var);

                        int itemId = int.Parse(gdr.Cells[17].Value.ToString());
                        int igId = int.Parse(gdr.Cells[14].Value.ToString());
                        // The stored quantity is the grid quantity times ruRatio from column 18,
                        // where a blank ratio counts as 1. Example: quantity 4 with ratio 12
                        // stores 48.
                        ruRatio = gdr.Cells[18].Value.ToString().Equals("") ? "1" : gdr.Cells[18].Value.ToString();
                        float unit = float.Parse(gdr.Cells[3].Value.ToString()) * float.Parse(ruRatio);
                        // The batch id comes from column 15, with a blank read as "0". The batch
                        // number comes from column 6, with a blank read as "NA".
                        itId = gdr.Cells[15].Value.ToString().Equals("") ? "0" : gdr.Cells[15].Value.ToString();
                        bh = gdr.Cells[6].Value.ToString().Equals("") ? "NA" : gdr.Cells[6].Value.ToString();

                        // Column 7 holds an expiry as "MM/YY". "00/00", or a row without a batch,
                        // uses "01/31" instead. The text becomes day 28 of that month in 20YY, so
                        // "06/27" gives "28/06/2027", parsed with the current culture's date
                        // order.
                        var = gdr.Cells[7].Value.ToString().Equals("00/00") || bh.Equals("NA") ? "01/31" : gdr.Cells[7].Value.ToString();
                        dateVar = var.Split(new char[] { '/' });
                        var = "28/" + dateVar[0] + "/20" + dateVar[1];
                        msgDate = System.DateTime.Parse(var);
                        // Moves day 28 to the month's end. Example: 28 June plus 2 is 30 June, and
                        // 28 January plus 3 is 31 January. February gains a day when the year
                        // divides by 4, so 2028 gives 29 February. The "01/31" default becomes 31
                        // January 2031.
                        switch (msgDate.Month)
                        {
                            case 1:
                            case 3:
                            case 5:
                            case 7:
                            case 8:
                            case 10:
                            case 12: msgDate = msgDate.AddDays(3); break;
                            case 2: msgDate = msgDate.AddDays(msgDate.Year % 4 == 0 ? 1 : 0); break;
                            case 4:
                            case 6:
                            case 9:
                            case 11: msgDate = msgDate.AddDays(2); break;
                        }

                        this.cmdW.Parameters[1].Value = itemId;
                        this.cmdW.Parameters[2].Value = igId;
                        this.cmdW.Parameters[3].Value = unit;
                        this.cmdW.Parameters[4].Value = rate;
                        // ri is the 1-based serial of the row within the current attempt, and it
                        // is reset to 0 when each attempt starts.
                        this.cmdW.Parameters[5].Value = ri;
                        this.cmdW.Parameters[7].Value = itId;
                        this.cmdW.Parameters[8].Value = bh;
                        this.cmdW.Parameters[9].Value = msgDate.ToLongDateString();

                        this.cmdW.ExecuteNonQuery();

                    }

                    /* Transaction Add at Auto */
                    if ((sender == this.btnAddFinishedProduct) && chkAuto.Checked)
                    {
                        // For an auto add, the Ref# just used is recorded as the location's
                        // finProductsNo inside the same transaction, so a rollback also leaves
                        // that record unchanged.
                        this.cmdW.CommandText = "update_entryNo_on_locationId";
                        this.cmdW.Parameters.Clear();
                        this.cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar).Value = "finProductsNo";
                        this.cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                        this.cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                        this.cmdW.ExecuteNonQuery();
                    }
                    // After the commit the form is cleared, ready for a new entry.
                    done = true;
                    mainPgbar.Visible = false;
                    sqlt.Commit();
                    MessageBox.Show("OK");
                    if (saveNprint == 1)
                        btnPrint_Click(sender, e);
                    this.clearControls(true, true);
                }
                catch (Exception ex)
                {
                    // Every failure rolls back the attempt. An add resets srcId to 0, so the next
                    // attempt's master procedure again receives 0.
                    done = false;
                    sqlt.Rollback();
                    if (sender == btnAddFinishedProduct) srcId = 0;
                    // The error is shown when the count reaches 3 after a failure. Exception text
                    // containing "UQ" is reported as a duplicate Ref#; any other error shows its
                    // own message.
                    trialCount++; if (trialCount == 3)
                    {
                        if (ex.ToString().Contains("UQ"))
                        {
                            MessageBox.Show("[SOLUTION!] in Settings Page, Change Ref# Sequence.. ", "Duplicate Ref#: " + txtEntryNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(ex.Message.ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Asks twice, then reverses the entry's stock and deletes it in one transaction. On
        /// success the form clears and returns to add mode.
        /// </summary>
        private void btnRemoveFinishedProduct_Click(object sender, EventArgs e)
        {
            int srcId = 0;
            if (txtEntryNo.Text.Equals(""))
            {
                MessageBox.Show("Invalid Consumption Ref#: " + txtEntryNo.Text, "Invalid Entry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (MessageBox.Show("Delete Finished Products Details?", txtEntryNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                if (MessageBox.Show("Are you sure?", txtEntryNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        // An unknown Ref# or a failed lookup leaves srcId at 0, and then nothing is
                        // removed.
                        srcId = int.Parse(DbModule.getSingleFieldT("finishedProductsMaster", "srcId", "entryNo='" + txtEntryNo.Text.Trim().Replace("'", "''") + "'"));
                        if (srcId == 0)
                        {
                            MessageBox.Show("Invalid Ref No");
                            return;
                        }
                    }
                    catch (Exception) { }
                    // The transaction is opened even when no srcId was found. In that case the
                    // commit runs with no writes in it.
                    SqlTransaction sqlt = DbModule.con.BeginTransaction(); this.cmdW.Transaction = sqlt;
                    try
                    {
                        if (srcId > 0)
                        {
                            // The delete procedure reuses the same @pSrcId and @pLocationId
                            // because only CommandText changes. The stock is reversed before the
                            // details are deleted.
                            this.cmdW.CommandText = "update_stock_on_finishedProducts_remove";
                            this.cmdW.Parameters.Clear();
                            this.cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                            this.cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                            this.cmdW.ExecuteNonQuery();
                            this.cmdW.CommandText = "delete_finishedProductsDetails";
                            this.cmdW.ExecuteNonQuery();
                        }
                        sqlt.Commit(); MessageBox.Show("Ref No: " + txtEntryNo.Text.Trim() + " Deleted"); clearControls(true, true);
                        btnAddFinishedProduct.Enabled = true;
                        btnEditFinishedProduct.Enabled = false;
                        btnRemoveFinishedProduct.Enabled = false;
                    }
                    catch (Exception msg)
                    {
                        // Any failure in the two procedures shows its message and rolls back both.
                        MessageBox.Show(msg.Message.ToString()); sqlt.Rollback();
                    }
                }
        }

        /// <summary>
        /// Loads an entry by Ref#, first the header and then its item rows into g1. Because
        /// &amp;&amp; binds tighter than ||, it runs when a non-empty Ref# differs from oldEntryNo,
        /// or whenever the search button is the sender.
        /// </summary>
        private void btnFinishedProductSearch_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;

            string srcId = "0"; int rowNo = -1;
            SqlDataReader sdr = null;
            if (!txtEntryNo.Text.Equals("") && !oldEntryNo.Equals(txtEntryNo.Text) || sender == btnFinishedProductSearch)
            {
                try
                {
                    // Clears the form first, so a Ref# that is not found leaves empty controls.
                    clearControls(true, false);
                    cmdR.CommandText = "select_finishedProductsDetails_on_entryNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();

                    sdr = cmdR.ExecuteReader();
                    // Only the first header row is read. If nothing comes back, srcId stays "0"
                    // and the else branch reports an invalid Ref No.
                    if (sdr.Read())
                    {
                        txtTotal.Text = string.Format(fmtStr, sdr["total"]);
                        dtpDate.Text = sdr["fdate"].ToString();
                        srcId = sdr["srcId"].ToString();
                        cmbLocationOrTeam.Tag = sdr["location"].ToString();
                        txtRemarks.Text = sdr["remarks"].ToString().Equals("NA") ? "" : sdr["remarks"].ToString();
                    }
                    sdr.Close();

                    mainPgbar.Value = 100;

                    if (!srcId.Equals("0"))
                    {
                        noOfOldItems = 0;

                        cmdR.CommandText = "select_finishedProductsSubDetails_on_srcId_locationId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                        cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                        // @pDc is 2 when the display format shows two decimals, otherwise 3.
                        cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr == "{0:0.00}" ? 2 : 3;

                        sdr = cmdR.ExecuteReader();
                        // Each result fills the next grid row, starting at row 0, so the grid must
                        // already hold at least as many rows as results. noOfOldItems counts the
                        // rows loaded.
                        while (sdr.Read())
                        {
                            rowNo++;
                            DataGridViewRow row = g1.Rows[rowNo];
                            noOfOldItems++;
                            row.Cells[rth].Value = 1;
                            row.Cells[xth].Value = 1;

                            // Columns 0, 2, 5 and 6 are read by position, so they depend on the
                            // procedure's column order; the rest are read by name.
                            row.Cells[0].Value = sdr[0].ToString();
                            row.Cells[1].Value = sdr["Code"].ToString();
                            row.Cells[2].Value = sdr[2].ToString();//name
                            row.Cells[3].Value = sdr["quantity"].ToString();
                            row.Cells[8].Value = sdr["Rate"].ToString();
                            row.Cells[6].Value = sdr[5].ToString();//batchNo
                            row.Cells[7].Value = sdr[6].ToString();//expiry
                            string dur = sdr["duration"].ToString();
                            row.Cells[duh].Value = dur;
                            row.Cells[9].Value = sdr["item"].ToString();
                            row.Cells[ut].Value = sdr["unit"].ToString();
                            row.Cells[am].Value = sdr["amount"].ToString();
                            row.Cells[skh].Value = sdr["stock"].ToString();//Stock
                            row.Cells[igh].Value = sdr["igId"].ToString();
                            row.Cells[bih].Value = sdr["batchId"].ToString();
                            row.Cells[ith].Value = sdr["itemId"].ToString();
                            row.Cells[ruh].Value = sdr["ruRatio"].ToString();
                            row.Cells[upn].Value = sdr["upn"].ToString();
                            row.Cells[5].Value = sdr["catelogCode"].ToString();
                            row.Cells[bhm].Value = sdr["bhMust"].ToString();
                            row.Cells[rth].Value = 1;
                            row.Cells[xth].Value = 1;
                        }
                        sdr.Close();
                        mainPgbar.Visible = false;
                    }
                    else
                    {
                        MessageBox.Show("Invalid Ref No");
                        return;
                    }
                }
                catch (Exception) { }
                finally
                {
                    sdr.Close();
                }
                // Switches to edit mode: adding is disabled, and edit, remove, print and Excel are
                // enabled.
                btnAddFinishedProduct.Enabled = false;
                btnEditFinishedProduct.Enabled = true;
                btnRemoveFinishedProduct.Enabled = true;
                btnPrint.Enabled = true;
                btnExcel.Enabled = true;
                btnPrint.Enabled = true;

                // Every row after the loaded items, except the grid's last row, gets each column
                // from igh through xth set to 0.
                for (rowNo = noOfOldItems; rowNo < g1.RowCount - 1; rowNo++)
                {
                    gdr = g1.Rows[rowNo];
                    for (int q = igh; q <= xth; q++)
                    {
                        gdr.Cells[q].Value = 0;
                    }
                }
            }
            // Remembering the Ref# stops a repeated Leave with the same number from reloading;
            // only the search button forces a reload.
            oldEntryNo = txtEntryNo.Text.Trim();
        }


        #endregion

        /// <summary>
        /// Entering the item code field enables the batch and expiry boxes.
        /// </summary>
        private void txtIc_Enter(object sender, EventArgs e)
        {
            txtBh.Enabled = true;
            txtEy.Enabled = true;
        }

        private void chkAutoReceipt_MouseHover(object sender, EventArgs e)
        {
            // The help text names the location currently selected in the combo.
            lblAutoReceiptHelp.Text = "If Ticked,  [Stock Receipt] Data Entry is effected automatically for " + cmbLocationOrTeam.Text;
            gpbTransfer4Receipt.Visible = true;
            gpbTransfer4Receipt.Left = gpbTransfer4Receipt.Left;
        }

        private void chkAutoReceipt_MouseLeave(object sender, EventArgs e)
        {
            lblAutoReceiptHelp.Visible = false;
        }

        /// <summary>
        /// Only digits and backspace (character code 8) reach the text box; marking any other key
        /// Handled drops it.
        /// </summary>
        private void txtLifeYear_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8)
                {
                    e.Handled = true;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Shared by the year and month boxes. The expiry resets to "00/00", and when either life
        /// is above 0 both are added to the picked date and written as "M/YY". Example: 15 March
        /// 2024 plus 1 year and 6 months gives 15 September 2025, written as "9/25".
        /// </summary>
        private void txtLifeYear_Leave(object sender, EventArgs e)
        {
            try
            {
                System.DateTime dt = dtpDate.Value;
                txtEy.Text = "00/00";
                // Only the box being left is defaulted to "0", so int.Parse of the other box can
                // still throw, and the catch then keeps "00/00".
                if (sender == txtLifeYear)
                {
                    if (txtLifeYear.Text == "") txtLifeYear.Text = "0";
                }
                else if (sender == txtLifeMonth)
                {
                    if (txtLifeMonth.Text == "") txtLifeMonth.Text = "0";
                }
                if (int.Parse(txtLifeYear.Text) > 0 || int.Parse(txtLifeMonth.Text) > 0)
                {
                    dt = dt.AddYears(int.Parse(txtLifeYear.Text));
                    dt = dt.AddMonths(int.Parse(txtLifeMonth.Text));
                    txtEy.Text = dt.Month.ToString() + "/" + dt.Year.ToString().Substring(2, 2);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Runs only when no search is active and a real location is chosen. The list is refilled
        /// with transfer Ref#s not yet received from that location, whose name is sent upper-cased.
        /// </summary>
        private void cmbLocationOrTeam_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((searchActive == false) && !(cmbLocationOrTeam.Text.Equals("-Select One-")))
            {
                SqlDataReader sdr = null;
                cmbTransferEntryNo4Receipt.Items.Clear();
                try
                {
                    cmdR.CommandText = "get_not_received_stock_transfers_in_other_location_on_location";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pFromLocation", SqlDbType.VarChar).Value = cmbLocationOrTeam.Text.ToUpper();
                    sdr = cmdR.ExecuteReader();
                    while (sdr.Read())
                    {
                        cmbTransferEntryNo4Receipt.Items.Add(sdr["entryNo"].ToString());
                    }
                    sdr.Close();
                    // The placeholder is added after the loaded Ref#s and selected, so no transfer
                    // is picked by default.
                    cmbTransferEntryNo4Receipt.Items.Add("-Select One-");
                    cmbTransferEntryNo4Receipt.Text = "-Select One-";
                }
                catch (Exception) { }
            }
        }
    }
}
