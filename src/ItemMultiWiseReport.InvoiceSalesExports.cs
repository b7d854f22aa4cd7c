/*
 * Exports the rows of grid g4 as an Excel sheet or a PDF sales report and keeps related form
 * controls in step. Both exports read the company name and two further header lines from
 * companyTable, take the output folder from the printingMedia app setting, write a fixed file name
 * there and launch it with Process.Start. The date-picker handlers hold From/To values inside the
 * financial year that starts at CModule.beginFinYear. They clear the shared formLoaded flag while
 * they set picker values themselves, so the ValueChanged events those changes raise are ignored.
 * Changing the commodity reloads the matching item groups through the shared cmdT connection and
 * transaction.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using System.Diagnostics;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Font = iTextSharp.text.Font;

namespace School
{
    public partial class ItemMultiWiseReport : Form
    {
        /// <summary>
        /// Lays out the sheet in fixed bands: rows 1–5 hold the title block, row 6 is left blank,
        /// row 7 holds column headers and data starts at row 8. Columns 3 and 5 are then turned
        /// into numbers, and the last written row gets the heading style. Any failure outside the
        /// save step ends in the outer catch.
        /// </summary>
        private void btnExcel4_Click(object sender, EventArgs e)
        {
            int i, j, k, rcount, ccount;
            string cName = "", drawerName = "", cPhone = "", cAddress = "",
                    gTitle = "";
            ExcelLibrary.ExcelDocument workbook = new ExcelLibrary.ExcelDocument();

            DataGridViewRow drow;

            System.Drawing.Font rptTitleFont = new System.Drawing.Font("Verdana", 14f, FontStyle.Bold),
                 rptHeadFont = new System.Drawing.Font("Arial", 12f, FontStyle.Bold),
                 colHeadFont = new System.Drawing.Font("Arial", 10f, FontStyle.Bold);

            try
            {
                gTitle = txtHeading4.Text;


                // UNION needs both halves to return the same number of columns, so the select * on
                // registryTable only runs if that table has exactly two. The loop below keeps only
                // the three company entries.
                string sql = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') " +
                            "UNION select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize')";
                cmdT.CommandText = sql;
                SqlDataReader dr = cmdT.ExecuteReader();

                while (dr.Read())
                {
                    if (dr[0].ToString().Equals("companyName"))
                        cName = dr[1].ToString();
                    else if (dr[0].ToString().Equals("secondLine"))
                        cPhone = dr[1].ToString();
                    else if (dr[0].ToString().Equals("thirdLine"))
                        cAddress = dr[1].ToString();
                }
                dr.Close();


                // The setting is used as a plain prefix: a value of E:\ gives E:\Sales_Report.xls,
                // and a value without a trailing separator gets joined onto the last folder name.
                drawerName = System.Configuration.ConfigurationManager.AppSettings["printingMedia"];

                // The last grid row is not copied; with 10 grid rows, rows 0–8 are exported.
                rcount = g4.RowCount - 1;
                ccount = g4.ColumnCount;
                // If the parent form is not a MainForm, this cast throws and the outer catch
                // reports it.
                workbook.UserName = ((MainForm)this.ParentForm).statusStrip.Items[0].Text;
                workbook.CodePage = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ANSICodePage;
                // Widths are set only for the first six columns, the layout this export expects
                // from g4.
                workbook.ColumnWidth(0, 40);
                workbook.ColumnWidth(1, 70);
                workbook.ColumnWidth(2, 250);
                workbook.ColumnWidth(3, 40);
                workbook.ColumnWidth(4, 80);
                workbook.ColumnWidth(5, 120);


                // Styles title rows 1–5 across every grid column: rows 1 and 5 get the 14pt title
                // font and rows 2–4 the 12pt heading font.
                for (i = 1; i <= 5; i++)
                    for (j = 0; j < ccount; j++)
                    {
                        if (i == 1 || i == 5)
                            workbook[i, j].Font = rptTitleFont;
                        else
                            workbook[i, j].Font = rptHeadFont;
                        workbook[i, j].ForeColor = ExcelLibrary.ExcelColor.DarkRed;
                        workbook[i, j].Alignment = ExcelLibrary.Alignment.MiddleCenter;
                    }

                // The header text goes in column 2, the widest column at 250.
                workbook[1, 2].Value = cName;
                workbook[2, 2].Value = cPhone;
                workbook[3, 2].Value = cAddress;
                workbook.WriteCell(4, 2, "");
                // Row 5 got the title font in the loop above; this resets only the report-title
                // cell to the heading font.
                workbook[5, 2].Font = rptHeadFont;
                workbook.WriteCell(5, 2, gTitle);

                for (j = 0; j < ccount; j++)
                {
                    workbook[7, j].Font = colHeadFont;
                    workbook[7, j].Value = g4.Columns[j].HeaderText;
                }

                // i walks grid rows while k is the sheet row, offset by 8. With 9 rows copied,
                // data fills sheet rows 8–16 and k ends at 17.
                i = 0;
                k = 8;
                while (i < rcount)
                {
                    drow = g4.Rows[i];
                    for (j = 0; j < ccount; j++)
                    {
                        // A null cell is written as an empty string rather than skipped.
                        workbook[k, j].Value = drow.Cells[j].Value != null ? drow.Cells[j].Value.ToString() : "";
                    }
                    ++i; ++k;
                }

                // Only sheet rows from 8 up are changed, and j takes just the values 3 and 5.
                // Column 3 becomes a centred whole number and column 5 a right-aligned two-decimal
                // number. When the loop ends, i equals k.
                for (i = 0; i < k; i++)
                {
                    if (i >= 8 && i < k)
                        for (j = 3; j <= 5; j += 2)
                        {
                            workbook[i, j].Alignment = j == 5 ? ExcelLibrary.Alignment.MiddleRight : ExcelLibrary.Alignment.MiddleCenter;
                            // The text is parsed as a float in the current culture; text that does
                            // not parse throws to the outer catch.
                            workbook[i, j].Value = float.Parse(workbook[i, j].Value.ToString());
                            workbook[i, j].Format = j == 5 ? "0.00" : "0";
                        }
                }

                // i - 1 is the last data row, for example 16 when k is 17. Columns 0 through
                // ccount get the heading font and dark red. With no data rows, i - 1 is 7, the
                // header row.
                for (j = 0; j <= ccount; j++)
                {
                    workbook[i - 1, j].Font = rptHeadFont;
                    workbook[i - 1, j].ForeColor = ExcelLibrary.ExcelColor.DarkRed;
                }
                // Save and launch errors are handled here so the message can name the folder. Any
                // error text containing "privilege" gets the advice to pick another drive.
                try
                {
                    // FileMode.Create replaces an existing Sales_Report.xls in the folder.
                    FileStream file = new FileStream(drawerName + "Sales_Report.xls", FileMode.Create);
                    workbook.Save(file);
                    file.Close();
                    Process p = new Process();
                    ProcessStartInfo s = new ProcessStartInfo(drawerName + "Sales_Report.xls");
                    p.StartInfo = s;
                    p.Start();
                }
                catch (Exception ex)
                {
                    string sMsg = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(ex.ToString().Contains("privilege") ? sMsg : ex.Message.ToString() + " " + drawerName + " [To Change this, See Printer Settings->Printing Media]",
                                    "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }

            catch (Exception ex)
            {
                // ex.Source is shown after the "Line:" label.
                string str = "Error: ";
                str += ex.Message;
                str += " Line: ";
                str += ex.Source;
                MessageBox.Show(str, "Error");
            }
        }

        /// <summary>
        /// Builds a PDF in two tables: tab0 holds the centred header lines and tab1 the product
        /// rows with a TOTAL line. The content font size and weight come from the registry entries
        /// reportContentSize and reportContentBold. The progress bar goes from 25 to 125 of 200 and
        /// is hidden after the file is launched.
        /// </summary>
        private void btnPdf4_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            int i = 0, j = 0, k = 0;
            DataGridViewRow row;
            float fTotal = 0;

            SqlDataReader dr = null;
            FileStream fs = null;
            string PdfLoc = "", cName = "", cPhone = "", cAddress = "",
                   msg = "", gTitle = "", loginName = "";
            string bold = "0"; int size = 0;

            // A4 page with left, right, top and bottom margins of 50, 50, 50 and 35 points.
            Document doc = new Document(PageSize.A4, 50, 50, 50, 35);
            Font head20b = FontFactory.GetFont(DbModule.pdfFontName, 20, iTextSharp.text.Font.BOLD);
            Font head15b = FontFactory.GetFont(DbModule.pdfFontName, 15, iTextSharp.text.Font.BOLD);
            Font head10b = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.BOLD);

            try
            {
                // Any failure reading the login name leaves it empty, and the login lines are then
                // left out of the header.
                try { loginName = ((MainForm)this.ParentForm).statusStrip.Items[2].Text; }
                catch(Exception) { }

                string sql = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') " +
                             "UNION select * from registryTable where fentry in('reportContentBold','reportContentSize')";
                cmdT.CommandText = sql;
                dr = cmdT.ExecuteReader(); mainPgbar.Value = 125;

                while (dr.Read())
                {
                    if (dr[0].ToString().Equals("companyName"))
                        cName = dr[1].ToString();
                    else if (dr[0].ToString().Equals("secondLine"))
                        cPhone = dr[1].ToString();
                    else if (dr[0].ToString().Equals("thirdLine"))
                        cAddress = dr[1].ToString();
                    else if (dr[0].ToString().Equals("reportContentBold"))
                        bold = dr[1].ToString();
                    else if (dr[0].ToString().Equals("reportContentSize"))
                        size = int.Parse(dr[1].ToString());
                }
                dr.Close();

                PdfLoc = System.Configuration.ConfigurationManager.AppSettings["printingMedia"];

                // Only the value "1" makes row text bold; any other value gives normal weight.
                Font rptContent = FontFactory.GetFont(DbModule.pdfFontName, (float)size, bold.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL);

                PdfWriter writer;
                TwoColumnHeaderFooter Footer;
                // Creating the file, attaching the writer and opening the document are grouped so
                // that a drive or permission problem shows the printingMedia folder and stops the
                // export.
                try
                {
                    fs = new FileStream(PdfLoc + "SalesReport.pdf", FileMode.Create);
                    writer = PdfWriter.GetInstance(doc, fs);
                    Footer = new TwoColumnHeaderFooter();
                    // The page-event handler is attached before doc.Open so it is in place for the
                    // first page.
                    writer.PageEvent = Footer;
                    doc.Open();
                }
                catch (Exception ex)
                {
                    msg = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(ex.ToString().Contains("privilege") ? msg : ex.Message.ToString() + " " + PdfLoc + " [To Change this, See Printer Settings->Printing Media]",
                                    "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

                gTitle = txtHeading4.Text;
                // Both tables have six columns. In tab0 every cell spans all six, so each cell
                // becomes one full-width centred line; in iText an alignment of 1 means centre and
                // 2 means right.
                PdfPTable tab0 = new PdfPTable(6), tab1;
                tab0.WidthPercentage = 100;
                PdfPCell cell0 = new PdfPCell();
                cell0 = new PdfPCell(new Phrase(cName, head20b));
                cell0.BorderWidth = 0;
                cell0.Colspan = 6;
                cell0.HorizontalAlignment = 1;
                tab0.AddCell(cell0);

                cell0 = new PdfPCell(new Phrase(cPhone, head10b));
                cell0.BorderWidth = 0;
                cell0.Colspan = 6;
                cell0.HorizontalAlignment = 1;
                tab0.AddCell(cell0);

                // The blank spacer line and the login name are added only when a login name was
                // read.
                if (!loginName.Equals(""))
                {
                    cell0 = new PdfPCell(new Phrase("\n", head10b));
                    cell0.BorderWidth = 0;
                    cell0.Colspan = 6;
                    cell0.HorizontalAlignment = 1;
                    tab0.AddCell(cell0);

                    cell0 = new PdfPCell(new Phrase(loginName, head10b));
                    cell0.BorderWidth = 0;
                    cell0.Colspan = 6;
                    cell0.HorizontalAlignment = 1;
                    tab0.AddCell(cell0);
                }


                cell0 = new PdfPCell(new Phrase("\n", head10b));
                cell0.BorderWidth = 0;
                cell0.Colspan = 6;
                cell0.HorizontalAlignment = 1;
                tab0.AddCell(cell0);

                cell0 = new PdfPCell(new Phrase(gTitle, head15b));
                cell0.BorderWidth = 0;
                cell0.Colspan = 6;
                cell0.HorizontalAlignment = 1;
                tab0.AddCell(cell0);

                cell0 = new PdfPCell(new Phrase("\n", head10b));
                cell0.BorderWidth = 0; cell0.Colspan = 6; cell0.HorizontalAlignment = 1;
                tab0.AddCell(cell0);

                System.Globalization.TextInfo tinfo = null;
                System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-us", false);
                tinfo = ci.TextInfo;
                loginName = tinfo.ToTitleCase(tinfo.ToLower(""));

                // Runs once and adds one empty cell spanning all six columns as trailing space in
                // the header table.
                for (i = 0; i < 1; i++)
                {
                    cell0 = new PdfPCell(new Phrase("", head10b));
                    cell0.BorderWidth = 0; cell0.Colspan = 6; cell0.Rowspan = 2; cell0.HorizontalAlignment = 1;
                    tab0.AddCell(cell0);
                }


                int ccount = 6;
                tab1 = new PdfPTable(ccount);
                tab1.WidthPercentage = 100;
                // Relative widths add up to 15.75, so Product Name gets 6 / 15.75, about 38% of
                // the page width.
                tab1.SetWidths(new float[] { 0.75f, 1.5f, 6.0f, 1.5f, 2.5f, 3.5f });
                tab1.SpacingBefore = 4;
                // The column labels are fixed here and are not taken from g4's header text.
                string[] cname = new string[] { "S#", "Code", "Product Name", "Qty", "Unit", "Amount" };
                for (j = 0; j < ccount; j++)
                {
                    cell0 = new PdfPCell(new Phrase(cname[j]));
                    cell0.BackgroundColor = new iTextSharp.text.BaseColor(204, 204, 204);
                    cell0.HorizontalAlignment = j == 5 ? 2 : 1;
                    tab1.AddCell(cell0);
                }

                // Marks the first row as a header, which iText repeats at the top of each page the
                // table spans.
                tab1.HeaderRows = 1;

                // Skips the last two grid rows and any row whose Code cell is empty. A null cell
                // value throws to the outer catch. Column 5 is both printed and added to fTotal.
                for (i = 0; i < g4.RowCount-2; i++)
                {
                    row = g4.Rows[i];
                    if (!row.Cells[1].Value.ToString().Equals(""))
                    {
                        fTotal += float.Parse(row.Cells[5].Value.ToString());

                        cell0 = new PdfPCell(new Phrase(row.Cells[0].Value.ToString(), rptContent));
                        cell0.HorizontalAlignment = 1;
                        tab1.AddCell(cell0);
                        cell0 = new PdfPCell(new Phrase(row.Cells[1].Value.ToString(), rptContent));
                        tab1.AddCell(cell0);
                        cell0 = new PdfPCell(new Phrase(row.Cells[2].Value.ToString(), rptContent));
                        tab1.AddCell(cell0);
                        cell0 = new PdfPCell(new Phrase(row.Cells[3].Value.ToString(), rptContent));
                        cell0.HorizontalAlignment = 1;
                        tab1.AddCell(cell0);
                        cell0 = new PdfPCell(new Phrase(row.Cells[4].Value.ToString(), rptContent));
                        tab1.AddCell(cell0);
                        cell0 = new PdfPCell(new Phrase(row.Cells[5].Value.ToString(), rptContent));
                        cell0.HorizontalAlignment = 2;
                        tab1.AddCell(cell0);
                    }
                }

                cell0 = new PdfPCell(new Phrase("TOTAL", head10b));
                cell0.Colspan = 3;
                cell0.HorizontalAlignment = 1;
                tab1.AddCell(cell0);
                // The total is printed with thousands separators and two decimals, so 12345.5
                // shows as 12,345.50. The two cells each span three columns.
                cell0 = new PdfPCell(new Phrase(fTotal.ToString("#,##0.00"), head10b));
                cell0.Colspan = 3;
                cell0.HorizontalAlignment = 2;
                tab1.AddCell(cell0);

                // tab0 is added before tab1. Closing the document finishes the file before it is
                // launched.
                doc.Add(tab0);
                doc.Add(tab1);
                doc.Close();

                Process p = new Process();
                ProcessStartInfo s = new ProcessStartInfo(PdfLoc + "SalesReport.pdf");
                p.StartInfo = s;
                p.Start();

                mainPgbar.Visible = false;
            }
            catch (Exception ex)
            {
                // Closes the document and the stream before showing a message. The message depends
                // on the error text: a file locked by another process, missing write rights, or
                // any other error.
                try { if (doc.IsOpen()) doc.Close(); }
                catch (Exception) { }
                if (fs != null) fs.Close();
                if (ex.ToString().Contains("used by another process"))
                    MessageBox.Show("Close Open Document..", "Print Screen Error!",
                                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                else if (ex.ToString().Contains("required privilege") ||
                         ex.ToString().Contains("UnauthorizedAccess"))
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                else
                    MessageBox.Show(ex.Message.ToString());
            }
        }


        /// <summary>
        /// Handles ValueChanged for both dtpFrom and dtpTo. The year end is beginFinYear plus one
        /// year minus one day. For example, a year starting on the 1st of a month ends the day
        /// before that day one year later.
        /// </summary>
        private void dtpDateFrom_ValueChanged(object sender, EventArgs e)
        {
            if (formLoaded)
            {
                try
                {
                    if (sender == dtpFrom)
                    {
                        formLoaded = false;
                        // CompareTo greater than 0 means the year start is later than the chosen
                        // date, so From moves up to the year start.
                        if (CModule.beginFinYear.CompareTo(dtpFrom.Value) > 0)
                        {
                            dtpFrom.Text = CModule.beginFinYear.ToShortDateString();
                        }
                        else if ((CModule.beginFinYear.AddYears(1).AddDays(-1)).CompareTo(dtpFrom.Value) < 0)
                        {
                            dtpFrom.Text = (CModule.beginFinYear.AddYears(1).AddDays(-1)).ToShortDateString();
                        }
                        else
                        {
                            // A From date inside the year moves to the 1st of its month, so a pick
                            // on the 15th becomes the 1st.
                            if (dtpFrom.Value.Day > 1)
                                dtpFrom.Value = new DateTime(dtpFrom.Value.Year, dtpFrom.Value.Month, 1);
                        }
                        // Every change to From also resets To to the year end.
                        dtpTo.Text = (CModule.beginFinYear.AddYears(1).AddDays(-1)).ToShortDateString();
                        formLoaded = true;
                    }
                    else if (sender == dtpTo)
                    {
                        formLoaded = false;
                        // A To date earlier than From, or past the year end, is reset to the year
                        // end.
                        if (dtpFrom.Value.CompareTo(dtpTo.Value) > 0)
                        {
                            dtpTo.Text = (CModule.beginFinYear.AddYears(1).AddDays(-1)).ToShortDateString();
                        }
                        else if ((CModule.beginFinYear.AddYears(1).AddDays(-1)).CompareTo(dtpTo.Value) < 0)
                        {
                            dtpTo.Text = (CModule.beginFinYear.AddYears(1).AddDays(-1)).ToShortDateString();
                        }
                        formLoaded = true;
                    }
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Same rules as the dtpFrom/dtpTo handler, applied to dtpFrom7 and dtpTo7.
        /// </summary>
        private void dtpFrom77_ValueChanged(object sender, EventArgs e)
        {
            if (formLoaded)
            {
                try
                {
                    if (sender == dtpFrom7)
                    {
                        formLoaded = false;
                        if (CModule.beginFinYear.CompareTo(dtpFrom7.Value) > 0)
                        {
                            dtpFrom7.Text = CModule.beginFinYear.ToShortDateString();
                        }
                        else if ((CModule.beginFinYear.AddYears(1).AddDays(-1)).CompareTo(dtpFrom7.Value) < 0)
                        {
                            dtpFrom7.Text = (CModule.beginFinYear.AddYears(1).AddDays(-1)).ToShortDateString();
                        }
                        else
                        {
                            if (dtpFrom7.Value.Day > 1)
                                dtpFrom7.Value = new DateTime(dtpFrom7.Value.Year, dtpFrom7.Value.Month, 1);
                        }
                        dtpTo7.Text = (CModule.beginFinYear.AddYears(1).AddDays(-1)).ToShortDateString();
                        formLoaded = true;
                    }
                    else if (sender == dtpTo7)
                    {
                        formLoaded = false;
                        if (dtpFrom7.Value.CompareTo(dtpTo7.Value) > 0)
                        {
                            dtpTo7.Text = (CModule.beginFinYear.AddYears(1).AddDays(-1)).ToShortDateString();
                        }
                        else if ((CModule.beginFinYear.AddYears(1).AddDays(-1)).CompareTo(dtpTo7.Value) < 0)
                        {
                            dtpTo7.Text = (CModule.beginFinYear.AddYears(1).AddDays(-1)).ToShortDateString();
                        }
                        formLoaded = true;
                    }
                }
                catch (Exception) { }
            }
        }

        private void g7_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            try
            {
                // Stops the grid from throwing for a cell value error raised by g7.
                e.ThrowException = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Runs only after the form has loaded. It refills cmbItemGroup7 with the groups under the
        /// chosen commodity whose names start with the text in txtItemGroup7.
        /// </summary>
        private void cmbCommodity7_SelectedIndexChanged(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            SqlDataReader dr = null;

            if (formLoaded)
            {
                try
                {
                    cmbItemGroup7.Items.Clear();
                    // The subquery finds the commodity's cyId. The constant 'ig' column is not
                    // read; dr[1] is the group name.
                    string str = "SELECT 'ig' 'ftype',itemGroup 'fentry' FROM itemsGroup where cyId=(select cyId " +
                           "from commodities where commodity=@commodity) and itemGroup like @itemGroup";
                    SqlCommand cmdGroup = new SqlCommand(str, cmdT.Connection, cmdT.Transaction);
                    cmdGroup.Parameters.AddWithValue("@commodity", cmbCommodity7.Text);
                    // The trimmed text becomes a LIKE prefix, so "Ba" matches every group starting
                    // with Ba. Typed % or _ characters act as wildcards.
                    cmdGroup.Parameters.AddWithValue("@itemGroup", txtItemGroup7.Text.Trim() + "%");
                    dr = cmdGroup.ExecuteReader(); mainPgbar.Value = 125;
                    while (dr.Read())
                    {
                        cmbItemGroup7.Items.Add(dr[1].ToString());
                    }
                    dr.Close();
                    // The placeholder is always added last, after the groups.
                    cmbItemGroup7.Items.Add("-Select One-");
                    // A count of 2 means exactly one group matched, so that group at index 0 is
                    // selected. Otherwise the placeholder text is shown.
                    if (cmbItemGroup7.Items.Count == 2)
                    {
                        cmbItemGroup7.SelectedIndex = 0;
                    }
                    else
                        cmbItemGroup7.Text = "-Select One-";
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString());
                }
                mainPgbar.Visible = false;
            }
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes components only when called with disposing true, then hands off to the base
            // Form.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
