/*
 * Loads, saves and deletes stock receipts on the StockTransfer form through stored procedures,
 * with cmdR used for reads and cmdW run inside a SqlTransaction for writes. btnReceiptSearch_Click
 * fills the header controls and grid g1 from a receipt Ref#. btnAddReceipt_Click checks the grid
 * and resolves the source and target location ids and any missing batch ids. It then writes the
 * master row, one detail row per filled grid row and, for auto-numbered adds, the stored Ref#
 * value. The transfer buttons also call it, and in that case the receipt is written for the
 * receiving location. btnRemoveR_Click finds the receipt's srcId and deletes it in one
 * transaction, sharing the grid, the column index fields, fmtStr, noOfOldItems and oldEntryNo with
 * the other handlers.
 */
using System.Data;
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace School
{
    public partial class StockTransfer : Form
    {
        /// <summary>
        /// Loads one receipt by Ref#: first the master row into the header controls, then its
        /// detail lines into g1 from the top row down, and finally switches the buttons to edit
        /// mode.
        /// </summary>
        private void btnReceiptSearch_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            string srcId = "0", ss = "";
            int i = -1;
            SqlDataReader _rdr = null;
            // && binds tighter than ||, so loading runs when the Ref# box is non-empty and differs
            // from oldEntryNo, or always when the sender is btnSearchReceipt. Retyping the Ref#
            // already loaded does nothing unless the search button is used.
            if (!(txtEntryNo.Text.Equals("")) && !oldEntryNo.Equals(txtEntryNo.Text) || sender == btnSearchReceipt)
            {
                try
                {
                    clearControls(true, false);
                    cmdR.CommandText = "select_receiptMasterDetails_on_entryNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                    _rdr = cmdR.ExecuteReader();
                    if (_rdr.Read())
                    {
                        txtTotal.Text = String.Format(fmtStr, _rdr["total"]);
                        dtpDate.Text = _rdr["fdate"].ToString();
                        // srcId stays "0" when no master row matches, and the check after the
                        // reader closes turns that into the Invalid Ref No message.
                        srcId = _rdr["srcId"].ToString();
                        cmbLocationOrTeam.Text = _rdr["fromlocation"].ToString();
                        cmbLocationOrTeam.Tag = _rdr["location"].ToString();
                        // A stored remark of "NA" is shown as blank. The save path writes "NA"
                        // back when the box is empty, so the two directions match.
                        txtRemarks.Text = (_rdr["remarks"].ToString().Equals("NA")) ? "" : _rdr["remarks"].ToString();
                    }
                    // The reader is closed here so that cmdR can execute again for the detail
                    // query.
                    _rdr.Close(); mainPgbar.Value = 100;
                    if (!srcId.Equals("0"))
                    {
                        // noOfOldItems counts the lines loaded from the database, and after the
                        // loop it marks the first grid row that is left unused.
                        noOfOldItems = 0;
                        cmdR.CommandText = "select_receiptSubDetails_on_srcId_locationId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                        cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                        // @pDc is 2 when fmtStr formats with two decimal places and 3 for any
                        // other format.
                        cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr == "{0:0.00}") ? 2 : 3;
                        _rdr = cmdR.ExecuteReader();
                        while (_rdr.Read())
                        {
                            i++;
                            // Rows are filled in place rather than added, so the grid must already
                            // hold at least as many rows as the reader returns.
                            DataGridViewRow _gdr = g1.Rows[i];
                            noOfOldItems++;
                            _gdr.Cells[rth].Value = 1; _gdr.Cells[xth].Value = 1;
                            // Cells 0, 2, 5 and 6 are read by ordinal, so they depend on the
                            // column order the procedure returns. The other cells are read by
                            // column name.
                            _gdr.Cells[0].Value = _rdr[0].ToString();
                            _gdr.Cells[1].Value = _rdr["Code"].ToString();
                            _gdr.Cells[2].Value = _rdr[2].ToString();
                            _gdr.Cells[3].Value = _rdr["quantity"].ToString();
                            _gdr.Cells[8].Value = _rdr["Rate"].ToString();
                            _gdr.Cells[6].Value = _rdr[5].ToString();/*Batch No*/
                            _gdr.Cells[7].Value = _rdr[6].ToString();/*Expiry*/
                            ss = _rdr["duration"].ToString();
                            _gdr.Cells[duh].Value = ss;
                            _gdr.Cells[9].Value = _rdr["item"].ToString();
                            _gdr.Cells[ut].Value = _rdr["unit"].ToString();
                            _gdr.Cells[am].Value = _rdr["amount"].ToString();
                            _gdr.Cells[skh].Value = _rdr["stock"].ToString();
                            _gdr.Cells[igh].Value = _rdr["igId"].ToString();
                            _gdr.Cells[bih].Value = _rdr["batchId"].ToString();
                            _gdr.Cells[ith].Value = _rdr["itemId"].ToString();
                            _gdr.Cells[ruh].Value = _rdr["ruRatio"].ToString();
                            _gdr.Cells[upn].Value = _rdr["upn"].ToString();
                            _gdr.Cells[5].Value = _rdr["catelogCode"].ToString();
                            _gdr.Cells[bhm].Value = _rdr["bhMust"].ToString();
                            _gdr.Cells[rth].Value = 1; _gdr.Cells[xth].Value = 1;
                        }
                        _rdr.Close();
                        mainPgbar.Visible = false;
                    }
                    else { MessageBox.Show("Invalid Ref No"); return; }
                }
                catch (Exception ex) { mainPgbar.Visible = false; MessageBox.Show(ex.Message); return; }
                finally
                {
                    if (_rdr != null) _rdr.Close();
                }
                btnAddReceipt.Enabled = false; btnEditReceipt.Enabled = true; btnRemoveReceipt.Enabled = true; btnPrint.Enabled = true;
                btnExcel.Enabled = true; btnPrint.Enabled = true;
                // Every row from the first unused one up to, but not including, the grid's last
                // row gets all columns from igh through xth set to 0. For example, 3 loaded lines
                // in a 10-row grid reset rows 3 to 8.
                i = noOfOldItems;
                for (; i < g1.RowCount - 1; ++i)
                {
                    gdr = g1.Rows[i];
                    for (int j = igh; j <= xth; ++j)
                        gdr.Cells[j].Value = 0;
                }
            }
            // Remembering the trimmed Ref# makes the condition above skip reloading the same
            // receipt on the next call.
            oldEntryNo = txtEntryNo.Text.Trim();
        }

        /// <summary>
        /// Saves a receipt for four senders. btnAddReceipt and btnEditReceipt write a receipt at
        /// the login location. btnAddTransfer and btnEditTransfer write the matching receipt at the
        /// selected location. The work runs as validation, id lookup, batch-id fill, and then a
        /// retried transactional write.
        /// </summary>
        private void btnAddReceipt_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            int i = 0, rows = 0, option = 0, slNo = 0;
            // receiptSrcId stays "0" for a new receipt and is looked up for an edit. receiptEntryNo is
            // the Ref# a transfer's receipt takes at the receiving location.
            string receiptSrcId = "0", receiptEntryNo = "", slmVal = "0", s6 = "0";
            // Ids are kept as strings because they come from lookups and cells and are only
            // assigned to SqlParameter values.
            string fromLocationId = "0", toLocationId = "0";
            int itemId = 0, igId = 0;
            float qty = 0;
            string ri = "0", batchId = "0", transferSrcId = "0", ss = "";
            float rate = 0;
            string[] splitDate = null;
            DateTime doE = DateTime.Now;
            // A result of "0" means the system date could not be matched, and the first check
            // below rejects the save with that message.
            string logonFiYrId = CModule.dateTimeId();
            // Only the receipt buttons check input and ask for confirmation. The transfer senders
            // go to the else branch, which only counts rows.
            if (sender == btnAddReceipt || sender == btnEditReceipt)
            {
                if (logonFiYrId.Equals("0"))
                {
                    MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Error); return;
                }
                else if (txtEntryNo.Text.Equals("") || cmbLocationOrTeam.Text.Equals("-Select One-"))
                { MessageBox.Show("Error!!! From Location Missing", "Check * Compulsory Entries", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
                else
                {
                    try
                    {
                        // The last grid row is left out of the count, and a row counts only when
                        // both cell 2 and cell 9 are non-empty.
                        for (i = 0; i < g1.Rows.Count - 1; ++i)
                        {
                            DataGridViewRow _gdr = g1.Rows[i];
                            if (!(_gdr.Cells[2].Value.ToString().Equals("")) && !(_gdr.Cells[9].Value.ToString().Equals("")))
                                ++rows;
                        }
                        // The loop walks the first rows rows, so filled rows are expected to sit
                        // together at the top of the grid.
                        for (i = 0; i < rows; ++i)
                        {
                            DataGridViewRow _gdr = g1.Rows[i];
                            if (!_gdr.Cells[2].Value.ToString().Equals(""))
                            {
                                // A blank quantity is treated as 0 and stops the save. For
                                // example, a blank quantity on the third row shows "Invalid
                                // Code/Quantity at S#3". Non-numeric text makes float.Parse throw,
                                // which the outer catch reports.
                                slmVal = (_gdr.Cells[3].Value.ToString().Equals("")) ? "0" : _gdr.Cells[3].Value.ToString();
                                if (float.Parse(slmVal) == 0)
                                { MessageBox.Show("Invalid Code/Quantity at S#" + (i + 1).ToString()); return; }
                            }
                            s6 = (_gdr.Cells[6].Value.ToString().Equals("")) ? "NA" : _gdr.Cells[6].Value.ToString();
                            // A bhm value of "Y" makes a batch number required, and a blank batch
                            // cell has already been turned into "NA".
                            if (_gdr.Cells[bhm].Value.ToString().Equals("Y") && s6.Equals("NA"))
                            {
                                MessageBox.Show("Batch# Compulsory for the Item at S#:" + (i + 1).ToString());
                                return;
                            }
                        }
                        if (rows == 0)
                        {
                            MessageBox.Show("No Item in the Cart.."); return;
                        }
                        try
                        {
                            // A positive day count means the chosen date is earlier than
                            // CModule.systemDate. For example, a date one day back gives 1 and is
                            // rejected, while today or a later date gives 0 or less and passes.
                            TimeSpan difference = CModule.systemDate - dtpDate.Value.Date;
                            int days = difference.Days;
                            if (days > 0)
                            {
                                ss = "Materail Receipt Date " + dtpDate.Text + ", cannot be before Today's Date " + CModule.systemDate.ToLongDateString();
                                MessageBox.Show(ss, "Mismatching Date!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                        catch (Exception xe) { MessageBox.Show(xe.Message); return; }
                    }
                    catch (Exception ex) { MessageBox.Show(ex.Message); return; }
                    if (askB4SavingIm)
                        if (MessageBox.Show("Continue with Saving?", "Material Receipt", MessageBoxButtons.YesNo, MessageBoxIcon.Question) !=
                            DialogResult.Yes) return;
                }
            }
            else
            {
                // Transfer senders count filled rows the same way, without the quantity, batch or
                // date checks.
                for (i = 0; i < g1.Rows.Count - 1; ++i)
                {
                    DataGridViewRow _gdr = g1.Rows[i];
                    if (!(_gdr.Cells[2].Value.ToString().Equals("")) && !(_gdr.Cells[9].Value.ToString().Equals("")))
                        ++rows;
                }
            }
            try
            {
                // For a transfer, stock moves from the login location to the location named in the
                // combo. The transfer's srcId is found from its own Ref# in txtEntryNo, and an
                // edited transfer finds its receipt through that transferSrcId.
                if (sender == btnAddTransfer || sender == btnEditTransfer)
                {//RECEIPT IN OTHER LOCATION
                    fromLocationId = DbModule.loginLocationId.ToString();
                    toLocationId = DbModule.getSingleFieldT("locationMaster", "locationId", "location='" + cmbLocationOrTeam.Text.Replace("'", "''") + "'");
                    transferSrcId = DbModule.getSingleFieldT("transferMaster", "srcId", "entryNo='" + txtEntryNo.Text.Trim().Replace("'", "''") + "'");
                    if (sender == btnEditTransfer)
                    {
                        receiptSrcId = DbModule.getSingleFieldT("receiptMaster", "srcId", "transferSrcId=" + transferSrcId);
                    }
                }
                // For a receipt, the direction is reversed: from the combo location to the login
                // location. The linked transfer comes from cmbTransferEntryNo4Receipt, and an edit
                // looks up the receipt's srcId by its own Ref#.
                if (sender == btnAddReceipt || sender == btnEditReceipt)
                {
                    fromLocationId = DbModule.getSingleFieldT("locationMaster", "locationId", "location='" + cmbLocationOrTeam.Text.Replace("'", "''") + "'");
                    toLocationId = DbModule.loginLocationId.ToString();
                    transferSrcId = DbModule.getSingleFieldT("transferMaster", "srcId", "entryNo='" + cmbTransferEntryNo4Receipt.Text.Replace("'", "''") + "'");
                    if (sender == btnEditReceipt)
                        receiptSrcId = DbModule.getSingleFieldT("receiptMaster", "srcId", "entryNo='" + txtEntryNo.Text.Trim().Replace("'", "''") + "'");
                }
                // The progress maximum grows by 5 per row on top of a base of 200. For example, 4
                // rows give 220.
                mainPgbar.Maximum = (rows * 5) + 200; mainPgbar.Visible = true;
                cmdR.CommandText = "get_batchId_on_batchNo";
                cmdR.Parameters.Clear();
                // Parameters are added once and then set by position inside the loop: 0 is the
                // item, 1 is igId, 2 is the receiving location and 3 is the batch number.
                cmdR.Parameters.Add("@pItemId", SqlDbType.Int);
                cmdR.Parameters.Add("@pIgId", SqlDbType.Int);
                cmdR.Parameters.Add("@pLocationId", SqlDbType.Int).Value = toLocationId;
                cmdR.Parameters.Add("@pBatchNo", SqlDbType.VarChar, mrp);
                for (i = 0; i < rows; ++i)
                {
                    DataGridViewRow _gdr = g1.Rows[i];
                    mainPgbar.Value = (i * 2) + 2;
                    // Only rows whose batch id is blank or "0" are looked up. The result is
                    // written back into the bih cell, where the write loop reads it.
                    if (_gdr.Cells[bih].Value.ToString().Equals("") || _gdr.Cells[bih].Value.ToString().Equals("0"))
                    {
                        cmdR.Parameters[0].Value = (_gdr.Cells[ith].Value.ToString().Equals("")) ? "0" : _gdr.Cells[ith].Value.ToString();
                        cmdR.Parameters[1].Value = (_gdr.Cells[igh].Value.ToString().Equals("")) ? "0" : _gdr.Cells[igh].Value.ToString();
                        // A blank batch number is sent as "NA", the same value the detail write
                        // stores for rows without a batch.
                        cmdR.Parameters[3].Value = (_gdr.Cells[6].Value.ToString().Equals("")) ? "NA" : _gdr.Cells[6].Value.ToString().Trim();
                        _gdr.Cells[bih].Value = cmdR.ExecuteScalar().ToString();
                    }
                }
            }
            catch (Exception ex) { }
            try
            {
                bool ok = false;
                // Up to three attempts are made. A successful commit returns from inside the loop,
                // and tries only advances in the catch block.
                for (int tries = 1; (tries <= 3) && !ok;)
                {
                    // The auto Ref# is requested again on each attempt, and an empty result aborts
                    // with a hint to type a Ref# and clear Auto.
                    if (sender == btnAddReceipt && chkAuto.Checked)
                    {
                        txtEntryNo.Text = DbModule.getEntryNoWithYear("StockReceiptNo", int.Parse(toLocationId));
                        if (txtEntryNo.Text.Equals(""))
                        {
                            MessageBox.Show("Receipt Ref# not generated.. [Solution: Type a Ref#, then Remove Tick against Auto]",
                                        "Auto Generation Error!", MessageBoxButtons.OK, MessageBoxIcon.Error); return;
                        }
                    }
                    if (sender == btnAddTransfer)
                    {
                        // A new transfer gets a receipt Ref# from the receiving location's
                        // StockReceiptNo sequence. If none is returned, the receipt is skipped and
                        // the message says so.
                        receiptEntryNo = DbModule.getEntryNoWithYear("StockReceiptNo", int.Parse(toLocationId));
                        if (receiptEntryNo.Equals(""))
                        {
                            ss = "Receipt Ref# not generated, so only Transfer is Done & Auto Receipt not Effected.  [Solution: Logon to " + cmbLocationOrTeam.Text +
                                ", try to Enter Stock Receipt seperately]";
                            MessageBox.Show(ss, "Auto Generation Error!", MessageBoxButtons.OK, MessageBoxIcon.Error); return;
                        }
                    }
                    // Every write below shares one transaction on DbModule.con, so the master, the
                    // details and the Ref# update either all commit or all roll back.
                    SqlTransaction trans = DbModule.con.BeginTransaction();
                    cmdW.Transaction = trans;
                    try
                    {
                        // For an edit, update_stock_on_receipt_remove runs for the existing
                        // receipt's srcId and the receiving location before the master and details
                        // are written again.
                        if (sender == btnEditTransfer || sender == btnEditReceipt)
                        {
                            cmdW.CommandText = "update_stock_on_receipt_remove";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = receiptSrcId;
                            cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = toLocationId;
                            cmdW.ExecuteNonQuery();
                        }
                        cmdW.CommandText = "add_edit_receiptMaster";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = receiptSrcId;
                        // Receipt senders use the Ref# typed or generated in txtEntryNo. Transfer
                        // senders use receiptEntryNo, which stays empty for an edited transfer.
                        cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = (sender == btnAddReceipt || sender == btnEditReceipt) ? txtEntryNo.Text : receiptEntryNo;
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = toLocationId;
                        // An empty total is sent as "0".
                        cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = (txtTotal.Text.Equals("")) ? "0" : txtTotal.Text;
                        cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                        cmdW.Parameters.Add("@pFromLocationId", SqlDbType.SmallInt).Value = fromLocationId;
                        cmdW.Parameters.Add("@pAccount", SqlDbType.TinyInt).Value = 1;
                        cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                        cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = logonFiYrId;
                        cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = (txtRemarks.Text.Equals("")) ? "NA" : txtRemarks.Text;
                        cmdW.Parameters.Add("@pTransferSrcId", SqlDbType.Int).Value = transferSrcId;
                        // A new receipt passes srcId "0". The srcId returned here is then used as
                        // the parent key for every detail row.
                        receiptSrcId = cmdW.ExecuteScalar().ToString();
                        // Parameters are set by index in the loop, so their order matters: 1 is
                        // item, 2 is igId, 3 is quantity, 4 is rate, 5 is serial, 7 is batch id, 8
                        // is batch number and 9 is expiry. Index 0 and index 6 (location) stay
                        // fixed.
                        cmdW.CommandText = "add_receiptSub_add_edit_itemsBatchStock_add_edit_itemstock";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = receiptSrcId;
                        cmdW.Parameters.Add("@pItemId", SqlDbType.Int);
                        cmdW.Parameters.Add("@pIgId", SqlDbType.Int);
                        cmdW.Parameters.Add("@pQuantity", SqlDbType.Float);
                        cmdW.Parameters.Add("@pRate", SqlDbType.Float);
                        cmdW.Parameters.Add("@pSlNo", SqlDbType.Int);
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = toLocationId;
                        cmdW.Parameters.Add("@pBatchId", SqlDbType.Int);
                        cmdW.Parameters.Add("@pBatchNo", SqlDbType.VarChar);
                        cmdW.Parameters.Add("@pExpiryDate", SqlDbType.SmallDateTime);
                        for (i = 0; i < rows; ++i)
                        {
                            DataGridViewRow _gdr = g1.Rows[i];
                            // slNo starts at 1 for the first saved row and rises by one for each
                            // row.
                            mainPgbar.Value = i; ++slNo;
                            ss = (_gdr.Cells[8].Value.ToString().Equals("")) ? "0" : _gdr.Cells[8].Value.ToString();
                            rate = float.Parse(ss);
                            itemId = int.Parse(_gdr.Cells[ith].Value.ToString());
                            igId = int.Parse(_gdr.Cells[igh].Value.ToString());
                            ri = (_gdr.Cells[ruh].Value.ToString().Equals("")) ? "1" : _gdr.Cells[ruh].Value.ToString();
                            // The stored quantity is the entered quantity times the ruh ratio,
                            // with a blank ratio counting as 1. For example, 3 entered with a
                            // ratio of 12 stores 36.
                            qty = float.Parse(_gdr.Cells[3].Value.ToString()) * float.Parse(ri);
                            batchId = (_gdr.Cells[bih].Value.ToString().Equals("")) ? "0" : _gdr.Cells[bih].Value.ToString();
                            s6 = (_gdr.Cells[6].Value.ToString().Equals("")) ? "NA" : _gdr.Cells[6].Value.ToString();
                            // Expiry is month/year text. "00/00", or any row without a batch, is
                            // replaced by "01/31". The text is then rebuilt as day 28 of that
                            // month in year 20 plus the two-digit year.
                            ss = (_gdr.Cells[7].Value.ToString().Equals("00/00") || s6.Equals("NA")) ? "01/31" : _gdr.Cells[7].Value.ToString();
                            splitDate = ss.Split('/');
                            ss = "28/" + splitDate[0] + "/20" + splitDate[1];
                            doE = DateTime.Parse(ss);
                            // Days are added to move from the 28th to the month's last day: 3 days
                            // for 31-day months, 2 days for 30-day months, and 1 day for February
                            // when the year divides by 4. For example, "04/YY" becomes 30 April.
                            switch (doE.Month)
                            {
                                case 1:
                                case 3:
                                case 5:
                                case 7:
                                case 8:
                                case 10:
                                case 12:
                                    doE = doE.AddDays(3);
                                    break;
                                case 2:
                                    doE = doE.AddDays((doE.Year % 4 == 0) ? 1 : 0);
                                    break;
                                case 4:
                                case 6:
                                case 9:
                                case 11:
                                    doE = doE.AddDays(2);
                                    break;
                            }
                            cmdW.Parameters[1].Value = itemId;
                            cmdW.Parameters[2].Value = igId;
                            cmdW.Parameters[3].Value = qty;
                            cmdW.Parameters[4].Value = rate;
                            cmdW.Parameters[5].Value = slNo;
                            cmdW.Parameters[7].Value = batchId;
                            cmdW.Parameters[8].Value = s6;
                            cmdW.Parameters[9].Value = doE.ToLongDateString();
                            cmdW.ExecuteNonQuery();
                        }
                        // && binds tighter than ||, so the stored StockReceiptNo value is updated
                        // for every new transfer, and for a new receipt only when Auto is ticked.
                        if (sender == btnAddTransfer || sender == btnAddReceipt && chkAuto.Checked)
                        {
                            cmdW.CommandText = "update_entryNo_on_locationId";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar).Value = "StockReceiptNo";
                            cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar).Value = (sender == btnAddReceipt) ? txtEntryNo.Text : receiptEntryNo;
                            cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = toLocationId;
                            cmdW.ExecuteNonQuery();
                        }
                        // ok is set before the commit, so the loop will not start another attempt
                        // after this point.
                        ok = true;
                        mainPgbar.Visible = false;
                        trans.Commit();
                        // Receipt senders clear the form and return the buttons to add mode.
                        // Transfer senders only report the result, and a new transfer reports the
                        // receipt Ref# created at the other location.
                        if (sender == btnAddReceipt || sender == btnEditReceipt)
                        {
                            MessageBox.Show("OK");
                            if (option == 1)
                            { /*PRINT*/
                                btnPrint_Click(sender, e);
                            }
                            clearControls(true, true);
                            btnAddReceipt.Enabled = true;
                            btnEditReceipt.Enabled = false;
                            btnRemoveReceipt.Enabled = false;
                            return;
                        }
                        else
                        {
                            if (sender == btnAddTransfer)
                                ss = "OK, Stock Transferred & Receipt effected in " + cmbLocationOrTeam.Text + ". Note Down Receipt Ref#: " + receiptEntryNo;
                            else
                                ss = "OK, Stock Position Changed in both Places";

                            MessageBox.Show(ss);
                            return;
                        }
                    }
                    catch (Exception x)
                    {
                        ok = false;
                        // After a rollback, srcId is reset to "0" for adds. Otherwise the next
                        // attempt would send the id returned by the rolled-back insert.
                        trans.Rollback();
                        if (sender == btnAddReceipt || sender == btnAddTransfer) receiptSrcId = "0";
                        ++tries;
                        // The error message is shown once tries reaches 3. Error text containing
                        // "UQ" is reported as a duplicate Ref#, with a hint to change the Ref#
                        // sequence.
                        if (tries == 3)
                        {
                            if (x.ToString().Contains("UQ"))
                                MessageBox.Show("[SOLUTION!] in Settings Page, Change Ref# Sequence.. ", "Duplicate Receipt Ref#: " + txtEntryNo.Text,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                            else
                                MessageBox.Show(x.Message.ToString());
                        }
                    }
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Deletes the receipt named in txtEntryNo at the login location after two confirmations,
        /// looking up its srcId first.
        /// </summary>
        private void btnRemoveR_Click(object sender, EventArgs e)
        {
            int srcId = 0;
            SqlDataReader _rdr = null;
            // Nothing happens when the Ref# box is empty or the shown total parses to 0.
            if (txtEntryNo.Text.Equals("") || float.Parse(txtTotal.Text) == 0)
                return;
            if (MessageBox.Show("Delete receipt Details?", txtEntryNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (MessageBox.Show("Are you sure?", txtEntryNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        cmdR.CommandText = "select_receiptMasterDetails_on_entryNo";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                        _rdr = cmdR.ExecuteReader();
                        if (_rdr.Read())
                        {
                            // srcId stays 0 when no row matches the Ref#, and the check after the
                            // reader closes stops the delete in that case.
                            srcId = int.Parse(_rdr["srcId"].ToString());
                        }
                    }
                    catch (Exception m) { }
                    finally
                    {
                        if (_rdr != null) _rdr.Close();
                    }
                    if (srcId == 0) { MessageBox.Show("Invalid Ref No"); return; }

                    SqlTransaction trans = DbModule.con.BeginTransaction();
                    cmdW.Transaction = trans;
                    try
                    {
                        // An unmatched reference stops the removal above, so srcId is above 0.
                        if (srcId > 0)
                        {
                            cmdW.CommandText = "update_stock_on_receipt_remove";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                            cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                            cmdW.ExecuteNonQuery();
                            // delete_receiptDetails runs with the same @pSrcId and @pLocationId
                            // already on cmdW, because the parameters are not cleared between the
                            // two calls.
                            cmdW.CommandText = "delete_receiptDetails"; cmdW.ExecuteNonQuery();
                        }
                        trans.Commit();
                        MessageBox.Show("receipt No:" + txtEntryNo.Text.Trim() + " Deleted");
                        clearControls(true, true);
                    }
                    catch (Exception xe)
                    {
                        // Any failure in either procedure rolls back both, so the stock change and
                        // the delete are applied together or not at all.
                        MessageBox.Show(xe.Message.ToString());
                        trans.Rollback();
                    }
                }
            }
        }
    }
}
