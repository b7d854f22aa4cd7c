/*
 * Handles the item-entry line of the stock transfer form. Typed codes, names or batch numbers are
 * looked up through prepared SQL commands, and the results fill the entry text boxes and the
 * current row of g1. In batch mode, Enter in txtIc reads the batch straight into the row. In the
 * other modes, fillItemDetails lists the matches in lvwDetails, and a click or key press there
 * copies the chosen match into the row. Leaving the code box or a list refreshes the row from the
 * code, checks for duplicates or removes an empty row. The shared listViewActive flag is raised
 * while focus moves into a list, so a text box's Leave handler skips that refresh.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Drawing.Imaging;
using System.Drawing.Printing;

namespace School
{
    public partial class StockTransfer : Form
    {
        /// <summary>
        /// Reacts to keys in the item code box. Enter with text runs either a direct batch lookup
        /// into the current row or a match search shown in lvwDetails, depending on the option
        /// buttons. Any other key only passes through the character filter at the end.
        /// </summary>
        private void txtIc_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The numeric strings start as "0" so that float.Parse succeeds when a box is empty.
            // tax and dis are never reassigned here, so they add and subtract zero.
            SqlDataReader r = null; string unit = ""; string rate = "0"; float mrp = 0; 
            string qty = "0", dis = "0", tax = "0", wrate = "0";

            try
            {
                if (e.KeyChar == (char)Keys.Enter)
                {
                    if (!txtIc.Text.Equals(""))
                    {
                        if (optBatchNo2Product.Checked)
                        {
                            // The typed text is sent as the batch parameter. Each returned row is
                            // written over the same current row, so when several rows come back
                            // the last one read is what remains.
                            cmdBh2Item.Parameters[0].Value = txtIc.Text;
                            r = cmdBh2Item.ExecuteReader();
                            while (r.Read())
                            {
                                unit = r["pUnit"].ToString();
                                rate = r["wrate"].ToString(); wrate = r["mwp"].ToString();                                
                                txtIc.Text = r["itemCode"].ToString();
                                txtCy.Text = r["cyCode"].ToString();
                                txtIt.Text = r["item"].ToString();
                                g1.CurrentRow.Cells[ruh].Value = r["ruRatio"].ToString();
                                txtRt.Text = rate;
                                txtUt.Text = unit;
                                txtCc.Text = r["catelogCode"].ToString();
                                g1.CurrentRow.Cells[2].Value = txtIc.Text;
                                g1.CurrentRow.Cells[ich].Value = txtIc.Text; 
                                g1.CurrentRow.Cells[1].Value = txtCy.Text;
                                g1.CurrentRow.Cells[ith].Value = r["itemId"].ToString();
                                g1.CurrentRow.Cells[igh].Value = r["igId"].ToString();
                                g1.CurrentRow.Cells[9].Value = txtIt.Text;
                                g1.CurrentRow.Cells[8].Value = txtRt.Text;
                                g1.CurrentRow.Cells[ut].Value = txtUt.Text;
                                g1.CurrentRow.Cells[skh].Value = r["stockA"].ToString();
                                g1.CurrentRow.Cells[bhm].Value = r["bhMust"].ToString();
                                txtBh.Text = r["batchNo"].ToString(); 
                                txtEy.Text = r["expiry"].ToString();
                                // The batch number goes into both cell 6 and cell 16. txtBh_Leave
                                // compares cell 16 with txtBh and only looks the batch id up again
                                // when they differ, so keeping them equal avoids a repeat lookup.
                                g1.CurrentRow.Cells[6].Value = txtBh.Text; g1.CurrentRow.Cells[16].Value = txtBh.Text;
                                g1.CurrentRow.Cells[7].Value = txtEy.Text;
                                g1.CurrentRow.Cells[bih].Value = r["batchId"].ToString(); 
                                // Empty rate or quantity counts as zero. For example, rate "12.5"
                                // and quantity "4" give 50, formatted by fmtStr into txtAm and the
                                // amount cell; an empty quantity gives 0.
                                rate = txtRt.Text.Equals("") ? "0" : txtRt.Text; qty = txtQy.Text.Equals("") ? "0" : txtQy.Text; 
                                mrp = (float.Parse(rate) * float.Parse(qty));                                
                                mrp = mrp + float.Parse(tax) - float.Parse(dis);
                                txtAm.Text = string.Format(fmtStr,mrp);
                                g1.CurrentRow.Cells[am].Value = txtAm.Text;
                            }
                            r.Close();
                            // The flag is raised before focus moves to txtQy, so txtIc_Leave does
                            // not rerun fillColumnsFindDuplicateAndDeleteEmptyRows over the values
                            // just loaded. Unlike the other branch, the flag is left true here.
                            listViewActive = true;
                            txtQy.Focus();
                            // Passing true makes findTotals sum the amounts already stored in each
                            // row instead of recomputing them from rate and quantity.
                            findTotals(true);
                            oldItemCode = txtIc.Text;
                        }
                        else // if optItemCode2Product
                        {
                            // The flag is true only while focus moves into the list, so
                            // txtIc_Leave skips its refresh during that move; later leaves work
                            // normally again.
                            fillItemDetails(txtIc.Text, true, txtCy.Text);
                            listViewActive = true;
                            lvwDetails.Focus();
                            listViewActive = false;
                        }

                    }
                }
                else
                    if (!char.IsLetter(e.KeyChar) && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))                    
                    { if(optBatchNo2Product.Checked && (e.KeyChar.Equals('/') || e.KeyChar.Equals('-'))){ e.Handled = false; } else e.Handled = true; }                                      
                else e.Handled = false;
            }
            catch (Exception ex) { if (r != null && !r.IsClosed) r.Close(); MessageBox.Show(ex.Message.ToString()); }
        }

        /// <summary>
        /// Runs the search chosen by the option buttons and lists every match in lvwDetails, one
        /// row per result. In item-code mode the text is split at its first digit: "AB123" gives
        /// prefix "AB" and number "123" for cmdIc, while "ABC" has no digits, keeps number "0" and
        /// goes to cmdCc with the cyCode argument.
        /// </summary>
        private void fillItemDetails(string cellData, bool fromItemCode, string cyCode)
        {
            string itemCode = ""; string parValue = "0"; int i; char chr; SqlDataReader r = null; string uStr = ""; 
            System.Globalization.TextInfo ti = null;
            try
            {
                if (optItemCode2Product.Checked)
                {                    
                    // itemCode grows by one character per letter until the first digit, and
                    // parValue takes the rest of the string from that digit. For "12", itemCode
                    // stays "" and parValue is "12".
                    for (i = 0; i < cellData.Length; i++)
                    {
                        chr = System.Convert.ToChar(cellData.Substring(i, 1));
                        if (Char.IsDigit(chr)) { parValue = cellData.Substring(i); break; }
                        itemCode = cellData.Substring(0, i + 1);
                    }
                    if (parValue != "0")
                    {
                        cmdIc.Parameters[0].Value = itemCode;
                        cmdIc.Parameters[1].Value = parValue;
                        r = cmdIc.ExecuteReader();
                    }
                    else
                    {
                        cmdCc.Parameters[0].Value = cyCode;
                        cmdCc.Parameters[1].Value = itemCode;
                        r = cmdCc.ExecuteReader();
                    }
                }
                else if (optMic2Product.Checked)
                {
                    cmdCgc.Parameters[0].Value = cellData;
                    r = cmdCgc.ExecuteReader();
                }
                else if (optName2Product.Checked)
                {
                    cmdItem.Parameters[0].Value = cellData;
                    r = cmdItem.ExecuteReader();
                }
                // i is the index of the last item added, so its sub-items are attached to the item
                // just created.
                i = -1;
                lvwDetails.Items.Clear();
                while (r.Read())
                {
                    i++;
                    // Names are lowered and then title-cased with the en-US rules, so "ASPIRIN
                    // TAB" is shown as "Aspirin Tab".
                    ti = new System.Globalization.CultureInfo("en-us", false).TextInfo;
                    uStr = "";
                    // A ratio other than 1 or the value of skh is appended to the unit. For
                    // example, ratio 10 with unit "STRIP" shows "Strip/10".
                    if (int.Parse(r["ruRatio"].ToString()) != 1 && int.Parse(r["ruRatio"].ToString()) != skh)
                        uStr = "/" + r["ruRatio"].ToString();
                    // The sub-item order is a contract with lvwDetails_KeyPress, which reads by
                    // position: 1 cyCode, 2 ItemId, 3 IgId, 4 Item, 5 ruRatio, 7 rate, 8 unit
                    // text. Adding or reordering columns here shifts those reads.
                    lvwDetails.Items.Add(r["itemCode"].ToString());
                    lvwDetails.Items[i].SubItems.Add(r["cyCode"].ToString());
                    lvwDetails.Items[i].SubItems.Add(r["ItemId"].ToString());
                    lvwDetails.Items[i].SubItems.Add(r["IgId"].ToString());
                    lvwDetails.Items[i].SubItems.Add(ti.ToTitleCase(ti.ToLower(r["Item"].ToString())));
                    lvwDetails.Items[i].SubItems.Add(r["ruRatio"].ToString());
                    lvwDetails.Items[i].SubItems.Add(r["makerCode"].ToString());
                    lvwDetails.Items[i].SubItems.Add(r["rate"].ToString());
                    lvwDetails.Items[i].SubItems.Add(ti.ToTitleCase(ti.ToLower(r["pUnit"].ToString())) + uStr);//unit
                    lvwDetails.Items[i].SubItems.Add(r["makerId"].ToString());
                    lvwDetails.Items[i].SubItems.Add(r["catelogCode"].ToString());
                    lvwDetails.Items[i].SubItems.Add(r["stock"].ToString());
                    lvwDetails.Items[i].SubItems.Add(r["bhMust"].ToString());
                    lvwDetails.Items[i].SubItems.Add(r["pUnit"].ToString());
                    lvwDetails.Items[i].SubItems.Add(r["shelflocation"].ToString());
                    lvwDetails.Items[i].SubItems.Add(r["mrp"].ToString());
                    lvwDetails.Items[i].SubItems.Add(r["pr"].ToString());
                    lvwDetails.Items[i].SubItems.Add(r["landingCost"].ToString());
                    lvwDetails.Items[i].SubItems.Add(r["salesTax"].ToString());
                }
                r.Close();                
                lvwDetails.Visible = true;
                
            }
            catch (Exception ex)
            {
                if (r != null && !r.IsClosed) r.Close();
                // This conversion error occurs when text lands in an integer parameter. The
                // message names the code type shown in lblCc instead of showing the raw exception.
                if (ex.ToString().Contains("Failed to convert parameter value from a String to a Int32"))
                {
                    string chk = "Incorrect Item Code/Code Selected, but "+lblCc.Text+" given..";
                    MessageBox.Show(chk, "Code Vs "+lblCc.Text+" Selection Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                    MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Replays the key handler with a dummy 'z' key. lvwDetails_KeyPress ignores which key
        /// arrived, so a click and any key press both pick the selected match.
        /// </summary>
        private void lvwDetails_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                lvwDetails_KeyPress(sender,new KeyPressEventArgs('z'));
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Copies the selected match into the entry boxes and into the current row of g1 by the
        /// fixed sub-item positions set in fillItemDetails. With nothing selected, SelectedItems[0]
        /// throws and the empty catch ignores it. Focus still moves to txtQy because that call sits
        /// outside the try.
        /// </summary>
        private void lvwDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {                    
                txtIc.Text = lvwDetails.SelectedItems[0].Text; 
                txtCy.Text = lvwDetails.SelectedItems[0].SubItems[1].Text;
                txtIt.Text = lvwDetails.SelectedItems[0].SubItems[4].Text;
                txtRt.Text = lvwDetails.SelectedItems[0].SubItems[7].Text; 
                txtUt.Text = lvwDetails.SelectedItems[0].SubItems[8].Text;
                txtCc.Text = lvwDetails.SelectedItems[0].SubItems[ut].Text;
                g1.CurrentRow.Cells[2].Value = txtIc.Text; 
                g1.CurrentRow.Cells[ich].Value = txtIc.Text; 
                g1.CurrentRow.Cells[1].Value = txtCy.Text; 
                g1.CurrentRow.Cells[ith].Value = lvwDetails.SelectedItems[0].SubItems[2].Text; 
                g1.CurrentRow.Cells[igh].Value = lvwDetails.SelectedItems[0].SubItems[3].Text;
                g1.CurrentRow.Cells[9].Value = txtIt.Text;
                g1.CurrentRow.Cells[ruh].Value = lvwDetails.SelectedItems[0].SubItems[5].Text;
                g1.CurrentRow.Cells[8].Value = txtRt.Text; 
                g1.CurrentRow.Cells[ut].Value = txtUt.Text;
                g1.CurrentRow.Cells[5].Value = txtCc.Text;
                g1.CurrentRow.Cells[skh].Value = lvwDetails.SelectedItems[0].SubItems[am].Text;
                g1.CurrentRow.Cells[bhm].Value = lvwDetails.SelectedItems[0].SubItems[skh].Text;
            }
            catch (Exception ex)
            { }
            txtQy.Focus();
        }

        /// <summary>
        /// Refreshes the row from the typed code only when no list is taking focus; oldItemCode is
        /// updated in both cases.
        /// </summary>
        private void txtIc_Leave(object sender, EventArgs e)
        {
            if(!listViewActive)
            fillColumnsFindDuplicateAndDeleteEmptyRows(txtIc.Text);
            oldItemCode = txtIc.Text;
        }

        /// <summary>
        /// Clears and hides the match list, then refreshes the row from whatever code txtIc now
        /// holds, which a selection may just have set.
        /// </summary>
        private void lvwDetails_Leave(object sender, EventArgs e)
        {
            try
            {
                lvwDetails.Items.Clear();
                lvwDetails.Visible = false;
                fillColumnsFindDuplicateAndDeleteEmptyRows(txtIc.Text);
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Works in three stages. It splits the code at its first digit as fillItemDetails does,
        /// fills the current row from cmdIc when both parts exist, then either checks the grid for
        /// a duplicate code or, for an empty code, removes the current row and renumbers the rest.
        /// </summary>
        private void fillColumnsFindDuplicateAndDeleteEmptyRows(string cellData)
        {
            int dcount = 0; int i; SqlDataReader r = null; string itemCode = ""; string parValue = "0";
            try
            {
                if (cellData != "")
                {
                    for (i = 0; i < cellData.Length; i++)
                    {
                        char chr = System.Convert.ToChar(cellData.Substring(i, 1));
                        if (Char.IsDigit(chr)) { parValue = cellData.Substring(i); break; }
                        itemCode = cellData.Substring(0, i + 1);
                    }
                }
            }
            catch (Exception ex) { }

            // Only codes with a letter prefix and a digit part are looked up. A digits-only code
            // such as "123" has an empty prefix and skips straight to the duplicate check.
            if (itemCode != "" && parValue != "0")
            {
            try
            {                
                cmdIc.Parameters[0].Value = itemCode;
                cmdIc.Parameters[1].Value = parValue;
                r = cmdIc.ExecuteReader();
                // Only the first returned row is used.
                if (r.Read())
                {
                    g1.CurrentRow.Cells[1].Value = r["cyCode"].ToString();                     
                    g1.CurrentRow.Cells[9].Value = r["item"].ToString();
                    g1.CurrentRow.Cells[ut].Value = r["pUnit"].ToString();
                    g1.CurrentRow.Cells[upn].Value = r["pUpn"].ToString();
                    g1.CurrentRow.Cells[5].Value = r["catelogCode"].ToString();
                    // The rate is filled from pr only when the cell at rth holds "0"; otherwise
                    // the rate already in the row is kept.
                    if (g1.CurrentRow.Cells[rth].Value.ToString() == "0") { g1.CurrentRow.Cells[8].Value = string.Format(fmtStr,r["pr"].ToString()); txtRt.Text = r["pr"].ToString(); }
                    // A null stock value is shown as "0" instead of an empty cell.
                    if (r["stock"] != DBNull.Value)
                    {
                        g1.CurrentRow.Cells[skh].Value = r["stock"].ToString();
                    }
                    else
                    {
                        g1.CurrentRow.Cells[skh].Value = "0";
                    }
                    g1.CurrentRow.Cells[igh].Value = r["igId"].ToString();
                    g1.CurrentRow.Cells[ith].Value = r["itemId"].ToString();
                    g1.CurrentRow.Cells[ruh].Value = r["ruRatio"].ToString();
                    g1.CurrentRow.Cells[bhm].Value = r["bhMust"].ToString();
                    txtIt.Text = r["item"].ToString();
                    txtCy.Text = r["cyCode"].ToString();
                    txtUt.Text = r["pUnit"].ToString();
                }
                r.Close();
            }
            catch (Exception ex)
            { }
            finally { if (r != null) r.Close(); }// also close reader here
            }
            try
            {
                if (cellData != "")
                {
                    // Scans rows from the top and stops at the first row with an empty code. For
                    // example, codes "AB1", "AB2", "AB1" with cellData "AB1" count a match at
                    // index 0 and again at index 2. That shows "Duplicate Entry at S#3" and
                    // removes the current row.
                    for (i = 0; i < (g1.RowCount - 1); i++)
                    {
                        gdr = g1.Rows[i];
                        if (gdr.Cells[2].Value.ToString() != "")
                        {
                            if (gdr.Cells[2].Value.ToString() == cellData) { dcount = dcount + 1; }
                            if (dcount > 1)
                            {
                                MessageBox.Show("Duplicate Entry at S#" + (i + 1));
                                g1.Rows.Remove(g1.CurrentRow); break;
                            }
                        }
                        else { break; }
                    }
                }
                else
                {
                    // An emptied code removes the current row. The loop then renumbers column 0 as
                    // 1, 2, 3… for rows that have a code and blanks it for rows without one,
                    // leaving the last row untouched.
                    g1.Rows.Remove(g1.CurrentRow);
                    for (i = 0; i <= g1.RowCount - 2; i++)
                    {
                        if (g1.Rows[i].Cells[2].Value.ToString().Length > 0) { g1.Rows[i].Cells[0].Value = ((i + 1)).ToString(); }
                        else { g1.Rows[i].Cells[0].Value = ""; }
                    }
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Any key clears the batch list first. Enter lists the batches of the row's item, and only
        /// when both the item id and group id in the row are positive. The date parameter is a date
        /// one year back in dd-MM-yyyy form when chkExpired is checked; otherwise it is the long
        /// date from dtpDate.
        /// </summary>
        private void txtBh_KeyPress(object sender, KeyPressEventArgs e)
        {
            SqlDataReader r = null; int i = -1; lvwBatchNos.Items.Clear();
            if (e.KeyChar == (char)Keys.Enter)
            {
                try
                {
                    if (int.Parse(g1.CurrentRow.Cells[ith].Value.ToString()) > 0 && int.Parse(g1.CurrentRow.Cells[igh].Value.ToString()) > 0)
                    {
                        cmdBhNos.Parameters[0].Value = g1.CurrentRow.Cells[ith].Value.ToString();
                        cmdBhNos.Parameters[1].Value = g1.CurrentRow.Cells[igh].Value.ToString();
                         cmdBhNos.Parameters[3].Value = chkExpired.Checked ? System.DateTime.Today.AddYears(-1).ToString("dd-MM-yyyy") : dtpDate.Value.ToLongDateString(); 
                        
                        r = cmdBhNos.ExecuteReader();
                        // lvwBatchNos_KeyPress reads expiry at position 1, stock at 3 and batch id
                        // at 5, so this order must stay in step with it.
                        while (r.Read())
                        {
                            i++;
                            lvwBatchNos.Items.Add(r["batchNo"].ToString());
                            lvwBatchNos.Items[i].SubItems.Add(r["expiry"].ToString());
                            lvwBatchNos.Items[i].SubItems.Add(r["mrp"].ToString());
                            lvwBatchNos.Items[i].SubItems.Add(r["stockA"].ToString());
                            lvwBatchNos.Items[i].SubItems.Add(r["discountR"].ToString());
                            lvwBatchNos.Items[i].SubItems.Add(r["batchId"].ToString());
                            lvwBatchNos.Items[i].SubItems.Add(r["code"].ToString());
                        }
                        r.Close();
                        lvwBatchNos.Visible = true; 
                        // The flag covers the focus move, so txtBh_Leave skips its batch id lookup
                        // while the list takes focus.
                        listViewActive = true;
                        lvwBatchNos.Focus();
                        listViewActive = false;
                    }
                        
                }
                catch (Exception ex)
                { }
            }
        }

        /// <summary>
        /// Replays the key handler with a dummy key so a click selects the batch the same way a key
        /// press does.
        /// </summary>
        private void lvwBatchNos_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                lvwBatchNos_KeyPress(sender,new KeyPressEventArgs('z'));
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Copies the chosen batch, expiry, stock and batch id into the row. Writing cell 16 too
        /// keeps it equal to txtBh, so txtBh_Leave sees no change and does not look the id up
        /// again.
        /// </summary>
        private void lvwBatchNos_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                txtBh.Text = lvwBatchNos.SelectedItems[0].Text; 
                txtEy.Text = lvwBatchNos.SelectedItems[0].SubItems[1].Text; 
                g1.CurrentRow.Cells[6].Value = txtBh.Text; g1.CurrentRow.Cells[16].Value = txtBh.Text;
                g1.CurrentRow.Cells[7].Value = txtEy.Text;
                g1.CurrentRow.Cells[skh].Value = lvwBatchNos.SelectedItems[0].SubItems[3].Text;
                g1.CurrentRow.Cells[bih].Value = lvwBatchNos.SelectedItems[0].SubItems[5].Text;
                txtEy.Focus();
            }
            catch (Exception ex)
            { }
        }
        
        /// <summary>
        /// Empties and hides the batch list when focus leaves it.
        /// </summary>
        private void lvwBatchNos_Leave(object sender, EventArgs e)
        {
            try
            {
                lvwBatchNos.Items.Clear();
                lvwBatchNos.Visible = false;
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// When the typed batch differs from the last batch stored in cell 16, the batch id is
        /// fetched with ExecuteScalar for the row's item and group. A failed lookup is ignored and
        /// leaves the old id in the row. Cell 16 is then set to the typed text.
        /// </summary>
        private void txtBh_Leave(object sender, EventArgs e)
        {
            if (!listViewActive)
            {
                try
                {
                    if (!g1.CurrentRow.Cells[16].Value.ToString().Equals(txtBh.Text))
                    {
                        cmdBhId.Parameters[0].Value = g1.CurrentRow.Cells[ith].Value.ToString();
                        cmdBhId.Parameters[1].Value = g1.CurrentRow.Cells[igh].Value.ToString();
                        cmdBhId.Parameters[3].Value = txtBh.Text;
                        g1.CurrentRow.Cells[bih].Value = cmdBhId.ExecuteScalar().ToString();
                    }
                    g1.CurrentRow.Cells[16].Value = txtBh.Text;
                }
                catch (Exception ex)
                { }
            }
        }

        /// <summary>
        /// Checks an MM/YY expiry on leave. The text must contain '/', the month must be non-zero
        /// and not above skh, and the two-digit year, read as 20YY, must not be before the current
        /// year nor above 31. Non-numeric parts make int.Parse throw, and the empty catch then
        /// skips both messages.
        /// </summary>
        private void txtEy_Leave(object sender, EventArgs e)
        {
            bool expError = false;
            try
            {
                if (!txtEy.Text.Contains("/")) { expError = true; }
                else { string[] temp = txtEy.Text.Split('/'); 
                       if ((int.Parse(temp[0]) == 0) || (int.Parse(temp[0]) > skh) || (((2000 + int.Parse(temp[1])) < DateTime.Now.Year) || (int.Parse(temp[1]) > 31))) { expError = true; } }
                                
                if (expError)
                {
                    string expErrMsg = "Incorrect Expiry Date.. [use MM/YY. Ex., 02/12, 07/12..12/12 etc]";
                    MessageBox.Show(expErrMsg, "Incorrect Date/Format!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // After the format message, txtLifeYear_Leave runs and the text is still
                    // copied into the row's expiry cell.
                    txtLifeYear_Leave(sender, e); g1.CurrentRow.Cells[7].Value = txtEy.Text;
                }
                else
                { string[] temp = txtEy.Text.Split('/'); temp[1] = "20" + temp[1];
                    // A valid expiry more than three years after the year of CModule.systemDate
                    // only raises a warning; the value is kept.
                    if ((int.Parse(temp[1]) - CModule.systemDate.Year) > 3) { MessageBox.Show("Check Expiry Date: " + txtEy.Text, "Long Expiry Date!"); }                            
                } 
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Sums the row amounts from the top of g1 into txtTotal and item 2 of the parent
        /// MainForm's status strip. It stops at the first row with an empty code or item cell. With
        /// oldItems false, each row is recomputed as rate (cell 8) times quantity (cell 3); rows of
        /// 10×2 and 5×3 give 20 and 15, a total of 35.
        /// </summary>
        private void findTotals(bool oldItems)
        {
            float r = 0, q = 0; float amount = 0; float total = 0;
            try
            {
                if (txtRt.Text != "") { r = float.Parse(txtRt.Text); }
                if (txtQy.Text != "") { q = float.Parse(txtQy.Text); }
                amount = r*q;

                for (int i = 0; i < g1.Rows.Count; i++)
                {
                    DataGridViewRow gdr = g1.Rows[i];
                    r = 0; q = 0;
                    if (gdr.Cells[2].Value.ToString() != "" && gdr.Cells[9].Value.ToString() != "")
                    {
                        // With oldItems true no row is recomputed; each filled row keeps the amount
                        // in its amount cell (0 if empty).
                        if (!oldItems)
                        {
                            // A row with an empty rate or quantity gets an amount of 0.
                            if (gdr.Cells[8].Value.ToString() != "" && gdr.Cells[3].Value.ToString() != "")
                            { r = float.Parse(gdr.Cells[8].Value.ToString()); q = float.Parse(gdr.Cells[3].Value.ToString()); }
                            
                            amount = r*q;

                        }
                        else amount = gdr.Cells[am].Value.ToString() != "" ? float.Parse(gdr.Cells[am].Value.ToString()) : 0;
                        total += amount;
                        // Every counted row has its amount cell rewritten in fmtStr form, even
                        // when oldItems is true.
                        gdr.Cells[am].Value = string.Format(fmtStr,amount);
                    }
                    else break;
                }
                
                // Any null cell value throws in ToString, and the empty catch then leaves txtTotal
                // and the status strip unchanged.
                txtAm.Text = g1.CurrentRow.Cells[am].Value.ToString();
                txtTotal.Text = string.Format(fmtStr,total);
                ((MainForm)this.ParentForm).statusStrip.Items[2].Text = txtTotal.Text;
            }
            catch (Exception ex)
            { }
        }

        private void txtDiscount_Leave(object sender, EventArgs e)
        {
            // Leaving the discount box recomputes every row's amount from its rate and quantity.
            findTotals(false);
        }

        private void txtFee_KeyPress(object sender, KeyPressEventArgs e)
        {
                // Every key is swallowed, so this box can only be changed from code.
                e.Handled = true;
        }

        private void txtDiscount_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace (character 8) pass, so no decimal point can be typed.
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8)
                e.Handled = true;
        }

        private void txtPaid_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same filter as the discount box: digits and backspace only.
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8)
                e.Handled = true;
        }

        /// <summary>
        /// Places the entry boxes left to right starting after cmdPlus, then sizes the g1 columns
        /// from the box widths so each box sits over its column. Columns 4 to 7 are hidden first
        /// and shown only for the features in use: damage when the form's Tag contains "return",
        /// catalogue code when showCCcodeInInventoryPages is set, and batch and expiry for
        /// medicalStore.
        /// </summary>
        private void alignControls()
        {
            int controlWidthsTotal = 300; //fixed width of slNo, Cy, ItemCode, qty and Rate
            try
            {
                txtSl.Left = cmdPlus.Left + cmdPlus.Width;
                txtCy.Left = txtSl.Left + txtSl.Width;
                txtIc.Left = txtCy.Left + txtCy.Width;
                txtQy.Left = txtIc.Left + txtIc.Width;
                for (int i = 4; i <= 7; i++) { g1.Columns[i].Visible = false; }
                if (this.Tag.ToString().Contains("return")) { txtDmg.Visible = true; lblDmg.Visible = true; g1.Columns[4].Visible = true; }
                if (showCCcodeInInventoryPages) { txtCc.Visible = true; lblCc.Visible = true; g1.Columns[5].Visible = true; }
                if (medicalStore) { txtBh.Visible = true; lblBh.Visible = true; txtEy.Visible = true; lblEy.Visible = true; g1.Columns[6].Visible = true; g1.Columns[7].Visible = true; }
                txtRt.Left = txtQy.Left + txtQy.Width;
                    // Each optional box is placed after the last visible box before it, txtRt is
                    // pushed after the last one, and its width is taken out of the budget. For
                    // example, only txtCc visible at width 60 leaves 240 for txtIt.
                    if (txtDmg.Visible) { txtDmg.Left = txtQy.Left + txtQy.Width; txtRt.Left = txtDmg.Left + txtDmg.Width; controlWidthsTotal = controlWidthsTotal - txtDmg.Width; }
                    if (txtCc.Visible) { if (txtDmg.Visible) txtCc.Left = txtDmg.Left + txtDmg.Width; else txtCc.Left = txtQy.Left + txtQy.Width; txtRt.Left = txtCc.Left + txtCc.Width; controlWidthsTotal = controlWidthsTotal - txtCc.Width; }
                    if (txtBh.Visible) { if (txtCc.Visible) txtBh.Left = txtCc.Left + txtCc.Width; else if (txtDmg.Visible) txtBh.Left = txtDmg.Left + txtDmg.Width; else txtBh.Left = txtQy.Left + txtQy.Width; txtEy.Left = txtBh.Left + txtBh.Width; txtRt.Left = txtEy.Left + txtEy.Width; controlWidthsTotal = controlWidthsTotal - txtBh.Width; controlWidthsTotal = controlWidthsTotal - txtEy.Width; }
                    //set it.width
                    txtIt.Width = controlWidthsTotal;
                    //align others
                    txtIt.Left = txtRt.Left + txtRt.Width;
                    txtUt.Left = txtIt.Left + txtIt.Width;
                    txtAm.Left = txtUt.Left + txtUt.Width;
                    cmdPlus2.Left = txtAm.Left + txtAm.Width;
                    lblIt.Width = txtIt.Width;
                    //headings
                    lblSl.Left = txtSl.Left; lblCy.Left = txtCy.Left; lblIc.Left = txtIc.Left; lblQy.Left = txtQy.Left; lblRt.Left = txtRt.Left; lblBh.Left = txtBh.Left; lblEy.Left = txtEy.Left; lblAm.Left = txtAm.Left; lblUt.Left = txtUt.Left; lblCc.Left = txtCc.Left; lblDmg.Left = txtDmg.Left; lblIt.Left = txtIt.Left; lblIt.Width = txtIt.Width;

                    g1.Columns[0].Width = txtSl.Width; g1.Columns[0].HeaderText = "S#";
                    g1.Columns[1].Width = txtCy.Width; g1.Columns[1].HeaderText = "Cc";
                    g1.Columns[2].Width = txtIc.Width; g1.Columns[2].HeaderText = "Item Code";
                    g1.Columns[3].Width = txtQy.Width; g1.Columns[3].HeaderText = "Quantity";

                    g1.Columns[8].Width = txtRt.Width;
                    g1.Columns[8].HeaderText = "Rate";
                    g1.Columns[9].Width = txtIt.Width; g1.Columns[9].HeaderText = lblIt.Text;
                    g1.Columns[5].Width = txtCc.Width; g1.Columns[4].Width = txtDmg.Width; g1.Columns[6].Width = txtBh.Width; g1.Columns[7].Width = txtEy.Width;
                    g1.Columns[am].Width = txtAm.Width; g1.Columns[am].HeaderText = "Amount";
                    g1.Columns[ut].Width = txtUt.Width; g1.Columns[ut].HeaderText = "Unit";
                    g1.Columns[skh].Width = 70;

                    // Freezing these columns keeps serial, code, quantity and rate in view when
                    // the grid scrolls sideways.
                    g1.Columns[0].Frozen = true; g1.Columns[1].Frozen = true; g1.Columns[2].Frozen = true; g1.Columns[3].Frozen = true;
                    g1.Columns[8].Frozen = true;
                    // g2 is given the same column count, widths and hidden columns as g1.
                    g2.ColumnCount = g1.ColumnCount;
                    for (int i = 0; i < g1.ColumnCount; i++) { g2.Columns[i].Width = g1.Columns[i].Width; if (!g1.Columns[i].Visible) g2.Columns[i].Visible = false; }
                }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Clears the entry boxes, then loads the clicked row back into them when it has a serial.
        /// The rate box turns green when the cell at rth is "1". Focus then follows the clicked
        /// column: with a code longer than two characters, column 3 focuses quantity and column 8
        /// focuses rate. Other columns above 2 leave focus where it is. A short code or a column up
        /// to 2 focuses the code box.
        /// </summary>
        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            txtCy.Text = "";
            txtIc.Text = "";
            txtQy.Text = "0.00";
            txtRt.Text = "0.00";
            txtBh.Text = "";
            txtAm.Text = "0.00";
            txtIt.Text = "";
            txtCc.Text = "";
            txtLifeYear_Leave(sender, e);
            try  // copy all the cells to respective text fields to make correction possible.
            {
                if (g1.Rows.Count > 1 && g1.CurrentRow.Cells[0].Value.ToString() != "")
                {
                    // g1R records the clicked row; txtQy_KeyPress advances from it to the next row
                    // after an entry.
                    g1R = e.RowIndex;
                    // The serial is rewritten from the row index, so row index 4 always shows "5"
                    // whatever the cell held before.
                    g1.CurrentRow.Cells[0].Value = (e.RowIndex + 1).ToString();// relative serial is enough
                    if (g1.CurrentRow.Cells[0].Value.ToString() != "") { txtSl.Text = g1.CurrentRow.Cells[0].Value.ToString(); }
                    if (g1.CurrentRow.Cells[1].Value.ToString() != "") { txtCy.Text = g1.CurrentRow.Cells[1].Value.ToString(); }
                    if (g1.CurrentRow.Cells[2].Value.ToString() != "") { txtIc.Text = g1.CurrentRow.Cells[2].Value.ToString(); }
                    if (g1.CurrentRow.Cells[3].Value.ToString() != "") { txtQy.Text = g1.CurrentRow.Cells[3].Value.ToString(); }
                    if (g1.CurrentRow.Cells[8].Value.ToString() != "") { txtRt.Text = g1.CurrentRow.Cells[8].Value.ToString(); }
                    if (g1.CurrentRow.Cells[6].Value.ToString() != "") { txtBh.Text = g1.CurrentRow.Cells[6].Value.ToString(); }
                    if (g1.CurrentRow.Cells[7].Value.ToString() != "") { txtEy.Text = g1.CurrentRow.Cells[7].Value.ToString(); }
                    if (g1.CurrentRow.Cells[am].Value.ToString() != "") { txtAm.Text = g1.CurrentRow.Cells[am].Value.ToString(); }
                    if (g1.CurrentRow.Cells[9].Value.ToString() != "") { txtIt.Text = g1.CurrentRow.Cells[9].Value.ToString(); }
                    if (g1.CurrentRow.Cells[5].Value.ToString() != "") { txtCc.Text = g1.CurrentRow.Cells[5].Value.ToString(); }
                    if (g1.CurrentRow.Cells[ut].Value.ToString() != "") { txtUt.Text = g1.CurrentRow.Cells[ut].Value.ToString(); }

                    if (g1.CurrentRow.Cells[rth].Value.ToString() == "1") { txtRt.BackColor = Color.LightGreen; } else txtRt.BackColor = Color.White;
            }
            }
            catch (Exception ex)
            { }
            try
            {
                if (txtIc.Text.Length > 2 && e.ColumnIndex > 2)
                {
                    if (e.ColumnIndex == 3) { txtQy.Focus(); }
                    else if (e.ColumnIndex == 8) { txtRt.Focus(); }
                }
                else { txtIc.Focus(); }
            }
            catch (Exception ex)
            { }
        }

        private void dtpEy_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shared by the quantity, rate and damage boxes, told apart by sender. Enter recomputes
        /// the amount for quantity or rate. It then either sends the user to an empty, enabled
        /// batch box in a medical store or moves to column 2 of the next row with the boxes
        /// cleared. Other keys allow only digits, backspace and one decimal point per box.
        /// </summary>
        private void txtQy_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)Keys.Enter)
                {
                    try
                    {
                        if ((sender == txtQy) || (sender == txtRt))
                        {
                            // Text that does not parse leaves the amount cell as it was, because
                            // the inner catch swallows the error.
                            float m = float.Parse(txtRt.Text) * float.Parse(txtQy.Text);
                            txtAm.Text = string.Format(fmtStr,m);
                            g1.CurrentRow.Cells[am].Value = txtAm.Text;
                        }
                    }
                    catch (Exception ex)
                    { }
                    if (medicalStore && txtBh.Text.Equals("") && txtBh.Enabled) { txtBh.Focus(); }
                    else // make text available for next entry
                {
                    // Moving g1.CurrentCell to the next row makes later writes to g1.CurrentRow go
                    // to that row.
                    g1R = g1R + 1;
                    g1.CurrentCell = g1.Rows[g1R].Cells[2];
                    txtCy.Text = "";
                    txtIc.Text = "";
                    txtQy.Text = "0.00";
                    txtRt.Text = "0.00";
                    txtBh.Text = "";
                    txtAm.Text = "0.00";
                    txtIt.Text = "";
                    txtCc.Text = "";
                    txtIc.Focus();
                }
                }
                // restricting textbox keypress to numeric
                else if (!char.IsDigit(e.KeyChar) && ((Keys)e.KeyChar) != Keys.Back && System.Convert.ToString(e.KeyChar) != ".")
                    e.Handled = true;
                else if (sender == txtQy)
                {
                    // A second point is blocked. For example, "12." followed by "." is swallowed,
                    // but "12" followed by "." is accepted.
                    if (txtQy.Text.Contains(".") && System.Convert.ToString(e.KeyChar) == ".")
                        e.Handled = true;
                }
                else if (sender == txtDmg)
                {
                    if (txtDmg.Text.Contains(".") && System.Convert.ToString(e.KeyChar) == ".")
                        e.Handled = true;
                }
                else if (sender == txtRt)
                    if (txtRt.Text.Contains(".") && System.Convert.ToString(e.KeyChar) == ".")
                        e.Handled = true;                                
            }
            catch (Exception ex)
            { }
        }

        private void txtSl_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves to the code-type box; only digits and backspace can be typed.
            if (e.KeyChar == (char)Keys.Enter) { txtCy.Focus(); }
            else if (!char.IsDigit(e.KeyChar) && ((Keys)e.KeyChar) != Keys.Back) { e.Handled = true; }
        }

        private void txtCy_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves on to the item code box; only letters and control keys can be typed.
            if (e.KeyChar == (char)Keys.Enter) { txtIc.Focus(); }
            else if (!char.IsLetter(e.KeyChar) && !char.IsControl(e.KeyChar)) { e.Handled = true; }
        }        
    }
}
