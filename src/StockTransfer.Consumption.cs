/*
 * Loads saved transfer and consumption records into g1 through stored procedures, and saves or
 * deletes consumption entries inside SQL transactions. It also filters the keys typed into a few
 * text boxes. Each search handler reads one master row by entry number, then fills g1 from row 0
 * with the sub-detail rows, counts them in noOfOldItems, and zeroes a range of columns in the rows
 * that follow. The add/edit handler checks the filled rows, then writes the master row, gets its
 * srcId back and writes one sub row per item in the same transaction. cmdR carries the reads and
 * cmdW the writes, and oldEntryNo stops an unchanged entry number from being loaded again.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace School
{
    public partial class StockTransfer : Form
    {
        /// <summary>
        /// Every key press is marked handled, so typing into txtIt has no effect.
        /// </summary>
        private void txtIt_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Hides lblHover and shows lblHelp; this handler never switches them back.
        /// </summary>
        private void txtIc_MouseHover(object sender, EventArgs e)
        {
            this.lblHover.Visible = false;
            this.lblHelp.Visible = true;
        }

        /// <summary>
        /// Enter (char 13) moves focus to txtRt and skips the filter. Any other key may only be a
        /// digit, backspace (char 8) or one '/'. For example, typing "12/5" is accepted, but a
        /// second '/' is swallowed because the text already contains one.
        /// </summary>
        private void txtEy_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(13)){ 
                this.txtRt.Focus(); 
                return;}
            else
            {
                if (!(char.IsDigit(e.KeyChar)) && e.KeyChar != Convert.ToChar(8) && Convert.ToString(e.KeyChar) != ("/")) { e.Handled = true; }
                // Allows at most one typed '/' in txtEy.
                if (this.txtEy.Text.Contains("/") && Convert.ToString(e.KeyChar) == "/") e.Handled = true;
            }
        }

        /// <summary>
        /// Loads a saved transfer for the entry number chosen in cmbTransferEntryNo4Receipt. It
        /// runs when that choice is not the placeholder and differs from oldEntryNo, or whenever
        /// the search button itself is the sender. The master row supplies srcId and locationId,
        /// and these select the sub rows.
        /// </summary>
        private void btnTransferSearch4Receipt_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            // srcId stays "0" if the master query returns no row, and that value decides between
            // loading items and reporting an invalid ref.
            string srcId = "0";
            string duration = "0";
            string locationId = "0";
            // Starts at -1 so the first increment in the read loop targets g1 row 0.
            int row = -1;

            SqlDataReader dr = null;
            if ((!(cmbTransferEntryNo4Receipt.Text.Equals("-Select One-"))
                && !oldEntryNo.Equals(this.cmbTransferEntryNo4Receipt.Text)) || sender == btnTransferSearch4Receipt)
            {
                try
                {
                    clearControls(true, false);
                    cmdR.CommandText = "select_transferMasterDetails_on_entryNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = this.cmbTransferEntryNo4Receipt.Text;
                    dr = cmdR.ExecuteReader();
                    // Only the first master row is read.
                    if (dr.Read())
                    {
                        txtTotal.Text = string.Format(fmtStr, dr["total"]);
                        srcId = dr["srcId"].ToString();
                        locationId = dr["locationId"].ToString();
                        this.cmbLocationOrTeam.Text = dr["location"].ToString();
                        this.cmbLocationOrTeam.Tag = dr["location"].ToString();
                        // A stored "NA" is shown as an empty box; the consumption save path writes
                        // "NA" for empty remarks.
                        this.txtRemarks.Text = (dr["remarks"].ToString().Equals("NA")) ? "" : dr["remarks"].ToString();
                    }
                    // cmdR is reused for the next query, so this reader is closed first; a second
                    // open reader on the same connection would make ExecuteReader throw unless
                    // multiple active result sets are enabled.
                    dr.Close();

                    mainPgbar.Value = 100;
                    if (!(srcId.Equals("0")))
                    {
                        noOfOldItems = 0;
                        cmdR.CommandText = "select_transferSubDetails_on_srcId_locationId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                        cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = locationId;
                        // @pDc is 2 when fmtStr is "{0:0.00}" and 3 for any other format, so the
                        // number of decimals the procedure returns follows the display format.
                        cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr == "{0:0.00}") ? 2 : 3;

                        dr = cmdR.ExecuteReader();
                        // Each result row fills the next g1 row in order. If there are more result
                        // rows than g1 has rows, Rows[row] throws, and the catch below handles it.
                        while (dr.Read())
                        {
                            row++;
                            gdr = g1.Rows[row];
                            // noOfOldItems counts the loaded rows; the zeroing loop after the try
                            // starts from this count.
                            this.noOfOldItems++;
                            gdr.Cells[0].Value = dr[0].ToString();
                            gdr.Cells[1].Value = dr["Code"].ToString();
                            gdr.Cells[2].Value = dr[2].ToString();
                            gdr.Cells[3].Value = dr["quantity"].ToString();
                            gdr.Cells[8].Value = dr["Rate"].ToString();
                            gdr.Cells[6].Value = dr[5].ToString();
                            gdr.Cells[7].Value = dr[6].ToString();
                            duration = dr["duration"].ToString();
                            gdr.Cells[22].Value = duration;
                            if (!(duration.Equals("0"))) duration.Equals("1");
                            gdr.Cells[9].Value = dr["item"].ToString();
                            gdr.Cells[ut].Value = dr["unit"].ToString();
                            gdr.Cells[11].Value = dr["amount"].ToString();
                            gdr.Cells[skh].Value = dr["stock"].ToString();
                            gdr.Cells[14].Value = dr["igId"].ToString();
                            gdr.Cells[15].Value = dr["batchId"].ToString();
                            gdr.Cells[17].Value = dr["itemId"].ToString();
                            gdr.Cells[ruh].Value = dr["ruRatio"].ToString();
                            gdr.Cells[upn].Value = dr["upn"].ToString();
                            gdr.Cells[5].Value = dr["catelogCode"].ToString();
                            gdr.Cells[bhm].Value = dr["bhMust"].ToString();
                            // Loaded rows get 1 in cells 21 and 24, while the rows after them get
                            // 0 in the loop below.
                            gdr.Cells[21].Value = 1;
                            gdr.Cells[24].Value = 1;
                        }
                        dr.Close();

                        // Switches the buttons to edit mode: add is disabled, and edit, remove,
                        // print and Excel are enabled.
                        this.btnAddTransfer.Enabled = false;
                        this.btnEditTransfer.Enabled = true;
                        this.btnRemoveTransfer.Enabled = true;
                        this.btnPrint.Enabled = true;
                        this.btnExcel.Enabled = true;
                        mainPgbar.Visible = false;
                    }
                    else
                    {
                        // Only a click on the search button reports an unknown ref. The return
                        // skips both the zeroing loop and the oldEntryNo update, so the same value
                        // can be searched again.
                        if (sender == btnTransferSearch4Receipt)
                        {
                            MessageBox.Show("Invalid Ref No"); return;
                        }
                    }
                }
                catch (Exception)
                {
                    // Errors are swallowed; the reader is closed so that cmdR can run later
                    // queries.
                    if (dr != null && !dr.IsClosed) dr.Close();
                }
                // Zeroes cells 14 to 24 from the first unused row up to the second-to-last row.
                // Example: with 3 loaded rows and RowCount 10, rows 3 to 8 are zeroed.
                row = this.noOfOldItems;
                while (row < this.g1.RowCount - 1)
                {
                    gdr = g1.Rows[row++];
                    for (Int16 j = 14; j <= 24; j++)
                        gdr.Cells[j].Value = 0;
                }
            }
            
            // Recording the value lets a repeated selection event with the same entry skip the
            // reload.
            oldEntryNo = this.cmbTransferEntryNo4Receipt.Text;
        }

        /// <summary>
        /// Builds cd from the characters of cell 2 in the current row that come before the first
        /// digit, then opens ItemsSearch modally with Tag "tranPage;" + cd. Example: for "AB12", cd
        /// becomes "A" and then "AB", and the loop stops at '1'. If there is no current row or the
        /// cell value is null, the exception is swallowed and no dialog opens.
        /// </summary>
        private void linkLabel1_Click(object sender, EventArgs e)
        {
            string cd = "";
            string txt = "";
            try
            {
                txt = g1.CurrentRow.Cells[2].Value.ToString();
                if (!txt.Equals(""))
                {
                    for (int i = 0; i < txt.Length; i++)
                    {
                        char ch = Convert.ToChar(txt.Substring(i, 1));
                        if (char.IsDigit(ch)) { txt.Substring(i); break; }
                        cd = txt.Substring(0, i + 1);
                    }
                }
                ItemsSearch f = new ItemsSearch();
                f.Tag = "tranPage;" + cd;
                f.ShowDialog();
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Handles both add and edit, told apart by sender. It checks the rows, optionally asks for
        /// confirmation, and then tries the save in a transaction, up to three attempts. The outer
        /// catch swallows any error raised outside the retry loop, such as a failed parse.
        /// </summary>
        private void btnAddConsumption_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            int srcId = 0;
            int len = 0;
            int row = 0;
            int itemId = 0;
            int igId = 0;
            int slNo = 0;
            float txtQuantity = 0;
            float earlierStock = 0;
            string txtRate;
            string[] earlierStockA;
            string batchId;
            string time_stamp = CModule.dateTimeId();

            // When CModule.dateTimeId returns "0", the save stops with a date error before
            // anything is checked.
            if (time_stamp.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            SqlTransaction tranSql;
            try
            {
                // An empty txtEntryNo stops the save before any row is checked.
                if (this.txtEntryNo.Text.Equals(""))
                {
                    MessageBox.Show("Error!!! Destination Location Missing", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                
                row = 0;
                // len counts consecutive rows from the top until it reaches a row whose cell 2 is
                // empty or whose cell 9 text has 3 or fewer characters. Later rows are ignored
                // even if they are filled. Example: rows 0 and 1 filled and row 2 with an empty
                // cell 2 gives len = 2.
                while (row < g1.Rows.Count)
                {
                    gdr = g1.Rows[row];
                    if (gdr.Cells[2].Value.ToString().Equals("") || gdr.Cells[9].Value.ToString().Length <= 3) { break; }
                    len++;
                    row++;
                }
                row = 0;
                while (row < len)
                {
                    gdr = g1.Rows[row];
                    if (!(gdr.Cells[2].Value.ToString().Equals("")))
                    {
                        // txtRate here holds the text of cell 3, with "0" used when the cell is
                        // empty.
                        txtRate = gdr.Cells[3].Value.ToString().Equals("") ? "0" : gdr.Cells[3].Value.ToString();
                        // The required quantity is cell 3 × cell 18, e.g. 2 × 12 = 24.
                        txtQuantity = float.Parse(txtRate) * float.Parse(gdr.Cells[18].Value.ToString());

                        // Cell 12 may hold "a:b"; the stock is then a × the ratio in the ruh cell
                        // + b. Example: "3:5" with ratio 12 gives 41.
                        earlierStockA = gdr.Cells[12].Value.ToString().Split(':');
                        earlierStock = float.Parse(earlierStockA[0]) * float.Parse(gdr.Cells[ruh].Value.ToString());
                        if (earlierStockA.Length > 1) earlierStock += float.Parse(earlierStockA[1]);

                        // && binds tighter than ||, so a zero quantity is always rejected, while a
                        // quantity above stock is rejected only when saleOnNoStock is false.
                        // Example: with stock 41, a quantity of 24 passes and 48 fails.
                        if (float.Parse(txtQuantity.ToString()) == 0 || earlierStock < float.Parse(txtQuantity.ToString()) && !saleOnNoStock)
                        {
                            string vch = " [Stock: " + gdr.Cells[12].Value.ToString() +" "+ gdr.Cells[ut].Value.ToString() + "]";
                            MessageBox.Show("Invalid Quantity/Stock at S#: " + (row + 1).ToString() + vch); return;
                        }
                        // An empty batch cell 6 becomes "NA", which is not allowed for rows whose
                        // bhm cell is "Y".
                        batchId = (gdr.Cells[6].Value.ToString().Equals("")) ? "NA" : gdr.Cells[6].Value.ToString();
                        if (gdr.Cells[bhm].Value.ToString().Equals("Y") && 
                                batchId.Equals("NA"))
                        { MessageBox.Show("Batch# Compulsory for the Item at S#:" + (row + 1).ToString()); return; }
                        // Items flagged "Y" in bhm also need a non-empty, non-zero batch id.
                        if (gdr.Cells[bhm].Value.Equals("Y") && (gdr.Cells[bih].Value.Equals("") || gdr.Cells[bih].Value.Equals("0")))
                        { MessageBox.Show("Invalid Batch# at S#:" + (row + 1).ToString()); return; }
                    }
                    row++;
                }
                // Runs only after the row checks, so a cart with no counted rows reaches this
                // message.
                if (len == 0)
                { MessageBox.Show("No Item in the Cart.."); return; }

                // In edit mode, srcId is looked up from consumptionMaster by the trimmed entry
                // number, with single quotes doubled. A result that is not numeric makes int.Parse
                // throw into the silent outer catch.
                if (sender == btnEditConsumption)
                    srcId = int.Parse(DbModule.getSingleFieldT("consumptionMaster", "srcId", "entryNo='" + this.txtEntryNo.Text.Trim().Replace("'", "''") + "'"));
                // When askB4SavingIm is set, answering No ends the method before any transaction
                // starts.
                if (askB4SavingIm && MessageBox.Show("Continue with Saving?", "Material to Mfg Unit", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

                bool hideAdd = false;
                Int16 sai = 1;
                bool loopEntry = false;

                // sai counts attempts and loopEntry ends the loop after a commit. The loop runs
                // while sai is 1, 2 or 3.
                while (sai <= 3 && !loopEntry)
                {
                    if (sender == btnAddConsumption && chkAuto.Checked)
                    {
                        // With Auto ticked, each attempt fetches the entry number again before its
                        // transaction starts. An empty result stops the save.
                        this.txtEntryNo.Text = DbModule.getEntryNoWithYear("consumptionNo", DbModule.loginLocationId);
                        if (this.txtEntryNo.Text.Equals(""))
                        {
                            MessageBox.Show("Ref# not generated.. [Solution: Type a Ref#, then Remove Tick against Auto]", "Auto Generation Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    // Each attempt has its own transaction, which cmdW must be bound to before any
                    // command runs.
                    tranSql = DbModule.con.BeginTransaction();
                    cmdW.Transaction = tranSql;

                    try
                    {
                        // Edit first reverses the stored stock of the old entry in the same
                        // transaction, so a later failure also rolls back that reversal.
                        if (sender == btnEditConsumption)
                        {
                            cmdW.CommandText = "update_stock_on_consumption_remove";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                            cmdW.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                            cmdW.ExecuteNonQuery();
                        }
                        slNo = 0;
                        cmdW.CommandText = "add_edit_consumptionMaster";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                        cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = this.txtEntryNo.Text.Trim();
                        cmdW.Parameters.Add("@pTransferDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                        cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = (txtTotal.Text.Equals("")) ? "0" : this.txtTotal.Text;
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                        cmdW.Parameters.Add("@pAccount", SqlDbType.TinyInt).Value = 1;
                        cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                        cmdW.Parameters.Add("@plmydateId", SqlDbType.Int).Value = time_stamp;
                        cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = (this.txtRemarks.Text.Equals("")) ? "NA" : this.txtRemarks.Text;

                        // ExecuteScalar returns the master srcId, and every sub row below is
                        // written under it.
                        srcId = int.Parse(cmdW.ExecuteScalar().ToString());

                        mainPgbar.Value = 100;
                        cmdW.CommandText = "add_consumptionSub_edit_itemsBatchStock_edit_itemstock";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                        // The parameters are added once, in a fixed order, and the loop sets them
                        // by index: 0 srcId, 1 itemId, 2 igId, 3 quantity, 4 rate, 5 slNo, 6
                        // location, 7 batch, 8 duration. Reordering these Add calls would break
                        // the index assignments.
                        cmdW.Parameters.Add("@pItemId", SqlDbType.Int);
                        cmdW.Parameters.Add("@pIgId", SqlDbType.Int);
                        cmdW.Parameters.Add("@pQuantity", SqlDbType.Float);
                        cmdW.Parameters.Add("@pRate", SqlDbType.Float);
                        cmdW.Parameters.Add("@pSlNo", SqlDbType.Int);
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                        cmdW.Parameters.Add("@pBatchId", SqlDbType.Int);
                        cmdW.Parameters.Add("@pduration", SqlDbType.Float);

                        row = 0;
                        while (row < len)
                        {
                            gdr = g1.Rows[row];
                            // Serial numbers start at 1 for the first row and go up by one for
                            // each row written.
                            slNo++;
                            txtQuantity = 0;
                            itemId = int.Parse(gdr.Cells[ith].Value.ToString());
                            igId = int.Parse(gdr.Cells[igh].Value.ToString());
                            // The saved quantity is cell 3 × the ruh cell, e.g. 2 × 12 = 24.
                            txtQuantity = float.Parse(gdr.Cells[3].Value.ToString()) * float.Parse(gdr.Cells[ruh].Value.ToString());

                            cmdW.Parameters[1].Value = itemId;
                            cmdW.Parameters[2].Value = igId;
                            cmdW.Parameters[3].Value = txtQuantity;
                            cmdW.Parameters[4].Value = gdr.Cells[8].Value.ToString().Equals("") ? "0" : gdr.Cells[8].Value.ToString();
                            cmdW.Parameters[5].Value = slNo;

                            // Index 7 gets "0" when the bih cell is empty; otherwise it gets the
                            // text of cell 15.
                            cmdW.Parameters[7].Value = gdr.Cells[bih].Value.ToString().Equals("") ? "0" : gdr.Cells[15].Value.ToString();
                            cmdW.Parameters[8].Value = gdr.Cells[22].Value.ToString().Equals("") ? "0" : gdr.Cells[22].Value.ToString();
                            cmdW.ExecuteNonQuery();

                            row++;
                        }
                        // The auto-number counter is updated inside the transaction after all rows
                        // are written, so it advances only together with a successful save.
                        if (sender == btnAddConsumption && chkAuto.Checked)
                        {
                            cmdW.CommandText = "update_entryNo_on_locationId";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar).Value = "consumptionNo";
                            cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar).Value = this.txtEntryNo.Text.Trim();
                            cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                            cmdW.ExecuteNonQuery();
                        }

                        loopEntry = true;
                        // After the commit the form is cleared and the buttons go back to add
                        // mode. The return leaves the retry loop.
                        tranSql.Commit();
                        mainPgbar.Visible = false;
                        MessageBox.Show("OK");
                        if (hideAdd == true)
                        {
                            this.btnPrint_Click(sender, e);
                        }
                        this.clearControls(true, true);
                        this.btnAddConsumption.Enabled = true;
                        this.btnEditConsumption.Enabled = false;
                        this.btnRemoveConsumption.Enabled = false;
                        return;
                    }
                    #region Exceptions
                    catch (System.Exception ex)
                    {
                        // The rollback undoes this attempt. In add mode srcId goes back to 0 so
                        // the next attempt starts again from 0, while edit keeps the looked-up
                        // srcId.
                        loopEntry = false;
                        tranSql.Rollback();
                        if (sender != btnEditConsumption) srcId = 0;
                        sai++;
                        // sai reaches 3 after the second failed attempt, so that is when the
                        // message appears; a third failure ends the loop with no message.
                        // Exception text containing "UQ" shows the duplicate-ref advice.
                        if (sai == 3)
                        {
                            if (ex.ToString().Contains("UQ"))
                            {
                                MessageBox.Show("[SOLUTION!] in Settings Page, Change Ref# Sequence.. ", "Duplicate Ref#: " + txtEntryNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else { MessageBox.Show(ex.Message.ToString()); }
                        }
                    } 
                    #endregion
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Loads a saved consumption by txtEntryNo in the same way as the transfer search. It also
        /// sets dtpDate, reads sub rows for loginLocationId, and reports an unknown ref whatever
        /// the sender.
        /// </summary>
        private void btnConsumptionSearch_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            string srcId = "0";
            string duration = "0";
            int row = -1;

            SqlDataReader dr = null;
            if ((!(this.txtEntryNo.Text.Equals("")) 
                && !oldEntryNo.Equals(this.txtEntryNo.Text)) || sender == btnConsumptionSearch)
            {
                try
                {
                    clearControls(true, false);
                    cmdR.CommandText = "select_consumptionMasterDetails_on_entryNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = this.txtEntryNo.Text.Trim();
                    dr = cmdR.ExecuteReader();
                    if (dr.Read())
                    {
                        txtTotal.Text = string.Format(fmtStr, dr["total"]);
                        // The date picker is set from the text form of "fdate".
                        this.dtpDate.Text = dr["fdate"].ToString();
                        srcId = dr["srcId"].ToString();
                        // Only the Tag of cmbLocationOrTeam is set here; its Text is left as it
                        // was after clearControls.
                        this.cmbLocationOrTeam.Tag = dr["location"].ToString();
                        this.txtRemarks.Text = (dr["remarks"].ToString().Equals("NA")) ? "" : dr["remarks"].ToString();
                    }
                    dr.Close();
                    
                    mainPgbar.Value = 100;
                    if (!(srcId.Equals("0")))
                    {
                        noOfOldItems = 0;
                        cmdR.CommandText = "select_consumptionSubDetails_on_srcId_locationId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                        cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                        // Same decimal rule as the transfer search: 2 for "{0:0.00}", otherwise 3.
                        cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr == "{0:0.00}") ? 2 : 3;

                        dr = cmdR.ExecuteReader();
                        while (dr.Read())
                        {
                            row++;
                            gdr = g1.Rows[row];
                            this.noOfOldItems++;
                            gdr.Cells[0].Value = dr[0].ToString();
                            gdr.Cells[1].Value = dr["Code"].ToString();
                            gdr.Cells[2].Value = dr[2].ToString();
                            gdr.Cells[3].Value = dr["quantity"].ToString();
                            gdr.Cells[8].Value = dr["Rate"].ToString();
                            gdr.Cells[6].Value = dr[5].ToString();
                            gdr.Cells[7].Value = dr[6].ToString();
                            duration = dr["duration"].ToString();
                            gdr.Cells[22].Value = duration;
                            if (!(duration.Equals("0"))) duration.Equals("1");
                            gdr.Cells[9].Value = dr["item"].ToString();
                            gdr.Cells[ut].Value = dr["unit"].ToString();
                            gdr.Cells[11].Value = dr["amount"].ToString();
                            gdr.Cells[skh].Value = dr["stock"].ToString();
                            gdr.Cells[14].Value = dr["igId"].ToString();
                            gdr.Cells[15].Value = dr["batchId"].ToString();
                            gdr.Cells[17].Value = dr["itemId"].ToString();
                            gdr.Cells[ruh].Value = dr["ruRatio"].ToString();
                            gdr.Cells[upn].Value = dr["upn"].ToString();
                            gdr.Cells[5].Value = dr["catelogCode"].ToString();
                            gdr.Cells[bhm].Value = dr["bhMust"].ToString();
                            gdr.Cells[21].Value = 1;
                            gdr.Cells[24].Value = 1;
                        }
                        dr.Close();

                        this.btnAddConsumption.Enabled = false;
                        this.btnEditConsumption.Enabled = true;
                        this.btnRemoveConsumption.Enabled = true;
                        this.btnPrint.Enabled = true;
                        this.btnExcel.Enabled = true;
                        mainPgbar.Visible = false;
                    }
                    else
                    {
                        // The return skips the zeroing loop and the oldEntryNo update.
                        MessageBox.Show("Invalid Ref No");
                        return;

                    }
                }
                catch (Exception)
                {
                    if (dr != null && !dr.IsClosed) dr.Close();
                }
                // Rows after the loaded ones have columns igh through xth, inclusive, set to 0, up
                // to but not including the last row.
                row = noOfOldItems;
                while (row < this.g1.RowCount - 1)
                {
                    gdr = g1.Rows[row++];
                    for (Int16 j = igh; j <= xth; j++)
                        gdr.Cells[j].Value = 0;
                }
            }

            // The trimmed entry number is stored for the change check at the start of the next
            // call.
            oldEntryNo = this.txtEntryNo.Text.Trim();
        }

        /// <summary>
        /// After two Yes confirmations, looks up srcId for the trimmed entry number. Then, in one
        /// transaction, it reverses stock and deletes the details, and it clears the form once the
        /// commit succeeds.
        /// </summary>
        private void btnRemoveConsumption_Click(object sender, EventArgs e)
        {
            int srcId = 0;

            SqlDataReader dr = null;

            if (txtEntryNo.Text.Equals(""))
            { MessageBox.Show("Invalid Consumption Ref#: " + txtEntryNo.Text, "Invalid Entry!", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }


            if (MessageBox.Show("Delete Consumption Details?", txtEntryNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (MessageBox.Show("Are you sure?", txtEntryNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        cmdR.CommandText = "select_consumptionMasterDetails_on_entryNo";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = this.txtEntryNo.Text.Trim();
                        dr = cmdR.ExecuteReader();
                        if (dr.Read())
                        {
                            srcId = int.Parse(dr["srcId"].ToString());
                        }
                    }
                    catch (System.Exception) { }
                    finally { if (dr != null) dr.Close(); }
                    // If no matching row is found, or srcId is 0, nothing is removed.
                    if (srcId == 0) { MessageBox.Show("Invalid Consumption Ref No"); return; }

                    SqlTransaction tranSql1 = DbModule.con.BeginTransaction();
                    cmdW.Transaction = tranSql1;

                    try
                    {
                        // srcId is positive here only when the lookup returned a real id; a value
                        // of 0 has already returned.
                        if (srcId > 0)
                        {
                            cmdW.CommandText = "update_stock_on_consumption_remove";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                            cmdW.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                            cmdW.ExecuteNonQuery();
                            // delete_consumptionDetails runs with the @pSrcId and @pLocationId
                            // parameters left on cmdW, because Parameters is not cleared between
                            // the two commands.
                            cmdW.CommandText = "delete_consumptionDetails";
                            cmdW.ExecuteNonQuery();
                        }

                        tranSql1.Commit();
                        MessageBox.Show("Consumption No:" + txtEntryNo.Text.Trim() + " Deleted");
                        this.clearControls(true, true);
                        this.btnAddConsumption.Enabled = true;
                        this.btnEditConsumption.Enabled = false;
                        this.btnRemoveConsumption.Enabled = false;
                    }
                    catch (System.Exception ex) { MessageBox.Show(ex.Message.ToString()); tranSql1.Rollback(); }
                }
            }
        }
    }
}
