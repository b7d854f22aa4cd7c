/*
 * Loads a saved purchase by its entry number into the Purchases form, keeps the item grid g1 and
 * the row editor text boxes in step, and works out line amounts and bill totals. btnSearch_Click
 * reads the header, any attached file and the item lines through the shared command cmdR, fills g1
 * and then calls findTotals(true, true). That call rewrites each line amount, puts column totals
 * into the g2 headers and sets the grand total. g1_CellClick copies a grid row into the editor
 * boxes, txtIc_KeyUp writes edits back on each key, and the KeyPress handlers filter keys.
 * alignControls hides optional columns, sizes g1 to the editor boxes and blanks its rows, so
 * running it after a search clears the loaded lines.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace School
{
    public partial class Purchases : Form
    {
        /// <summary>
        /// Loads a stored purchase with three queries on the shared command cmdR: the header by
        /// entry number and ctId, then the attached material file by source id and login location,
        /// then the item lines into g1 starting at row 0. Each query clears cmdR's parameters first
        /// because the same command object still carries the previous call's parameters. Each
        /// reader is closed before the next ExecuteReader on the same connection.
        /// </summary>
        private void btnSearch_Click(Object sender, EventArgs e)
        {
            // Submit is re-enabled on every call, before the entry number is even checked.
            btnDesignSubmit.Enabled = true;
            SqlDataReader reader = null;
            // stxId stays "0" unless the header query returns a row; the file query, the line
            // query and the invalid-number branch all test it against "0".
            string stxId = "0";
            string showDtls = "";
            string supplier = "";
            // Runs only when the entry number is non-empty and either differs from oldEntryNo or
            // the Search button raised the event. Because && binds tighter than ||, this reads as
            // (filled and changed) or (filled and sent by btnSearch), so another sender with an
            // unchanged number skips the lookup.
            if (!txtEntryNo.Text.Equals("") && !oldEntryNo.Equals(txtEntryNo.Text) || (!txtEntryNo.Text.Equals("") && sender == btnSearch))
            {
                try
                {
                    clearControls(false, false);
                    cmdR.CommandText = "select_purchaseMasterDetails_on_entryNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                    cmdR.Parameters.Add("@pCtId", SqlDbType.SmallInt).Value = ctId;
                    reader = cmdR.ExecuteReader();
                    if (reader.Read())
                    {
                        // srcId links the header to its file and line rows; it is also stored in
                        // txtEntryNo.Tag.
                        stxId = reader["srcId"].ToString();
                        txtEntryNo.Tag = stxId;
                        txtLessRs.Text = String.Format(fmtStr, reader["discount"]);
                        txtExp2Party.Text = String.Format(fmtStr, reader["expenses"]);
                        txtPaid.Text = String.Format(fmtStr, reader["paid"]);
                        dtpPurDate.Text = reader["purchaseDate"].ToString();
                        // Only the exact stored value "Y" checks the inter-state box; any other
                        // value, including null, leaves it unchecked.
                        chkInterState.Checked = (reader["interState"].ToString() == "Y" ? true : false);
                        supplier = reader["customer"].ToString();
                        txtAst.Text = String.Format(fmtStr, reader["ast"]);
                        txtTaxRs.Text = String.Format(fmtStr, reader["taxesAsSum"]);
                        // A null employee number selects the placeholder text "-Select One-"
                        // instead of showing an empty value.
                        cmbEmpNo.Text = (reader["employeeNo"] != DBNull.Value ? reader["employeeNo"].ToString() : "-Select One-");
                        txtExp2LocaL.Text = String.Format(fmtStr, reader["expenses2"]);
                        showDtls = "Ref No:" + txtEntryNo.Text + ",   Date:" + reader["purchaseDate"].ToString() + ",   Supplier:" + reader["customer"].ToString();
                        lblDetails.Text = showDtls;                        
                        // In returns mode (returnz) the original discount, expenses, paid and ast
                        // amounts survive only as tooltips, and the boxes and grand total are
                        // reset to 0.00, so the return starts from zero rather than from the
                        // purchase's own totals.
                        if (returnz)
                        {
                            toolTip1.SetToolTip(txtLessRs, txtLessRs.Text);
                            toolTip1.SetToolTip(txtExp2Party, txtExp2Party.Text);
                            toolTip1.SetToolTip(txtPaid, txtPaid.Text);
                            toolTip1.SetToolTip(txtAst, txtAst.Text);
                            txtLessRs.Text = "0.00";
                            txtExp2Party.Text = "0.00";
                            txtPaid.Text = "0.00";
                            txtAst.Text = "0.00";
                            lblGrandTotal.Text = "0.00";
                        }
                    }
                    // Closed before any later query, since an open reader blocks further commands
                    // on the same connection.
                    reader.Close();
                    // The supplier name is added to the combo list first when it is missing, so
                    // the combo holds the stored name before it is selected.
                    if (!supplier.Equals(""))
                    {
                        if (!cmbSupplier.Items.Contains(supplier))
                            cmbSupplier.Items.Add(supplier);
                        cmbSupplier.Text = supplier;
                    }
                    // The file query runs only for a found purchase; a row with a file name
                    // enables btnShowList and relabels the material list tab as attached, while no
                    // row leaves both untouched.
                    if (!stxId.Equals("0"))
                    {
                        cmdR.CommandText = "get_purchaseFileDetails_on_srcId_locationId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = stxId;
                        cmdR.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                        cmdR.Parameters.Add("@pPr", SqlDbType.Char).Value = "P";
                        reader = cmdR.ExecuteReader();
                        if (reader.Read())
                        {
                            txtDesignFile.Text = reader["fFilename"].ToString();
                            btnShowList.Enabled = true;
                            tabPage3.Text = "Material List: Attached";
                        }
                        reader.Close();
                    }
                    // ownCharges is reset on every search that reaches this point, whether or not
                    // the purchase was found.
                    ownCharges = "0";
                    if (!stxId.Equals("0"))
                    {
                        // Outside returns mode the entry number box is locked once a purchase is
                        // loaded; in returns mode it stays editable.
                        if (!returnz)
                            txtEntryNo.Enabled = false;
                        cmdR.CommandText = "select_purchaseSubDetails_on_SrcId_locationId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = stxId;
                        cmdR.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                        // The decimal count sent to the line query follows the form's format:
                        // "{0:0.00}" asks for 2 places and any other fmtStr for 3.
                        cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr == "{0:0.00}" ? 2 : 3);
                        reader = cmdR.ExecuteReader();
                        // row starts at -1 and is incremented before use, so the first line lands
                        // in g1 row 0; g1 must already hold enough rows, because lines are written
                        // by index and not added.
                        int row = -1;
                        while (reader.Read())
                        {
                            row++;
                            DataGridViewRow currRow = g1.Rows[row];
                            currRow.Cells[sl].Value = reader[0].ToString();             // Sl.
                            currRow.Cells[cy].Value = reader[1].ToString();             // CY                                                    
                            currRow.Cells[ic].Value = reader[2].ToString();             // Code
                            // The ich and bhp columns receive copies of the code and batch values
                            // read in the lines around them.
                            currRow.Cells[ich].Value = currRow.Cells[ic].Value;
                            currRow.Cells[qy].Value = reader["Quantity"].ToString();   // Qty
                            currRow.Cells[rt].Value = reader["Rate"].ToString();        // Rate
                            currRow.Cells[bh].Value = reader[5].ToString();             // Batch No.
                            currRow.Cells[bhp].Value = currRow.Cells[bh].Value;             // Batch No.
                            // A stored expiry of "01/31" is shown as "00/00", the same text
                            // g1_CellClick puts in the expiry box for a row without one.
                            currRow.Cells[ey].Value = (reader[6].ToString().Equals("01/31") ? "00/00" : reader[6].ToString());      // Exp Date
                            currRow.Cells[dc].Value = reader[7].ToString();             // Discount
                            currRow.Cells[tx].Value = reader[8].ToString();             // Taxes
                            currRow.Cells[am].Value = reader["Amount"].ToString();      // Amount
                            currRow.Cells[mp].Value = reader["mrp"].ToString();      // Mrp
                            currRow.Cells[fr].Value = reader["Gift"].ToString();    // Free
                            currRow.Cells[it].Value = reader["Product"].ToString(); // Product
                            currRow.Cells[ut].Value = reader["Unit"].ToString();    // Units
                            currRow.Cells[skh].Value = reader["Stock"].ToString();  // Stock
                            currRow.Cells[igh].Value = reader["igId"].ToString();
                            currRow.Cells[ith].Value = reader["itemId"].ToString();
                            currRow.Cells[mf].Value = reader["makerCode"].ToString();
                            currRow.Cells[mfh].Value = reader["makerId"].ToString();
                            currRow.Cells[ruh].Value = reader["ruRatio"].ToString();
                            currRow.Cells[bih].Value = reader["batchId"].ToString();
                            currRow.Cells[mc].Value = reader["catelogCode"].ToString(); // ManfCode or CatelogCode
                            currRow.Cells[bhm].Value = reader["bhMust"].ToString();   // BatchFlag
                            // Every loaded line's bnh cell gets the trimmed entry number it was
                            // loaded under.
                            currRow.Cells[bnh].Value = txtEntryNo.Text.Trim();
                        }
                        reader.Close();
                        // With a saved purchase loaded, Add is disabled and Edit and Remove are
                        // enabled.
                        btnAdd.Enabled = false;
                        btnEdit.Enabled = true;
                        btnRemove.Enabled = true;
                    }
                    else
                    {
                        // Returning here skips findTotals and the update of oldEntryNo, so
                        // searching the same number again repeats the lookup.
                        MessageBox.Show("Invalid Invoice No");
                        return;
                    }
                }
                catch (Exception)
                { }
                // Recalculates line amounts and totals after a load, and also after any exception
                // swallowed by the catch above, using whatever had reached the grid by then.
                findTotals(true, true);
            }
            // Remembered for the next call's changed-number test; this runs whether or not a
            // lookup took place.
            oldEntryNo = txtEntryNo.Text.Trim();
        }
        /// <summary>
        /// Shared key filter for the expenses, discount and paid boxes: each accepts digits,
        /// backspace (char 8) and a single decimal point, and any other key, including a second
        /// point, is dropped by setting Handled. Example: with "12.5" in txtPaid, typing "." is
        /// rejected while "0" is accepted.
        /// </summary>
        private void txtTotal_KeyPress(Object sender, KeyPressEventArgs e)
        {
            try
            {
                if (sender == txtExp2Party)
                {
                    if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                        e.Handled = true;
                    else if (txtExp2Party.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                        e.Handled = true;
                }
                if (sender == txtLessRs)
                {
                    if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                        e.Handled = true;
                    else if (txtLessRs.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                        e.Handled = true;
                }
                if (sender == txtPaid)
                {
                    if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                        e.Handled = true;
                    else if (txtPaid.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                        e.Handled = true;
                }
            }
            catch (Exception)
            {}
        }
        /// <summary>
        /// Enter moves focus to the Search button rather than searching directly, and every typed
        /// character is upper-cased before it reaches the box, so typed entry numbers are in
        /// capitals.
        /// </summary>
        private void txtEntryNo_KeyPress(Object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                btnSearch.Focus();
            e.KeyChar = char.Parse(e.KeyChar.ToString().ToUpper());
        }
        private void cmbSupplier_Leave(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Chooses the batch id for a grid row from the batch stock status DbModule returns for the
        /// row's batch text, its item id and its numeric igh value. Statuses 0 and 1 both take the
        /// highest batchId stored for that item and igh pair plus one, so a stored maximum of 7
        /// yields 8.
        /// </summary>
        private int getBatchId(DataGridViewRow row)
        {
            int batchStockStatus = 0, batchId = 0,itemId = 0;
            string sqlStr = "", batchNo = "";
            try
            {
                itemId = DbModule.getItemId(row.Cells[ic].Value.ToString());
                batchStockStatus = int.Parse(DbModule.getBatchStockStatus(row.Cells[bh].Value.ToString(), itemId,int.Parse(row.Cells[igh].Value.ToString())).ToString());
                switch (batchStockStatus)
                {
                    case 0:
                        batchId = int.Parse(DbModule.getSingleFieldT("itemsBatchStock", "MAX(batchId)", "itemId=" + itemId + " AND igId=" + row.Cells[igh].Value).ToString());
                        batchId++;
                        break;
                    case 1:
                        batchId = int.Parse(DbModule.getSingleFieldT("itemsBatchStock", "MAX(batchId)", "itemId=" + itemId + " AND igId=" + row.Cells[igh].Value).ToString());
                        batchId++;
                        break;
                    case 2:
                        // Status 2 looks up the existing batch stored with batch number '0' for
                        // the same item and igh pair; when the lookup returns an empty string the
                        // id stays 0.
                        sqlStr = "itemId=" + itemId + " AND igId=" + row.Cells[igh].Value + " AND batchNo='0'";
                        if (DbModule.getSingleFieldT("itemsBatchStock", "batchId", sqlStr).ToString() != "")
                            batchId = int.Parse(DbModule.getSingleFieldT("itemsBatchStock", "batchId", sqlStr).ToString());
                        break;
                    case 3:
                        sqlStr = "itemId=" + itemId + " AND igId=" + row.Cells[igh].Value + " AND batchNo='" + batchNo + "'";
                        if (DbModule.getSingleFieldT("itemsBatchStock", "batchId", sqlStr).ToString() != "")
                            batchId = int.Parse(DbModule.getSingleFieldT("itemsBatchStock", "batchId", sqlStr).ToString());
                        break;
                }
                return batchId;
            }
            catch (Exception exc)
            {
                // Any failure is shown in a message box, and the id reached so far is returned,
                // which is 0 if none was set.
                MessageBox.Show(exc.Message.ToString());
            }
            return batchId;
        }
        /// <summary>
        /// Hides the optional editor fields and their g1 columns according to the flags, then sizes
        /// and aligns g1 to the editor boxes and blanks its rows. A hidden field is removed from
        /// tabMiddle and its column style there is set to an absolute width of 0; the style index
        /// is the grid column index plus one, so the editor layout sits one column ahead of g1.
        /// </summary>
        private void alignControls(string showBatchExpiry, bool showMic, bool showDiscountRate, bool showFree, string showMrp, string showMfg)
        {
            DataGridViewRow row = null;
            int countHidden=0;
            int[] hiddenRows=new int[13];
            try
            {
                if (!showFree)
                {
                    lblFr.Visible = false;
                    txtFr.Visible = false;
                    countHidden++;
                    hiddenRows[countHidden] = fr + 1;
                    tabMiddle.Controls.Remove(lblFr);
                    tabMiddle.Controls.Remove(txtFr);
                    tabMiddle.ColumnStyles[fr + 1].SizeType = SizeType.Absolute;
                    tabMiddle.ColumnStyles[fr + 1].Width = 0;
                    g1.Columns[fr].Visible = false;
                }
                if (!showDiscountRate)
                {
                    tabMiddle.ColumnStyles[dr + 1].SizeType = SizeType.Absolute;
                    countHidden++;
                    hiddenRows[countHidden] = dr + 1;
                    tabMiddle.ColumnStyles[dr + 1].Width = 0;
                    g1.Columns[dr].Visible = false;
                    lblDr.Visible = false;
                    txtDr.Visible = false;
                    tabMiddle.Controls.Remove(lblDr);
                    tabMiddle.Controls.Remove(txtDr);
                }
                if (!showMic)
                {
                    tabMiddle.ColumnStyles[mc + 1].SizeType = SizeType.Absolute;
                    tabMiddle.ColumnStyles[mc + 1].Width = 0;
                    g1.Columns[mc].Visible = false;
                    lblMic.Visible = false;
                    txtMic.Visible = false;
                    countHidden++;
                    hiddenRows[countHidden] = mc + 1;
                    tabMiddle.Controls.Remove(lblMic);
                    tabMiddle.Controls.Remove(txtMic);
                }
                // The string flags hide only on exactly "0", and a batch-expiry flag of "0" hides
                // both the expiry and the batch fields together.
                if (showBatchExpiry.ToString().Equals("0"))
                {
                    tabMiddle.ColumnStyles[ey + 1].SizeType = SizeType.Absolute;
                    tabMiddle.ColumnStyles[ey + 1].Width = 0;
                    g1.Columns[ey].Visible = false;
                    lblEy.Visible = false;
                    txtEy.Visible = false;
                    countHidden++;
                    hiddenRows[countHidden] = ey + 1;
                    tabMiddle.Controls.Remove(lblEy);
                    tabMiddle.Controls.Remove(txtEy);
                    tabMiddle.ColumnStyles[bh + 1].SizeType = SizeType.Absolute;
                    tabMiddle.ColumnStyles[bh + 1].Width = 0;
                    g1.Columns[bh].Visible = false;
                    lblBh.Visible = false;
                    txtBh.Visible = false;
                    countHidden++;
                    hiddenRows[countHidden] = bh + 1;
                    tabMiddle.Controls.Remove(lblBh);
                    tabMiddle.Controls.Remove(txtBh);
                }
                if (showMrp.ToString().Equals("0"))
                {
                    tabMiddle.ColumnStyles[mp + 1].SizeType = SizeType.Absolute;
                    tabMiddle.ColumnStyles[mp + 1].Width = 0;
                    g1.Columns[mp].Visible = false;
                    lblMrp.Visible = false;
                    txtMrp.Visible = false;
                    countHidden++;
                    hiddenRows[countHidden] = mp + 1;
                    tabMiddle.Controls.Remove(lblMrp);
                    tabMiddle.Controls.Remove(txtMrp);
                }
                if (showMfg.ToString().Equals("0"))
                {
                    tabMiddle.ColumnStyles[mf + 1].SizeType = SizeType.Absolute;
                    tabMiddle.ColumnStyles[mf + 1].Width = 0;
                    g1.Columns[mf].Visible = false;
                    lblMfg.Visible = false;
                    txtMfg.Visible = false;
                    countHidden++;
                    hiddenRows[countHidden] = mf + 1;
                    tabMiddle.Controls.Remove(lblMfg);
                    tabMiddle.Controls.Remove(txtMfg);
                }
                // When the form's Tag contains "returns" in any case, txtBn takes the units slot
                // at tabMiddle column 15, row 1, and the ut and bnh index fields are swapped. From
                // then on, code using ut addresses the former bnh column and the reverse, and a
                // second call in returns mode would swap them back.
                if (this.Tag.ToString().ToLower().Contains("returns"))
                {
                    tabMiddle.Controls.Remove(txtUt);
                    txtUt.Visible = false;
                    txtBn.Visible = true;
                    lblUt.Text = "Inv No";
                    lblUt.ForeColor = Color.Red;
                    txtBn.ReadOnly = false;
                    tabMiddle.Controls.Add(txtBn, 15, 1);
                    int store = ut;
                    ut = bnh;
                    bnh = store;
                    tabMiddle.ColumnStyles[bnh + 1].SizeType = SizeType.Percent;
                    tabMiddle.ColumnStyles[bnh + 1].Width = 7;
                }
                // Each grid column takes its editor box's width plus 1, or plus an offset from the
                // app settings keys for code, quantity, rate, product, amount and tax; a missing
                // or non-numeric setting makes int.Parse throw, and the catch skips all remaining
                // layout steps.
                g1.Columns[sl].Width = txtSl.Width + 1;
                g1.Columns[cy].Width = txtCy.Width + 1;
                g1.Columns[ic].Width = Convert.ToInt16(txtIc.Width) + int.Parse(System.Configuration.ConfigurationManager.AppSettings["columResnOffsetPurCode"]);
                g1.Columns[mf].Width = txtMfg.Width + 1;
                g1.Columns[qy].Width = Convert.ToInt16(txtQy.Width) + int.Parse(System.Configuration.ConfigurationManager.AppSettings["columResnOffsetPurQty"]);
                g1.Columns[rt].Width = Convert.ToInt16(txtRt.Width) + int.Parse(System.Configuration.ConfigurationManager.AppSettings["columResnOffsetPurRate"]);
                g1.Columns[it].Width = Convert.ToInt16(txtIt.Width) + int.Parse(System.Configuration.ConfigurationManager.AppSettings["columResnOffsetPurProd"]);
                g1.Columns[bh].Width = txtBh.Width + 1;
                g1.Columns[ey].Width = txtEy.Width + 1;
                g1.Columns[dr].Width = txtDr.Width + 1;
                g1.Columns[dc].Width = txtDc.Width + 1;
                g1.Columns[am].Width = Convert.ToInt16(txtAm.Width) + int.Parse(System.Configuration.ConfigurationManager.AppSettings["columResnOffsetPurAmt"]);
                g1.Columns[mc].Width = txtMic.Width + 1;
                g1.Columns[fr].Width = txtFr.Width + 1;
                g1.Columns[tx].Width = Convert.ToInt16(txtTx.Width) + int.Parse(System.Configuration.ConfigurationManager.AppSettings["columResnOffsetPurTax"]);
                g1.Columns[mc].Width = txtMic.Width + 1;
                g1.Columns[ut].Width = txtUt.Width + 1;
                g1.Columns[mp].Width = txtMrp.Width + 1;
                g1.Columns[sl].Frozen = true;   // First 5 columns will freeze
                g1.Columns[cy].Frozen = true;   // First 5 columns will freeze
                g1.Columns[ic].Frozen = true;   // First 5 columns will freeze
                g1.Columns[qy].Frozen = true;   // First 5 columns will freeze
                g1.Columns[rt].Frozen = true;   // First 5 columns will freeze
                g1.RowHeadersWidth = cmdPlus.Width;
                // Every row except the last is blanked: all cells become "", then every cell from
                // column skh onward becomes "0", so later ToString calls on these cells see
                // strings rather than null.
                for (int i = 0; i < g1.RowCount - 1; i++)
                {
                    row = g1.Rows[i];
                    for (int j = 0; j < g1.ColumnCount; j++)
                        row.Cells[j].Value = "";
                    for (int j = skh; j < g1.ColumnCount; j++)
                        row.Cells[j].Value = "0";
                }
                // The g2 totals grid copies the width and visibility of g1 columns 0 up to but not
                // including fr, so its header cells line up over g1.
                for (int i = 0; i < fr; i++)
                {
                    g2.Columns[i].Width = g1.Columns[i].Width;
                    g2.Columns[i].Visible = (g1.Columns[i].Visible ? true : false);
                }
                // Every column is centred first, then product, units and bnh are left-aligned and
                // amount right-aligned; in returns mode ut and bnh are the swapped indexes.
                for (int k = 0; k < g1.ColumnCount; k++)
                    g1.Columns[k].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[it].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                g1.Columns[ut].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                g1.Columns[am].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g1.Columns[bnh].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Resets each editor box to its empty default, then copies every non-empty cell of the
        /// current row into its box, so a blank cell shows the default (such as "00/00" for expiry)
        /// instead of stale text. Rows are copied only when g1 has more than one row and the
        /// current row's first cell is non-empty, and g1R records the clicked row index.
        /// </summary>
        private void g1_CellClick(Object sender, DataGridViewCellEventArgs e)
        {
            txtCy.Text = "";
            txtIc.Text = "";
            txtQy.Text = "0";
            txtRt.Text = "0.00";
            txtBh.Text = "";
            txtDc.Text = "0.00";
            txtAm.Text = "0.00";
            txtIt.Text = "";
            tabPage2.Text = "";
            txtTx.Text = "0.00";
            txtMfg.Text = "";
            txtEy.Text = "00/00";
            txtRt.Text = "0.00";
            txtMrp.Text = "0.00";
            txtDr.Text = "0.00";
            txtFr.Text = "0.00";
            txtMic.Text = "";
            txtUt.Text = "";
            try
            {
                if (g1.Rows.Count > 1 && g1.CurrentRow.Cells[0].Value.ToString() != "")
                {
                    g1R = e.RowIndex;
                    if (g1.CurrentRow.Cells[sl].Value.ToString() != "")
                        txtSl.Text = g1.CurrentRow.Cells[sl].Value.ToString();
                    if (g1.CurrentRow.Cells[cy].Value.ToString() != "")
                        txtCy.Text = g1.CurrentRow.Cells[cy].Value.ToString();
                    if (g1.CurrentRow.Cells[ic].Value.ToString() != "")
                        txtIc.Text = g1.CurrentRow.Cells[ic].Value.ToString();
                    if (g1.CurrentRow.Cells[mf].Value.ToString() != "")
                        txtMfg.Text = g1.CurrentRow.Cells[mf].Value.ToString();
                    if (g1.CurrentRow.Cells[qy].Value.ToString() != "")
                        txtQy.Text = g1.CurrentRow.Cells[qy].Value.ToString();
                    if (g1.CurrentRow.Cells[bh].Value.ToString() != "")
                        txtBh.Text = g1.CurrentRow.Cells[bh].Value.ToString();
                    if (g1.CurrentRow.Cells[ey].Value.ToString() != "")
                        txtEy.Text = g1.CurrentRow.Cells[ey].Value.ToString();
                    if (g1.CurrentRow.Cells[rt].Value.ToString() != "")
                        txtRt.Text = g1.CurrentRow.Cells[rt].Value.ToString();
                    if (g1.CurrentRow.Cells[mp].Value.ToString() != "")
                        txtMrp.Text = g1.CurrentRow.Cells[mp].Value.ToString();
                    if (g1.CurrentRow.Cells[dr].Value.ToString() != "") 
                        txtDr.Text = g1.CurrentRow.Cells[dr].Value.ToString();
                    if (g1.CurrentRow.Cells[dc].Value.ToString() != "") 
                        txtDc.Text = g1.CurrentRow.Cells[dc].Value.ToString();
                    if (g1.CurrentRow.Cells[tx].Value.ToString() != "") 
                        txtTx.Text = g1.CurrentRow.Cells[tx].Value.ToString();
                    if (g1.CurrentRow.Cells[fr].Value.ToString() != "") 
                        txtFr.Text = g1.CurrentRow.Cells[fr].Value.ToString();
                    if (g1.CurrentRow.Cells[am].Value.ToString() != "") 
                        txtAm.Text = g1.CurrentRow.Cells[am].Value.ToString();
                    if (g1.CurrentRow.Cells[it].Value.ToString() != "") 
                        txtIt.Text = g1.CurrentRow.Cells[it].Value.ToString();
                    if (g1.CurrentRow.Cells[mc].Value.ToString() != "") 
                        txtMic.Text = g1.CurrentRow.Cells[mc].Value.ToString();
                    if (g1.CurrentRow.Cells[ut].Value.ToString() != "") 
                        txtUt.Text = g1.CurrentRow.Cells[ut].Value.ToString();
                    tabPage2.Text = txtIt.Text + " [" + txtUt.Text + "]";
                }
            }
            catch (Exception)
            { }
            try
            {
                // Focus goes to the editor matching the clicked column only when the code box
                // holds more than two characters and the column index is above ic; otherwise, as
                // on an empty row, the code box gets focus so the item is entered first. Columns
                // with no listed editor, such as amount, leave focus unchanged.
                if (txtIc.Text.Length > 2 && e.ColumnIndex > ic)
                {
                    if (e.ColumnIndex == mf)
                        txtMfg.Focus();
                    else if (e.ColumnIndex == bh)
                        txtBh.Focus();
                    else if (e.ColumnIndex == ey)
                        txtEy.Focus();
                    else if (e.ColumnIndex == qy)
                        txtQy.Focus();
                    else if (e.ColumnIndex == rt)
                        txtRt.Focus();
                    else if (e.ColumnIndex == mp)
                        txtMrp.Focus();
                    else if (e.ColumnIndex == dr)
                        txtDr.Focus();
                    else if (e.ColumnIndex == tx)
                        txtTx.Focus();
                    else if (e.ColumnIndex == dc)
                        txtDc.Focus();
                    else if (e.ColumnIndex == fr)
                        txtFr.Focus();
                }
                else
                    txtIc.Focus();
            }
            catch (Exception)
            { }
        }
        private void g2_CellEnter(Object sender, DataGridViewCellEventArgs e)
        {
            // Entering a g2 cell writes g2's row index plus one as the serial of g1's current row.
            g1.CurrentRow.Cells[sl].Value = (e.RowIndex + 1).ToString();
        }
        private void dtpEy_Leave(object sender, EventArgs e)
        {
        }

        private void txtSl_KeyPress(Object sender, KeyPressEventArgs e)
        {
            // Enter moves on to txtCy; otherwise only digits and backspace are accepted.
            if (e.KeyChar == '\r')
            {
                txtCy.Focus();
                return;
            }
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8)
                e.Handled = true;
        }
        private void txtCy_KeyPress(Object sender, KeyPressEventArgs e)
        {
            // Enter moves on to txtIc; otherwise only letters and control keys such as backspace
            // pass.
            if (e.KeyChar == '\r')
            {
                txtIc.Focus();
                return;
            }
            if (!char.IsLetter(e.KeyChar) && !char.IsControl(e.KeyChar))
                e.Handled = true;
        }


        /// <summary>
        /// Shared KeyUp handler for the editor boxes: the box that raised the event has its text
        /// copied into the matching cell of g1's current row, so the grid follows every keystroke.
        /// With no current row the resulting exception is swallowed.
        /// </summary>
        private void txtIc_KeyUp(Object sender, KeyEventArgs e)
        {
            try
            {
                if (sender == txtCy)
                    g1.CurrentRow.Cells[cy].Value = txtCy.Text;
                else if (sender == txtIc)
                    g1.CurrentRow.Cells[ic].Value = txtIc.Text;
                else if (sender == txtMfg)
                    g1.CurrentRow.Cells[mf].Value = txtMfg.Text;
                else if (sender == txtQy)
                    g1.CurrentRow.Cells[qy].Value = txtQy.Text;
                else if (sender == txtBh)
                    g1.CurrentRow.Cells[bh].Value = txtBh.Text;
                else if (sender == txtEy)
                    g1.CurrentRow.Cells[ey].Value = txtEy.Text;
                else if (sender == txtMrp)
                    g1.CurrentRow.Cells[mp].Value = txtMrp.Text;
                else if (sender == txtRt)
                    g1.CurrentRow.Cells[rt].Value = txtRt.Text;
                else if (sender == txtDr)
                    g1.CurrentRow.Cells[dr].Value = txtDr.Text;
                else if (sender == txtDc)
                    g1.CurrentRow.Cells[dc].Value = txtDc.Text;
                else if (sender == txtDc)
                    g1.CurrentRow.Cells[dc].Value = txtDc.Text;
                else if (sender == txtTx)
                    g1.CurrentRow.Cells[tx].Value = txtTx.Text;
                else if (sender == txtFr)
                    g1.CurrentRow.Cells[fr].Value = txtFr.Text;
                else if (sender == txtAm)
                {
                    g1.CurrentRow.Cells[am].Value = txtAm.Text;
                }
                // A batch already typed is also pushed into an empty batch cell, whichever box
                // raised the event.
                if (txtBh.Text != "" && g1.CurrentRow.Cells[bh].Value.ToString().Equals(""))
                    g1.CurrentRow.Cells[bh].Value = txtBh.Text;
            }
            catch (Exception)
            {}
        }     
        /// <summary>
        /// Sums the am column down g1 until the first row with an empty ic cell and shows the
        /// result as the grand total; empty amounts count as 0, and a non-numeric amount stops the
        /// sum and leaves the label unchanged. Unlike findTotals(bool, bool), it recomputes no line
        /// amounts and does not use the tax, expense or discount boxes.
        /// </summary>
        private void findTotals()
        {
            float total = 0;
            try
            {
                for (int i = 0; i < g1.Rows.Count; i++)
                {
                    DataGridViewRow currRow = g1.Rows[i];
                    if (currRow.Cells[ic].Value.ToString().Equals(""))
                        break;
                    if (!currRow.Cells[am].Value.ToString().Equals(""))
                        total += float.Parse(currRow.Cells[am].Value.ToString());
                }
                lblGrandTotal.Text = String.Format(fmtStr, total);
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// With full true, recomputes each line amount as rate × quantity − discount + tax and
        /// totals the lines into the g2 headers, then builds the bill from those headers. Example:
        /// rate 10, quantity 3, discount 2 and tax 1.5 give 30 − 2 + 1.5 = 29.5, shown as 29.50
        /// with fmtStr "{0:0.00}". The loop stops at the first row whose ic cell is empty or whose
        /// product text has two characters or fewer.
        /// </summary>
        private void findTotals(bool oldItems, bool full)
        {
            float amt, totalAmt, totalQty, totalDisc, tot, l, taxableAmt, retQty, taxAmt, astTaxable;
            DataGridViewRow gRow;
            amt = totalAmt = totalQty = totalDisc = retQty = tot = l = taxableAmt = taxAmt = astTaxable = 0;
            try
            {
                if (full)
                {
                    for (int i = 0; i < g1.Rows.Count - 1; i++)
                    {
                        gRow = g1.Rows[i];
                        if (gRow.Cells[ic].Value.ToString().Equals("") || gRow.Cells[it].Value.ToString().Length <= 2)
                            break;
                        // Blank rate, quantity, discount or tax cells count as 0; other text that
                        // float.Parse cannot read aborts the whole pass through the catch.
                        tot = (gRow.Cells[rt].Value.ToString().Equals("") ? 0 : float.Parse(gRow.Cells[rt].Value.ToString()));
                        l = (gRow.Cells[qy].Value.ToString().Equals("") ? 0 : float.Parse(gRow.Cells[qy].Value.ToString()));
                        amt = (gRow.Cells[dc].Value.ToString().Equals("") ? 0 : float.Parse(gRow.Cells[dc].Value.ToString()));
                        taxAmt = (gRow.Cells[tx].Value.ToString().Equals("") ? 0 : float.Parse(gRow.Cells[tx].Value.ToString()));
                        taxableAmt = (tot * l) - amt + taxAmt;
                        gRow.Cells[am].Value = String.Format(fmtStr, taxableAmt);
                        totalQty += l;
                        totalDisc += amt;
                        astTaxable += taxAmt;
                        totalAmt += taxableAmt;
                    }
                    // Totals are written into g2's column headers, which act as the footer row;
                    // the quantity total is shown unformatted.
                    g2.Columns[dc].HeaderText = String.Format(fmtStr, totalDisc);
                    g2.Columns[tx].HeaderText = String.Format(fmtStr, astTaxable);
                    g2.Columns[am].HeaderText = String.Format(fmtStr, totalAmt);
                    g2.Columns[qy].HeaderText = totalQty.ToString();
                    g2.Columns[fr].HeaderText = retQty.ToString();
                }
                // When any line carries tax, the separate tax box is forced to 0 and made
                // read-only, which keeps a lump tax out of the bill alongside line taxes; with
                // none, txtTaxRs keeps its value and state.
                if (astTaxable > 0)
                {
                    txtTaxRs.Text = String.Format(fmtStr, 0);
                    txtTaxRs.ReadOnly = true;
                }
                // txtAst is astTaxable × astRate / 100, so line taxes of 20 at an astRate of 5
                // give 1.00; when full is false astTaxable stays 0, so txtAst is reset to 0.
                txtAst.Text = String.Format(fmtStr, (astTaxable * astRate / 100));
                // The bill reads the amount total back from g2's header text, so a call with full
                // false reuses the last full pass's total, then adds ast, expenses and the tax box
                // and subtracts the discount box. Any box that does not parse as a number aborts
                // the rest and leaves the grand total as it was, and rounded is added only to the
                // displayed grand total, not to currentBillAmount.
                currentBillAmount=((float.Parse(g2.Columns[am].HeaderText)) + (float.Parse(txtAst.Text)) + (float.Parse(txtExp2Party.Text)) + (float.Parse(txtTaxRs.Text)) - (float.Parse(txtLessRs.Text)));
                lblGrandTotal.Text = String.Format(fmtStr, (currentBillAmount+ rounded));
            }
            catch
            { }
        }
        /// <summary>
        /// Returns the buttons to the new-entry state, with Add on and Edit, Remove and the return
        /// edit and remove buttons off, then clears the form through clearControls(true, true).
        /// </summary>
        private void btnClear_Click(Object sender, EventArgs e)
        {
            btnRetRemove.Enabled = false;
            btnRetEdit.Enabled = false;
            btnAdd.Enabled = true;
            btnAdd.Enabled = true;
            btnEdit.Enabled = false;
            btnRemove.Enabled = false;
            clearControls(true, true);
        }
    }
}
