/*
 * Handles item lookup and line-item filling on the purchase form. A typed item code is split into
 * a letter prefix and a digit suffix, or a typed name is used as is, and the parts are passed to
 * prepared SQL commands. The result rows fill pop-up list views for items, makers and batches.
 * Picking a row copies its columns into the edit text boxes and the current row of grid g1. Leave
 * handlers then look up IDs for changed maker or batch codes and check the expiry format. The
 * shared listViewActive flag tells those Leave handlers to skip their work while focus moves into
 * a pop-up list.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace School
{
    public partial class Purchases : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fills lvwDetails with matching items, either by code (letters plus digits) or by name,
        /// depending on which option button is checked. The order of the SubItems.Add calls sets
        /// the column indexes that lvwDetails_KeyPress reads back: 1 cyCode, 2 ItemId, 3 IgId, 4
        /// Item, 6 makerCode, 7 rate, 8 display unit, 9 makerId, 10 catelogCode, 11 stock, 12
        /// bhMust and 18 salesTax.
        /// </summary>
        private void fillItemDetails(string cellData, bool fromItemCode)
        {
            string cyc = "";
            string itc = "0";
            string ut = "";
            int j;
            char c;
            SqlDataReader dr = null;
            // Uses a fixed en-US TextInfo so that title-casing does not depend on the machine's
            // culture.
            System.Globalization.TextInfo myTI = new System.Globalization.CultureInfo("en-us", false).TextInfo;

            try
            {
                if (optItemCode2Product.Checked)
                {
                    // Splits the code at its first digit. For "AB123", j=0 and j=1 make cyc "AB",
                    // then j=2 finds '1' and itc becomes "123". For "ABC", no digit is found, cyc
                    // ends as "ABC" and itc stays "0". For "123", cyc stays "".
                    for (j = 0; j < cellData.Length; j++)
                    {
                        c = Convert.ToChar(cellData.Substring(j, 1));
                        if (Char.IsDigit(c))
                        {
                            itc = cellData.Substring(j);
                            break;
                        }
                        cyc = cellData.Substring(0, j + 1);
                    }
                    // When there is no numeric part, or it is exactly "0", the search uses the
                    // company text box together with the letter prefix instead of an exact code.
                    if (itc != "0")
                    {
                        cmdIc.Parameters[0].Value = cyc;
                        cmdIc.Parameters[1].Value = itc;
                        dr = cmdIc.ExecuteReader();
                    }
                    else
                    {
                        cmdCc.Parameters[0].Value = txtCy.Text;
                        cmdCc.Parameters[1].Value = cyc;
                        dr = cmdCc.ExecuteReader();
                    }
                }
                else if (optName2Product.Checked)
                {
                    cmdItem.Parameters[0].Value = cellData;
                    dr = cmdItem.ExecuteReader();
                }
                // j starts at -1 so that after the increment it matches the index of the item just
                // added, which the SubItems calls then address.
                j = -1;
                lvwDetails.Items.Clear();
                while (dr.Read())
                {
                    j++;
                    ut = "";
                    // A ratio of 1 or 12 shows the unit alone. Any other ratio is appended, so
                    // ratio 10 with pUnit "STRIP" shows "Strip/10".
                    if (int.Parse(dr["ruRatio"].ToString()) != 1 && int.Parse(dr["ruRatio"].ToString()) != 12)
                    {
                        ut = "/" + dr["ruRatio"].ToString();
                    }
                    lvwDetails.Items.Add(dr["itemCode"].ToString());
                    lvwDetails.Items[j].SubItems.Add(dr["cyCode"].ToString());
                    lvwDetails.Items[j].SubItems.Add(dr["ItemId"].ToString());
                    lvwDetails.Items[j].SubItems.Add(dr["IgId"].ToString());
                    // The text is lowered first because ToTitleCase leaves words that are all
                    // capitals unchanged.
                    lvwDetails.Items[j].SubItems.Add(myTI.ToTitleCase(myTI.ToLower(dr["Item"].ToString())));
                    lvwDetails.Items[j].SubItems.Add(dr["ruRatio"].ToString());
                    lvwDetails.Items[j].SubItems.Add(dr["makerCode"].ToString());
                    lvwDetails.Items[j].SubItems.Add(dr["rate"].ToString());
                    lvwDetails.Items[j].SubItems.Add(myTI.ToTitleCase(myTI.ToLower(dr["pUnit"].ToString())) + ut);
                    lvwDetails.Items[j].SubItems.Add(dr["makerId"].ToString());
                    lvwDetails.Items[j].SubItems.Add(dr["catelogCode"].ToString());
                    lvwDetails.Items[j].SubItems.Add(dr["stock"].ToString());
                    lvwDetails.Items[j].SubItems.Add(dr["bhMust"].ToString());
                    lvwDetails.Items[j].SubItems.Add(dr["pUnit"].ToString());
                    lvwDetails.Items[j].SubItems.Add(dr["shelflocation"].ToString());
                    lvwDetails.Items[j].SubItems.Add(dr["mrp"].ToString());
                    lvwDetails.Items[j].SubItems.Add(dr["pr"].ToString());
                    lvwDetails.Items[j].SubItems.Add(dr["landingCost"].ToString());
                    lvwDetails.Items[j].SubItems.Add(dr["salesTax"].ToString());
                }
                dr.Close();
                lvwDetails.Visible = true;
            }
            catch (Exception ex)
            {
                // Matches the ADO.NET message raised when a code parameter cannot be converted to
                // an integer. For example, "AB12C" gives itc "12C".
                if (ex.ToString().Contains("Failed to convert parameter value from a String to a Int32"))
                {
                    ut = "Incorrect Item Code/Code Selected, but " + lblMic.Text + " given..";
                    MessageBox.Show(ut, "Code Vs " + lblMic.Text + " Selection Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString());
                }
            }
        }

        private void lvwDetails_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // lvwDetails_KeyPress never reads the key character, so a click behaves the same
                // as a key press on the selected row.
                lvwDetails_KeyPress(sender, new KeyPressEventArgs((char)122));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies the selected lookup row into the edit boxes and the grid's current row. The ich
        /// and mfp cells keep copies of the code and maker so the Leave handlers can tell whether
        /// the user changed them. If no row is selected, SelectedItems[0] throws and the catch
        /// ignores it.
        /// </summary>
        private void lvwDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                txtIc.Text = lvwDetails.SelectedItems[0].Text;
                txtCy.Text = lvwDetails.SelectedItems[0].SubItems[1].Text;
                txtIt.Text = lvwDetails.SelectedItems[0].SubItems[4].Text;
                txtMfg.Text = lvwDetails.SelectedItems[0].SubItems[6].Text;
                txtRt.Text = lvwDetails.SelectedItems[0].SubItems[7].Text;
                txtUt.Text = lvwDetails.SelectedItems[0].SubItems[8].Text;
                txtMic.Text = lvwDetails.SelectedItems[0].SubItems[10].Text;
                g1.CurrentRow.Cells[ic].Value = txtIc.Text;
                g1.CurrentRow.Cells[ich].Value = txtIc.Text;
                g1.CurrentRow.Cells[cy].Value = txtCy.Text;
                g1.CurrentRow.Cells[ith].Value = lvwDetails.SelectedItems[0].SubItems[2].Text;
                g1.CurrentRow.Cells[igh].Value = lvwDetails.SelectedItems[0].SubItems[3].Text;
                g1.CurrentRow.Cells[it].Value = txtIt.Text;
                g1.CurrentRow.Cells[mf].Value = txtMfg.Text;
                g1.CurrentRow.Cells[mfp].Value = txtMfg.Text;
                g1.CurrentRow.Cells[rt].Value = txtRt.Text;
                g1.CurrentRow.Cells[ut].Value = txtUt.Text;
                g1.CurrentRow.Cells[mfh].Value = lvwDetails.SelectedItems[0].SubItems[9].Text;
                g1.CurrentRow.Cells[mc].Value = txtMic.Text;
                g1.CurrentRow.Cells[skh].Value = lvwDetails.SelectedItems[0].SubItems[11].Text;
                g1.CurrentRow.Cells[bhm].Value = lvwDetails.SelectedItems[0].SubItems[12].Text;
                g1.CurrentRow.Cells[txh].Value = lvwDetails.SelectedItems[0].SubItems[18].Text;
                tabPage2.Text = txtIt.Text + " [" + txtUt.Text + "]";
                // Moves the cursor on to quantity once the item is chosen.
                txtQy.Focus();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reloads the row's details only when focus is not moving into a pop-up list. newCode is
        /// true only when the text differs from the code last stored in the ich cell. The duplicate
        /// check still runs when newCode is false. oldItemCode is updated even when the lookup is
        /// skipped.
        /// </summary>
        private void txtIc_Leave(object sender, EventArgs e)
        {
            bool newCode = false;
            try
            {
                if (!listViewActive)
                {
                    if (!g1.CurrentRow.Cells[ich].Value.ToString().Equals(txtIc.Text))
                        newCode = true;

                    fillColumnsFindDuplicateAndDeleteEmptyRows(txtIc.Text, newCode);
                }
                oldItemCode = txtIc.Text;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Empties and hides the list so the next lookup starts fresh.
        /// </summary>
        private void lvwDetails_Leave(object sender, EventArgs e)
        {
            lvwDetails.Items.Clear();
            lvwDetails.Visible = false;
        }

        /// <summary>
        /// Loads item details for a changed code into the grid's current row, then removes that row
        /// if the code already appears earlier or the code is empty. When newCode is false, cyc
        /// stays empty, so the database lookup is skipped and only the duplicate scan runs.
        /// </summary>
        private void fillColumnsFindDuplicateAndDeleteEmptyRows(string cellData, bool newCode)
        {
            int i = 0, j = 0;
            SqlDataReader dr = null;
            string cyc = "", itc = "0";
            if (newCode)
            {
                try
                {
                    if (cellData != "")
                        for (int z = 0; z < cellData.Length; z++)
                        {
                            char c = Convert.ToChar(cellData.Substring(z, 1));
                            if (Char.IsDigit(c))
                            {
                                itc = cellData.Substring(z);
                                break;
                            }
                            cyc = cellData.Substring(0, z + 1);
                        }
                }
                catch (Exception ex)
                { }
            }

            // Both parts are required. A purely numeric code such as "123" leaves cyc empty and
            // skips the lookup. Only the first returned row is used.
            if (cyc != "" && itc != "0")
            {
                try
                {
                    cmdIc.Parameters[0].Value = cyc;
                    cmdIc.Parameters[1].Value = itc;
                    dr = cmdIc.ExecuteReader();
                    if (dr.Read())
                    {
                        g1.CurrentRow.Cells[cy].Value = dr["cyCode"].ToString();
                        g1.CurrentRow.Cells[it].Value = dr["item"].ToString();
                        g1.CurrentRow.Cells[ut].Value = dr["pUnit"].ToString();
                        // A null stock value is shown as "0" rather than as an empty cell.
                        if (dr["stock"] != DBNull.Value)
                        {
                            g1.CurrentRow.Cells[skh].Value = dr["stock"].ToString();
                        }
                        else
                        {
                            g1.CurrentRow.Cells[skh].Value = "0";
                        }
                        g1.CurrentRow.Cells[igh].Value = dr["igId"].ToString();
                        g1.CurrentRow.Cells[ith].Value = dr["itemId"].ToString();
                        g1.CurrentRow.Cells[dc].Value = dr["discount"].ToString();
                        g1.CurrentRow.Cells[ruh].Value = dr["ruRatio"].ToString();
                        g1.CurrentRow.Cells[bhm].Value = dr["bhMust"].ToString();
                        g1.CurrentRow.Cells[txh].Value = dr["salesTax"].ToString();

                        txtIt.Text = dr["item"].ToString();
                        txtCy.Text = dr["cyCode"].ToString();
                        tabPage2.Text = txtIt.Text + " [" + txtUt.Text + "]";
                        try
                        {
                            // Batch columns are filled from the item's row only when the row has
                            // no batch number yet. A batchNo of "NA" stores the batch ID but
                            // leaves the batch number and expiry blank. If the bh cell holds null,
                            // ToString throws and the inner catch skips the batch fill.
                            if (g1.CurrentRow.Cells[bh].Value.ToString().Equals("") || g1.CurrentRow.Cells[bh].Value.ToString().Equals(""))
                            {
                                g1.CurrentRow.Cells[bih].Value = dr["batchId"].ToString();
                                if (dr["batchNo"].ToString() != "NA")
                                {
                                    g1.CurrentRow.Cells[bh].Value = dr["batchNo"].ToString();
                                    g1.CurrentRow.Cells[ey].Value = dr["expiryDate"].ToString();
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                    dr.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString());
                }
            }

            try
            {
                if (cellData != "")
                {
                    // Stops before the last grid row and at the first row with an empty code, so
                    // only the filled rows at the top are scanned. With codes "AB12", "CD3",
                    // "AB12", the count reaches 2 at j=2, which reports S#3 and removes the
                    // current row.
                    for (j = 0; j < g1.RowCount - 1; j++)
                    {
                        gdr = g1.Rows[j];
                        if (gdr.Cells[ic].Value.ToString() != "")
                        {
                            if (gdr.Cells[ic].Value.ToString() == cellData)
                                i++;

                            if (i > 1)
                            {
                                MessageBox.Show("Duplicate Entry at S#" + (j + 1));
                                // The current row is removed, not row j, so the copy being edited
                                // is dropped and the earlier entry stays.
                                g1.Rows.Remove(g1.CurrentRow);
                                break;
                            }
                        }
                        else
                            break;
                    }
                }
                else
                    g1.Rows.Remove(g1.CurrentRow);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// On Enter with a maker code other than empty or "NA", lists the matching makers and moves
        /// focus into that list. lvwMfg columns are 0 code, 1 maker and 2 makerId, as read by
        /// lvwMfg_KeyPress.
        /// </summary>
        private void txtMfg_KeyPress(object sender, KeyPressEventArgs e)
        {
            SqlDataReader dr = null;
            int i = -1;
            lvwMfg.Items.Clear();
            if (!txtMfg.Text.Equals("") && !txtMfg.Text.Equals("NA") && e.KeyChar == (char)13)
            {
                try
                {
                    cmdMfg.Parameters[0].Value = txtMfg.Text;
                    dr = cmdMfg.ExecuteReader();
                    while (dr.Read())
                    {
                        i++;
                        lvwMfg.Items.Add(dr["code"].ToString());
                        lvwMfg.Items[i].SubItems.Add(dr["maker"].ToString());
                        lvwMfg.Items[i].SubItems.Add(dr["makerId"].ToString());
                    }
                    dr.Close();
                    lvwMfg.Visible = true;
                    // The flag is raised only for the Focus call, so txtMfg_Leave, which fires as
                    // focus leaves the text box, skips its ID lookup.
                    listViewActive = true;
                    lvwMfg.Focus();
                    listViewActive = false;
                }
                catch (Exception ex)
                {
                }
            }
            else
            {
                txtQy.Focus();
            }
        }

        private void lvwMfg_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                lvwMfg_KeyPress(sender, new KeyPressEventArgs((char)122));
            }
            catch (Exception)
            {
            }
        }

        private void lvwMfg_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Unlike the item list, this checks that a row is selected before reading it.
                // Focus still moves to quantity either way.
                if (lvwMfg.Items.Count > 0 && lvwMfg.SelectedItems.Count > 0)
                {
                    txtMfg.Text = lvwMfg.SelectedItems[0].Text;
                    g1.CurrentRow.Cells[mfh].Value = lvwMfg.SelectedItems[0].SubItems[2].Text;
                    g1.CurrentRow.Cells[mfp].Value = txtMfg.Text;
                    g1.CurrentRow.Cells[mf].Value = txtMfg.Text;
                }
                txtQy.Focus();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// When the maker code differs from the last one accepted (the mfp cell), fetches its maker
        /// ID by code.
        /// </summary>
        private void txtMfg_Leave(object sender, EventArgs e)
        {
            if (!listViewActive)
            {
                try
                {
                    if (!g1.CurrentRow.Cells[mfp].Value.ToString().Equals(txtMfg.Text))
                    {
                        // cmdR is reused by other lookups, so its text and parameters are reset
                        // before each use.
                        cmdR.CommandText = "get_makerId_on_code";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pCode", SqlDbType.VarChar).Value = txtMfg.Text;
                        g1.CurrentRow.Cells[mfh].Value = cmdR.ExecuteScalar().ToString();
                    }
                    g1.CurrentRow.Cells[mfp].Value = txtMfg.Text;
                }
                catch (Exception)
                {
                }
            }
        }

        private void lvwMfg_Leave(object sender, EventArgs e)
        {
            try
            {
                lvwMfg.Items.Clear();
                lvwMfg.Visible = false;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// On Enter, lists the item's batches only when the row has positive item and group IDs and
        /// no batch number yet. The purchase date is passed as a long date string. If the IDs are
        /// not numeric, int.Parse throws and the catch ignores the key.
        /// </summary>
        private void txtBh_KeyPress(object sender, KeyPressEventArgs e)
        {
            SqlDataReader dr = null;
            int i = -1;
            lvwBatchNos.Items.Clear();
            if (e.KeyChar == (char)13)
            {
                try
                {
                    if (int.Parse(g1.CurrentRow.Cells[ith].Value.ToString()) > 0 && int.Parse(g1.CurrentRow.Cells[igh].Value.ToString()) > 0 && g1.CurrentRow.Cells[bh].Value.ToString().Equals(""))
                    {
                        cmdBhNos.Parameters[0].Value = g1.CurrentRow.Cells[ith].Value.ToString();
                        cmdBhNos.Parameters[1].Value = g1.CurrentRow.Cells[igh].Value.ToString();
                        cmdBhNos.Parameters[3].Value = dtpPurDate.Value.ToLongDateString();
                        dr = cmdBhNos.ExecuteReader();
                        while (dr.Read())
                        {
                            i++;
                            // The column order here (0 batchNo, 1 expiry, 2 mrp, 3 stockA, 4
                            // discountR, 5 batchId, 6 code) is the order lvwBatchNos_KeyPress
                            // reads by index.
                            lvwBatchNos.Items.Add(dr["batchNo"].ToString());
                            lvwBatchNos.Items[i].SubItems.Add(dr["expiry"].ToString());
                            lvwBatchNos.Items[i].SubItems.Add(dr["mrp"].ToString());
                            lvwBatchNos.Items[i].SubItems.Add(dr["stockA"].ToString());
                            lvwBatchNos.Items[i].SubItems.Add(dr["discountR"].ToString());
                            lvwBatchNos.Items[i].SubItems.Add(dr["batchId"].ToString());
                            lvwBatchNos.Items[i].SubItems.Add(dr["code"].ToString());
                        }
                        dr.Close();
                        lvwBatchNos.Visible = true;
                        listViewActive = true;
                        lvwBatchNos.Focus();
                        listViewActive = false;
                    }
                    else if (!g1.CurrentRow.Cells[bh].Value.ToString().Equals(""))
                    {
                        txtEy.Focus();
                    }
                }
                catch (Exception ex)
                {
                }
            }
        }

        private void lvwBatchNos_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                lvwBatchNos_KeyPress(sender, new KeyPressEventArgs((char)122));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies the chosen batch into the text boxes and grid. In Cells[dr], dr is a member of
        /// the form, since this method declares no local reader. The stock cell takes the batch's
        /// available stock, replacing the value set from the item lookup.
        /// </summary>
        private void lvwBatchNos_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                txtBh.Text = lvwBatchNos.SelectedItems[0].Text;
                txtEy.Text = lvwBatchNos.SelectedItems[0].SubItems[1].Text;
                txtMrp.Text = lvwBatchNos.SelectedItems[0].SubItems[2].Text;
                txtDr.Text = lvwBatchNos.SelectedItems[0].SubItems[4].Text;
                txtMfg.Text = lvwBatchNos.SelectedItems[0].SubItems[6].Text;
                g1.CurrentRow.Cells[bh].Value = txtBh.Text;
                g1.CurrentRow.Cells[bhp].Value = txtBh.Text;
                g1.CurrentRow.Cells[ey].Value = txtEy.Text;
                g1.CurrentRow.Cells[dr].Value = txtDr.Text;
                g1.CurrentRow.Cells[skh].Value = lvwBatchNos.SelectedItems[0].SubItems[3].Text;
                g1.CurrentRow.Cells[bih].Value = lvwBatchNos.SelectedItems[0].SubItems[5].Text;
                g1.CurrentRow.Cells[mf].Value = txtMfg.Text;
                txtEy.Focus();
            }
            catch (Exception)
            {
            }
        }

        private void lvwBatchNos_Leave(object sender, EventArgs e)
        {
            try
            {
                lvwBatchNos.Items.Clear();
                lvwBatchNos.Visible = false;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Re-resolves the batch ID when the typed batch number differs from the last accepted one
        /// (the bhp cell). As with the maker, a failed lookup leaves bhp unchanged.
        /// </summary>
        private void txtBh_Leave(object sender, EventArgs e)
        {
            if (!listViewActive)
            {
                try
                {
                    if (!g1.CurrentRow.Cells[bhp].Value.ToString().Equals(txtBh.Text))
                    {
                        cmdBhId.Parameters[0].Value = g1.CurrentRow.Cells[ith].Value.ToString();
                        cmdBhId.Parameters[1].Value = g1.CurrentRow.Cells[igh].Value.ToString();
                        cmdBhId.Parameters[3].Value = txtBh.Text;
                        g1.CurrentRow.Cells[bih].Value = cmdBhId.ExecuteScalar().ToString();
                    }
                    g1.CurrentRow.Cells[bhp].Value = txtBh.Text;
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Checks MM/YY. The month must be 1 to 12. The year part, read as 2000 plus YY, must not
        /// be before the current year and must be at most 31. Only the first two parts of the split
        /// are read.
        /// </summary>
        private void txtEy_Leave(object sender, EventArgs e)
        {
            bool incorrect = false;
            try
            {
                // With no slash at all, the entry is rejected.
                if (!txtEy.Text.Contains("/"))
                    incorrect = true;
                else
                {
                    string[] sp = txtEy.Text.Split('/');
                    // Text that is not numeric, such as "ab/12", or a missing year such as "02/",
                    // makes int.Parse throw. The catch then skips the message and the reset, and
                    // the text is left as typed.
                    if (int.Parse(sp[0]) == 0 || int.Parse(sp[0]) > 12 || 2000 + int.Parse(sp[1]) < DateTime.Now.Year || int.Parse(sp[1]) > 31)
                        incorrect = true;
                }
                if (incorrect)
                {
                    string ut = "Incorrect Expiry Date.. [use MM/YY. Ex., 02/12, 07/12..12/12 etc]";
                    MessageBox.Show(ut, "Incorrect Date/Format!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // A rejected date is replaced by "00/00" in both the box and the grid, so the
                    // row never holds the bad text.
                    txtEy.Text = "00/00";
                    g1.CurrentRow.Cells[ey].Value = txtEy.Text;
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
