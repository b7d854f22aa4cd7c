/*
 * Handles per-line entry of sale items, the bill-level fields and customer lookup on a retail
 * sales form, and draws the 3-inch receipt. Each leave handler for an item field normalizes the
 * typed number, writes it into g1's current row, and rebuilds that row's tax and amount before
 * calling findTotals(true, true). Enter handlers blank out zero values, and leave handlers restore
 * them as formatted zeros, so every box holds a number whenever it is not being edited. The
 * customer lookup shares cmdR, formLoaded and searchActive with the rest of the form. The print
 * handler reads receipt settings from the database, then lays out the header, the item rows and
 * the totals by moving topMargin down the page.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace School
{
    public partial class RetailSales : Form
    {
        /// <summary>
        /// Shared leave handler for the item text boxes. The sender decides which cell of g1's
        /// current row gets the text. Any parse failure or missing row is caught and ignored, so
        /// the box keeps whatever was typed.
        /// </summary>
        private void txtQy_Leave(object sender, EventArgs e)
        {
            // Running line value: first the net of rate times quantity minus discount, then that
            // net plus tax.
            float t = 0;
            string qyS = "0", rtS = "0", txS = "0", dcS = "0";
            try
            {
                if (sender == txtCy)
                    g1.CurrentRow.Cells[cy].Value = txtCy.Text;
                else if (sender == txtIc)
                    g1.CurrentRow.Cells[ic].Value = txtIc.Text;
                else if (sender == txtQy)
                {
                    // Quantity is always shown with two decimals, while the money fields use
                    // fmtStr.
                    if (txtQy.Text.Equals("")) txtQy.Text = string.Format("{0:0.00}", 0);
                    else txtQy.Text = string.Format("{0:0.00}", float.Parse(txtQy.Text));
                    g1.CurrentRow.Cells[qy].Value = txtQy.Text;
                }
                else if (sender == txtRt)
                {
                    if (txtRt.Text.Equals("")) txtRt.Text = string.Format(fmtStr, 0);
                    else txtRt.Text = string.Format(fmtStr, float.Parse(txtRt.Text));
                    g1.CurrentRow.Cells[rt].Value = txtRt.Text;
                }
                else if (sender == txtBh) g1.CurrentRow.Cells[bh].Value = txtBh.Text;
                else if (sender == txtDc)
                {
                    if (txtDc.Text.Equals("")) txtDc.Text = string.Format(fmtStr, 0);
                    else txtDc.Text = string.Format(fmtStr, float.Parse(txtDc.Text));
                    g1.CurrentRow.Cells[dc].Value = txtDc.Text;
                }
                else if (sender == txtEy) g1.CurrentRow.Cells[ey].Value = txtEy.Text;
                else if (sender == txtTx)
                {
                    if (txtTx.Text.Equals("")) txtTx.Text = string.Format(fmtStr, 0);
                    else txtTx.Text = string.Format(fmtStr, float.Parse(txtTx.Text));
                    g1.CurrentRow.Cells[tx].Value = txtTx.Text;
                }
                else
                {
                    // Any other sender only copies txtEy into the ey cell, and only when txtBh has
                    // text and that cell is still empty.
                    if (txtBh.Text != "" && g1.CurrentRow.Cells[ey].Value.ToString().Equals(""))
                        g1.CurrentRow.Cells[ey].Value = txtEy.Text;
                }

                // Only these senders change the line's money. txtBh is included so that leaving it
                // also refreshes the tax and amount.
                if (sender == txtQy || sender == txtRt || sender == txtDc || sender == txtTx || sender == txtBh)
                {
                    rtS = txtRt.Text.Equals("") ? "0" : txtRt.Text;
                    qyS = txtQy.Text.Equals("") ? "0" : txtQy.Text;
                    // The tax percentage comes from the txh cell of the row, not from txtTx. txtTx
                    // is overwritten below with the computed tax.
                    txS = g1.CurrentRow.Cells[txh].Value.ToString().Equals("") ? "0" : g1.CurrentRow.Cells[txh].Value.ToString();
                    dcS = txtDc.Text.Equals("") ? "0" : txtDc.Text;

                    // Example: rate 50, quantity 2, discount 10 gives t = 90.
                    t = float.Parse(rtS) * float.Parse(qyS) - float.Parse(dcS);

                    // Tax is t times the txh percentage over 100. With txh 5 and t 90 this gives
                    // 4.5, formatted with fmtStr.
                    txtTx.Text = string.Format(fmtStr, ((t * float.Parse(txS)) / 100));
                    // Tax is parsed back from its formatted text, so the amount uses the rounded
                    // tax. With the numbers above, the amount is 94.5.
                    t += float.Parse(txtTx.Text);

                    txtAm.Text = string.Format(fmtStr, t);
                    g1.CurrentRow.Cells[tx].Value = txtTx.Text;
                    g1.CurrentRow.Cells[am].Value = txtAm.Text;
                    // Called only after the tx and am cells hold the new values.
                    findTotals(true, true);
                }

            }
            catch (Exception)
            {
              
            }
        }

        /// <summary>
        /// Clears txtLessRs or txtCurrency on entry when it holds zero, so the user can type
        /// without deleting "0.00". Text that is not a number ends in a message box.
        /// </summary>
        private void txtCoverage_Enter(object sender, EventArgs e)
        {
            try
            {
                if (sender == txtLessRs && float.Parse(txtLessRs.Text) == 0)
                    txtLessRs.Text = "";
                else if (sender == txtCurrency && float.Parse(txtCurrency.Text) == 0)
                    txtCurrency.Text = "";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Only digits, backspace (char 8) and one decimal point are accepted in txtLessRs and
        /// txtCurrency. A second "." is rejected once the text already has one.
        /// </summary>
        private void txtCoverage_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (sender == txtLessRs)
                {
                    if ((!char.IsDigit(e.KeyChar)) && e.KeyChar != 8 && (Convert.ToString(e.KeyChar) != "."))
                        e.Handled = true;
                    else if (txtLessRs.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".") e.Handled = true;
                }
                else if (sender == txtCurrency)
                {
                    if ((!char.IsDigit(e.KeyChar)) && e.KeyChar != 8 && (Convert.ToString(e.KeyChar) != "."))
                        e.Handled = true;
                    else if (txtCurrency.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".") e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Leave handler for the bill-level money boxes. Empty text becomes a formatted zero, and
        /// other text is reformatted with fmtStr. Totals are refreshed for every sender.
        /// </summary>
        private void txtCoverage_Leave(object sender, EventArgs e)
        {
            try
            {
                if (sender == txtExpense)
                {
                    if (txtExpense.Text.Equals("")) txtExpense.Text = string.Format(fmtStr, 0);
                    else txtExpense.Text = string.Format(fmtStr, float.Parse(txtExpense.Text));
                }
                else if (sender == txtLessRate)
                {
                    if (txtLessRate.Text.Equals("")) txtLessRate.Text = string.Format(fmtStr, 0);
                    else txtLessRate.Text = string.Format(fmtStr, float.Parse(txtLessRate.Text));
                }
                else if (sender == txtLessRs)
                {
                    if (txtLessRs.Text.Equals("")) txtLessRs.Text = string.Format(fmtStr, 0);
                    else txtLessRs.Text = string.Format(fmtStr, float.Parse(txtLessRs.Text));
                }
                else if (sender == txtCurrency)
                {
                    if (txtCurrency.Text.Equals(""))
                        txtCurrency.Text = string.Format(fmtStr, 0);
                    else txtCurrency.Text = string.Format(fmtStr, float.Parse(txtCurrency.Text));

                    // Marks the balance red when the cash tendered is below the grand total label,
                    // and green when it covers it. Both values are parsed from their displayed
                    // text.
                    if (float.Parse(txtCurrency.Text) < float.Parse(lblGrandTotal.Text))
                        txtBalance.ForeColor = Color.Red;
                    else txtBalance.ForeColor = Color.Green;
                }
                // Runs for every sender, including ones not named above.
                findTotals(true, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Blanks any of the four bill-level boxes that holds zero on entry. An empty box makes
        /// float.Parse throw, and the message is shown.
        /// </summary>
        private void txtFee_Enter(object sender, EventArgs e)
        {
            try
            {
                if (sender == txtExpense)
                {
                    if (float.Parse(txtExpense.Text) == 0) txtExpense.Text = "";
                }
                else if (sender == txtLessRate)
                {
                    if (float.Parse(txtLessRate.Text) == 0) txtLessRate.Text = "";
                }
                else if (sender == txtLessRs)
                {
                    if (float.Parse(txtLessRs.Text) == 0) txtLessRs.Text = "";
                }
                else if (sender == txtCurrency)
                {
                    if (float.Parse(txtCurrency.Text) == 0) txtCurrency.Text = "";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Enter handler for item fields. A zero value is blanked both in the box and in its cell
        /// of g1's current row, so the row does not keep a stale zero while the user types.
        /// Exceptions, such as empty text, are swallowed, and the rest of the handler is skipped.
        /// </summary>
        private void txtQy_Enter(object sender, EventArgs e)
        {
            try
            {
                // When the current row's bhm cell is "N", the txtBh and txtEy boxes are disabled
                // as soon as quantity entry starts.
                if (sender == txtQy && g1.CurrentRow.Cells[bhm].Value.ToString().Equals("N"))
                {
                    txtBh.Enabled = false;
                    txtEy.Enabled = false;
                }


                if (sender == txtQy)
                {
                    if (float.Parse(txtQy.Text) == 0)
                    {
                        txtQy.Text = "";
                        g1.CurrentRow.Cells[qy].Value = "";
                    }
                }
                else if (sender == txtRt)
                {
                    if (float.Parse(txtRt.Text) == 0)
                    {
                        txtRt.Text = "";
                        g1.CurrentRow.Cells[rt].Value = "";
                    }
                }
                else if (sender == txtDc)
                {
                    if (float.Parse(txtDc.Text) == 0)
                    {
                        txtDc.Text = "";
                        g1.CurrentRow.Cells[dc].Value = "";
                    }
                }
                else if (sender == txtTx)
                {
                    if (float.Parse(txtTx.Text) == 0)
                    {
                        txtTx.Text = "";
                        g1.CurrentRow.Cells[tx].Value = "";
                    }
                }
                else if (sender == txtFr && float.Parse(txtFr.Text) == 0)
                {
                    txtFr.Text = "";
                    g1.CurrentRow.Cells[fr].Value = "";
                }
            }
            catch (Exception)
            {
               
            }
        }

        /// <summary>
        /// Clicking the form itself dismisses both pop-up lists and empties them.
        /// </summary>
        private void RetailSales_Click(object sender, EventArgs e)
        {
            try
            {
                lvwDetails.Items.Clear();
                lvwDetails.Visible = false;
                lvwBatchNos.Items.Clear();
                lvwBatchNos.Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

       
        /// <summary>
        /// Only letters reach the box; every other key is marked handled.
        /// </summary>
        private void txtLetter_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsLetter(e.KeyChar))) e.Handled = true;
        }

        /// <summary>
        /// Replaces the typed character with its upper-case form before it reaches the control.
        /// </summary>
        private void cmbCareOf_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = char.Parse(e.KeyChar.ToString().ToUpper());
        }

        /// <summary>
        /// Looks up a customer either by number (sender txtCustNo) or by name (sender cmbSalesTo),
        /// filling in whichever of the two was not typed. For school customers it then loads the
        /// semester and division. The whole lookup runs only after the form has loaded and while no
        /// other lookup is active.
        /// </summary>
        private void cmbSalesTo_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataReader dr = null;
            // "0" means no customer was found. The school lookup and the kit message both test
            // against it.
            string accId = "0";
            string semester="",division="";
            if (formLoaded && !searchActive)
            {
                try
                {
                    if (sender == txtCustNo)
                    {
                        cmdR.CommandText = "select_customer_details_on_custNo";
                        cmdR.Parameters.Clear();
                        // The number is trimmed before the lookup. The name lookup below sends
                        // cmbSalesTo.Text untrimmed.
                        cmdR.Parameters.Add("@pCustNo", SqlDbType.VarChar).Value = txtCustNo.Text.Trim();


                        dr = cmdR.ExecuteReader();
                        // The name is reset to "CASH" until the reader returns a row. searchActive
                        // is raised here, so any re-entry into this handler from here on skips the
                        // lookup.
                        cmbSalesTo.Text = "CASH"; lblStatus.Text = ""; searchActive = true;


                        if (dr.Read())
                        {
                            accId = dr["accId"].ToString();
                            cmbSalesTo.Text = dr["customer"].ToString();

                        }
                        // Each reader is closed before cmdR is reused for the next command.
                        dr.Close();
                    }
                    else if (sender == cmbSalesTo)
                    {
                        cmdR.CommandText = "select_customer_details_on_customer";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pCustomer", SqlDbType.VarChar).Value = cmbSalesTo.Text;

                        dr = cmdR.ExecuteReader();
                        // The customer number is cleared first, so a name with no match leaves it
                        // empty.
                        txtCustNo.Text = "";

                        if (dr.Read())
                        {
                            accId = dr["accId"].ToString();
                            txtCustNo.Text = dr["custNo"].ToString();
                        }
                        dr.Close();
                    }
                    // The admission lookup runs only when school is set and a customer account was
                    // found.
                    if (school && !accId.Equals("0"))
                    {
                        cmdR.CommandText = "select_admissionmasterDetails_in_usrNo";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pUsrNo", SqlDbType.VarChar).Value = txtCustNo.Text.ToUpper();

                        dr = cmdR.ExecuteReader();
                        if (dr.Read())
                        {
                            // A null amId means the applicant is not admitted, so the sought
                            // admission is used as the semester. Admitted students take
                            // semesterName, plus the division when it is present.
                            if (dr["amId"] == DBNull.Value)//Applicant not Admitted
                                semester = dr["admissionSeeking"].ToString();
                            else//Admitted
                            {
                                semester = dr["semesterName"].ToString();
                                if (dr["division"] != DBNull.Value)
                                    division = dr["division"].ToString();
                            }
                            // Stores semNameId and divisionId in the combo's Tag, joined by a
                            // semicolon.
                            cmbSalesTo.Tag = dr["semNameId"].ToString() + ";" + dr["divisionId"].ToString();
                        }
                        dr.Close();

                        // With nothing found, this shows just "-".
                        lblStatus.Text = semester + "-" + division;


                        // The return entry number is locked once a school customer is resolved.
                        txtRetEntryNo.ReadOnly = true;
                    }
                       
                    // Resetting to "-Select One-" first lets the test at 337 detect that the
                    // semester-based kit name did not take. With an empty semester, the kit name
                    // tried is " KIT".
                    cmbBundle.Text = "-Select One-";
                    cmbBundle.Text = semester + " KIT";
                        
                    // The help message appears only for an account id above 1 whose kit was not
                    // selected.
                    if (cmbBundle.Text.Equals("-Select One-") && int.Parse(accId) > 1)//Data NotLoaded
                    {
                        string message = "If Required Kit Details not showing, do the Following\n\n1. In Settings->Store Settings put Tick against [Show KIT when Admission No is Typed]\n2. In this Page, Select your Required Kit directly, then Click [Show Kit] and proceed with Book/Uniform Issue\n3. Ensure Kit Name Format is [STD + KIT.  Ex., PLAY SCHOOL KIT, II STD KIT, X STD KIT ]";
                        MessageBox.Show(message, "[Kit Details]", MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }
                }
                catch (Exception)
                {
                   
                }
            }
            // Both run on every call, even when the lookup was skipped, so the next call can
            // search again.
            searchActive = false;
            mainPgbar.Visible = false;
        }

        private void txtCustNo_Leave(object sender, EventArgs e)
        {
            // Leaving the customer-number box runs the same lookup, with txtCustNo as the sender.
            cmbSalesTo_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Draws one receipt page on 3-inch paper. Line positions run from x=20 to x=285. Any
        /// exception stops drawing for the rest of the page and its message is shown.
        /// </summary>
        private void PrintIn3Inch_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Five sizes are used on the page: R for the company name, B for the second line, H
            // for the address part and the new-arrival text, the base font for labels and totals,
            // and S for item rows and greetings.
            Font printFontR = new Font("Verdana", 22);
            Font printFontB = new Font("Verdana", 18);
            Font printFontH = new Font("Verdana", 14);
            Font printFont = new Font("Verdana", 8);
            Font printFontS = new Font("Verdana", 6);

            int topMargin = 20, leftMargin = 20, linePlus = 20;
            int lineEnd = 765;
            int lineStart = 0;
            int lineLine = 0, rowIndex = 0, rowCount = 0;

            Font printFontX = new Font("Verdana", 24);

            DataGridViewRow dr;
            string companyName="";
            string secondLine="";
            string thirdLine="";
            string greetings = "NA";
            string newArrival = "NA";
            string ss = "";
            float grandTotal = 0;
            int showHeader = 0;

            // Counts the item rows up to the first one whose it cell is empty. The last row of g1
            // is never counted. Only the counted rows are printed.
            for (rowIndex = 0; rowIndex < g1.RowCount - 1; rowIndex++)
            {
                dr = g1.Rows[rowIndex];
                if (dr.Cells[it].Value.ToString() == "") break;
                rowCount++;
            }

            try
            {
                // Registry values are read before anything is drawn. A font size or setting that
                // does not parse as an integer throws here, and the page is left blank except for
                // the message.
                string consentFontSize = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='WinSalesConentFontSize'");
                new Font("Verdana", int.Parse(consentFontSize));

                DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='showTaxRate'");
                DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='showCodeInSixInch'");
                DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='pharmaBillRMB'");
                int.Parse(DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='pullPaperDown'"));
                int.Parse(DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='pushPaperUp'"));
                // Only a printHeader value of 1 prints the company block.
                showHeader = int.Parse(DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='printHeader'"));
                int.Parse(DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='linesBetweenHeaderBody'"));
                int.Parse(DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='leftMargin'"));

                DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='rSales4Title'");

                int pharmacyCaptionId;
                if (showHeader == 1)
                {
                    // Pharmacy sales, identified by the form's Tag, take their header lines from
                    // the captions stored under the PHARMACY caption. Every other sale uses the
                    // company lines held in DbModule.
                    if (Tag.ToString().Contains("hosIntSales") || Tag.ToString().Contains("hosExtSales"))
                    {
                        pharmacyCaptionId = int.Parse(DbModule.getSingleFieldT("captionMaster", "captionId",
                            "caption='PHARMACY'"));
                        companyName = DbModule.getSingleFieldT("captionsSub", "entryValue",
                            "fentry='companyName' AND captionId=" + pharmacyCaptionId);
                        secondLine = DbModule.getSingleFieldT("captionsSub", "entryValue",
                            "fentry='secondLine' AND captionId=" + pharmacyCaptionId);
                        thirdLine = DbModule.getSingleFieldT("captionsSub", "entryValue",
                            "fentry='thirdLine' AND captionId=" + pharmacyCaptionId);
                    }
                    else
                    {
                        companyName = DbModule.companyName;
                        secondLine = DbModule.secondLine;
                        thirdLine = DbModule.thirdLine;
                    }
                }

                // The third line is split on commas. Only its first part is printed in the header.
                string[] splitSecondLine = thirdLine.Split(new char[] { ',' });

                greetings = DbModule.getSingleFieldT("miselanias", "entryValue", "entries='greetings'");
                newArrival = DbModule.getSingleFieldT("miselanias", "entryValue", "entries='newArrival'");
                DbModule.getSingleFieldT("users", "usar", "userId=" + DbModule.loginUserId);

                lineStart = 20;
                // The drawable width runs from 20 to 285. The centered texts below use x = 20 +
                // (265 − text width) / 2. For example, a company name 165 wide starts at x = 70.
                lineEnd = 285;
                int leftX = leftMargin;

                e.Graphics.DrawString("", printFontX, Brushes.Black, leftX, topMargin);
                leftX = lineStart;
                // The top is pushed down by 50 before the header or the bill number is drawn.
                topMargin += linePlus + 30;
                e.Graphics.DrawString("", printFontX, Brushes.Black, leftX, topMargin);

                if (showHeader == 1)
                {
                    e.Graphics.DrawLine(Pens.Red, new Point(lineStart, topMargin), new Point(lineEnd, topMargin));
                    topMargin += 10;

                    SizeF strSize = e.Graphics.MeasureString(companyName, printFontR);

                    e.Graphics.DrawString(companyName, printFontR, Brushes.Black,
                        lineStart + ((lineEnd - lineStart - strSize.Width) / 2), topMargin);
                    topMargin += 30;

                    strSize = e.Graphics.MeasureString(secondLine, printFontB);
                    e.Graphics.DrawString(secondLine, printFontB, Brushes.Black,
                        lineStart + ((lineEnd - lineStart - strSize.Width) / 2), topMargin);
                    topMargin += 30;

                    strSize = e.Graphics.MeasureString(thirdLine, printFontH);
                    // Printed at a fixed x of 50 rather than centered.
                    e.Graphics.DrawString(splitSecondLine[0], printFontH, Brushes.Black, lineStart + 30, topMargin);
                    topMargin += 30;


                    e.Graphics.DrawLine(Pens.Red, new Point(20, topMargin), new Point(285, topMargin));
                    topMargin += 30;
                }

                topMargin += 10;

                leftX = lineStart;
                e.Graphics.DrawString("No: " + txtEntryNo.Text, printFont, Brushes.Black, leftX, topMargin);


                leftX += 160;
                e.Graphics.DrawString("Date: " + dtpSalesDate.Text, printFont, Brushes.Black, leftX, topMargin);
                topMargin += 30;



                ///Master Line
                if (rowCount < 5) lineLine = topMargin + (5 * 30) + 30;
                else lineLine = topMargin + (rowCount * 30) + 30;


                leftX = lineStart;
                e.Graphics.DrawLine(Pens.Red, new Point(leftX, lineLine), new Point(lineEnd, lineLine));

                leftX = leftMargin;
                ss = "#";
                // CModule.accw returns an offset inside a 25-wide cell, which is added to the
                // column start before drawing. The other headings use the same pattern with their
                // own widths.
                leftX += CModule.accw(ss, 25, printFont, e.Graphics);
                e.Graphics.DrawString(ss, printFont, Brushes.Black, leftX, topMargin);

                leftX = 40;
                e.Graphics.DrawString("Particulars", printFont, Brushes.Black, leftX + 5, topMargin);

                leftX = 170;
                e.Graphics.DrawString("Qty", printFont, Brushes.Black, leftX + 5, topMargin);

                leftX = 190;
                ss = "Rate";
                leftX += CModule.accw(ss, 60, printFont, e.Graphics);
                e.Graphics.DrawString(ss, printFont, Brushes.Black, leftX, topMargin);

                leftX = 225;
                ss = "Amount";
                leftX += CModule.accw(ss, 80, printFont, e.Graphics);
                e.Graphics.DrawString(ss, printFont, Brushes.Black, leftX, topMargin);

                topMargin += 20;
                e.Graphics.DrawLine(Pens.Red, new Point(20, topMargin), new Point(285, topMargin));
                topMargin += 10;

                // Each counted row prints its serial number, item, quantity, rate and amount in
                // the small font, stepping down 20 per row. A rate or amount cell that is not a
                // number throws, and the rest of the page is abandoned.
                for (rowIndex = 0; rowIndex < rowCount; rowIndex++)
                {
                    dr = g1.Rows[rowIndex];
                    string rate = string.Format(fmtStr, float.Parse(dr.Cells[rt].Value.ToString()));

                    leftX = leftMargin;
                    ss = (rowIndex + 1).ToString();
                    leftX += CModule.accw(ss, 25, printFontS, e.Graphics);
                    e.Graphics.DrawString(ss, printFontS, Brushes.Black, leftX, topMargin);

                    leftX = 40;
                    e.Graphics.DrawString(dr.Cells[it].Value.ToString(), printFontS, Brushes.Black, leftX + 5, topMargin);

                    // An empty quantity cell prints as 0.00. Rate and amount cells have no such
                    // fallback.
                    ss = string.Format("{0:0.00}", float.Parse(dr.Cells[qy].Value.ToString() == "" ? "0" : dr.Cells[qy].Value.ToString()));
                    leftX = 170;
                    // The offset from CModule.rjjw over a width of 34 is added to the column start
                    // of 170. The rate and amount columns use widths 49 and 64 from 190 and 225.
                    leftX += CModule.rjjw(ss, 34, printFontS, e.Graphics);
                    e.Graphics.DrawString(ss, printFontS, Brushes.Black, leftX, topMargin);

                    leftX = 190;
                    leftX += CModule.rjjw(rate, 49, printFontS, e.Graphics);
                    e.Graphics.DrawString(rate, printFontS, Brushes.Black, leftX, topMargin);

                    ss = string.Format(fmtStr, float.Parse(dr.Cells[am].Value.ToString()));
                    leftX = 225;
                    leftX += CModule.rjjw(ss, 64, printFontS, e.Graphics);
                    e.Graphics.DrawString(ss, printFontS, Brushes.Black, leftX, topMargin);

                    topMargin += 20;

                    // The printed subtotal is the sum of the line amounts in the grid. The TOTAL
                    // AMOUNT below it is the bill's grand total, after expenses and discount.
                    grandTotal += float.Parse(dr.Cells[am].Value.ToString());
                }

                ///Empty Lines
                for (int x = rowCount; x < 5; x++) { topMargin += 20; }

                leftX = lineStart;
                // Draws the rule at the position worked out before the rows were printed, not at
                // the current topMargin.
                e.Graphics.DrawLine(Pens.Red, new Point(20, lineLine), new Point(285, lineLine));

                /////End Line
                leftX = 230;
                topMargin += 60;
                ss = string.Format("{0:0.00}", float.Parse(grandTotal.ToString() == "" ? "0" : grandTotal.ToString()));

                // The sum of the line amounts is printed without a caption, 60 below the last row,
                // in a 59-wide cell starting at 230.
                leftX += CModule.rjjw(ss, 59, printFont, e.Graphics);
                e.Graphics.DrawString(ss, printFont, Brushes.Black, leftX, topMargin);
                    


                leftX = 180;
                topMargin += 20;
                e.Graphics.DrawString("DISCOUNT:", printFont, Brushes.Black, leftX, topMargin);

                leftX += 50;
                leftX += CModule.rjjw(txtLessRs.Text, 59, printFont, e.Graphics);
                // The discount prints exactly as it appears in txtLessRs, with no reformatting.
                e.Graphics.DrawString(txtLessRs.Text, printFont, Brushes.Black, leftX, topMargin);

                leftX = lineStart;

                topMargin += 30;
                int netHeight = 30;
                // A 250 × 30 box from x = 25 frames the total line, and its text is drawn 10
                // inside it.
                e.Graphics.DrawRectangle(Pens.DarkKhaki, 25, topMargin, 250, netHeight);

                topMargin += 10;
                   

                leftX = lineStart + 20;
                e.Graphics.DrawString("TOTAL AMOUNT ", printFont, Brushes.Black, leftX, topMargin);

                leftX += 175;
                // The grand total is taken as the label's text, so it matches what the screen
                // shows.
                ss = lblGrandTotal.Text;
                e.Graphics.DrawString(ss, printFont, Brushes.Black, leftX, topMargin);

                // Greetings print at a fixed y of 800, and the new-arrival text at 1030, whatever
                // the length of the bill. Each is skipped when its value reads "NA".
                if (!greetings.Equals("NA"))
                {
                    topMargin = 800;
                    SizeF strSize = e.Graphics.MeasureString(greetings, printFontS);
                    e.Graphics.DrawString(greetings, printFontS, Brushes.Black,
                        lineStart + ((lineEnd - lineStart - strSize.Width) / 2), topMargin);
                    topMargin += 40;
                }

                if (newArrival != "NA")
                {
                    topMargin = 1030;
                    SizeF strSize = e.Graphics.MeasureString(newArrival, printFontH);
                    e.Graphics.DrawString(newArrival, printFontH, Brushes.Black,
                        lineStart + ((lineEnd - lineStart - strSize.Width) / 2), topMargin);

                }
                topMargin = 1050;
                leftX = 650;
                // pageNumber is a form-level counter. The page shows it plus one and then advances
                // it, so later pages show 2, 3, and so on.
                e.Graphics.DrawString("Page No: " + (pageNumber + 1), printFont, Brushes.Black, leftX, topMargin);
                pageNumber++;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// When a positive discount percentage is typed, it is turned into a flat discount. The
        /// base is the number in the header of g2's am column, plus the expense and the txtAst
        /// value. Example: header 1000, expense 50 and txtAst 0 make 1050; at 10 % txtLessRs
        /// becomes 105. A zero or empty rate leaves txtLessRs unchanged. Text that is not a number
        /// shows a message.
        /// </summary>
        private void txtLessRate_TextChanged(object sender, EventArgs e)
        {
            try
            {
                float ss = 0, t = txtLessRate.Text.Equals("") ? 0 : float.Parse(txtLessRate.Text);
                if (t > 0)
                {
                    ss = g2.Columns[am].HeaderText.Equals("") ? 0 : float.Parse(g2.Columns[am].HeaderText);
                    ss = ss + float.Parse(txtExpense.Text) + float.Parse(txtAst.Text);

                    txtLessRs.Text = string.Format(fmtStr, (ss * t) / 100);
                    findTotals(true, true);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Every typed key is marked handled, so the box never takes keyboard text.
        /// </summary>
        private void txtIt_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
    }
}
