/*
 * Builds a PDF voucher from the form's fields and the rows of g1, writes it under the folder in
 * the printingMedia app setting and opens it through Process.Start. A context-menu command also
 * inserts a blank row into g1. The print handler reads company lines and report font settings from
 * the database, then builds a header table and a seven-column detail table, adding each to the
 * document in that order. It picks its labels by whether the form's Tag contains "receipt",
 * "issue" or "return". The insert handler shifts filled rows down one place from the bottom up and
 * renumbers column 0, and it needs a free row below the last filled one to write into.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Diagnostics;
using System.Configuration;
using System.Data.OleDb;
using Font = iTextSharp.text.Font;

namespace School
{
    public partial class StockTransfer : Form
    {

        /// <summary>
        /// The steps run in a fixed order: settings, file open, header table, detail table, then
        /// Close before the viewer starts, so the opened file is complete.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            int i, j, l;
            int k = 7;

            DataGridViewRow dr;

            string PrintingMedia = "";
            string Company, header, header1;

            string rptHeader, rptHeader2, rptHeader4, rptHeader7, rptHeader9 = "", rptHeader10 = "", rptFooter;
            // rptHeader7 holds the location combo's Tag text, which is printed under the left
            // signature at the end.
            rptHeader7 = cmbLocationOrTeam.Tag.ToString();
            string[] ss;
            header = txtHeading.Text;
            rptHeader4 = "Branch/Warehouse:" + cmbLocationOrTeam.Tag.ToString();
            rptHeader2 = "Ref No: " + txtEntryNo.Text.Trim();
            // "receipt" is tested first, so a Tag containing both "receipt" and "issue" gets the
            // receipt wording. For example, Tag "issue:x" gives "Name of Team: " followed by the
            // combo text.
            if (this.Tag.ToString().Contains("receipt")) rptHeader9 = "Transfer From: " + cmbLocationOrTeam.Text;
            else if (this.Tag.ToString().Contains("issue") || this.Tag.ToString().Contains("return")) rptHeader9 = "Name of Team: " + cmbLocationOrTeam.Text;
            else rptHeader9 = "Transfer To: " + cmbLocationOrTeam.Text;

            rptHeader10 = dtpDate.Text;
            string reportBold = "0";
            int reportSize = 0;
            // The page is A4 with 50-point left, right and top margins and a 35-point bottom
            // margin.
            Document doc = new Document(PageSize.A4, 50f, 50f, 50f, 35f);
            FileStream fs = null;
            Font font0 = FontFactory.GetFont("Courier-Bold", 20, iTextSharp.text.Font.BOLD);
            Font font1 = FontFactory.GetFont("Courier-Bold", 15, iTextSharp.text.Font.BOLD);
            Font font3 = FontFactory.GetFont("Courier-Bold", 10, iTextSharp.text.Font.BOLD);
            Font font4 = FontFactory.GetFont("Courier-Bold", 12, iTextSharp.text.Font.BOLD);
            Font font6 = FontFactory.GetFont("Times-BoldItalic", 8, iTextSharp.text.Font.NORMAL);

            try
            {
                // Each setting is a separate lookup. If reportContentSize does not parse as an
                // int, int.Parse throws and the outer catch shows the message before any file is
                // opened.
                Company = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='companyName'");
                header1 = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='secondLine'");
                PrintingMedia = ConfigurationManager.AppSettings["printingMedia"];
                reportBold = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentBold'");
                reportSize = int.Parse(DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentSize'"));
                // A registry value of exactly "1" makes the row font bold, and any other value
                // makes it normal.
                Font fontS = FontFactory.GetFont("Courier-Bold", reportSize, reportBold.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL);

                PdfWriter writer;
                TwoColumnHeaderFooter PageEventHandler;
                try
                {
                    // The file name is the Tag text before the first colon, joined directly to
                    // PrintingMedia, so the setting must end with a path separator. For example,
                    // "E:\Reports\" with Tag "issue:x" writes "E:\Reports\issue.pdf", and
                    // FileMode.Create overwrites any earlier file of that name.
                    ss = this.Tag.ToString().Split(':');
                    writer = PdfWriter.GetInstance(doc, fs = new FileStream(PrintingMedia + ss[0] + ".pdf", FileMode.Create));
                    PageEventHandler = new TwoColumnHeaderFooter();
                    writer.PageEvent = PageEventHandler;
                    doc.Open();
                }
                catch (Exception ex)
                {
                    // This catch returns straight away, so the outer catch never sees file-open
                    // failures. Exception text containing "privilege" gets the fixed hint, and any
                    // other failure shows its message together with the folder.
                    header = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(ex.ToString().Contains("privilege") ? header : ex.Message.ToString() + " " + PrintingMedia + " " + "[To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The heading cells span all five columns with no border. Alignment 1 centres, 0
                // aligns left and 2 aligns right.
                PdfPTable table = new PdfPTable(5);
                table.WidthPercentage = 100;
                PdfPCell cell = new PdfPCell();
                cell = new PdfPCell(new Phrase(Company, font0)); cell.BorderWidth = 0; cell.Colspan = 5; cell.HorizontalAlignment = 1; table.AddCell(cell);
                cell = new PdfPCell(new Phrase(header1, font3)); cell.BorderWidth = 0; cell.Colspan = 5; cell.HorizontalAlignment = 1; table.AddCell(cell);
                cell = new PdfPCell(new Phrase(rptHeader4, font1)); cell.BorderWidth = 0; cell.Colspan = 5; cell.HorizontalAlignment = 1; table.AddCell(cell);
                // Empty borderless cells with rowspan 2 act as vertical spacers between the
                // heading lines.
                for (i = 0; i < 2; i++) { cell = new PdfPCell(new Phrase("", font3)); cell.BorderWidth = 0; cell.Colspan = 5; cell.Rowspan = 2; cell.HorizontalAlignment = 1; table.AddCell(cell); }
                cell = new PdfPCell(new Phrase(header, font1)); cell.BorderWidth = 0; cell.Colspan = 5; cell.HorizontalAlignment = 1; table.AddCell(cell);
                for (i = 0; i < 1; i++) { cell = new PdfPCell(new Phrase("", font3)); cell.BorderWidth = 0; cell.Colspan = 5; cell.Rowspan = 2; cell.HorizontalAlignment = 1; table.AddCell(cell); }
                for (i = 0; i < 1; i++) { cell = new PdfPCell(new Phrase("", font3)); cell.BorderWidth = 0; cell.Colspan = 5; cell.Rowspan = 2; cell.HorizontalAlignment = 1; table.AddCell(cell); }
                for (i = 0; i < 1; i++) { cell = new PdfPCell(new Phrase("", font3)); cell.BorderWidth = 0; cell.Colspan = 5; cell.Rowspan = 2; cell.HorizontalAlignment = 1; table.AddCell(cell); }
                for (i = 0; i < 1; i++) { cell = new PdfPCell(new Phrase("", font3)); cell.BorderWidth = 0; cell.Colspan = 5; cell.Rowspan = 2; cell.HorizontalAlignment = 1; table.AddCell(cell); }
                cell = new PdfPCell(new Phrase(rptHeader2 + "/" + rptHeader10, font4)); cell.BorderWidth = 0; cell.Colspan = 3; cell.HorizontalAlignment = 0; table.AddCell(cell);
                cell = new PdfPCell(new Phrase(rptHeader9, font4)); cell.BorderWidth = 0; cell.Colspan = 4; cell.HorizontalAlignment = 2; table.AddCell(cell);
                for (i = 0; i < 1; i++) { cell = new PdfPCell(new Phrase("", font3)); cell.BorderWidth = 0; cell.Colspan = 5; cell.Rowspan = 2; cell.HorizontalAlignment = 1; table.AddCell(cell); }


                PdfPTable tableD = new PdfPTable(k);
                tableD.WidthPercentage = 100;
                // The widths are relative and add up to 13.25 units, so the description column's 4
                // takes about 30% of the page width.
                tableD.SetWidths(new float[] { .75f, 1.50f, 4f, 2f, 1.50f, 1.50f, 2f });
                tableD.SpacingBefore = 4f;

                // The third caption comes from lblIt, so it follows the item wording shown on the
                // form.
                string[] s = {"S#","Code",lblIt.Text,"Quantity", "Rate","Unit","Amount"};
                for (j = 0; j < k; j++)
                {
                    cell = new PdfPCell(new Phrase(s[j])); cell.BackgroundColor = new iTextSharp.text.BaseColor(204, 204, 204); cell.HorizontalAlignment = 1; tableD.AddCell(cell);
                }

                 l = 1;
                // With HeaderRows = 1, the caption row repeats at the top of each page that the
                // table runs onto.
                tableD.HeaderRows = 1;
                // The loop skips g1's last row and stops at the first row whose cell 1 is empty,
                // so rows after a gap are not printed. l numbers the printed rows from 1 and does
                // not depend on column 0.
                for (i = 0; i < g1.RowCount - 1; i++)
                {
                    dr = g1.Rows[i];
                    if (dr.Cells[1].Value.ToString().Equals("")) break;
                    cell = new PdfPCell(new Phrase(l.ToString(), fontS)); cell.HorizontalAlignment = 1; tableD.AddCell(cell);
                    // Source cells are read out of order: code from 2, description from 9,
                    // quantity from 3, rate from 8, then ut and am.
                    cell = new PdfPCell(new Phrase(dr.Cells[2].Value.ToString(), fontS)); cell.HorizontalAlignment = 1; tableD.AddCell(cell);
                    cell = new PdfPCell(new Phrase((dr.Cells[9].Value.ToString()), fontS)); cell.HorizontalAlignment = 0; tableD.AddCell(cell);
                    cell = new PdfPCell(new Phrase((dr.Cells[3].Value.ToString()), fontS)); cell.HorizontalAlignment = 1; tableD.AddCell(cell);
                    cell = new PdfPCell(new Phrase((dr.Cells[8].Value.ToString()), fontS)); cell.HorizontalAlignment = 2; tableD.AddCell(cell);
                    cell = new PdfPCell(new Phrase(dr.Cells[ut].Value.ToString(), fontS)); cell.HorizontalAlignment = 1; tableD.AddCell(cell);
                    cell = new PdfPCell(new Phrase((dr.Cells[am].Value.ToString()), fontS)); cell.HorizontalAlignment = 2; tableD.AddCell(cell);
                    l++;
                }

                // "TOTAL" is right-aligned across six columns and is followed by the form's total
                // text.
                cell = new PdfPCell(new Phrase("TOTAL", font4)); cell.Colspan = 6; cell.HorizontalAlignment = 2; tableD.AddCell(cell);
                cell = new PdfPCell(new Phrase(txtTotal.Text, font4)); cell.Colspan = 3; cell.HorizontalAlignment = 2; tableD.AddCell(cell);

                // bih sets how many blank spacer rows come before the signature captions.
                for (i = 0; i < bih; i++) { cell = new PdfPCell(new Phrase("", font3)); cell.BorderWidth = 0; cell.Colspan = 7; cell.Rowspan = 2; cell.HorizontalAlignment = 1; tableD.AddCell(cell); }
                if (this.Tag.ToString().Contains("receipt"))
                {
                    cell = new PdfPCell(new Phrase("Received By", fontS)); cell.BorderWidth = 0; cell.Colspan = 5; cell.HorizontalAlignment = 0; tableD.AddCell(cell);
                    cell = new PdfPCell(new Phrase("Transfered From", fontS)); cell.BorderWidth = 0; cell.Colspan = 2; cell.HorizontalAlignment = 0; tableD.AddCell(cell);
                }
                else if (this.Tag.ToString().Contains("issue"))
                {
                    cell = new PdfPCell(new Phrase("Issued From", fontS)); cell.BorderWidth = 0; cell.Colspan = 5; cell.HorizontalAlignment = 0; tableD.AddCell(cell);
                    cell = new PdfPCell(new Phrase("Received By", fontS)); cell.BorderWidth = 0; cell.Colspan = 2; cell.HorizontalAlignment = 0; tableD.AddCell(cell);
                }
                else if (this.Tag.ToString().Contains("return"))
                {
                    cell = new PdfPCell(new Phrase("Return From", fontS)); cell.BorderWidth = 0; cell.Colspan = 5; cell.HorizontalAlignment = 0; tableD.AddCell(cell);
                    cell = new PdfPCell(new Phrase("Received By", fontS)); cell.BorderWidth = 0; cell.Colspan = 2; cell.HorizontalAlignment = 0; tableD.AddCell(cell);
                }
                else
                {
                    cell = new PdfPCell(new Phrase("Transfered From", fontS)); cell.BorderWidth = 0; cell.Colspan = 5; cell.HorizontalAlignment = 0; tableD.AddCell(cell);
                    cell = new PdfPCell(new Phrase("Received By", fontS)); cell.BorderWidth = 0; cell.Colspan = 2; cell.HorizontalAlignment = 0; tableD.AddCell(cell);
                }
                // Three spacer rows leave room for signatures above the seal labels.
                for (i = 0; i < 3; i++) { cell = new PdfPCell(new Phrase("", font3)); cell.BorderWidth = 0; cell.Colspan = 7; cell.Rowspan = 2; cell.HorizontalAlignment = 1; tableD.AddCell(cell); }

                cell = new PdfPCell(new Phrase("[Seal & Signature]", font6)); cell.BorderWidth = 0; cell.Colspan = 5; cell.HorizontalAlignment = 0; tableD.AddCell(cell);
                cell = new PdfPCell(new Phrase("[Seal & Signature]", font6)); cell.BorderWidth = 0; cell.Colspan = 2; cell.HorizontalAlignment = 0; tableD.AddCell(cell);
                cell = new PdfPCell(new Phrase(rptHeader7, fontS)); cell.BorderWidth = 0; cell.Colspan = 5; cell.HorizontalAlignment = 0; tableD.AddCell(cell);
                cell = new PdfPCell(new Phrase(cmbLocationOrTeam.Text, fontS)); cell.BorderWidth = 0; cell.Colspan = 2; cell.HorizontalAlignment = 0; tableD.AddCell(cell);

                cell = new PdfPCell(new Phrase("", font0)); cell.BorderWidth = 0; cell.Colspan = k; cell.HorizontalAlignment = 1; tableD.AddCell(cell);
                cell.BorderWidth = 0; cell.Colspan = k; cell.HorizontalAlignment = 2; tableD.AddCell(cell);

                doc.Add(table);
                doc.Add(tableD);
                // Close writes out the PDF and releases the file stream before Process.Start opens
                // the same path.
                doc.Close();
                System.Diagnostics.Process process = new System.Diagnostics.Process();
                // The path is given as the file name, so the program associated with .pdf files
                // opens it.
                System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo(PrintingMedia + ss[0] + ".pdf");
                process.StartInfo = info;
                process.Start();

            }
            catch (Exception ex)
            {
                // Closing fs releases a half-written file. The messages are then chosen by
                // matching text in the exception.
                if (fs != null) fs.Close();
                if (ex.ToString().Contains("used by another process")) MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else if (ex.ToString().Contains("required privilege") || ex.ToString().Contains("UnauthorizedAccess")) MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else MessageBox.Show(ex.Message.ToString());
            }
        }

        private void g1_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a right-click shows the menu, placed at the pointer's position relative to g1.
            if (e.Button == MouseButtons.Right)
            {
                contextMenuStrip1.Show(g1, new Point(e.X, e.Y));
            }
        }

        /// <summary>
        /// Opens a blank row at the current row. That row and every filled row below it move down
        /// one place, and the entry boxes are reset for the new row.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            int i, j = 0;
            // Column 0 holds the 1-based serial number, so k is the 0-based row index of the
            // current row. A row whose serial is "5" gives k = 4. An empty or non-numeric serial
            // throws here, and the catch below reports it.
            int k;
            try
            {
                k = int.Parse(g1.CurrentRow.Cells[0].Value.ToString()) - 1;
                // Rows are walked from the bottom up so each one is copied down before the row
                // above overwrites it. Example: filled rows 0–3, RowCount 6, current serial "2" (k
                // = 1). Row 4 is skipped, rows 3, 2 and 1 move to 4, 3 and 2 with serials 5, 4 and
                // 3, and row 1 is cleared with serial 2.
                for (i = g1.RowCount - 2; i >= k; i--)
                {
                    DataGridViewRow dr = g1.Rows[i];
                    // Rows with an empty cell 2 stay where they are.
                    if (!dr.Cells[2].Value.ToString().Equals(""))
                    {
                        dr.Cells[0].Value = (i + 1).ToString();
                        for (j = 0; j < g1.ColumnCount; j++)
                        {
                            // This writes into row i + 1. When i is the last data row, that is the
                            // new-row placeholder, so one more row must exist there or the copy
                            // fails and the catch below reports it.
                            g1.Rows[i + 1].Cells[j].Value = dr.Cells[j].Value;
                            // Column 0 of the target is rewritten on every pass of the inner loop,
                            // so the moved row ends up numbered i + 2 whatever it held.
                            g1.Rows[i + 1].Cells[0].Value = (i + 2).ToString();
                        }
                    }
                }
                // Every cell of row k is blanked, and column 0 is set back to its serial k + 1 on
                // each pass.
                for (j = 0; j < g1.ColumnCount; j++) { g1.Rows[k].Cells[j].Value = ""; g1.Rows[k].Cells[0].Value = (k + 1).ToString(); }
                txtSl.Text = (k + 1).ToString();
                // The entry boxes are reset to the empty row's state: amounts become "0.00" and
                // text fields become empty.
                txtCy.Text = ""; txtIc.Text = ""; txtQy.Text = "0.00"; txtRt.Text = "0.00"; txtBh.Text = ""; txtUt.Text = ""; txtAm.Text = "0.00"; txtIt.Text = "";
            }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }
        }
    }
}
