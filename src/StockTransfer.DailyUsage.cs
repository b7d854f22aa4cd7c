/*
 * Handles daily consumption entries for work orders on the StockTransfer form. A work order is
 * found from txtWoEntryNo, and cmbEntryNo is filled with its saved refs of the form
 * "workorder/number" plus the next free one. Selecting a ref loads that entry's header and item
 * rows into g1, and the entry is then added, edited, copied or removed through stored procedures.
 * Reads go through cmdR; writes go through cmdW inside a transaction on DbModule.con. The handlers
 * share state through copyClicked, noOfOldItems, oldEntryNo, searchActive and lblDetails.Tag, so
 * the order of search, select, then save or remove decides which rows are kept and which buttons
 * are live.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace School
{
    public partial class StockTransfer : Form
    {
        /// <summary>
        /// Saves a daily consumption entry for both buttons. btnEditDaily_Click passes its own
        /// sender, and each edit-only step tests sender == btnEditDaily, so one path serves both
        /// add and edit. The steps run in order: input checks, per-row stock and batch checks, the
        /// work order lookup, then up to three transactional write attempts.
        /// </summary>
        private void btnAddDaily_Click(object sender, EventArgs e)
        {            
            #region AddDaily
            // The bar is set to 25 here and to 100 after the master row is written, out of a
            // maximum of 200. It is hidden only after a successful commit.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            int srcId = 0, itemsCounted = 0, slNo = 0, rowCount = 0, itemId, igId;
            float amount = 0;
            string workOrderNoSrcId = "0";
            int fromLocationSrcId, toLocationSrcId;
            // Example: "1001/1" splits into "1001" and "1". arrEntryNo[1] is the running number
            // sent as @pEntryNo, both for the edit lookup and for the master write.
            string[] arrEntryNo = cmbEntryNo.Text.Split('/');
            string msg = "", batchId1 = "0";
            DataGridViewRow gdr;
            // lmyDateId is later sent as @pLmyDateId. A result of "0" is treated as a bad system
            // date, and the save stops before any database work.
            string lmyDateId = CModule.dateTimeId();

            #region CheckingErrors
            // "1001" without a slash stops here. This check is what guarantees that arrEntryNo[1]
            // exists further down.
            if (!cmbEntryNo.Text.Contains("/"))
            {
                msg = "Ref# of this Entry must be like Workorder#/1.2.3.....[Ex., 1001/1, 1001 Workorder#, 1 Running S#]";
                MessageBox.Show(msg, "Incorrect Ref# " + cmbEntryNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // "-Select One-" is the placeholder text, so it counts as no supervisor chosen.
            if ( txtWoEntryNo.Text.Equals("") ||  cmbSupervisor.Text.Equals("-Select One-") || cmbEntryNo.Text.Equals(""))
            {
                MessageBox.Show("Workorder#/Supervisor Name/Entry Re# Missing!", "* Check Compulsory Entries", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (lmyDateId.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            #endregion CheckingErrors

            try
            {
                // When askB4SavingIm is set, answering No leaves without touching the database.
                if (askB4SavingIm)
                    if (MessageBox.Show("Continue with Saving?", "Daily Consumption", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        return;

                // Counts only the leading filled rows. Counting stops at the first row whose cell
                // 2 is empty or whose cell 9 text has three characters or fewer, so later rows are
                // skipped by both the checks and the writes. Example: cell 9 values "Cement", "",
                // "Sand" give rowCount 1.
                rowCount = 0;
                for (itemsCounted = 0; itemsCounted < g1.Rows.Count; itemsCounted++)
                {
                    gdr = g1.Rows[itemsCounted];
                    if (gdr.Cells[2].Value.ToString().Equals("") || gdr.Cells[9].Value.ToString().Length <= 3) break;
                    rowCount++;
                }
                itemsCounted = 0;

                for (itemsCounted = 0; itemsCounted < rowCount; itemsCounted++)
                {
                    gdr = g1.Rows[itemsCounted];
                    if (!gdr.Cells[2].Value.ToString().Equals(""))
                    {
                        // Quantity is cell 3 times the ruh cell, which receives ruRatio when a
                        // saved entry is loaded. An empty quantity becomes 0 and is refused just
                        // below.
                        amount = gdr.Cells[3].Value.ToString().Equals("") ? 0f : float.Parse(gdr.Cells[3].Value.ToString());
                        amount = float.Parse(amount.ToString()) * float.Parse(gdr.Cells[ruh].Value.ToString());
                        // The skh cell text is read as "whole:remainder", giving stockInFigure =
                        // whole × ruh + remainder. Example: "2:5" with ruh 12 gives 29, so a
                        // quantity of 3 (36 after scaling) is refused unless saleOnNoStock is set.
                        // A zero amount is refused in every case.
                        string[] arrStock = gdr.Cells[skh].Value.ToString().Split(':');
                        float stockInFigure = float.Parse(arrStock[0]) * float.Parse(gdr.Cells[ruh].Value.ToString());
                        if (arrStock.Length > 1) stockInFigure += float.Parse(arrStock[1]);
                        if (float.Parse(amount.ToString()) == 0 || (stockInFigure < float.Parse(amount.ToString()) && !saleOnNoStock))
                        {
                            msg = " [Stock: " + gdr.Cells[skh].Value.ToString() + " " + gdr.Cells[ut].Value.ToString() + "]";
                            MessageBox.Show("Invalid Quantity/Stock at S#: " + (itemsCounted + 1).ToString() + msg);
                            return;
                        }
                        // An empty cell 6 becomes "NA", which is the value the batch-compulsory
                        // check tests.
                        batchId1 = gdr.Cells[6].Value.ToString().Equals("") ? "NA" : gdr.Cells[6].Value.ToString();

                        // A cell 23 value of "Y" marks a row that needs a batch. Such a row needs
                        // a filled cell 6, and its bih cell must be neither empty nor "0". The
                        // first failing row ends the save with its serial number.
                        if (gdr.Cells[23].Value.ToString().Equals("Y") && batchId1.Equals("NA"))
                        {
                            MessageBox.Show("Batch# Compulsory for the Item at S#:" + (itemsCounted + 1).ToString());
                            return;
                        }
                        if (gdr.Cells[23].Value.Equals("Y") && (gdr.Cells[bih].Value.Equals("") || gdr.Cells[bih].Value.Equals("0")))
                        {
                            MessageBox.Show("Invalid Batch# at S#:" + (itemsCounted + 1).ToString());
                            return;
                        }
                    }
                }
                // Reached only when every counted row passed. An empty first row gives rowCount 0
                // and this message.
                if (rowCount == 0)
                {
                    MessageBox.Show("No Item in the Cart..");
                    return;
                }
                // Checkning End Here

                workOrderNoSrcId = DbModule.getSingleFieldT("workOrders", "srcId", "entryNo='" + txtWoEntryNo.Text.Replace("'", "''") + "'");

                // The work order number was quoted with doubled apostrophes for the
                // getSingleFieldT filter. A result of "0" is treated as no matching work order.
                if (workOrderNoSrcId.Equals("0"))
                {
                    MessageBox.Show("Work Order# does not Exist...", txtEntryNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Error); return;
                }
                
                // Both ids go through int.Parse, so a lookup result that is not a number throws
                // and ends in the outer catch.
                fromLocationSrcId = int.Parse(DbModule.getSingleFieldT("locationMaster", "locationId", "location='" + cmbLocationOrTeam.Text.Replace("'", "''") + "'"));
                toLocationSrcId = int.Parse(DbModule.getSingleFieldT("locationMaster", "locationId", "location='HO'"));

                #region Edit
                // For an edit, the existing master srcId is read from the work order srcId and the
                // running number. For an add, srcId stays 0, and that 0 is what
                // add_edit_woDailyConsumptionMaster receives as @pSrcId.
                if (sender == btnEditDaily)
                {
                    cmdR.CommandText = "get_ConsumptionMaster_srcId";
                    cmdR.Parameters.Clear();                    
                    cmdR.Parameters.Add("@pWoSrcId", SqlDbType.Int).Value = workOrderNoSrcId;
                    cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = arrEntryNo[1];
                    srcId = int.Parse(cmdR.ExecuteScalar().ToString());
                }
                #endregion

                // Allows up to three attempts. Each attempt opens its own transaction and attaches
                // it to cmdW, so the stock restore, master write, item writes and counter update
                // commit or roll back together. breakLoop becomes true only after the last write
                // succeeds.
                int loopCnt = 1;
                bool breakLoop = false;
                SqlTransaction trans;
                while (loopCnt <= 3 && !breakLoop)
                {
                    trans = DbModule.con.BeginTransaction();
                    cmdW.Transaction = trans;
                    try
                    {
                        // On an edit, the stock held by the saved entry is first given back inside
                        // the same transaction, so the rewritten rows are charged against restored
                        // stock. A failed attempt leaves the stock unchanged.
                        if (sender == btnEditDaily)
                        {
                            // Restore Stock on Edit
                            cmdW.CommandText = "update_stock_daily_consumption_on_remove";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                            cmdW.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                            cmdW.ExecuteNonQuery();
                        }

                        slNo = 0;
                        // The master write returns the entry's srcId through ExecuteScalar. The
                        // item rows below send that value as @pSrcId, so this call must come
                        // first.
                        cmdW.CommandText = "add_edit_woDailyConsumptionMaster";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                        cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = arrEntryNo[1];
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                        // The date goes as the picker's long date string. Empty remarks, a
                        // "-Select One-" team and an empty work site are all stored as "NA".
                        cmdW.Parameters.Add("@pFdate", SqlDbType.SmallDateTime).Value = dtpDailyConDate.Value.ToLongDateString();
                        cmdW.Parameters.Add("@pSupervisor", SqlDbType.VarChar).Value = cmbSupervisor.Text;
                        cmdW.Parameters.Add("@pWoSrcId", SqlDbType.SmallInt).Value = workOrderNoSrcId;
                        cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                        cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = lmyDateId;
                        cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar, 200).Value = (txtRemarks1.Text.Equals("") ? "NA" : txtRemarks1.Text);
                        cmdW.Parameters.Add("@pTeamName", SqlDbType.VarChar).Value = cmbTeamName.Text.Equals("-Select One-") ? "NA" : cmbTeamName.Text;
                        cmdW.Parameters.Add("@pWorkSite", SqlDbType.VarChar).Value = cmbWorkSite.Text.Equals("") ? "NA" : cmbWorkSite.Text;
                        cmdW.Parameters.Add("@pWorkGroup", SqlDbType.VarChar).Value = cmbWorkGroup.Text;
                        cmdW.Parameters.Add("@pCtId", SqlDbType.SmallInt).Value = ctId;
                        srcId = int.Parse(cmdW.ExecuteScalar().ToString());
                        mainPgbar.Value = 100;

                        // Parameters are added once and then set by index for each row, so the
                        // indexes below depend on this add order: 0 srcId, 1 itemId, 2 igId, 3
                        // quantity, 4 rate, 5 slNo, 6 location, 7 batchId, 8 duration. Adding a
                        // parameter earlier in the list shifts all of them.
                        cmdW.CommandText = "add_woDailyConsumptionSub_edit_itemsBatchStock_edit_itemstock";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                        cmdW.Parameters.Add("@pItemId", SqlDbType.Int);
                        cmdW.Parameters.Add("@pIgId", SqlDbType.Int);
                        cmdW.Parameters.Add("@pQuantity", SqlDbType.Float);
                        cmdW.Parameters.Add("@pRate", SqlDbType.Float);
                        cmdW.Parameters.Add("@pSlNo", SqlDbType.Int);
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                        cmdW.Parameters.Add("@pBatchId", SqlDbType.Int);
                        cmdW.Parameters.Add("@pduration", SqlDbType.Float);
                        
                        // Only the first rowCount rows are written, the same rows checked above.
                        // slNo numbers them from 1 in row order.
                        for (itemsCounted = 0; itemsCounted < rowCount; itemsCounted++)
                        {
                            gdr = g1.Rows[itemsCounted];
                            
                            slNo++;
                            amount = 0f;
                            itemId = int.Parse(gdr.Cells[ith].Value.ToString());
                            igId = int.Parse(gdr.Cells[igh].Value.ToString());
                            // Cell 3 needs no empty check here, because rows with an empty or zero
                            // quantity were already refused. The scaling matches the check: cell 3
                            // times ruh.
                            amount = float.Parse(gdr.Cells[3].Value.ToString()) * float.Parse(gdr.Cells[ruh].Value.ToString());
                            
                            cmdW.Parameters[1].Value = itemId;
                            cmdW.Parameters[2].Value = igId;
                            cmdW.Parameters[3].Value = amount;
                            // Empty rate, batch and duration cells are sent as "0".
                            cmdW.Parameters[4].Value = (gdr.Cells[8].Value.ToString()).Equals("") ? "0" : gdr.Cells[8].Value.ToString();
                            cmdW.Parameters[5].Value = slNo;
                            cmdW.Parameters[7].Value = (gdr.Cells[bih].Value.ToString()).Equals("") ? "0" : gdr.Cells[bih].Value.ToString();

                            cmdW.Parameters[8].Value = (gdr.Cells[duh].Value.ToString()).Equals("") ? "0" : gdr.Cells[duh].Value.ToString();
                            
                            cmdW.ExecuteNonQuery();
                        }

                        // Only a new entry with chkAuto checked stores txtWoEntryNo as the
                        // "TransferNo" value for the login location. Edits never update it.
                        if (sender == btnAddDaily && chkAuto.Checked)
                        {
                            cmdW.CommandText = "update_entryNo_on_locationId";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar).Value = "TransferNo";
                            cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar).Value = txtWoEntryNo.Text;
                            cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                            cmdW.ExecuteNonQuery();
                        }

                        breakLoop = true;
                    }
                    catch (Exception ex)
                    {
                        // An exception message containing "PK" is reported as a duplicate: the
                        // same work group, date, work order, team and site. Any other error shows
                        // its own message. In both cases the attempt is rolled back below.
                        breakLoop = false;
                        if (ex.Message.ToString().Contains("PK"))
                        {
                            msg = cmbWorkGroup.Text + " WORK  exists on " + dtpDailyConDate.Text + " for Workorder# " + txtEntryNo.Text.Trim() + " with Team: " + cmbTeamName.Text + " and Worksite: " + cmbWorkSite.Text;
                            MessageBox.Show(msg, "Duplicate Entry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(ex.Message.ToString());
                        }
                    }

                    //Commit
                    if (breakLoop)
                    {
                        // After the commit the form is reset. copyClicked is cleared so the next
                        // entry selection blanks g1 rows again, and the entry list and the details
                        // label and its Tag are emptied.
                        trans.Commit();
                        mainPgbar.Visible = false;
                        MessageBox.Show("OK");
                        copyClicked = false;
                        txtWoEntryNo.Text = "";
                        cmbEntryNo.Items.Clear();
                        lblDetails.Text = "";
                        lblDetails.Tag = "";
                        clearControls(true, true);
                        break;
                    }
                    else
                    {
                        // The failed attempt may already have replaced srcId with the value
                        // returned by the master write. For an add it is set back to 0, so the
                        // retry sends the same @pSrcId as the first attempt. An edit keeps the
                        // srcId it looked up.
                        trans.Rollback();
                        if (sender == btnAddDaily) srcId = 0;
                        loopCnt += 1;
                        if (loopCnt == 3) MessageBox.Show("Error occured, Try again Later", txtEntryNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors outside the write attempts, such as a failed parse or lookup, end the
                // save with their own message.
                MessageBox.Show(ex.Message.ToString());
            }
            #endregion AddDaily
        }

        /// <summary>
        /// Clears the "PRESS ENTER" placeholder on click so a number can be typed.
        /// </summary>
        private void txtWoEntryNo_Click(object sender, EventArgs e)
        {
            if (txtWoEntryNo.Text.Equals("PRESS ENTER")) txtWoEntryNo.Text = "";
        }

        /// <summary>
        /// On Enter (key char 13), fills lvwWorkOrder with four columns per pending work order for
        /// ctId and moves focus to the list. The list's key, click and leave handlers then carry
        /// the choice back. cnt starts at -1 so that it always indexes the item just added. Errors
        /// are ignored.
        /// </summary>
        private void txtWoEntryNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            #region txtWoEntryKeyPress
            SqlDataReader rdr = null;
            int cnt = -1;
            try
            {
                #region enterPresses

                if (e.KeyChar == 13)
                {
                    lvwWorkOrder.Items.Clear();

                    cmdR.CommandText = "select_wo_estimate_pending_workOrders";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pCtId", SqlDbType.SmallInt).Value = ctId;
                    rdr = cmdR.ExecuteReader();
                    while (rdr.Read())
                    {
                        cnt++;
                        lvwWorkOrder.Items.Add(rdr[0].ToString());
                        lvwWorkOrder.Items[cnt].SubItems.Add(rdr[1].ToString());
                        lvwWorkOrder.Items[cnt].SubItems.Add(rdr[2].ToString());
                        lvwWorkOrder.Items[cnt].SubItems.Add(rdr[3].ToString());
                    }
                    rdr.Close();
                    lvwWorkOrder.Visible = true;
                    lvwWorkOrder.Focus();

                }
                #endregion enterPresses
            }
            catch (Exception ex)
            {
            }
            #endregion txtWoEntryKeyPress
        }

        /// <summary>
        /// Looks up the work order in txtWoEntryNo and shows its details. It then fills cmbEntryNo
        /// with that work order's saved refs plus the next free ref, which becomes the current
        /// text. searchActive is true only while this runs.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            #region SearchClick
            SqlDataReader rdr = null;
            string details = "";
            searchActive = true;
            if (!txtWoEntryNo.Text.Equals(""))
            {
                try
                {
                    
                    // The label is set to "not found" first and is overwritten only if a work
                    // order row is read, so a miss leaves this text in place.
                    lblDetails.Text = "Workorder#: " + txtEntryNo.Text.Trim() + " not found!";
                    lblDetails.Tag = "";
                    clearControls(false, false);

                    cmdR.CommandText = "workOrders_on_entryNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtWoEntryNo.Text;
                    cmdR.Parameters.Add("@pCtId", SqlDbType.SmallInt).Value = ctId;
                    rdr = cmdR.ExecuteReader();
                    if (rdr.Read())
                    {
                        // Columns are read partly by name and partly by position, so the details
                        // text depends on the column order the procedure returns.
                        details = "Date: " + rdr["date"].ToString() + ", Contact: " + rdr[10].ToString() + ", Mob#: " + rdr[10].ToString() + "Work: " + rdr[6].ToString() + " Work Site: " + rdr[15].ToString() + "\n\n Cabinet:" + rdr[18].ToString() + " Exchange: " + rdr[12].ToString() + " District: " + rdr[22].ToString() + " PO: " + rdr[15].ToString();
                           
                        string srcId = rdr["srcId"].ToString();
                        lblDetails.Text = details;
                        
                    }

                    rdr.Close();
                    
                    cmbEntryNo.Items.Clear();

                    cmdR.CommandText = "select_existing_entryNo_on_workOrderNo_for_woDailyConsumptionMaster";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtWoEntryNo.Text;
                    cmdR.Parameters.Add("@pCtId", SqlDbType.SmallInt).Value = ctId;

                    rdr = cmdR.ExecuteReader();

                    while (rdr.Read())
                    {
                        cmbEntryNo.Items.Add(rdr["EntryNo"].ToString());
                    }
                    rdr.Close();
                    // The next-number query reuses @pEntryNo and @pCtId from the previous command,
                    // because the parameters are not cleared in between.
                    cmdR.CommandText = "select_next_entryNo_on_workOrderNo_for_woDailyConsumptionMaster";
                    string nextEntryNo = cmdR.ExecuteScalar().ToString();
                    cmbEntryNo.Items.Add(nextEntryNo).ToString();
                    cmbEntryNo.Text = nextEntryNo.ToString();
                }
                catch (Exception ex)
                {
                }
                finally
                {
                    rdr.Close();
                }
            }
            searchActive = false;
            #endregion SearchClick
        }

        /// <summary>
        /// Any key pressed in the list copies the first selected work order into txtWoEntryNo and
        /// moves focus to btnSearch. With nothing selected, SelectedItems[0] throws and the
        /// exception is ignored.
        /// </summary>
        private void lvwWorkOrder_KeyPress(object sender, KeyPressEventArgs e)
        {
            #region lvwWorkOrderKeyPress

            try
            {
                txtWoEntryNo.Text = lvwWorkOrder.SelectedItems[0].Text;
                btnSearch.Focus();
            }
            catch (Exception ex)
            {
            }
            #endregion lvwWorkOrderKeyPress
        }

        /// <summary>
        /// Leaving the list hides it and runs the search for whatever txtWoEntryNo then holds.
        /// </summary>
        private void lvwWorkOrder_Leave(object sender, EventArgs e)
        {
            lvwWorkOrder.Visible = false;
            btnSearch_Click(sender, e);
        }

        /// <summary>
        /// Copies the clicked work order like the key handler does, but without moving focus. The
        /// search follows when the list loses focus.
        /// </summary>
        private void lvwWorkOrder_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                txtWoEntryNo.Text = lvwWorkOrder.SelectedItems[0].Text;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Reloads cmbEntryNo with the refs saved for this work order on the chosen date, then adds
        /// the next free ref and selects it. Next it sets columns igh through xth to 0 in every row
        /// from noOfOldItems up to, but not including, the last row of g1. Finally it records
        /// txtWoEntryNo in oldEntryNo.
        /// </summary>
        private void btnDateSearch_Click(object sender, EventArgs e)
        {
            #region DateSearchClick
            SqlDataReader rdr = null;
            int cnt = -1, itemCnt = 0;
            try
            {

                cmdR.CommandText = "select_existing_entryNo_on_workOrderNo_for_woDailyConsumptionMaster_on_date";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar, 50).Value = txtWoEntryNo.Text;
                // The date is sent as the picker's display text.
                cmdR.Parameters.Add("@pFdate", SqlDbType.SmallDateTime).Value = dtpDailyConDate.Text;
                cmdR.Parameters.Add("@pCtId", SqlDbType.SmallInt).Value = ctId;

                rdr = cmdR.ExecuteReader();
                cmbEntryNo.Items.Clear();
                while (rdr.Read())
                {
                    cmbEntryNo.Items.Add(rdr["EntryNo"].ToString());
                }
                rdr.Close();
                cmdR.CommandText = "select_next_entryNo_on_workOrderNo_for_woDailyConsumptionMaster";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtWoEntryNo.Text;
                cmdR.Parameters.Add("@pCtId", SqlDbType.SmallInt).Value = ctId;

                string counterEntry = cmdR.ExecuteScalar().ToString();
                cmbEntryNo.Items.Add(counterEntry).ToString();
                cmbEntryNo.Text = counterEntry.ToString();
            }
            catch (Exception ex)
            {
            }            

            try
            {
                // Rows before index noOfOldItems, the ones loaded from a saved entry, keep their
                // values. Each of the two try blocks swallows its own errors, so a failed query
                // does not stop this reset.
                for (cnt = noOfOldItems; cnt < g1.RowCount - 1; cnt++)
                {
                    gdr = g1.Rows[cnt];
                    for (itemCnt = igh; itemCnt <= xth; itemCnt++)
                    {
                        gdr.Cells[itemCnt].Value = 0;
                    }
                }
            }
            catch (Exception ex)
            {
            }
            oldEntryNo = txtWoEntryNo.Text;
            #endregion DateSearchClick
        }

        /// <summary>
        /// Loads the entry named by cmbEntryNo, split into the work order number before the slash
        /// and the sub number after it. A found entry fills the header controls and switches the
        /// buttons to edit mode. Unless copyClicked is set, its saved item rows are then written
        /// into g1 starting at row 0. When no entry is found, or during a copy, the form switches
        /// to add mode and clearControls(true, true) runs.
        /// </summary>
        private void cmbEntryNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region SelIndexChanged
            SqlDataReader rdr = null;
            DataGridViewRow gdr;
            int cnt = -1, itemCnt;
            string srcId = "0", details;

            try
            {
                // Example: "1001/2" gives arr[0] "1001" for @pEntryNo and arr[1] "2" for
                // @pEntryNosub. Text without a slash makes arr[1] throw, which the catch below
                // handles.
                string[] arr = cmbEntryNo.Text.Split('/');

                // Erasing Old Items before load new items
                if (!copyClicked)
                {
                    // Outside a copy, every cell of every row except the last is blanked before
                    // loading, so rows from an entry shown earlier do not remain. During a copy
                    // the current rows are kept so they can be saved as a new entry.
                    for (cnt = 0; cnt < g1.RowCount - 1; cnt++)
                    {
                        gdr = g1.Rows[cnt];
                        for (itemCnt = 0; itemCnt < g1.ColumnCount; itemCnt++)
                        {
                            gdr.Cells[itemCnt].Value = "";
                        }
                    }
                }
                cnt = -1;

                cmdR.CommandText = "select_woDailyConsumptionMaster_on_SrcId_LocationId";
                cmdR.Parameters.Clear();                
                cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar, 50).Value = arr[0];
                cmdR.Parameters.Add("@pEntryNosub", SqlDbType.SmallInt).Value = arr[1];
                cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdR.Parameters.Add("@pCtId", SqlDbType.SmallInt).Value = ctId;
                rdr = cmdR.ExecuteReader();                
                if (rdr.Read())
                {
                    srcId = rdr["srcId"].ToString();
                    cmbSupervisor.Text = rdr["employee"].ToString();
                    cmbTeamName.Text = rdr["teamName"].ToString();
                    cmbWorkSite.Text = rdr["fsite"].ToString();                    
                    cmbWorkGroup.Text = rdr["workGroup"].ToString();  
                    dtpDailyConDate.Text = rdr["fdate"].ToString();
                    // Remarks of "NA", as written by the save, are shown as an empty box.
                    txtRemarks1.Text = (!rdr["remarks"].ToString().Equals("NA")) ? rdr["remarks"].ToString() : "";

                    btnAddDaily.Enabled = false;
                    btnEditDaily.Enabled = true;
                    btnRemoveDaily.Enabled = true;
                    btnCopy.Enabled = true;
                }
                rdr.Close();
                // Loading Old Items
                if (!srcId.Equals("0") && !copyClicked)
                {
                    // noOfOldItems is rebuilt as the number of rows loaded here.
                    // btnDateSearch_Click leaves those rows untouched.
                    noOfOldItems = 0;
                    cmdR.CommandText = "select_woDailyConsumptionSub_on_srcId";
                    cmdR.Parameters.Clear(); 
                    cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                    cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                    // @pDc is 2 when fmtStr is "{0:0.00}" and 3 otherwise.
                    cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr == "{0:0.00}") ? 2 : 3;
                    rdr = cmdR.ExecuteReader();

                    while (rdr.Read())
                    {
                        cnt++;  
                        gdr = g1.Rows[cnt];
                        noOfOldItems += 1;
                        // These cells are the ones the save reads back: cell 3 quantity, cell 8
                        // rate, cell 6 and bih for the batch, duh for duration, ith and igh for
                        // the ids, and ruh for ruRatio. rth and xth are set to 1 on each loaded
                        // row.
                        gdr.Cells[0].Value = rdr[0].ToString();
                        gdr.Cells[1].Value = rdr["Code"].ToString();
                        gdr.Cells[2].Value = rdr[2].ToString();
                        gdr.Cells[3].Value = rdr["quantity"].ToString();                            
                        gdr.Cells[8].Value = rdr["Rate"].ToString();
                        gdr.Cells[6].Value = rdr[5].ToString();
                        gdr.Cells[7].Value = rdr[6].ToString();
                        details = rdr["duration"].ToString();
                        gdr.Cells[duh].Value = details;
                        gdr.Cells[9].Value = rdr["item"].ToString();
                        gdr.Cells[10].Value = rdr["unit"].ToString();
                        gdr.Cells[am].Value = rdr["amount"].ToString();
                        gdr.Cells[12].Value = rdr["stock"].ToString();
                        gdr.Cells[igh].Value = rdr["igId"].ToString();
                        gdr.Cells[bih].Value = rdr["batchId"].ToString();
                        gdr.Cells[ith].Value = rdr["itemId"].ToString();
                        gdr.Cells[ruh].Value = rdr["ruRatio"].ToString();
                        gdr.Cells[bhm].Value = rdr["bhMust"].ToString();
                        gdr.Cells[rth].Value = 1;
                        gdr.Cells[xth].Value = 1;
                    }
                    rdr.Close();
                    btnPrint.Enabled = true;
                    btnAddDaily.Enabled = false;
                    btnEditDaily.Enabled = true;
                    btnCopy.Enabled = true;
                }
                else
                {
                    // Reached when no entry matched or when copyClicked is set. Both cases leave
                    // Add as the only save button enabled.
                    btnCopy.Enabled = false;
                    btnAddDaily.Enabled = true;
                    btnEditDaily.Enabled = false;
                    btnRemoveDaily.Enabled = false;
                    clearControls(true, true);
                }

            }
            catch (Exception ex)
            {
                // Closes a reader left open by the error, so later cmdR commands on the same
                // connection are not blocked by it.
                if (rdr != null && !rdr.IsClosed) rdr.Close();
            }
            #endregion SelIndexChanged
        }

        private void groupBox4_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Saves the current details text in lblDetails.Tag and shows a help text about the Ref#
        /// format. cmbEntryNo_MouseLeave puts the saved text back.
        /// </summary>
        private void cmbEntryNo_MouseHover(object sender, EventArgs e)
        {
            try
            {
                string details = "";
                
                lblDetails.Tag = lblDetails.Text;

                details = "Ref# of this Entry, and must be like Workorder#/1.2.3.... To Appear this, Click Search after selecting Workorder#.[To Change this Entry, Select Ref#, make Changes and finally Click Edit]";
                
                lblDetails.Text = details;
            }
            catch (Exception ex)
            {
            }
        }

        private void cmbEntryNo_MouseLeave(object sender, EventArgs e)
        {
            #region cmbSIndex
            try
            {
                // With Tag null, ToString throws and the label is left as it is.
                lblDetails.Text = lblDetails.Tag.ToString();
            }
            catch (Exception ex)
            {
            }
            #endregion cmbSIndex
        }

        private void btnEditDaily_Click(object sender, EventArgs e)
        {
            // Runs the shared save with btnEditDaily as sender, which turns on the srcId lookup
            // and the stock restore steps.
            btnAddDaily_Click(sender, e);
        }
        
        /// <summary>
        /// Deletes the selected entry after two Yes answers, then restores its stock and removes
        /// its rows in one transaction. Nothing happens when either the work order or the ref box
        /// is empty.
        /// </summary>
        private void btnRemoveDaily_Click(object sender, EventArgs e)
        {
            int srcId = 0;
            string[] arr = cmbEntryNo.Text.Split('/');
            string workOrderSrcId = "";
            
            if (txtWoEntryNo.Text.Equals("") || cmbEntryNo.Text.Equals("")) return;
            if (MessageBox.Show("Delete Daily Details?", cmbEntryNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                if (MessageBox.Show("Are you sure?", cmbEntryNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        workOrderSrcId = DbModule.getSingleFieldT("workOrders", "srcId", "entryNo='" + txtWoEntryNo.Text.Replace("'", "''") + "'");
                        
                        cmdR.CommandText = "get_ConsumptionMaster_srcId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pWoSrcId", SqlDbType.Int).Value = workOrderSrcId;
                        cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = arr[1];
                        srcId = int.Parse(cmdR.ExecuteScalar().ToString());                        
                    }
                    catch (Exception ex) { }

                    // A failed or empty srcId lookup is swallowed and leaves srcId at 0. The
                    // removal then stops here with "not found" before any transaction starts.
                    if (srcId == 0) { MessageBox.Show("Ref#:" + cmbEntryNo.Text + " not found", cmbEntryNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
                    SqlTransaction trans = DbModule.con.BeginTransaction();
                    cmdW.Transaction = trans;
                    try
                    {

                        // When the entry key is not found the removal stops before the transaction
                        // starts, so srcId is above 0 here.
                        if (srcId > 0)
                        {
                            // Stock is given back before the rows are deleted.
                            // delete_daily_consumption reuses @pSrcId and @pLocationId, because
                            // the parameters are not cleared.
                            cmdW.CommandText = "update_stock_daily_consumption_on_remove";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                            cmdW.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                            cmdW.ExecuteNonQuery();

                            cmdW.CommandText = "delete_daily_consumption";
                            cmdW.ExecuteNonQuery();
                        }
                        trans.Commit();
                        MessageBox.Show("Ref#:" + cmbEntryNo.Text + " Deleted");
                        clearControls(true, true);
                    }
                   catch (Exception ex)
                    {
                        // Any failure rolls back both steps, so stock and rows stay as they were.
                        MessageBox.Show(ex.Message.ToString());
                        trans.Rollback();
                    }
                }
        }
        
        /// <summary>
        /// Starts a copy. copyClicked makes the next entry selection keep the current g1 rows, and
        /// the buttons switch to add mode so those rows are saved under a new ref. A successful
        /// save clears the flag.
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            try
            {
                copyClicked = true;
                btnAddDaily.Enabled = true;
                btnEditDaily.Enabled = false;
                btnRemoveDaily.Enabled = false;

                txtWoEntryNo.Text = "";
                cmbEntryNo.Items.Clear();

                lblDetails.Text = "";
                lblDetails.Tag = "";
            }
            catch (Exception ex)
            {
            }
        }

        private void txtEntryNo_Leave(object sender, EventArgs e)
        {
            try
            {
                // Runs the search that matches the form's Tag, testing transfer, receipt, issue
                // and return in that order. oldEntryNo is shared with txtWoEntryNo_Leave and
                // btnDateSearch_Click, so the comparison uses whatever value any of them stored
                // last.
                if (!oldEntryNo.Equals(txtEntryNo.Text) && !oldEntryNo.Equals(""))
                {
                    if (this.Tag.ToString().Contains("transfer"))
                    {
                        btnTransferSearch_Click(sender, e);
                    }
                    else if (this.Tag.ToString().Contains("receipt"))
                    {
                        btnReceiptSearch_Click(sender, e);

                    }
                    else if (this.Tag.ToString().Contains("issue"))
                    {
                        btnIssueSearch_Click(sender, e);

                    }
                    else if (this.Tag.ToString().Contains("return"))
                    {
                        btnReturnSearch_Click(sender, e);
                    }
                }
                // The stored value is trimmed. Example: with "A" stored, a box holding "A " still
                // compares as changed on the next leave.
                oldEntryNo = txtEntryNo.Text.Trim();
            }
            catch (Exception ex)
            {
            }
        }

        private void txtWoEntryNo_Leave(object sender, EventArgs e)
        {
            try
            {

                // Searches only when the work order text differs from a non-empty oldEntryNo. When
                // oldEntryNo is empty, this only records the text.
                if (!oldEntryNo.Equals(txtWoEntryNo.Text) && !oldEntryNo.Equals(""))
                {
                    btnSearch_Click(sender, e);

                }
                oldEntryNo = txtWoEntryNo.Text;
            }
            catch (Exception ex)
            {
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            string msg = "";
            // Chooses steps for a transfer or a receipt from the form's Tag. Any other Tag shows
            // an empty message box.
            if (this.Tag.ToString().Contains("transfer"))
            {
                msg = "1. How to add Stock Transfer?\n\n (i) Select Transfer to, type Ref No.\n (ii) Type Code of Items under [Code] (eg. A/B etc) and press Enter key.\n      Select an Item by moving Arrow Key Up/Down. Type Quantity,\n      Rate etc and press Enter Key.\n (iii) To add more items Click on S# and Repeat the above step (i)\n (iv) Collect Amount and Click OK Button\n\n2. How to make Changes in a Stock Transfer?\n\n (i) Type Ref No. and Click Search.\n (ii) Make Modificatios.\n (iii) Finally Click Edit Button. \n\n3. How to Remove a Stock Transfer?\n\n (i) Follow Step 2(i)\n (ii) Click Remove Button.";
            }
            else if (this.Tag.ToString().Contains("receipt"))
            {
                msg = "1. How to add Stock Receipt?\n\n (i) Select Receipt from, type Ref No.\n (ii) Type Code of Items under [Code] (eg. A/B etc) and press Enter key.\n      Select an Item by moving Arrow Key Up/Down. Type Quantity,\n      Rate etc and press Enter Key.\n (iii) To add more items Click on S# and Repeat the above step (i)\n (iv) Collect Amount and Click OK Button\n\n2. How to make Changes in a Stock Receipt?\n\n (i) Type Ref No. and Click Search.\n (ii) Make Modificatios.\n (iii) Finally Click Edit Button. \n\n3. How to Remove a Stock Receipt?\n\n (i) Follow Step 2(i)\n (ii) Click Remove Button.";
            }
            MessageBox.Show(msg);
        }
        private void lvwWorkOrder_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
