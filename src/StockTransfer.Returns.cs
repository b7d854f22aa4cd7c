/*
 * Saves, loads and deletes material returns from a team, and deletes material issues, on the
 * StockTransfer form, using the rows of g1 as the item cart. Reads go through cmdR and writes
 * through cmdW, and every write runs inside a transaction begun on DbModule.con. The search
 * handler fills the cart either from a saved return or from a material request, and it switches
 * the Add, Edit and Remove buttons to match. The save handler then takes its add or edit path from
 * whichever button raised it. Shared fields such as materialIssueOnRequestOnly, oldEntryNo and
 * noOfOldItems carry state between these handlers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace School
{
    public partial class StockTransfer : Form
    {
        /// <summary>
        /// Serves both Add and Edit, telling them apart by comparing sender with btnReturnEdit and
        /// btnReturnAdd. It validates the form and the cart, then looks up the team account, the
        /// user account and the warehouse name. It writes the master row, one sub row per cart line
        /// and, when adding, the entry counter and the request status, all in one transaction that
        /// is tried up to three times.
        /// </summary>
        private void btnReturnAdd_Click(object sender, EventArgs e)
        {
            // The progress bar runs on a 0–200 scale: 25 at start, 100 once the master row is
            // written, and 190 after the request status update in request-only mode.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            // srcId is 0 for a new return and the existing master key when editing; invrow ends as
            // the number of cart lines to save.
            int srcId = 0, row = 0, invrow=0, slno = 0, itemId = 0, itemRuId = 0, accId = 0;
            float quantity = 0;
            // The check below treats a "0" from CModule.dateTimeId as a bad system date. The same
            // value is later sent as the last-modified date id.
            string date=CModule.dateTimeId(),toUserId = "0";
            // In request-only mode, tmStockType and warehouseId receive the request master's srcId
            // and locationId. They are later passed as @pSrcId and @pLocationId to the request
            // status update.
            string warehouse="",tmStockType = "0", warehouseId = "0";
            if (date.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            SqlDataReader xdr = null;
            //## SECURITYALERT  Validation
            if ((!chkAuto.Checked && cmbMrEntryNo.Text.Equals("")) || cmbLocationOrTeam.Text.Equals("-Select One-"))
            {
                // Shown when auto numbering is off and no entry number was typed, or when no team
                // or location has been chosen.
                MessageBox.Show("Check * Compulsory Entries..", DbModule.companyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The confirmation prompt appears only when askB4SavingIm is set; answering No cancels
            // the save before any database work.
            if (askB4SavingIm && MessageBox.Show("Continue with Saving?", "Returns From Team", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

            try // if there are no items in cart, return
            {
                row = 0;
                // Looks at every row except the last one in g1's Rows collection.
                for (row = 0; row < g1.Rows.Count - 1; row++)
                {
                    var gdr = g1.Rows[row];
                    if (gdr.Cells[2].Value.ToString() != "")
                    {
                        // Inside the outer check, cell 2 is already non-empty, so this condition
                        // always holds. invrow therefore counts every examined row whose cell 2 is
                        // non-empty.
                        if (!gdr.Cells[2].Value.ToString().Equals("") || gdr.Cells[9].Value.ToString().Equals(""))
                        {
                            invrow = invrow + 1;
                        }
                    }
                }
                row = 0;
                // Checks rows 0 to invrow-1 for a zero quantity in cell 3 or fewer than three
                // characters in cell 9. For example, a quantity of "0" in the first row shows
                // "Invalid Code/Quantity at S#1" and stops the save.
                for (row = 0; row < invrow; row++)
                {
                    var gdr = g1.Rows[row];
                    if (gdr.Cells[2].Value.ToString() != "")
                    {
                        if (float.Parse(gdr.Cells[3].Value.ToString()) == 0 || gdr.Cells[9].Value.ToString().Length<3)
                        {
                            MessageBox.Show("Invalid Code/Quantity at S#"+(row+1).ToString());
                            return;
                        }
                    }
                }
                // An empty cart leaves invrow at 0, so the save stops here.
                if (invrow == 0)
                {
                    MessageBox.Show("No Item in the Cart..");
                    return;
                }

                try
                {
                    // Only a date equal to CModule.systemDate passes. If the picker holds
                    // yesterday, ts.Days is 1 and the save is refused.
                    TimeSpan ts = CModule.systemDate - dtpDate.Value.Date;
                    int differenceInDays = ts.Days;
                    if (differenceInDays != 0)
                    {
                        MessageBox.Show("Material Receipt Date " + dtpDate.Text + " is not Correct.  Select TODAY's Date");
                        return;
                    }
                }
                catch(Exception) { }

                // EDIT DELETE removing the item[s] quantity
                if (sender == btnReturnEdit)
                    srcId = int.Parse(DbModule.getSingleFieldT("materialReturnMaster", "srcId", "entryNo='" + cmbMrEntryNo.Text.Replace("'", "''") + "'" ));
                
                // Quotes in the team name are doubled before it goes into the condition string.
                // The result must parse as an int, or the empty handler below swallows the
                // exception.
                accId = int.Parse(DbModule.getSingleFieldT("teams", "accId", "teamName='" + cmbLocationOrTeam.Text.Replace("'", "''") + "'"));
                toUserId = DbModule.getSingleFieldT("users", "accId", "userId=" + DbModule.loginUserId);
                // The warehouse name is used only in the message text built after the request
                // status update.
                warehouse = DbModule.getSingleFieldT("locationMaster", "location", "locationId=" + DbModule.loginLocationId );
                //get srco of request
                if (materialIssueOnRequestOnly)
                {
                    // In request-only mode, the request master row is read by entry number to get
                    // the request's srcId and locationId, which are needed by the status update
                    // inside the transaction.
                    cmdR.CommandText = "select_woMaterialRequestMaster_on_entryNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = cmbMrEntryNo.Text;
                    xdr = cmdR.ExecuteReader();
                    if (xdr.Read())
                    {
                        tmStockType = xdr["srcId"].ToString();
                        warehouseId = xdr["locationId"].ToString();
                    }
                    xdr.Close();
                }
            }
            catch (Exception) { }

            //BEGIN TRANS
            int attempt = 1; bool transOk = false;
            slno = 0;
            // Each pass opens a fresh transaction. A failed pass is rolled back and retried until
            // it commits or attempt passes 3.
            while (attempt <= 3 && !transOk)
            {
                // When adding with auto numbering, a new entry number is drawn before every
                // attempt, so a retry after a duplicate-number failure uses a different number.
                if (sender == btnReturnAdd && chkAuto.Checked) cmbMrEntryNo.Text = DbModule.getEntryNoWithYear("MaterialReturnNo", DbModule.loginLocationId);
                // cmdW must be bound to this transaction, or its commands would run outside it on
                // the shared connection.
                SqlTransaction Tx = DbModule.con.BeginTransaction();
                cmdW.Transaction = Tx;
                try
                {
                    if (sender == btnReturnEdit)
                    {
                        // When editing, the stock held by the existing return is removed first.
                        // The master and sub rows below are then rewritten under the same srcId.
                        cmdW.CommandText = "update_stock_on_materialReturn_remove";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                        cmdW.ExecuteNonQuery();
                    }

                    // ExecuteScalar's result becomes srcId. A new return passes 0 here and gets
                    // its new key back, which the sub rows and the service message then use.
                    cmdW.CommandText = "add_edit_materialReturnMaster"; 
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                    cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = cmbMrEntryNo.Text;
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                    // A blank total is sent as "0".
                    cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = (txtTotal.Text.Equals("") ? "0" : txtTotal.Text);
                    // The return date is sent as a long date string in a SmallDateTime parameter.
                    cmdW.Parameters.Add("@pReturnDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                    cmdW.Parameters.Add("@pTeamId", SqlDbType.SmallInt).Value = accId;
                    cmdW.Parameters.Add("@pAccount", SqlDbType.TinyInt).Value = 1;
                    cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                    cmdW.Parameters.Add("@plmydateId", SqlDbType.Int).Value = date;
                    // Blank remarks are stored as "NA".
                    cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = (txtRemarks.Text.Equals("")) ? "NA" : txtRemarks.Text;
                    srcId = int.Parse(cmdW.ExecuteScalar().ToString());
                    mainPgbar.Value = 100;

                    // Parameters are added once and then filled by position in the loop: 0 srcId,
                    // 1 itemId, 2 igId, 3 quantity, 4 rate, 5 slno, 6 location, 7 batch, 8
                    // duration, 9 damage. Reordering these Add calls would break the indexed
                    // assignments.
                    cmdW.CommandText = "add_materialReturnSub_edit_itemsBatchStock_edit_itemstock"; 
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
                    cmdW.Parameters.Add("@pDamage", SqlDbType.Float);                    
                    
                    row = 0;
                    // Sends one sub row per counted cart line, numbering them 1, 2, 3… in slno.
                    for (row = 0; row < invrow; row++)
                    {
                        DataGridViewRow gdr = g1.Rows[row];
                        slno = slno + 1;
                        quantity = 0;
                        // get itemId according to selected item from the stock list
                        itemId = int.Parse(gdr.Cells[ith].Value.ToString());
                        // get the corr. items ig Id 
                        itemRuId = int.Parse(gdr.Cells[igh].Value.ToString());
                        // The stored quantity is the entered quantity multiplied by the ratio in
                        // column ruh. For example, 4 entered with a ratio of 12 stores 48.
                        quantity = float.Parse(gdr.Cells[3].Value.ToString())* float.Parse(gdr.Cells[ruh].Value.ToString());
                        cmdW.Parameters[1].Value = itemId;
                        cmdW.Parameters[2].Value = itemRuId;
                        cmdW.Parameters[3].Value = quantity;
                        // Rate comes from cell 8, batch from column bih, duration from column duh
                        // and damage from cell 4. Each blank cell is sent as "0".
                        cmdW.Parameters[4].Value = ((gdr.Cells[8].Value.ToString().Equals("")) ? "0" : gdr.Cells[8].Value.ToString());
                        cmdW.Parameters[5].Value = slno;
                        cmdW.Parameters[7].Value = ((gdr.Cells[bih].Value.ToString().Equals("")) ? "0" : gdr.Cells[bih].Value.ToString());//batchId
                        cmdW.Parameters[8].Value = ((gdr.Cells[duh].Value.ToString().Equals("")) ? "0" : gdr.Cells[duh].Value.ToString());//duration
                        cmdW.Parameters[9].Value = ((gdr.Cells[4].Value.ToString().Equals("")) ? "0" : gdr.Cells[4].Value.ToString());
                        cmdW.ExecuteNonQuery();
                    }
                   // The counter update and request closing run only for a new return, never for
                   // an edit.
                   if (sender == btnReturnAdd)
                    {
                        if (chkAuto.Checked)
                        {
                            // Records the entry number just used as the location's current
                            // MaterialReturnNo value, so the next auto number follows it.
                            cmdW.CommandText = "update_entryNo_on_locationId";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar).Value = "MaterialReturnNo";
                            cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar).Value = cmbMrEntryNo.Text;
                            cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                            cmdW.ExecuteNonQuery();
                        }

                        if (materialIssueOnRequestOnly)
                        {
                            // Marks the request as received and closed, passing the request's
                            // srcId and locationId read before the transaction. The initial status
                            // value is passed alongside the new one.
                            cmdW.CommandText = "update_WoMaterialRequestMaster_status_on_srcId_locaionId";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = tmStockType;
                            cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = warehouseId;
                            cmdW.Parameters.Add("@pStatus", SqlDbType.Char).Value = "Material from Team - Material Received";
                            cmdW.Parameters.Add("@pStatusDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                            cmdW.Parameters.Add("@pInitailStatus", SqlDbType.VarChar).Value = "Material from Team - Request Generated";
                            cmdW.Parameters.Add("@pClosed", SqlDbType.Char).Value = "Y";
                            cmdW.ExecuteNonQuery();
                            mainPgbar.Value = 190;

                            // Builds the service message from the picked date, the warehouse name
                            // and the entry number.
                            string message = "Material from Team - Material Received, on " + dtpDate.Text + " [" + warehouse + "]  Req.Ref# :" + cmbMrEntryNo.Text;
                            cmdW.CommandText = "add_messageMaster_for_serviceMessage";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pMessage", SqlDbType.VarChar).Value = message;
                            cmdW.Parameters.Add("@pFromdate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                            cmdW.Parameters.Add("@pCreatorId", SqlDbType.SmallInt).Value = toUserId;
                            cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                            cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = date;
                            cmdW.Parameters.Add("@pMessageAction", SqlDbType.VarChar).Value = "Material from Team - Material Received";
                            cmdW.Parameters.Add("@pStage", SqlDbType.SmallInt).Value = 1;
                            cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                            cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                            // The form name field joins several values with semicolons.
                            cmdW.Parameters.Add("@pFormName", SqlDbType.VarChar).Value = "Material from Team" + ";" + "StockTransfer" + ";" + "return:" + ctId + ";" + cmbMrEntryNo.Text;
                            cmdW.ExecuteNonQuery();
                        }
                    }
                    
                    // transOk is set before Commit. If Commit throws, the handler resets it to
                    // false and the loop tries again.
                    transOk = true;
                    Tx.Commit();
                    mainPgbar.Visible = false;
                    MessageBox.Show("OK");
                    // The saved entry number is dropped from the combo's list before the form is
                    // cleared.
                    cmbMrEntryNo.Items.Remove(cmbMrEntryNo.Text);
                    clearControls(true, true);
                }
                catch (Exception ex)
                {
                    // After any failure the whole attempt is rolled back.
                    transOk = false;
                    Tx.Rollback();
                    // A new return goes back to srcId 0 so the retry inserts afresh. An edit keeps
                    // its srcId.
                    if (sender == btnReturnAdd) srcId = 0;
                    attempt = attempt + 1;
                    // attempt reaches 3 after the second failure, so the message is shown then.
                    // The while condition still allows one more attempt after that.
                    if (attempt == 3)
                    {
                        // The exception text is checked for "UQ" to offer the entry-number
                        // sequence hint instead of the raw message.
                        if (ex.ToString().Contains("UQ")) {
                            MessageBox.Show("[SOLUTION!] in Settings Page, Change Ref# Sequence.. ", "Duplicate Ref#: " + txtEntryNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else MessageBox.Show(ex.Message.ToString());
                    }
                }
            }
        }
        
        /// <summary>
        /// Fills the form for the entry number in cmbMrEntryNo. In request-only mode, a request
        /// whose status does not contain "Received" is loaded from the request tables and set up
        /// for Add. Otherwise a saved return is loaded and set up for Edit and Remove. Grid rows
        /// past the loaded items have their columns igh to xth zeroed.
        /// </summary>
        private void btnReturnSearch_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value=25;
            // status starts as "Received". Outside request-only mode it never changes, so the
            // saved-return branch is always taken.
            string srcId="0";
            string itm = "";
            string status = "Received";
            // Starts at -1 because it is incremented before each use, so the first reader row
            // fills grid row 0.
            int rownoOfOldItems = -1;
            SqlDataReader xdr2 = null;

            chkCopper.Checked = false; chkFibre.Checked = false; chkOther.Checked = false;
            if (!cmbMrEntryNo.Text.Equals(""))
            {                
                // A repeat lookup of the same entry number is skipped, unless the call came from
                // btnSearchReturn.
                if (!oldEntryNo.Equals(cmbMrEntryNo.Text) || sender==btnSearchReturn)
                {
                    try
                    {
                        clearControls(true, false);
                        if (materialIssueOnRequestOnly)
                        {
                            cmdR.CommandText = "select_woMaterialRequestMaster_on_entryNo";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = cmbMrEntryNo.Text;
                            xdr2 = cmdR.ExecuteReader();
                            if (xdr2.Read())
                            {
                                status = xdr2["fstatus"].ToString();
                                employee= xdr2["Employee"].ToString();
                            }
                            xdr2.Close();
                        }
                        // A status containing "Received" loads the saved return; any other status
                        // loads the request as a new return.
                        if(status.Contains("Received"))
                        {

                        cmdR.CommandText = "select_materialReturnMasterDetails_on_entryNo"; 
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = cmbMrEntryNo.Text;
                        xdr2 = cmdR.ExecuteReader();
                        if (xdr2.Read())
                        {
                            // The total is formatted with fmtStr.
                            txtTotal.Text = String.Format(fmtStr, xdr2["total"]);
                            dtpDate.Text = xdr2["fdate"].ToString();
                            srcId = xdr2["srcId"].ToString();
                            cmbLocationOrTeam.Text = xdr2["teamName"].ToString();
                            cmbLocationOrTeam.Tag = xdr2["location"].ToString();
                        }
                        xdr2.Close();
                        mainPgbar.Value = 100;

                        //## SECURITYALERT  Check if the data is editable  [ in the same location only edit ]
                        if (!srcId.Equals("0"))
                        {
                            // srcId stays "0" when no master row was read, which leads to the
                            // permission message below.
                            noOfOldItems = 0;
                            cmdR.CommandText = "select_materialReturnSubDetails_on_srcId_locationId";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                            cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                            // @pDc is 2 when fmtStr is "{0:0.00}" and 3 for any other format.
                            cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = ((fmtStr == "{0:0.00}") ? 2 : 3);
                            xdr2 = cmdR.ExecuteReader();
                            while (xdr2.Read())
                            {
                                // Each reader row fills the next grid row, and noOfOldItems counts
                                // them for the blanking loop after the try.
                                rownoOfOldItems++;
                                DataGridViewRow gdr = g1.Rows[rownoOfOldItems];
                                noOfOldItems = noOfOldItems + 1;
                                gdr.Cells[rth].Value = 1;
                                gdr.Cells[xth].Value = 1;
                                gdr.Cells[0].Value = xdr2[0].ToString();
                                gdr.Cells[1].Value = xdr2["Code"].ToString();
                                gdr.Cells[2].Value = xdr2[2].ToString();
                                gdr.Cells[3].Value = xdr2["quantity"].ToString();
                                gdr.Cells[8].Value = xdr2["Rate"].ToString();
                                gdr.Cells[6].Value = xdr2[5].ToString();
                                gdr.Cells[7].Value = xdr2[6].ToString();
                                itm = xdr2["duration"].ToString();
                                gdr.Cells[duh].Value = itm;
                                gdr.Cells[4].Value = xdr2["damage"].ToString();
                                gdr.Cells[9].Value = xdr2["item"].ToString();
                                gdr.Cells[ut].Value = xdr2["unit"].ToString();
                                gdr.Cells[am].Value = xdr2["amount"].ToString();
                                gdr.Cells[skh].Value = xdr2["stock"].ToString();
                                gdr.Cells[igh].Value = xdr2["igId"].ToString();
                                gdr.Cells[bih].Value = xdr2["batchId"].ToString();
                                gdr.Cells[ith].Value = xdr2["itemId"].ToString();
                                gdr.Cells[ruh].Value = xdr2["ruRatio"].ToString();
                                gdr.Cells[upn].Value = xdr2["upn"].ToString();
                                gdr.Cells[bhm].Value = xdr2["bhMust"].ToString();
                                gdr.Cells[rth].Value = 1;
                                gdr.Cells[xth].Value = 1;
                            }
                            xdr2.Close();
                            //## SECURITYALERT    Control Buttons
                            btnPrint.Enabled = true;
                            // A loaded return can be printed, exported, edited or removed, but not
                            // added again.
                            btnExcel.Enabled = true;
                            btnReturnAdd.Enabled = false;
                            btnReturnEdit.Enabled = true;
                            btnReturnRemove.Enabled = true;
                            mainPgbar.Visible = false;
                        }
                        else
                        {
                            // Returning here still runs the finally block, but it skips the row
                            // blanking and the oldEntryNo update below.
                            itm="Receipt of material returns permitted to the Users, who are Logged onto Returning [Branch/Warehouse/Dept] only.\nPrinting permitted to the Users, who are Logged onto Returning [Branch/Warehouse/Dept]/Admin only.";
                                MessageBox.Show(itm, "Invalid Ref#/Permission Denied!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        }
                        else //material issue entry
                        {
                            // The request's own locationId is kept to query its receipt and sub
                            // rows, which may belong to a location other than the logged-in one.
                            int locationId=0;
                            if (materialIssueOnRequestOnly)
                            {
                                cmdR.CommandText = "select_woMaterialRequestMaster_on_entryNo";
                                cmdR.Parameters.Clear();
                                cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = cmbMrEntryNo.Text;
                                xdr2 = cmdR.ExecuteReader();
                                if (xdr2.Read())
                                {
                                    txtTotal.Text = String.Format(fmtStr, xdr2["total"]);
                                    dtpDate.Text = xdr2["fdate"].ToString();
                                    srcId = xdr2["srcId"].ToString();
                                    // For a request, the team box shows the party field rather
                                    // than a team name.
                                    cmbLocationOrTeam.Text = xdr2["party"].ToString();
                                    cmbLocationOrTeam.Tag = xdr2["location"].ToString();
                                    locationId=int.Parse(xdr2["locationId"].ToString());
                                }
                                xdr2.Close();
                            }

                             //## SECURITYALERT  Check if the data is editable  [ in the same location only edit ]
                            if (!srcId.Equals("0"))
                            {
                                // The receipt details are read only when
                                // materialReceivedByEmployee is set, and they fill the receiver
                                // fields and the material-type boxes.
                                if (materialReceivedByEmployee)
                                {
                                    cmdR.CommandText = "select_MaterialRecieptDetails_on_srcId_locationId";
                                    cmdR.Parameters.Clear();
                                    cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                                    cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = locationId;
                                    cmdR.Parameters.Add("@pPageType", SqlDbType.VarChar).Value = "MQ";
                                    xdr2 = cmdR.ExecuteReader();
                                    if (xdr2.Read())
                                    {
                                        txtIquama.Text = xdr2["Iqama"].ToString();
                                        txtRecievedName.Text = xdr2["RecievedBy"].ToString();
                                        txtRep.Text = xdr2["Reprecentative"].ToString();
                                        // materialType is a comma-separated list. For example,
                                        // "A,B" yields two parts, and each part ticks the checkbox
                                        // whose text equals it exactly.
                                        string[] n = xdr2["materialType"].ToString().Split(',');
                                        for (int i = 0; i < n.Length; i++)
                                        {
                                            if (n[i].Equals(chkCopper.Text)) chkCopper.Checked = true;
                                            else if (n[i].Equals(chkFibre.Text)) chkFibre.Checked = true;
                                            else if (n[i].Equals(chkOther.Text)) chkOther.Checked = true;
                                        }
                                    }
                                    xdr2.Close();
                                }
                                noOfOldItems = 0;
                                if (materialIssueOnRequestOnly)
                                {
                                    // The request's lines are read with the request location and
                                    // the logged-in location as the warehouse.
                                    cmdR.CommandText = "select_woMaterialRequestSub_on_srcId_locationId"; 
                                    cmdR.Parameters.Clear();
                                    cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                                    cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = locationId;
                                    cmdR.Parameters.Add("@pWarehouseId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                                    cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = ((fmtStr == "{0:0.00}") ? 2 : 3);
                                    xdr2 = cmdR.ExecuteReader();
                                    while (xdr2.Read())
                                    {
                                        rownoOfOldItems++;
                                        DataGridViewRow gdr = g1.Rows[rownoOfOldItems];
                                        noOfOldItems = noOfOldItems + 1;
                                        gdr.Cells[0].Value = xdr2[0].ToString();
                                        gdr.Cells[1].Value = xdr2["Code"].ToString();
                                        gdr.Cells[2].Value = xdr2[2].ToString();
                                        gdr.Cells[3].Value = xdr2["quantity"].ToString();
                                        gdr.Cells[8].Value = xdr2["Rate"].ToString();
                                        gdr.Cells[6].Value = xdr2[5].ToString();
                                        gdr.Cells[7].Value = xdr2[6].ToString();
                                        itm = xdr2["duration"].ToString();
                                        gdr.Cells[duh].Value = itm;
                                        gdr.Cells[9].Value = xdr2["item"].ToString();
                                        gdr.Cells[ut].Value = xdr2["unit"].ToString();
                                        gdr.Cells[am].Value = xdr2["amount"].ToString();
                                        gdr.Cells[skh].Value = xdr2["stock"].ToString();
                                        gdr.Cells[igh].Value = xdr2["igId"].ToString();
                                        gdr.Cells[bih].Value = xdr2["batchId"].ToString();
                                        gdr.Cells[ith].Value = xdr2["itemId"].ToString();
                                        gdr.Cells[ruh].Value = xdr2["ruRatio"].ToString();
                                        gdr.Cells[upn].Value = xdr2["upn"].ToString();
                                        // This branch fills cell 5 from catelogCode and does not
                                        // set the damage cell 4.
                                        gdr.Cells[5].Value = xdr2["catelogCode"].ToString();
                                        gdr.Cells[bhm].Value = xdr2["bhMust"].ToString();
                                        gdr.Cells[rth].Value = 1;
                                        gdr.Cells[xth].Value = 1;
                                    }
                                    xdr2.Close();
                                    //## SECURITYALERT    Control Buttons
                                    btnPrint.Enabled = true;
                                    btnExcel.Enabled = true;
                                    // A request that has not been received can only be saved as a
                                    // new return, so Add is enabled and Edit and Remove are
                                    // disabled.
                                    btnReturnAdd.Enabled = true;
                                    btnReturnEdit.Enabled = false;
                                    btnReturnRemove.Enabled = false;
                                }
                            }
                            else
                            {
                                itm = "Receipt of material returns permitted to the Users, who are Logged onto Returning [Branch/Location/Dept] only.\nPrinting permitted to the Users, who are Logged onto Returning [Branch/Location/Dept]/Admin only.";
                               
                                 MessageBox.Show(itm, "Invalid Ref#/Permission Denied!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                             return;
                            }                            
                            // The progress bar is hidden only on this path; the saved-return path
                            // hides it only when items were loaded.
                            mainPgbar.Visible = false;
                        }
                    }
                    catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }
                    finally { if (xdr2 != null) xdr2.Close(); }

                    //blank other rows
                    rownoOfOldItems = noOfOldItems;
                    // Zeroes columns igh through xth in every row after the loaded ones, except
                    // the last row. For example, with 3 items loaded and RowCount 10, rows 3 to 8
                    // are zeroed.
                    for (rownoOfOldItems = noOfOldItems; rownoOfOldItems < g1.RowCount - 1; rownoOfOldItems++)
                    {
                        gdr = g1.Rows[rownoOfOldItems];
                        for (int i = igh; i <= xth; i++)
                        {
                            gdr.Cells[i].Value = 0;
                        }
                    }
                }
            }
            // The next call's skip check compares this trimmed txtEntryNo text against
            // cmbMrEntryNo.Text.
            oldEntryNo = txtEntryNo.Text.Trim();
            
        }

        /// <summary>
        /// Puts every section of the form back into add mode: each Add button is enabled and each
        /// Edit and Remove button is disabled. It empties the text fields and sets each grid cell
        /// to an empty string.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            
            btnAddReceipt.Enabled = true;
            btnEditReceipt.Enabled = false;
            btnRemoveReceipt.Enabled = false;
            btnAddTransfer.Enabled = true;
            btnEditTransfer.Enabled = false;
            btnRemoveTransfer.Enabled = false;
            btnIssueAdd.Enabled = true;
            btnIssueEdit.Enabled = false;
            btnIssueRemove.Enabled = false;
            btnReturnAdd.Enabled = true;
            btnReturnEdit.Enabled = false;
            btnReturnRemove.Enabled = false;
            btnAddConsumption.Enabled = true;
            btnEditConsumption.Enabled = false;
            btnRemoveConsumption.Enabled = false;
            btnPrint.Enabled = false;
            btnExcel.Enabled = false;
            
            txtEntryNo.Text = "";
            chkAuto.Checked = false;
            cmbLocationOrTeam.Text = "-Select One-";
            txtRemarks.Text = "";
            txtSl.Text = "";
            txtCy.Text = "";
            txtIc.Text = "";
            txtDmg.Text = "";
            txtQy.Text = "";
            txtRt.Text = "";
            txtBh.Text = "";
            txtIt.Text = "";
            txtCc.Text = "";
            txtUt.Text = "";
            chkExpired.Checked = false;
            txtTotal.Text = "";
            txtRecievedName.Text = "";
            txtRep.Text = "";
            txtIquama.Text = "";
            chkCopper.Checked = false;
            chkFibre.Checked = false;
            // Unlike the other two material-type boxes, chkOther is left ticked.
            chkOther.Checked = true;
            txtWoEntryNo.Text="";
            cmbSupervisor.Text = "-Select One-";
            txtRemarks1.Text="";
            lblDetails.Text = "";
            cmbEntryNo.Items.Clear();
            cmbTeamName.Text = "-Select One-";
            int row = 0, col = 0;
            // Every row except the last is cleared, across all columns.
            for (row = 0; row < g1.RowCount - 1; row++)
            {
                var gdr = g1.Rows[row];
                for (col = 0; col < g1.ColumnCount; col++)
                {
                    gdr.Cells[col].Value = "";
                }
            }
        }

        /// <summary>
        /// Deletes the saved return named in cmbMrEntryNo after two confirmations. It reverses the
        /// return's stock and deletes its details in one transaction, then resets the return
        /// buttons to add mode.
        /// </summary>
        private void btnReturnRemove_Click(object sender, EventArgs e)
        {
            int srcId = 0, count=0;
            // Nothing happens when no entry number is given or the total is zero.
            if (cmbMrEntryNo.Text.Equals("") || float.Parse(txtTotal.Text) == 0) return;
            //SECURITYALERT ## Validation
            if (MessageBox.Show("Delete Returns From Team Details?", cmbMrEntryNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (MessageBox.Show("Are you sure?", cmbMrEntryNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        // If the lookup fails, srcId stays 0 and the removal stops below.
                        srcId = int.Parse(DbModule.getSingleFieldT("materialReturnMaster", "srcId", "entryNo='" + cmbMrEntryNo.Text.Replace("'", "''") + "'"));
                    }
                    catch (Exception) { }
                    if (srcId == 0) { MessageBox.Show("Invalid Ref No"); return; }
                    // The stock reversal and the deletion share one transaction, so a failure in
                    // either leaves both undone.
                    SqlTransaction Tx = DbModule.con.BeginTransaction();
                    cmdW.Transaction = Tx;
                    try
                    {
                        if (srcId > 0)
                        {
                            cmdW.CommandText = "update_stock_on_materialReturn_remove";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                            cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                            cmdW.ExecuteNonQuery();
                            // Parameters are not cleared, so the delete reuses the same @pSrcId
                            // and @pLocationId as the stock reversal.
                            cmdW.CommandText = "delete_materialReturnDetails";     
                            cmdW.ExecuteNonQuery();
                        }

                        Tx.Commit();
                        MessageBox.Show("Return No:" + cmbMrEntryNo.Text + " Deleted");
                        clearControls(true, true);
                    }
                    catch (Exception ex)
                    {
                        // The error is shown before the rollback runs.
                        MessageBox.Show(ex.Message.ToString());
                        Tx.Rollback();
                    }
                    // The buttons return to add mode whether the deletion succeeded or failed.
                    btnReturnAdd.Enabled = true;
                    btnReturnEdit.Enabled = false;
                    btnReturnRemove.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as the return removal, but for the issue with the entry number
        /// in cmbMrEntryNo. It reverses that issue's stock and deletes its details, then resets the
        /// issue buttons.
        /// </summary>
        private void btnIssueRemove_Click(object sender, EventArgs e)
        {
            int srcId = 0;
            if (cmbMrEntryNo.Text.Equals("") || float.Parse(txtTotal.Text) == 0) return;
            //SECURITYALERT ## Validation
            if (MessageBox.Show("Delete Issue Details?", cmbMrEntryNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (MessageBox.Show("Are you sure?", cmbMrEntryNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        // The key comes from materialIssueMaster. If it cannot be found or parsed,
                        // srcId stays 0 and the check below stops the removal.
                        srcId = int.Parse(DbModule.getSingleFieldT("materialIssueMaster", "srcId", "entryNo='" + cmbMrEntryNo.Text.Replace("'", "''") + "'"));
                    }
                    catch (Exception) { }
                    if (srcId == 0) { MessageBox.Show("Invalid Ref No"); return; }
                    //BEGIN TRANS
                    SqlTransaction Tx = DbModule.con.BeginTransaction();
                    cmdW.Transaction = Tx;
                    try
                    {
                        if (srcId > 0)
                        {
                            cmdW.CommandText = "update_stock_on_materialIssue_remove";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                            cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                            cmdW.ExecuteNonQuery();
                            // The delete reuses the @pSrcId and @pLocationId parameters set for
                            // the stock reversal.
                            cmdW.CommandText = "delete_MaterialIssueDetails";     
                            cmdW.ExecuteNonQuery();
                        }

                        Tx.Commit();
                        MessageBox.Show("Issue No:" + cmbMrEntryNo.Text + " Deleted");
                        clearControls(true, true);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString());
                        Tx.Rollback();
                    }
                    // The issue buttons are reset to add mode after either outcome.
                    btnIssueAdd.Enabled = true;
                    btnIssueEdit.Enabled = false;
                    btnIssueRemove.Enabled = false;
                }
            }
        }
    }
}
