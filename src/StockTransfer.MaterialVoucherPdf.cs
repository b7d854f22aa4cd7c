/*
 * Builds a material issue or receipt voucher as a PDF for the entry in cmbMrEntryNo and opens it
 * when the print button is clicked. The handler first saves the two spacer line counts, reads the
 * request master and work order details, and may store receiver details, all through cmdW and
 * cmdR. Any failure there ends the click before a file is touched. It then reads company, font and
 * output settings and writes MaterialIssue.pdf into the configured printing folder with
 * iTextSharp. The file stacks a header table, a signature table, the item table and a revision
 * table, then is launched. Form state (Tag, check boxes, text boxes) picks the labels and which
 * rows print.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Configuration;
using System.Data.SqlClient;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace School
{
    public partial class StockTransfer : Form
    {
        private void btnPrintPdf_Click(object sender, EventArgs e)
        {
            // c is the colspan used for rows meant to span the full width; x and y are loop
            // counters that are reused across several tables further down.
            int i, x = 0, y = 0, c = 6;
            DataGridViewRow row;
            string orgName = "", secondLine = "";
            string Outputfile = "", messageLogistic = "", titleName = txtHeading.Text, currency = "0", printHeaderOrFooter = "0";
            // The en-us TextInfo title-cases names read from the database after lowering them, so
            // "STORE KEEPER" becomes "Store Keeper" whatever casing was stored.
            TextInfo cultureInfo = new CultureInfo("en-us", false).TextInfo;
            string employeeName = "", apvdBy = "", finalApprovedBy = "";
            string company = "";
            SqlDataReader dr = null;
            // issuedTo starts as "0" so the SmallInt location parameter still has a numeric string
            // when no master row sets it.
            string projectId = "", issuedTo = "0", locationLable2 = "", issueType = "", createdBy = "", mrDate = "", status = "";
            string workOrderId = "", tMaterialType = "";
            string exchangeId = "", Cabinet = "";
            // Any exception in this first block is shown and the PDF is not printed.
            try
            {
                // The checked types are joined with commas in a fixed order, so Copper and Fibre
                // give "Copper,Fibre", while Fibre alone gives ",Fibre". The result is both stored
                // and printed.
                if (chkCopper.Checked)
                    tMaterialType += "Copper";
                if (chkFibre.Checked)
                    tMaterialType += ",Fibre";
                if (chkOther.Checked)
                    tMaterialType += ",Other";

                #region update Entry Value
                // The two spacer counts are saved before anything else. They therefore persist
                // even when a later read fails, and txtLines1 and txtLines2 are parsed again later
                // as row counts.
                cmdW.CommandText = "update_entryValue";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar, 50); cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar, 40);
                // The same two parameters are reused for the second save; only their values change
                // between the two ExecuteNonQuery calls.
                cmdW.Parameters[0].Value = "mRequstPdflinesFdelivery2RevDate"; cmdW.Parameters[1].Value = txtLines2.Text;
                cmdW.ExecuteNonQuery();

                cmdW.Parameters[0].Value = "mRequestPdflinesprodList2delivery"; cmdW.Parameters[1].Value = txtLines1.Text;
                cmdW.ExecuteNonQuery();
                #endregion

                #region Read Master Details on Entry No
                // When materialIssueOnRequestOnly is false the master is not read, so status,
                // projectId, names and dates all stay empty strings.
                if (materialIssueOnRequestOnly)
                {
                    cmdR.CommandText = "select_woMaterialRequestMaster_on_entryNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = cmbMrEntryNo.Text;
                    dr = cmdR.ExecuteReader();
                    // If no master row matches the entry number, every field keeps its default and
                    // the PDF prints with blank names and dates.
                    if (dr.Read())
                    {
                        status = dr["fstatus"].ToString();
                        // A status containing Issued or Received takes the warehouse as the
                        // target. Tag decides MI for an issue screen and MU otherwise; any other
                        // status uses the source and location with type MQ.
                        if (status.Contains("Issued") || status.Contains("Received"))
                        {
                            issuedTo = dr["wareHouseId"].ToString();
                            issueType = Tag.ToString().Contains("issue") ? "MI" : "MU";
                        }
                        else
                        {
                            projectId = dr["srcId"].ToString();
                            issuedTo = dr["locationId"].ToString();
                            issueType = "MQ";
                        }
                        // Both names go through ToLower then ToTitleCase, because ToTitleCase
                        // leaves words that are entirely upper case unchanged.
                        employeeName = cultureInfo.ToTitleCase(cultureInfo.ToLower(dr["Employee"].ToString()));
                        apvdBy = cultureInfo.ToTitleCase(cultureInfo.ToLower(dr["apvdEmployee"].ToString()));
                        // createdBy holds fdate and mrDate holds apvdDate. These print later as
                        // the preparer's and the approver's dates in the signature table.
                        createdBy = dr["fdate"].ToString();
                        mrDate = dr["apvdDate"].ToString();
                    }
                    // The reader is closed before the next command runs on cmdR; a second
                    // ExecuteReader would fail while this one is open.
                    dr.Close();
                }

                // Only an exact "Issued" status replaces projectId with the srcId from
                // materialIssueMaster. Single quotes in the entry number are doubled so the text
                // stays one SQL string literal.
                if (status.Equals("Issued")) projectId = DbModule.getSingleFieldT("materialIssueMaster", "srcId", "entryNo='" + cmbMrEntryNo.Text.Replace("'", "''") + "'");

                if (materialReceivedByEmployee)
                {
                    cmdW.CommandText = "add_edit_MaterialRecieptDetails";
                    cmdW.Parameters.Clear();
                    // projectId and issuedTo are strings. With no project id (status Received, or
                    // issuing not tied to a request) there is no record to key, so none is written.
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = projectId;
                    // The string values are converted to Int and SmallInt when the command
                    // executes; non-numeric text throws and is reported by the catch below.
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = issuedTo;
                    // Empty receiver, representative and Iqama boxes are stored as "NA". The PDF,
                    // however, prints the raw text box values, so blanks stay blank there.
                    cmdW.Parameters.Add("@pRecievedBy", SqlDbType.VarChar).Value = txtRecievedName.Text.Equals("") ? "NA" : txtRecievedName.Text;
                    cmdW.Parameters.Add("@pReprecentative", SqlDbType.VarChar).Value = txtRep.Text.Equals("") ? "NA" : txtRep.Text;
                    cmdW.Parameters.Add("@pIqama", SqlDbType.VarChar).Value = txtIquama.Text.Equals("") ? "NA" : txtIquama.Text;
                    cmdW.Parameters.Add("@pPageType", SqlDbType.VarChar).Value = issueType;
                    cmdW.Parameters.Add("@pMaterialType", SqlDbType.VarChar).Value = tMaterialType;
                    if (!projectId.Equals("")) cmdW.ExecuteNonQuery();

                    // Work order details are read only when materialReceivedByEmployee is set;
                    // otherwise the P.O., exchange and cabinet fields print empty.
                    cmdR.CommandText = "get_workorder_details_on_entryNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = cmbMrEntryNo.Text;
                    dr = cmdR.ExecuteReader();
                    if (dr.Read())
                    {
                        workOrderId = dr["project"].ToString();
                        Cabinet = dr["cabinet"].ToString();
                        exchangeId = dr["exchange"].ToString();
                    }
                    dr.Close();
                }
                #endregion
            }
            catch (Exception exDb)
            {
                // Returning here means a failed database step never produces a PDF or a file.
                MessageBox.Show(exDb.Message.ToString());
                return;
            }

            locationLable2 += (locationLable2.Equals("") ? "" : " [" + locationLable2 + "]");

            // A4 page with margins of 50 points on the left, right and top and 35 at the bottom.
            Document document = new Document(PageSize.A4, 50, 50, 50, 35);
            FileStream fs = null;
            iTextSharp.text.Font fontHeader = FontFactory.GetFont("Courier-Bold", 20, iTextSharp.text.Font.BOLD);
            FontFactory.GetFont("Courier-Bold", 0);
            iTextSharp.text.Font fontTitle = FontFactory.GetFont("Courier-Bold", 15, iTextSharp.text.Font.BOLD);
            FontFactory.GetFont("Courier-Bold", 10, iTextSharp.text.Font.NORMAL);
            iTextSharp.text.Font fontSteelHeader = FontFactory.GetFont("Courier-Bold", 10, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font fontPHeader = FontFactory.GetFont("Courier-Bold", 12, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font fontTerms = FontFactory.GetFont("Courier-Bold", 8, iTextSharp.text.Font.NORMAL);
            try
            {
                #region Today Sting
                orgName = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='companyName'");
                secondLine = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='secondLine'");
                Outputfile = ConfigurationManager.AppSettings["printingMedia"];
                // printHeaderOrFooter holds the reportContentBold flag ("1" means bold item rows),
                // and currency holds reportContentSize, which is used as a font size below.
                printHeaderOrFooter = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentBold'");
                currency = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentSize'");
                // The login location id is concatenated straight into the condition, so the
                // company name printed is that of the current location.
                company = DbModule.getSingleFieldT("locationmaster", "location", "locationId=" + DbModule.loginLocationId);
                #endregion

                // With a reportContentSize of "9", item rows use size 9, bold or normal per the
                // flag, and the other data cells use size 8. Non-numeric text throws
                // FormatException and is caught below.
                var fontColumDataBold = FontFactory.GetFont("Courier-Bold", int.Parse(currency), printHeaderOrFooter.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL);
                var fontColumData = FontFactory.GetFont("Courier-Bold", int.Parse(currency) - 1, iTextSharp.text.Font.NORMAL);
                iTextSharp.text.pdf.PdfWriter writer;
                try
                {
                    // The configured folder is prefixed directly, so it must end with a path
                    // separator. If the AppSettings entry is missing, the null concatenates as
                    // empty and the file lands in the working directory.
                    fs = new FileStream(Outputfile + "MaterialIssue.pdf", FileMode.Create);
                    writer = iTextSharp.text.pdf.PdfWriter.GetInstance(document, fs);
                    var ev = new TwoColumnHeaderFooter();
                    // The page event is attached before Open so it applies from the first page.
                    writer.PageEvent = ev;
                    document.Open();
                }
                catch (Exception ec)
                {
                    messageLogistic = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    // Errors whose text mentions privilege get the advice to change drive; any
                    // other error shows its message along with the folder that was tried.
                    MessageBox.Show(ec.ToString().Contains("privilege") ? messageLogistic : ec.Message.ToString() + " " + Outputfile + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                PdfPTable table = new PdfPTable(5);
                table.WidthPercentage = 100;

                PdfPCell cell = new PdfPCell();
                string imagepath = Application.StartupPath + "\\Images\\LOGO100x60.jpg";
                // A missing logo file throws here, which the outer catch reports; the same file is
                // loaded again later for the signature cell.
                System.Drawing.Image image2 = System.Drawing.Image.FromFile(imagepath);
                var logo = iTextSharp.text.Image.GetInstance(image2, System.Drawing.Imaging.ImageFormat.Jpeg);
                //1st Column Image cell
                if (DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='showCustomerLogo'").Equals("1"))
                {
                    // The logo is added only when showCustomerLogo is "1" and spans 5 rows beside
                    // the heading lines; otherwise the heading cells start at the left edge.
                    logo.ScaleAbsolute(100f, 61f);

                    logo.Border = bih; logo.BorderColor = iTextSharp.text.BaseColor.BLACK; logo.BorderWidth = 1f;
                    cell = new PdfPCell(logo);
                    cell.Rowspan = 5;
                    table.AddCell(cell);
                }

                cell = new PdfPCell(new Phrase(orgName, fontHeader));
                cell.BorderWidth = 0; cell.Colspan = c - 1; cell.HorizontalAlignment = 1; table.AddCell(cell);

                cell = new PdfPCell(new Phrase(secondLine, fontSteelHeader));
                cell.BorderWidth = 0; cell.Colspan = c - 1; cell.HorizontalAlignment = 1; table.AddCell(cell);

                cell = new PdfPCell(new Phrase("", fontSteelHeader));
                cell.BorderWidth = 0; cell.Colspan = c - 1; cell.Rowspan = 2; cell.HorizontalAlignment = 1; table.AddCell(cell);


                cell = new PdfPCell(new Phrase(titleName, fontTitle));
                cell.BorderWidth = 0; cell.Colspan = c - 1; cell.HorizontalAlignment = 1; table.AddCell(cell);

                for (i = 0; i < 4; i++)
                {
                    cell = new PdfPCell(new Phrase("", fontSteelHeader));
                    cell.BorderWidth = 0; cell.Colspan = c; cell.Rowspan = 2; cell.HorizontalAlignment = 1; table.AddCell(cell);
                }
                //Row 5 cells

                cell = new PdfPCell(new Phrase("Req/Apvl. Ref#: " + cmbMrEntryNo.Text + "-" + dtpDate.Text.Replace("-", "/"), fontPHeader));
                // The reference combines the entry number with the date, with dashes turned into
                // slashes.
                cell.BorderWidth = 0; cell.Colspan = 3; cell.HorizontalAlignment = 0; table.AddCell(cell);

                cell = new PdfPCell(new Phrase("", fontPHeader));
                cell.BorderWidth = 0; cell.Colspan = 2; cell.HorizontalAlignment = 2; table.AddCell(cell);

                cell = new PdfPCell(new Phrase("", fontSteelHeader));
                cell.BorderWidth = 0; cell.Colspan = c; cell.Rowspan = 2; cell.HorizontalAlignment = 1; table.AddCell(cell);

                cell.Colspan = c; cell.HorizontalAlignment = 0; table.AddCell(cell);
                cell.Colspan = c; cell.HorizontalAlignment = 0; table.AddCell(cell);
                cell = new PdfPCell(new Phrase("", fontSteelHeader));
                cell.BorderWidth = 0; cell.Colspan = c; cell.Rowspan = 2; cell.HorizontalAlignment = 1; table.AddCell(cell);

                // Tag containing "issue" labels the selected location or team as receiver and this
                // company as sender; otherwise the roles are swapped.
                if (Tag.ToString().Contains("issue"))
                {
                    cell = new PdfPCell(new Phrase("Issued To: " + cmbLocationOrTeam.Text, fontColumData));
                    cell.BorderWidth = 1; cell.Colspan = 3; cell.HorizontalAlignment = 0; table.AddCell(cell);

                    cell = new PdfPCell(new Phrase("Received From: " + company, fontColumData));
                    cell.BorderWidth = 1; cell.Colspan = 3; cell.HorizontalAlignment = 0; table.AddCell(cell);
                }
                else
                {
                    cell = new PdfPCell(new Phrase("Received By: " + company, fontColumData));
                    cell.BorderWidth = 1; cell.Colspan = 3; cell.HorizontalAlignment = 0; table.AddCell(cell);
                    cell = new PdfPCell(new Phrase("Received From: " + cmbLocationOrTeam.Text, fontColumData));
                    cell.BorderWidth = 1; cell.Colspan = 3; cell.HorizontalAlignment = 0; table.AddCell(cell);
                }

                cell = new PdfPCell(new Phrase("Date: " + dtpDate.Text, fontColumData));
                cell.BorderWidth = 1;
                cell.Colspan = 3; cell.HorizontalAlignment = 0; table.AddCell(cell);
                cell = new PdfPCell(new Phrase("Type of Material: " + tMaterialType, fontColumData));
                cell.BorderWidth = 1;
                cell.Colspan = 3; cell.HorizontalAlignment = 0; table.AddCell(cell);
                cell = new PdfPCell(new Phrase("", fontSteelHeader));
                cell.BorderWidth = 0; cell.Colspan = c; cell.Rowspan = 2; cell.HorizontalAlignment = 1; table.AddCell(cell);


                //Row 6 cells
                cell = new PdfPCell(new Phrase("P.O.No: " + workOrderId, fontColumData));
                cell.BorderWidth = 1;
                cell.Colspan = c; cell.HorizontalAlignment = 0; table.AddCell(cell);
                // Only the text before the first slash is printed as the job number, so "1234/7"
                // gives "1234"; text without a slash prints whole.
                string[] sWorkOrder = cmbMrEntryNo.Text.Split('/');
                cell = new PdfPCell(new Phrase("Job Number(s): " + sWorkOrder[0], fontColumData));
                cell.BorderWidth = 1;
                cell.Colspan = 3; cell.HorizontalAlignment = 0; table.AddCell(cell);
                cell = new PdfPCell(new Phrase("EXCH:/CAB:/Site ID: " + exchangeId + "/" + Cabinet, fontColumData));
                cell.BorderWidth = 1;
                cell.Colspan = 3; cell.HorizontalAlignment = 0; table.AddCell(cell);

                for (i = 0; i < 4; i++)
                {
                    cell = new PdfPCell(new Phrase("", fontSteelHeader));
                    cell.BorderWidth = 0; cell.Colspan = 5; cell.Rowspan = 2; cell.HorizontalAlignment = 1; table.AddCell(cell);
                }
                string subject = "";
                PdfPTable tableMIF = new PdfPTable(4);
                tableMIF.WidthPercentage = 100;
                // Relative widths of 3 : 4.75 : 3 : 5 give each label column about 19% and each
                // value column about 30% to 32% of the width.
                tableMIF.SetWidths(new float[] { 3f, 4.75f, 3f, 5f });
                tableMIF.SpacingBefore = 2f;

                string[] headerA = { "PREPARED BY", " APPROVALS" };
                for (x = 0; x < 2; x++)
                {
                    // The two header cells each span two columns, so the preparer and approver
                    // columns sit side by side in the 4-column table.
                    cell = new PdfPCell(new Phrase(headerA[x]));
                    cell.Colspan = 2; cell.BackgroundColor = new BaseColor(204, 204, 204); cell.HorizontalAlignment = 1; tableMIF.AddCell(cell);
                }
                cell = new PdfPCell(new Phrase("Name: ", fontColumData)); cell.HorizontalAlignment = 0; tableMIF.AddCell(cell);
                cell = new PdfPCell(new Phrase(employeeName, fontColumData)); cell.HorizontalAlignment = 0; tableMIF.AddCell(cell);
                cell = new PdfPCell(new Phrase("Name:", fontColumData)); cell.HorizontalAlignment = 0; tableMIF.AddCell(cell);
                cell = new PdfPCell(new Phrase(apvdBy, fontColumData)); cell.HorizontalAlignment = 0; tableMIF.AddCell(cell);
                cell = new PdfPCell(new Phrase("Signature:", fontColumData)); cell.HorizontalAlignment = 0; tableMIF.AddCell(cell);

                imagepath = Application.StartupPath + "\\Images\\LOGO100x60.jpg";
                image2 = System.Drawing.Image.FromFile(imagepath);
                logo = iTextSharp.text.Image.GetInstance(image2, System.Drawing.Imaging.ImageFormat.Jpeg);
                // This small copy of the logo fills the final approval signature cell.
                logo.ScaleAbsolute(30f, 20f);

                cell = new PdfPCell(new Phrase("", fontColumData)); cell.HorizontalAlignment = 1; tableMIF.AddCell(cell);
                cell = new PdfPCell(new Phrase("Signature:", fontColumData)); cell.HorizontalAlignment = 0; tableMIF.AddCell(cell);
                cell = new PdfPCell(new Phrase("", fontColumData)); cell.HorizontalAlignment = 1; tableMIF.AddCell(cell);
                cell = new PdfPCell(new Phrase("Date:", fontColumData)); cell.HorizontalAlignment = 0; tableMIF.AddCell(cell);

                cell = new PdfPCell(new Phrase(createdBy, fontColumData)); cell.HorizontalAlignment = 0; tableMIF.AddCell(cell);
                cell = new PdfPCell(new Phrase("Date:", fontColumData)); cell.HorizontalAlignment = 0; tableMIF.AddCell(cell);
                cell = new PdfPCell(new Phrase(mrDate, fontColumData)); cell.HorizontalAlignment = 0; tableMIF.AddCell(cell);

                for (i = 0; i < 4; i++)
                {
                    cell = new PdfPCell(new Phrase("", fontSteelHeader));
                    cell.BorderWidth = 0; cell.Colspan = 4; cell.Rowspan = 2; cell.HorizontalAlignment = 1; tableMIF.AddCell(cell);
                }

                //final approval - description table
                PdfPTable tableMIF1 = new PdfPTable(4);
                tableMIF1.WidthPercentage = 100;
                tableMIF1.SetWidths(new float[] { 3f, 4.75f, 3f, 5f });
                tableMIF1.SpacingBefore = 12f;

                cell = new PdfPCell(new Phrase("FINAL APPROVAL"));
                cell.Colspan = 4; cell.BackgroundColor = new BaseColor(204, 204, 204); cell.HorizontalAlignment = 1; tableMIF1.AddCell(cell);
                cell = new PdfPCell(new Phrase("Name:", fontColumData)); cell.HorizontalAlignment = 0; tableMIF1.AddCell(cell);
                cell = new PdfPCell(new Phrase(subject + finalApprovedBy, fontColumData)); cell.Colspan = 3; cell.HorizontalAlignment = 0; tableMIF1.AddCell(cell);
                cell = new PdfPCell(new Phrase("Signature:", fontColumData)); cell.HorizontalAlignment = 0; tableMIF1.AddCell(cell);
                cell = new PdfPCell(logo); cell.HorizontalAlignment = 1; tableMIF1.AddCell(cell);
                cell = new PdfPCell(new Phrase("Date:", fontColumData)); cell.HorizontalAlignment = 0; tableMIF1.AddCell(cell);
                cell = new PdfPCell(new Phrase(subject, fontColumData)); cell.HorizontalAlignment = 0; tableMIF1.AddCell(cell);

                // chkMic switches both the column heading and the value printed (cell 5 instead of
                // cell 2).
                string ItemCode = chkMic.Checked ? "MIC No" : "Item Code";
                PdfPTable table1 = new PdfPTable(5);
                table1.WidthPercentage = 100;
                table1.SetWidths(new float[] { .75f, 3f, 8f, 1.5f, 2.5f });
                table1.SpacingBefore = 4f;

                string[] header = { "S#", ItemCode, lblIt.Text, "Qty", "Remarks" };
                for (x = 0; x < 5; x++)
                {
                    cell = new PdfPCell(new Phrase(header[x]));
                    cell.BackgroundColor = new BaseColor(204, 204, 204); cell.HorizontalAlignment = 1; table1.AddCell(cell);
                }
                // HeaderRows = 1 repeats the heading row on every page the item table spans.
                i = 1; table1.HeaderRows = 1;
                // The count minus one leaves out the last row.
                for (y = 0; y < g1.Rows.Count - 1; y++)
                {
                    row = g1.Rows[y];
                    // Rows missing a code, description or quantity are skipped; the last grid row,
                    // whose cells are never filled, is left out.
                    if (row.Cells[2].Value.ToString().Equals("") || row.Cells[9].Value.ToString().Equals("") || row.Cells[3].Value.ToString().Equals(""))
                        continue;
                    // The serial number follows the row position, so skipped rows leave gaps:
                    // printing rows 0 and 2 gives serials 1 and 3.
                    cell = new PdfPCell(new Phrase((y + 1).ToString(), fontColumDataBold)); cell.HorizontalAlignment = 1; table1.AddCell(cell);
                    subject = chkMic.Checked ? row.Cells[5].Value.ToString() : row.Cells[2].Value.ToString();
                    cell = new PdfPCell(new Phrase(subject, fontColumDataBold)); cell.HorizontalAlignment = 0; table1.AddCell(cell);
                    cell = new PdfPCell(new Phrase(row.Cells[9].Value.ToString(), fontColumDataBold)); cell.HorizontalAlignment = 0; table1.AddCell(cell);
                    cell = new PdfPCell(new Phrase(row.Cells[3].Value.ToString(), fontColumDataBold)); cell.HorizontalAlignment = 1; table1.AddCell(cell);
                    cell = new PdfPCell(new Phrase("", fontColumDataBold)); cell.HorizontalAlignment = 0; table1.AddCell(cell);
                }
                // txtLines1 sets how many blank spacer rows follow the items. Non-numeric text
                // throws and is caught below; zero or a negative value adds none.
                int a = int.Parse(txtLines1.Text);
                for (i = 0; i < a; i++)
                {
                    cell = new PdfPCell(new Phrase("", fontSteelHeader));
                    cell.BorderWidth = 0; cell.Colspan = c; cell.Rowspan = 2; cell.HorizontalAlignment = 1; table1.AddCell(cell);
                }

                cell = new PdfPCell(new Phrase(" Received by: ", fontColumData));
                cell.BorderWidth = 0; cell.Colspan = 3; cell.HorizontalAlignment = 0; table1.AddCell(cell);
                // The right-hand label and the personnel note below both follow the same Tag test
                // as the header block.
                if (Tag.ToString().Contains("issue"))
                {
                    cell = new PdfPCell(new Phrase("Issued by:" + locationLable2, fontColumData));
                    cell.BorderWidth = 0; cell.Colspan = 2; cell.HorizontalAlignment = 0; table1.AddCell(cell);
                }
                else
                {
                    cell = new PdfPCell(new Phrase("Received from:" + locationLable2, fontColumData));
                    cell.BorderWidth = 0; cell.Colspan = 2; cell.HorizontalAlignment = 0; table1.AddCell(cell);
                }
                cell = new PdfPCell(new Phrase("Name: " + txtRecievedName.Text, fontColumData));
                cell.BorderWidth = 0; cell.Colspan = 3; cell.HorizontalAlignment = 0; table1.AddCell(cell);

                if (Tag.ToString().Contains("issue"))
                {
                    cell = new PdfPCell(new Phrase("(Warehouse Personnel) ", fontColumData));
                    cell.BorderWidth = 0; cell.Colspan = 2; cell.HorizontalAlignment = 0; table1.AddCell(cell);
                }
                else
                {
                    cell = new PdfPCell(new Phrase("(Team Personnel) ", fontColumData));
                    cell.BorderWidth = 0; cell.Colspan = 2; cell.HorizontalAlignment = 0; table1.AddCell(cell);
                }

                cell = new PdfPCell(new Phrase("Name(Representative): " + txtRep.Text, fontColumData));
                cell.BorderWidth = 0; cell.Colspan = 3; cell.HorizontalAlignment = 0; table1.AddCell(cell);
                cell = new PdfPCell(new Phrase(" ", fontColumData));
                cell.BorderWidth = 0; cell.Colspan = 2; cell.HorizontalAlignment = 0; table1.AddCell(cell);

                cell = new PdfPCell(new Phrase("Iqama No.: " + txtIquama.Text, fontColumData));
                cell.BorderWidth = 0; cell.Colspan = 5; cell.HorizontalAlignment = 0; table1.AddCell(cell);

                cell = new PdfPCell(new Phrase("Signature:", fontColumData));
                cell.BorderWidth = 0; cell.Colspan = 3; cell.HorizontalAlignment = 0; table1.AddCell(cell);
                cell = new PdfPCell(new Phrase("Signature: ", fontColumData));
                cell.BorderWidth = 0; cell.Colspan = 2; cell.HorizontalAlignment = 0; table1.AddCell(cell);

                // txtLines2 adds a second run of blank spacer rows after the signature lines,
                // parsed the same way as txtLines1.
                a = int.Parse(txtLines2.Text);
                for (i = 0; i < a; i++)
                {
                    cell = new PdfPCell(new Phrase("", fontSteelHeader));
                    cell.BorderWidth = 0; cell.Colspan = c; cell.Rowspan = 2; cell.HorizontalAlignment = 1; table1.AddCell(cell);
                }
                //Footer Blank Rows
                for (i = 0; i < 2; i++)
                {
                    cell = new PdfPCell(new Phrase("", fontSteelHeader));
                    cell.BorderWidth = 0; cell.Colspan = c; cell.Rowspan = 2; cell.HorizontalAlignment = 1; table1.AddCell(cell);
                }

                // The tables are added in this order, which sets their order on the page.
                document.Add(table);
                document.Add(tableMIF);
                document.Add(table1);
                #region footer
                var paragraph = new Paragraph("INSTRUCTIONS", fontPHeader);
                subject = "(1). The originator may attach 3 Quotations from suggested Suppliers, otherwise, he may coordinate with the Purchasing Dept. for obtaining such Quotations.";
                cell = new PdfPCell(new Phrase(subject, fontTerms));
                cell.BorderWidth = 0;
                paragraph = new Paragraph(subject, fontTerms);
                subject = "(2). The originator of the request from the Department initiates the form and recommended by the Department Head to the Purchasing Dept. for procurement";
                paragraph = new Paragraph(subject, fontTerms);

                // The revision block uses three equal columns with a grey heading row and fixed
                // values.
                PdfPTable table2 = new PdfPTable(3);
                table2.WidthPercentage = 100;
                table2.SetWidths(new float[] { 5.25f, 5.25f, 5.25f });
                table2.SpacingBefore = 4f;
                string[] headerp = { "Rev. No", "Rev. Date", "Form No" };
                for (x = 0; x < 3; x++)
                {
                    cell = new PdfPCell(new Phrase(headerp[x]));
                    cell.BackgroundColor = new BaseColor(204, 204, 204); cell.HorizontalAlignment = 1; table2.AddCell(cell);
                }
                cell = new PdfPCell(new Phrase("0", fontColumDataBold)); cell.HorizontalAlignment = 1; table2.AddCell(cell);
                cell = new PdfPCell(new Phrase("0", fontColumDataBold)); cell.HorizontalAlignment = 1; table2.AddCell(cell);
                cell = new PdfPCell(new Phrase("STR-QP003-01", fontColumDataBold)); cell.HorizontalAlignment = 1; table2.AddCell(cell);
                document.Add(table2);
                #endregion
                // Close flushes and finishes the PDF; the viewer is started only after this so it
                // opens a complete file.
                document.Close();
                Process p = new Process();
                // With shell execution the path opens in whatever program is associated with .pdf
                // files.
                ProcessStartInfo startInfo = new ProcessStartInfo(Outputfile + "MaterialIssue.pdf");
                p.StartInfo = startInfo;
                p.Start();
            }
            catch (Exception ex)
            {
                // The document is closed quietly so that a second error from Close cannot hide the
                // first message; closing fs releases the file for the next print.
                if (document.IsOpen())
                {
                    try { document.Close(); } catch (Exception) { }
                }
                if (fs != null) fs.Close();
                // The message is chosen by matching text in the exception, sorting errors into
                // open-file, drive-access and all other cases.
                if (ex.ToString().Contains("used by another process"))
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                else if (ex.ToString().Contains("required privilege") || ex.ToString().Contains("UnauthorizedAccess"))
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                else
                    MessageBox.Show(ex.Message.ToString());
            }
        }
    }
}
