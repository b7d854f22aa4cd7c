/*
 * Ties a strip of entry text boxes to the bill grid g1 and loads saved bills into that grid.
 * alignControls collapses the optional fields in both the tabMiddle layout and g1, sizes each g1
 * column to its text box, blanks the rows and copies widths and visibility to g2. Clicking a g1
 * row copies its cells into the text boxes. The key handlers write typed values back into the
 * current row and, on Enter, work out tax and amount before moving to the next row. clearControls
 * resets the form, and btnEntryNo_Click uses it before reading a bill's master and line rows
 * through cmdR and checking the bill against this form's Tag. The field g1R holds the row being
 * edited, and columns from skh onward hold numbers that start at "0".
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Globalization;
using System.Data.SqlClient;
using System.Drawing;

namespace School 
{
    public partial class RetailSales : Form
    {
        /// <summary>
        /// Call this once per form: the returns branch swaps the ut and bnh column indices, so a
        /// second call would swap them back. Any exception skips the remaining steps without a
        /// message, because the catch is empty.
        /// </summary>
        private void alignControls(string showBatchExpiry, bool showMic, bool showDiscountRate, bool showFree, string showMrp)
        {
            DataGridViewRow gR = null;
            int k = 0;
            // CN is the same array as columnsUnvisible, not a copy. k counts the hidden fields and
            // CN[k] stores each one's tabMiddle column, so index 0 is never written. At most seven
            // slots are filled here.
            int[] columnsUnvisible = new int[13];
            int[] CN = columnsUnvisible;
            int t;
            int i;

            try
            {
                // Each hidden field follows one pattern. Its tabMiddle column is the g1 column
                // index plus one, so g1 column fr lines up with layout column fr + 1. That layout
                // column becomes Absolute with width 0, the g1 column is hidden, and the label and
                // text box are removed so they take no space.
                if (!showFree)
                {
                    lblFr.Visible = false;
                    txtFr.Visible = false;

                    k++;
                    CN[k] = fr + 1;
                    tabMiddle.Controls.Remove(lblFr);
                    tabMiddle.Controls.Remove(txtFr);
                    tabMiddle.ColumnStyles[fr + 1].SizeType = SizeType.Absolute;
                    tabMiddle.ColumnStyles[fr + 1].Width = 0;
                    g1.Columns[fr].Visible = false;
                }
                // Tax visibility comes from the class field taxesFirm rather than from a
                // parameter.
                if (!taxesFirm)
                {
                    tabMiddle.ColumnStyles[tx + 1].SizeType = SizeType.Absolute;
                    k++;
                    CN[k] = tx + 1;
                    tabMiddle.ColumnStyles[tx + 1].Width = 0;
                    g1.Columns[tx].Visible = false;
                    lblTx.Visible = false;
                    txtTx.Visible = false;
                    tabMiddle.Controls.Remove(lblTx);
                    tabMiddle.Controls.Remove(txtTx);
                }
                if (!showDiscountRate)
                {
                    tabMiddle.ColumnStyles[dr + 1].SizeType = SizeType.Absolute;
                    k++;
                    CN[k] = dr + 1;
                    tabMiddle.ColumnStyles[dr + 1].Width = 0;
                    g1.Columns[dr].Visible = false;
                    lblDr.Visible = false;
                    txtDr.Visible = false;
                    tabMiddle.Controls.Remove(lblDr);
                    tabMiddle.Controls.Remove(txtDr);
                }
                // The Mic field and column are hidden when showMic is false, like the showFree and
                // showDiscountRate flags above.
                if (!showMic)
                {

                    tabMiddle.ColumnStyles[mc + 1].SizeType = SizeType.Absolute;
                    tabMiddle.ColumnStyles[mc + 1].Width = 0;
                    g1.Columns[mc].Visible = false;
                    lblMic.Visible = false;
                    txtMic.Visible = false;

                    k++;
                    CN[k] = mc + 1;
                    tabMiddle.Controls.Remove(lblMic);
                    tabMiddle.Controls.Remove(txtMic);
                }
                // showBatchExpiry and showMrp are strings, and only the exact text "0" hides their
                // fields. Any other value, "" included, leaves them shown. A null string throws at
                // ToString and ends the method through the empty catch. A "0" here hides both the
                // expiry and the batch fields.
                if (showBatchExpiry.ToString().Equals("0"))
                {

                    tabMiddle.ColumnStyles[ey + 1].SizeType = SizeType.Absolute;
                    tabMiddle.ColumnStyles[ey + 1].Width = 0;
                    g1.Columns[ey].Visible = false;
                    lblEy.Visible = false;
                    txtEy.Visible = false;

                    k++;
                    CN[k] = ey + 1;
                    tabMiddle.Controls.Remove(lblEy);
                    tabMiddle.Controls.Remove(txtEy);

                    tabMiddle.ColumnStyles[bh + 1].SizeType = SizeType.Absolute;
                    tabMiddle.ColumnStyles[bh + 1].Width = 0;
                    g1.Columns[bh].Visible = false;
                    lblBh.Visible = false;
                    txtBh.Visible = false;
                    k++;
                    CN[k] = bh + 1;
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
                    k++;
                    CN[k] = mp + 1;
                    tabMiddle.Controls.Remove(lblMrp);
                    tabMiddle.Controls.Remove(txtMrp);
                }
                // In returns mode the unit slot shows the bill number instead: lblUt is relabelled
                // in red bold, txtUt is removed and txtBn is placed at layout column 11, row 1.
                if (this.Tag.ToString().ToLower().Contains("returns"))
                {
                    lblUt.Text = "Bill No";
                    txtUt.Visible = false;
                    tabMiddle.Controls.Remove(txtUt);

                    tabMiddle.Controls.Add(txtBn, 11, 1);
                    txtBn.Visible = true;
                    // Swaps the two column indices, so every later use of ut reaches the
                    // bill-number column and bnh reaches the unit column. For example, ut 15 and
                    // bnh 20 become ut 20 and bnh 15.
                    t = bnh;
                    bnh = ut;
                    ut = t;
                    lblUt.ForeColor = Color.Red;
                    lblUt.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold, GraphicsUnit.Point, 0);
                }

                // Each grid column is one pixel wider than its matching text box, so cells line up
                // under the entry strip. Hidden columns get widths too but stay hidden.
                g1.Columns[sl].Width = txtSl.Width + 1;
                g1.Columns[cy].Width = txtCy.Width + 1;
                g1.Columns[ic].Width = txtIc.Width + 1;
                g1.Columns[qy].Width = txtQy.Width + 1;
                g1.Columns[rt].Width = txtRt.Width + 1;
                g1.Columns[it].Width = txtIt.Width + 1;
                g1.Columns[bh].Width = txtBh.Width + 1;
                g1.Columns[ey].Width = txtEy.Width + 1;
                g1.Columns[dr].Width = txtDr.Width + 1;
                g1.Columns[dc].Width = txtDc.Width + 1;
                g1.Columns[am].Width = txtAm.Width + 1;
                g1.Columns[fr].Width = txtFr.Width + 1;
                g1.Columns[tx].Width = txtTx.Width + 1;
                g1.Columns[mc].Width = txtMic.Width + 1;
                g1.Columns[ut].Width = txtUt.Width + 1;
                g1.Columns[mp].Width = txtMrp.Width + 1;
                // After the swap above, bnh here names the column that ut named before, and it
                // takes txtBn's width. Outside returns mode the ut column is sized again to txtUt.
                if (this.Tag.ToString().ToLower().Contains("returns"))
                {
                    g1.Columns[bnh].Width = txtBn.Width + 1;
                }
                else
                {
                    g1.Columns[ut].Width = txtUt.Width + 1;
                }

                // Columns sl, cy, ic, qy and rt stay in view when the grid scrolls sideways.
                g1.Columns[sl].Frozen = true;
                g1.Columns[cy].Frozen = true;
                g1.Columns[ic].Frozen = true;
                g1.Columns[qy].Frozen = true;
                g1.Columns[rt].Frozen = true;
                g1.RowHeadersWidth = cmdPlus.Width;

                // The last grid row is left untouched. In every other row all cells are blanked
                // first, then cells from skh onward are set to "0". With 30 columns and skh at 20,
                // cells 0 to 19 hold "" and cells 20 to 29 hold "0".
                for (i = 0; i < g1.RowCount - 1; i++)
                {
                    gR = g1.Rows[i];
                    k = 0;
                    for (; k < g1.ColumnCount; k++)
                    {
                        gR.Cells[k].Value = "";
                    }
                    k = skh;
                    for (; k < g1.ColumnCount; k++)
                    {
                        gR.Cells[k].Value = "0";
                    }
                }

                // g2 copies g1's width and visibility column by column, so g2 needs at least g1's
                // column count. If it has fewer, the exception ends the method silently.
                k = 0;
                for (; k < g1.ColumnCount; k++)
                {
                    g2.Columns[k].Width = g1.Columns[k].Width;
                    g2.Columns[k].Visible = g1.Columns[k].Visible ? true : false;
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// The text boxes are reset first, so any blank cell leaves its default in place: "00/00"
        /// for expiry and "0.00" for amount.
        /// </summary>
        private void g1_CellClick(Object sender, DataGridViewCellEventArgs e)
        {
            txtCy.Text = "";
            txtIc.Text = "";
            txtIt.Text = "";
            txtBh.Text = "";
            txtFr.Text = "";
            txtEy.Text = "00/00";
            txtQy.Text = "";
            txtRt.Text = "";
            txtDc.Text = "";
            txtTx.Text = "";
            txtAm.Text = "0.00";
            try
            {
                // Only rows before the last are loaded. The sl cell is rewritten as the row index
                // plus one, so serial numbers always follow position. A null cell Value throws at
                // ToString, the message is shown, and the fields not yet copied keep their reset
                // values.
                if (e.RowIndex >= 0 && e.RowIndex < g1.RowCount - 1)
                {
                    // g1R records the clicked row so that the Enter handling in txtQy_KeyPress can
                    // advance from it. The cells are read through g1.CurrentRow, so callers set
                    // CurrentCell before calling this, as the calls in this class do.
                    g1R = e.RowIndex;
                    g1.CurrentRow.Cells[sl].Value =( e.RowIndex + 1).ToString();
                    if (g1.CurrentRow.Cells[sl].Value.ToString() != "") txtSl.Text = g1.CurrentRow.Cells[sl].Value.ToString();
                    if (g1.CurrentRow.Cells[cy].Value.ToString() != "") txtCy.Text = g1.CurrentRow.Cells[cy].Value.ToString();
                    if (g1.CurrentRow.Cells[ic].Value.ToString() != "") txtIc.Text = g1.CurrentRow.Cells[ic].Value.ToString();
                    if (g1.CurrentRow.Cells[qy].Value.ToString() != "") txtQy.Text = g1.CurrentRow.Cells[qy].Value.ToString();
                    if (g1.CurrentRow.Cells[rt].Value.ToString() != "") txtRt.Text = g1.CurrentRow.Cells[rt].Value.ToString();
                    if (g1.CurrentRow.Cells[bh].Value.ToString() != "") txtBh.Text = g1.CurrentRow.Cells[bh].Value.ToString();
                    if (g1.CurrentRow.Cells[ey].Value.ToString() != "") txtEy.Text = g1.CurrentRow.Cells[ey].Value.ToString();
                    if (g1.CurrentRow.Cells[dc].Value.ToString() != "") txtDc.Text = g1.CurrentRow.Cells[dc].Value.ToString();
                    if (g1.CurrentRow.Cells[tx].Value.ToString() != "") txtTx.Text = g1.CurrentRow.Cells[tx].Value.ToString();
                    if (g1.CurrentRow.Cells[fr].Value.ToString() != "") txtFr.Text = g1.CurrentRow.Cells[fr].Value.ToString();
                    if (g1.CurrentRow.Cells[am].Value.ToString() != "") txtAm.Text = g1.CurrentRow.Cells[am].Value.ToString();
                    if (g1.CurrentRow.Cells[it].Value.ToString() != "") txtIt.Text = g1.CurrentRow.Cells[it].Value.ToString();
                    if (g1.CurrentRow.Cells[ut].Value.ToString() != "") txtUt.Text = g1.CurrentRow.Cells[ut].Value.ToString();
                    if (g1.CurrentRow.Cells[bnh].Value.ToString() != "") txtBn.Text = g1.CurrentRow.Cells[bnh].Value.ToString().Trim();

                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            try
            {
                // Focus goes to the field for the clicked column only when the row already has an
                // item code longer than two characters. For a row with code "AB1", clicking the qy
                // cell focuses txtQy. With an empty code, any click focuses txtIc. Columns not
                // listed, such as bh, leave focus where it is.
                if (txtIc.Text.Length > 2 && e.ColumnIndex > ic)
                {
                    if (e.ColumnIndex == qy)
                        txtQy.Focus();
                    else if (e.ColumnIndex == rt || e.ColumnIndex == am)
                        txtRt.Focus();
                    else if (e.ColumnIndex == dc)
                        txtDc.Focus();
                    else if (e.ColumnIndex == tx)
                        txtTx.Focus();
                    else if (e.ColumnIndex == fr)
                        txtFr.Focus();
                    else if (e.ColumnIndex == bnh)
                        txtBn.Focus();
                }
                else
                    txtIc.Focus();
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }
        /// <summary>
        /// Copies the expiry text into the current row's ey cell when focus leaves.
        /// </summary>
        private void dtpEy_Leave(Object sender, EventArgs e)
        {
            g1.CurrentRow.Cells[ey].Value= txtEy.Text;
        }
        /// <summary>
        /// txtQy, txtRt, txtTx and txtDc share this handler, and sender selects the per-field
        /// behaviour.
        /// </summary>
        private void txtQy_KeyPress(object sender, KeyPressEventArgs e)
        {
            float amount = 0;
            string qty = "0";
            string rate = "0";
            string taxRate = "0";
            string discountRs = "0";
            try
            {
                if (e.KeyChar == (char)13)
                {
                    try
                    {
                        // Amount is rate × quantity − discount, plus tax at the percentage held in
                        // the row's txh cell. The tax is formatted with fmtStr and parsed back
                        // before it is added, so the total includes the rounded tax. Rate 12.50,
                        // quantity 4 and discount 5 give 45. A 5% tax gives 2.25, so the amount is
                        // 47.25.
                        if (sender == txtQy || sender == txtRt || sender == txtTx || sender == txtDc)
                        {
                            
                            // An empty field counts as "0". Non-numeric text makes float.Parse
                            // throw, the message is shown, and the tx and am cells keep their old
                            // values.
                            rate = txtRt.Text.Equals("") ? "0" : txtRt.Text;
                            qty = txtQy.Text.Equals("") ? "0" : txtQy.Text;
                            taxRate = g1.CurrentRow.Cells[txh].Value.ToString().Equals("") ? "0" : g1.CurrentRow.Cells[txh].Value.ToString();
                            discountRs = txtDc.Text.Equals("") ? "0" : txtDc.Text;
                            amount =  (float.Parse(rate) * float.Parse(qty)) - float.Parse(discountRs);
                            txtTx.Text = string.Format(fmtStr, amount * float.Parse(taxRate) / 100);
                            amount = amount + float.Parse(txtTx.Text);
                            txtAm.Text = string.Format(fmtStr, amount);
                            g1.CurrentRow.Cells[tx].Value = txtTx.Text;
                            g1.CurrentRow.Cells[am].Value = txtAm.Text;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString());
                    }
                    // After the calculation, focus moves to the first field still needed. For a
                    // medical store, an empty enabled batch field comes first. Next, a zero rate
                    // returns focus to txtRt; an empty rate throws at float.Parse, and the outer
                    // catch shows the message. Otherwise the next row's item code becomes current
                    // and g1_CellClick is replayed so the strip shows that row.
                    if (medicalStore && txtBh.Text.Equals("") && txtBh.Enabled)
                    { txtBh.Focus();        }
                    else if(float.Parse(txtRt.Text)==0)
                    {
                        txtRt.Focus();
                    }
                    else 
                    {
                        g1R++;
                        g1.CurrentCell = g1.Rows[g1R].Cells[ic];
                        g1_CellClick(sender, new DataGridViewCellEventArgs(ic, g1R));
                        txtIc.Focus();
                    }

                }
                else if ((!char.IsDigit(e.KeyChar)) && e.KeyChar != (char)8 && Convert.ToString(e.KeyChar) != ".")
                {
                    // Keys other than digits, backspace (char 8) and "." are swallowed.
                    e.Handled = true;
                }
                else
                {
                    // Each field accepts only one ".". A second point is dropped while the field's
                    // text already contains one.
                    if (sender == txtQy)
                    {
                        if (txtQy.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                        {
                            e.Handled = true;
                        }
                    }
                    else if (sender == txtRt)
                    {
                        if (txtRt.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                        {
                            e.Handled = true;
                        }
                    }
                    else if (sender == txtDc)
                    {
                        if (txtDc.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                        {
                            e.Handled = true;
                        }
                    }
                    else if (sender == txtTx)
                    {
                        if (txtTx.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                        {
                            e.Handled = true;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }
        /// <summary>
        /// Enter moves to the item code. Otherwise only letters and control keys such as backspace
        /// get through.
        /// </summary>
        private void txtCy_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                txtIc.Focus();
                return;
            }

            if (!char.IsLetter(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        private void txtCy_Enter(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Shared by several text boxes on key release. It copies the sender's whole text into its
        /// column of the current row, so the grid follows typing key by key. With no current row,
        /// the exception's message is shown.
        /// </summary>
        private void txtIc_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (sender == txtCy) g1.CurrentRow.Cells[cy].Value = txtCy.Text;
                else if (sender == txtIc) g1.CurrentRow.Cells[ic].Value = txtIc.Text;
                else if (sender == txtQy) g1.CurrentRow.Cells[qy].Value = txtQy.Text;
                else if (sender == txtRt) g1.CurrentRow.Cells[rt].Value = txtRt.Text;
                else if (sender == txtTx) g1.CurrentRow.Cells[tx].Value = txtTx.Text;
                else if (sender == txtBh) g1.CurrentRow.Cells[bh].Value = txtBh.Text;
                else if (sender == txtDc) g1.CurrentRow.Cells[dc].Value = txtDc.Text;
                else if (sender == txtDr) g1.CurrentRow.Cells[dr].Value = txtDr.Text;
                else if (sender == txtEy) g1.CurrentRow.Cells[ey].Value = txtEy.Text;
                else if (sender == txtBn) g1.CurrentRow.Cells[bnh].Value = txtBn.Text;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }
        /// <summary>
        /// Every key press on txtAm is swallowed, so the amount changes only through code.
        /// </summary>
        private void txtAm_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// Removes the current row, then renumbers the rows before the last. Rows with an empty
        /// item code lose their serial. Codes A, "", B are first numbered 1, 2, 3 and end as "1",
        /// "", "3". findTotals then recalculates. Removing the grid's uncommitted new row throws
        /// InvalidOperationException, and the empty catch ends the method without a message.
        /// </summary>
        private void cmdPlus_Click(Object sender, EventArgs e)
        {
            try
            {
                txtIc.Text = "";
                g1.Rows.Remove(g1.CurrentRow);
                txtCy.Text = "";
                txtIc.Text = "";
                txtIt.Text = "";
                txtBh.Text = "";
                txtFr.Text = "0";
                txtQy.Text = "";
                txtRt.Text = "0.00";
                txtDc.Text = "0.00";
                txtTx.Text = "0.00";
                txtAm.Text = "0.00";
                txtEy.Text = "00/00";
                
                for (int i = 0; i < g1.RowCount - 1; i++)
                {
                    g1.Rows[i].Cells[sl].Value = (i + 1).ToString();
                }
                for (int i = 0; i < g1.RowCount - 1; i++)
                {
                    if (g1.Rows[i].Cells[ic].Value.ToString().Equals(""))
                    {
                        g1.Rows[i].Cells[sl].Value = "";
                    }
                }
                findTotals(true, true);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Only newEntryNo and clearSales change what this method does. The entry-field reset,
        /// customer reset, strip reset and button setup run on every call.
        /// </summary>
        private void clearControls(bool clearPatientNo, bool clearPatientDetails, bool clearSales, bool newEntryNo, bool resetPatientList)
        {
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter();
            string z = "0";
            string zz = "0";
            try
            {
                try
                {
                    // The counter name comes from the Tag. Estimate forms use "EstimateNo". Forms
                    // without "Ws" use "billNo". "Ws" forms use "billNo" when
                    // rSaleWSaleInSameRefNo is set and "BillNoWs" otherwise. Returns forms use
                    // "rtnEstimateNo" or "creditNoteNo", and oldEntryNo is set to the new number.
                    if (newEntryNo)
                    {
                        if (!this.Tag.ToString().ToLower().Contains("returns"))
                        {
                            if (this.Tag.ToString().Contains("Estimate"))
                            {
                                z = "EstimateNo";
                            }
                            else if (!this.Tag.ToString().Contains("Ws")) z = "billNo";
                            else z = rSaleWSaleInSameRefNo ? "billNo" : "BillNoWs";
                            txtEntryNo.Text = DbModule.getEntryNo(z, DbModule.loginLocationId);
                        }
                        else
                        {
                            if (this.Tag.ToString().Contains("Estimate"))
                            {
                                zz = "rtnEstimateNo";
                            }
                            else
                            {
                                zz = "creditNoteNo";
                            }
                            txtRetEntryNo.Text = DbModule.getEntryNo(zz, DbModule.loginLocationId);
                            oldEntryNo = txtRetEntryNo.Text.Trim();
                        }
                    }
                }
                catch (Exception) { }


                // The customer number goes back to the value kept in txtCustNo.Tag, and
                // cmbSalesTo.Tag goes back to "0;0".
                txtCustNo.Text = txtCustNo.Tag.ToString();
                cmbSalesTo.Tag = "0;0";

                txtSl.Text = "";
                txtCy.Text = "";
                txtIc.Text = "";
                txtQy.Text = "0.00";
                txtRt.Text = "0.00";
                txtBh.Text = "";
                txtDc.Text = "0.00";
                txtAm.Text = "0.00";
                txtTx.Text = "0.00";
                txtIt.Text = "";
                txtEy.Text = "00/00";
                txtUt.Text = "";
                txtRt.BackColor = Color.White;
                txtTx.BackColor = Color.White;

                
                // Resets totals and date, sets changes to false, and restores the grid's row count
                // from g1.Tag. A Tag that isn't an integer throws here, and the message is shown.
                // The rows are then blanked as in alignControls. Row 0's item code becomes
                // current, and the click is replayed so the strip matches the empty row.
                if (clearSales)
                {
                    txtLessRs.Text = String.Format(fmtStr, 0);
                    txtCurrency.Text = String.Format(fmtStr, 0);
                    txtBalance.Text = "0.00";
                    txtAst.Text = "0.00";
                    dtpSalesDate.Text = DateTime.Now.ToLongDateString();
                    changes = false;
                    txtEntryNo.Enabled = true;

                    g1.RowCount = int.Parse(g1.Tag.ToString());
                    DataGridViewRow gR;
                    int i, k;
                    for (i = 0; i < g1.RowCount - 1; i++)
                    {
                        gR = g1.Rows[i];
                        for (k = 0; k < g1.ColumnCount; k++)
                        {
                            gR.Cells[k].Value = "";
                        }
                        for (k = skh; k < g1.ColumnCount; k++)
                        {
                            gR.Cells[k].Value = "0";
                        }
                    }
                    g1R = 0;
                    g1.CurrentCell = g1.Rows[g1R].Cells[ic];
                    g1_CellClick(g1, new DataGridViewCellEventArgs(ic, g1R));
                    txtIc.Focus();

                }
                // This test is case-sensitive on "Return", unlike the lowercase "returns" test
                // above. Sales forms show OK and hide the return buttons. Return forms label
                // btnReturnAdd "Return" and hide btnAdd.
                if (!this.Tag.ToString().Contains("Return"))
                {
                    btnAdd.Text = "OK";
                    btnRemove.Enabled = false;
                    btnCancel.Enabled = true;
                    btnReturnAdd.Visible = false;
                    btnReturnRemove.Visible = false;
                }
                else
                {
                    btnReturnAdd.Text = "Return";
                    btnReturnRemove.Enabled = false;
                    btnAdd.Visible = false;
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }
        }
        /// <summary>
        /// Runs when the entry number is non-empty and differs from oldEntryNo, or on any button
        /// press with a non-empty number. Other senders with an unchanged number skip the load and
        /// only reach the end steps.
        /// </summary>
        private void btnEntryNo_Click(Object sender, EventArgs e)
        {
            int srcId = 0;
            int kk = -1;
            int accountId = 0;

            string alert = "";
            SqlDataReader dr = null;
            string cancelled = "", cancelDate = "";
            string wSale;
            string editToEnable = "N";
            string retailSale = "1";
            TextInfo ss = new CultureInfo("en-us", false).TextInfo;
            string email = "";
            string dt = "";
            if ((!txtEntryNo.Text.Equals("") && !oldEntryNo.Equals(txtEntryNo.Text)) || (sender == btnEntryNo && !txtEntryNo.Text.Equals("")))
            {
                try
                {
                    // Clears the grid and fields without fetching a new number. searchActive stays
                    // true for the whole load.
                    clearControls(true, true, true, false, false);
                    searchActive = true;
                    cmdR.CommandText = "select_salesMasterDetails_on_entryNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                    dr = cmdR.ExecuteReader();
                    if (dr.Read())
                    {
                        // formLoaded is cleared only when the student field has a value, and is
                        // set to true afterwards in both cases.
                        if (dr["student"] != DBNull.Value)
                            formLoaded = false;
                        cmbSalesTo.Text = dr["student"].ToString().ToUpper();
                        txtCustNo.Text = dr["usrNo"].ToString();
                        formLoaded = true;
                        txtExpense.Text = String.Format(fmtStr, dr["expenses"]);
                        txtLessRs.Text = String.Format(fmtStr, dr["discount"]);
                        txtCurrency.Text = String.Format(fmtStr, dr["received"]);
                        dt = dr["salesDate"].ToString();
                        dtpSalesDate.Text = dr["salesDate"].ToString();

                        // With no master row, srcId stays 0 and the load ends in the "Invalid Bill
                        // No" path. A non-numeric srcId or accId throws, and the catch handles it.
                        srcId = int.Parse(dr["srcId"].ToString());
                        accountId = int.Parse(dr["accId"].ToString());
                        // email serves as scratch text. It keeps stdDvn uppercased without "[",
                        // while lblStatus also drops "]", so "[ab]" shows as "AB".
                        email = dr["stdDvn"].ToString().ToUpper().Replace("[", "");
                        cancelled = dr["cancel"].ToString();
                        cancelDate = dr["cancelDate"].ToString();
                        lblStatus.Text = email.Replace("]", "");
                        g2.Tag = String.Format(fmtStr, dr["amount"]);
                        cmbFeeViaAc.Text = dr["pmode"].ToString();
                    }
                    dr.Close();
                    // The bill's own marks: wSale "Y" for a wholesale bill, account "0" for an estimate.
                    if (srcId > 0)
                    {
                        editToEnable = DbModule.getSingleFieldT("salesMaster", "wSale", "srcId=" + srcId);
                        retailSale = DbModule.getSingleFieldT("salesMaster", "account", "srcId=" + srcId);
                    }

                    // A "Ws" form needs a bill with wSale "Y", and an "Estimate" form needs
                    // account "0". A mismatch on either sets an alert naming the bill's kind and
                    // where it can be edited. For example, a retail estimate form loading a bill
                    // with wSale "N" and account "1" gets the "Retail Bill" alert.
                    if (this.Tag.ToString().Contains("Ws"))
                    {
                        if (editToEnable.Equals("N"))
                        {
                            if (retailSale.Equals("1"))
                            {
                                alert = "Ref# " + txtEntryNo.Text.Trim() + " is Retail Sale Bill, Cannot be Modified here, Refer to Store --> Retail Sales";
                            }
                            else
                            {
                                alert = "Ref# " + txtEntryNo.Text.Trim() + " is Retail Estimate, Cannot be Modified here, Refer to Estimate --> Retail Sales";
                            }
                        }
                        else if (this.Tag.ToString().Contains("Estimate") && retailSale.Equals("1"))
                        {
                            alert = "Ref# " + txtEntryNo.Text.Trim() + " is Whole Sale Bill, Cannot be Modified here, Refer to Store --> Sales [W]";
                        }
                        else if (!this.Tag.ToString().Contains("Estimate") && retailSale.Equals("0"))
                        {
                            alert = "Ref# " + txtEntryNo.Text.Trim() + " is Whole Sale Estimate, Cannot be Modified here, Refer to Estimate --> Whole Sales";
                        }
                    }
                    else if (editToEnable.Equals("Y"))
                    {
                        if (retailSale.Equals("1"))
                        {
                            alert = "Ref# " + txtEntryNo.Text.Trim() + " is Whole Sale Bill, Cannot be Modified here, Refer to Store --> Sale [W]";
                        }
                        else
                        {
                            alert = "Ref# " + txtEntryNo.Text.Trim() + " is Whole Sale Estimate, Cannot be Modified here, Refer to Estimate --> Whole Sales";
                        }
                    }
                    else if (this.Tag.ToString().Contains("Estimate") && retailSale.Equals("1"))
                    {
                        alert = "Ref# " + txtEntryNo.Text.Trim() + " is Retail Bill, Cannot be Modified here, Refer to Store --> Retail Bill";
                    }
                    else if (!this.Tag.ToString().Contains("Estimate") && retailSale.Equals("0"))
                    {
                        alert = "Ref# " + txtEntryNo.Text.Trim() + " is Estimate Bill, Cannot be Modified here, Refer to Estimate --> Retail Bill";
                    }
                    // The alert doesn't stop the load. The bill is still shown, and the buttons
                    // are disabled further down.
                    if (!alert.Equals(""))
                    {
                        MessageBox.Show(alert, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // ownCharges is reset to "0" after the customer-selection handler runs.
                    cmbSalesTo_SelectedIndexChanged(sender, e);
                    ownCharges = "0";
                    if (srcId > 0)
                    {
                        btnDosPrint.Enabled = true;
                        btnPdfPrint.Enabled = true;
                        btnWinPrint.Enabled = true;
                        btnRemove.Enabled = true;
                        // Only forms whose Tag lacks "returns" are flagged as changed on load.
                        changes = !this.Tag.ToString().ToLower().Contains("returns");
                        btnCancel.Enabled = true;
                        cmdR.CommandText = "select_salesSubDetails_on_SrcId_locationId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                        cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                        // Asks for 2 decimals when fmtStr is "{0:0.00}" and 3 otherwise.
                        cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr == "{0:0.00}" ? 2 : 3;

                        dr = cmdR.ExecuteReader();
                        while (dr.Read())
                        {
                            // Lines fill the grid from row 0; kk ends at the last row filled, or
                            // -1 when there are no lines. More lines than grid rows throws, and
                            // that exception is reported and the load stops.
                            kk++;
                            DataGridViewRow gR = g1.Rows[kk];
                            gR.Cells[sl].Value = dr["S#"].ToString();
                            gR.Cells[cy].Value = dr["ComCode"].ToString();
                            gR.Cells[ic].Value = dr["ProdCode"].ToString();
                            // ich and bhp keep copies of the loaded item code and batch beside the
                            // editable cells. Every line's bnh cell gets the entry number.
                            gR.Cells[ich].Value = gR.Cells[ic].Value;
                            gR.Cells[qy].Value = dr["Quantity"].ToString();
                            gR.Cells[rt].Value = dr["Rate"].ToString();
                            gR.Cells[bh].Value = dr["BatchNo"].ToString();
                            gR.Cells[bhp].Value = gR.Cells[bh].Value;
                            gR.Cells[ey].Value = dr["Expiry"].ToString();
                            gR.Cells[dc].Value = dr["DiscountRs"].ToString();
                            gR.Cells[tx].Value = dr["TaxRs"].ToString();
                            gR.Cells[ed].Value = dr["EDutyRs"].ToString();
                            gR.Cells[am].Value = dr["Amount"].ToString();
                            // A blank mrp is shown as "0.00".
                            wSale = dr["mrp"].ToString();
                            gR.Cells[mp].Value = wSale.Equals("") ? "0.00" : wSale;

                            gR.Cells[fr].Value = dr["Gift"].ToString();
                            gR.Cells[suh].Value = dr["accId"].ToString();
                            gR.Cells[it].Value = dr["Product"].ToString();
                            gR.Cells[ut].Value = dr["Unit"].ToString();
                            gR.Cells[skh].Value = dr["Stock"].ToString();
                            gR.Cells[uph].Value = dr["Upn"].ToString();
                            gR.Cells[igh].Value = dr["igId"].ToString();
                            gR.Cells[ith].Value = dr["itemId"].ToString();
                            gR.Cells[mf].Value = dr["makerCode"].ToString();
                            gR.Cells[ruh].Value = dr["ruRatio"].ToString();
                            gR.Cells[bih].Value = dr["batchId"].ToString();
                            gR.Cells[utt].Value = dr["utt"].ToString();
                            gR.Cells[puh].Value = dr["pUnit"].ToString();
                            gR.Cells[bhm].Value = dr["bhMust"].ToString();
                            gR.Cells[bnh].Value = txtEntryNo.Text.Trim();
                        }
                        dr.Close();


                        // With accountId 0, the name comes from the cash-names lookup. If no row
                        // comes back, email still holds the stdDvn text from the master row, and
                        // that text fills cmbSalesTo.
                        if (accountId == 0)
                        {
                            cmdR.CommandText = "select_cashnames_on_srcId_locationId";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pSrcId", SqlDbType.VarChar).Value = srcId;
                            cmdR.Parameters.Add("@pLocationId", SqlDbType.VarChar).Value = DbModule.loginLocationId;
                            dr = cmdR.ExecuteReader();
                            if (dr.Read())
                            {
                                email = dr["fName"].ToString();
                            }
                            dr.Close();
                            cmbSalesTo.Text = email;
                        }
                    }
                    else
                    {
                        // This return skips the end steps: searchActive stays true and oldEntryNo
                        // keeps its previous value. The grid has already been cleared.
                        MessageBox.Show("Invalid Bill No: " + txtEntryNo.Text, "[Invalid Entry]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                catch (Exception ex)
                {
                    if (dr != null && !dr.IsClosed) dr.Close();
                    MessageBox.Show(ex.Message.ToString());
                    // A half-loaded bill is neither saved over the stored one nor printed. Remove
                    // and Cancel act on the stored bill by its number, so they stay.
                    btnAdd.Enabled = btnDosPrint.Enabled = btnWinPrint.Enabled = btnPdfPrint.Enabled = false;
                    searchActive = false;
                    return;
                }
                // This is reached only after a bill was found. srcId is an int, and its Equals
                // with the string "0" is false for every value, so only a non-empty dt decides.
                // CModule.isDateValid returns "Y" or the text to show, and any other result
                // disables every action before returning.
                if (!srcId.Equals("0") && !dt.Equals(""))
                {
                    email = CModule.isDateValid(DateTime.Parse(dt));
                    if (!email.Equals("Y"))
                    {
                        MessageBox.Show(email, "[Mismatching Financial Year]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        btnAdd.Enabled = false;
                        btnRemove.Enabled = false;
                        btnCancel.Enabled = false;
                        btnDosPrint.Enabled = false;
                        btnWinPrint.Enabled = false;
                        btnPdfPrint.Enabled = false;
                        return;
                    }
                }
                // A loaded bill opens for change with its number locked. When an alert was set,
                // saving, removing, printing and returns are disabled again.
                btnAdd.Text = "Change";
                btnCancel.Enabled = true;
                txtEntryNo.ReadOnly = true;
                btnRemove.Enabled = true;
                btnDosPrint.Enabled = true;
                btnWinPrint.Enabled = true;
                btnPdfPrint.Enabled = true;
                if (!alert.Equals(""))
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
                    // Editing starts on the row after the last line. Three lines fill rows 0 to 2,
                    // kk is 2, so g1R is 3. With no lines, kk is -1 and g1R is 0.
                    g1R = kk + 1;
                    g1.CurrentCell = g1.Rows[g1R].Cells[ic];
                    g1_CellClick(g1, new DataGridViewCellEventArgs(ic, g1R));
                    txtIc.Focus();
                }

                findTotals(true, true);

            }
            // oldEntryNo is recorded even when the load block didn't run.
            oldEntryNo = txtEntryNo.Text.Trim();

            // cancelled is "1" only when the master row said so. A cancelled bill keeps Remove but
            // loses Add and Cancel.
            if (cancelled.Equals("1"))
            {
                email = "Bill#: " + txtEntryNo.Text.Trim() + " Cancelled on " + cancelDate + " Now, only Removal from Sales Register Possible";
                MessageBox.Show(email, "Manage Cancelled Bill", MessageBoxButtons.OK, MessageBoxIcon.Information);
                btnAdd.Enabled = false;
                btnCancel.Enabled = false;
            }
            // Reached only on paths that didn't return early, which clear searchActive and hide
            // the progress bar here.
            searchActive = false;
            mainPgbar.Visible = false;
        }
        


    }
}
