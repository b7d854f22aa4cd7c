/*
 * Builds and prints purchase orders on a Windows Forms screen whose grid g1 holds one order line
 * per row. A search by approval number loads a purchase request, lists any purchase-order entry
 * numbers already recorded for it, and fills g1 with its lines and the order total. The print
 * handler writes g1's filled rows, the supplier and the totals as fixed-width text to a .prn file
 * in the configured printing folder, then starts a batch file. The expenses, discount and paid
 * boxes share one set of enter, key-press and leave handlers, which keep their text numeric and
 * formatted with fmtStr and call findTotals(true) when focus leaves.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.IO;
using iTextSharp.text.pdf;
using iTextSharp.text;
using System.Media;
using System.Drawing;

namespace School
{
    public partial class PurchasesOrder : Form
    {
        /// <summary>
        /// Writes the order to printOutDoc.prn line by line; every ruled line is 92 dashes, and the
        /// left indent on each line is u1 spaces.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            int i = 0, total_rows_not_null = 0;
            DataGridViewRow dr;
            string edt = "";

            // Counts the leading rows whose cell at column index it is filled, stopping at the
            // first empty one, so only a contiguous block from the top is printed; rows after a
            // gap are ignored.
            for (i = 0; i < g1.Rows.Count; i++)
            {
                dr = g1.Rows[i];

                if (dr.Cells[it].Value.ToString() == "" || dr.Cells[it].Value.ToString() == "")
                    break;

                total_rows_not_null++;
            }

            if (total_rows_not_null > 0)
            {
                // Character codes 14 and 15 are prefixed to lines as printer control characters:
                // lines led by a are laid out with CModule.acc in 46 columns, lines led by b in 92
                // columns.
                string a = new string(Convert.ToChar(14), 1);
                string b = new string(Convert.ToChar(15), 1);
                string fline = "", sline = "", tline = "", w = "", printer_media = "", str = "";

                int v = 0, s = 0, US = 0;

                StreamWriter sw = null;
                FileStream fs = null;

                int u1 = 0;

                // If the output file cannot be created, a message is shown and nothing is printed.
                try
                {
                    printer_media = ConfigurationManager.AppSettings["printingMedia"];
                    fs = new FileStream(printer_media + "printOutDoc.prn", FileMode.Create);
                    sw = new StreamWriter(fs);

                }
                catch (Exception eee)
                {
                    str = @"Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";

                    // An error whose text mentions "privilege" gets the fixed advice about the C
                    // drive; any other error shows its message with the configured folder.
                    MessageBox.Show(eee.ToString().Contains("privilege") ? str : eee.Message.ToString() + " " + printer_media
                        + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                try
                {
                    // Layout settings come from registryTable as integers: v is the count of
                    // escape sequences written before the page, s set to 1 turns the company
                    // header on, US is the count of blank lines after it, and u1 ends up holding
                    // leftMargin.
                    v = int.Parse(DbModule.getSingleFieldT("registryTable", "entryValue", @"fentry='pullPaperDown'"));
                    u1 = int.Parse(DbModule.getSingleFieldT("registryTable", "entryValue", @"fentry='pushPaperUp'"));
                    s = int.Parse(DbModule.getSingleFieldT("registryTable", "entryValue", @"fentry='printHeader'"));
                    US = int.Parse(DbModule.getSingleFieldT("registryTable", "entryValue", @"fentry='linesBetweenHeaderBody'"));
                    u1 = int.Parse(DbModule.getSingleFieldT("registryTable", "entryValue", @"fentry='leftMargin'"));


                    if (s == 1)
                    {
                        fline = DbModule.getSingleFieldT("companyTable", "entryValue", @"fentry='companyName'");
                        w = DbModule.getSingleFieldT("companyTable", "entryValue", @"fentry='DealerName'");
                        sline = DbModule.getSingleFieldT("companyTable", "entryValue", @"fentry='secondLine'");
                        tline = DbModule.getSingleFieldT("companyTable", "entryValue", @"fentry='thirdLine'");
                    }
                    // w is finally set to the logged-in user's entry from the users table, which
                    // is printed after "Taken By:" at the foot.
                    w = DbModule.getSingleFieldT("users", "usar", @"userId=" + DbModule.loginUserId);

                    // Writes the escape sequence v times; with v = 0 the loop writes nothing.
                    for (i = 1; i <= v; i++)
                        sw.WriteLine(new string(Convert.ToChar(27), 1) + "j" + new string(Convert.ToChar(72), 1));

                    sw.WriteLine("");

                    if (s == 1)
                    {
                        str = new string('-', 92);
                        sw.WriteLine(b + new string(' ', u1) + str);
                        sw.WriteLine(a + new string(' ', u1) + CModule.acc(fline, 46));
                        sw.WriteLine(b + new string(' ', u1) + CModule.acc(sline, 92));
                        sw.WriteLine(b + new string(' ', u1) + CModule.acc(tline, 92));
                        str = new string('-', 92);
                        sw.WriteLine(b + new string(' ', u1) + str);
                    }
                    
                    for (i = 1; i <= US; i++)
                        sw.WriteLine("");

                    str = "PURCHASE ORDER";
                    sw.WriteLine(a + new string(' ', u1) + CModule.acc(str, 46));
                    // The rule under the title is as long as the title, so "PURCHASE ORDER" gets
                    // 14 dashes, printed once in each of the two layouts.
                    str = new string('-', str.Length);
                    sw.WriteLine(a + new string(' ', u1) + CModule.acc(str, 46));
                    sw.WriteLine(b + new string(' ', u1) + str);

                    sw.WriteLine("");

                    str = CModule.Ljj("Name of Supplier:" + cmbSupplier.Text, 58);
                    sw.WriteLine(b + new string(' ', u1) + str);
                    sw.WriteLine("");

                    str = new string('-', 92);
                    sw.WriteLine(b + new string(' ', u1) + str);
                    // Column widths here (2, 7, 26, 10, 8, 12, 9, 11, with single spaces between
                    // the first six) are the same as in each item line below, so headings sit
                    // above their values.
                    str = new string(' ', 1) + "S#" + new string(' ', 1) + CModule.Ljj("Code", 7) + new string(' ', 1) + CModule.Ljj("Particulars", 26) + new string(' ', 1)
                        + CModule.Ljj("Batch", 10) + new string(' ', 1) + CModule.Ljj("Expiry", 8) + new string(' ', 1)
                        + CModule.rjj("Qty", 12) + CModule.rjj("Rate", 9) + CModule.rjj("Total", 11);
                    sw.WriteLine(b + new string(' ', u1) + str);
                    str = new string('-', 92);
                    sw.WriteLine(b + new string(' ', u1) + str);

                    for (i = 0; i < total_rows_not_null; i++)
                    {
                        dr = g1.Rows[i];
                        edt = "";

                        // The expiry date from cell 6 is printed only when the batch in cell 5 is
                        // neither empty nor "NA"; otherwise edt stays empty.
                        if (dr.Cells[5].Value.ToString() != "" && dr.Cells[5].Value.ToString() != "NA")
                            edt = CModule.ddmmyy(dr.Cells[6].Value.ToString());

                        // The quantity column holds the quantity formatted with fmtStr followed by
                        // the unit from cell 14, for example 12.5 and "Kg" give "12.50 Kg" when
                        // fmtStr is "{0:0.00}".
                        str = string.Format(fmtStr, float.Parse(dr.Cells[4].Value.ToString())) + " " + dr.Cells[14].Value.ToString();
                        

                        // Each line prints the serial number, then code, particulars, batch,
                        // expiry, quantity, rate and amount from cells 2, 13, 5, 6, 4 (via str), 7
                        // and 10.
                        str = new string(' ', 1) + CModule.rjj((i + 1).ToString(), 2) + new string(' ', 1) + CModule.Ljj(dr.Cells[2].Value.ToString(), 7) + new string(' ', 1) + CModule.Ljj(dr.Cells[13].Value.ToString(), 26) + new string(' ', 1)
                            + CModule.Ljj(dr.Cells[5].Value.ToString(), 10) + new string(' ', 1) + edt + new string(' ', 1) + CModule.rjj(str, 12) + CModule.rjj(dr.Cells[7].Value.ToString(), 9) + CModule.rjj(dr.Cells[10].Value.ToString(), 11);

                        sw.WriteLine(b + new string(' ', u1) + str);
                    }
                    // Pads the item area to at least five lines: with 2 items three blank lines
                    // follow, with 5 or more none do.
                    for (i = total_rows_not_null; i < 5; i++)
                        sw.WriteLine("");

                    str = new string('-', 92);
                    sw.WriteLine(b + new string(' ', u1) + str);


                    str = CModule.Ljj("Total:" + DbModule.gCurrency + " " + txtTotal.Text, 30)
                        + CModule.Ljj("Expenses Charged:" + DbModule.gCurrency + " " + txtExpenses.Text, 30) + CModule.Ljj("Discount Givenup:" + DbModule.gCurrency + " " + txtDiscount.Text, 30);
                    sw.WriteLine(b + new string(' ', u1) + str);

                    sw.WriteLine("");
                    // Grand total is total plus expenses minus discount plus the txtAstRs amount,
                    // for example 1000 + 50 - 20 + 5 = 1035.
                    float gt = float.Parse(txtTotal.Text) + float.Parse(txtExpenses.Text) - float.Parse(txtDiscount.Text) + float.Parse(txtAstRs.Text);

                    // With nothing paid the grand total is indented 65 spaces on its own;
                    // otherwise it moves to 35 spaces and the received amount follows on the same
                    // line.
                    if (float.Parse(txtPaid.Text) == 0)
                        str = new string(' ', 65) + CModule.Ljj("Grand Total:" + DbModule.gCurrency + " " + string.Format(fmtStr, gt), 30);
                    else
                        str = new string(' ', 35) + CModule.Ljj("Grand Total:" + DbModule.gCurrency + " " + string.Format(fmtStr, gt), 28)
                            + new string(' ', 5) + "Received:" + DbModule.gCurrency + " " + txtPaid.Text;

                    sw.WriteLine(b + new string(' ', u1) + str);


                    str = new string('-', 92);
                    sw.WriteLine(b + new string(' ', u1) + str);
                    
                    sw.WriteLine("");
                    sw.WriteLine("");
                    sw.WriteLine("");
                    sw.WriteLine(CModule.spc(0, 75) + "Authorised Signatory");
                    str = new string('-', 92);
                    sw.WriteLine(b + new string(' ', u1) + str);
                    str = CModule.Ljj("E & OE", 63) + "Taken By: " + w;
                    sw.WriteLine(b + new string(' ', u1) + str);
                    sw.WriteLine("");
                    sw.WriteLine("");
                    
                    // Starts pbat.bat once the text is written; the writer and stream are closed
                    // afterwards in the finally block.
                    System.Diagnostics.Process.Start("pbat.bat");
                    
                }
                catch (Exception )
                {

                }
                finally
                {
                    sw.Close();
                    fs.Close();
                }
            }

        }        
        
          
        
        /// <summary>
        /// A right click opens contextMenuStrip1 at the click point, given in the grid's own
        /// coordinates.
        /// </summary>
        private void g1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                contextMenuStrip1.Show(g1, new Point(e.X, e.Y));
        }
        /// <summary>
        /// Opens an empty line at the current row: rows from the current one downward move one row
        /// lower, then the current row is cleared.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The row position is taken from the serial number in cell 0, not from the grid's row
            // index, so serial 2 gives del_row 1.
            int i = 0, j = 0, del_row = int.Parse(g1.CurrentRow.Cells[0].Value.ToString()) - 1;
            try
            {
                // Walks upward from the second-last row so each row is copied into the one below
                // before that row is itself overwritten; rows with an empty cell 2 are not moved.
                // For example, with serials 1 to 3 filled and row 2 current, row index 2 moves to
                // 3, then 1 to 2, and each moved row is renumbered one higher.
                for (i = g1.RowCount - 2; i >= del_row; i--)
                {
                    DataGridViewRow dr = g1.Rows[i];

                    if (!dr.Cells[2].Value.ToString().Equals(""))
                    {
                        dr.Cells[0].Value = (i + 1).ToString();
                        for (j = 0; j < g1.ColumnCount; j++)
                        {
                            g1.Rows[i + 1].Cells[j].Value = dr.Cells[j].Value;
                            g1.Rows[i + 1].Cells[0].Value = (i + 2).ToString();
                        }
                    }
                }
                // clear the current row now.
                for (j = 0; j < g1.ColumnCount; j++)
                {
                    // Every cell of the opened row is emptied, while cell 0 keeps its serial, so
                    // the row shows only its number.
                    g1.Rows[del_row].Cells[j].Value = "";
                    g1.Rows[del_row].Cells[0].Value = (del_row + 1).ToString();
                }

                // Resets the line-entry boxes to an empty item whose serial matches the opened
                // row, so the next entry lands there.
                txtSl.Text = (del_row + 1).ToString();
                txtCy.Text = "";
                txtIc.Text = "";
                txtQy.Text = "0.00";
                txtRt.Text = "0.00";
                txtBh.Text = "";
                txtUt.Text = "";
                txtAm.Text = "0.00";
                txtIt.Text = "";

            }
            catch (Exception ex)
            {
            }

        }
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // to enable editing it is the same as add, quite simple, no need to write the code again.
            btnAdd_Click(sender, e);

        }

        /// <summary>
        /// Has no effect while searchActive is true; otherwise it shows the chosen employee's last
        /// name from a stored procedure.
        /// </summary>
        private void cmbEmpNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (searchActive == false)
            {
                try
                {
                    // The placeholder "-Select One-" clears the name label instead of looking it
                    // up.
                    if (cmbEmpNo.Text.Equals("-Select One-"))
                    {
                        lblEmployee.Text = "";
                        return;
                    }

                    lblEmployee.Text = DbModule.getSingleFieldP("get_employee_lastName_on_employeeNo", "@pEmployeeNo", cmbEmpNo.Text);
                }
                catch (Exception ex)
                {
                }
            }
        }
        

        /// <summary>
        /// Loads a purchase request by the number in txtApprovalNo, then its existing
        /// purchase-order numbers and its item lines, all through the shared command cmdR.
        /// </summary>
        private void btnApprovalNoSearch_Click(object sender, EventArgs e)
        {
            SqlDataReader r;
            string pOrderText = "", SourceId = "0";
            DataGridViewRow dr;

            try
            {
                // The label starts red and turns green only when the request has status "GM
                // Approved".
                clearControls(false, true);

                lblRequestDetails.ForeColor = Color.Red;


                cmdR.CommandText = "select_WoPurchaseRequestMaster_on_entryNo";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtApprovalNo.Text;

                r = cmdR.ExecuteReader();

                // When no request matches, SourceId stays "0" and the add and PDF buttons are not
                // enabled here.
                if (r.Read())
                {


                    // check for the existence of pOrder entries against this entry. else no need to execute SP's given below.

                    if (r["poEntries"] != System.DBNull.Value)
                    {
                        pOrderText = " [Purchase Orders: " + r["poEntries"].ToString() + "]";
                        // pOrderEntries is assigned only when the request has a poEntries value.
                        pOrderEntries = int.Parse(r["poEntries"].ToString());
                    }

                    SourceId = r["srcId"].ToString();

                    dtpDeliveryDate.Text = r["deliverydate"].ToString();


                    lblRequestDetails.Text = "Request Status: " + r["fstatus"].ToString() + " on " + r["statusDate"].ToString() + pOrderText;


                    if (r["WorkOrder"] != System.DBNull.Value)
                        lblWorkOrder1.Text = r["WorkOrder"].ToString();


                    // Only a "GM Approved" request enables the control panel and hides btnClose1;
                    // any other status disables the panel and shows btnClose1.
                    if (r["fstatus"].ToString().Equals("GM Approved"))
                    {
                        gpbControlPanel1.Enabled = true;
                        btnClose1.Visible  =  false;
                        lblRequestDetails.ForeColor = Color.Green;
                    }
                    else
                    {
                        gpbControlPanel1.Enabled = false;
                        btnClose1.Visible = true;
                    }

                    btnAdd.Enabled = true;
                    btnPDF.Enabled = true;

                }

                // The reader is closed before cmdR runs its next procedure.
                r.Close();

                lblOrderDetails.Text = "";

                // With existing purchase orders, cmbEntryNo gets each of their entry numbers and
                // the first is selected; otherwise the approval number itself becomes the only
                // entry.
                if (pOrderEntries > 0)
                {
                    cmdR.CommandText = "get_pOrderMaster_entryNos_on_requestSrcId";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pRequestSrcId", SqlDbType.Int).Value = SourceId;
                    r = cmdR.ExecuteReader();

                    while (r.Read())
                    {
                        cmbEntryNo.Items.Add(r["entryNo"].ToString());
                    }

                    r.Close();

                    cmbEntryNo.SelectedIndex = 0;
                }
                else
                {
                    cmbEntryNo.Items.Add(txtApprovalNo.Text);
                    cmbEntryNo.Text = txtApprovalNo.Text;
                    lblOrderDetails.Text = "No Purchase Order entries found!";
                }

                int i = 0, j = 0;
                float gt = 0;

                // Clears every row except the last: all cells become empty, then cells from column
                // igh onward are set to "0".
                for (i = 0; i < g1.RowCount - 1; i++)
                {
                    dr = g1.Rows[i];

                    for (j = 0; j < g1.ColumnCount; j++)
                    {
                        dr.Cells[j].Value = "";
                    }

                    for (j = igh; j < g1.ColumnCount; j++)
                    {
                        dr.Cells[j].Value = "0";
                    }
                }


                cmdR.CommandText = "select_woPurchaseRequestSub_on_srcId";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = SourceId;
                cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;                
                // @pDc is 2 when fmtStr is "{0:0.00}" and 3 for any other format, and the location
                // is always 1.
                cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr == "{0:0.00}" ? 2 : 3;
                r = cmdR.ExecuteReader();

                // Records fill rows from the top in order, so the grid must already have at least
                // as many rows as the request has lines, since Rows[i] is indexed directly.
                i = -1;

                while (r.Read())
                {
                    i++;
                    dr = g1.Rows[i];
                    dr.Cells[0].Value = (i + 1).ToString();
                    dr.Cells[1].Value = r["Code"].ToString();
                    dr.Cells[2].Value = r["ItemCode"].ToString();
                    // Cell ich is given the same item code as cell 2.
                    dr.Cells[ich].Value = dr.Cells[2].Value;
                    dr.Cells[4].Value = r["Quantity"].ToString();
                    dr.Cells[7].Value = r["Rate"].ToString();

                    // Batch and expiry are written only for batches other than "NA"; an "NA" line
                    // keeps the values left by the clearing loop above.
                    if (!r["BatchNo"].ToString().Equals("NA"))
                    {
                        dr.Cells[5].Value = r["BatchNo"].ToString();
                        dr.Cells[6].Value = r["Expiry"].ToString();
                    }

                    dr.Cells[13].Value = r["Item"].ToString();
                    dr.Cells[10].Value = r["Amount"].ToString();
                    dr.Cells[14].Value = r["Unit"].ToString();
                    dr.Cells[15].Value = r["Stock"].ToString();
                    // hidden fields begin here.
                    dr.Cells[17].Value = r["igId"].ToString();
                    dr.Cells[21].Value = r["batchId"].ToString();
                    dr.Cells[18].Value = r["itemId"].ToString();
                    dr.Cells[ruh].Value = r["ruRatio"].ToString();
                    dr.Cells[12].Value = r["catelogCode"].ToString();

                    // Adds quantity times rate for each line, for example 3 × 12.50 adds 37.5, and
                    // the sum is shown in txtTotal with fmtStr before findTotals(true) runs.
                    gt += float.Parse(dr.Cells[4].Value.ToString()) * float.Parse(dr.Cells[7].Value.ToString());

                }
                r.Close();

                txtTotal.Text = string.Format(fmtStr, gt);
                findTotals(true);
                
            }
            catch (Exception ex)
            {
            }
        }
        private void lblSupplier_Click(object sender, EventArgs e)
        {

        }

        private void listBox2_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shared by txtExpenses, txtDiscount and txtPaid: a box holding zero is emptied on entry
        /// so typing starts fresh.
        /// </summary>
        private void txtExpenses_Enter(object sender, EventArgs e)
        {
            if (sender == txtExpenses)
            {
                if (float.Parse(txtExpenses.Text) == 0)
                    txtExpenses.Text = "";
            }
            else
                if (sender == txtDiscount)
                {
                    if (float.Parse(txtDiscount.Text) == 0)
                        txtDiscount.Text = "";
                }
                else if (sender == txtPaid)
                {
                    if (float.Parse(txtPaid.Text) == 0)
                        txtPaid.Text = "";
                }
        }

        /// <summary>
        /// Shared by the same three boxes: only digits, backspace (code 8) and one decimal point
        /// are accepted, so in "12.5" a second "." is rejected.
        /// </summary>
        private void txtExpenses_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (sender == txtExpenses)
                {
                    if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                        e.Handled = true;
                    else if (txtExpenses.Text.Contains(".") == true && Convert.ToString(e.KeyChar) == ".")
                        e.Handled = true;
                }
                else
                    if (sender == txtDiscount)
                    {
                        if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                            e.Handled = true;
                        else if (txtDiscount.Text.Contains(".") == true && Convert.ToString(e.KeyChar) == ".")
                            e.Handled = true;
                    }
                    else
                        if (sender == txtPaid)
                        {
                            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                                e.Handled = true;
                            else if (txtPaid.Text.Contains(".") == true && Convert.ToString(e.KeyChar) == ".")
                                e.Handled = true;
                        }

            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Shared by the same three boxes: an empty box becomes zero in fmtStr format and any other
        /// value is reformatted, so "7" becomes "7.00" with "{0:0.00}".
        /// </summary>
        private void txtExpenses_Leave(object sender, EventArgs e)
        {
            try
            {
                if (sender == txtExpenses)
                {
                    if (txtExpenses.Text.Equals(""))
                        txtExpenses.Text = string.Format(fmtStr, 0);
                    else
                        txtExpenses.Text = string.Format(fmtStr, float.Parse(txtExpenses.Text));
                }
                else
                    if (sender == txtDiscount)
                    {
                        if (txtDiscount.Text.Equals(""))
                            txtDiscount.Text = string.Format(fmtStr, 0);
                        else
                            txtDiscount.Text = string.Format(fmtStr, float.Parse(txtDiscount.Text));
                    }
                    else if (sender == txtPaid)
                    {
                        if (txtPaid.Text.Equals(""))
                            txtPaid.Text = string.Format(fmtStr, 0);
                        else
                            txtPaid.Text = string.Format(fmtStr, float.Parse(txtPaid.Text));
                    }

                // Totals are recomputed after every leave, so the grand total follows each edit.
                findTotals(true);
            }
            catch (Exception ex)
            {

            }
        }
    }

}
