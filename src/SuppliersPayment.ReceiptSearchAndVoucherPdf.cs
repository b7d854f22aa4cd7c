/*
 * Looks up a saved receipt by its entry number and party, fills the form from it, lets the user
 * delete it, and renders the form's values as a one- or two-copy payment voucher PDF. The search
 * first reads the sources record. Only when none is found, and only on customer, loanin or advin
 * screens, does it fall back to journal lines. A successful search stores the record's srcId in
 * txtEntryNo.Tag, and the removal handler acts only when that tag is not "0". The voucher handler
 * reads company and registry settings through cmdT, writes Voucher.pdf to the configured printing
 * folder and opens it.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Configuration;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Drawing.Imaging;
using System.Globalization;

namespace School
{
    public partial class SuppliersPayment : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds the typed receipt number. Its Tag is shared state: "0" while no receipt is loaded,
        /// otherwise the srcId of the record found by the search.
        /// </summary>
        private System.Windows.Forms.TextBox txtEntryNo;
        private System.Windows.Forms.Label lblEntryNo;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private System.Windows.Forms.ComboBox cmbParty;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.ComboBox cmbBank;
        private System.Windows.Forms.TextBox txtBankCharges;
        private System.Windows.Forms.ComboBox cmbPaymentMode;
        private System.Windows.Forms.TextBox txtTransactionNo;
        private System.Windows.Forms.TextBox txtLessRs;
        private System.Windows.Forms.DateTimePicker dtpChequeDate;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.Button btnReceiptAdd;
        private System.Windows.Forms.Button btnReceiptEdit;
        private System.Windows.Forms.Button btnReceiptRemove;
        private System.Windows.Forms.ComboBox cmbChequeStatus;
        private System.Windows.Forms.DateTimePicker dtpStatusDate;
        private System.Windows.Forms.CheckBox chkDebitCustomer;
        private System.Windows.Forms.Button btnPrintReceipt;
        private System.Windows.Forms.CheckBox chkPrintVoucherReceipt2;
        private System.Windows.Forms.TextBox txtPrintVoucherReceiptGap;
        private System.Windows.Forms.Label lblAcName5;
        /// <summary>
        /// Runs the lookups in the search handler. Its CommandText and Parameters are replaced on
        /// every use, so nothing set on it carries over between calls.
        /// </summary>
        private SqlCommand cmdR;
        /// <summary>
        /// Runs the delete in the removal handler. Its parameters are cleared and rebuilt before
        /// each call.
        /// </summary>
        private SqlCommand cmdW;
        /// <summary>
        /// Runs the plain SQL text that reads company and registry settings for the voucher.
        /// </summary>
        private SqlCommand cmdT;
        private System.Windows.Forms.ToolStripProgressBar mainPgbar;
        /// <summary>
        /// Format string passed to String.Format with one amount argument. It needs a {0}
        /// placeholder for the amount to appear in the text boxes.
        /// </summary>
        string fmtStr;
        private void btnReceiptSearch_Click(object sender, System.EventArgs e)
        {
            // The progress bar runs on a 0–200 scale. 25, 125 and 180 mark steps of the search,
            // and the bar is hidden again at the end of the method.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            // Resets the tag to "0" before searching. A failed search therefore leaves no stale
            // srcId for the remove button to act on. ff carries the srcId from whichever query
            // hits.
            SqlDataReader dR = null; string ff = "0"; bool gotBill = false; txtEntryNo.Tag = "0";
            try
            {
                // First lookup is the sources record for a CR transaction. It is matched on the
                // stored entry number, which carries the "Rt#: " prefix, plus the selected party.
                cmdR.CommandText = "get_concashSources_on_sources_entryNo";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = "Rt#: " + txtEntryNo.Text.Trim();
                cmdR.Parameters.Add("@pParty", SqlDbType.VarChar).Value = cmbParty.Text;
                cmdR.Parameters.Add("@pTranType", SqlDbType.Char).Value = "CR";
                dR = cmdR.ExecuteReader(); mainPgbar.Value = 125;
                if (dR.Read())
                {
                    txtTransactionNo.Text = dR["entryNo"].ToString();
                    cmbPaymentMode.Text = dR["paymentMode"].ToString();
                    cmbBank.Text = dR["bank"].ToString();
                    cmbChequeStatus.Text = dR["fstatus"].ToString();
                    // Amounts are parsed with the current culture, allowing decimals and thousands
                    // separators. For example, "1,250.00" becomes 1250.00, which is then
                    // reformatted through fmtStr.
                    txtAmount.Text = String.Format(fmtStr, decimal.Parse(dR["insAmount"].ToString(), NumberStyles.Float | NumberStyles.AllowThousands));
                    txtLessRs.Text = String.Format(fmtStr, decimal.Parse(dR["cashDiscount"].ToString(), NumberStyles.Float | NumberStyles.AllowThousands));
                    txtBankCharges.Text = String.Format(fmtStr, decimal.Parse(dR["charges"].ToString(), NumberStyles.Float | NumberStyles.AllowThousands));
                    // "Y" in debitCustomer ticks the box. Any other value, including an empty one,
                    // clears it.
                    chkDebitCustomer.Checked = dR["debitCustomer"].ToString().Equals("Y") ? true : false;
                    dtpDate.Text = dR["tranDate"].ToString();
                    dtpChequeDate.Text = dR["insDate"].ToString();
                    dtpStatusDate.Text = dR["statusDate"].ToString();
                    // "NA" is the stored marker for no remarks, so it is shown as an empty box.
                    txtRemarks.Text = dR["remarks"].ToString().Equals("NA") ? "" : dR["remarks"].ToString();
                    ff = dR["srcId"].ToString();
                    gotBill = true;
                }
                // The reader has to be closed before cmdR is reused. A second ExecuteReader on the
                // same connection would fail while this one is open.
                dR.Close();
                // Fallback: no sources record matched, so the receipt is looked for in journal
                // entries instead.
                if (!gotBill)
                {
                    // Parameters are added in a fixed order, so index 1 is @pDebitAc and index 2
                    // is @pCreditAc. The branches below fill them by position.
                    cmdR.CommandText = "get_journal_details_on_entryNo_debit_credit_account";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = "Rt#: " + txtEntryNo.Text.Trim();
                    cmdR.Parameters.Add("@pDebitAc", SqlDbType.VarChar);
                    cmdR.Parameters.Add("@pCreditAc", SqlDbType.VarChar);
                    cmdR.Parameters.Add("@pOtherAc", SqlDbType.VarChar).Value = cmbParty.Text;
                    cmdR.Parameters.Add("@pTt", SqlDbType.Char).Value = "C";
                    // Only customer, loanin and advin screens have a journal fallback. "cust" is
                    // checked on the lower-cased tag, while "loanin" and "advin" are matched as
                    // written. On any other screen gotBill stays false and the error message is
                    // shown.
                    if (this.Tag.ToString().ToLower().Contains("cust") ||
                        this.Tag.ToString().Contains("loanin") ||
                        this.Tag.ToString().Contains("advin"))
                    {
                        // First journal query looks for the main amount line: CASH debited, party
                        // credited.
                        cmdR.Parameters[1].Value = "CASH";
                        cmdR.Parameters[2].Value = cmbParty.Text;
                        dR = cmdR.ExecuteReader(); mainPgbar.Value = 180;
                        if (dR.Read())
                        {
                            ff = dR["srcId"].ToString();
                            // On this path the amount is copied as stored, without going through
                            // fmtStr. The entryNo2 column is shown in the remarks box.
                            txtAmount.Text = dR["amount"].ToString();
                            dtpDate.Text = dR["Date"].ToString();
                            txtRemarks.Text = dR["entryNo2"].ToString();
                            gotBill = true;
                        }
                        dR.Close();

                        // Second journal query looks for the discount line. Debit and credit
                        // accounts are chosen per screen, and txtLessRs is filled from its amount.
                        if (this.Tag.ToString().ToLower().Contains("cust"))
                        {
                            // For customer screens the discount line debits the Discount Allowed
                            // account (its name is in lblAcName6).
                            cmdR.Parameters[1].Value = lblAcName6.Text;
                            cmdR.Parameters[2].Value = "CASH";
                        }
                        else if (this.Tag.ToString().Contains("loanin"))
                        {
                            // On loanin screens the account named in lblAcName5 is debited against
                            // CASH.
                            cmdR.Parameters[1].Value = lblAcName5.Text;
                            cmdR.Parameters[2].Value = "CASH";
                        }
                        else if (this.Tag.ToString().Contains("advin"))
                        {
                            // On advin screens the direction is reversed: CASH is debited and the
                            // lblAcName5 account is credited.
                            cmdR.Parameters[1].Value = "CASH";
                            cmdR.Parameters[2].Value = lblAcName5.Text;
                        }
                        dR = cmdR.ExecuteReader();
                        if (dR.Read())
                        {
                            txtLessRs.Text = dR["amount"].ToString();
                            // The discount line supplies srcId, date and remarks only when the
                            // amount line was not found. When both are found, the first query's
                            // srcId wins.
                            if (!gotBill)
                            {
                                ff = dR["srcId"].ToString();
                                dtpDate.Text = dR["Date"].ToString();
                                txtRemarks.Text = dR["entryNo2"].ToString();
                                gotBill = true;
                            }
                        }
                        dR.Close();
                    }
                }
                // A hit switches the form into edit mode. Add is disabled, Edit/Remove/Print are
                // enabled, and the entry number is locked so it cannot drift from the srcId held
                // in its Tag.
                if (gotBill)
                {
                    btnReceiptAdd.Enabled = false;
                    btnReceiptEdit.Enabled = true;
                    btnReceiptRemove.Enabled = true;
                    btnPrintReceipt.Enabled = true;
                    txtEntryNo.Enabled = false;
                    txtEntryNo.Tag = ff; // thru key unique srcId

                }
                else
                {
                    // Reached when neither the sources record nor any journal line matched the
                    // number and party.
                    MessageBox.Show("Type a Valid Receipt/Ref No & Try again [Select Customer, then type Ref#]..", "[Invalid Reference No]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            catch (Exception e1) { MessageBox.Show(e1.Message, "[Receipt Search Error]", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            // Runs after both success and a caught exception, so the bar is always hidden when
            // this handler ends.
            mainPgbar.Visible = false;
        }
        private void btnReceiptRemove_Click(object sender, System.EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            string remarks = "";
            // Acts only when a party is chosen and a search has stored a srcId. A tag of "0" means
            // nothing is loaded and the click does nothing.
            if (!cmbParty.Text.Equals("-Select One-") && !txtEntryNo.Tag.ToString().Equals("0"))
            {
                // The confirmation text uses the entry-number label with its asterisk stripped,
                // followed by the typed number.
                remarks = "Delete Receipt Entry with " + lblEntryNo.Text.Replace("*", "") + ": " + txtEntryNo.Text.Trim();

                // Two Yes answers are needed. The && stops at the first No, so the second dialog
                // appears only after the first is confirmed.
                if (MessageBox.Show(remarks, "[Receipt Removal!]", MessageBoxButtons.YesNo) == DialogResult.Yes &&
                    MessageBox.Show(remarks + " [Continue, Are you sure?]", "[Receipt Removal!]", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    try
                    {
                        cmdW.CommandText = "delete_nonCashSources";
                        cmdW.Parameters.Clear();
                        // The srcId is passed as text to an Int parameter. The text comes from the
                        // search handler's srcId column.
                        cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = txtEntryNo.Tag.ToString();
                        // "Y" in @pSourceAlso is sent together with the srcId; the work done in
                        // the database is left to the stored procedure.
                        cmdW.Parameters.Add("@pSourceAlso", SqlDbType.Char).Value = "Y";
                        cmdW.ExecuteNonQuery();
                        mainPgbar.Value = 125;
                        // clearControls runs before the payment mode and cheque status are read
                        // below. The condition therefore sees whatever values clearControls leaves
                        // in those combos.
                        MessageBox.Show("OK, Removed"); clearControls(true, true, false);

                        // For CASH payments or cheques with status CASHED, the main search is run
                        // again.
                        if (cmbPaymentMode.Text.Equals("CASH") || cmbChequeStatus.Text.ToUpper().Equals("CASHED"))
                        {
                            btnSearch_Click(sender, e);
                        }
                    }
                    catch (Exception e1) { MessageBox.Show(e1.Message, "[Receipt Removal Error]", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                }
            }
            mainPgbar.Visible = false;
        }
        private void btnPrintVoucher_Click(object sender, System.EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            // Same 0–200 progress scale as the search: 25 at start, 125 after settings are read.
            mainPgbar.Value = 25; int k = 0;
            string xstr = "";
            string gCompName = "";
            string secondLine = "";
            string xPath = "";
            string tempVal = "0";

            string reportBold = "0"; int reportContentSize = 0;
            // A4 page with 50pt left, right and top margins and a 35pt bottom margin.
            Document doc = new Document(PageSize.A4, 50f, 50f, 50f, 35f);
            FileStream fs = null;
            try
            {
                // The content colour comes from the pdfReportContentColor app setting. int.Parse
                // throws if the setting is missing or not numeric, and the outer catch then shows
                // the message.
                BaseColor clr = CModule.getForeColor(int.Parse(ConfigurationManager.AppSettings["pdfReportContentColor"]));
                // Style value 1 is bold in iTextSharp. f2b is used for the company name, f3b for
                // the voucher title, and f4n for the address line, signature captions and blank
                // spacer cells.
                Font f2b = FontFactory.GetFont(DbModule.pdfFontName, 20, 1, clr);

                Font f3b = FontFactory.GetFont(DbModule.pdfFontName, 15, 1, clr);

                Font f4n = FontFactory.GetFont(DbModule.pdfFontName, 10, 1, clr);
                // The UNION requires registryTable to have exactly two columns for select * to
                // line up with fentry and entryvalue.
                string strsql = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') " +
                    "UNION select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize','showBorderInLogoPdf','showSalesPages','coExperienceLabel')";

                cmdT.CommandText = strsql;
                SqlDataReader dR = cmdT.ExecuteReader();
                // Only companyName, secondLine, reportContentBold and reportContentSize are picked
                // out. The other selected keys are read but ignored.
                while (dR.Read())
                {
                    if (dR[0].ToString().Equals("companyName"))
                    {
                        gCompName = dR[1].ToString();
                    }
                    else if (dR[0].ToString().Equals("secondLine"))
                        secondLine = dR[1].ToString();
                    else if (dR[0].ToString().Equals("reportContentBold"))
                        reportBold = dR[1].ToString();
                    else if (dR[0].ToString().Equals("reportContentSize"))
                        reportContentSize = int.Parse(dR[1].ToString());
                }
                dR.Close(); mainPgbar.Value = 125;
                // The output folder comes from the printingMedia app setting and is joined to
                // "Voucher.pdf" by plain concatenation. The setting therefore has to end with a
                // path separator.
                xPath = ConfigurationManager.AppSettings["printingMedia"];
                // When showCustomerLogo is "1", the logo is placed in the header. tempVal.Equals
                // throws if the setting is absent.
                tempVal = ConfigurationManager.AppSettings["showCustomerLogo"];

                // Body text size follows the registry setting. Bold is used only when
                // reportContentBold is "1".
                Font f1 = FontFactory.GetFont(DbModule.pdfFontName, reportContentSize, reportBold.Equals("1") ? 1 : 0, clr);

                PdfWriter writer;
                TwoColumnHeaderFooter Footer;
                try
                {

                    // FileMode.Create overwrites the previous Voucher.pdf. If that file is still
                    // open in a viewer, this throws and the catch below reports it.
                    fs = new FileStream(xPath + "Voucher.pdf", FileMode.Create);
                    writer = PdfWriter.GetInstance(doc, fs);
                    Footer = new TwoColumnHeaderFooter();
                    writer.PageEvent = Footer;
                    doc.Open();
                }
                catch (Exception excep)
                {
                    xstr = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                    // A message containing "privilege" is replaced by advice to pick another
                    // drive. Otherwise the full exception text and the path are shown, and the
                    // method returns without writing anything.
                    MessageBox.Show(excep.ToString().Contains("privilege") ? xstr : excep.ToString() + " " + xPath +
                        " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return;
                }

                // Every row is laid out on five columns. Full-width cells use colspan 5, and the
                // detail rows pair a 3-column cell with a 2-column cell.
                PdfPTable table = new PdfPTable(5);
                table.WidthPercentage = 100;
                PdfPCell cell = new PdfPCell();
                if (tempVal.Equals("1"))
                {
                    // The logo is loaded from the Images folder beside the executable, scaled to
                    // 100×61 points with a 1pt black box border, and spans five rows.
                    string imgFile = Application.StartupPath + "\\Images\\LOGO100x60.jpg";
                    System.Drawing.Image drImg = System.Drawing.Image.FromFile(imgFile);
                    Image img = Image.GetInstance(drImg, ImageFormat.Jpeg);
                    img.ScaleAbsolute(100, 61);
                    img.Border = PdfPCell.BOX;
                    img.BorderColor = BaseColor.BLACK;
                    img.BorderWidth = 1.0f;
                    cell = new PdfPCell(img);
                    cell.Rowspan = 5;
                    table.AddCell(cell);
                }

                cell = new PdfPCell(new Phrase(gCompName, f2b));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase(secondLine, f4n));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell);

                // Blank cells with rowspan 2 act as vertical spacers. The loop count sets how much
                // space is left between sections.
                for (k = 0; k < 2; k++)
                {
                    cell = new PdfPCell(new Phrase("", f4n));
                    cell.BorderWidth = 0;
                    cell.Colspan = 5;cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell);
                }

                cell = new PdfPCell(new Phrase("PAYMENT VOUCHER", f3b));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell);

                for (k = 0; k < 5; k++)
                {
                    cell = new PdfPCell(new Phrase("", f4n));
                    cell.BorderWidth = 0;
                    cell.Colspan = 5;cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell);
                }

                // Payee and voucher number share one row (3 + 2 columns), and payee code and date
                // share the next. The padded labels keep the colons roughly aligned.
                cell = new PdfPCell(new Phrase("Payee       :" + cmbParty.Text, f1));
                cell.BorderWidth = 0;
                cell.Colspan = 3;
                cell.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase("Voucher#    :" + txtEntryNo.Text, f1));
                cell.BorderWidth = 0;
                cell.Colspan = 2;
                cell.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell);

                // The payee code is the party combo's Tag. ToString throws if no tag was set on
                // the combo.
                cell = new PdfPCell(new Phrase("Payee Code  :" + cmbParty.Tag.ToString(), f1));
                cell.BorderWidth = 0;
                cell.Colspan = 3;
                cell.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell);

                // Date separators are printed as slashes; for example, 05-03-2024 becomes
                // 05/03/2024.
                cell = new PdfPCell(new Phrase("Date        :" + dtpDate.Text.Replace("-", "/"), f1));
                cell.BorderWidth = 0;
                cell.Colspan = 2;
                cell.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell);

                for (k = 0; k < 3; k++)
                {
                    cell = new PdfPCell(new Phrase("", f4n));
                    cell.BorderWidth = 0;
                    cell.Colspan = 5;cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell);
                }

                // The amount text is parsed with the current culture and printed with grouping and
                // two decimals. For example, 12345.5 prints as 12,345.50 after the currency symbol
                // and payment mode.
                xstr = "Amount in [" + cmbPaymentMode.Text + "]:" + DbModule.gCurrency + " " + decimal.Parse(txtAmount.Text).ToString("#,##0.00");
                cell = new PdfPCell(new Phrase(xstr, f1));
                cell.BorderWidth = 0;
                cell.Colspan = 3;
                cell.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell);

                xstr = "";
                // The discount cell is always added, left empty when the discount is zero. This
                // keeps the 3 + 2 row complete so the following cells start on a new row.
                if (float.Parse(txtLessRs.Text) > 0)
                {
                    xstr = "Discount Received:" + DbModule.gCurrency + " " + decimal.Parse(txtLessRs.Text).ToString("#,##0.00");
                }

                cell = new PdfPCell(new Phrase(xstr, f1));
                cell.BorderWidth = 0;
                cell.Colspan = 2;
                cell.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell);

                xstr = "";
                // Bank details are printed only for non-cash modes. Bank charges print only when
                // positive and are shown as typed, not reformatted.
                if (!cmbPaymentMode.Text.Equals("CASH"))
                {
                    if (float.Parse(txtBankCharges.Text) > 0)
                    {
                        xstr = "Bank Charges Paid :" + DbModule.gCurrency + " " + txtBankCharges.Text;
                        cell = new PdfPCell(new Phrase(xstr, f1));
                        cell.BorderWidth = 0;
                        cell.Colspan = 5;
                        cell.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                        table.AddCell(cell);
                    }
                    for (k = 0; k < 4; k++)
                    {
                        cell = new PdfPCell(new Phrase("", f4n));
                        cell.BorderWidth = 0;
                        cell.Colspan = 5;cell.Rowspan = 2;
                        cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                        table.AddCell(cell);
                    }
                    // The instrument line combines mode, transaction number, bank and cheque date.
                    xstr = cmbPaymentMode.Text + " Details:" + txtTransactionNo.Text + " of " + cmbBank.Text + " Dated " + dtpChequeDate.Text;
                    cell = new PdfPCell(new Phrase(xstr, f1));
                    cell.BorderWidth = 0;
                    cell.Colspan = 5;
                    cell.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell);
                }

                // The remarks block, with its spacing above it, appears only when remarks were
                // entered.
                if (!txtRemarks.Text.Equals(""))
                {
                    for (k = 0; k < 4; k++)
                    {
                        cell = new PdfPCell(new Phrase("", f4n));
                        cell.BorderWidth = 0;
                        cell.Colspan = 5;cell.Rowspan = 2;
                        cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                        table.AddCell(cell);
                    }
                    cell = new PdfPCell(new Phrase("Remarks: " + txtRemarks.Text, f1));
                    cell.BorderWidth = 0;
                    cell.Colspan = 5;
                    cell.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell);
                }

                for (k = 0; k < 4; k++)
                {
                    cell = new PdfPCell(new Phrase("", f4n));
                    cell.BorderWidth = 0;
                    cell.Colspan = 5;cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell);
                }

                // Signature area: the payee's receipt line on the left, and after six spacers the
                // authorised signatory caption right-aligned.
                cell = new PdfPCell(new Phrase("Received:", f4n));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                cell.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase("Signature[Name,Designaton on behalf of the Payee Company]", f4n));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                cell.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell);

                for (k = 0; k < 6; k++)
                {
                    //Blocks
                    cell = new PdfPCell(new Phrase("", f4n));
                    cell.BorderWidth = 0;
                    cell.Colspan = 5;cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell);
                }

                xstr = "Authorised Signatory [with Status & Seal]     ";
                cell = new PdfPCell(new Phrase(xstr, f4n));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                cell.HorizontalAlignment = 2; //0=Left, 1=Centre, 2=Right
                table.AddCell(cell);

                // When the second-copy box is ticked, the voucher is repeated below a gap on the
                // same table. The second copy has no Remarks block.
                if (chkPrintVoucherReceipt2.Checked)
                {
                    // The gap box sets spacer count as gap × 5. For example, a gap of 2 adds 10
                    // blank two-row cells. Non-numeric text throws and ends the print through the
                    // outer catch.
                    for (k = 0; k < (int.Parse(txtPrintVoucherReceiptGap.Text) * 5); k++)
                    {
                        cell = new PdfPCell(new Phrase("", f4n));
                        cell.BorderWidth = 0;
                        cell.Colspan = 5;cell.Rowspan = 2;
                        cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                        table.AddCell(cell);
                    }
                    cell = new PdfPCell(new Phrase(gCompName, f2b));
                    cell.BorderWidth = 0;
                    cell.Colspan = 5;
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase(secondLine, f4n));
                    cell.BorderWidth = 0;
                    cell.Colspan = 5;
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell);

                    for (k = 0; k < 2; k++)
                    {
                        cell = new PdfPCell(new Phrase("", f4n));
                        cell.BorderWidth = 0;
                        cell.Colspan = 5;cell.Rowspan = 2;
                        cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                        table.AddCell(cell);
                    }

                    cell = new PdfPCell(new Phrase("PAYMENT VOUCHER", f3b));
                    cell.BorderWidth = 0;
                    cell.Colspan = 5;
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell);

                    for (k = 0; k < 5; k++)
                    {
                        cell = new PdfPCell(new Phrase("", f4n));
                        cell.BorderWidth = 0;
                        cell.Colspan = 5;cell.Rowspan = 2;
                        cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                        table.AddCell(cell);
                    }

                    cell = new PdfPCell(new Phrase("Payee       :" + cmbParty.Text, f1));
                    cell.BorderWidth = 0;
                    cell.Colspan = 3;
                    cell.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase("Voucher#    :" + txtEntryNo.Text, f1));
                    cell.BorderWidth = 0;
                    cell.Colspan = 2;
                    cell.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase("Payee Code  :" + cmbParty.Tag.ToString(), f1));
                    cell.BorderWidth = 0;
                    cell.Colspan = 3;
                    cell.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase("Date        :" + dtpDate.Text.Replace("-", "/"), f1));
                    cell.BorderWidth = 0;
                    cell.Colspan = 2;
                    cell.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell);

                    for (k = 0; k < 3; k++)
                    {
                        cell = new PdfPCell(new Phrase("", f4n));
                        cell.BorderWidth = 0;
                        cell.Colspan = 5;cell.Rowspan = 2;
                        cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                        table.AddCell(cell);
                    }

                    // Same amount, discount and bank-details rules as the first copy, applied to
                    // the same form values.
                    xstr = "Amount in [" + cmbPaymentMode.Text + "]:" + DbModule.gCurrency + " " + decimal.Parse(txtAmount.Text).ToString("#,##0.00");
                    cell = new PdfPCell(new Phrase(xstr, f1));
                    cell.BorderWidth = 0;
                    cell.Colspan = 3;
                    cell.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell);

                    xstr = "";
                    if (float.Parse(txtLessRs.Text) > 0)
                    {
                        xstr = "Discount Received:" + DbModule.gCurrency + " " + decimal.Parse(txtLessRs.Text).ToString("#,##0.00");
                    }

                    cell = new PdfPCell(new Phrase(xstr, f1));
                    cell.BorderWidth = 0;
                    cell.Colspan = 2;
                    cell.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell);

                    xstr = "";
                    if (!cmbPaymentMode.Text.Equals("CASH"))
                    {
                        if (float.Parse(txtBankCharges.Text) > 0)
                        {
                            xstr = "Bank Charges Paid :" + DbModule.gCurrency + " " + txtBankCharges.Text;
                            cell = new PdfPCell(new Phrase(xstr, f1));
                            cell.BorderWidth = 0;
                            cell.Colspan = 5;
                            cell.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                            table.AddCell(cell);
                        }
                        for (k = 0; k < 4; k++)
                        {
                            cell = new PdfPCell(new Phrase("", f4n));
                            cell.BorderWidth = 0;
                            cell.Colspan = 5;cell.Rowspan = 2;
                            cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                            table.AddCell(cell);
                        }
                        xstr = cmbPaymentMode.Text + " Details:" + txtTransactionNo.Text + " of " + cmbBank.Text + " Dated " + dtpChequeDate.Text;
                        cell = new PdfPCell(new Phrase(xstr, f1));
                        cell.BorderWidth = 0;
                        cell.Colspan = 5;
                        cell.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                        table.AddCell(cell);
                    }
                    for (k = 0; k < 4; k++)
                    {
                        cell = new PdfPCell(new Phrase("", f4n));
                        cell.BorderWidth = 0;
                        cell.Colspan = 5;cell.Rowspan = 2;
                        cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                        table.AddCell(cell);
                    }

                    cell = new PdfPCell(new Phrase("Received:", f4n));
                    cell.BorderWidth = 0;
                    cell.Colspan = 5;
                    cell.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase("Signature[Name,Designaton on behalf of the Payee Company]", f4n));
                    cell.BorderWidth = 0;
                    cell.Colspan = 5;
                    cell.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell);

                    for (k = 0; k < 6; k++)
                    {
                        //Blocks
                        cell = new PdfPCell(new Phrase("", f4n));
                        cell.BorderWidth = 0;
                        cell.Colspan = 5;cell.Rowspan = 2;
                        cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                        table.AddCell(cell);
                    }

                    xstr = "Authorised Signatory [with Status & Seal]     ";
                    cell = new PdfPCell(new Phrase(xstr, f4n));
                    cell.BorderWidth = 0;
                    cell.Colspan = 5;
                    cell.HorizontalAlignment = 2; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell);
                }

                // The whole voucher, one or two copies, is a single table added to the document at
                // once.
                doc.Add(table);

                // Closing the document flushes and finishes the PDF file before it is opened.
                doc.Close();
                // The PDF path is handed to Process.Start, so the system's default PDF handler
                // opens the finished file.
                ProcessStartInfo Info1 = new ProcessStartInfo(xPath + "Voucher.pdf");
                Process.Start(Info1);
            }
            catch (Exception exep)
            {
                // Closes the file stream if it was opened, so a partly written Voucher.pdf is not
                // left locked by this process.
                if (fs != null) fs.Close();
                // Errors are sorted by their text. A locked file asks the user to close the open
                // PDF, and access-denied errors suggest another printing drive.
                if (exep.ToString().Contains("used by another process"))
                {
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (exep.ToString().Contains("required privilege") || exep.ToString().Contains("UnauthorizedAccess"))
                {
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]",
                    "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(exep.Message.ToString());
                }
            }
            // Hides the progress bar after a successful print or a caught error.
            mainPgbar.Visible = false;
        }
    }
}
