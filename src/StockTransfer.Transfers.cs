/*
 * Handles the item grid g1 and the save, delete and load actions for stock transfers between
 * locations. Edits in the entry boxes are copied into the current grid row. When a box loses
 * focus, the row's amount and the form total are recalculated. btnAddTransfer_Click validates the
 * filled rows and writes the master and detail records inside one SQL transaction, retrying a
 * failed attempt. btnTransferSearch_Click reloads a saved transfer into the same grid, and
 * clearControls resets the form between these steps. The handlers share the form's fields: the
 * column indexes such as am, igh and xth, fmtStr, oldEntryNo, noOfOldItems, and the commands cmdR
 * and cmdW.
 */
using System;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace School
{
    public partial class StockTransfer : Form
    {
        /// <summary>
        /// Copies the text of whichever entry box raised the event into its own column of the
        /// current row. Column 0 gets the row's 1-based position only when the item box changes.
        /// Any exception, such as having no current row, is swallowed and the grid stays as it was.
        /// </summary>
        private void txtIc_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (sender == txtCy) { g1.CurrentRow.Cells[1].Value = txtCy.Text; }
                else if (sender == txtIc) { g1.CurrentRow.Cells[0].Value = (g1.CurrentRow.Index + 1).ToString(); g1.CurrentRow.Cells[2].Value = txtIc.Text; }
                else if (sender == txtQy) { g1.CurrentRow.Cells[3].Value = txtQy.Text; }
                else if (sender == txtDmg) { g1.CurrentRow.Cells[4].Value = txtDmg.Text; }
                else if (sender == txtRt) { g1.CurrentRow.Cells[8].Value = txtRt.Text; }
                else if (sender == txtBh) { g1.CurrentRow.Cells[6].Value = txtBh.Text; }
                else if (sender == txtEy) { g1.CurrentRow.Cells[7].Value = txtEy.Text; }
                // Runs after the sender's column is written. When a batch is typed and column 7 of
                // the row is still empty, it is filled from txtEy. A null cell value throws here
                // and is caught, which ends the handler quietly.
                if (txtBh.Text != "" && g1.CurrentRow.Cells[7].Value.ToString().Equals(""))
                {
                    g1.CurrentRow.Cells[7].Value = txtEy.Text;
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Sums column am of the leading rows and shows the result in txtTotal using fmtStr. For
        /// example, amounts "50.00" and "12.50" give 62.5, shown as "62.50" with "{0:0.00}".
        /// </summary>
        void findTotals()
        {
            float total;
            total = 0f;
            try
            {
                DataGridViewRow gdr;
                for (int i = 0; i < g1.Rows.Count; i++)
                {
                    gdr = g1.Rows[i];
                    // The first row whose item cell is empty ends the sum, so rows after a gap are
                    // not counted.
                    if (gdr.Cells[2].Value.ToString().Equals("")) { break; }
                    // Empty amounts are skipped. A value that float.Parse cannot read throws, and
                    // txtTotal then keeps its previous text.
                    if (!gdr.Cells[am].Value.ToString().Equals(""))
                        total += float.Parse(gdr.Cells[am].Value.ToString());
                }
                txtTotal.Text = string.Format(fmtStr, total);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Copies the box into the row the same way txtIc_KeyUp does, without renumbering column 0,
        /// then recalculates the line amount and the form total.
        /// </summary>
        private void txtQy_Leave(object sender, EventArgs e)
        {
            try
            {
                if (sender == txtCy) { g1.CurrentRow.Cells[1].Value = txtCy.Text; }
                else if (sender == txtIc) { g1.CurrentRow.Cells[2].Value = txtIc.Text; }
                else if (sender == txtQy) { g1.CurrentRow.Cells[3].Value = txtQy.Text; }
                else if (sender == txtDmg) { g1.CurrentRow.Cells[4].Value = txtDmg.Text; }
                else if (sender == txtRt) { g1.CurrentRow.Cells[8].Value = txtRt.Text; }
                else if (sender == txtBh) { g1.CurrentRow.Cells[6].Value = txtBh.Text; }
                else if (sender == txtEy) { g1.CurrentRow.Cells[7].Value = txtEy.Text; }
                if (txtBh.Text != "" && g1.CurrentRow.Cells[7].Value.ToString().Equals(""))
                {
                    g1.CurrentRow.Cells[7].Value = txtEy.Text;
                }
                // The amount is rate times quantity, formatted with fmtStr. For example, rate
                // 12.50 and quantity 4 give 50, shown as "50.00". If either box does not parse,
                // the exception skips the amount and total updates.
                txtAm.Text = string.Format(fmtStr,(float.Parse(txtRt.Text) * float.Parse(txtQy.Text)));
                g1.CurrentRow.Cells[am].Value = txtAm.Text;
                // Runs after the row's amount cell is updated, so the new line is included in the
                // total.
                findTotals();
            }
            catch (Exception) { }
        }
        /// <summary>
        /// The amount box is filled only by txtQy_Leave, from rate and quantity.
        /// </summary>
        private void txtAm_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true; //No KeyPress Allowed
        }
        /// <summary>
        /// Keeps spare empty rows at the end of g1 and closes gaps between filled rows, renumbering
        /// column 0.
        /// </summary>
        private void cmdPlus_Click(object sender, EventArgs e)
        {
            int c, j, ai;
            c = j = ai = 0;
            try
            {
                //Make Space
                c = 0;
                DataGridViewRow gdrj;
                // ai counts the filled rows before the first row with an empty item cell; the last
                // grid row is never checked.
                for (; c < g1.Rows.Count - 1; c++)
                {
                    gdrj = g1.Rows[c];
                    if (gdrj.Cells[2].Value.ToString() == "") { break; }
                    else { ai++; }
                }
                // A row is added only when fewer than three rows are left past the filled ones and
                // the grid has at most 50 rows. For example, with 10 rows and 8 filled, 10 - 8 = 2
                // is below 3, so a row is added.
                if (g1.RowCount - ai < 3 && g1.RowCount <= 50)
                {
                    g1.Rows.Add();
                    gdrj = g1.Rows[g1.RowCount - 1];
                    j = 0;
                    for (; j < g1.ColumnCount; j++)
                    {
                        gdrj.Cells[j].Value = "";
                    }
                    // In the new row, the columns from igh through xth get numeric 0 instead of
                    // the empty string set by the loop above.
                    j = igh;
                    for (; j <= xth; j++)
                    {
                        gdrj.Cells[j].Value = 0;
                    }

                    c = 0;
                    // Each empty row takes the next row's values from column 1 on, and that next
                    // row is then cleared. With rows A, empty, B, empty, row 1 takes B and row 2
                    // becomes empty, giving A, B, empty, empty. Column 0 is then renumbered 1, 2,
                    // 3.
                    for (; c < g1.RowCount - 1; c++)
                    {
                        gdrj = g1.Rows[c];
                        DataGridViewRow cgdrj = g1.Rows[c + 1];
                        if (gdrj.Cells[2].Value.ToString().Equals(""))
                        {
                            j = 1;
                            for (; j < g1.ColumnCount; j++)
                            {
                                gdrj.Cells[j].Value = "";
                                gdrj.Cells[j].Value = cgdrj.Cells[j].Value;
                                cgdrj.Cells[j].Value = "";
                            }
                        }
                        gdrj.Cells[0].Value = c + 1;
                    }
                }
            }
            catch (Exception) {  }
        }
        /// <summary>
        /// clearGrid resets the date, total and grid. newEntryNo fetches the next reference number
        /// for the kind of entry named in the form's Tag.
        /// </summary>
        private void clearControls(bool clearGrid,bool newEntryNo)
        {
            try
            {
                // A failure while generating the number is caught here on its own, so the boxes
                // below are still cleared.
                try {
                    if (newEntryNo) {
                        // The Tag is tested in a fixed order and the first matching word wins. For
                        // example, a Tag containing both "transfer" and "receipt" takes the
                        // transfer series.
                        if (this.Tag.ToString().Contains("transfer"))
                        { txtEntryNo.Text = DbModule.getEntryNoWithYear("transferNo", DbModule.loginLocationId); }
                        else if (this.Tag.ToString().Contains("receipt"))
                        {txtEntryNo.Text = DbModule.getEntryNoWithYear("StockReceiptNo", DbModule.loginLocationId); }
                        else if (this.Tag.ToString().Contains("issue"))
                        { cmbMrEntryNo.Text = DbModule.getEntryNoWithYear("MaterialIssueNo", DbModule.loginLocationId); }
                        else if (this.Tag.ToString().Contains("return"))
                        { cmbMrEntryNo.Text  = DbModule.getEntryNoWithYear("MaterialReturnNo", DbModule.loginLocationId); }
                        else if (this.Tag.ToString().Contains("consumption"))
                        { txtEntryNo.Text = DbModule.getEntryNoWithYear("consumptionNo", DbModule.loginLocationId); }
                        else if (this.Tag.ToString().Contains("finished"))
                        { txtEntryNo.Text = DbModule.getEntryNoWithYear("finProductsNo", DbModule.loginLocationId);}
                        // Storing the number here makes btnTransferSearch_Click's check see it as
                        // unchanged, so no search starts for a freshly generated number.
                        oldEntryNo = txtEntryNo.Text.Trim();
                    }
                }
                catch (Exception) { }
                
                txtCy.Text = ""; txtIc.Text = ""; txtQy.Text = "0.00"; txtDmg.Text = "0.00"; txtRt.Text = "0.00"; txtBh.Text = "";
                txtRt.BackColor = Color.White;
                cmbSupervisor.Text = "-Select One-";
                cmbTeamName.Text = "-Select One-";
                txtCc.Text = ""; txtIt.Text = "";
                // The life-year handler is called as if that box had lost focus, with btnClear as
                // the sender.
                txtLifeYear_Leave(btnClear, new EventArgs());
                if (clearGrid == true)
                {
                    txtTotal.Text = string.Format(fmtStr, 0);
                    dtpDate.Text = System.DateTime.Now.ToLongDateString();
                    chkExpired.Checked = false;
                    txtEntryNo.Enabled = true;
                    // Grid cells are kept while copyClicked is true. Otherwise every row except
                    // the last is blanked, then columns from igh onward are set to "0".
                    if (copyClicked == false)
                    {
                        for (int i = 0; i < g1.RowCount - 1; i++)
                        {
                            DataGridViewRow gdr = g1.Rows[i];
                            for (int j = 0; j < g1.ColumnCount; j++)
                            {
                                gdr.Cells[j].Value = "";
                            }
                            for (int j = igh; j < g1.ColumnCount; j++)
                            {
                                gdr.Cells[j].Value = "0";
                            }
                        }
                        // After clearing, row numbering starts again at "1" in the grid and in
                        // txtSl.
                        g1.Rows[0].Cells[0].Value = "1";
                        txtSl.Text = "1";
                    }
                }
            }
            catch (Exception) { }
        }
        private void btnEntryNo_Click(object sender, EventArgs e)
        {
        }
       
        private void txtRateType_Leave(object sender, EventArgs e)
        {
            MessageBox.Show("");
            MessageBox.Show("");
        }

        /// <summary>
        /// Saves a new transfer, or rewrites an existing one when the sender is btnEditTransfer. It
        /// validates the rows, then writes the master row and the detail rows in one transaction.
        /// </summary>
        private void btnAddTransfer_Click(object sender, EventArgs e)
        {
            // The progress bar runs from 0 to 200. It is shown at 25 and set to 100 once the
            // master row is saved.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            int loc, i, j, k, tid, c;
            k = tid = c = 0;
            int ic_ = 0;
            int id = 0, y = 0;
            float amt,s;
            amt = s = 0f;
            DataGridViewRow gdrj;
            string cas = "0";
            string[] csa=null;
            string current = CModule.dateTimeId();
            string batchId = "0";
            // CModule.dateTimeId returns "0" when the system date is rejected. The same id is
            // later sent as @plmydateId, so nothing is saved without it.
            if (current.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;                
            }
            try
            {
                if (txtEntryNo.Text.Equals("") || cmbLocationOrTeam.Text.Equals("-Select One-"))
                {
                    MessageBox.Show("Error!!! Destination Location Missing", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                i = 0;
                // k counts the leading rows that have an item and more than 3 characters in column
                // 9. The first row failing either test ends the count, so later rows are not
                // saved.
                for (; i < g1.Rows.Count; i++)
                {
                    gdrj = g1.Rows[i];
                    if (gdrj.Cells[2].Value.ToString().Equals("") || gdrj.Cells[9].Value.ToString().Length <= 3) { break; }
                    else { k++; };
                }
                i = 0;
                for (; i < k; i++)
                {
                    gdrj = g1.Rows[i];
                    if (!gdrj.Cells[2].Value.ToString().Equals(""))
                    {
                        // The quantity is converted with column ruh, and the stock text in column
                        // skh is read as "whole:extra". For example, quantity 5 and ruh 12 give
                        // cas 60. Stock "3:10" gives s = 3 * 12 + 10 = 46.
                        cas = gdrj.Cells[3].Value.ToString().Equals("") ? "0" : gdrj.Cells[3].Value.ToString();
                        cas = (float.Parse(cas) * float.Parse(gdrj.Cells[ruh].Value.ToString())).ToString();
                        csa = gdrj.Cells[skh].Value.ToString().Split(':');
                        s = float.Parse(csa[0]) * float.Parse(gdrj.Cells[ruh].Value.ToString());
                        if (csa.Length >1)
                        {
                            s += float.Parse(csa[1]);
                        }
                        // This reads as zero quantity OR (not enough stock AND saleOnNoStock is
                        // false). A zero quantity is always rejected. With cas 60 and s 46, the
                        // row is rejected unless saleOnNoStock is set.
                        if (float.Parse(cas) == 0 || s < float.Parse(cas) && saleOnNoStock == false)
                        {
                            string cv = " [Stock: " + gdrj.Cells[skh].Value.ToString() + " " + gdrj.Cells[ut].Value.ToString() + "]";
                            MessageBox.Show("Invalid Quantity/Stock at S#: " + (i + 1).ToString() + cv);
                            return;
                        }
                        // When column bhm is "Y", the item must have a typed batch in column 6 and
                        // a batch id in column bih other than "" or "0".
                        batchId = gdrj.Cells[6].Value.ToString().Equals("") ? "NA" : gdrj.Cells[6].Value.ToString();
                        if (gdrj.Cells[bhm].Value.ToString().Equals("Y") && batchId.Equals("NA"))
                        {
                            MessageBox.Show("Batch# Compulsory for the Item at S#:" + (i + 1).ToString());
                            return;
                        }if (gdrj.Cells[bhm].Value.Equals("Y") && ((gdrj.Cells[bih].Value.Equals("")) || (gdrj.Cells[bih].Value.Equals("0")))) {
                            MessageBox.Show("Invalid Batch# at S#:" + (i + 1).ToString());
                            return;
                        }
                    }
                }
                if (k == 0) { MessageBox.Show("No Item in the Cart.."); return; }
                else
                {
                    if (askB4SavingIm == true)
                    {
                        if (MessageBox.Show("Continue with Saving?", "Stock Transfer", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) { return; }
                    }
                    // When editing, tid is the stored srcId for the typed Ref#. For a new
                    // transfer, tid stays 0 and is sent as @pSrcId.
                    if (sender == btnEditTransfer)
                    {
                        tid = int.Parse(DbModule.getSingleFieldT("transferMaster", "srcId", "entryNo='" + txtEntryNo.Text.Trim().Replace("'", "''") + "'"));
                    }
                    loc = int.Parse(DbModule.getSingleFieldT("locationMaster", "locationId", "location='" + cmbLocationOrTeam.Text.Replace("'", "''") + "'"));
                    c = 1;
                    bool sub = false;
                    string rcvEntryNo = "";
                    // Repeats the whole save while it fails, for up to three attempts. After a
                    // failure, c is increased, and when it becomes 3 the error is shown.
                    while (c <= 3 && sub==false) {
                        // An auto Ref# is fetched again on every attempt, so a retry uses whatever
                        // getEntryNoWithYear returns then. An empty result stops before any write.
                        if (sender == btnAddTransfer && chkAuto.Checked)
                        {
                            txtEntryNo.Text = DbModule.getEntryNoWithYear("TransferNo", DbModule.loginLocationId);
                            if (txtEntryNo.Text.Equals(""))
                            {
                                MessageBox.Show("Transfer Ref# not generated.. [Solution: Type a Ref#, then Remove Tick against Auto]", "Auto Generation Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                        }
                        if (sender == btnAddTransfer && chkAutoReceipt.Checked)
                        {
                            // The receipt series comes from the destination location loc, not the
                            // login location.
                            rcvEntryNo = DbModule.getEntryNoWithYear("StockReceiptNo", loc);
                            if (rcvEntryNo.Equals(""))
                            {
                                MessageBox.Show("Receipt Ref# not generated.. [Solution: Logon to " + cmbLocationOrTeam.Text + ". Check Stock Receipt Ref# appears]", "Auto Generation Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                        }
                        // Every write in this attempt runs on cmdW inside this transaction, so
                        // they are committed or rolled back together.
                        SqlTransaction tran = DbModule.con.BeginTransaction();
                        cmdW.Transaction = tran;
                        try
                        {
                            // An edit first reverses the stock effect of the stored transfer, so
                            // the rows written below replace it instead of adding to it.
                            if (sender == btnEditTransfer)
                            {
                                cmdW.CommandText = "update_stock_on_transfer_remove";
                                cmdW.Parameters.Clear();
                                cmdW.Parameters.Add("@pSrcId", System.Data.SqlDbType.Int).Value = tid;
                                cmdW.Parameters.Add("@pLocationId", System.Data.SqlDbType.Int).Value = DbModule.loginLocationId;
                                cmdW.ExecuteNonQuery();
                            }
                            j = 0;
                            cmdW.CommandText = "add_edit_transferMaster";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pSrcId", System.Data.SqlDbType.Int).Value = tid;
                            cmdW.Parameters.Add("@pEntryNo", System.Data.SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                            cmdW.Parameters.Add("@pToLocationId", System.Data.SqlDbType.SmallInt).Value = loc;
                            cmdW.Parameters.Add("@pTransferDate", System.Data.SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                            cmdW.Parameters.Add("@pAmount", System.Data.SqlDbType.Float).Value = txtTotal.Text.Equals("") ? "0" : txtTotal.Text;
                            cmdW.Parameters.Add("@pLocationId", System.Data.SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                            cmdW.Parameters.Add("@pAccount", System.Data.SqlDbType.TinyInt).Value = 1;
                            cmdW.Parameters.Add("@pLmyUserId", System.Data.SqlDbType.SmallInt).Value = DbModule.loginUserId;
                            cmdW.Parameters.Add("@plmydateId", System.Data.SqlDbType.Int).Value = current;
                            cmdW.Parameters.Add("@pRemarks", System.Data.SqlDbType.VarChar).Value = txtRemarks.Text.Equals("")? "NA" : txtRemarks.Text;
                            // The master procedure returns the srcId, which links the detail rows
                            // written next.
                            tid = int.Parse(cmdW.ExecuteScalar().ToString());
                            mainPgbar.Value = 100;
                            // The parameters are added once and then set by position inside the
                            // loop, so the order of these Add calls must match the indexes used
                            // below. Index 0 (srcId) and index 6 (location) stay fixed for all
                            // rows.
                            cmdW.CommandText = "add_transferSub_edit_itemsBatchStock_edit_itemstock";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pSrcId", System.Data.SqlDbType.Int).Value = tid;
                            cmdW.Parameters.Add("@pItemId", System.Data.SqlDbType.Int);
                            cmdW.Parameters.Add("@pIgId", System.Data.SqlDbType.Int);
                            cmdW.Parameters.Add("@pQuantity", System.Data.SqlDbType.Float);
                            cmdW.Parameters.Add("@pRate", System.Data.SqlDbType.Float);
                            cmdW.Parameters.Add("@pSlNo", System.Data.SqlDbType.Int);
                            cmdW.Parameters.Add("@pLocationId", System.Data.SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                            cmdW.Parameters.Add("@pBatchId", System.Data.SqlDbType.Int);
                            cmdW.Parameters.Add("@pduration", System.Data.SqlDbType.Float);
                            for (i = 0; i < k; i++)
                            {
                                gdrj = g1.Rows[i];
                                j++; 
                                amt = 0;
                                ic_ = int.Parse(gdrj.Cells[ith].Value.ToString());id = int.Parse(gdrj.Cells[igh].Value.ToString());
                                // The quantity sent is the grid quantity times column ruh. For
                                // example, 5 × 12 sends 60. j gives the rows serial numbers 1 to
                                // k.
                                amt = float.Parse(gdrj.Cells[3].Value.ToString()) * float.Parse(gdrj.Cells[ruh].Value.ToString());
                                cmdW.Parameters[1].Value = ic_;
                                cmdW.Parameters[2].Value = id;
                                cmdW.Parameters[3].Value = amt;
                                cmdW.Parameters[4].Value = gdrj.Cells[8].Value.ToString().Equals("") ? "0" : gdrj.Cells[8].Value.ToString();
                                cmdW.Parameters[5].Value = j;
                                cmdW.Parameters[7].Value = gdrj.Cells[bih].Value.ToString().Equals("") ? "0" : gdrj.Cells[bih].Value.ToString();
                                cmdW.Parameters[8].Value = gdrj.Cells[duh].Value.ToString().Equals("") ? "0" : gdrj.Cells[duh].Value.ToString();
                                cmdW.ExecuteNonQuery();                                
                            }
                            // The auto Ref# sequence is advanced inside the same transaction, so a
                            // rolled-back attempt leaves it where it was.
                            if (sender == btnAddTransfer && chkAuto.Checked)
                            {
                                cmdW.CommandText = "update_entryNo_on_locationId";
                                cmdW.Parameters.Clear();
                                cmdW.Parameters.Add("@pFEntry", System.Data.SqlDbType.VarChar).Value = "TransferNo";
                                cmdW.Parameters.Add("@pEntryValue", System.Data.SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                                cmdW.Parameters.Add("@pLocationId", System.Data.SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                                cmdW.ExecuteNonQuery();
                            }
                            // If Commit throws, the catch below sets sub back to false and the
                            // attempt counts as failed.
                            sub = true;
                            tran.Commit();
                            //Final Message
                            mainPgbar.Visible = false;
                            // The receipt handler runs before clearControls, while the form still
                            // holds the saved transfer, and is passed the same sender.
                            if (chkAutoReceipt.Checked)
                            {
                                btnAddReceipt_Click(sender, e);
                            }
                            else
                            {
                                MessageBox.Show("OK");
                                if (y == 1) { btnPrint_Click(sender, e); }
                            }
                            // Resets the form with a new number and returns the buttons to add
                            // mode. The break ends the retry loop.
                            clearControls(true,true);
                            btnAddTransfer.Enabled = true;
                            btnEditTransfer.Enabled = false;
                            btnRemoveTransfer.Enabled = false;
                            break;

                        }
                        catch (Exception ex)
                        {
                            sub = false;
                            // The attempt is undone. A new transfer also resets tid to 0, so the
                            // next attempt posts it as new again.
                            tran.Rollback();
                            if (sender == btnAddTransfer) tid = 0;
                            c++;
                            if (c == 3)
                            {
                                // The exception text is searched for "UQ" to show the
                                // duplicate-Ref# advice instead of the raw message.
                                if (ex.ToString().Contains("UQ"))
                                {
                                    MessageBox.Show("[SOLUTION!] in Settings Page, Change Ref# Sequence.. ", "Duplicate Ref#: " + txtEntryNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                                else
                                {
                                    MessageBox.Show(ex.Message.ToString());
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures from validation and lookups outside the transaction, such as a
                // quantity that float.Parse cannot read.
                mainPgbar.Visible = false;
                MessageBox.Show(ex.Message.ToString());
            }
        }
        /// <summary>
        /// Deletes the transfer whose Ref# is typed, after two confirmations. It reverses the stock
        /// first and then removes the records.
        /// </summary>
        private void btnRemoveTransfer_Click(object sender, EventArgs e)
        {
            int tid = 0;
            SqlDataReader dr=null;
            if (txtEntryNo.Text.Equals(""))
            {
                MessageBox.Show("Invalid Transfer Ref#: " + txtEntryNo.Text, "Invalid Entry!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (MessageBox.Show("Delete Transfer Details?", txtEntryNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (MessageBox.Show("Are you sure?", txtEntryNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        try
                        {
                            cmdR.CommandText = "select_transferMasterDetails_on_entryNo";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pEntryNo", System.Data.SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                            dr = cmdR.ExecuteReader();
                            // tid stays 0 when the Ref# is not found, and nothing is removed.
                            if (dr.Read())
                            {
                                tid = int.Parse(dr["srcId"].ToString());
                            }
                        }
                        catch (Exception) { }
                    }
                    finally
                    {
                        // dr is null if ExecuteReader throws, so Close is called only on a reader.
                        if (dr != null) { dr.Close(); }
                    }
                    if (tid == 0) { MessageBox.Show("Invalid Transfer No"); return; }
                    // The receipt is found through the transfer's row, so it goes first.
                    if (chkAutoReceipt.Checked && tid > 0) btnRemoveReceipt_Click(sender, e);
                    // The stock reversal and the delete share one transaction and the same two
                    // parameters, since Parameters is not cleared between the two commands.
                    SqlTransaction tran = DbModule.con.BeginTransaction();
                    cmdW.Transaction = tran;
                    try
                    {
                        if (tid > 0)
                        {
                            cmdW.CommandText = "update_stock_on_transfer_remove";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pSrcId", System.Data.SqlDbType.Int).Value = tid;
                            cmdW.Parameters.Add("@pLocationId", System.Data.SqlDbType.Int).Value = DbModule.loginLocationId;
                            cmdW.ExecuteNonQuery();
                            cmdW.CommandText = "delete_TransferDetails";
                            cmdW.ExecuteNonQuery();
                        }
                        tran.Commit();
                        // No message is shown here when chkAutoReceipt is checked.
                        if (!chkAutoReceipt.Checked)
                        {
                            MessageBox.Show("Transfer Ref#: " + txtEntryNo.Text.Trim() + " Deleted..");
                        }
                        clearControls(true,true);
                        btnAddTransfer.Enabled = true;
                        btnEditTransfer.Enabled = false;
                        btnRemoveTransfer.Enabled = false;
                    }
                    catch (Exception ex)
                    {
                        // The error is shown first and the transaction is rolled back afterwards,
                        // so nothing from this attempt is kept.
                        MessageBox.Show (ex.Message.ToString());
                        tran.Rollback();
                    }
                }
            }
        }
        /// <summary>
        /// Restores the parent MainForm's status text and caption before closing. When the parent
        /// is missing or not a MainForm, that step is skipped without error.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                ((MainForm)this.ParentForm).statusStrip.Items[4].Text = CModule.softwareBy;
                ((MainForm)this.ParentForm).statusStrip.Items[4].ForeColor = Color.Black;
                ((MainForm)this.ParentForm).Text = DbModule.mainCaption;
            }
            catch (Exception) { }
            try { Close(); }
            catch (Exception) { }
        }
        /// <summary>
        /// Loads a saved transfer into the form. It runs when the Ref# differs from oldEntryNo, or
        /// always when the sender is btnSearchTransfer.
        /// </summary>
        private void btnTransferSearch_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            String srcId = "0", duration="0"; int i = -1;
            SqlDataReader dr=null;
            if ((!txtEntryNo.Text.Equals("") && !oldEntryNo.Equals(txtEntryNo.Text)) || sender == btnSearchTransfer)
            {
                try {
                    // Clears the grid but keeps the typed Ref#, since newEntryNo is false.
                    clearControls(true,false);
                    cmdR.CommandText = "select_transferMasterDetails_on_entryNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEntryNo", System.Data.SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                    dr = cmdR.ExecuteReader();
                    if (dr.Read())
                    {
                        txtTotal.Text = string.Format(fmtStr, dr["total"]);
                        dtpDate.Text = dr["fdate"].ToString();
                        srcId = dr["srcId"].ToString();
                        cmbLocationOrTeam.Text = dr["tolocation"].ToString();
                        cmbLocationOrTeam.Tag = dr["location"].ToString();  //From Location Id
                        txtRemarks.Text = dr["remarks"].ToString().Equals("NA") ? "" : dr["remarks"].ToString();
                    }
                    dr.Close();
                    mainPgbar.Value = 100;
                    // srcId stays "0" when no master row was read. That path shows "Invalid Ref
                    // No" and returns before oldEntryNo is updated.
                    if (!srcId.Equals("0"))
                    {
                        noOfOldItems = 0;
                        cmdR.CommandText = "select_transferSubDetails_on_srcId_locationId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSrcId", System.Data.SqlDbType.Int).Value = srcId;
                        cmdR.Parameters.Add("@pLocationId", System.Data.SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                        // @pDc is 2 when fmtStr is "{0:0.00}" and 3 for any other format.
                        cmdR.Parameters.Add("@pDc", System.Data.SqlDbType.TinyInt).Value = (fmtStr == "{0:0.00}") ? 2 : 3;
                        dr = cmdR.ExecuteReader();
                        DataGridViewRow gdrj;
                        // Detail rows fill g1 in order from row 0. noOfOldItems records how many
                        // rows came from the database.
                        while (dr.Read())
                        {
                            i++; gdrj = g1.Rows[i];
                            noOfOldItems++;
                            gdrj.Cells[0].Value = dr[0].ToString();
                            gdrj.Cells[1].Value = dr["Code"].ToString();
                            gdrj.Cells[2].Value = dr[2].ToString();
                            gdrj.Cells[3].Value = dr["quantity"].ToString();
                            gdrj.Cells[8].Value = dr["Rate"].ToString();
                            gdrj.Cells[6].Value = dr[5].ToString();
                            gdrj.Cells[7].Value = dr[6].ToString();
                            duration = dr["duration"].ToString();
                            gdrj.Cells[duh].Value = duration;if (!duration.Equals("0")) { duration.Equals("1"); }
                            gdrj.Cells[9].Value = dr["item"].ToString();
                            gdrj.Cells[ut].Value = dr["unit"].ToString();
                            gdrj.Cells[am].Value = dr["amount"].ToString();
                            gdrj.Cells[skh].Value = dr["stock"].ToString();
                            gdrj.Cells[igh].Value = dr["igId"].ToString();
                            gdrj.Cells[bih].Value = dr["batchId"].ToString();
                            gdrj.Cells[ith].Value = dr["itemId"].ToString();
                            gdrj.Cells[ruh].Value = dr["ruRatio"].ToString();
                            gdrj.Cells[upn].Value = dr["upn"].ToString();
                            gdrj.Cells[5].Value = dr["catelogCode"].ToString();
                            gdrj.Cells[bhm].Value = dr["bhMust"].ToString();
                            // Loaded rows get 1 in columns rth and xth, while the unused rows
                            // below get 0 from the loop after the catch.
                            gdrj.Cells[rth].Value = 1;
                            gdrj.Cells[xth].Value = 1;
                        }
                        dr.Close();
                        // The form switches to edit mode: add is disabled and edit, remove, print
                        // and export are enabled.
                        btnAddTransfer.Enabled = false;
                        btnEditTransfer.Enabled = true;
                        btnRemoveTransfer.Enabled = true;
                        btnPrint.Enabled = true;
                        btnExcel.Enabled = true;
                        mainPgbar.Visible = false;
                        chkAutoReceipt.Checked = false;chkAutoReceipt.Enabled = true;
                        // A result other than "0" means a receipt row points to this transfer. In
                        // that case the auto-receipt box is locked on and the help label explains
                        // the effect on both locations.
                        string rt = DbModule.getSingleFieldT("receiptMaster", "srcId", "transferSrcId=" + srcId);
                        if (!rt.Equals("0")) { chkAutoReceipt.Checked = true; chkAutoReceipt.Enabled = false;
                        lblAutoReceiptHelp.Text = "This Tranfer received in " + cmbLocationOrTeam.Text+" and" +
                            " Stock Position Changed in both places. " +
                            "  Any modication will affect Stock Position in both places, again.";
                        lblAutoReceiptHelp.Visible = true;
                        lblAutoReceiptHelp.Left = txtEntryNo.Left;
                        }
                    }
                    else { MessageBox.Show("Invalid Ref No"); return; }
                }
                catch (Exception) { if (dr != null && !dr.IsClosed) { dr.Close(); } }
                // Rows after the loaded ones, except the last row, get 0 in columns igh through
                // xth.
                i = noOfOldItems;
                for (; i < g1.RowCount - 1; i++)
                {
                    gdr = g1.Rows[i];
                    for (int q = igh; q <= xth; q++)
                    {
                        gdr.Cells[q].Value = 0;
                    }
                }
            }
            // Remembers the Ref# so the same number does not trigger another load until it
            // changes.
            oldEntryNo = txtEntryNo.Text.Trim();
        }
          
    }
}
