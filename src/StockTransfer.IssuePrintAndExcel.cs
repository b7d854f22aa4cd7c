/*
 * Builds a stock issue/return sheet from the rows of grid g1 in two formats: a PDF made with
 * iTextSharp and an .xls workbook made with ExcelLibrary. Both exports read the company name lines
 * through DbModule. Both write into the folder named by the "printingMedia" app setting, name the
 * file after the form's Tag text up to its first colon, and open the finished file. The PDF export
 * also reads its body font size and weight from the registry table. The entry-number combo
 * upper-cases typed keys, and Dispose releases the designer components.
 */
using System;

using System.Configuration;
using System.Drawing;

using System.Drawing.Printing;
using System.Globalization;
using System.Windows.Forms;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Diagnostics;
using ExcelLibrary;



namespace School
{
    public partial class StockTransfer : Form
    {
        private void btnPrintNormal_Click(object sender, EventArgs e)
        {
            
            int oColumn;
            int k = 0;
            int iColumnsCount = 7;
            DataGridViewRow row;
            string mediaDriveAndFolder = "";
            string printComp = "";
            string printSt1 = "";
            string printSt2 = "";
            string printBranch = "";
            string printRef = "";
            string printDate = "";
            string printTeam = "";
            string[] colsArray;
            string boldEnabled = "0";
            int printingFontSize = 0;


            CultureInfo cultInfo = new CultureInfo("en-us", false);
            TextInfo Txt = cultInfo.TextInfo;


            string obj = cmbLocationOrTeam.Tag.ToString();
            // printSt2 is still empty at this point, so the printed heading is just the text of
            // txtHeading.
            string currentHeaderTextToPrint = string.Concat(printSt2, txtHeading.Text);
            
            printBranch = "Branch/Warehouse:" + cmbLocationOrTeam.Tag;
            printRef = "Ref No: " + cmbMrEntryNo.Text;
            // The team line is filled only when the form Tag contains "issue" or "return".
            // Otherwise printTeam stays empty and the cell added for it later prints blank.
            if (this.Tag.ToString().Contains("issue") || this.Tag.ToString().Contains("return"))
            {
                printTeam = "Name of Team: " + cmbLocationOrTeam.Text;
            }

            printDate = dtpDate.Text;


            // A4 page with margins in points: 50 left, 50 right, 50 top and 35 bottom.
            Document doc = new Document(PageSize.A4, 50f, 50f, 50f, 35f);
            iTextSharp.text.Font ft1 = FontFactory.GetFont("Courier-Bold", 20, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font ft2 = FontFactory.GetFont("Courier-Bold", 0);
            iTextSharp.text.Font ft3 = FontFactory.GetFont("Courier-Bold", 15, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font ft4 = FontFactory.GetFont("Courier-Bold", 10, 0);
            iTextSharp.text.Font ft5 = FontFactory.GetFont("Courier-Bold", 10, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font ft6 = FontFactory.GetFont("Courier-Bold", 12, iTextSharp.text.Font.BOLD);

            iTextSharp.text.Font ft7 = FontFactory.GetFont("Courier-Bold", 9, 0);
            iTextSharp.text.Font ft10 = FontFactory.GetFont("Times-BoldItalic", 8, 0);

            try
            {


                printComp = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='companyName'");
                printSt1 = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='secondLine'");
                mediaDriveAndFolder = ConfigurationManager.AppSettings["printingMedia"];


                boldEnabled = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentBold'");

                // int.Parse throws if the stored size is not a whole number. That exception goes
                // to the outer catch, which shows its message before any file has been created.
                printingFontSize = int.Parse(DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentSize'"));
                // Body font for the grid rows and the signature line. A stored value of exactly
                // "1" makes it bold, and any other value leaves it regular.
                iTextSharp.text.Font ft8 = FontFactory.GetFont("Courier-Bold", printingFontSize, boldEnabled.Equals("1") ? iTextSharp.text.Font.BOLD : 0);


                PdfWriter pw;
                TwoColumnHeaderFooter headerFooter;
                // Only file creation and document opening are guarded here, so a bad folder is
                // reported with drive advice and the method returns before any table is built.
                try
                {
                    colsArray = this.Tag.ToString().Split(':');
                    
                    // The path is a plain concatenation, so the setting must end with a separator.
                    // For example, "E:\Print\" with Tag "issue:x" gives E:\Print\issue.pdf. The
                    // writer is registered before doc.Open so that the page event object sees
                    // every page.
                    pw = PdfWriter.GetInstance(doc, new FileStream(mediaDriveAndFolder + colsArray[0] + ".pdf", FileMode.Create));
                    headerFooter = new TwoColumnHeaderFooter();
                    
                    pw.PageEvent = headerFooter;
                    
                    doc.Open();
                }
                catch (Exception err)
                {
                    // printSt2 is reused here as message text, since its value was already
                    // consumed when the heading was built.
                    printSt2 = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    // Because of operator precedence, a "privilege" error shows only the drive
                    // advice. Any other error shows its message followed by the folder path and
                    // the settings hint.
                    MessageBox.Show(err.ToString().Contains("privilege") ? printSt2 : err.Message.ToString()
                    + " " + mediaDriveAndFolder
                    + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                  
                }
                // Title block: each heading cell spans all five columns, so every one prints as
                // its own centred, borderless line. In iTextSharp, alignment 0 is left, 1 is
                // centre and 2 is right.
                PdfPTable compTable = new PdfPTable(5);
                compTable.WidthPercentage = 100;

                PdfPCell compCell = new PdfPCell();

              

                compCell = new PdfPCell(new Phrase(printComp, ft1));
                compCell.BorderWidth = 0;
                compCell.Colspan = 5;
                compCell.HorizontalAlignment = 1;
                compTable.AddCell(compCell);

                compCell = new PdfPCell(new Phrase(printSt1, ft5));
                compCell.BorderWidth = 0;
                compCell.Colspan = 5;
                compCell.HorizontalAlignment = 1;
                compTable.AddCell(compCell);

                compCell = new PdfPCell(new Phrase( printBranch, ft3));
                compCell.BorderWidth = 0;
                compCell.Colspan = 5;
                compCell.HorizontalAlignment = 1;
                compTable.AddCell(compCell);

                // Empty, borderless, full-width cells with a two-row span act as vertical spacing
                // between the title lines.
                for (int l = 0; l < 2; l++)
                {
                    compCell = new PdfPCell(new Phrase("", ft5));
                    compCell.BorderWidth = 0;
                    compCell.Colspan = 5;
                    compCell.Rowspan = 2;
                    compCell.HorizontalAlignment = 1;
                    compTable.AddCell(compCell);
                }

                compCell = new PdfPCell(new Phrase(currentHeaderTextToPrint.ToString(), ft3));
                compCell.BorderWidth = 0;
                compCell.Colspan = 5;
                compCell.HorizontalAlignment = 1;
                compTable.AddCell(compCell);


                for (int l = 0; l < 5; l++)
                {
                    compCell = new PdfPCell(new Phrase("", ft5));
                    compCell.BorderWidth = 0;
                    compCell.Colspan = 5;
                    compCell.Rowspan = 2;
                    compCell.HorizontalAlignment = 1;
                    compTable.AddCell(compCell);
                }





                // Reference and date share one left-aligned cell. For example, entry "A7" prints
                // as "Ref No: A7/" followed by the date picker's text.
                compCell = new PdfPCell(new Phrase( printRef + "/" + printDate, ft6));
                compCell.BorderWidth = 0;
                compCell.Colspan = 3;
                compCell.HorizontalAlignment = 0;
                compTable.AddCell(compCell);

                compCell = new PdfPCell(new Phrase( printTeam, ft6));
                compCell.BorderWidth = 0;
                compCell.Colspan = 4;
                compCell.HorizontalAlignment = 2;
                compTable.AddCell(compCell);




                for (int l = 0; l < 1; l++)
                {
                    compCell = new PdfPCell(new Phrase("", ft5));
                    compCell.BorderWidth = 0;
                    compCell.Colspan = 5;
                    compCell.Rowspan = 2;
                    compCell.HorizontalAlignment = 1;
                    compTable.AddCell(compCell);
                }


                // Item table with seven columns. The first row is a banner in which ISSUE spans
                // the first five columns and RETURNS spans the last two.
                PdfPTable jsonDoc = new PdfPTable(iColumnsCount);
                jsonDoc.WidthPercentage = 100;

                compCell = new PdfPCell(new Phrase("ISSUE", ft6));
                compCell.BackgroundColor = new BaseColor(219, 219, 255);
                compCell.Colspan = 5;
                compCell.HorizontalAlignment = 1;
                jsonDoc.AddCell(compCell);

                compCell = new PdfPCell(new Phrase("RETURNS", ft6));
                compCell.BackgroundColor = new BaseColor(219, 219, 255);
                compCell.Colspan = 2;
                compCell.HorizontalAlignment = 1;
                jsonDoc.AddCell(compCell);

                // The widths are relative and add up to 15.75. The item column gets 7/15.75, about
                // 44% of the page width, and S# gets about 4.8%.
                jsonDoc.SetWidths(new float[] { 0.75f, 7.0f, 1.0f, 1.5f, 2.0f, 1.75f, 1.75f });
                jsonDoc.SpacingBefore = 4;
                // The second column's header is taken from the lblIt label, so it follows that
                // label's current text.
                string[] headerArray = { "S#", lblIt.Text, "Qty", "Rate", "Amount" ,"Good","Damage"};
                k = 0;
                for (; k < iColumnsCount; k++)
                {
                    compCell = new PdfPCell(new Phrase(headerArray[k]));
                    compCell.BackgroundColor = new BaseColor(0xCC, 0xCC, 0xCC);
                    compCell.HorizontalAlignment = 1;
                    jsonDoc.AddCell(compCell);
                }
                
                oColumn = 1;
                // HeaderRows counts from the top, so the ISSUE/RETURNS banner row is the one
                // repeated at the top of each new page.
                jsonDoc.HeaderRows = 1;
                int cx = 0;
                // The loop stops one short of RowCount, so the last grid row is never printed.
                for (; cx < (g1.RowCount - 1); cx++)
                {
                    row = g1.Rows[cx]; 
                    // Rows with an empty cell 1 are left out, and the serial number counts only
                    // printed rows. A null in cell 1, 3, 8, 9 or am is read as an empty string.
                    if (!Convert.ToString(row.Cells[1].Value).Equals(""))
                    {
                        compCell = new PdfPCell(new Phrase(oColumn.ToString(), ft8));
                        compCell.HorizontalAlignment = 1;
                        jsonDoc.AddCell(compCell);

                        // After the serial number, grid cells print in the order 9, 3, 8 and am.
                        // The last two columns are added empty, which keeps each row at exactly
                        // seven cells.
                        compCell = new PdfPCell(new Phrase(Convert.ToString(row.Cells[9].Value), ft8));
                        compCell.HorizontalAlignment = 0;
                        jsonDoc.AddCell(compCell);

                        compCell = new PdfPCell(new Phrase(Convert.ToString(row.Cells[3].Value), ft8));
                        compCell.HorizontalAlignment = 1;
                        jsonDoc.AddCell(compCell);

                        compCell = new PdfPCell(new Phrase(Convert.ToString(row.Cells[8].Value), ft8));
                        compCell.HorizontalAlignment = 2;
                        jsonDoc.AddCell(compCell);

                        compCell = new PdfPCell(new Phrase(Convert.ToString(row.Cells[am].Value), ft8));
                        compCell.HorizontalAlignment = 2;
                        jsonDoc.AddCell(compCell);
                        
                        compCell = new PdfPCell(new Phrase("", ft8));
                        compCell.HorizontalAlignment = 2;
                        jsonDoc.AddCell(compCell);




                        compCell = new PdfPCell(new Phrase("", ft8));
                        compCell.HorizontalAlignment = 2;
                        jsonDoc.AddCell(compCell);





                        oColumn++;
                    }
                }
               

                // The total row spans 4 + 1 + 1 + 1 columns, filling the seven columns with the
                // form's txtTotal text under Amount.
                compCell = new PdfPCell(new Phrase("Grand Total", ft6));
                compCell.Colspan = 4;
                compCell.HorizontalAlignment = 1;
                jsonDoc.AddCell(compCell);
                compCell = new PdfPCell(new Phrase(txtTotal.Text, ft6));
                compCell.Colspan = 1;
                compCell.HorizontalAlignment = 2;
                jsonDoc.AddCell(compCell);

                compCell = new PdfPCell(new Phrase("", ft6));
                jsonDoc.AddCell(compCell);

                compCell = new PdfPCell(new Phrase("", ft6));
                jsonDoc.AddCell(compCell);


                for (int l = 0; l < 6; l++)
                {
                    compCell = new PdfPCell(new Phrase("", ft5));
                    compCell.BorderWidth = 0;
                    compCell.Colspan = 7;
                    // Two rows each: iTextSharp.LGPLv2.Core's AddCell fails on stacked three-row spans.
                    compCell.Rowspan = 2;
                    compCell.HorizontalAlignment = 1;
                    jsonDoc.AddCell(compCell);
                }




                // The signature row spans 5 + 2 columns, placing "Issued From" under the issue
                // side and "Received By" under the returns side.
                compCell = new PdfPCell(new Phrase("Issued From", ft8));
                compCell.BorderWidth = 0;
                compCell.Colspan = 5;
                compCell.HorizontalAlignment = 0;
                jsonDoc.AddCell(compCell);


                compCell = new PdfPCell(new Phrase("Received By", ft8));
                compCell.BorderWidth = 0;
                compCell.Colspan = 2;
                compCell.HorizontalAlignment = 0;
                jsonDoc.AddCell(compCell);

                // The title table must be added before the item table to keep their printed order.
                // doc.Close writes out the PDF, and by iTextSharp's default it also closes the
                // FileStream, so the file is complete before it is opened.
                doc.Add(compTable);
                doc.Add(jsonDoc);

                doc.Close();
                Process ps = new Process();
                // Starts the PDF path itself, which opens it in the program associated with .pdf
                // files.
                var sInfo = new ProcessStartInfo(mediaDriveAndFolder + colsArray[0] + ".pdf");
                ps.StartInfo = sInfo;
                ps.Start();
            }
            catch (Exception err)
            {
                // Errors are sorted by their text. A locked file, such as one still open from an
                // earlier export, gets a close-document prompt, and access-right failures get
                // drive advice.
                if (err.ToString().Contains("used by another process"))
                {
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (err.ToString().Contains("required privilege") || err.ToString().Contains("UnauthorizedAccess"))
                {
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]",
                     "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(err.Message.ToString());
                }
            }
        }

        /// <summary>
        /// Writes the same grid to an .xls sheet in the print folder and opens it. Rows 1–5 hold
        /// the company lines and heading, row 7 holds the Issue/Return labels, row 8 holds column
        /// headers, and data starts at row 9. Cell indexes are [row, column].
        /// </summary>
        private void btnIssueExcel_Click(object sender, EventArgs e)
        {
            int iColumn = 0;
            int oColumn = 0;
            int oRow = 1;
            int outerRows = 0, innerRows = 0;
            int initRows = 0;
            int iRowIndex = 0;

            string companyName = "";
            string secondLine = "";
            string mediaDrive = "";
            string thirdLine = "";
            string excelLocation = "";
            string comments = "";
            ExcelDocument workbook = new ExcelDocument();
            DataGridViewRow row;

            System.Drawing.Font f1 = new System.Drawing.Font("Verdana", 14, FontStyle.Bold);
            System.Drawing.Font f2 = new System.Drawing.Font("Arial", 12, FontStyle.Bold);
            System.Drawing.Font f3 = new System.Drawing.Font("Arial", 10, FontStyle.Bold);



            try
            {
                
                companyName = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='companyName'");
                secondLine = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='secondLine'");
                thirdLine = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='thirdLine'");
                mediaDrive = ConfigurationManager.AppSettings["printingMedia"];
                // As in the PDF export, the last grid row is left out of the count. innerRows
                // holds the grid's column count and is used only to style the title rows.
                outerRows = g1.RowCount - 1;
                innerRows = g1.ColumnCount;
                // The sheet's user name is the first status-strip item of the parent MainForm. A
                // different parent type fails the cast, and that error goes to the outer catch.
                workbook.UserName = ((MainForm)this.ParentForm).statusStrip.Items[0].Text;
                workbook.CodePage = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ANSICodePage;
                workbook.ColumnWidth(0, 120); 
                workbook.ColumnWidth(1, 80);
                workbook.ColumnWidth(2, 80);
                workbook.ColumnWidth(3, 150);
                workbook.ColumnWidth(4, 80);


                // Rows 1 to 5 are styled across as many columns as the grid has. Rows 1 and 5 get
                // the 14pt Verdana font, rows 2 to 4 get 12pt Arial, and all of them are dark red
                // and centred.
                iColumn = 1;
                for (; iColumn <= 5; iColumn++)
                {
                    oColumn = 0;
                    for (; oColumn < innerRows; oColumn++)
                    {
                        if (iColumn == 1 || iColumn == 5)
                        {
                            workbook[iColumn, oColumn].Font = f1;
                        }
                        else
                        {
                            workbook[iColumn, oColumn].Font = f2;
                        }
                        workbook[iColumn, oColumn].ForeColor = ExcelColor.DarkRed;
                        workbook[iColumn, oColumn].Alignment = ExcelLibrary.Alignment.MiddleCenter;
                    }
                }
                

                workbook[1, 2].Value = companyName;
                workbook[2, 2].Value = secondLine;
                workbook[3, 2].Value = thirdLine;
                workbook.WriteCell(4, 2, comments);
                // Row 5's heading cell is switched back to 12pt Arial, overriding the larger font
                // set above.
                workbook[5, 2].Font = f2;
                workbook.WriteCell(5, 2, txtHeading.Text);

                // "Issue" sits in column 2 and "Return" in column 5 of row 7, above the data
                // columns.
                workbook[7, 2].Value = "Issue";
                workbook[7, 5].Font = f2;
                workbook[7, 5].Alignment = ExcelLibrary.Alignment.MiddleCenter; ;
                workbook[7, 5].Value = "Return";

                workbook[7, 2].Font = f2;
                workbook[7, 2].Alignment = ExcelLibrary.Alignment.MiddleCenter;





                initRows = 8;
                oColumn = 0;
                for (; oColumn < outerRows; oColumn++)
                {
                    if (g1.Columns[1].ToString().Equals("") != false) continue;



                    workbook[initRows, 0].Font = f3;
                    workbook[initRows, 1].Font = f3;
                    workbook[initRows, 2].Font = f3;
                    workbook[initRows, 3].Font = f3;
                    workbook[initRows, 4].Font = f3;
                    workbook[initRows, 5].Font = f3;
                    workbook[initRows, 6].Font = f3;

                    // Header row mapping: grid columns 0, 3, 8, 9 and am go to sheet columns 0 to
                    // 4, followed by fixed "Good" and "Damage" headers in columns 5 and 6.
                    workbook[initRows, 0].Value = g1.Columns[0].HeaderText.ToString();
                    workbook[initRows, 0].Alignment = ExcelLibrary.Alignment.MiddleCenter; 

                    workbook[initRows, 1].Value = g1.Columns[3].HeaderText.ToString(); 
                    workbook[initRows, 1].Alignment = ExcelLibrary.Alignment.MiddleCenter; ;


                    workbook[initRows, 2].Value = g1.Columns[8].HeaderText.ToString();
                    workbook[initRows, 2].Alignment = ExcelLibrary.Alignment.MiddleCenter; ;

                    workbook[initRows, 3].Value = g1.Columns[9].HeaderText.ToString();
                    workbook[initRows, 3].Alignment = ExcelLibrary.Alignment.MiddleCenter; ;

                    workbook[initRows, 4].Value = g1.Columns[am].HeaderText.ToString();
                    workbook[initRows, 4].Alignment = ExcelLibrary.Alignment.MiddleCenter; ;

                    workbook[initRows, 5].Value = "Good";
                    workbook[initRows, 5].Alignment = ExcelLibrary.Alignment.MiddleCenter; ;

                    workbook[initRows, 6].Value = "Damage";
                    workbook[initRows, 6].Alignment = ExcelLibrary.Alignment.MiddleCenter; ;
                }






                iRowIndex = ut;
                iColumn = 0;
                // oRow advances on every pass, whether or not anything was written, so grid row n
                // always lands on sheet row 9 + n. For example, grid row 3 goes to row 12.
                oRow = 9;
                for (; iColumn < outerRows; iColumn++)
                {
                    row = g1.Rows[iColumn];
                    if (g1.Columns[1].ToString().Equals("") == false)
                    {
                       
                        
                        // Null grid cells are written as empty strings, so a blank cell never
                        // leaves a null value in the sheet.
                        workbook[oRow, 0].Value = row.Cells[0].Value != null ? row.Cells[0].Value.ToString() : "";
                        workbook[oRow, 1].Value = row.Cells[3].Value != null ? row.Cells[3].Value.ToString() : "";
                        workbook[oRow, 2].Value = row.Cells[8].Value != null ? row.Cells[8].Value.ToString() : "";
                        workbook[oRow, 3].Value = row.Cells[9].Value != null ? row.Cells[9].Value.ToString() : "";
                        workbook[oRow, 4].Value = row.Cells[am].Value != null ? row.Cells[am].Value.ToString() : "";

                        workbook[oRow, 0].Alignment = ExcelLibrary.Alignment.MiddleCenter; 
                        workbook[oRow, 1].Alignment = ExcelLibrary.Alignment.MiddleCenter; 
                        workbook[oRow, 2].Alignment = ExcelLibrary.Alignment.MiddleRight; 
                        workbook[oRow, 3].Alignment = ExcelLibrary.Alignment.MiddleLeft; 
                        workbook[oRow, 4].Alignment = ExcelLibrary.Alignment.MiddleRight; 

                        // A null cell 9 is treated as empty here, as it is just above.
                        if (Convert.ToString(row.Cells[9].Value).Equals("") == false) iRowIndex++;

                        
                    }
                    
                    oRow++;
                }

                
                // The total is placed in row iRowIndex, which starts at ut and moves down one row
                // for each data row that has text in cell 9. For example, three such rows put it
                // three rows below ut.
                workbook[iRowIndex, 3].Value = "Total"; 
                workbook[iRowIndex, 3].Font = f2; 
                workbook[iRowIndex, 3].Alignment = ExcelLibrary.Alignment.MiddleCenter; 

                workbook[iRowIndex, 4].Value = txtTotal.Text; 
                workbook[iRowIndex, 4].Alignment = ExcelLibrary.Alignment.MiddleRight; 

                string currentDateInWords = string.Concat(CModule.systemDate.Day < ut ? "0" + CModule.systemDate.Day.ToString() : CModule.systemDate.Day.ToString(),
                                            CModule.systemDate.Month < ut ? "0" + CModule.systemDate.Month.ToString() : CModule.systemDate.Month.ToString(),
                                            CModule.systemDate.Year.ToString());
                
                string[] colsArray = this.Tag.ToString().Split(':');
                try
                { 
                    // The file is closed before it is opened so that its data is written and the
                    // handle released. The path follows the same folder-plus-Tag naming as the
                    // PDF, with an .xls extension.
                    FileStream ms = new FileStream(mediaDrive + colsArray[0] + ".xls", FileMode.Create);
                    workbook.Save(ms);
                    ms.Close();
                    Process ps = new Process();
                    var sInfo = new ProcessStartInfo(mediaDrive + colsArray[0] + ".xls");
                    ps.StartInfo = sInfo;
                    ps.Start();
                }
                catch (Exception err)
                {

                    excelLocation = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    // Uses the same message logic as the PDF export: a "privilege" error shows
                    // only the drive advice, and anything else shows its message with the folder
                    // and the settings hint.
                    MessageBox.Show(err.ToString().Contains("privilege") ? excelLocation : err.Message.ToString()
                    + " " + mediaDrive
                    + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (Exception err)
            {
                
                // Any other failure, including database reads and the parent-form cast, is shown
                // with the exception message and its Source text.
                string closeExcel = "Error: ";
                closeExcel += err.Message;
                closeExcel += " Line: ";
                closeExcel += err.Source;
                MessageBox.Show(closeExcel, "Error");
            }
        }
		
		        private void cmbMrEntryNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Replaces each typed character with its upper-case form under the current culture
            // before the combo box receives it.
            e.KeyChar = char.Parse(e.KeyChar.ToString().ToUpper());
        }
		
        /// <summary>
        /// Designer components are released only on explicit disposal; the base Form is disposed in
        /// both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
