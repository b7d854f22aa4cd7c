/*
 * Records a material issue, which is stock handed to a team, from the rows of grid g1, and loads a
 * saved issue back into the grid by its entry number. btnIssueAdd_Click checks the header fields,
 * counts the filled rows, and checks each row's base-unit quantity against its stock and batch
 * rules. It then writes, inside a retried transaction, the master record, one sub record per row,
 * the auto entry-number counter and, in request mode, the closing of the linked request with a
 * service message. Whether it adds or edits depends on whether sender is btnIssueEdit.
 * btnIssueSearch_Click1 reads the master and sub rows through cmdR, records how many rows it
 * loaded in noOfOldItems, zeroes the columns igh to xth of the rows after them, and keeps
 * oldEntryNo so an unchanged entry number is not reloaded.
 */
#region Using Directives

using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;
#endregion

namespace School
{
    public partial class StockTransfer : Form
    {
        #region Event Handlers
        /// <summary>
        /// Used for both add and edit: the code compares sender with btnIssueEdit and btnIssueAdd
        /// to choose between reversing and rewriting an existing issue or creating a new one.
        /// </summary>
        private void btnIssueAdd_Click(object sender, EventArgs e)
        {
            // The bar runs to 200 and is moved in stages: 25 at the start, 100 after the master
            // record is saved, and 190 after the request is closed.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            
            int srcId = 0;
            int k = 0;
            int itemId = 0;
            int igId = 0;
            int teamId = 0;
            int validRows = 0;
            int slNo = 0;

            float amount = 0;
            float availableStock = 0;

            string stock = "0";
            string issuedFromLocationId = "0";
            string requestSrcId = "0";
            string userAccId = "0";
            string fromBranch = "";

            string fromDateId =CModule.dateTimeId();
            string [] temp;

            SqlDataReader rdr = null;
            DataGridViewRow gdr;
            string batchNo = "";

            // CModule.dateTimeId returns "0" for a system date it rejects, and nothing is saved in
            // that case.
            if (fromDateId.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Error); return;
            }

            if (cmbMrEntryNo.Text.Equals("") || cmbLocationOrTeam.Text.Equals("-Select One-"))
            {
                MessageBox.Show("Issue Ref#/Team Name Missing...", "Check Compulsory Entries!", MessageBoxButtons.OK, MessageBoxIcon.Error); return;
            }
            try
            {
                //getting number of valid rows
                k = 0;
                // Counts rows whose item cell 2 and name cell 9 are both filled, and stops before
                // the grid's last row. The later loops walk indices 0 to validRows-1, so they read
                // the first validRows rows of the grid.
                for (k = 0; k < g1.Rows.Count - 1; k++)
                {
                    gdr = (DataGridViewRow)g1.Rows[k];
                    if (!gdr.Cells[2].Value.ToString().Equals("") && !gdr.Cells[9].Value.ToString().Equals(""))
                    {
                        validRows++;
                    }
                }
                //checking for quantity & stock
                k = 0;
                for (k = 0; k < validRows; k++)
                {
                    gdr = (DataGridViewRow)g1.Rows[k];
                    if (!gdr.Cells[2].Value.ToString().Equals(""))
                    {
                        // A blank quantity counts as 0. The quantity is multiplied by the row's
                        // ruh ratio to give base units, so quantity 2 with ratio 12 gives 24.
                        stock = (gdr.Cells[3].Value.ToString().Equals("")? "0": gdr.Cells[3].Value.ToString());
                        //quantity
                        stock = (float.Parse(stock) * float.Parse(gdr.Cells[ruh].Value.ToString())).ToString();
                        //stock
                        temp = gdr.Cells[skh].Value.ToString().Split(':');
                        availableStock = (float.Parse(temp[0]) * float.Parse(gdr.Cells[ruh].Value.ToString()));
                        if (temp.Length > 1)
                        {
                            availableStock = availableStock + float.Parse(temp[1]);
                        }

                        // A zero quantity is always rejected. A quantity above the available stock
                        // is rejected only when saleOnNoStock is false.
                        if ((float.Parse(stock) == 0) || ((availableStock < float.Parse(stock)) && (!saleOnNoStock)))
                        {
                            string tempstr= " [Stock: " + gdr.Cells[skh].Value.ToString() + " " + gdr.Cells[ut].Value.ToString() + "]";

                            MessageBox.Show("Invalid Quantity/Stock at S#: " + (k + 1).ToString() + tempstr); return;
                        }
                    }
                    // A blank batch becomes "NA". A row whose bhm cell is "Y" then needs a real
                    // batch number and a batch id in bih that is neither empty nor "0".
                    batchNo = (gdr.Cells[6].Value.ToString().Equals("") ? "NA" : gdr.Cells[6].Value.ToString());
                    if (gdr.Cells[bhm].Value.ToString().Equals("Y") && batchNo.Equals("NA"))
                    {
                        MessageBox.Show("Batch# Compulsory for the Item at S#:" + (k + 1).ToString()); return;
                    }
                    if (gdr.Cells[bhm].Value.Equals("Y"))
                    {
                        if (gdr.Cells[bih].Value.Equals("") || gdr.Cells[bih].Value.Equals("0"))
                        {
                            MessageBox.Show("Invalid Batch# at S#:" + (k + 1).ToString()); return;
                        }
                    }
                }
                // When no row is filled, the loop above does not run, so an empty cart is caught
                // here.
                if (validRows == 0)
                {
                    MessageBox.Show("No Item in the Cart.."); return;
                }
                //Back Date checking
                try
                {
                    // The issue date must equal CModule.systemDate to the day. Any exception from
                    // this check is swallowed and saving continues.
                    TimeSpan d1 = CModule.systemDate - dtpDate.Value.Date;
                    int daydifference = d1.Days;
                    if (daydifference != 0)
                    {
                        MessageBox.Show("Material Issue Date " + dtpDate.Text + " is not Correct.  Select TODAY's Date"); return;
                    }
                }
                catch (Exception ex) { }

                if (askB4SavingIm == true)
                {
                    // The DialogResult is cast to int and compared, so the value of k here is
                    // reused only for this answer.
                    k = (int)MessageBox.Show("Continue with Saving?", "Material Issue", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (k == (int)DialogResult.No) { return; }
                }

                if (sender == btnIssueEdit)
                {
                    // On edit, the existing srcId is looked up by entry number, with single quotes
                    // doubled inside the inline SQL text.
                    srcId = int.Parse(DbModule.getSingleFieldT("materialIssueMaster", "srcId", "entryNo='" + cmbMrEntryNo.Text.Replace("'", "''") + "'"));
                }

                // Team account, user account and branch name are read before the transaction
                // starts. The branch name is used only in the service message text.
                teamId = int.Parse(DbModule.getSingleFieldT("teams", "accId", "teamName='" + cmbLocationOrTeam.Text.Replace("'", "''") + "'"));
                userAccId = DbModule.getSingleFieldT("users", "accId", "userId=" + DbModule.loginUserId);
                fromBranch = DbModule.getSingleFieldT("locationMaster", "location", "locationId=" + DbModule.loginLocationId);

                // In request mode the issue is tied to a material request with the same entry
                // number. If no request row is found, requestSrcId and issuedFromLocationId stay
                // "0".
                if (materialIssueOnRequestOnly)
                {
                    cmdR.CommandText = "select_woMaterialRequestMaster_on_entryNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = cmbMrEntryNo.Text;
                    rdr = cmdR.ExecuteReader();
                    if (rdr.Read())
                    {
                        requestSrcId = rdr["srcId"].ToString();
                        issuedFromLocationId = rdr["locationId"].ToString();
                    }
                    rdr.Close();
                }
                
                // Retry loop: each failed attempt rolls back and adds one to trCount. The
                // condition allows up to four attempts, and the error is shown after the third
                // failure.
                int trCount = 0;
                bool checkCh = false;
                slNo = 0;
                while (trCount <= 3 && !checkCh)
                {
                    if (sender == btnIssueAdd && chkAuto.Checked)
                    {
                        // With auto numbering, a fresh entry number is fetched on every attempt,
                        // so a number taken in the meantime is replaced on the retry.
                        cmbMrEntryNo.Text = DbModule.getEntryNoWithYear("MaterialIssueNo", DbModule.loginLocationId);
                    }
                    
                    // The transaction is opened on the shared DbModule.con, and cmdW is enlisted
                    // in it so every write below commits or rolls back together.
                    SqlTransaction transaction = DbModule.con.BeginTransaction();
                    cmdW.Transaction = transaction;
                    try
                    {
                        // Editing first reverses the stock effect of the old issue, so the rows
                        // written below are applied against restored stock.
                        if (sender == btnIssueEdit)
                        {
                            //update stock master and quantity in stockmaster
                            cmdW.CommandText = "update_stock_on_materialIssue_remove";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                            cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                            cmdW.ExecuteNonQuery();
                        }

                        // The master procedure receives srcId 0 for a new issue or the existing id
                        // for an edit, and returns the id that the sub rows use.
                        cmdW.CommandText = "add_edit_materialIssueMaster";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                        cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = cmbMrEntryNo.Text;
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                        // A blank total is sent as "0". The date is passed as a long date string
                        // into a SmallDateTime parameter.
                        cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = (!(txtTotal.Text.Equals("")) ? txtTotal.Text : "0");
                        cmdW.Parameters.Add("@pIssueDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                        cmdW.Parameters.Add("@pTeamId", SqlDbType.SmallInt).Value = teamId;
                        cmdW.Parameters.Add("@pAccount", SqlDbType.TinyInt).Value = 1;
                        cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                        cmdW.Parameters.Add("@plmydateId", SqlDbType.Int).Value = fromDateId;
                        cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = (txtRemarks.Text.Equals("") ? "NA" : txtRemarks.Text);
                        cmdW.Parameters.Add("@pReqSrcId", SqlDbType.Int).Value = requestSrcId;

                        srcId = int.Parse(cmdW.ExecuteScalar().ToString());
                        mainPgbar.Value = 100;

                        // The parameter list is built once, and the values are then set by
                        // position for each row: 1 item, 2 item group, 3 quantity, 4 rate, 5
                        // serial, 7 batch id, 8 duration. Positions 0 and 6, srcId and location,
                        // stay fixed for every row.
                        cmdW.CommandText = "add_materialIssuesub_edit_itemsBatchStock_edit_itemstock";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                        cmdW.Parameters.Add("@pItemId", SqlDbType.Int);
                        cmdW.Parameters.Add("@pIgId", SqlDbType.Int);
                        cmdW.Parameters.Add("@pQuantity", SqlDbType.Float);
                        cmdW.Parameters.Add("@pRate", SqlDbType.Float);
                        cmdW.Parameters.Add("@pSlNo", SqlDbType.Int);
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                        cmdW.Parameters.Add("@pBatchId", SqlDbType.Int);
                        cmdW.Parameters.Add("@pduration", SqlDbType.Float).Value = 0;
                        
                        k = 0;
                        for (k = 0; k < validRows; k++)
                        {
                            gdr = (DataGridViewRow)g1.Rows[k];
                            slNo++;
                            amount = 0;

                            itemId = int.Parse(gdr.Cells[ith].Value.ToString());
                            igId = int.Parse(gdr.Cells[igh].Value.ToString());
                            // The name amount holds the base-unit quantity, quantity times ruh
                            // ratio, and it is sent as @pQuantity, not as a money value.
                            amount = float.Parse(gdr.Cells[3].Value.ToString()) * float.Parse(gdr.Cells[ruh].Value.ToString()); //quantity * ruRation=ibquantity

                            cmdW.Parameters[1].Value = itemId;
                            cmdW.Parameters[2].Value = igId;
                            cmdW.Parameters[3].Value = amount;
                            // Blank rate, batch id and duration cells are sent as "0".
                            cmdW.Parameters[4].Value = (gdr.Cells[8].Value.ToString().Equals("") ? "0" : gdr.Cells[8].Value.ToString());
                            cmdW.Parameters[5].Value = slNo;
                            cmdW.Parameters[7].Value = (gdr.Cells[bih].Value.ToString().Equals("") ? "0" : gdr.Cells[bih].Value.ToString());
                            cmdW.Parameters[8].Value = (gdr.Cells[duh].Value.ToString().Equals("") ? "0" : gdr.Cells[duh].Value.ToString());

                            cmdW.ExecuteNonQuery();
                        }

                        // With auto numbering, the location's issue-number counter is stored in
                        // the same transaction, so a rolled-back attempt leaves it unchanged.
                        if (sender == btnIssueAdd && chkAuto.Checked)
                        {
                            cmdW.CommandText = "update_entryNo_on_locationId";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar).Value = "MaterialIssueNo";
                            cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar).Value = cmbMrEntryNo.Text;
                            cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                            cmdW.ExecuteNonQuery();
                        }
 
                        // Only a new issue in request mode closes the linked request: it moves
                        // from "Request Generated" to "Material Issued" with closed flag "Y", at
                        // the request's own location.
                        if (sender == btnIssueAdd && materialIssueOnRequestOnly)
                        {
                            cmdW.CommandText = "update_WoMaterialRequestMaster_status_on_srcId_locaionId";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = requestSrcId;
                            cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = issuedFromLocationId;
                            cmdW.Parameters.Add("@pStatus", SqlDbType.Char).Value = "Material to Team - Material Issued";
                            cmdW.Parameters.Add("@pStatusDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                            cmdW.Parameters.Add("@pInitailStatus", SqlDbType.VarChar).Value = "Material to Team - Request Generated";
                            cmdW.Parameters.Add("@pClosed", SqlDbType.Char).Value = "Y";
                            cmdW.ExecuteNonQuery();

                            mainPgbar.Value = 190;

                            //generating the service message
                            string messg = "Material Request To team, Material Issued, on " + dtpDate.Text + " [" + fromBranch + "]  Req.Ref# :" + cmbMrEntryNo.Text;
                            // A service message is written inside the same transaction, so it
                            // exists only if the issue itself is saved.
                            cmdW.CommandText = "add_messageMaster_for_serviceMessage";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pMessage", SqlDbType.VarChar).Value = messg;
                            cmdW.Parameters.Add("@pFromdate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                            cmdW.Parameters.Add("@pCreatorId", SqlDbType.SmallInt).Value = userAccId;
                            cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId; 
                            cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = fromDateId;
                            cmdW.Parameters.Add("@pMessageAction", SqlDbType.VarChar).Value = "Material to Team - Material Issued";
                            cmdW.Parameters.Add("@pStage", SqlDbType.SmallInt).Value = 1;
                            cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                            cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                            // The form name is a semicolon-separated string holding the form, the
                            // tab with ctId, and the entry number.
                            cmdW.Parameters.Add("@pFormName", SqlDbType.VarChar).Value = "Material to Team;StockTransfer;issue:" + ctId + ";" + cmbMrEntryNo.Text;
                            cmdW.ExecuteNonQuery();
                        }

                        // Success is marked before the commit. If the commit throws, the catch
                        // below sets it back to false and retries.
                        checkCh = true;

                        transaction.Commit();
                        mainPgbar.Visible = false;
                        MessageBox.Show("OK");

                        // The saved entry number is taken out of the combo list before the form is
                        // cleared with clearControls(true, true).
                        cmbMrEntryNo.Items.Remove(cmbMrEntryNo.Text);
                        clearControls(true, true);
                    }
                    catch (Exception ex)
                    {
                        checkCh = false;
                        // After a rollback, an add resets srcId to 0 so the next attempt inserts a
                        // new master record. An edit keeps its srcId.
                        transaction.Rollback();
                        trCount++;
                        if (sender == btnIssueAdd)
                        {
                            srcId = 0;
                        }

                        if (trCount == 3)
                        {
                            // Exception text containing "UQ" is reported as a duplicate Ref#, with
                            // advice to change the sequence in Settings.
                            if (ex.ToString().Contains("UQ"))
                            {
                                MessageBox.Show("[SOLUTION!] in Settings Page, Change Ref# Sequence.. ", "Duplicate Ref#: " + txtEntryNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                MessageBox.Show(ex.Message.ToString());
                            }
                       }
                    } //catch from try of transaction
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            // These button states are set on every path that reaches here, whether the save
            // succeeded or failed. Early returns above skip them.
            btnIssueAdd.Enabled = true;
            btnIssueEdit.Enabled = false;
            btnIssueRemove.Enabled = false;
        }

        /// <summary>
        /// Reloads an issue by the entry number in txtEntryNo and fills the grid rows from index 0
        /// onward.
        /// </summary>
        private void btnIssueSearch_Click1(object sender, EventArgs e)
        {
            string srcId="0",duration="";
            int n=-1;
            SqlDataReader rdr = null;
            // Runs only when the entry number is filled and differs from the last one loaded, or
            // when the search button itself is the sender.
            if ((!txtEntryNo.Text.Equals("") && !oldEntryNo.Equals(txtEntryNo.Text)) || sender == btnIssueSearch)
            {
                try
                {
                    // clearControls is called with false as its second argument here, against true
                    // after a save.
                    clearControls(true, false);
                    cmdR.CommandText = "select_materialIssueMasterDetails_on_entryNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                    rdr = cmdR.ExecuteReader();
                    if (rdr.Read())
                    {
                        txtTotal.Text = string.Format(fmtStr, rdr["total"]);
                        dtpDate.Text = rdr["fdate"].ToString();
                        srcId = rdr["srcId"].ToString();
                        cmbLocationOrTeam.Text = rdr["teamName"].ToString();
                        txtRemarks.Text = (rdr["remarks"].ToString().Equals("NA") ? "" : rdr["remarks"].ToString());
                    }
                    rdr.Close();

                    // srcId stays "0" when no master row matched, and then the sub rows and row
                    // count are left alone.
                    if (!srcId.Equals("0"))
                    {
                        noOfOldItems = 0;

                        cmdR.CommandText = "select_materialIssueSubDetails_on_srcId_locationId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                        cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                        // The decimal count sent is 2 when fmtStr is "{0:0.00}" and 3 for any
                        // other format.
                        cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value=((fmtStr=="{0:0.00}")? 2: 3);
                        rdr = cmdR.ExecuteReader();

                        while (rdr.Read ())
                        {
                            n++;
                            // Rows are filled in order by index n. The rows must already exist in
                            // g1, and noOfOldItems counts how many were filled.
                            DataGridViewRow row = (DataGridViewRow)g1.Rows[n];
                            noOfOldItems++;

                            // rth and xth are set to 1 both before and after the other cells of
                            // the row are filled.
                            row.Cells[rth].Value = 1;
                            row.Cells[xth].Value = 1;

                            row.Cells[0].Value = rdr[0].ToString();      //sino
                            row.Cells[1].Value = rdr["Code"].ToString();       //item code
                            row.Cells[2].Value = rdr[2].ToString();             //itemid
                            row.Cells[3].Value = rdr["quantity"].ToString();         // quantity
                            row.Cells[8].Value = rdr["Rate"].ToString();        //rate
                            row.Cells[6].Value = rdr[5].ToString();             //batch
                            row.Cells[7].Value = rdr[6].ToString();             //mfg
                            duration = rdr["duration"].ToString();
                            row.Cells[duh].Value = duration;
                            row.Cells[9].Value = rdr["item"].ToString();        //itemname
                            row.Cells[ut].Value = rdr["unit"].ToString();        //unit
                            row.Cells[am].Value = rdr["amount"].ToString();     //amount
                            // The stock text is loaded as stored, in the "whole:loose" form that
                            // the save checks split on ':'.
                            row.Cells[skh].Value = rdr["stock"].ToString();      //stock
                            row.Cells[igh].Value = rdr["igId"].ToString();
                            row.Cells[bih].Value = rdr["batchId"].ToString();
                            row.Cells[ith].Value = rdr["itemId"].ToString();
                            row.Cells[ruh].Value = rdr["ruRatio"].ToString();
                            row.Cells[upn].Value = rdr["upn"].ToString();
                            row.Cells[bhm].Value = rdr["bhMust"].ToString();
                            row.Cells[rth].Value = 1;
                            row.Cells[xth].Value = 1;
                        }
                        rdr.Close();
                    }
                    btnPrint.Enabled = true;
                }
                catch (Exception ex)
                {                    
                    btnPrint.Enabled = false;
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    // The finally closes the reader if an exception left it open. On the normal
                    // path it has already been closed.
                    if (rdr != null)
                    {
                        rdr.Close();
                    }
                }
                
                // Rows after the loaded ones, up to but not including the last grid row, get 0 in
                // every column from igh to xth. This relies on those column indices running in
                // order.
                n = noOfOldItems;
                for (; n < (g1.RowCount - 1); n++)
                {
                    gdr = (DataGridViewRow)g1.Rows[n];
                    for (int k = igh; k <= xth; k++)
                    {
                        gdr.Cells[k].Value = 0;
                    }
                }
            }
            // The trimmed entry number is stored so the next call with the same text does not
            // reload, unless the search button is the sender.
            oldEntryNo = txtEntryNo.Text.Trim();
        }

        #endregion
    }
}
