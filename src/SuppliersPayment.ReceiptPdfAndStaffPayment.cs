/*
 * Prints a receipt voucher as a PDF and runs the staff-payment tab: it lists employees due for
 * payment, clears that list, and loads a clicked row into edit boxes. The print handler reads
 * header text and layout settings from the database and from app settings. It lays them out as
 * borderless cells in a five-column iTextSharp table, can repeat the whole voucher below a gap as
 * a second copy, then opens the saved file. The staff search runs a count procedure to size grid
 * g3, then reuses the same command and its parameters to fill the rows and put totals into g32's
 * headers. The handlers share the commands cmdT and cmdR and the progress bar mainPgbar.
 */
using System;
using System.Windows.Forms;
using System.Configuration;
using System.Data.SqlClient;
using System.Data;
using System.Globalization;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Diagnostics;
namespace School
{
    public partial class SuppliersPayment : Form
    {
        /// <summary>
        /// Builds the receipt voucher from the form's current entry fields. Each line of the
        /// voucher is one or more cells in a single table. The table is added to the document only
        /// at the end, so any exception on the way means no PDF is written.
        /// </summary>
        private void btnPrintReceipt_Click(object sender, EventArgs e)
        {
            // The progress bar is coarse: with a maximum of 200 it moves from 25 to 125 once the
            // settings query is done.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            int i = 0;
            string line = "";
            string printMedia = "";
            string printCompany = "";
            string printSecondLine = "";
            // Both flags stay at "0" unless settings supply "1", so by default the logo is skipped
            // and its border width is 0.
            string showLogo = "0";
            string borderVisible = "0";
            string reportTitle = "Expenses Report [Work Order#: " + txtEntryNo.Text + "]";
            string reportContentBold = "0";
            int reportContentSize = 0;
            // A4 page with margins of 50 points on the left, right and top and 35 at the bottom.
            Document document = new Document(PageSize.A4, 50, 50, 50, 35);
            try
            {
                // The colour index comes from app settings as an integer. A missing or non-numeric
                // value throws here, and the outer catch shows the message.
                BaseColor reportContentColor = CModule.getForeColor(int.Parse(ConfigurationManager.AppSettings["pdfReportContentColor"]));
                Font catFont = FontFactory.GetFont(DbModule.pdfFontName, 20, iTextSharp.text.Font.BOLD, reportContentColor);
                Font tFont = FontFactory.GetFont(DbModule.pdfFontName, 0, reportContentColor);
                Font qadFont = FontFactory.GetFont(DbModule.pdfFontName, 15, iTextSharp.text.Font.BOLD, reportContentColor);
                Font cFont = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.NORMAL, reportContentColor);
                Font chFont = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.BOLD, reportContentColor);
                Font ch2Font = FontFactory.GetFont(DbModule.pdfFontName, 12, iTextSharp.text.Font.BOLD, reportContentColor);
                Font ccFont = FontFactory.GetFont(DbModule.pdfFontName, 9, iTextSharp.text.Font.NORMAL, reportContentColor);

                showLogo = ConfigurationManager.AppSettings["showCustomerLogo"];
                // Both halves of the UNION return key/value pairs, and the loop picks values by
                // key. The `select *` half only works while registryTable has two columns that
                // match fentry and entryvalue.
                string query = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') " +
                "UNION select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize','showBorderInLogoPdf','showSalesPages','coExperienceLabel')";
                cmdT.CommandText = query;
                SqlDataReader myReader = cmdT.ExecuteReader();
                while (myReader.Read())
                {
                    // Keys that nothing handles here, such as printingMedia and showSalesPages,
                    // are read but ignored. A non-numeric reportContentSize throws from int.Parse.
                    if (myReader[0].ToString().Equals("companyName")) printCompany = myReader[1].ToString();
                    else if (myReader[0].ToString().Equals("secondLine")) printSecondLine = myReader[1].ToString();
                    else if (myReader[0].ToString().Equals("thirdLine")) ;
                    else if (myReader[0].ToString().Equals("reportContentBold")) reportContentBold = myReader[1].ToString();
                    else if (myReader[0].ToString().Equals("reportContentSize")) reportContentSize = int.Parse(myReader[1].ToString());
                    else if (myReader[0].ToString().Equals("showBorderInLogoPdf")) borderVisible = myReader[1].ToString();
                }
                // Closing the reader frees the shared connection so that later commands can run.
                myReader.Close();
                mainPgbar.Value = 125;
                // The output folder comes from app settings, not from the printingMedia row the
                // query also returns.
                printMedia = ConfigurationManager.AppSettings["printingMedia"];
                showLogo = ConfigurationManager.AppSettings["showCustomerLogo"];
                // The body font uses the registry size and is bold only when reportContentBold is
                // exactly "1".
                Font ccFont2 = FontFactory.GetFont(DbModule.pdfFontName, reportContentSize, reportContentBold.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL, reportContentColor);

                PdfWriter writer;
                try
                {
                    // printMedia is put directly in front of the file name, so it must end with a
                    // path separator: "E:\Out\" gives "E:\Out\RVoucher.pdf". FileMode.Create
                    // overwrites the previous voucher. The page event is attached before Open, so
                    // the header and footer apply from the first page.
                    writer = PdfWriter.GetInstance(document, new FileStream(printMedia + "RVoucher.pdf", FileMode.Create));
                    TwoColumnHeaderFooter ev = new TwoColumnHeaderFooter();
                    writer.PageEvent = ev;
                    document.Open();
                }
                catch (Exception drvErr)
                {
                    // If the error text contains "privilege", a short hint about the drive is
                    // shown; otherwise the full exception and the path are shown. The return then
                    // leaves the handler without building anything.
                    line = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(drvErr.ToString().Contains("privilege") ? line : drvErr.ToString() + " " + printMedia + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // With five columns, a cell with Colspan 5 fills a whole row, and a Colspan 3 cell
                // plus a Colspan 2 cell share one row.
                PdfPTable table = new PdfPTable(5);
                table.WidthPercentage = 100f;

                //Header Information
                PdfPCell cell = new PdfPCell();
                // The logo is loaded from Images under the startup folder and scaled to 100 by 61
                // points. A missing file throws, and the outer catch reports it. The box border is
                // drawn only when showBorderInLogoPdf is "1"; otherwise its width is 0.
                if (showLogo.Equals("1"))
                {
                    string imagepath = Application.StartupPath + "\\Images\\LOGO100x60.jpg";
                    System.Drawing.Image sImg = System.Drawing.Image.FromFile(imagepath);
                    // logo
                    iTextSharp.text.Image logo = iTextSharp.text.Image.GetInstance(sImg, System.Drawing.Imaging.ImageFormat.Jpeg);
                    logo.ScaleAbsolute(100, 61);
                    logo.Border = Image.BOX;
                    logo.BorderColor = iTextSharp.text.BaseColor.BLACK;
                    logo.BorderWidth = borderVisible.Equals("1") ? 1f : 0f;
                    cell = new PdfPCell(logo);
                    cell.Rowspan = 5;
                    table.AddCell(cell);
                }
                cell = new PdfPCell(new Phrase(printCompany, catFont));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                // HorizontalAlignment uses iTextSharp's codes: 0 is left, 1 is centre and 2 is
                // right.
                cell.HorizontalAlignment = 1;
                table.AddCell(cell);
                cell = new PdfPCell(new Phrase(printSecondLine, chFont));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                cell.HorizontalAlignment = 1;
                table.AddCell(cell);
                // Empty full-width cells act as vertical spacers; a cell with an empty phrase is
                // only as tall as its padding. The spacer loops set the gaps between blocks.
                for (i = 0; i < 2; i++)
                {
                    cell = new PdfPCell(new Phrase("", chFont));
                    cell.BorderWidth = 0;
                    cell.Colspan = 5;
                    cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1;
                    table.AddCell(cell);
                }
                cell = new PdfPCell(new Phrase("RECEIPT VOUCHER", qadFont));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                cell.HorizontalAlignment = 1;
                table.AddCell(cell);
                for (i = 0; i < 5; i++)
                {
                    cell = new PdfPCell(new Phrase("", chFont));
                    cell.BorderWidth = 0;
                    cell.Colspan = 5;
                    cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1;
                    table.AddCell(cell);
                }

                //Customer & Sales Info
                cell = new PdfPCell(new Phrase("Customer    :" + cmbParty.Text, ccFont2));
                cell.BorderWidth = 0;
                cell.Colspan = 3;
                cell.HorizontalAlignment = 0;
                table.AddCell(cell);
                cell = new PdfPCell(new Phrase("Receipt#    :" + txtEntryNo.Text, ccFont2));
                cell.BorderWidth = 0;
                cell.Colspan = 2;
                cell.HorizontalAlignment = 0;
                table.AddCell(cell);
                cell = new PdfPCell(new Phrase("Cust  Code  :" + cmbParty.Tag.ToString(), ccFont2));
                cell.BorderWidth = 0;
                cell.Colspan = 3;
                cell.HorizontalAlignment = 0;
                table.AddCell(cell);
                // Every '-' in the picker's date text becomes '/' on the voucher.
                cell = new PdfPCell(new Phrase("Date        :" + dtpDate.Text.Replace("-", "/"), ccFont2));
                cell.BorderWidth = 0;
                cell.Colspan = 2;
                cell.HorizontalAlignment = 0;
                table.AddCell(cell);

                for (i = 0; i < 3; i++)
                {
                    cell = new PdfPCell(new Phrase("", chFont));
                    cell.BorderWidth = 0;
                    cell.Colspan = 5;
                    cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1;
                    table.AddCell(cell);
                }
                // The amount is parsed as a decimal and shown with group separators and two
                // decimals, so 12500 prints as "12,500.00" in a culture that uses those
                // separators. Empty or non-numeric text throws.
                line = "Amount in [" + cmbPaymentMode.Text + "]:" + DbModule.gCurrency + " " + decimal.Parse(txtAmount.Text).ToString("#,##0.00");
                cell = new PdfPCell(new Phrase(line, ccFont2));
                cell.BorderWidth = 0;
                cell.Colspan = 3;
                cell.HorizontalAlignment = 0;
                table.AddCell(cell);
                line = "";
                // The discount cell is added even when its text is empty, so the amount row still
                // fills its 3 + 2 columns and the next row starts on a fresh line.
                if (float.Parse(txtLessRs.Text) > 0)
                {
                    line = "Discount Allowed:" + DbModule.gCurrency + " " + decimal.Parse(txtLessRs.Text).ToString("#,##0.00");
                }
                cell = new PdfPCell(new Phrase(line, ccFont2));
                cell.BorderWidth = 0;
                cell.Colspan = 2;
                cell.HorizontalAlignment = 0;
                table.AddCell(cell);

                line = "";
                // Any mode other than exactly "CASH" prints payment details. The bank-charge line
                // appears only when the charge is above zero and is debited to the customer, and
                // it is printed as typed, without reformatting.
                if (!cmbPaymentMode.Text.Equals("CASH"))
                {
                    if (float.Parse(txtBankCharges.Text) > 0 && chkDebitCustomer.Checked)
                    {
                        line = "Bank Charges Collected:" + DbModule.gCurrency + " " + txtBankCharges.Text;
                        cell = new PdfPCell(new Phrase(line, ccFont2));
                        cell.BorderWidth = 0;
                        cell.Colspan = 5;
                        cell.HorizontalAlignment = 0;
                        table.AddCell(cell);
                    }
                    for (i = 0; i < 4; i++)
                    {
                        cell = new PdfPCell(new Phrase("", chFont));
                        cell.BorderWidth = 0;
                        cell.Colspan = 5;
                        cell.Rowspan = 2;
                        cell.HorizontalAlignment = 1;
                        table.AddCell(cell);
                    }
                    // The payment details line joins the mode, the transaction number and the
                    // cheque date text, for example "CHEQUE Details:123 Dated ...".
                    line = cmbPaymentMode.Text + " Details:" + txtTransactionNo.Text + " Dated " + dtpChequeDate.Text;
                    cell = new PdfPCell(new Phrase(line, ccFont2));
                    cell.BorderWidth = 0;
                    cell.Colspan = 5;
                    cell.HorizontalAlignment = 0;
                    table.AddCell(cell);
                }

                for (i = 0; i < 4; i++)
                {
                    cell = new PdfPCell(new Phrase("", chFont));
                    cell.BorderWidth = 0;
                    cell.Colspan = 5;
                    cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1;
                    table.AddCell(cell);
                }
                // The signature caption is right-aligned (alignment 2) after four spacer rows.
                line = "Authorised Signatory [with Status & Seal]     ";
                cell = new PdfPCell(new Phrase(line, chFont));
                cell.BorderWidth = 0;
                cell.Colspan = 5;
                cell.HorizontalAlignment = 2;
                table.AddCell(cell);

                // The second copy repeats every block of the first copy in the same table, so any
                // layout change above must be made here too. The gap before it is the gap box
                // value times five spacers: a gap of 3 gives 15 empty rows.
                if (chkPrintVoucherReceipt2.Checked)
                {
                    // The gap text is parsed again on every pass of the loop, and non-numeric text
                    // throws and is reported by the outer catch.
                    for (i = 0; i < int.Parse(txtPrintVoucherReceiptGap.Text) * 5; i++)
                    {
                        cell = new PdfPCell(new Phrase("", chFont));
                        cell.BorderWidth = 0;
                        cell.Colspan = 5;
                        cell.Rowspan = 2;
                        cell.HorizontalAlignment = 1;
                        table.AddCell(cell);
                    }
                    cell = new PdfPCell(new Phrase(printCompany, catFont));
                    cell.BorderWidth = 0;
                    cell.Colspan = 5;
                    cell.HorizontalAlignment = 1;
                    table.AddCell(cell);
                    cell = new PdfPCell(new Phrase(printSecondLine, chFont));
                    cell.BorderWidth = 0;
                    cell.Colspan = 5;
                    cell.HorizontalAlignment = 1;
                    table.AddCell(cell);
                    for (i = 0; i < 2; i++)
                    {
                        cell = new PdfPCell(new Phrase("", chFont));
                        cell.BorderWidth = 0;
                        cell.Colspan = 5;
                        cell.Rowspan = 2;
                        cell.HorizontalAlignment = 1;
                        table.AddCell(cell);
                    }
                    cell = new PdfPCell(new Phrase("RECEIPT VOUCHER", qadFont));
                    cell.BorderWidth = 0;
                    cell.Colspan = 5;
                    cell.HorizontalAlignment = 1;
                    table.AddCell(cell);
                    for (i = 0; i < 5; i++)
                    {
                        cell = new PdfPCell(new Phrase("", chFont));
                        cell.BorderWidth = 0;
                        cell.Colspan = 5;
                        cell.Rowspan = 2;
                        cell.HorizontalAlignment = 1;
                        table.AddCell(cell);
                    }

                    //Customer & Sales Info
                    cell = new PdfPCell(new Phrase("Customer    :" + cmbParty.Text, ccFont2));
                    cell.BorderWidth = 0;
                    cell.Colspan = 3;
                    cell.HorizontalAlignment = 0;
                    table.AddCell(cell);
                    cell = new PdfPCell(new Phrase("Receipt#    :" + txtEntryNo.Text, ccFont2));
                    cell.BorderWidth = 0;
                    cell.Colspan = 2;
                    cell.HorizontalAlignment = 0;
                    table.AddCell(cell);
                    cell = new PdfPCell(new Phrase("Cust  Code  :" + cmbParty.Tag.ToString(), ccFont2));
                    cell.BorderWidth = 0;
                    cell.Colspan = 3;
                    cell.HorizontalAlignment = 0;
                    table.AddCell(cell);
                    cell = new PdfPCell(new Phrase("Date        :" + dtpDate.Text.Replace("-", "/"), ccFont2));
                    cell.BorderWidth = 0;
                    cell.Colspan = 2;
                    cell.HorizontalAlignment = 0;
                    table.AddCell(cell);

                    for (i = 0; i < 3; i++)
                    {
                        cell = new PdfPCell(new Phrase("", chFont));
                        cell.BorderWidth = 0;
                        cell.Colspan = 5;
                        cell.Rowspan = 2;
                        cell.HorizontalAlignment = 1;
                        table.AddCell(cell);
                    }
                    line = "Amount in [" + cmbPaymentMode.Text + "]:" + DbModule.gCurrency + " " + decimal.Parse(txtAmount.Text).ToString("#,##0.00");
                    cell = new PdfPCell(new Phrase(line, ccFont2));
                    cell.BorderWidth = 0;
                    cell.Colspan = 3;
                    cell.HorizontalAlignment = 0;
                    table.AddCell(cell);
                    line = "";
                    if (float.Parse(txtLessRs.Text) > 0)
                    {
                        line = "Discount Allowed:" + DbModule.gCurrency + " " + decimal.Parse(txtLessRs.Text).ToString("#,##0.00");
                    }
                    cell = new PdfPCell(new Phrase(line, ccFont2));
                    cell.BorderWidth = 0;
                    cell.Colspan = 2;
                    cell.HorizontalAlignment = 0;
                    table.AddCell(cell);

                    line = "";
                    if (!cmbPaymentMode.Text.Equals("CASH"))
                    {
                        if (float.Parse(txtBankCharges.Text) > 0 && chkDebitCustomer.Checked)
                        {
                            line = "Bank Charges Collected:" + DbModule.gCurrency + " " + txtBankCharges.Text;
                            cell = new PdfPCell(new Phrase(line, ccFont2));
                            cell.BorderWidth = 0;
                            cell.Colspan = 5;
                            cell.HorizontalAlignment = 0;
                            table.AddCell(cell);
                        }
                        for (i = 0; i < 4; i++)
                        {
                            cell = new PdfPCell(new Phrase("", chFont));
                            cell.BorderWidth = 0;
                            cell.Colspan = 5;
                            cell.Rowspan = 2;
                            cell.HorizontalAlignment = 1;
                            table.AddCell(cell);
                        }
                        line = cmbPaymentMode.Text + " Details:" + txtTransactionNo.Text + " Dated " + dtpChequeDate.Text;
                        cell = new PdfPCell(new Phrase(line, ccFont2));
                        cell.BorderWidth = 0;
                        cell.Colspan = 5;
                        cell.HorizontalAlignment = 0;
                        table.AddCell(cell);
                    }

                    for (i = 0; i < 4; i++)
                    {
                        cell = new PdfPCell(new Phrase("", chFont));
                        cell.BorderWidth = 0;
                        cell.Colspan = 5;
                        cell.Rowspan = 2;
                        cell.HorizontalAlignment = 1;
                        table.AddCell(cell);
                    }
                    line = "Authorised Signatory [with Status & Seal]     ";
                    cell = new PdfPCell(new Phrase(line, chFont));
                    cell.BorderWidth = 0;
                    cell.Colspan = 5;
                    cell.HorizontalAlignment = 2;
                    table.AddCell(cell);
                }

                // Close finishes and releases the file, which must happen before the viewer is
                // started.
                document.Add(table);
                document.Close();
                Process process = new Process();
                // The file is started by its path, so the PDF opens in whatever program the shell
                // associates with it.
                ProcessStartInfo startInfo = new ProcessStartInfo(printMedia + "Rvoucher.pdf");
                process.StartInfo = startInfo;
                process.Start();
            }
            catch (System.Exception sysErr)
            {
                // Errors are sorted by their text. A file held open by a viewer asks the user to
                // close it; access or privilege errors suggest another drive; anything else shows
                // only the message.
                if (sysErr.ToString().Contains("used by another process"))
                {
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (sysErr.ToString().Contains("required privilege") || sysErr.ToString().Contains("UnauthorizedAccess"))
                {
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(sysErr.Message.ToString());
                }
            }
            // Reached after success and after a handled error, so the progress bar is hidden in
            // both cases.
            mainPgbar.Visible = false;
        }
        /// <summary>
        /// The end date is the start date plus the typed number of days; 30 puts it thirty days
        /// after dtpChqFrom. Empty or non-numeric text throws, and the empty catch leaves dtpChqTo
        /// unchanged.
        /// </summary>
        private void txtDays_TextChanged(object sender, EventArgs e)
        {
            try
            {
                dtpChqTo.Text = dtpChqFrom.Value.AddDays(int.Parse(txtDays.Text)).ToLongDateString();
            }
            catch (System.Exception) { }
        }
        private void button1_Click(object sender, EventArgs e)
        {
            clearControls(true, true, false);
        }
        /// <summary>
        /// Each of these link handlers opens its screen as a modal dialog with Tag "NA" and ignores
        /// any exception.
        /// </summary>
        private void linkLabel7_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                AccountOptions so = new AccountOptions();
                so.Tag = "NA";
                so.ShowDialog();
            }
            catch (System.Exception) { }
        }

        private void linkLabel8_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                AccountsManagement so = new AccountsManagement();
                so.Tag = "NA";
                so.ShowDialog();
            }
            catch (System.Exception) { }
        }

        private void linkLabel9_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                TransactionSummary so = new TransactionSummary();
                so.Tag = "NA";
                so.ShowDialog();
            }
            catch (System.Exception) { }
        }

        /// <summary>
        /// Refills the employee combo for the chosen designation. The parameters are cleared first
        /// because cmdR is shared with other handlers. The "-Select One-" entry is always added
        /// last and selected, even when the form is not loaded yet or the query fails.
        /// </summary>
        private void cmbPaymentTo3_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbAcName3.Items.Clear();
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            if (formLoaded && !cmbPaymentTo3.Text.Equals("-Select One-"))
            {
                try
                {
                    cmdR.CommandText = "select_employees_on_designation";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pDesignation", SqlDbType.VarChar).Value = cmbPaymentTo3.Text;
                    SqlDataReader myReader = cmdR.ExecuteReader();
                    mainPgbar.Value = 125;
                    while (myReader.Read())
                    {
                        cmbAcName3.Items.Add(myReader["employee"].ToString());
                    }
                    myReader.Close();
                }
                catch (System.Exception) { }
            }
            cmbAcName3.Items.Add("-Select One-");
            cmbAcName3.Text = "-Select One-";
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Lists employees for payment using the filter from the two combos. Totals of due, payment
        /// and passed amounts over the month of the system date go into g32's headers.
        /// </summary>
        private void btnSearchStaff3_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            SqlDataAdapter myAdapter = new SqlDataAdapter();
            DataSet myDataSet = new DataSet();
            int ro = -1;
            String rc = "0";
            decimal outStanding = 0;
            decimal totalIncome = 0;
            decimal totalExpenses = 0;
            DateTime firstDayOfMonth = CModule.systemDate;
            DateTime lastDayOfMonth = firstDayOfMonth;
            TextInfo ti = null;
            ti = new CultureInfo("en-us", false).TextInfo;
            string[] empName = null;
            try
            {
                // The first day is built from the year and month of the system date. The last day is
                // the first of the next month minus one day, for example February 2024 gives 29
                // February.
                firstDayOfMonth = new DateTime(CModule.systemDate.Year, CModule.systemDate.Month, 1);
                lastDayOfMonth = firstDayOfMonth.AddMonths(1).AddDays(-1);
                // Passing btnClear3 as the sender makes the clear also fetch a new voucher number,
                // not just reset the grid and totals.
                btnClear3_Click(btnClear3, e);
                cmdR.CommandText = "get_employees_list_count_for_payment";
                cmdR.Parameters.Clear();
                // @pDate is the day after the system date; @pMinPassed is 0 when "passed only" is
                // ticked and -1 otherwise.
                cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = CModule.systemDate.AddDays(1).ToLongDateString();
                cmdR.Parameters.Add("@pFirmId", SqlDbType.SmallInt).Value = DbModule.firmId;
                cmdR.Parameters.Add("@pMinPassed", SqlDbType.Float).Value = chkPassedOnly.Checked ? "0" : "-1";
                // The filter picks one of four types. A bracketed entry gives "L" for "[Labourer]"
                // and "S" for any other. With no bracket, a chosen employee gives "E" with that
                // name; otherwise it gives "D" with the designation text.
                if (cmbPaymentTo3.Text.Contains("["))
                {
                    cmdR.Parameters.Add("@pType", SqlDbType.Char).Value = cmbPaymentTo3.Text.Equals("[Labourer]") ? "L" : "S";
                }
                else if (!cmbAcName3.Text.Equals("-Select One-"))
                {
                    cmdR.Parameters.Add("@pEntry", SqlDbType.VarChar).Value = cmbAcName3.Text;
                    cmdR.Parameters.Add("@pType", SqlDbType.Char).Value = "E";
                }
                else
                {
                    cmdR.Parameters.Add("@pEntry", SqlDbType.VarChar).Value = cmbPaymentTo3.Text;
                    cmdR.Parameters.Add("@pType", SqlDbType.Char).Value = "D";
                }
                // The count comes back as text. "0" skips the list query, and a null scalar result
                // would throw.
                rc = cmdR.ExecuteScalar().ToString();
                mainPgbar.Value = 125;
                if (!rc.Equals("0"))
                {
                    // The grid gets one row more than the count, which leaves a spare empty row.
                    // ro starts at -1 and is increased before each use, so rows are filled from
                    // index 0.
                    g3.RowCount = int.Parse(rc) + 1;
                    // The list procedure reuses every parameter already added for the count and
                    // adds only the month range, so the two calls must keep the same filter
                    // parameters.
                    cmdR.CommandText = "get_employees_list_for_payment";
                    cmdR.Parameters.Add("@pFrom", SqlDbType.SmallDateTime).Value = firstDayOfMonth.ToLongDateString();
                    cmdR.Parameters.Add("@pTo", SqlDbType.SmallDateTime).Value = lastDayOfMonth.ToLongDateString();
                    SqlDataReader myReader = cmdR.ExecuteReader();
                    mainPgbar.Value = 175;
                    DataGridViewRow myRow;
                    while (myReader.Read())
                    {
                        ro++;
                        myRow = g3.Rows[ro];
                        myRow.Cells[sl3].Value = (ro + 1).ToString();
                        myRow.Cells[srh3].Value = myReader["srcId"].ToString();
                        myRow.Cells[ach3].Value = myReader["employeeId"].ToString();
                        // The employee field is split on ';' and needs at least three parts:
                        // "X;AAA;BBB" shows as "[X] Aaa,Bbb". Fewer parts throw, and the silent
                        // catch stops the fill at that row.
                        empName = myReader["employee"].ToString().Split(';');
                        myRow.Cells[cu3].Value = "[" + empName[0] + "] " + ti.ToTitleCase(ti.ToLower(empName[1])) + "," + ti.ToTitleCase(ti.ToLower(empName[2]));
                        myRow.Cells[pd3].Value = myReader["lastPaidOn"].ToString();
                        myRow.Cells[du3].Value = string.Format(fmtStr, float.Parse(myReader["due"].ToString()));
                        myRow.Cells[am3].Value = string.Format(fmtStr, float.Parse(myReader["payment"].ToString()));
                        myRow.Cells[yn3].Value = myReader["yn"].ToString();
                        myRow.Cells[pp3].Value = string.Format(fmtStr, float.Parse(myReader["passed"].ToString()));
                        // The totals parse the fmtStr-formatted cell text back to decimal, so that
                        // format must give text decimal.Parse accepts. The payment and passed
                        // totals add up every row, but outstanding adds the due amount only for
                        // rows flagged "Y".
                        totalExpenses += decimal.Parse(myRow.Cells[am3].Value.ToString());
                        totalIncome += decimal.Parse(myRow.Cells[pp3].Value.ToString());
                        if (myRow.Cells[yn3].Value.ToString().Equals("Y"))
                        {
                            outStanding += decimal.Parse(myRow.Cells[du3].Value.ToString());
                        }
                    }
                    myReader.Close();
                }
                // The totals go into the headers of g32, using the same column indexes as g3. They
                // are set after the loop, so an error leaves the "0.00" values set by the clear.
                g32.Columns[du3].HeaderText = outStanding.ToString("#,##0.00");
                g32.Columns[am3].HeaderText = totalExpenses.ToString("#,##0.00");
                g32.Columns[pp3].HeaderText = totalIncome.ToString("#,##0.00");
            }
            catch (System.Exception) { }
            mainPgbar.Visible = false;
        }
        /// <summary>
        /// Resets the tab for a new entry: one blank grid row, zero totals, cleared edit boxes, and
        /// buttons enabled only for adding. Only a direct click on btnClear3 (sender == btnClear3)
        /// fetches the next voucher number and keeps a copy in lblEntryNo3.Tag.
        /// </summary>
        private void btnClear3_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            g3.RowCount = 1;
            for (int j = 0; j < g3.ColumnCount; j++)
            {
                g3.Rows[0].Cells[j].Value = "";
            }
            g32.Columns[du3].HeaderText = "0.00";
            g32.Columns[am3].HeaderText = "0.00";
            g32.Columns[pp3].HeaderText = "0.00";

            txtSl3.Text = "";
            txtAcName3.Text = "";
            txtLastPaid3.Text = "";
            txtDue3.Text = "0.00";
            txtAmount3.Text = "0.00";
            txtYn3.Text = "";
            txtPassed3.Text = "0.00";
            txtEntryNo3.Tag = "0";

            btnPrintSalaryVoucher.Enabled = false;
            btnAdd3.Enabled = true;
            btnEdit3.Enabled = false;
            btnRemove3.Enabled = false;
            txtEntryNo3.Enabled = true;
            if (sender == btnClear3)
            {
                try
                {
                    txtEntryNo3.Text = DbModule.getEntryNo("VoucherNo", DbModule.loginLocationId);
                    lblEntryNo3.Tag = txtEntryNo3.Text;
                    mainPgbar.Value = 125;
                }
                catch (System.Exception) { }
            }
            mainPgbar.Visible = false;
        }

        private void txtAmount3_KeyUp(object sender, KeyEventArgs e)
        {
            // Copies the typed amount into the current row unchanged and unformatted; the header
            // totals are not recalculated.
            g3.CurrentRow.Cells[am3].Value = txtAmount3.Text;
        }

        /// <summary>
        /// Loads the clicked row into the edit boxes and moves focus to the amount. A cell whose
        /// Value is null makes ToString throw, which the catch swallows, so the boxes can end up
        /// only partly filled.
        /// </summary>
        private void g3_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && e.RowIndex < g3.RowCount)
                {
                    txtSl3.Text = g3.CurrentRow.Cells[sl3].Value.ToString();
                    txtAcName3.Text = g3.CurrentRow.Cells[cu3].Value.ToString();
                    txtLastPaid3.Text = g3.CurrentRow.Cells[pd3].Value.ToString();
                    txtDue3.Text = g3.CurrentRow.Cells[du3].Value.ToString();
                    txtAmount3.Text = g3.CurrentRow.Cells[am3].Value.ToString();
                    txtYn3.Text = g3.CurrentRow.Cells[yn3].Value.ToString();
                    txtPassed3.Text = g3.CurrentRow.Cells[pp3].Value.ToString();
                    txtAmount3.Focus();
                }
            }
            catch (System.Exception) { }
        }
    }
}
