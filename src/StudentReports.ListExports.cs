/*
 * Builds the student list shown in g1 into a PDF or Excel file, saves it to the folder named by
 * the printingMedia app setting, then starts a process on that file to show it. Header text for
 * both exports comes from companyTable rows read through DbModule.getSingleFieldT. The SMS
 * handlers open modal master dialogs and reload the SMS combo afterwards. The semester handler
 * fills the division combo from the database. The handlers share the cmdR command and the
 * searchActive flag: each query clears and resets cmdR's text and parameters before running it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Globalization;
using System.IO;
using ExcelLibrary;
using iTextSharp.text.pdf;
using iTextSharp.text;

namespace School
{
    public partial class StudentReports : Form
    {
        private void btnPdf_Click(object sender, EventArgs e)
        {
            

                // Filled from the printingMedia app setting and used as a path prefix, so the
                // setting needs its trailing separator for the file to land inside that folder.
                string printMedia = "";
                string defaultFont = "0";
                int sizeOfFont = 0;

               

                string companyName = "";
                string secondLine = "";


                int i = 0;
                string reportCaption = "";

                DataGridViewRow dgv = null;
                #region FONT LIBRARIES
                // A4 page with margins of 50 (left), 50 (right), 50 (top) and 35 (bottom) points.
                iTextSharp.text.Document document = new Document(iTextSharp.text.PageSize.A4, 50, 50, 50, 35);
                iTextSharp.text.Font headFont = iTextSharp.text.FontFactory.GetFont("Courier-Bold", 20, iTextSharp.text.Font.BOLD);
                iTextSharp.text.Font headFont2 = iTextSharp.text.FontFactory.GetFont("Courier-Bold", 0);


                iTextSharp.text.Font headFont3 = iTextSharp.text.FontFactory.GetFont("Courier-Bold", 15, iTextSharp.text.Font.BOLD);
                iTextSharp.text.Font subFont2 = iTextSharp.text.FontFactory.GetFont("Courier-Bold", 10, 0);

                iTextSharp.text.Font subFont3 = iTextSharp.text.FontFactory.GetFont("Courier-Bold", 10, iTextSharp.text.Font.BOLD);

                iTextSharp.text.Font subFont5 = iTextSharp.text.FontFactory.GetFont("Courier-Bold", 12, iTextSharp.text.Font.BOLD);


                iTextSharp.text.Font subFont1 = iTextSharp.text.FontFactory.GetFont("Courier-Bold", 9, 0);

                #endregion
                try
                {
                    // The caption prefers the most specific filter chosen. With division "A",
                    // semester "SEM 3" and batch "B1" it becomes "SEM 3, A DIV [B1]". With no
                    // division it becomes "SEM 3[B1]". With neither it falls back to the generic
                    // students title.
                    reportCaption = "STUDENT DETAILS";

                    if (!cmbDivision.Text.Equals("-Select One-"))
                    {
                        txtCaption.Text = cmbSemester.Text + ", " + cmbDivision.Text + " DIV [" + cmbBatch.Text + "]";
                    }
                    else if (!cmbSemester.Text.Equals("-Select One-"))
                    {
                        txtCaption.Text = cmbSemester.Text + "[" + cmbBatch.Text + "]";
                    }
                    else
                    {
                        txtCaption.Text = "Students Report [" + cmbBatch.Text + "]";
                    }
                    companyName = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='companyName'");
                    secondLine = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='secondLine'");


                    printMedia = ConfigurationManager.AppSettings["printingMedia"];
                    defaultFont = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentBold'");
                    // A non-numeric registry value makes int.Parse throw a FormatException, which
                    // reaches the generic branch of the catch below and is shown as its message.
                    sizeOfFont = int.Parse(DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentSize'"));
                    iTextSharp.text.Font subFont = iTextSharp.text.FontFactory.GetFont("Courier-Bold", sizeOfFont, defaultFont.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL);


                    // FileMode.Create overwrites any earlier StudentReport.pdf. If a viewer still
                    // holds that file, the IOException's text contains "used by another process",
                    // and the catch turns it into the close-the-document prompt.
                    PdfWriter writer = PdfWriter.GetInstance(document, new System.IO.FileStream(printMedia + "StudentReport.pdf", System.IO.FileMode.Create));
                    TwoColumnHeaderFooter PageEventHandler = new TwoColumnHeaderFooter();
                    // The handler is attached before document.Open() so the writer raises its page
                    // events from the first page onward.
                    writer.PageEvent = PageEventHandler;

                    document.Open();





                    #region REPORT CAPTION
                    // Caption block: company name, second line, blank spacer cells, the report
                    // title, then the filter caption built above, all centred and borderless.
                    PdfPTable Htable = new PdfPTable(3);
                    Htable.WidthPercentage = 100;
                    PdfPCell c1 = new PdfPCell();

                    c1 = new PdfPCell(new Phrase(companyName, headFont));
                    c1.BorderWidth = 0;
                    c1.Colspan = 11;
                    c1.HorizontalAlignment = 1;
                    Htable.AddCell(c1);

                    c1 = new PdfPCell(new Phrase(secondLine, subFont3));
                    c1.BorderWidth = 0;
                    c1.Colspan = 11;
                    c1.HorizontalAlignment = 1; //0-left, 1-center, 2-right
                    Htable.AddCell(c1);

                    //ROW 3
                    c1 = new PdfPCell(new Phrase("", headFont));
                    c1.BorderWidth = 0;
                    c1.Colspan = 11;
                    c1.HorizontalAlignment = 1;
                    Htable.AddCell(c1);

                    for (i = 0; i < 2; i++)
                    {
                        c1 = new PdfPCell(new Phrase("", subFont3));
                        c1.BorderWidth = 0;
                        c1.Colspan = 11;
                        c1.Rowspan = 2;
                        c1.HorizontalAlignment = 1; //0-left, 1-center, 2-right
                        Htable.AddCell(c1);
                    }

                    //ROW 4
                    c1 = new PdfPCell(new Phrase(reportCaption, headFont3));
                    c1.BorderWidth = 0;
                    c1.Colspan = 11;
                    c1.HorizontalAlignment = 1; //0-left, 1-center, 2-right
                    Htable.AddCell(c1);

                    c1 = new PdfPCell(new Phrase(txtCaption.Text, subFont2));
                    c1.BorderWidth = 0;
                    c1.Colspan = 11;
                    c1.HorizontalAlignment = 1;
                    Htable.AddCell(c1);


                    for (i = 0; i < 2; i++)
                    {
                        c1 = new PdfPCell(new Phrase("", subFont3));
                        c1.BorderWidth = 0;
                        c1.Colspan = 11;
                        c1.Rowspan = 2;
                        c1.HorizontalAlignment = 1; //0-left, 1-center, 2-right
                        Htable.AddCell(c1);
                    }
                    #endregion




                    // These seven titles line up one-to-one with the seven cells added per grid
                    // row in the loop below.
                    string[] ArrayHeader = {"S#","Admn No", "Name of Student", "Gender", "DOB", "Mobile#", "Class"};

                    PdfPTable tblLoan = new PdfPTable(7);
                    tblLoan.WidthPercentage = 100;

                    // Relative widths summing to 20, so the name column gets 5/20 = 25% of the
                    // page width and the serial column 1/20 = 5%.
                    tblLoan.SetWidths(new float[] {1, 2.5f, 5,2, 3,3,3.5f });

                    tblLoan.SpacingBefore = 4;

                    for (int h = 0; h < 7; h++)
                    {
                        c1 = new PdfPCell(new Phrase(ArrayHeader[h]));
                        c1.BackgroundColor = new BaseColor(204, 204, 204); c1.HorizontalAlignment = 1; tblLoan.AddCell(c1);
                    }
                    
                    i = 1;
                    // Marks the first row as the header, so iTextSharp repeats it at the top of
                    // each page the table spills onto.
                    tblLoan.HeaderRows = 1;


                    // RowCount - 1 leaves out the grid's last row, as the inline note says. Rows
                    // whose cell 1 is empty are skipped rather than printed as blank lines.
                    for (int ci = 0; ci < g1.RowCount - 1; ci++) //without blank
                    {
                        dgv = g1.Rows[ci];
                        if (dgv.Cells[1].Value != null)
                        {
                            // Grid cells 1, 2, 4, 5 and 6, then cn3 and cl3, fill the seven PDF
                            // columns in that order. Alignment 1 centres the text and 0
                            // left-aligns it.
                            c1 = new PdfPCell(new Phrase(dgv.Cells[1].Value.ToString(), subFont2)); c1.HorizontalAlignment = 1; tblLoan.AddCell(c1);
                            c1 = new PdfPCell(new Phrase(dgv.Cells[2].Value.ToString(), subFont2)); c1.HorizontalAlignment = 1; tblLoan.AddCell(c1);
                            c1 = new PdfPCell(new Phrase(dgv.Cells[4].Value.ToString(), subFont2)); c1.HorizontalAlignment = 0; tblLoan.AddCell(c1);
                            c1 = new PdfPCell(new Phrase(dgv.Cells[5].Value.ToString(), subFont2)); c1.HorizontalAlignment = 1; tblLoan.AddCell(c1);
                            c1 = new PdfPCell(new Phrase(dgv.Cells[6].Value.ToString(), subFont2)); c1.HorizontalAlignment = 1; tblLoan.AddCell(c1);
                            c1 = new PdfPCell(new Phrase(dgv.Cells[cn3].Value.ToString(), subFont2)); c1.HorizontalAlignment = 0; tblLoan.AddCell(c1);
                            c1 = new PdfPCell(new Phrase(dgv.Cells[cl3].Value.ToString(), subFont2)); c1.HorizontalAlignment = 0; tblLoan.AddCell(c1);
                            
                        }

                    }

                    // Both tables are added only after every row is built. Close() then finishes
                    // writing the file, which must happen before the file is opened below.
                    document.Add(Htable);
                    document.Add(tblLoan);
                    document.Close();


                    // Starts a process on the saved PDF's path so it is shown once written.
                    System.Diagnostics.Process p = new System.Diagnostics.Process();
                    System.Diagnostics.ProcessStartInfo pi = new System.Diagnostics.ProcessStartInfo(printMedia + "StudentReport.pdf");
                    p.StartInfo = pi;
                    p.Start();
                }
                catch (System.Exception ex)
                {
                    // The exception's full text is matched rather than its type. A locked file
                    // asks the user to close it, and a permission failure points them to changing
                    // the printing folder. Anything else shows the raw message.
                    if (ex.ToString().Contains("used by another process"))
                    {
                        MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (ex.ToString().Contains("required privilege") || ex.ToString().Contains("UnauthorizedAccess"))
                    {
                        MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(ex.Message.ToString());
                    }
                }

            
        }

        private void cmbEvent_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A null Tag throws here, and the empty catch ignores it. Otherwise, when Tag
                // contains "sms", the SMS link handler is reused with a fresh link argument, as
                // though the link had been clicked.
                if (Tag.ToString().Contains("sms"))
                {
                    lnkShowSMS_LinkClicked(sender, new LinkLabelLinkClickedEventArgs(new LinkLabel.Link()));
                }
            }
            catch (Exception)
            {
            }
        }

        private void btnNewSms_Click(object sender, EventArgs e)
        {
            try
            {


                // The dialog is modal, so the reload below runs only after it closes and picks up
                // any SMS entries added in it.
                Master3FieldLocal m = new Master3FieldLocal();
                m.Tag = "smservices;refresh";
                m.ShowDialog();

                //refresh caller
                cmdR.CommandText = "select_sms_all";
                cmdR.Parameters.Clear();
                SqlDataReader dr = cmdR.ExecuteReader();
                // Rebuilds cmbSms3 from the select_sms_all results, then appends the "-Select
                // One-" placeholder last and selects it. Any failure is swallowed silently by the
                // empty catch.
                cmbSms3.Items.Clear();
                while (dr.Read())
                {
                    cmbSms3.Items.Add(dr["sms"].ToString());
                }
                dr.Close();
                cmbSms3.Items.Add("-Select One-");
                cmbSms3.SelectedIndex = cmbSms3.Items.Count - 1;




            }
            catch (Exception)
            {
            }

        }

        private void btnSmsEvent_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the SMS events master modally with a "smsevents;refresh" tag. Nothing is
                // reloaded here afterwards, and errors are ignored.
                Master2FieldLocal m = new Master2FieldLocal();
                m.Tag = "smsevents;refresh";
                m.ShowDialog();
            }
            catch (Exception)
            {
            }
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            int i = 0;
            int j = 0;
            int x = 0;
            int rows = 0;
            int cols = 0;
            string header = "";
            string dfilepath = "";
            string companyName = "";
            string secondLine = "";
            string thirdLine = "";
            string reportCaption = "";
            ExcelLibrary.ExcelDocument workbook = new ExcelLibrary.ExcelDocument();
            DataGridViewRow dgv;
            System.Drawing.Font headFont = new System.Drawing.Font("Verdana", 14, System.Drawing.FontStyle.Bold);
            System.Drawing.Font subFont1 = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
            System.Drawing.Font subFont2 = new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Bold);
            System.Globalization.TextInfo myTI =
              new System.Globalization.CultureInfo("en-us", false).TextInfo;
            // Index of the one grid column whose text is copied unchanged. With 12 grid columns
            // this is column 7; every other column is title-cased below.
            int nameCol = g1.ColumnCount - 5;
            try
            {
                reportCaption = txtCaption.Text;

                companyName = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='companyName'");
                secondLine = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='secondLine'");
                thirdLine = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='thirdLine'");


                dfilepath = ConfigurationManager.AppSettings["printingMedia"];
                // As in the PDF export, the grid's last row is left out of the count.
                rows = g1.RowCount - 1;
                cols = g1.ColumnCount;

                // The cast throws if the parent form is not a MainForm, and the outer catch then
                // reports it.
                workbook.UserName = ((MainForm)ParentForm).statusStrip.Items[0].Text;
                workbook.CodePage = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ANSICodePage;
                #region COL-WIDTH
                workbook.ColumnWidth(0, 40);
                workbook.ColumnWidth(1, 60);
                workbook.ColumnWidth(2, 80);
                workbook.ColumnWidth(3, 200);
                workbook.ColumnWidth(4, 60);
                workbook.ColumnWidth(5, 80);
                workbook.ColumnWidth(6, 80);
                workbook.ColumnWidth(7, 80);
                workbook.ColumnWidth(8, 80);
                workbook.ColumnWidth(9, 200);
                workbook.ColumnWidth(10, 80);
                workbook.ColumnWidth(11, 100);
                workbook.ColumnWidth(12, 150);
                workbook.ColumnWidth(13, 125);
                workbook.ColumnWidth(14, 150);
                workbook.ColumnWidth(15, 125);
                workbook.ColumnWidth(16, 250);
                workbook.ColumnWidth(17, 100);
                workbook.ColumnWidth(18, 100);
                workbook.ColumnWidth(19, 100);
                workbook.ColumnWidth(20, 100);
                #endregion

                // Sheet rows 1 to 5 hold the caption block. Rows 1 and 5 get the larger Verdana
                // font and rows 2 to 4 the 12pt Arial, all dark red and centred across every grid
                // column's width.
                for (i = 1; i <= 5; i++) //reportCaption
                {
                    for (j = 0; j < cols; j++)
                    {
                        if (i == 1 || i == 5)
                        {
                            workbook[i, j].Font = headFont; //size
                        }
                        else
                        {
                            workbook[i, j].Font = subFont1;//size
                        }

                        workbook[i, j].ForeColor = ExcelColor.DarkRed;
                        workbook[i, j].Alignment = Alignment.TopCentered;
                    }
                }

                workbook[1, 2].Value = companyName;
                workbook[2, 2].Value = secondLine;
                workbook[3, 2].Value = thirdLine;
                workbook.WriteCell(4, 2, "");
                // Row 5, column 2 is reset to the 12pt font after the loop above gave it the
                // larger one, so the report caption prints smaller than the company name.
                workbook[5, 2].Font = subFont1;
                workbook.WriteCell(5, 2, reportCaption);

                // Grid column 0 is not exported; grid column j is written to sheet column j - 1,
                // with headers on row 7.
                for (j = 1; j < cols; j++)
                {
                    workbook[7, j - 1].Font = subFont2;
                    workbook[7, j - 1].Value = g1.Columns[j].HeaderText.ToString();
                }
                i = 0;
                // Data starts on sheet row 8, one row below the headers.
                x = 8;
                while (i < rows)
                {
                    dgv = g1.Rows[i];
                    for (j = 1; j < cols; j++)
                    {
                        header = (dgv.Cells[j].Value != null) ? dgv.Cells[j].Value.ToString() : "";

                        // ToTitleCase leaves all-capital words as they are, which is why text is
                        // lowered first. "mAIN ROAD" becomes "main road" and then "Main Road".
                        // Null cells become empty strings.
                        workbook[x, j - 1].Value = (j != nameCol) ? myTI.ToTitleCase(myTI.ToLower(header)) : header;
                    }
                    i++;
                    x++;
                }


                try
                {
                    // Saving and launching have their own catch, so drive errors get drive advice
                    // instead of the generic message. The return ends the handler after that
                    // message.
                    System.IO.FileStream stream = new System.IO.FileStream(dfilepath + "Sales_Report.xls", System.IO.FileMode.Create);
                    workbook.Save(stream);
                    stream.Close();

                    System.Diagnostics.Process p = new System.Diagnostics.Process();
                    System.Diagnostics.ProcessStartInfo pi = new System.Diagnostics.ProcessStartInfo(dfilepath + "Sales_Report.xls");
                    p.StartInfo = pi;
                    p.Start();
                }
                catch (System.Exception ex)
                {
                    header = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    // A message containing "privilege" gets the fixed advice to avoid drive C. Any
                    // other error shows its message with the folder path appended.
                    MessageBox.Show(ex.ToString().Contains("privilege") ? header : ex.Message.ToString() + " " + dfilepath + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }


            }
            catch (Exception ex)
            {

                // Failures from the caption, lookup and fill steps land here, shown with the
                // exception's message and Source.
                string errorMessage = "Error: ";
                errorMessage += ex.Message;
                errorMessage += " Line: ";
                errorMessage += ex.Source;
                MessageBox.Show(errorMessage, "Error");
            }
        }

        private void cmbSemester3_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataReader dr = null;
            int smId = 0;
            string batchName="";
            string course="";
            // searchActive blocks this handler while it is itself setting the batch and course
            // text below. Any call back into it during those assignments returns at this check.
            if (!cmbSemester3.Text.Equals("-Select One-") && !searchActive)
            {
                try
                {
                    // When the semester combo raised the event and a semester maps to one course,
                    // the course, current batch and smId are read in one query. A null smId leaves
                    // it 0, so no divisions load.
                    if (sender == cmbSemester3 && oneto1SemesterToCourse)
                    {

                        cmdR.CommandText = "show_semester_ralatedcourse_and_currentbatch_on_semesterName";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester3.Text;
                        dr = cmdR.ExecuteReader();
                        if (dr.Read())
                        {
                            batchName = dr["batchName"].ToString();
                            course = dr["course"].ToString();
                            smId = dr["smId"] != DBNull.Value ?  int.Parse(dr["smId"].ToString()):0;
                        }
                        dr.Close();

                        // The flag is raised around these assignments so that any handler re-entry
                        // they cause is skipped.
                        searchActive = true;
                        cmbBatch3.Text = batchName;
                        cmbCourse3.Text = course;
                        searchActive = false;
                        
                    }
                    else if (!cmbSemester3.Text.Equals("-Select One-") && !cmbBatch3.Text.Equals("-Select One-") && !cmbCourse3.Text.Equals("-Select One-"))
                    {


                        // Otherwise all three filters must be chosen to look up smId. A missing
                        // row makes ExecuteScalar return null, and the ToString call then throws
                        // into the empty catch.
                        cmdR.CommandText = "select_smId_on_course_batchName_semName";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pCourse", SqlDbType.VarChar).Value = cmbCourse3.Text;
                        cmdR.Parameters.Add("@pBatchName", SqlDbType.VarChar).Value = cmbBatch3.Text;
                        cmdR.Parameters.Add("@pSemName", SqlDbType.VarChar).Value = cmbSemester3.Text;
                        smId = int.Parse(cmdR.ExecuteScalar().ToString());
                    }
                    if (smId > 0)
                    {
                        this.cmbDivision3.Items.Clear();
                        cmdR.CommandText = "select_divisions_all_on_smId";
                        cmdR.Parameters.Clear();
                        // smId is sent as SmallInt, so values beyond 32767 will not fit the
                        // parameter.
                        cmdR.Parameters.Add("@pSmId", SqlDbType.SmallInt).Value = smId;
                        dr = cmdR.ExecuteReader();
                        while (dr.Read())
                        {
                            cmbDivision3.Items.Add(dr["division"].ToString());
                        }
                        dr.Close();
                        // A single division is selected outright. With none, or with several, the
                        // placeholder is appended and selected instead.
                        if (cmbDivision3.Items.Count == 1)
                        {
                            cmbDivision3.SelectedIndex = 0;
                        }
                        else
                        {
                            cmbDivision3.Items.Add("-Select One-");
                            cmbDivision3.Text = "-Select One-";
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose. The base form is
            // disposed in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
