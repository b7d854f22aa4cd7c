/*
 * Lets the retail sales form work with sales returns and bills that are already stored. It loads a
 * return by its reference number into the grid, deletes a return or cancels a sale bill inside one
 * transaction, and fills the grid from a bundle (kit) of items. It also holds small handlers:
 * hover help text, a dashboard link, the F1 key for adding, reference-number checks, and keeping
 * dates within the financial year. The load, delete and cancel handlers share the form's reader
 * command cmdR, writer command cmdW, connection DbModule.con and progress bar mainPgbar, so each
 * one closes its reader before it issues the next command.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace School
{
    public partial class RetailSales : System.Windows.Forms.Form
    {
        /// <summary>
        /// Loads a stored sales return into the form. It reads the master row by entry number,
        /// checks that the return belongs to this kind of page, fills the grid lines from the
        /// sub-details query, picks the buyer name, and then sets which buttons are enabled. If the
        /// master row is not found, srcId stays 0 and the lookup ends with "Invalid Ref No".
        /// </summary>
        private void btnRetEntryNo_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            int srcId = 0;
            int rowIndex = -1;
            int accId = 0;
            SqlDataReader dr = null;
            string wSale = "";
            string account = "";
            string msg = "";
            string unitType = "";
            string accountName = "";
            // Text is lower-cased before ToTitleCase because ToTitleCase leaves all-capital words
            // unchanged, so a unit stored as "STRIP" shows as "Strip".
            System.Globalization.TextInfo textInfo = new System.Globalization.CultureInfo("en-us", false).TextInfo;

            #region Clear banned memory & Grid
            // Loads only when the typed number differs from the last one loaded, or when the
            // search button itself is clicked with a number present. Leaving the box with the same
            // number again does not reload the grid.
            if ((!txtRetEntryNo.Text.Equals("") && !oldEntryNo.Equals(txtRetEntryNo.Text.Trim())) ||
                (sender == btnRetEntryNo && !txtRetEntryNo.Text.Equals("")))
            {
                try
                {
                    clearControls(true, true, true, false, false);
                    searchActive = true;
                    // The master query returns at most one row. srcId, read from it, is the key
                    // the later queries and the removal use.
                    cmdR.CommandText = "select_salesReturnMasterDetails_on_entryNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtRetEntryNo.Text.Trim();
                    dr = cmdR.ExecuteReader();
                    if (dr.Read())
                    {
                        if (!(dr["customer"] is DBNull))
                            cmbSalesTo.Text = dr["customer"].ToString();
                        txtCustNo.Text = dr["custNo"].ToString();
                        txtExpense.Text = string.Format(fmtStr, dr["expenses"]);
                        txtLessRs.Text = string.Format(fmtStr, dr["discount"]);
                        txtCurrency.Text = string.Format(fmtStr, dr["paid"]);
                        dtpReturnDate.Text = dr["returnDate"].ToString();
                        srcId = int.Parse(dr["srcId"].ToString());  // searched bill record
                        accId = int.Parse(dr["accId"].ToString());
                        // A registered patient is a buyer with an account; 0 (a typed name) and 1
                        // (CASH) are walk-in buyers.
                        patientId = accId > 1 ? accId : 0;
                        wSale = dr["wSale"].ToString();
                        account = dr["account"].ToString();
                    }
                    dr.Close();
                    // A "Ws" page handles wholesale returns. Its wSale flag must be "Y", and an
                    // "Estimate" page must have account "0" while a store page must have account
                    // "1". Any mismatch builds msg, which sends the user to the right page and
                    // later locks saving and printing. For example, on a store return page without
                    // "Ws", a record with wSale "Y" and account "1" produces the "Return Sale Bill
                    // [W/S]" message.
                    if (Tag.ToString().Contains("Ws"))
                    {
                        if (wSale.Equals("N"))
                        {
                            if (account.Equals("1"))
                                msg = "Ref# " + txtRetEntryNo.Text + " is Return Sale Bill, Cannot be Modified here, Refer to Store --> Sales Returns";
                            else
                                msg = "Ref# " + txtRetEntryNo.Text + " is Return Estimate [R/S], Cannot be Modified here, Refer to Estimate --> Returns [R/S]";
                        }
                        else
                        {
                            if ((Tag.ToString().Contains("Estimate")) && account.Equals("1"))
                                msg = "Ref# " + txtRetEntryNo.Text + " is Return Sale Bill [W/S], Cannot be Modified here, Refer to Store --> Sales Returns [W/S]";
                            else if ((!Tag.ToString().Contains("Estimate")) && account.Equals("0"))
                                msg = "Ref# " + txtRetEntryNo.Text + " is Return Estimate [W/S], Cannot be Modified here, Refer to Estimate --> Returns [W/S]";
                        }
                    }
                    else
                    {
                        if (wSale.Equals("Y"))
                        {
                            if (account.Equals("1"))
                                msg = "Ref# " + txtRetEntryNo.Text + " is Return Sale Bill  [W/S], Cannot be Modified here, Refer to Store --> Sales Returns [W/S]";
                            else
                                msg = "Ref# " + txtRetEntryNo.Text + " is Return Sale Estimate  [W/S], Cannot be Modified here, Refer to Estimate --> Returns [W/S]";
                        }
                        else
                        {
                            if ((Tag.ToString().Contains("Estimate")) && account.Equals("1"))
                                msg = "Ref# " + txtRetEntryNo.Text + " is Return Bill, Cannot be Modified here, Refer to Store --> Sales Returns";
                            else if ((!Tag.ToString().Contains("Estimate")) && account.Equals("0"))
                                msg = "Ref# " + txtRetEntryNo.Text + " is Return Estimate Bill, Cannot be Modified here, Refer to Estimate --> Returns [R/S]";
                        }
                    }
                    if (!msg.Equals(""))
                        MessageBox.Show(msg, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    mainPgbar.Value = 120;
                    // Runs the buyer-selection handler with the customer text just set, so
                    // everything that depends on the buyer follows the loaded record.
                    cmbSalesTo_SelectedIndexChanged(sender, e);
                    ownCharges = "0";
                    if (srcId > 0)
                    {
                        btnDosPrint.Enabled = true;
                        btnPdfPrint.Enabled = true;
                        btnWinPrint.Enabled = true;
                        btnReturnRemove.Enabled = true;
                        changes = true;
                        cmdR.CommandText = "select_salesReturnSubDetails_on_SrcId_locationId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                        cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                        // Asks the procedure for 2 decimal places when the form shows amounts as
                        // "{0:0.00}", and 3 otherwise.
                        cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr == "{0:0.00}") ? 2 : 3;
                        dr = cmdR.ExecuteReader();
                        while (dr.Read())
                        {
                            // Writes into the grid's existing rows in order, starting at row 0,
                            // one row for each line the query returns.
                            rowIndex++;
                            DataGridViewRow row = g1.Rows[rowIndex];
                            row.Cells[sl].Value = dr["S#"].ToString();
                            row.Cells[cy].Value = dr["ComCode"].ToString();
                            row.Cells[ic].Value = dr["ProdCode"].ToString();
                            // The item code and the batch number are each written to a second
                            // column as well, holding the value as it was loaded.
                            row.Cells[ich].Value = row.Cells[ic].Value;
                            row.Cells[qy].Value = dr["Quantity"].ToString();
                            row.Cells[rt].Value = dr["Rate"].ToString();
                            row.Cells[bh].Value = dr["BatchNo"].ToString();
                            row.Cells[bhp].Value = row.Cells[bh].Value;
                            row.Cells[ey].Value = dr["Expiry"].ToString();
                            row.Cells[dc].Value = dr["DiscountRs"].ToString();
                            row.Cells[tx].Value = dr["TaxRs"].ToString();
                            row.Cells[ed].Value = dr["EDutyRs"].ToString();
                            row.Cells[am].Value = dr["Amount"].ToString();
                            row.Cells[mp].Value = dr["mrp"].ToString();
                            row.Cells[fr].Value = dr["Gift"].ToString();
                            row.Cells[suh].Value = dr["accId"].ToString();
                            unitType = textInfo.ToTitleCase(textInfo.ToLower(dr["Unit"].ToString()));
                            // Return pages show the unit inside the product name, for example
                            // "Tablet [Strip]", and also fill the bill-number column. Other pages
                            // keep the plain name.
                            if (Tag.ToString().ToLower().Contains("returns"))
                            {
                                row.Cells[it].Value = dr["Product"].ToString() + " [" + unitType + "]";
                                row.Cells[bnh].Value = dr["billNo"].ToString();
                                row.Cells[ut].Value = unitType;
                            }
                            else
                            {
                                row.Cells[ut].Value = unitType;
                                row.Cells[it].Value = dr["Product"].ToString();
                            }
                            row.Cells[skh].Value = dr["Stock"].ToString();
                            row.Cells[uph].Value = dr["Upn"].ToString();
                            row.Cells[igh].Value = dr["igId"].ToString();
                            row.Cells[ith].Value = dr["itemId"].ToString();
                            row.Cells[mf].Value = dr["makerCode"].ToString();
                            row.Cells[ruh].Value = dr["ruRatio"].ToString();
                            row.Cells[bih].Value = dr["batchId"].ToString();
                            row.Cells[bhm].Value = dr["bhMust"].ToString();
                            row.Cells[utt].Value = dr["utt"].ToString();
                        }
                        dr.Close();
                        mainPgbar.Value = 140;
                        // accId 0 means the buyer was a name typed at the counter. That name is
                        // kept in the cash-names table under the same srcId, so it is read from
                        // there and overrides the buyer box.
                        if (accId == 0)
                        {
                            cmdR.CommandText = "select_cashnames_on_srcId_locationId";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pSrcId", SqlDbType.VarChar).Value = srcId;
                            cmdR.Parameters.Add("@pLocationId", SqlDbType.VarChar).Value = DbModule.loginLocationId;
                            dr = cmdR.ExecuteReader();
                            if (dr.Read())
                                accountName = dr["fName"].ToString();
                            dr.Close();
                            cmbSalesTo.Text = accountName;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Invalid Ref No");
                        return;
                    }
                    // A return that belongs to another page can be viewed here but cannot be
                    // added, changed, removed or printed.
                    if (!msg.Equals(""))
                    {
                        btnAdd.Enabled = false;
                        btnRemove.Enabled = false;
                        btnPdfPrint.Enabled = false;
                        btnWinPrint.Enabled = false;
                        btnDosPrint.Enabled = false;
                        btnReturnAdd.Enabled = false;
                    }
                    else
                    {
                        btnAdd.Enabled = true;
                        btnReturnAdd.Enabled = true;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString());
                    // A half-loaded return is neither saved over the stored one nor printed.
                    // Remove acts on the stored return by its number, so it stays.
                    btnReturnAdd.Enabled = btnDosPrint.Enabled = btnWinPrint.Enabled = btnPdfPrint.Enabled = false;
                    searchActive = false;
                    mainPgbar.Visible = false;
                    return;
                }
                finally { if (dr != null) dr.Close(); }
                // After a successful load the add button is labelled "Change" because it now acts
                // on a stored return.
                btnReturnAdd.Text = "Change";
                btnRemove.Enabled = msg.Equals("");
                btnPdfPrint.Enabled = msg.Equals("");
                findTotals(true, true);
            }
            #endregion
            // Remembers the loaded number so that the next leave event with the same text does no
            // reload.
            oldEntryNo = txtRetEntryNo.Text.Trim();
            // Uses patientId as it was left by the last load. An "Int" page accepts only
            // registered patients (accId above 1), and an "Ext" page accepts only walk-in buyers;
            // otherwise saving, removal and printing are locked.
            if (Tag.ToString().Contains("Int") && patientId == 0)
            {
                MessageBox.Show("Ret Ref# belongs to an External Patient", "Warning!!!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                btnReturnAdd.Enabled = false;
                btnReturnRemove.Enabled = false;
                btnPdfPrint.Enabled = false;
                chkPrint.Enabled = false;
            }
            else if (Tag.ToString().Contains("Ext") && patientId > 0)
            {
                MessageBox.Show("Ret Ref# belongs to a Registered Patient", "Warning!!!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                btnReturnAdd.Enabled = false;
                btnReturnRemove.Enabled = false;
                btnPdfPrint.Enabled = false;
                chkPrint.Enabled = false;
            }
            searchActive = false;
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Deletes the stored sales return whose number is in the return box, after two
        /// confirmations. srcId is looked up again from the database rather than taken from the
        /// grid, so the removal acts on the stored record even if the form was changed.
        /// </summary>
        private void btnReturnRemove_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            int srcId = 0;
            SqlDataReader dr = null;
            char fType = 'S';

            #region Exit if Nothing to Remove
            if (txtRetEntryNo.Text.Equals(""))
            {
                return;
            }
            #endregion

            if (MessageBox.Show("Delete Sales Details?", txtRetEntryNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                if (MessageBox.Show("Are you sure?", txtRetEntryNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        cmdR.CommandText = "select_salesReturnMasterDetails_on_entryNo";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtRetEntryNo.Text.Trim();
                        dr = cmdR.ExecuteReader();
                        if (dr.Read())
                            srcId = int.Parse(dr["srcId"].ToString());
                    }
                    catch (Exception et)
                    {
                        MessageBox.Show(et.Message.ToString());
                        mainPgbar.Visible = false;
                        return;
                    }
                    finally
                    {
                        if (dr != null) dr.Close();
                        mainPgbar.Value = 120;
                    }
                    // A number with no master row leaves srcId at 0 and stops here, before any
                    // transaction is opened.
                    if (srcId == 0)
                    {
                        MessageBox.Show("Invalid Ref No");
                        mainPgbar.Visible = false;
                        return;
                    }
                    // The stock update, the demand-collection delete and the detail delete run in
                    // one transaction on the shared connection, so a failure in any step rolls
                    // back the others.
                    SqlTransaction tr = DbModule.con.BeginTransaction();
                    cmdW.Transaction = tr;
                    try
                    {
                        if (srcId > 0)
                        {
                            // Stock is reversed first, while the return's detail rows still exist
                            // for the procedure to read.
                            cmdW.CommandText = "update_stock_on_sales_return_remove";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                            cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                            cmdW.ExecuteNonQuery();
                            // Only internal hospital sales pages have demand-collection rows; they
                            // are removed under type 8.
                            if (Tag.ToString().Contains("hosIntSales"))	// Internal
                            {
                                cmdW.CommandText = "delete_demand_collection_on_sales_remove";
                                cmdW.Parameters.Clear();
                                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                                cmdW.Parameters.Add("@pTypeId", SqlDbType.Char).Value = 8;
                                cmdW.ExecuteNonQuery();
                                mainPgbar.Value = 120;
                            }
                            cmdW.CommandText = "delete_salesReturn_details_on_SrcId";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                            // fType 'S' is passed as the record-type flag to the delete procedure.
                            cmdW.Parameters.Add("@pFtype", SqlDbType.Char).Value = fType;
                            cmdW.ExecuteNonQuery();
                            mainPgbar.Value = 90;
                        }
                        tr.Commit();
                        MessageBox.Show("Sales Return Bill No:" + txtRetEntryNo.Text + " Deleted");
                        btnReturnRemove.Enabled = false;
                        // The form is cleared only after the commit, so a rolled-back delete
                        // leaves the loaded return on screen.
                        clearControls(true, true, true, false, false);
                    }
                    catch (Exception ert)
                    {
                        MessageBox.Show(ert.Message.ToString());
                        tr.Rollback();
                    }
                    mainPgbar.Visible = false;
                }
        }

        private void txtIc_MouseHover(object sender, EventArgs e)
        {
            lblHover.Visible = false;
            lblHelp.Visible = true;
        }

        /// <summary>
        /// Opens the item search with a name prefix taken from the current row's item code. The
        /// prefix is the run of characters before the first digit, so "PAR500" gives "PAR" and a
        /// code that starts with a digit gives an empty prefix. The search form receives it through
        /// its Tag as "tranPage;PAR".
        /// </summary>
        private void linkLabel1_Click(object sender, EventArgs e)
        {
            string itemData = "";
            string name = "";

            try
            {
                itemData = g1.CurrentRow.Cells[ic].Value.ToString();
                if (!itemData.Equals(""))
                {
                    for (int n = 0; n < itemData.Length; n++)
                    {
                        char c = Convert.ToChar(itemData.Substring(n, 1));
                        if (char.IsDigit(c))
                        {
                            itemData.Substring(n);
                            break;
                        }
                        else
                            name = itemData.Substring(0, n + 1);
                    }
                }
                ItemsSearch itSearch = new ItemsSearch();
                itSearch.Tag = "tranPage" + ";" + name;
                itSearch.ShowDialog();
            }
            catch (Exception et)
            {
                MessageBox.Show(et.Message.ToString());
            }
        }

        #region cmbUnitType EVENTS

        private void cmbUnitType_MouseHover(object sender, EventArgs e)
        {
            // Hover help warns that the sale unit has to be chosen before lines are typed. The
            // leave handler restores the default text kept in lblHover.Tag.
            lblHover.Text = "Select Sale Unit, before product details are typed.  To change Sale Unit, remove Product details, and start again..";
        }

        private void cmbUnitType_MouseLeave(object sender, EventArgs e)
        {
            lblHover.Text = lblHover.Tag.ToString();
        }

        #endregion

        /// <summary>
        /// Fills the grid with the items of the chosen bundle. It runs when kits are shown, a real
        /// bundle is selected and the combo's Tag is "1", or whenever the bundle search button is
        /// the sender.
        /// </summary>
        private void cmbBundle_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region Selection from Combo Box
            SqlDataReader dr = null;
            int rowIndex = -1;
            System.Windows.Forms.DataGridViewRow row;
            string unit = "", rate = "0";
            System.Globalization.TextInfo textInfo = new System.Globalization.CultureInfo("en-us", false).TextInfo;

            if (((chkShowKit.Checked) &&
                (!cmbBundle.Text.Equals("-Select One-")) &&
                (cmbBundle.Tag.ToString().Equals("1"))) || (sender == btnBundleSearch))
            {
                try
                {
                    // The bundle's total cost is stored in g2.Tag. The bundle name is put inline
                    // in the filter, so single quotes are doubled to keep the text a literal.
                    g2.Tag = DbModule.getSingleFieldT("bundleMaster", "totalcost", "bundle='" + cmbBundle.Text.Replace("'", "''") + "'");
                    cmdR.CommandText = "get_Items_list_on_bundle_specific";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pBundle", SqlDbType.VarChar).Value = cmbBundle.Text;
                    cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr == "{0:0.00}") ? 2 : 3;
                    dr = cmdR.ExecuteReader();
                    while (dr.Read())
                    {
                        rowIndex++;
                        row = g1.Rows[rowIndex];
                        // Serial numbers restart at 1 and rows are written from the top of the
                        // grid.
                        row.Cells[sl].Value = (rowIndex + 1).ToString();
                        // A unit type containing "R" takes the sale unit and the rate column; any
                        // other type takes the purchase unit and the wholesale rate.
                        if (cmbUnitType.Text.Contains("R"))
                        {
                            unit = dr["sUnit"].ToString(); rate = dr["rate"].ToString(); dr["mrp"].ToString();
                        }
                        else
                        {
                            unit = dr["pUnit"].ToString(); rate = dr["wrate"].ToString(); dr["mwp"].ToString();
                        }
                        row.Cells[ic].Value = dr["itemCode"].ToString();
                        row.Cells[ich].Value = row.Cells[ic].Value;
                        row.Cells[cy].Value = dr["cyCode"].ToString();
                        row.Cells[ith].Value = dr["ItemId"].ToString();
                        row.Cells[igh].Value = dr["IgId"].ToString();
                        row.Cells[it].Value = dr["Item"].ToString();
                        row.Cells[rt].Value = rate;
                        row.Cells[ut].Value = textInfo.ToTitleCase(textInfo.ToLower(unit));
                        row.Cells[skh].Value = dr["stock"].ToString();
                        row.Cells[bhm].Value = dr["bhMust"].ToString();
                        row.Cells[puh].Value = dr["pUnit"].ToString();
                        row.Cells[qy].Value = dr["quantity"].ToString();
                        row.Cells[ruh].Value = dr["ruRatio"].ToString();
                        // The first letter of the unit type is kept on each row.
                        row.Cells[utt].Value = cmbUnitType.Text.Substring(0, 1);
                        // The line amount is quantity times rate in the form's number format, so a
                        // quantity of 2 at a rate of 12.5 gives "25.00" with "{0:0.00}".
                        row.Cells[am].Value = string.Format(fmtStr, (float.Parse(row.Cells[qy].Value.ToString()) * float.Parse(row.Cells[rt].Value.ToString())));
                    }
                    dr.Close();
                    findTotals(false, true);
                    // The status label shows the bundle name with "KIT" removed.
                    lblStatus.Text = cmbBundle.Text.Replace("KIT", "").Trim();
                }
                catch (Exception et)
                {
                    if (dr != null) dr.Close();
                    MessageBox.Show(et.Message.ToString());
                }
            }
            #endregion
        }

        private void txtIc_Enter(object sender, EventArgs e)
        {
            try
            {
                txtBh.Enabled = true;
                txtEy.Enabled = true;
            }
            catch (Exception et) { }
        }

        /// <summary>
        /// Cancels a stored sale bill after two confirmations. As the second prompt states, the
        /// bill stays in the sales register and its number is not freed, while its stock is
        /// returned and it leaves the cash book.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            int srcId = 0;
            SqlDataReader dr = null;
            char fType = 'S';

            #region Exit if No Bill Type
            if (txtEntryNo.Text.Equals(""))
            {
                MessageBox.Show("Bill#/Invoice# Missing..", "Check * Compulsory Entries!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            #endregion

            if (MessageBox.Show("Cancel Sales Details?", "Bill#: " + txtEntryNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                if (MessageBox.Show("When Bill Cancelled, Bill Details not removed from Sales Register, but Removed from Cash Book.  Bill# neither Free nor Reusable, but Stock Increases & Cash Balance Decreases.  Are you sure to Cancel?", "Bill#: " + txtEntryNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    #region Remove Details
                    try
                    {
                        cmdR.CommandText = "select_salesMasterDetails_on_entryNo";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                        dr = cmdR.ExecuteReader();
                        if (dr.Read())
                            srcId = int.Parse(dr["srcId"].ToString());
                    }
                    catch (Exception et)
                    {
                        MessageBox.Show(et.Message.ToString());
                        mainPgbar.Visible = false;
                        return;
                    }
                    finally
                    {
                        if (dr != null) dr.Close();
                    }
                    // If the bill number has no master row, nothing is written.
                    if (srcId == 0)
                    {
                        MessageBox.Show("Invalid Ref No");
                        mainPgbar.Visible = false;
                        return;
                    }
                    mainPgbar.Value = 100;
                    // As with removing a return, the stock reversal, the demand-collection delete
                    // and the detail update all commit or roll back together.
                    SqlTransaction tr = DbModule.con.BeginTransaction();
                    cmdW.Transaction = tr;
                    try
                    {
                        if (srcId > 0)
                        {
                            cmdW.CommandText = "update_stock_on_sales_remove";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                            cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                            cmdW.ExecuteNonQuery();
                            if (Tag.ToString().Contains("hosIntSales"))	// Internal
                            {
                                cmdW.CommandText = "delete_demand_collection_on_sales_remove";
                                cmdW.Parameters.Clear();
                                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                                cmdW.Parameters.Add("@pTypeId", SqlDbType.Char).Value = 8;
                                cmdW.ExecuteNonQuery();
                                mainPgbar.Value = 100;
                            }
                            cmdW.CommandText = "delete_sales_details_on_SrcId";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                            cmdW.Parameters.Add("@pFtype", SqlDbType.Char).Value = fType;
                            // The 'Y' cancel flag is what separates this call from a plain removal
                            // of the bill's details.
                            cmdW.Parameters.Add("@pCancel", SqlDbType.Char).Value = 'Y';
                            cmdW.ExecuteNonQuery();
                        }
                        tr.Commit();
                        MessageBox.Show("Sale Bill#: " + txtEntryNo.Text.Trim() + " Cancelled");
                        // Both remove and cancel are disabled because the bill is no longer
                        // active.
                        btnRemove.Enabled = false;
                        btnCancel.Enabled = false;
                        clearControls(true, true, true, false, false);
                    }
                    catch (Exception ert)
                    {
                        tr.Rollback(); MessageBox.Show(ert.Message.ToString());
                    }
                    mainPgbar.Visible = false;
                }
                    #endregion
        }

        private void txtIc_MouseLeave(object sender, EventArgs e)
        {
            lblHover.Visible = true;
            lblHelp.Visible = false;
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            #region Dashboard
            try
            {
                SalesOptions frm = new SalesOptions();
                frm.Tag = "menu";
                frm.WindowState = FormWindowState.Maximized;
                frm.ShowDialog();
            }
            catch (Exception et) { }
            #endregion
        }

        private void RetailSales_KeyDown(object sender, KeyEventArgs e)
        {
            #region Key Handles
            try
            {
                // F1 acts like the add button. Errors from that handler are discarded here.
                if (e.KeyCode == Keys.F1)
                    btnAdd_Click(btnAdd, e);
            }
            catch (Exception et) { }
            #endregion
        }

        private void RetailSales_Shown(object sender, EventArgs e)
        {
            #region Initial Coding
            txtCustNo.Focus();
            #endregion
        }

        #region txtEntryNo EVENTS

        private void txtEntryNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            #region Allow Letters, Digits & Backspace only
            try
            {
                // Letters, digits and character 8 (backspace) are the only keys allowed in the
                // entry number.
                if ((!char.IsLetter(e.KeyChar)) && (!char.IsDigit(e.KeyChar)) && (e.KeyChar != 8))
                    e.Handled = true;
            }
            catch (Exception et) { }
            #endregion
        }
        /// <summary>
        /// Shared by the sale and return number boxes, and picks the text from the sender.
        /// CModule.checkRefNoFormat returns "Y" for a valid number; any other result is the message
        /// shown to the user.
        /// </summary>
        private void txtEntryNo_Leave(object sender, EventArgs e)
        {
            try
            {
                string tag = (sender == txtEntryNo) ? txtEntryNo.Text : txtRetEntryNo.Text.Trim();
                string chkStatus = CModule.checkRefNoFormat(tag.Trim());
                if (!chkStatus.Equals("Y"))
                {
                    MessageBox.Show(chkStatus, "[Reference No " + tag + " is in Invalid FORMAT]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (Exception et) { }
        }
        #endregion

        #region dtpSalesDate Evnets

        /// <summary>
        /// Page kinds numbered 1, 2 and 3 in order.
        /// </summary>
        private enum salePageTypes : int
        {
            sEstimate = 1,
            asTaxBill,
            asEstimate2Bill
        }
        /// <summary>
        /// Keeps the sale or return date inside the current financial year. A date before
        /// CModule.beginFinYear is moved to that day, and a date after the day before the same date
        /// one year later is moved to that last day. Setting Text raises this handler again, and
        /// the clamped value then passes both checks.
        /// </summary>
        private void dtpSalesDate_ValueChanged(object sender, EventArgs e)
        {
            #region ENTRY-DATE RESTRICTION BASED ON FINANCIAL YEAR
            try
            {
                if (sender == dtpReturnDate)
                {
                    if (CModule.beginFinYear.CompareTo(dtpReturnDate.Value) > 0)
                        dtpReturnDate.Text = CModule.beginFinYear.ToShortDateString();
                    else
                    {
                        DateTime dt1 = (CModule.beginFinYear.AddYears(1));
                        DateTime dt2 = dt1.AddDays(-1);
                        if (dt2.CompareTo(dtpReturnDate.Value) < 0)
                            dtpReturnDate.Text = CModule.beginFinYear.AddYears(1).AddDays(-1).ToShortDateString();
                    }
                }
                else if (sender == dtpSalesDate)
                {
                    if (CModule.beginFinYear.CompareTo(dtpSalesDate.Value) > 0)
                        dtpSalesDate.Text = CModule.beginFinYear.ToShortDateString();
                    else
                    {
                        DateTime dt1 = (CModule.beginFinYear.AddYears(1));
                        DateTime dt2 = dt1.AddDays(-1);
                        if (dt2.CompareTo(dtpSalesDate.Value) < 0)
                            dtpSalesDate.Text = CModule.beginFinYear.AddYears(1).AddDays(-1).ToShortDateString();
                    }
                }
            }
            catch (Exception) { }
            #endregion ENTRY_DATE RESTRICTION BASED ON FINANCIAL YEAR
        }
        #endregion
    }
}
