/*
 * Builds PDF reports from rows of the form's grids plus company settings read through cmdT, writes
 * them to PersonalLedger.pdf under the configured printing-media folder and opens that file; it
 * also saves three registry settings through cmdW, loads an approval list through cmdR into g5
 * with totals in g52, and turns a click on that list into a party search. Both print handlers take
 * the same path: read settings, open the writer, add a centered header table, add a detail table
 * with a repeating header row and a total row, close the document, then launch the file. They
 * share mainPgbar, the command objects and one output file name, so each print overwrites the
 * previous file.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Data.SqlClient;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Diagnostics;
using System.Configuration;


namespace School
{
	public partial class SuppliersPayment : Form
    {
		#region System Generated

        /// <summary>
        /// Prints a voucher from the rows of g3. The header comes from company rows, the detail
        /// table has four columns numbered only over the rows that are printed, the total is taken
        /// from a header of g32, and a "Taken by" line closes the page.
        /// </summary>
        private void btnPrintSalaryVoucher_Click(object sender, EventArgs e)
		{
            // The progress bar runs on a 0-200 scale: 25 at start, 125 once settings are loaded,
            // and hidden at the bottom after the outer try finishes.
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            int xx = 0, i = 0, jj = 0;
            DataGridViewRow r;
            // coAddInOneLine is not assigned in this method, so the third header cell prints an
            // empty phrase.
            string paperMedia = "", companyName = "", companyAddress = "", coAddInOneLine = "", tinNo = "", strnNo = "", strData = "";
            string heading = "[Daily Advance Voucher]";
            // These defaults hold when the registry has no matching rows: normal weight and size 0
            // for fntCell3.
            string reportContentBold = "0";
            int reportContentSize = 0;


            // The iTextSharp Document margins are left, right, top and bottom in points, here 50,
            // 50, 50 and 35 on an A4 page.
            Document doc = new Document(PageSize.A4, 50f, 50f, 50f, 35f);

            try
            {
                // int.Parse throws if the pdfReportContentColor app setting is missing or not
                // numeric; that lands in the outer catch, which shows ex.Message.
                iTextSharp.text.BaseColor pdfFontColor = CModule.getForeColor(int.Parse(ConfigurationManager.AppSettings["pdfReportContentColor"]));
                iTextSharp.text.Font fntHead1 = FontFactory.GetFont(DbModule.pdfFontName, 20f, iTextSharp.text.Font.BOLD, pdfFontColor);
                iTextSharp.text.Font fntHead2 = FontFactory.GetFont(DbModule.pdfFontName, 0f, pdfFontColor);
                iTextSharp.text.Font fntHead3 = FontFactory.GetFont(DbModule.pdfFontName, 15f, iTextSharp.text.Font.BOLD, pdfFontColor);
                iTextSharp.text.Font fntCell1 = FontFactory.GetFont(DbModule.pdfFontName, 10f, iTextSharp.text.Font.NORMAL, pdfFontColor);
                iTextSharp.text.Font fntCell2 = FontFactory.GetFont(DbModule.pdfFontName, 10f, iTextSharp.text.Font.BOLD, pdfFontColor);
                iTextSharp.text.Font fntLineHead1 = FontFactory.GetFont(DbModule.pdfFontName, 12f, iTextSharp.text.Font.BOLD, pdfFontColor);
                iTextSharp.text.Font fntLineHead2 = FontFactory.GetFont(DbModule.pdfFontName, 9f, iTextSharp.text.Font.NORMAL, pdfFontColor);
                iTextSharp.text.Font fntLineHead3 = FontFactory.GetFont(DbModule.pdfFontName, 8f, iTextSharp.text.Font.NORMAL, pdfFontColor);



                // UNION requires the select * from registryTable to yield exactly two columns, in
                // the same key-then-value order as companyTable, because the loop below reads
                // column 0 as the key and column 1 as the value.
                string currentProc = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') UNION select * from registryTable where fentry in('printingMedia'" +
                    ",'reportContentBold','reportContentSize','showBorderInLogoPdf','showSalesPages','coExperienceLabel')";
                cmdT.CommandText = currentProc;
                SqlDataReader myRead = cmdT.ExecuteReader();
                while (myRead.Read())
                {
                    // Keys are matched with case-sensitive ordinal Equals. If a key appears twice
                    // with different values, the later row wins. A non-numeric reportContentSize
                    // makes int.Parse throw into the outer catch.
                    if (myRead[0].ToString().Equals("companyName"))
                        companyName = myRead[1].ToString();
                    else if (myRead[0].ToString().Equals("secondLine"))
                        companyAddress = myRead[1].ToString();
                    else if (myRead[0].ToString().Equals("reportContentBold"))
                        reportContentBold = myRead[1].ToString();
                    else if (myRead[0].ToString().Equals("reportContentSize"))
                        reportContentSize = int.Parse(myRead[1].ToString());
                }
                // An open SqlDataReader blocks other commands on the same connection unless MARS
                // is enabled, so it is closed before any further database work.
                myRead.Close();

                // The printing-media setting comes from app config and is glued directly to the
                // file name, so it must end with a path separator; for example, "E:\" gives
                // "E:\PersonalLedger.pdf".
                paperMedia = ConfigurationManager.AppSettings.Get("printingMedia");
                // strData holds the value returned for the logged-in user id and later fills the
                // "Taken by:" footer. The file-open catch reuses strData for its own message.
                strData = DbModule.getSingleFieldT("users", "usar", "userId=" + DbModule.loginUserId);

                mainPgbar.Value = 125;

                // fntCell3 is used for the detail rows: registry value "1" makes it bold, any
                // other value normal, and its size is reportContentSize.
                iTextSharp.text.Font fntCell3 = FontFactory.GetFont(DbModule.pdfFontName, reportContentSize, reportContentBold.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL, pdfFontColor);

                PdfWriter w = null;
                TwoColumnHeaderFooter twoColumnHeaderFooter = null;
                try

                {
                    // FileMode.Create truncates any existing PersonalLedger.pdf. If a viewer holds
                    // the file open, the FileStream throws here and the inner catch reports it.
                    // The page event is attached before doc.Open so it sees the document from its
                    // first page.
                    w = PdfWriter.GetInstance(doc, new FileStream(paperMedia + @"PersonalLedger.pdf", FileMode.Create));
                    twoColumnHeaderFooter = new TwoColumnHeaderFooter();
                    w.PageEvent = twoColumnHeaderFooter;
                    doc.Open();
                }
                catch (Exception ex)
                {
                    // If the exception text contains "privilege", the user sees the drive hint;
                    // otherwise the full exception and the path are shown. In both cases the
                    // method returns without adding content.
                    strData = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show((ex.ToString().Contains("privilege") ? strData : ex.ToString() + " " + paperMedia + " [To Change this, See Printer Settings->Printing Media]"),
                        "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Every header cell spans all five columns, so each one takes a whole row.
                // HorizontalAlignment 0, 1 and 2 are left, center and right in iTextSharp.
                PdfPTable table = new PdfPTable(5);
                table.WidthPercentage = 100f;
                PdfPCell cell = new PdfPCell();


                cell = new PdfPCell(new Phrase(companyName, fntHead1));
                cell.BorderWidth = 0f; cell.Colspan = 5; cell.HorizontalAlignment = 1; table.AddCell(cell);
                cell = new PdfPCell(new Phrase(companyAddress, fntCell2));
                cell.BorderWidth = 0f; cell.Colspan = 5; cell.HorizontalAlignment = 1; table.AddCell(cell);
                cell = new PdfPCell(new Phrase(coAddInOneLine, fntHead1));
                cell.BorderWidth = 0f; cell.Colspan = 5; cell.HorizontalAlignment = 1; table.AddCell(cell);
                // Two borderless empty cells spanning two rows each give vertical space before the
                // heading; the same is done after it.
                for (xx = 0; xx < 2; xx++)
                {
                    cell = new PdfPCell(new Phrase("", fntCell2));
                    cell.BorderWidth = 0f; cell.Colspan = 5; cell.Rowspan = 2; cell.HorizontalAlignment = 1; table.AddCell(cell);
                }
                cell = new PdfPCell(new Phrase(heading, fntHead3));
                cell.BorderWidth = 0f; cell.Colspan = 5; cell.HorizontalAlignment = 1; table.AddCell(cell);
                for (xx = 0; xx < 2; xx++)
                {
                    cell = new PdfPCell(new Phrase("", fntCell2));
                    cell.BorderWidth = 0f; cell.Colspan = 5; cell.Rowspan = 2; cell.HorizontalAlignment = 1; table.AddCell(cell);
                }


                // The voucher number (two columns, left) and the date (three columns, right)
                // together fill exactly one five-column row.
                cell = new PdfPCell(new Phrase("Voucher No:" + txtEntryNo3.Text, fntCell2));
                cell.BorderWidth = 0f; cell.Colspan = 2; cell.HorizontalAlignment = 0;
                table.AddCell(cell);
                cell = new PdfPCell(new Phrase("Date:" + dtpDate3.Text, fntCell2));
                cell.BorderWidth = 0f; cell.Colspan = 3; cell.HorizontalAlignment = 2;
                table.AddCell(cell);

                /*table columns*/

                PdfPTable table2 = new PdfPTable(4);
                table2.WidthPercentage = 100f;
                // These relative widths sum to 16.75, so S# gets about 6%, the name 36%, the
                // amount 18% and the signature column 40% of the page width.
                float[] details = { 1f, 6.0f, 3.0f, 6.75f };


                table2.SetWidths(details);
                table2.SpacingBefore = 5f;

                // The header cells use the default font, not pdfFontColor, and sit on a gray
                // background of 204, 204, 204.
                string[] hdr = {"S#", "Name of Staff/Labourer","Amount ["+ DbModule.gCurrency + "]" ,"Amount Received:  Name & Signature of the Payee"};

                for (jj = 0; jj < 4; jj++)
                {
                    cell = new PdfPCell(new Phrase(hdr[jj]));
                    cell.BackgroundColor = new BaseColor(204, 204, 204);
                    cell.HorizontalAlignment = 1;
                    table2.AddCell(cell);
                }


                i = 0;
                // HeaderRows = 1 repeats the column-title row at the top of each page when the
                // table breaks across pages.
                table2.HeaderRows = 1;

                // The last row of g3 is excluded. Rows whose column 1 is null are skipped, and i
                // counts only the printed rows, so S# stays consecutive: if rows 0 and 2 qualify,
                // they print as 1 and 2. A null in column cu3 or am3 throws into the outer catch.
                for (xx = 0; xx < g3.RowCount-1; xx++)
                {
                    r = g3.Rows[xx];
                    if (r.Cells[1].Value == null) continue;
                    i++;
                    cell = new PdfPCell(new Phrase(i.ToString(), fntCell3));
                    cell.HorizontalAlignment = 1;table2.AddCell(cell);
                    cell = new PdfPCell(new Phrase(r.Cells[cu3].Value.ToString(), fntCell3));
                    cell.HorizontalAlignment = 0; table2.AddCell(cell);
                    cell = new PdfPCell(new Phrase(r.Cells[am3].Value.ToString(), fntCell3));
                    cell.HorizontalAlignment = 2; table2.AddCell(cell);
                    // The fourth cell is left empty as the space for the payee's name and
                    // signature.
                    cell = new PdfPCell(new Phrase("", fntCell3));
                    cell.HorizontalAlignment = 2; table2.AddCell(cell);
                }

                
                // TOTAL spans the first two columns. The amount shown is the header text of column
                // am3 in g32, so no sum is computed in this method.
                cell = new PdfPCell(new Phrase("TOTAL", fntCell2));
                cell.Colspan = 2; cell.HorizontalAlignment = 1;
                table2.AddCell(cell);
                cell = new PdfPCell(new Phrase(g32.Columns[am3].HeaderText, fntCell2));
                cell.HorizontalAlignment = 2; table2.AddCell(cell);
                cell = new PdfPCell(new Phrase("", fntCell2));
                cell.HorizontalAlignment = 1; table2.AddCell(cell);
                
                
                

                // The footer spans all four columns without borders. It shows the user value, the
                // date part of CModule.systemDate and the current clock time.
                cell = new PdfPCell(new Phrase("Taken by:"+strData+".  " + CModule.systemDate.ToShortDateString() + " " + DateTime.Now.ToShortTimeString() , fntLineHead3));
                cell.BorderWidth = 0f;cell.Colspan = 4;cell.HorizontalAlignment = 0;table2.AddCell(cell);

                // The header table goes in before the detail table. doc.Close flushes and releases
                // the file, which has to happen before the file is launched below.
                doc.Add(table);doc.Add(table2);

                doc.Close();

                Process pp = new Process();
                // Starting a process with a .pdf path relies on shell execution to open the file
                // in its associated viewer.
                pp.StartInfo = new ProcessStartInfo(paperMedia + @"PersonalLedger.pdf");
                pp.Start();
            }
            catch (Exception ex)
            {
                // Errors are sorted by matching text in the exception: a file lock asks the user
                // to close the document, access problems suggest another drive, and anything else
                // shows the message.
                if (ex.ToString().Contains("used by another process"))
                    MessageBox.Show("Close Open Document..","Print Screen Error!",MessageBoxButtons.OK,MessageBoxIcon.Error);
                else if (ex.ToString().Contains("required privilege") || ex.ToString().Contains("UnauthorizedAccess"))
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show(ex.Message.ToString());
            }
            mainPgbar.Visible = false;
		}

        /// <summary>
        /// Saves three settings by running update_entryValue three times with the same two
        /// parameters, changing only their values between calls. "OK.." appears only if all three
        /// calls succeed. Each call stands alone, so a failure in a later call leaves the earlier
        /// values already written.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            try
            {
                cmdW.CommandText = "update_entryValue";
                cmdW.Parameters.Clear();

                SqlParameter p1 = new SqlParameter("@pFEntry", SqlDbType.VarChar);
                // A SqlParameter Size of 40 truncates longer input values to 40 characters before
                // they are sent.
                SqlParameter p2 = new SqlParameter("@pEntryValue", SqlDbType.VarChar, 40);

                cmdW.Parameters.Add(p1); cmdW.Parameters.Add(p2);

                cmdW.Parameters[0].Value = "printVoucherReceipt2";
                // The checkbox is stored as "1" or "0".
                cmdW.Parameters[1].Value = (chkPrintVoucherReceipt2.Checked ? "1" : "0");
                cmdW.ExecuteNonQuery();
                mainPgbar.Value = 125;

                cmdW.Parameters[0].Value = "printVoucherReceiptGap";
                // An empty gap box falls back to the text box's Tag. A null Tag throws here, which
                // skips the remaining write and the confirmation.
                cmdW.Parameters[1].Value = (txtPrintVoucherReceiptGap.Text.Equals("") ? txtPrintVoucherReceiptGap.Tag.ToString() : txtPrintVoucherReceiptGap.Text);
                cmdW.ExecuteNonQuery();
                mainPgbar.Value = 150;
                cmdW.Parameters[0].Value = "supPaymentEntriesFrom";
                // An empty entries-from box is saved as "1".
                cmdW.Parameters[1].Value = (txtSupPaymentEntriesFrom.Text.Equals("") ? "1" : txtSupPaymentEntriesFrom.Text);
                cmdW.ExecuteNonQuery();
                mainPgbar.Value = 175;
                MessageBox.Show("OK..");
            }
            catch (Exception)
            {
            }


            // This line runs whether or not the writes succeeded, because the catch falls through
            // to it.
            mainPgbar.Visible = false;
        }


        /// <summary>
        /// Switches both print buttons between their "[2]" captions and their plain captions. The
        /// "&amp;" makes P the Alt-key mnemonic.
        /// </summary>
        private void chkPrintVoucherReceipt2_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkPrintVoucherReceipt2.Checked)
            {
                btnPrintReceipt.Text = "&Print Receipt[2]";
                btnPrintVoucher.Text = "&Print Voucher[2]";
            }
            else
            {
                btnPrintReceipt.Text = "&Print [Receipt]";
                btnPrintVoucher.Text = "&Print [Voucher]";
            }
        }

        private void cmbParty_SelectedIndexChanged(object sender, EventArgs e)
		{
			
		}


        /// <summary>
        /// Scans dsh.Tables[0] for the first row whose debit or credit account id (chosen by
        /// debitSide), srcId and amount all equal the arguments as strings, so "100" does not match
        /// "100.00". The result is the opposite side's account name, then the debit id and the
        /// credit id, joined by ";". For example, a debit-side match with caccount "Cash", debit id
        /// 12 and credit id 34 gives "Cash;12;34". It returns "" when no row matches or when
        /// reading the table throws.
        /// </summary>
        private string accountNameOnJournalEntry(string accId, string srcId, string amount, bool debitSide)
        {
            string retStr = "";
            DataRow myrow = null;
            try
            {

                for (int i = 0; i < dsh.Tables[0].Rows.Count; i++)
                {
                    myrow = dsh.Tables[0].Rows[i];
                    if (debitSide)
                    {
                        if (!myrow["debitAccId"].ToString().Equals(accId) || !myrow["srcId"].ToString().Equals(srcId) || !myrow["amount"].ToString().Equals(amount))
                            continue;
                        retStr = myrow["caccount"].ToString() + ";" + myrow["debitAccId"].ToString() + ";" + myrow["creditAccId"].ToString();
                        break;
                    }
                    else
                    {
                        if (!myrow["creditAccId"].ToString().Equals(accId) || !myrow["srcId"].ToString().Equals(srcId) || !myrow["amount"].ToString().Equals(amount))
                            continue;
                        retStr = myrow["daccount"].ToString() + ";" + myrow["debitAccId"].ToString() + ";" + myrow["creditAccId"].ToString();
                        break;
                    }
                }
            }catch (Exception )
            {
            }
            return retStr;
        }

        private void btnPymtApproval_Click(object sender, EventArgs e)
        {
          
        }

        /// <summary>
        /// Opens LedgerReport modally with a Tag of "GENERAL;" plus the bank text, such as
        /// "GENERAL;Main Bank". Any exception is caught and ignored.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                LedgerReport dd = new LedgerReport() { Tag = "GENERAL;" + cmbBank2.Text };
                dd.ShowDialog();
            }
            catch (Exception) { }
        }

        private void cmbBank2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The ledger button is enabled only when cmbBank2 shows something other than the
            // "-Select One-" placeholder.
            btnLedger.Enabled = (cmbBank2.Text.Equals("-Select One-") ? false : true);
        }

        /// <summary>
        /// Prints a five-column list from the rows of g2 under a heading built from txtHeading2 and
        /// the cheque date range. An optional party line is added, the grand total is taken from a
        /// header of g22, and, unlike the voucher, no "Taken by" footer is added.
        /// </summary>
        private void btnPrint2_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            int xx = 0, i = 0, jj = 0;
            DataGridViewRow r;
            string paperMedia = "", companyName = "", companyAddress = "", coAddInOneLine = "", tinNo = "", strnNo = "", strData = "",labourerName="Name of Team - ";
            string reportContentBold = "0";
            int reportContentSize = 0; strData = "";


            // Removing "*" and then "[STEP 1]" from lblParty2 turns "*Labourer [STEP 1]" into
            // "Labourer " with a trailing space. That text becomes the word after "Name of" in the
            // party line.
            labourerName = lblParty2.Text.Replace("*", ""); labourerName = labourerName.Replace("[STEP 1]", "");
            // The heading is the txtHeading2 text followed by "[from to to]", using the displayed
            // text of the two date pickers.
            string heading = txtHeading2.Text+" [" + dtpChqFrom.Text + " to " + dtpChqTo.Text+"]";
            Document doc = new Document(PageSize.A4, 50f, 50f, 50f, 35f);

            try
            {
                iTextSharp.text.BaseColor pdfFontColor = CModule.getForeColor(int.Parse(ConfigurationManager.AppSettings["pdfReportContentColor"]));
                iTextSharp.text.Font fntHead1 = FontFactory.GetFont(DbModule.pdfFontName, 20f, iTextSharp.text.Font.BOLD, pdfFontColor);
                iTextSharp.text.Font fntHead2 = FontFactory.GetFont(DbModule.pdfFontName, 0f, pdfFontColor);
                iTextSharp.text.Font fntHead3 = FontFactory.GetFont(DbModule.pdfFontName, 15f, iTextSharp.text.Font.BOLD, pdfFontColor);
                iTextSharp.text.Font fntCell1 = FontFactory.GetFont(DbModule.pdfFontName, 10f, iTextSharp.text.Font.NORMAL, pdfFontColor);
                iTextSharp.text.Font fntCell2 = FontFactory.GetFont(DbModule.pdfFontName, 10f, iTextSharp.text.Font.BOLD, pdfFontColor);
                iTextSharp.text.Font fntLineHead1 = FontFactory.GetFont(DbModule.pdfFontName, 12f, iTextSharp.text.Font.BOLD, pdfFontColor);
                iTextSharp.text.Font fntLineHead2 = FontFactory.GetFont(DbModule.pdfFontName, 9f, iTextSharp.text.Font.NORMAL, pdfFontColor);


                string currentProc = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') UNION select * from registryTable where fentry in('printingMedia'" +
                    ",'reportContentBold','reportContentSize','showBorderInLogoPdf','showSalesPages','coExperienceLabel')";
                cmdT.CommandText = currentProc;
                SqlDataReader myRead = cmdT.ExecuteReader();
                while (myRead.Read())
                {
                    if (myRead[0].ToString().Equals("companyName"))
                        companyName = myRead[1].ToString();
                    else if (myRead[0].ToString().Equals("secondLine"))
                        companyAddress = myRead[1].ToString();
                    else if (myRead[0].ToString().Equals("reportContentBold"))
                        reportContentBold = myRead[1].ToString();
                    else if (myRead[0].ToString().Equals("reportContentSize"))
                        reportContentSize = int.Parse(myRead[1].ToString());
                }
                myRead.Close();

                paperMedia = ConfigurationManager.AppSettings.Get("printingMedia");

                mainPgbar.Value = 125;

                iTextSharp.text.Font fntCell3 = FontFactory.GetFont(DbModule.pdfFontName, reportContentSize, reportContentBold.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL, pdfFontColor);

                PdfWriter w = null;
                TwoColumnHeaderFooter twoColumnHeaderFooter = null;
                try
                
                {
                    w = PdfWriter.GetInstance(doc, new FileStream(paperMedia + @"PersonalLedger.pdf", FileMode.Create));
                    twoColumnHeaderFooter = new TwoColumnHeaderFooter();
                    w.PageEvent = twoColumnHeaderFooter;
                    doc.Open();
                }
                catch (Exception ex)
                {
                    strData = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show((ex.ToString().Contains("privilege") ? strData : ex.ToString() + " " + paperMedia + " [To Change this, See Printer Settings->Printing Media]"),
                        "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                
                PdfPTable table = new PdfPTable(5);
                table.WidthPercentage = 100f;
                PdfPCell cell = new PdfPCell();


                cell = new PdfPCell(new Phrase(companyName, fntHead1));
                cell.BorderWidth = 0f; cell.Colspan = 5; cell.HorizontalAlignment = 1; table.AddCell(cell);
                cell = new PdfPCell(new Phrase(companyAddress, fntCell2));
                cell.BorderWidth = 0f; cell.Colspan = 5; cell.HorizontalAlignment = 1; table.AddCell(cell);
                cell = new PdfPCell(new Phrase(coAddInOneLine, fntHead1));
                cell.BorderWidth = 0f; cell.Colspan = 5; cell.HorizontalAlignment = 1; table.AddCell(cell);
                for (xx = 0; xx < 2; xx++)
                {
                    cell = new PdfPCell(new Phrase("", fntCell2));
                    cell.BorderWidth = 0f; cell.Colspan = 5; cell.Rowspan = 2; cell.HorizontalAlignment = 1; table.AddCell(cell);
                }
                cell = new PdfPCell(new Phrase(heading, fntHead3));
                cell.BorderWidth = 0f; cell.Colspan = 5; cell.HorizontalAlignment = 1; table.AddCell(cell);
                
                // Only one spacer follows the heading here, compared with two in the voucher.
                for (xx = 0; xx < 1; xx++)
                {
                    cell = new PdfPCell(new Phrase("", fntCell2));
                    cell.BorderWidth = 0f; cell.Colspan = 5; cell.Rowspan = 2; cell.HorizontalAlignment = 1; table.AddCell(cell);
                }

                // The party line is added only when cmbParty2 holds a real choice rather than the
                // placeholder.
                if (!cmbParty2.Text.Equals("-Select One-"))
                {
                    cell = new PdfPCell(new Phrase("Name of " + labourerName + ": " + cmbParty2.Text, fntLineHead1));
                    cell.BorderWidth = 0f; cell.Colspan = 5; cell.HorizontalAlignment = 0;
                    table.AddCell(cell);
                }

                /*table columns*/

                PdfPTable table2 = new PdfPTable(5);
                table2.WidthPercentage = 100f;
                // These relative widths sum to 15.75, so S# gets under 5% of the width.
                float[] details = { 0.75f, 4.0f, 4.5f, 2.5f, 4.0f };


                table2.SetWidths(details);
                table2.SpacingBefore = 5f;

                // The third title is copied from the header of column 2 of g2, so it follows
                // whatever that column is called.
                string[] hdr = { "S#", "Particulars", g2.Columns[2].HeaderText, "Amount", "Status/Date" };

                for (jj = 0; jj < 5; jj++)
                {
                    cell = new PdfPCell(new Phrase(hdr[jj]));
                    cell.BackgroundColor = new BaseColor(204, 204, 204);
                    cell.HorizontalAlignment = 1;
                    table2.AddCell(cell);
                }


                table2.HeaderRows = 1;

                // The last row of g2 is excluded, and rows with a null column 1 are skipped. S#
                // here is xx + 1, so skipped rows leave gaps: if row 1 is skipped, the numbers run
                // 1, 3. Cells 5, 2, 3 and 7 fill the columns, and a null in any of them throws
                // into the outer catch.
                for (xx = 0; xx < g2.RowCount-1; xx++)
                {
                    r = g2.Rows[xx];
                    if (r.Cells[1].Value == null) continue;
                    cell = new PdfPCell(new Phrase((xx+1).ToString(), fntCell3));
                    cell.HorizontalAlignment = 1; table2.AddCell(cell);
                    cell = new PdfPCell(new Phrase(r.Cells[5].Value.ToString(), fntCell3));
                    cell.HorizontalAlignment = 0; table2.AddCell(cell);
                    cell = new PdfPCell(new Phrase(r.Cells[2].Value.ToString(), fntCell3));
                    cell.HorizontalAlignment = 0; table2.AddCell(cell);
                    cell = new PdfPCell(new Phrase(r.Cells[3].Value.ToString(), fntCell3));
                    cell.HorizontalAlignment = 2; table2.AddCell(cell);
                    cell = new PdfPCell(new Phrase(r.Cells[7].Value.ToString(), fntCell3));
                    cell.HorizontalAlignment = 0; table2.AddCell(cell);
                }

                // GRAND TOTAL spans three columns. The amount is the header text of column 3 of
                // g22, not a sum computed here.
                cell = new PdfPCell(new Phrase("GRAND TOTAL", fntCell2));
                cell.Colspan = 3; cell.HorizontalAlignment = 1;
                table2.AddCell(cell);
                cell = new PdfPCell(new Phrase(g22.Columns[3].HeaderText, fntCell2));
                cell.HorizontalAlignment = 2; table2.AddCell(cell);
                cell = new PdfPCell(new Phrase("", fntCell2));
                cell.HorizontalAlignment = 1; table2.AddCell(cell);
                

                doc.Add(table);doc.Add(table2);

                doc.Close();

                Process pp = new Process();
                pp.StartInfo = new ProcessStartInfo(paperMedia + @"PersonalLedger.pdf");
                pp.Start();
            }
            catch (Exception ex)
            {
                if (ex.ToString().Contains("used by another process"))
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else if (ex.ToString().Contains("required privilege") || ex.ToString().Contains("UnauthorizedAccess"))
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show(ex.Message.ToString());
            }
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Fills g5 from get_approved_amount_on_creditorType, sizes and aligns its columns, numbers
        /// its rows and totals columns 4 and 6. The totals go into the column headers of the
        /// one-row g52 so they line up under g5.
        /// </summary>
        private void showApprovalList()
        {
            DataGridViewRow r;
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();


            mainPgbar.Visible = true;
            mainPgbar.Maximum = 200;
            mainPgbar.Value = 50;

            string fd = "D";
            string particularId_ptype = "";
            float tmpbal = 0.0f;
            float tmpbal2 = 0.0f;

            // fd stays "D" when the form Tag contains "adv"; otherwise it is the upper-cased first
            // letter of the Tag, so "supplier" gives "S". A null Tag throws here, before the try
            // block.
            if (!this.Tag.ToString().Contains("adv"))
                fd = this.Tag.ToString().Substring(0, 1).ToUpper();

            try
            {
                cmdR.CommandText = "get_approved_amount_on_creditorType";

                cmdR.Parameters.Clear();
                // The date passed is the day after CModule.systemDate, sent as a long date string
                // and converted to SmallDateTime.
                cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = CModule.systemDate.AddDays(1).ToLongDateString();
                cmdR.Parameters.Add("@pCsb", SqlDbType.Char).Value = fd;
                cmdR.Parameters.Add("@pFirmId", SqlDbType.SmallInt).Value = DbModule.firmId;
                // @pDc is 2 when fmtStr is "{0:0.00}" and 3 for any other format.
                cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr == "{0:0.00}" ? 2 : 3);

                da.SelectCommand = cmdR;
                da.Fill(ds);

                g5.DataSource = ds.Tables[0];

                mainPgbar.Value = 150;

                // Widths are percentages of g5's width: 5, 20, 25, 12, 12, 10 and 10 for the
                // visible columns, with column 1 hidden. At a width of 800, column 0 gets 40,
                // column 2 gets 160 and column 3 gets 200.
                float a = g5.Width;
                g5.Columns[1].Visible = false;
                g5.Columns[0].Width = Convert.ToInt16(((a * 5) / 100));
                g5.Columns[2].Width = Convert.ToInt16(((a * 20) / 100));
                g5.Columns[3].Width = Convert.ToInt16(((a * 25) / 100));
                g5.Columns[4].Width = Convert.ToInt16(((a * 12) / 100));
                g5.Columns[5].Width = Convert.ToInt16(((a * 12) / 100));
                g5.Columns[6].Width = Convert.ToInt16(((a * 10) / 100));
                g5.Columns[7].Width = Convert.ToInt16(((a * 10) / 100));

                g5.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g5.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g5.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g5.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                // Column 3's title is lblParty's text with "*" and "[STEP 1]" removed.
                particularId_ptype = lblParty.Text.Replace("*", ""); g5.Columns[3].HeaderText = particularId_ptype.Replace("[STEP 1]", "");

                // The loop skips the last row, writes 1-based numbers into column 0 and adds
                // columns 4 and 6 with float.Parse. A value that does not parse jumps to the
                // catch, and g52 is not set up in that case.
                for (int xx = 0; xx < g5.RowCount-1; xx++)
                {
                    r = g5.Rows[xx];
                    r.Cells[0].Value = (xx+1).ToString();
                    tmpbal += float.Parse(r.Cells[4].Value.ToString());
                    tmpbal2 += float.Parse(r.Cells[6].Value.ToString());
                }

                // g52 copies g5's column count, widths and hidden columns, so each total sits
                // under its source column. Its header texts serve as the total line.
                g52.RowCount = 1;g52.ColumnCount = g5.ColumnCount;g52.Columns[3].HeaderText = "TOTAL";



                for (int xx = 0; xx < g5.ColumnCount; xx++)
                {
                    g52.Columns[xx].Width = g5.Columns[xx].Width;
                    if (!g5.Columns[xx].Visible)
                        g52.Columns[xx].Visible = false;
                }
                // Making columns 4 and 6 not sortable stops a header click there from trying to
                // sort and showing a sort glyph over the totals.
                g52.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;
                g52.Columns[6].SortMode = DataGridViewColumnSortMode.NotSortable;
                // "#,##0.00" adds group separators and two decimals, so 1234.5 shows as
                // "1,234.50".
                g52.Columns[4].HeaderText = tmpbal.ToString("#,##0.00");
                g52.Columns[6].HeaderText = tmpbal2.ToString("#,##0.00");
                mainPgbar.Visible = false;
            }
            catch (Exception )
            {
            }
        }

        private void g5_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // RowIndex -1 is the column-header row, and the upper bound leaves out the last
                // row, matching the loops that skip it when building the list.
                if (e.RowIndex >=0 && e.RowIndex<g5.RowCount-1)
            {
                // Column 3 of the clicked row is the party, searched before the first tab is
                // shown.
                cmbParty.Text = g5.CurrentRow.Cells[3].Value.ToString();
                // The search handler is called directly, with btnSearch as the sender and the
                // cell-click arguments passed as its EventArgs.
                btnSearch_Click(btnSearch, e);
                tabControl1.SelectedIndex = 0;
            }
            }
            catch (Exception ) { }
        }

        #endregion


	}
}
