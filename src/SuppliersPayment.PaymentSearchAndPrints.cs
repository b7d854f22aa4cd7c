/*
 * Three button handlers on the supplier payment form: two build PDF reports with iTextSharp, and
 * one loads a saved payment back into the form. Both report handlers follow the same path. They
 * read company lines and layout settings from the database through cmdT, create the PDF in the
 * folder named by the printingMedia app setting, fill a header table and a body table, close the
 * document, and open the file with the shell. The search handler queries through cmdR, first a
 * source-record procedure and then, when that finds nothing, up to two journal queries. It copies
 * the first matching row into the form's controls and switches the buttons to edit mode. Each
 * reader is closed before the next command runs on the same command object.
 */
using System;
using System.IO;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Diagnostics;
using ExcelLibrary;
using System.Globalization;

using iTextSharp.text.pdf;
using iTextSharp.text;
using Font = iTextSharp.text.Font;

namespace School
{
    public partial class SuppliersPayment : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds WorkInProgress.pdf from the grid g33: a centred header with company name, second
        /// line and party, then a four-column table with one numbered row per grid row, and finally
        /// opens the file.
        /// </summary>
        private void btnWorkInProgress_Click(object sender, EventArgs e)
        {
            int i, j, serialNo;
            DataGridViewRow drow;
            // pdfReportContentBold and pdfReportContentSize keep their defaults, "0" and 0, when
            // the registry has no matching row, so the body font is then normal weight and size 0.
            string pdfPath = "", comName="", pdfReportContentBold="0", line2="", line3="";
            // The title holds the from-date text as shown on the picker at click time, e.g. "Work
            // In Progress & Amount Payable [From:01/04/2024]".
            string reportTitle = "Work In Progress & Amount Payable [From:"+dtpFromDate.Text+"]";
            string teamAc = "Team:";
            // customerAc stays empty, so its header cell only adds a blank line in the 20-point
            // font.
            string customerAc = "";
            int pdfReportContentSize=0;
            // A4 page with left, right, top and bottom margins of 50, 50, 50 and 35 points; it is
            // created before the try so the same object is used throughout.
            Document document = new Document(PageSize.A4, 50, 50, 50, 35);
            try
            {
                // The colour index comes from the pdfReportContentColor app setting; a missing or
                // non-numeric value makes int.Parse throw, which lands in the outer catch and
                // shows the message.
                BaseColor greenColor = CModule.getForeColor(int.Parse(ConfigurationManager.AppSettings["pdfReportContentColor"]));
                Font subFont = FontFactory.GetFont(DbModule.pdfFontName, 20, iTextSharp.text.Font.BOLD, greenColor);
                Font subFontSmall = FontFactory.GetFont(DbModule.pdfFontName, 0, greenColor);
                Font subFontSmall2 = FontFactory.GetFont(DbModule.pdfFontName, 15, iTextSharp.text.Font.BOLD, greenColor);
                Font subFontSmall3 = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.NORMAL, greenColor);
                Font subFontSmall25 = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.BOLD, greenColor);
                Font subFontSmall4 = FontFactory.GetFont(DbModule.pdfFontName, 12, iTextSharp.text.Font.BOLD, greenColor);
                Font subFontSmall5 = FontFactory.GetFont(DbModule.pdfFontName, 9, iTextSharp.text.Font.NORMAL, greenColor);


                // UNION needs the same column count on both sides, so registryTable must have
                // exactly two columns for select * to line up with fentry,entryvalue; rows come
                // back as key/value pairs and exact duplicates are merged.
                string sql = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine')" +
                "" +
                " UNION select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize'," +
                "'showBorderInLogoPdf','showSalesPages','coExperienceLabel')";
                cmdT.CommandText = sql;

                SqlDataReader dr = cmdT.ExecuteReader();
                // Keys are matched with case-sensitive Equals; rows such as printingMedia,
                // showSalesPages and coExperienceLabel are read but match no branch, and the
                // output folder is taken from the app config further down instead.
                while (dr.Read())
                {
                    if (dr[0].ToString().Equals("companyName"))
                    {
                        comName = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("secondLine"))
                    {
                        line2 = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("thirdLine"))
                    {
                        line3 = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("reportContentBold"))
                    {
                        pdfReportContentBold = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("reportContentSize"))
                    {
                        // A non-numeric reportContentSize makes int.Parse throw and sends control
                        // to the outer catch before any file is created.
                        pdfReportContentSize = int.Parse(dr[1].ToString());
                    }
                    else if (dr[0].ToString().Equals("showBorderInLogoPdf"))
                    {
                        string showBorderInLogoPdf = dr[1].ToString();
                    }
                }
                // Closing the reader frees the connection: while a SqlDataReader is open, other
                // commands on the same connection fail unless MARS is enabled.
                dr.Close();

                // The folder is used as a plain string prefix, so it must end with a separator:
                // "E:\Reports\" gives "E:\Reports\WorkInProgress.pdf", while "E:\Reports" would
                // give "E:\ReportsWorkInProgress.pdf".
                pdfPath = ConfigurationManager.AppSettings["printingMedia"];

                // Example: reportContentSize "9" and reportContentBold "1" give a 9-point bold
                // body font; any value other than exactly "1" gives normal weight.
                Font pdfBodyFont = FontFactory.GetFont(DbModule.pdfFontName, pdfReportContentSize, (pdfReportContentBold.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL), greenColor);

                PdfWriter writer;
                // File creation has its own try so that a drive or permission error shows a
                // printing-media hint and returns before any table is built; FileMode.Create
                // replaces an existing file of the same name.
                try
                {
                    writer = PdfWriter.GetInstance(document, new FileStream(pdfPath + "WorkInProgress.pdf",
                        FileMode.Create));

                    // The page event handler is attached before document.Open so that it receives
                    // events from the start of the document.
                    TwoColumnHeaderFooter PageEventHandler = new TwoColumnHeaderFooter();
                    writer.PageEvent = PageEventHandler;
                    document.Open();
                }
                catch (Exception ex)
                {
                    string printingMediaHint = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                    // If the exception text contains "privilege", only the short hint is shown;
                    // otherwise the full exception text is shown together with the configured
                    // path.
                    System.Windows.Forms.MessageBox.Show(ex.ToString().Contains("privilege") ? printingMediaHint : ex.ToString() + " " + pdfPath + " [To Change this, " +
                    "See Printer Settings->Printing Media]",
                        "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Header table: each cell is borderless and centred. In order they hold the
                // company name, second line, the empty customer line, "Team:" plus the party, two
                // spacers, the title and one more spacer.
                PdfPTable table3a = new PdfPTable(4);
                table3a.WidthPercentage = 100;
                PdfPCell cell3a = new PdfPCell();
                cell3a = new PdfPCell(new Phrase(comName, subFont));
                cell3a.BorderWidth = 0;
                cell3a.Colspan = 5;
                cell3a.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table3a.AddCell(cell3a);
                cell3a = new PdfPCell(new Phrase(line2, subFontSmall25));
                cell3a.BorderWidth = 0;
                cell3a.Colspan = 5;
                cell3a.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table3a.AddCell(cell3a);
                cell3a = new PdfPCell(new Phrase(customerAc, subFont));
                cell3a.BorderWidth = 0;
                cell3a.Colspan = 5;
                cell3a.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table3a.AddCell(cell3a);
                // With party "ABC" this prints "Team:ABC"; there is no space after the colon.
                cell3a = new PdfPCell(new Phrase(teamAc + cmbParty.Text, subFontSmall2));
                cell3a.BorderWidth = 0;
                cell3a.Colspan = 5;
                cell3a.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table3a.AddCell(cell3a);

                // Empty phrases with Rowspan 2 act only as vertical gaps between header lines.
                for (i = 0; i < 2; i++)
                {
                    cell3a = new PdfPCell(new Phrase("", subFontSmall25));
                    cell3a.BorderWidth = 0;
                    cell3a.Colspan = 5;
                    cell3a.Rowspan = 2;
                    cell3a.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table3a.AddCell(cell3a);
                }
                cell3a = new PdfPCell(new Phrase(reportTitle, subFontSmall2));
                cell3a.BorderWidth = 0;
                cell3a.Colspan = 5;
                cell3a.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table3a.AddCell(cell3a);
                for (i = 0; i < 1; i++)
                {
                    cell3a = new PdfPCell(new Phrase("", subFontSmall25));
                    cell3a.BorderWidth = 0;
                    cell3a.Colspan = 5;
                    cell3a.Rowspan = 2;
                    cell3a.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table3a.AddCell(cell3a);
                }
                // Widths are relative: 0.8 + 2.8 + 2 + 10 = 15.6, so Particulars gets 10/15.6,
                // about 64% of the page width, and S# about 5%.
                PdfPTable table3 = new PdfPTable(4);
                table3.WidthPercentage = 100;
                table3.SetWidths(new float[] { 0.8f, 2.8f, 2f, 10f});
                table3.SpacingBefore = 5f;
                PdfPCell cell3;
                // Header labels use iTextSharp's default font rather than the configured colour,
                // with a light grey (204,204,204) background.
                string[] headerstr = new string[] { "S#", "Job Ref#", "Date", "Particulars" };
                for (j = 0; j < 04; j++)
                {
                    cell3 = new PdfPCell(new Phrase(headerstr[j]));
                    cell3.BackgroundColor = new iTextSharp.text.BaseColor(204, 204, 204);
                    cell3.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table3.AddCell(cell3);
                }

                serialNo = 1;
                // HeaderRows = 1 repeats the grey label row at the top of every page when the
                // table breaks across pages.
                table3.HeaderRows = 1;
                // The last grid row is never printed, and the loop stops at the first row whose
                // column 1 is empty, so rows after such a gap are left out even if they hold data.
                for (i = 0; i < g33.RowCount - 1; i++)
                {
                    drow = g33.Rows[i];
                    if (drow.Cells[1].Value == null)
                        break;

                    // serialNo counts printed rows from 1, so it matches the grid index plus one
                    // only while no row is skipped.
                    cell3 = new PdfPCell(new Phrase((serialNo).ToString(), pdfBodyFont));
                    cell3.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table3.AddCell(cell3);
                    // Grid columns 1, 2 and 5 become Job Ref#, Date and Particulars, and columns 3
                    // and 4 are not printed; a null in column 2 or 5 throws on ToString and ends
                    // the report through the outer catch.
                    cell3 = new PdfPCell(new Phrase(drow.Cells[1].Value.ToString(), pdfBodyFont));
                    cell3.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                    table3.AddCell(cell3);
                    cell3 = new PdfPCell(new Phrase(drow.Cells[2].Value.ToString(), pdfBodyFont));
                    cell3.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table3.AddCell(cell3);
                    cell3 = new PdfPCell(new Phrase(drow.Cells[5].Value.ToString(), pdfBodyFont));
                    cell3.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                    table3.AddCell(cell3);
                    
                    serialNo++;
                }

                // Both tables are added only after all rows are built; the header table goes first
                // so it appears above the body.
                document.Add(table3a);

                document.Add(table3);

                // Close writes the remaining content and releases the file; it must come before
                // the viewer is started, or the viewer may find an incomplete file.
                document.Close();

                // Starting the PDF path as a process opens it with the program associated with
                // .pdf files when shell execution is in effect.
                Process p = new Process();
                ProcessStartInfo info = new ProcessStartInfo(pdfPath + "WorkInProgress.pdf");
                p.StartInfo = info;
                p.Start();
            }
            catch (Exception ex)
            {
                // Errors are sorted by their text. A file-in-use message asks the user to close
                // the open PDF, and privilege or access errors suggest another drive. Any other
                // error shows its message.
                if (ex.ToString().Contains("used by another process"))
                {
                    System.Windows.Forms.MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (ex.ToString().Contains("required privilege") || ex.ToString().Contains("UnauthorizedAccess"))
                {
                    System.Windows.Forms.MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message.ToString());
                }
            }
        }

        /// <summary>
        /// Builds Voucher.pdf for the payment currently on the form. It has a header with an
        /// optional logo, a two-column block of payee, document, date, cheque and amount lines, a
        /// one-row expense table with a grand total, and space for a receipt signature.
        /// </summary>
        private void btnPrintVoucherOLD_Click(object sender, EventArgs e)
        {
            int i, j, serialNo;
            string pdfPath = "", comName = "", line2 = "", line3 = "";
            string servicePaidAccId = "0", expensesHead = "Team Payment";
            decimal grandT = 0;
            TextInfo enCon = new CultureInfo("en-us", false).TextInfo;
            // The expense head name is found in two steps: the registry entry servicePaidId gives
            // an account id, and that id is looked up in accounts; these lookups run before the
            // try, so their exceptions are not handled by this method's catch.
            servicePaidAccId = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='servicePaidId'");
            expensesHead = DbModule.getSingleFieldT("accounts", "account", "accId=" + servicePaidAccId);

            // showCustomerLogo is overwritten from app config below; if the key is missing,
            // AppSettings returns null and the later Equals call throws into the outer catch.
            string showCustomerLogo = "0", showLogoBorder = "0", share_link = "Expenses Report [Work Order#: " + txtEntryNo.Text + "]";
            string pdfReportContentBold1 = "0";
            int pdfReportContentSize = 0;
            Document document = new Document(PageSize.A4, 50, 50, 50, 35);
            try
            {
                BaseColor greenColor = CModule.getForeColor(int.Parse(ConfigurationManager.AppSettings["pdfReportContentColor"]));
                Font subFont = FontFactory.GetFont(DbModule.pdfFontName, 20, iTextSharp.text.Font.BOLD, greenColor);
                Font subFontSmall = FontFactory.GetFont(DbModule.pdfFontName, 0, greenColor);
                Font subFontSmall2 = FontFactory.GetFont(DbModule.pdfFontName, 15, iTextSharp.text.Font.BOLD, greenColor);
                Font subFontSmall3 = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.NORMAL, greenColor);
                Font subFontSmall25 = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.BOLD, greenColor);
                Font subFontSmall4 = FontFactory.GetFont(DbModule.pdfFontName, 12, iTextSharp.text.Font.BOLD, greenColor);
                Font subFontSmall5 = FontFactory.GetFont(DbModule.pdfFontName, 9, iTextSharp.text.Font.NORMAL, greenColor);


                string sql = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine')" +
                "" +
                " UNION select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize'," +
                "'showBorderInLogoPdf','showSalesPages','coExperienceLabel')";
                cmdT.CommandText = sql;

                // The logo switch comes from the application config file, while the logo border
                // switch comes from the registry row showBorderInLogoPdf.
                showCustomerLogo = ConfigurationManager.AppSettings["showCustomerLogo"];

                // Same key/value read as the work-in-progress report, except that
                // showBorderInLogoPdf is kept here for the logo border.
                SqlDataReader dr = cmdT.ExecuteReader();
                while (dr.Read())
                {
                    if (dr[0].ToString().Equals("companyName"))
                    {
                        comName = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("secondLine"))
                    {
                        line2 = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("thirdLine"))
                    {
                        line3 = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("reportContentBold"))
                    {
                        pdfReportContentBold1 = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("reportContentSize"))
                    {
                        pdfReportContentSize = int.Parse(dr[1].ToString());
                    }
                    else if (dr[0].ToString().Equals("showBorderInLogoPdf"))
                    {
                        showLogoBorder = dr[1].ToString();
                    }
                }
                dr.Close();

                pdfPath = ConfigurationManager.AppSettings["printingMedia"];

                Font pdfBodyFont = FontFactory.GetFont(DbModule.pdfFontName, pdfReportContentSize, (pdfReportContentBold1.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL), greenColor);

                PdfWriter writer;
                try
                {
                    // The voucher always goes to the same file name, so each print replaces the
                    // previous voucher in that folder.
                    writer = PdfWriter.GetInstance(document, new FileStream(pdfPath + "Voucher.pdf",
                        FileMode.Create));

                    TwoColumnHeaderFooter PageEventHandler = new TwoColumnHeaderFooter();
                    writer.PageEvent = PageEventHandler;
                    document.Open();
                }
                catch (Exception ex)
                {
                    string printingMediaHint = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                    System.Windows.Forms.MessageBox.Show(ex.ToString().Contains("privilege") ? printingMediaHint : ex.ToString() + " " + pdfPath + " [To Change this, " +
                    "See Printer Settings->Printing Media]",
                        "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Five-column header table; the detail lines below fill each row as a 3-column
                // cell plus a 2-column cell, 3 + 2 = 5.
                PdfPTable table3a = new PdfPTable(5);
                table3a.WidthPercentage = 100;
                PdfPCell cell3a = new PdfPCell();
                // When enabled, the logo is loaded from Images\LOGO100x60.jpg under the
                // application folder and scaled to 100 by 61 points. Its border is 1 point only
                // when showBorderInLogoPdf is "1". A missing file makes Image.FromFile throw into
                // the outer catch.
                if (showCustomerLogo.Equals("1"))
                {
                    string photoPath = Application.StartupPath + "\\Images\\LOGO100x60.jpg";
                    System.Drawing.Image photo = System.Drawing.Image.FromFile(photoPath);
                    iTextSharp.text.Image photoJpg = iTextSharp.text.Image.GetInstance(photo, ImageFormat.Jpeg);
                    photoJpg.ScaleAbsolute(100, 61);
                    photoJpg.Border = iTextSharp.text.Rectangle.TOP_BORDER | iTextSharp.text.Rectangle.LEFT_BORDER | iTextSharp.text.Rectangle.RIGHT_BORDER | iTextSharp.text.Rectangle.BOTTOM_BORDER;
                    photoJpg.BorderColor = iTextSharp.text.BaseColor.BLACK;
                    photoJpg.BorderWidth = showLogoBorder.Equals("1") ? 1f : 0f;

                    cell3a = new PdfPCell(photoJpg);
                    // Rowspan 5 lets the logo occupy the first column beside the next header rows
                    // instead of a full-width row of its own.
                    cell3a.Rowspan = 5;
                    table3a.AddCell(cell3a);
                }
                cell3a = new PdfPCell(new Phrase(comName, subFont));
                cell3a.BorderWidth = 0;
                cell3a.Colspan = 5;
                cell3a.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table3a.AddCell(cell3a);
                cell3a = new PdfPCell(new Phrase(line2, subFontSmall25));
                cell3a.BorderWidth = 0;
                cell3a.Colspan = 5;
                cell3a.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table3a.AddCell(cell3a);
                for (i = 0; i < 2; i++)
                {
                    cell3a = new PdfPCell(new Phrase("", subFontSmall25));
                    cell3a.BorderWidth = 0;
                    cell3a.Colspan = 5;
                    cell3a.Rowspan = 2;
                    cell3a.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table3a.AddCell(cell3a);
                }
                cell3a = new PdfPCell(new Phrase("PAYMENT VOUCHER", subFontSmall2));
                cell3a.BorderWidth = 0;
                cell3a.Colspan = 5;
                cell3a.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table3a.AddCell(cell3a);
                // Five spacer rows separate the "PAYMENT VOUCHER" title from the detail block.
                for (i = 0; i < 5; i++)
                {
                    cell3a = new PdfPCell(new Phrase("", subFontSmall25));
                    cell3a.BorderWidth = 0;
                    cell3a.Colspan = 5;
                    cell3a.Rowspan = 2;
                    cell3a.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table3a.AddCell(cell3a);
                }
                // Detail lines alternate: a left cell spanning 3 columns (payee, vendor,
                // reference, particulars) and a right cell spanning 2 columns (document, date,
                // cheque, amounts), so each pair makes one printed row.
                cell3a = new PdfPCell(new Phrase("Payee       : " + cmbParty.Text, pdfBodyFont));
                cell3a.BorderWidth = 0;
                cell3a.Colspan = 3;
                cell3a.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                table3a.AddCell(cell3a);

                cell3a = new PdfPCell(new Phrase("Document#          : " + txtEntryNo.Text, pdfBodyFont));
                cell3a.BorderWidth = 0;
                cell3a.Colspan = 2;
                cell3a.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                table3a.AddCell(cell3a);
                cell3a = new PdfPCell(new Phrase("Vendor/Team : " + cmbParty.Text, pdfBodyFont));
                cell3a.BorderWidth = 0;
                cell3a.Colspan = 3;
                cell3a.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                table3a.AddCell(cell3a);


                cell3a = new PdfPCell(new Phrase("Date               : " + dtpDate.Text.ToString().Replace("-", "/"), pdfBodyFont));
                cell3a.BorderWidth = 0;
                cell3a.Colspan = 2;
                cell3a.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                table3a.AddCell(cell3a);

                cell3a.Colspan = 3;
                cell3a.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                table3a.AddCell(cell3a);
                cell3a = new PdfPCell(new Phrase("Cheque#            : " + txtTransactionNo.Text, pdfBodyFont));
                cell3a.BorderWidth = 0;
                cell3a.Colspan = 2;
                cell3a.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                table3a.AddCell(cell3a);
                cell3a = new PdfPCell(new Phrase("Reference   : " + txtEntryNo.Text, pdfBodyFont));
                cell3a.BorderWidth = 0;
                cell3a.Colspan = 3;
                cell3a.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                table3a.AddCell(cell3a);
                cell3a = new PdfPCell(new Phrase("Amount for Payment : " + txtAmount.Text, pdfBodyFont));
                cell3a.BorderWidth = 0;
                cell3a.Colspan = 2;
                cell3a.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                table3a.AddCell(cell3a);
                cell3a = new PdfPCell(new Phrase("Particilars : Team Payment", pdfBodyFont));
                cell3a.BorderWidth = 0;
                cell3a.Colspan = 3;
                cell3a.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                table3a.AddCell(cell3a);
                // Deduction is fixed text, and Net Payment repeats txtAmount exactly as typed; no
                // arithmetic is done on either line.
                cell3a = new PdfPCell(new Phrase("Deduction          : 0.00", pdfBodyFont));
                cell3a.BorderWidth = 0;
                cell3a.Colspan = 2;
                cell3a.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                table3a.AddCell(cell3a);
                cell3a = new PdfPCell(new Phrase("", pdfBodyFont));
                cell3a.BorderWidth = 0;
                cell3a.Colspan = 3;
                cell3a.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                table3a.AddCell(cell3a);
                cell3a = new PdfPCell(new Phrase("Net Payment        : " + txtAmount.Text, pdfBodyFont));
                cell3a.BorderWidth = 0;
                cell3a.Colspan = 2;
                cell3a.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                table3a.AddCell(cell3a);

                for (i = 0; i < 4; i++)
                {
                    cell3a = new PdfPCell(new Phrase("", subFontSmall25));
                    cell3a.BorderWidth = 0;
                    cell3a.Colspan = 5;
                    cell3a.Rowspan = 2;
                    cell3a.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table3a.AddCell(cell3a);
                }
                PdfPTable table3 = new PdfPTable(5);
                table3.WidthPercentage = 100;
                // Relative widths 0.75 + 1.75 + 4 + 3 + 2 = 11.5, so Expenses Head gets about 35%
                // of the width and Amount about 17%.
                table3.SetWidths(new float[] { 0.75f, 1.75f, 4, 3f, 2f});
                table3.SpacingBefore = 4f;
                PdfPCell cell3;
                string[] headerstr = new string[] { "S#", "Date", "Expenses Head", "Voucher#", "Amount" };
                for (j = 0; j < 05; j++)
                {
                    cell3 = new PdfPCell(new Phrase(headerstr[j]));
                    cell3.BackgroundColor = new iTextSharp.text.BaseColor(204, 204, 204);
                    cell3.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table3.AddCell(cell3);
                }

                serialNo = 1;
                table3.HeaderRows = 1;
                // The single expense row appears only when the amount is above zero. An empty or
                // non-numeric amount makes float.Parse throw into the outer catch, so no PDF is
                // opened.
                if (float.Parse(txtAmount.Text.ToString()) > 0)
                {
                    cell3 = new PdfPCell(new Phrase((serialNo).ToString(), pdfBodyFont));
                    cell3.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table3.AddCell(cell3);
                    cell3 = new PdfPCell(new Phrase(dtpDate.Text, pdfBodyFont));
                    cell3.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table3.AddCell(cell3);
                    // The row shows the account name from the earlier lookup, and the voucher
                    // number column repeats the entry number.
                    cell3 = new PdfPCell(new Phrase(expensesHead, pdfBodyFont));
                    cell3.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                    table3.AddCell(cell3);
                    cell3 = new PdfPCell(new Phrase(txtEntryNo.Text, pdfBodyFont));
                    cell3.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table3.AddCell(cell3);
                    // grandT gets the same text parsed as decimal, so it equals the amount when
                    // the row is printed and stays 0 when it is not.
                    grandT += decimal.Parse(txtAmount.Text.ToString());
                    cell3 = new PdfPCell(new Phrase(txtAmount.Text, pdfBodyFont));
                    cell3.HorizontalAlignment = 2; //0=Left, 1=Centre, 2=Right
                    table3.AddCell(cell3);
                }


                cell3 = new PdfPCell(new Phrase("GRAND TOTAL", subFontSmall4));
                cell3.Colspan = 4;
                cell3.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table3.AddCell(cell3);
                // "#,##0.00" adds thousands separators and two decimals: 12345.5 becomes
                // "12,345.50" and 0 becomes "0.00".
                cell3 = new PdfPCell(new Phrase(grandT.ToString("#,##0.00"), subFontSmall4));
                cell3.HorizontalAlignment = 2; //0=Left, 1=Centre, 2=Right
                table3.AddCell(cell3);
                // Ten borderless spacer rows leave blank space between the total and the receipt
                // and signature lines.
                for (i = 0; i < 10; i++)
                {
                    cell3 = new PdfPCell(new Phrase("", subFontSmall25));
                    cell3.BorderWidth = 0;
                    cell3.Colspan = 5;
                    cell3.Rowspan = 2;
                    cell3.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table3.AddCell(cell3);
                }

                cell3 = new PdfPCell(new Phrase("Recieved :", subFontSmall4));
                cell3.BorderWidth = 0;
                cell3.Colspan = 5;
                cell3.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                table3.AddCell(cell3);
                cell3 = new PdfPCell(new Phrase("Signature" + "[Name,Designaton on behalf of the Payee Company]", subFontSmall4));
                cell3.BorderWidth = 0;
                cell3.Colspan = 5;
                cell3.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                table3.AddCell(cell3);

                document.Add(table3a);

                document.Add(table3);

                document.Close();

                Process p = new Process();
                ProcessStartInfo info = new ProcessStartInfo(pdfPath + "Voucher.pdf");
                p.StartInfo = info;
                p.Start();
            }
            catch (Exception ex)
            {
                if (ex.ToString().Contains("used by another process"))
                {
                    System.Windows.Forms.MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (ex.ToString().Contains("required privilege") || ex.ToString().Contains("UnauthorizedAccess"))
                {
                    System.Windows.Forms.MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message.ToString());
                }
            }
        }

        /// <summary>
        /// Looks up a saved supplier payment by the typed entry number and party and fills the form
        /// from the first matching row. When the source record is missing, it falls back to journal
        /// entries for certain form tags. It then either switches to edit mode or asks for a valid
        /// reference.
        /// </summary>
        private void btnVoucherSearch_Click(object sender, EventArgs e)
        {
            // Progress runs on a 0 to 200 scale and moves through 25, 125, 150 and 175 as each
            // query finishes; the bar is hidden again at the end.
            mainPgbar.Maximum = 200;

            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            SqlDataReader dr = null;
            string srcId = "0";
            bool findFlag = false;
            // txtEntryNo.Tag is reset to "0" first, so a failed search leaves no source id from an
            // earlier search.
            txtEntryNo.Tag = "0";
            try
            {
                cmdR.CommandText = "get_concashSources_on_sources_entryNo";
                cmdR.Parameters.Clear();
                // Entry numbers are stored with a "Vr#: " prefix, so typing " 15 " searches for
                // "Vr#: 15"; the transaction type is fixed to "SP".
                cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = "Vr#: " + txtEntryNo.Text.Trim();
                cmdR.Parameters.Add("@pParty", SqlDbType.VarChar).Value = cmbParty.Text;
                cmdR.Parameters.Add("@pTranType", SqlDbType.Char).Value = "SP";
                dr = cmdR.ExecuteReader();
                mainPgbar.Value = 125;
                // Only the first returned row is used; any further matches are ignored.
                if (dr.Read())
                {
                    txtTransactionNo.Text = dr["entryNo"].ToString();
                    cmbPaymentMode.Text = dr["paymentMode"].ToString();
                    cmbBank.Text = dr["bank"].ToString();
                    cmbChequeStatus.Text = dr["fstatus"].ToString();
                    // Amounts are parsed as float and shown through the fmtStr format; a null
                    // column becomes an empty string, which float.Parse rejects, ending the search
                    // in the catch.
                    txtAmount.Text = string.Format(fmtStr, float.Parse(dr["insAmount"].ToString()));
                    txtLessRs.Text = string.Format(fmtStr, float.Parse(dr["cashDiscount"].ToString()));
                    txtBankCharges.Text = string.Format(fmtStr, float.Parse(dr["charges"].ToString()));
                    txtBankCharges2.Text = string.Format(fmtStr, float.Parse(dr["charges2"].ToString()));
                    dtpDate.Text = dr["tranDate"].ToString();
                    dtpChequeDate.Text = dr["insDate"].ToString();
                    dtpStatusDate.Text = dr["statusDate"].ToString();
                    // A stored remark of "NA" is shown as an empty box.
                    txtRemarks.Text = dr["remarks"].ToString().Equals("NA") ? "" : dr["remarks"].ToString();
                    srcId = dr["srcId"].ToString();
                    findFlag = true;
                }
                dr.Close();
                if (!findFlag)
                {
                    // Fallback: the payment is searched in the journal by entry number with
                    // explicit debit and credit accounts.
                    cmdR.CommandText = "get_journal_details_on_entryNo_debit_credit_account";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = "Vr#: " + txtEntryNo.Text.Trim();
                    // Parameters are later set by position (0 entry, 1 debit, 2 credit, 3 other, 4
                    // type), so the order of these Add calls must not change.
                    cmdR.Parameters.Add("@pDebitAc", SqlDbType.VarChar);
                    cmdR.Parameters.Add("@pCreditAc", SqlDbType.VarChar);
                    cmdR.Parameters.Add("@pOtherAc", SqlDbType.VarChar).Value = "CASH";
                    cmdR.Parameters.Add("@pTt", SqlDbType.Char).Value = "S";
                    // Only forms whose Tag contains "sup", "loanout" or "advout"
                    // (case-insensitive) run the journal queries; any other tag leaves findFlag
                    // false and shows the invalid-reference message.
                    if (this.Tag.ToString().ToLower().Contains("sup") || this.Tag.ToString().ToLower().Contains("loanout")
                        || this.Tag.ToString().ToLower().Contains("advout"))
                    {
                        // First journal query: the party is the debit account and CASH the credit,
                        // and a hit fills the amount, date and remarks.
                        cmdR.Parameters[1].Value = cmbParty.Text;
                        cmdR.Parameters[2].Value = "CASH";
                        dr = cmdR.ExecuteReader();
                        mainPgbar.Value = 150;
                        if (dr.Read())
                        {
                            srcId = dr["srcId"].ToString();
                            txtAmount.Text = dr["amount"].ToString();
                            dtpDate.Text = dr["Date"].ToString();
                            txtRemarks.Text = dr["entryNo2"].ToString();
                            findFlag = true;
                        }
                        dr.Close();

                        // The tags are tested in order, so a tag containing both "sup" and
                        // "advout" takes the "sup" branch.
                        if (this.Tag.ToString().ToLower().Contains("sup"))
                        {
                            cmdR.Parameters[1].Value = "CASH";
                            cmdR.Parameters[2].Value = lblAcName.Text;
                        }
                        else if (this.Tag.ToString().ToLower().Contains("loanout"))
                        {
                            cmdR.Parameters[1].Value = lblAcName5.Text;
                            cmdR.Parameters[2].Value = "CASH";
                        }
                        else if (this.Tag.ToString().ToLower().Contains("advout"))
                        {
                            cmdR.Parameters[1].Value = "CASH";
                            cmdR.Parameters[2].Value = lblAcName5.Text;
                        }
                        // The second journal query keeps the same entry number but moves the party
                        // into @pOtherAc. Its debit/credit pair depends on the tag: for "sup",
                        // CASH is the debit and the Discount Received account (lblAcName) is the credit.
                        cmdR.Parameters[3].Value = cmbParty.Text;
                        // The second query's amount always goes to txtLessRs. The date, remarks
                        // and source id are taken from it only when the first journal query found
                        // nothing.
                        dr = cmdR.ExecuteReader();
                        mainPgbar.Value = 175;
                        if (dr.Read())
                        {
                            txtLessRs.Text = dr["amount"].ToString();
                            if (!findFlag)
                            {
                                srcId = dr["srcId"].ToString();
                                dtpDate.Text = dr["Date"].ToString();
                                txtRemarks.Text = dr["entryNo2"].ToString();
                                findFlag = true;
                            }
                        }
                        dr.Close();
                    }
                }
                // On success the form moves to edit mode: adding is disabled, edit, remove and
                // print are enabled, the entry number is locked and the found srcId is kept in
                // txtEntryNo.Tag.
                if (findFlag)
                {
                    btnAddPayment.Enabled = false;
                    btnEditPayment.Enabled = true;
                    btnRemovePayment.Enabled = true;
                    btnPrintVoucher.Enabled = true;
                    txtEntryNo.Enabled = false;
                    txtEntryNo.Tag = srcId;
                }
                else
                {

                    MessageBox.Show("Type a Valid Voucher/Ref No & Try again  [Select Supplier, then type Ref#]..", "[Invalid Reference No]",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
            }
            catch (Exception)
            {
            }
            // This line sits after the try/catch, so the bar is hidden whether the search succeeds
            // or throws; an exception shows no message and may leave the fields partly filled.
            mainPgbar.Visible = false;
        }
    }
}
