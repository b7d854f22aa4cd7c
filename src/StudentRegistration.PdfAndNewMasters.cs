/*
 * Event handlers for the student registration form. They open master-data and settings dialogs,
 * refill the form's drop-down lists afterwards, compute the shown age from the birth date, and
 * export the filled-in form as a PDF application. The master handlers show a modal dialog first
 * and only then query the database, so the lists pick up whatever the dialog saved. Each returned
 * row carries a table name that decides which combo boxes receive its value. All database work
 * goes through the shared cmdR and cmdW command objects, whose text and parameters each handler
 * resets before use. Every handler except printing swallows exceptions silently.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Data.SqlClient;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace School
{
    public partial class StudentRegistration : Form
    {
        /// <summary>
        /// Any sender other than lnlNewPob opens the dialog in "castes" mode. After it closes, the
        /// per-user temporary master rows are read back and any new places are appended to the
        /// three place lists.
        /// </summary>
        private void lnlNewPob_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The maximum is 200, but the value is set to 25 and then, only after a successful
            // query, to 100, so the bar never appears full before it is hidden.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            SqlDataReader rs = null;
            String ctr = "";
            String fValue = "";

            // New Masters
            try
            {
                // The dialog is modal, so the query below runs only after it closes. An exception
                // from the dialog is discarded and the refresh still runs.
                new Master2FieldFrn() { Tag = sender == lnlNewPob ? "places" : "castes" }.ShowDialog();
            }
            catch (Exception)
            {
            }

            // Filling Based on Masters
            try
            {
                // Parameters.Clear first removes whatever the shared command carried from an
                // earlier call, then the logged-in user's id is passed as a SmallInt.
                cmdR.CommandText = "select_tempMasters";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                rs = cmdR.ExecuteReader();
                while (rs.Read())
                {
                    // ctr is overwritten on every row, so after the loop it holds the tableName of
                    // the last row read, or stays "" when no rows came back.
                    ctr = rs["tableName"].ToString();
                    fValue = rs["fdata"].ToString();
                    // Only "places" rows are used here. The same value goes into both address
                    // place lists and the place-of-birth list, appended to the existing items
                    // without clearing them.
                    if (ctr.Equals("places"))
                    {
                        cmbPlace.Items.Add(fValue);
                        cmbPlace2.Items.Add(fValue);
                        cmbPob.Items.Add(fValue);
                    }
                }
                rs.Close();
                mainPgbar.Value = 100;

                // Because ctr holds only the final row's table name, the caste list is refreshed
                // through the religion-change handler only when the last returned row is a
                // "castes" row.
                if (ctr.Equals("castes"))
                {
                    cmbReligion_SelectedIndexChanged(sender, e);
                }
            }
            catch (Exception)
            {
            }
            // Reached whether or not either block failed, since both catch blocks are empty.
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Opens the Miscellaneous dialog and then sorts the returned temporary master rows by
        /// table name into religions, blood groups, both country lists and categories. Rows with
        /// any other table name are skipped.
        /// </summary>
        private void lnkNewBloodGroup_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            SqlDataReader rs = null;
            String ctr = "";
            String fValue = "";
            // New Masters
            try
            {
                // Modal. Any exception from the dialog is discarded before the reload below.
                new Miscellaneous() { Tag = "NA" }.ShowDialog();
            }
            catch (Exception)
            {
            }

            try
            {
                cmdR.CommandText = "select_tempMasters";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                // Closing this reader below lets the next command on the same connection run.
                rs = cmdR.ExecuteReader();
                while (rs.Read())
                {
                    ctr = rs["tableName"].ToString();
                    fValue = rs["fdata"].ToString();
                    if (ctr.Equals("religions"))
                    {
                        cmbReligion.Items.Add(fValue);
                    }
                    else if (ctr.Equals("bloodGroups"))
                    {
                        cmbBloodGroup.Items.Add(fValue);
                    }
                    else if (ctr.Equals("countries"))
                    {
                        cmbCountry.Items.Add(fValue);
                        // Countries go into both country lists, the same way places fill both
                        // address lists.
                        cmbCountry2.Items.Add(fValue);
                    }
                    else if (ctr.Equals("categories"))
                    {
                        cmbCategory.Items.Add(fValue);
                    }
                }
                rs.Close();
                mainPgbar.Value = 100;
            }
            catch (Exception)
            {
            }
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Opens the batch dialog, then rebuilds the whole batch list from get_parentBatch_all
        /// rather than appending, and restores the text held in cmbBatch.Tag.
        /// </summary>
        private void lnkNewBatch_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SqlDataReader rs = null;
            try
            {
                // The dialog shares a try block with the reload, so if showing it throws, the
                // batch list is left unchanged.
                new Master2FieldLocal { Tag = "parentBatch" }.ShowDialog();
                cmdR.CommandText = "get_parentBatch_all";
                cmdR.Parameters.Clear();
                rs = cmdR.ExecuteReader();
                // The list is cleared only after ExecuteReader succeeds, so a failed query leaves
                // the old items in place.
                cmbBatch.Items.Clear();
                while (rs.Read())
                {
                    cmbBatch.Items.Add(rs["batchName"].ToString());
                }
                rs.Close();
                // The "-Select One-" placeholder is added after the data rows, so it sits at the
                // end of the list. The print code prints this text as blank.
                cmbBatch.Items.Add("-Select One-");
                // A null Tag throws here and is swallowed, leaving the combo text as it was.
                cmbBatch.Text = cmbBatch.Tag.ToString();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Recomputes the age box whenever the birth date changes, measured against
        /// CModule.systemDate rather than the clock.
        /// </summary>
        private void dtpDob_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                TimeSpan tSpan = CModule.systemDate - dtpDob.Value;
                int iDays = tSpan.Days;
                // Whole days are divided by 365 with integer division: 6574 days gives 18 and 364
                // gives 0. A birth date after systemDate gives zero or a negative age; for
                // example, -400 days gives -1, because C# division truncates toward zero.
                txtAge.Text = (iDays / 365).ToString();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds the registration application PDF from the form's current values and opens it.
        /// Failures are reported by matching text in the exception.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                String companyName = "";
                String secondLine = "";
                String thirdLine = "";
                String tPath = "";
                String addr = "";

                // One command fetches all three heading lines, reusing its single @pFEntry
                // parameter and changing only its value between ExecuteScalar calls. A null result
                // from any call throws on ToString and ends printing in the catch.
                cmdR.CommandText = "select_company_entryValue";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar).Value = "companyName";
                companyName = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "secondLine";
                secondLine = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "thirdLine";
                thirdLine = cmdR.ExecuteScalar().ToString();

                // The procedure name changes but the parameter collection is kept, so
                // select_entryValue receives the same @pFEntry parameter, now set to
                // "printingMedia".
                cmdR.CommandText = "select_entryValue";
                cmdR.Parameters[0].Value = "printingMedia";
                // tPath is joined directly to "Doc1.pdf", so the stored value needs its trailing
                // directory separator; for example, "E:\" gives "E:\Doc1.pdf".
                tPath = cmdR.ExecuteScalar().ToString();

                // The title is saved back only when it is non-empty and differs from the string in
                // txtTitle.Tag. Tag is not updated here, so printing again with the same changed
                // title writes it again.
                if (!txtTitle.Tag.ToString().Equals(txtTitle.Text) && !txtTitle.Text.Equals(""))
                {
                    cmdW.CommandText = "update_entryValue";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar).Value = "regnPrintTitle";
                    cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar).Value = txtTitle.Text;
                    cmdW.ExecuteNonQuery();
                }

                // Letter page with margins of 50 left, 50 right, 80 top and 50 bottom points.
                Document doc = new Document(PageSize.LETTER, 50, 50, 80, 50);
                // FileMode.Create overwrites any earlier Doc1.pdf. If that file is still open in a
                // viewer, opening the stream fails and the catch shows the close-document message.
                PdfWriter w = PdfWriter.GetInstance(doc, new FileStream(tPath + "Doc1.pdf", FileMode.Create));
                w.ViewerPreferences = PdfWriter.PageModeUseOutlines;
                TwoColumnHeaderFooter PageEventHandler = new TwoColumnHeaderFooter();
                // The page event object is attached before doc.Open, so it is in place from the
                // first page.
                w.PageEvent = PageEventHandler;
                doc.Open();

                // Every font uses the Courier-Bold face. Only the size and style flag vary, from
                // 20 for the company name down to 9 for the smallest labels.
                Font myFont = FontFactory.GetFont("Courier-Bold", 20, iTextSharp.text.Font.BOLD);
                Font myFont1 = FontFactory.GetFont("Courier-Bold", 15, iTextSharp.text.Font.BOLD);
                Font myFont2 = FontFactory.GetFont("Courier-Bold", 13, iTextSharp.text.Font.BOLD);
                Font myFont3 = FontFactory.GetFont("Courier-Bold", 12, iTextSharp.text.Font.BOLD);
                Font myFont4 = FontFactory.GetFont("Courier-Bold", 10, iTextSharp.text.Font.NORMAL);
                Font myFont5 = FontFactory.GetFont("Courier-Bold", 11, iTextSharp.text.Font.BOLD);
                Font myFont6 = FontFactory.GetFont("Courier-Bold", 9, iTextSharp.text.Font.NORMAL);

                // A single-column heading table of borderless centred rows: company name, two
                // further lines, an empty spacer, the print title and a newline gap.
                PdfPTable tab = new PdfPTable(1);
                tab.WidthPercentage = 100;

                PdfPCell cell = new PdfPCell();
                cell = new PdfPCell(new Phrase(companyName, myFont));
                cell.BorderWidth = 0;
                cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                tab.AddCell(cell);
                cell = new PdfPCell(new Phrase(secondLine, myFont4));
                cell.BorderWidth = 0;
                cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                tab.AddCell(cell);

                cell = new PdfPCell(new Phrase(thirdLine, myFont3));
                cell.BorderWidth = 0;
                cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                tab.AddCell(cell);

                cell = new PdfPCell(new Phrase("", myFont));
                cell.BorderWidth = 0;
                cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                tab.AddCell(cell);

                cell = new PdfPCell(new Phrase(txtTitle.Text, myFont1));
                cell.BorderWidth = 0;
                cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                tab.AddCell(cell);

                cell = new PdfPCell(new Phrase("\n", myFont4));
                cell.BorderWidth = 0;
                tab.AddCell(cell);

                // The form grid has eight columns whose relative widths sum to 15.5. Columns one
                // to six each take about 12.9% of the width, the seventh about 9.7% and the last
                // about 16.1%.
                PdfPTable h = new PdfPTable(8);
                h.WidthPercentage = 100;
                h.SetWidths(new float[] { 2f, 2f, 2f, 2f, 2f, 2f, 1.5f, 2.5f });
                h.SpacingBefore = 4f;

                // PdfPTable fills cells left to right and starts a new row after eight columns, so
                // every printed row's spans must total eight (here 3 + 2 + 2 + 1). Any surplus
                // cell spills into the next row and shifts the layout.
                cell = new PdfPCell(new Phrase("ADHAR NO", myFont4));
                cell.Colspan = 3;
                h.AddCell(cell);

                cell = new PdfPCell(new Phrase(txtSsId.Text, myFont5));
                cell.Colspan = 2;
                h.AddCell(cell);

                cell = new PdfPCell(new Phrase("Year of Study", myFont4));
                cell.Colspan = 2;
                h.AddCell(cell);

                // A placeholder selection prints as blank rather than as "-Select One-". The same
                // test recurs for the combo boxes below.
                cell = new PdfPCell(new Phrase(cmbBatch.Text.Equals("-Select One-") ? "" : cmbBatch.Text, myFont5));
                cell.Colspan = 1;
                h.AddCell(cell);

                cell = new PdfPCell(new Phrase("Name of Applicant\n[in BLOCK LETTERS with Initials after Name]", myFont4));
                cell.Colspan = 3; h.AddCell(cell);

                cell = new PdfPCell(new Phrase(txtStudentName.Text, myFont5));
                cell.Colspan = 4; h.AddCell(cell);

                // The photo box spans five rows in the eighth column. The next four rows therefore
                // supply only seven columns each: admission mode 3 + 1 with UserId 1 + 2, then
                // Password 1 + 2, then 3 + 4 for date of birth and again for place of birth.
                cell = new PdfPCell(new Phrase("[Photo]", myFont4));
                cell.BorderWidthLeft = 0; cell.BorderWidthTop = 0; cell.Rowspan = 5; cell.Colspan = 1;
                cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                h.AddCell(cell);

                cell = new PdfPCell(new Phrase("Admission Mode", myFont4));
                // Both admission cells span two rows, so the Password row only adds its own three
                // columns.
                cell.Rowspan = 2; cell.Colspan = 3; h.AddCell(cell);

                cell = new PdfPCell(new Phrase(cmbAdmnMode.Text, myFont5));
                cell.Rowspan = 2; cell.Colspan = 1; h.AddCell(cell);

                cell = new PdfPCell(new Phrase("UserId", myFont4));
                cell.Colspan = 1; cell.HorizontalAlignment = PdfPCell.ALIGN_RIGHT; h.AddCell(cell);

                cell = new PdfPCell(new Phrase(txtUniUserId.Text, myFont5));
                cell.Colspan = 2; h.AddCell(cell);

                cell = new PdfPCell(new Phrase("Password", myFont4));
                cell.Colspan = 1; cell.HorizontalAlignment = PdfPCell.ALIGN_RIGHT; h.AddCell(cell);

                cell = new PdfPCell(new Phrase(txtUniPwd.Text, myFont5));
                cell.Colspan = 2; h.AddCell(cell);

                cell = new PdfPCell(new Phrase("Date of Birth & Age", myFont4));
                cell.Colspan = 3; h.AddCell(cell);

                cell = new PdfPCell(new Phrase(dtpDob.Text + "  " + txtAge.Text + " Years", myFont5));
                cell.Colspan = 4; h.AddCell(cell);

                cell = new PdfPCell(new Phrase("Place of Birth", myFont4));
                cell.Colspan = 3; h.AddCell(cell);

                cell = new PdfPCell(new Phrase(cmbPob.Text.Equals("-Select One-") ? "" : cmbPob.Text, myFont5));
                cell.Colspan = 4; h.AddCell(cell);

                cell = new PdfPCell(new Phrase("Gender", myFont4));
                cell.Colspan = 3; h.AddCell(cell);

                // Anything other than the male option, including neither option checked, prints as
                // "Female".
                cell = new PdfPCell(new Phrase(optMale.Checked ? "Male" : "Female", myFont5));
                cell.Colspan = 1; h.AddCell(cell);

                cell = new PdfPCell(new Phrase("Bloodgroup", myFont6));
                cell.Colspan = 1; h.AddCell(cell);

                cell = new PdfPCell(new Phrase(cmbBloodGroup.Text.Equals("-Select One-") ? "" : cmbBloodGroup.Text, myFont6));
                cell.Colspan = 1; h.AddCell(cell);

                // This row's 3 + 1 + 1 + 1 + 2 fills all eight columns because the photo span has
                // ended.
                cell = new PdfPCell(new Phrase("Signature of the Candidate", myFont6));
                cell.Colspan = 2; h.AddCell(cell);

                cell = new PdfPCell(new Phrase("ADDRESS FOR COMMUNICATION", myFont2)); //Chapter no - 1
                cell.Colspan = 8; h.AddCell(cell);

                cell = new PdfPCell(new Phrase("Permanent Address [as in SSLC Book]", myFont5));
                cell.Colspan = 4; h.AddCell(cell);

                cell = new PdfPCell(new Phrase("Name of Father", myFont4));
                cell.Colspan = 2; h.AddCell(cell);

                cell = new PdfPCell(new Phrase(txtFatherName.Text, myFont5));
                cell.Colspan = 2; h.AddCell(cell);

                // The permanent address is the free text followed by place, taluk, district and
                // state, each with its prefix only when a real value is chosen; no PIN is added.
                // For example, "12 Main Rd" with place "Town" and the other lists on the
                // placeholder gives "12 Main Rd,Town".
                addr = txtAddress.Text
                    + (cmbPlace.Text.Equals("-Select One-") ? "" : "," + cmbPlace.Text)
                    + (cmbTaluk.Text.Equals("-Select One-") ? "" : ",Taluk:" + cmbTaluk.Text)
                    + (cmbCity.Text.Equals("-Select One-") ? "" : ",Dist:" + cmbCity.Text)
                    + (cmbState3.Text.Equals("-Select One-") ? "" : "," + cmbState3.Text);
                // This cell spans three rows by four columns, so the next three rows (mother's
                // name, religion, caste) each add only 2 + 2 in the right half.
                cell = new PdfPCell(new Phrase(addr, myFont4));
                cell.Rowspan = 3;
                cell.Colspan = 4;
                h.AddCell(cell);

                cell = new PdfPCell(new Phrase("Name of Mother", myFont4));
                cell.Colspan = 2; h.AddCell(cell);

                cell = new PdfPCell(new Phrase(txtMotherName.Text, myFont5));
                cell.Colspan = 2; h.AddCell(cell);

                cell = new PdfPCell(new Phrase("Religion", myFont4));
                cell.Colspan = 2; h.AddCell(cell);

                cell = new PdfPCell(new Phrase(cmbReligion.Text.Equals("-Select One-") ? "" : cmbReligion.Text, myFont5));
                cell.Colspan = 2; h.AddCell(cell);

                cell = new PdfPCell(new Phrase("Caste", myFont4));
                cell.Colspan = 2; h.AddCell(cell);

                cell = new PdfPCell(new Phrase(cmbCaste.Text.Equals("-Select One-") ? "" : cmbCaste.Text, myFont5));
                cell.Colspan = 2; h.AddCell(cell);

                cell = new PdfPCell(new Phrase("Communication Address [Present Address]", myFont5));
                cell.Colspan = 4; h.AddCell(cell);

                cell = new PdfPCell(new Phrase("Category", myFont4));
                cell.Colspan = 2; h.AddCell(cell);

                cell = new PdfPCell(new Phrase(cmbCategory.Text.Equals("-Select One-") ? "" : cmbCategory.Text, myFont5));
                cell.Colspan = 2; h.AddCell(cell);

                // Same pattern for the communication address, except that ", PIN-" and txtPin2 are
                // always appended, even when the PIN box is empty.
                addr = txtAddress2.Text
                    + (cmbPlace2.Text.Equals("-Select One-") ? "" : "," + cmbPlace2.Text)
                    + (cmbTaluk2.Text.Equals("-Select One-") ? "" : ",Taluk:" + cmbTaluk2.Text)
                    + (cmbCity2.Text.Equals("-Select One-") ? "" : ",Dist:" + cmbCity2.Text)
                    + (cmbState32.Text.Equals("-Select One-") ? "" : "," + cmbState32.Text) + ", PIN-" + txtPin2.Text;
                // Another three-row, four-column block, paired with mother tongue, state and
                // country on the right.
                cell = new PdfPCell(new Phrase(addr, myFont4));
                cell.Rowspan = 3;
                cell.Colspan = 4;
                h.AddCell(cell);

                cell = new PdfPCell(new Phrase("Mother Toungue", myFont4));
                cell.Colspan = 2; h.AddCell(cell);

                // The mother tongue value cell is always printed empty.
                cell = new PdfPCell(new Phrase("", myFont5));
                cell.Colspan = 2; h.AddCell(cell);

                cell = new PdfPCell(new Phrase("State", myFont4));
                cell.Colspan = 2; h.AddCell(cell);

                // State and country here come from the communication-address lists, cmbState32 and
                // cmbCountry2.
                cell = new PdfPCell(new Phrase(cmbState32.Text.Equals("-Select One-") ? "" : cmbState32.Text, myFont5));
                cell.Colspan = 2; h.AddCell(cell);

                cell = new PdfPCell(new Phrase("Country", myFont4));
                cell.Colspan = 2; h.AddCell(cell);

                cell = new PdfPCell(new Phrase(cmbCountry2.Text.Equals("-Select One-") ? "" : cmbCountry2.Text, myFont5));
                cell.Colspan = 2; h.AddCell(cell);

                // The address span has ended, so rows fill all eight columns again: 3 + 2 + 1 + 2.
                cell = new PdfPCell(new Phrase("Taluk", myFont4));
                cell.Colspan = 3; h.AddCell(cell);

                cell = new PdfPCell(new Phrase(cmbTaluk2.Text.Equals("-Select One-") ? "" : cmbTaluk2.Text, myFont5));
                cell.Colspan = 2; h.AddCell(cell);

                cell = new PdfPCell(new Phrase("District", myFont4));
                cell.Colspan = 1; h.AddCell(cell);

                cell = new PdfPCell(new Phrase(cmbCity2.Text.Equals("-Select One-") ? "" : cmbCity2.Text, myFont5));
                cell.Colspan = 2; h.AddCell(cell);

                cell = new PdfPCell(new Phrase("PIN Code", myFont4));
                cell.Colspan = 3; h.AddCell(cell);

                cell = new PdfPCell(new Phrase(txtPin2.Text, myFont5));
                cell.Colspan = 2; h.AddCell(cell);

                cell = new PdfPCell(new Phrase("Ph/Mobile", myFont4));
                cell.Colspan = 1; h.AddCell(cell);

                cell = new PdfPCell(new Phrase(txtMobile.Text, myFont5));
                cell.Colspan = 2; h.AddCell(cell);

                cell = new PdfPCell(new Phrase("COURSE DETAILS", myFont2)); //Chapter #2
                cell.Colspan = 8; h.AddCell(cell);

                cell = new PdfPCell(new Phrase("Course Opted", myFont4));
                cell.Colspan = 3; h.AddCell(cell);


                // The branch suffix is built first. With a semester chosen the cell shows
                // "semester - branch", with nothing after the dash when the branch is on the
                // placeholder. With the semester on the placeholder the whole cell is blank,
                // branch included, because the conditional covers the whole concatenation.
                addr = " - " + (cmbBranch.Text.Equals("-Select One-") ? "" : cmbBranch.Text);
                cell = new PdfPCell(new Phrase(cmbSemester.Text.Equals("-Select One-") ? "" : cmbSemester.Text + addr, myFont5));
                cell.Colspan = 5; h.AddCell(cell);

                cell = new PdfPCell(new Phrase("Second Language", myFont4));
                cell.Colspan = 3; h.AddCell(cell);

                cell = new PdfPCell(new Phrase(cmb2ndLanguage.Text.Equals("-Select One-") ? "" : cmb2ndLanguage.Text, myFont5));
                cell.Colspan = 5; h.AddCell(cell);

                // Two rows tall, matching the two subject lines that follow at five columns each.
                cell = new PdfPCell(new Phrase("Subsidiary Subjects\n[for Degree Course only]", myFont4));
                cell.Rowspan = 2; cell.Colspan = 3; h.AddCell(cell);

                cell = new PdfPCell(new Phrase("1. " + (cmbSubject.Text.Equals("-Select One-") ? "" : cmbSubject.Text), myFont5));
                cell.Colspan = 5; h.AddCell(cell);

                cell = new PdfPCell(new Phrase("2. " + (cmbSubject2.Text.Equals("-Select One-") ? "" : cmbSubject2.Text), myFont5));
                cell.Colspan = 5; h.AddCell(cell);

                cell = new PdfPCell(new Phrase("Details of Previous Education Details", myFont2));
                cell.Colspan = 8; h.AddCell(cell);

                cell = new PdfPCell(new Phrase("Name of Institution", myFont4));
                cell.Colspan = 2; h.AddCell(cell);

                cell = new PdfPCell(new Phrase(cmbInstitution.Text.Equals("-Select One-") ? "" : cmbInstitution.Text, myFont5));
                cell.Colspan = 6; h.AddCell(cell);

                cell = new PdfPCell(new Phrase("Scheme of Study", myFont4));
                cell.Colspan = 4; h.AddCell(cell);

                // Scheme of study is read from cmbAdmnMode5.
                cell = new PdfPCell(new Phrase(cmbAdmnMode5.Text.Equals("-Select One-") ? "" : cmbAdmnMode5.Text, myFont5));
                cell.Colspan = 4; h.AddCell(cell);

                cell = new PdfPCell(new Phrase("Qualified Exam with Group [if any]", myFont4));
                cell.Colspan = 4; h.AddCell(cell);

                addr = " " + (cmbSubject5.Text.Equals("-Select One-") ? "" : cmbSubject5.Text);
                // Same precedence as the course cell: the qualification plus a space and the
                // group, or blank when no qualification is chosen.
                cell = new PdfPCell(new Phrase(cmbQlfn.Text.Equals("-Select One-") ? "" : cmbQlfn.Text + addr, myFont5));
                cell.Colspan = 4; h.AddCell(cell);

                cell = new PdfPCell(new Phrase("Register No. of Qualified Exam", myFont4));
                cell.Colspan = 4; h.AddCell(cell);

                cell = new PdfPCell(new Phrase(txtRegnNo.Text, myFont5));
                cell.Colspan = 4; h.AddCell(cell);

                cell = new PdfPCell(new Phrase("Month & Year of Passing", myFont4));
                cell.Colspan = 4; h.AddCell(cell);

                // Month and year are joined with "/" with no placeholder check.
                cell = new PdfPCell(new Phrase(cmbMonth.Text + "/" + cmbYear.Text, myFont5));
                cell.Colspan = 4; h.AddCell(cell);

                cell = new PdfPCell(new Phrase("TC No", myFont4));
                cell.Colspan = 2; h.AddCell(cell);

                cell = new PdfPCell(new Phrase(txtTcNo.Text, myFont5));
                cell.Colspan = 2; h.AddCell(cell);

                cell = new PdfPCell(new Phrase("TC Date", myFont4));
                cell.Colspan = 2; h.AddCell(cell);

                cell = new PdfPCell(new Phrase(dtpTcDate.Text, myFont5));
                cell.Colspan = 2; h.AddCell(cell);

                // A centred section heading. The rows after it are 3 + 2 + 2 + 1, then two rows of
                // 3 + 5 with empty value cells.
                cell = new PdfPCell(new Phrase("For Office Use Only", myFont2));
                cell.Colspan = 8; cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER; h.AddCell(cell);

                cell = new PdfPCell(new Phrase("Date of Application", myFont4));
                cell.Colspan = 3; h.AddCell(cell);

                cell = new PdfPCell(new Phrase(dtpRegDate.Text, myFont5));
                cell.Colspan = 2; h.AddCell(cell);

                cell = new PdfPCell(new Phrase("Reg/Admn No", myFont4));
                cell.Colspan = 2; h.AddCell(cell);

                cell = new PdfPCell(new Phrase(txtUsrNo.Text, myFont5));
                cell.Colspan = 1; h.AddCell(cell);

                cell = new PdfPCell(new Phrase("Received & Checked by", myFont4));
                cell.Colspan = 3; h.AddCell(cell);

                cell = new PdfPCell(new Phrase("", myFont4));
                cell.Colspan = 5; h.AddCell(cell);

                cell = new PdfPCell(new Phrase("Remarks", myFont4));
                cell.Colspan = 3; h.AddCell(cell);

                cell = new PdfPCell(new Phrase("", myFont4));
                cell.Colspan = 5; h.AddCell(cell);

                // The tables are added only after every cell is in place. Close writes the file
                // out, and it must finish before the file is started below.
                doc.Add(tab);
                doc.Add(h);
                doc.Close();

                System.Diagnostics.Process p = new System.Diagnostics.Process();
                // The finished PDF path is handed to Process.Start, so the file opens outside this
                // form.
                System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo(tPath + "Doc1.pdf");
                p.StartInfo = psi;
                p.Start();
            }
            catch (Exception ex)
            {
                // Errors are sorted by text in the full exception string, which includes the
                // exception type name. A file lock asks the user to close the open document, an
                // access denial suggests another printing-media folder, and anything else shows
                // the raw message.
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

        /// <summary>
        /// Opens the settings dialog tagged "place". Nothing on this form is reloaded afterwards,
        /// and any exception is ignored.
        /// </summary>
        private void btnDefaultStateEtc_Click(object sender, EventArgs e)
        {
            try
            {
                new SchoolSettings { Tag = "place" }.ShowDialog();
            }
            catch (Exception)
            {
            }
        }
    }
}
