/*
 * Builds a purchase order PDF from what the form currently shows, then opens it. The click handler
 * first saves two spacing counts. It then reads the supplier's contact details and, when an
 * approval number is shown, the originator, checker and passer of the linked request along with
 * their designations; each lookup stage has its own try, so a failed stage leaves its strings at
 * their defaults. Next it reads company and registry settings and opens a writer on
 * PurchaseOrder.pdf under the configured printing-media path. Separate tables are built for the
 * heading, products, terms, optional approvals and form revision, and they are added to the
 * document only at the end, in page order.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Drawing.Imaging;
using System.Globalization;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace School
{
    public partial class PurchasesOrder : Form
    {
        /// <summary>
        /// Does all of its work on the UI thread, using the form's cmdR and cmdW commands and
        /// controls. The sender is checked at the end: the finished file is opened only when the
        /// call comes from btnPDF. Otherwise the file is just written.
        /// </summary>
        private void btnPdf_Click(object sender, EventArgs e)
        {
            // Shared loop counter for every table-building loop below.
            int i;
            // Column count of the product table. Most full-width spacer cells also span this many
            // columns.
            int nCol = 8;
            DataGridViewRow dgvRow;
            string drive, company, secondLine, targetFile, tmpStr, bgField;
            string designation = "";
            string approvalsReq = "0";
            string tableContentBold = "0";
           int reportContentSize = 0;
            TextInfo textInfo = null;
            // Passing false as the second argument makes the culture ignore the user's regional
            // overrides. Title-casing therefore behaves the same on every machine.
            CultureInfo cultureInfo = new System.Globalization.CultureInfo("en-us", false);
            textInfo = cultureInfo.TextInfo;
            bool isFullDelivery = false;
            // "0" means no approval request was found. While it stays "0", the checker and passer
            // queries are skipped.
            string srcId = "0";
            string location = "";
            string empNo = "";
            string employee = "";
            string empDesignation = "";
            string fDate = "";

            // The "middle" fields come from the checking stage and print as the recommending
            // approval.
            string middleEmpNo = "";
            string middleEmp = "";
            string middleDesignation = "";
            string middleFDate = "";

            // The "first" fields come from the passing stage and print as the final approval.
            string firstEmpNo = "";
            string firstEmp = "";
            string firstDesignation = "";
            string firstFDate = "";

            string pAdress = "", pContactName = "", pPhone = "", pMobile = "", pFax = "", pEmail = "";

            SqlDataReader rdr = null;
            try
            {
                // Stores both line-count boxes through update_entryValue before they are used
                // below. txtLines1 later sets the blank gap after the total row, and txtLines2
                // sets the spacing before the instructions.
                cmdW.CommandText = "update_entryValue";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar, 50);
                cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar, 40);

                // The two parameters are declared once. Only their values change between the two
                // calls, so the key must be set before each ExecuteNonQuery.
                cmdW.Parameters[0].Value = "pOrderPdflinesFApval2Insructions";
                cmdW.Parameters[1].Value = txtLines2.Text;
                cmdW.ExecuteNonQuery();

                cmdW.Parameters[0].Value = "pOrderPdflinesprodList2delivery";
                cmdW.Parameters[1].Value = txtLines1.Text;
                cmdW.ExecuteNonQuery();

            }
            catch (Exception x)
            {
            }
            try
            {
                // Finds the supplier by the name typed or selected in cmbSupplier. Only the first
                // returned row is used.
                cmdR.CommandText = "select_supplierDetails_on_supplier";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pSupplier", SqlDbType.VarChar).Value = cmbSupplier.Text;
                rdr = cmdR.ExecuteReader();
                if (rdr.Read())
                {
                    // Lower-casing before ToTitleCase is needed because ToTitleCase leaves words
                    // that are all upper case unchanged. For example, "MAIN ROAD" becomes "main
                    // road" and then "Main Road". Null columns stay empty.
                    if (rdr["adress"] != DBNull.Value) { pAdress = rdr["adress"].ToString(); pAdress = textInfo.ToTitleCase(textInfo.ToLower(pAdress)); }
                    if (rdr["contactName"] != DBNull.Value) { pContactName = rdr["contactName"].ToString(); pContactName = textInfo.ToTitleCase(textInfo.ToLower(pContactName)); }
                    if (rdr["phone"] != DBNull.Value) { pPhone = rdr["phone"].ToString(); }
                    if (rdr["mobile"] != DBNull.Value) { pMobile = rdr["mobile"].ToString(); }
                    if (rdr["fax"] != DBNull.Value) { pFax = rdr["fax"].ToString(); }
                    if (rdr["emailId"] != DBNull.Value) { pEmail = rdr["emailId"].ToString(); }
                    if (rdr["designation"] != DBNull.Value) { designation = rdr["designation"].ToString(); designation = textInfo.ToTitleCase(textInfo.ToLower(designation)); }
                }
                // The reader must be closed before cmdR runs another command. An open reader
                // blocks further commands on the same connection unless multiple active result
                // sets are enabled.
                rdr.Close();
            }
            catch (Exception x) { }
            // 1. Get srcId,location,empNo ,emp from WoPurchaseRequestMaster using approval No.
            // 2. Get checker data from WoPurchaseRequestCheckingSub on srcId
            // 3. Get passer data from WoPurchaseRequestPassingSub on srcId
            // 4. Get designations of these employees
            try
            {
                // The approval lookup runs only while the approval-number box is visible. When it
                // is hidden, srcId stays "0" and every approval name prints blank.
                if (txtApprovalNo.Visible)
                {
                    cmdR.CommandText = "select_WoPurchaseRequestMaster_on_entryNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtApprovalNo.Text;
                    rdr = cmdR.ExecuteReader();
                    if (rdr.Read())
                    {
                        // Only a deliveryfull value of exactly "Y" counts as full delivery. Any
                        // other value, including an empty one, prints "Partial".
                        isFullDelivery = rdr["deliveryfull"].ToString().Equals("Y") ? true : false;
                        location = rdr["location"].ToString();
                        srcId = rdr["srcId"].ToString();
                        empNo = rdr["employeeNo"].ToString();
                        employee = rdr["employee"].ToString();
                        fDate = rdr["fdate"].ToString();
                    }
                    rdr.Close();
                }
                // The checker and passer come from the request's sub-tables, keyed by its srcId.
                // Location id 1 is always passed.
                if (!srcId.Equals("0"))
                {
                    cmdR.CommandText = "select_WoPurchaseRequestCheckingSub_on_SrcId_LocationId";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                    cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                    rdr = cmdR.ExecuteReader();
                    if (rdr.Read())
                    {
                        middleEmpNo = rdr["employeeNo"].ToString();
                        middleEmp = rdr["employee"].ToString();
                        middleFDate = rdr["fdate"].ToString();

                    }
                    rdr.Close();
                    // The parameters are not cleared here, so the passing query reuses the @pSrcId
                    // and @pLocationId values set for the checking query. Clearing them between
                    // the two queries would leave this one without arguments.
                    cmdR.CommandText = "select_WoPurchaseRequestPassingSub_on_SrcId_LocationId";
                    rdr = cmdR.ExecuteReader();
                    if (rdr.Read())
                    {
                        firstEmpNo = rdr["employeeNo"].ToString();
                        firstEmp = rdr["employee"].ToString();
                        firstFDate = rdr["fdate"].ToString();
                    }
                    rdr.Close();
                }

                // Designations are looked up only when an originator was found. The checker and
                // passer are then looked up only if they exist.
                if (!empNo.Equals(""))
                {
                    cmdR.CommandText = "get_designation_on_employeeNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEmployeeNo", SqlDbType.VarChar).Value = empNo;
                    // Wraps the result as " [title]" so it can be appended straight after the
                    // name. If ExecuteScalar returns null, ToString throws and the catch below
                    // ends this stage, so any designations not yet read stay empty.
                    empDesignation = " [" + cmdR.ExecuteScalar().ToString() + "]";

                    if (!middleEmpNo.Equals(""))
                    {
                        // Reuses the single @pEmployeeNo parameter by swapping its value, so the
                        // command text and parameter set stay unchanged.
                        cmdR.Parameters[0].Value = middleEmpNo;
                        middleDesignation = " [" + cmdR.ExecuteScalar().ToString() + "]";
                    }
                    if (!firstEmpNo.Equals(""))
                    {
                        cmdR.Parameters[0].Value = firstEmpNo;
                        firstDesignation = " [" + cmdR.ExecuteScalar().ToString() + "]";
                    }

                }
            }
            catch (Exception x) { }

            // Appends the supplier's designation in brackets only when one was read. For example,
            // "Ali Khan" with designation "Manager" becomes "Ali Khan [Manager]".
            pContactName += designation.Equals("") ? "" : " [" + designation + "]";
            // The email printed is the one shown on the form's label.
            pEmail = lblEmail.Text;


            //************************ CREATE PDF BODY ************************                
            Document doc = new Document(PageSize.A4, 50f, 50f, 50f, 35f);
            // All fonts use the Courier-Bold family. They differ only in size and in the style
            // flag passed.
            Font ftitle = FontFactory.GetFont("Courier-Bold", 20, iTextSharp.text.Font.BOLD);
            Font fTitle = FontFactory.GetFont("Courier-Bold", 15, iTextSharp.text.Font.BOLD);
            Font fSubHeadBold = FontFactory.GetFont("Courier-Bold", 10, iTextSharp.text.Font.BOLD);
            Font fSub = FontFactory.GetFont("Courier-Bold", 12, iTextSharp.text.Font.BOLD);
            Font fContent = FontFactory.GetFont("Courier-Bold", 9, iTextSharp.text.Font.NORMAL);  //Supplier Details content 
            Font fContentSmall = FontFactory.GetFont("Courier-Bold", 8, iTextSharp.text.Font.NORMAL); //Insructions Content


            try
            {

                // Company name and second line become the centred title rows of the heading.
                company = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='companyName'");
                secondLine = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='secondLine'");

                // The setting is joined directly to the file name, so it must end with a
                // separator. For example, "E:\" gives "E:\PurchaseOrder.pdf".
                drive = ConfigurationManager.AppSettings["printingMedia"];
                approvalsReq = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='approvalsInPurOrder'");
                tableContentBold = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentBold'");
                // int.Parse throws on a missing or non-numeric setting. That sends control to the
                // outer catch before any PDF writer exists.
                reportContentSize = int.Parse(DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentSize'"));
                //for Product List Table
                Font fContB = FontFactory.GetFont("Courier-Bold", reportContentSize, tableContentBold.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL);  //Product list content 


                PdfWriter wri;
                TwoColumnHeaderFooter twoColumnHeaderFooter;
                try
                {
                    // FileMode.Create overwrites any earlier PurchaseOrder.pdf in the same folder.
                    // If the file is still open elsewhere, creation fails here.
                    wri = PdfWriter.GetInstance(doc, new FileStream(drive + "PurchaseOrder.pdf", FileMode.Create));
                    twoColumnHeaderFooter = new TwoColumnHeaderFooter();
                    // The page event handler is attached before doc.Open so that it runs from the
                    // first page.
                    wri.PageEvent = twoColumnHeaderFooter;

                    doc.Open();
                }
                catch (Exception x)
                {
                    // An error text containing "privilege" gets the fixed drive hint. Any other
                    // failure shows its own message plus the configured path, and the handler
                    // returns without building anything.
                    targetFile = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]"; MessageBox.Show(x.ToString().Contains("privilege") ? targetFile : x.Message.ToString() + " " + drive + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //************************ Header (Heading + Logo)************************ 
                PdfPTable tableHead = new PdfPTable(5);
                // The heading table spans the full text width between the 50-point side margins.
                tableHead.WidthPercentage = 100;
                PdfPCell cellHead = new PdfPCell();

                // The logo is added only when the registry entry is "1". The image file is read
                // from the Images folder beside the executable.
                if (DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='showCustomerLogo'").Equals("1"))
                {
                    tmpStr = Application.StartupPath + "\\Images\\LOGO100x60.jpg";
                    System.Drawing.Image imageCanvas = System.Drawing.Image.FromFile(tmpStr);
                    iTextSharp.text.Image imgLogo = iTextSharp.text.Image.GetInstance(imageCanvas, ImageFormat.Jpeg);
                    // Forces the logo to 100 by 61 points whatever the file's pixel size is.
                    imgLogo.ScaleAbsolute(100, 61f);
                    imgLogo.Border = iTextSharp.text.Rectangle.NO_BORDER;
                    imgLogo.BorderColor = iTextSharp.text.BaseColor.BLACK;
                    imgLogo.BorderWidth = 1;
                    cellHead = new PdfPCell(imgLogo);
                    // The logo spans five rows so that the title lines sit beside it.
                    cellHead.Rowspan = 5;
                    tableHead.AddCell(cellHead);
                }//End - logo
                // The title cells span nCol - 1, which is 7 columns, and are centred.
                cellHead = new PdfPCell(new Phrase(company, ftitle));
                cellHead.BorderWidth = 0;
                cellHead.Colspan = nCol - 1;
                cellHead.HorizontalAlignment = 1;   //0-left,1-center,2-right
                tableHead.AddCell(cellHead);

                cellHead = new PdfPCell(new Phrase(secondLine, fSubHeadBold));
                cellHead.BorderWidth = 0;
                cellHead.Colspan = nCol - 1;
                cellHead.HorizontalAlignment = 1;   //0-left,1-center,2-right
                tableHead.AddCell(cellHead);

                cellHead = new PdfPCell(new Phrase("", fSubHeadBold));
                cellHead.BorderWidth = 0;
                cellHead.Colspan = nCol - 1;
                cellHead.Rowspan = 2;
                cellHead.HorizontalAlignment = 1;   //0-left,1-center,2-right
                tableHead.AddCell(cellHead);
                cellHead = new PdfPCell(new Phrase("PURCHASE ORDER", fTitle));
                cellHead.BorderWidth = 0;
                cellHead.Colspan = nCol - 1;
                cellHead.HorizontalAlignment = 1;   //0-left,1-center,2-right
                tableHead.AddCell(cellHead);

                // Borderless empty cells serve as vertical spacing. Each spans two rows and nCol
                // columns.
                for (i = 0; i < 4; i++)
                {
                    cellHead = new PdfPCell(new Phrase("", fSubHeadBold));
                    cellHead.BorderWidth = 0;
                    cellHead.Colspan = nCol;
                    cellHead.Rowspan = 2;
                    cellHead.HorizontalAlignment = 1;   //0-left,1-center,2-right
                    tableHead.AddCell(cellHead);
                }
                // The reference is the entry number and the picker's date text joined by "/". For
                // example, "105" and "12/03/2024" give "ORDER REF#: 105/12/03/2024".
                cellHead = new PdfPCell(new Phrase("ORDER REF#: " + cmbEntryNo.Text + "/" + dtpDate.Text, fSub));
                cellHead.BorderWidth = 0;
                // The spans always add up to 5. Without a work order the reference alone spans
                // nCol - 3 = 5 columns. With one, it spans nCol - 5 = 3 and the work-order cell
                // added below takes the other 2.
                if (lblWorkOrder1.Text.Equals("")) { cellHead.Colspan = nCol - 3; cellHead.HorizontalAlignment = 0;  tableHead.AddCell(cellHead);}
                else { cellHead.Colspan = nCol - 5; cellHead.HorizontalAlignment = 0; tableHead.AddCell(cellHead); }
                if (!lblWorkOrder1.Text.Equals(""))
                {
                    cellHead = new PdfPCell(new Phrase("Workorder#:" + lblWorkOrder1.Text, fSub));
                    cellHead.BorderWidth = 0;
                    cellHead.Colspan = 2;
                    cellHead.HorizontalAlignment = 2;   //0-left,1-center,2-right
                    tableHead.AddCell(cellHead);
                }
                cellHead = new PdfPCell(new Phrase("", fSubHeadBold));
                cellHead.BorderWidth = 0;
                cellHead.Colspan = nCol;
                cellHead.Rowspan = 2;
                cellHead.HorizontalAlignment = 1;   //0-left,1-center,2-right
                tableHead.AddCell(cellHead);

                // The supplier block prints the name, contact person with designation, and
                // address, each spanning nCol columns.
                cellHead = new PdfPCell(new Phrase(("SUPPLIER: " + cmbSupplier.Text), fSub));
                cellHead.BorderWidth = 0;
                cellHead.Colspan = nCol;
                cellHead.HorizontalAlignment = 0;
                tableHead.AddCell(cellHead);

                cellHead = new PdfPCell(new Phrase(("Contact Person: " + pContactName), fContent));
                cellHead.BorderWidth = 0;
                cellHead.Colspan = nCol;
                cellHead.HorizontalAlignment = 0;
                tableHead.AddCell(cellHead);
                cellHead = new PdfPCell(new Phrase(("" + pAdress), fContent));
                cellHead.BorderWidth = 0;
                cellHead.Colspan = nCol;
                cellHead.HorizontalAlignment = 0;
                tableHead.AddCell(cellHead);
                // Phone, fax, mobile and email each span 3 columns. Empty values still print their
                // label.
                cellHead = new PdfPCell(new Phrase(("Tel: " + pPhone), fContent));
                cellHead.BorderWidth = 0;
                cellHead.Colspan = 3;
                cellHead.HorizontalAlignment = 0;
                tableHead.AddCell(cellHead);
                cellHead = new PdfPCell(new Phrase(("Fax: " + pFax), fContent));
                cellHead.BorderWidth = 0;
                cellHead.Colspan = 3;
                cellHead.HorizontalAlignment = 0;
                tableHead.AddCell(cellHead);
                cellHead = new PdfPCell(new Phrase(("Mobile: " + pMobile), fContent));
                cellHead.BorderWidth = 0;
                cellHead.Colspan = 3;
                cellHead.HorizontalAlignment = 0;
                tableHead.AddCell(cellHead);
                cellHead = new PdfPCell(new Phrase("Email: " + pEmail, fContent));
                cellHead.BorderWidth = 0;
                cellHead.Colspan = 3;
                cellHead.HorizontalAlignment = 0;
                tableHead.AddCell(cellHead);


                cellHead = new PdfPCell(new Phrase("", fSubHeadBold));
                cellHead.BorderWidth = 0;
                cellHead.Colspan = nCol;
                cellHead.Rowspan = 2;
                cellHead.HorizontalAlignment = 1;   //0-left,1-center,2-right
                tableHead.AddCell(cellHead);

                cellHead = new PdfPCell(new Phrase("", fSubHeadBold));
                cellHead.BorderWidth = 0;
                cellHead.Colspan = nCol;
                cellHead.Rowspan = 2;
                cellHead.HorizontalAlignment = 1;   //0-left,1-center,2-right
                tableHead.AddCell(cellHead);

                for (i = 0; i < 1; i++)
                {
                    cellHead = new PdfPCell(new Phrase("", fSubHeadBold));
                    cellHead.BorderWidth = 0;
                    cellHead.Colspan = 5;
                    cellHead.Rowspan = 2;
                    cellHead.HorizontalAlignment = 1;   //0-left,1-center,2-right
                    tableHead.AddCell(cellHead);
                }

                //************************ Products ************************ 
                PdfPTable tableDy = new PdfPTable(nCol);
                tableDy.WidthPercentage = 100;
                // Widths are relative, summing to 15.75. Description takes 4 of them, about a
                // quarter of the page, and the row number 0.75.
                tableDy.SetWidths(new float[] { 0.75f, 4.0f, 1.0f, 1.5f, 2f, 2f, 2.5f, 2f });
                tableDy.SpacingBefore = 4f;
                string[] headName = { "S#", "Description", "Qty", "Unit", "Unit Price [SAR]", "Unit Price [USD]", "Total Price [SAR]", "Total Price [USD]" };
                for (i = 0; i < nCol; i++)
                {
                    cellHead = new PdfPCell(new Phrase(headName[i]));
                    cellHead.BackgroundColor = new BaseColor(204, 204, 204);
                    cellHead.HorizontalAlignment = 1;   //0-left,1-center,2-right
                    tableDy.AddCell(cellHead);
                }
                // Marks the first row as the header, so iText repeats the grey column titles at
                // the top of each page the table flows onto.
                tableDy.HeaderRows = 1;    //1st row is the header

                //Adding Data to PDF
                for (i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    // The loop stops before the grid's last row.
                    dgvRow = dgv1.Rows[i];
                    // A row is printed only when its quantity, description and unit price are all
                    // non-empty. Other rows are left out.
                    if (!dgvRow.Cells[(int)FieldsOfGrid.AnyQty].Value.ToString().Equals("") && !dgvRow.Cells[(int)FieldsOfGrid.Supplement].Value.ToString().Equals("") && !dgvRow.Cells[(int)FieldsOfGrid.ePricePerUnit].Value.ToString().Equals(""))
                    {
                        // The number printed is the grid index plus one, not a running count. If
                        // grid row 2 is skipped, the printed numbers go 1, 2, 4.
                        int cc = i + 1;
                        cellHead = new PdfPCell(new Phrase(cc.ToString(), fContB));
                        cellHead.HorizontalAlignment = 1;   //0-left,1-center,2-right
                        tableDy.AddCell(cellHead);

                        cellHead = new PdfPCell(new Phrase(dgvRow.Cells[(int)FieldsOfGrid.Supplement].Value.ToString(), fContB));
                        cellHead.HorizontalAlignment = 0;   //0-left,1-center,2-right
                        tableDy.AddCell(cellHead);

                        cellHead = new PdfPCell(new Phrase(dgvRow.Cells[(int)FieldsOfGrid.AnyQty].Value.ToString(), fContB));
                        cellHead.HorizontalAlignment = 1;   //0-left,1-center,2-right
                        tableDy.AddCell(cellHead);

                        cellHead = new PdfPCell(new Phrase(dgvRow.Cells[(int)FieldsOfGrid.Unit].Value.ToString(), fContB));
                        cellHead.HorizontalAlignment = 1;   //0-left,1-center,2-right
                        tableDy.AddCell(cellHead);

                        cellHead = new PdfPCell(new Phrase(dgvRow.Cells[(int)FieldsOfGrid.ePricePerUnit].Value.ToString(), fContB));
                        cellHead.HorizontalAlignment = 2;   //0-left,1-center,2-right
                        tableDy.AddCell(cellHead);
                        // The second unit-price column is printed as an empty cell so that the row
                        // still fills all eight columns.
                        cellHead = new PdfPCell(new Phrase("", fContB));
                        cellHead.HorizontalAlignment = 2;   //0-left,1-center,2-right
                        tableDy.AddCell(cellHead);

                        cellHead = new PdfPCell(new Phrase(dgvRow.Cells[am].Value.ToString(), fContB));
                        cellHead.HorizontalAlignment = 2;   //0-left,1-center,2-right
                        tableDy.AddCell(cellHead);
                        // The second total-price column is likewise left blank.
                        cellHead = new PdfPCell(new Phrase("", fContB));
                        cellHead.HorizontalAlignment = 2;   //0-left,1-center,2-right
                        tableDy.AddCell(cellHead);
                    }
                }
                //Leftmost 6 columns with "TOTAL ESTIMATED COST" as Colspan text 
                cellHead = new PdfPCell(new Phrase("TOTAL ESTIMATED COST ", fSub));
                // The label spans the first six columns, which puts the form's total under the
                // first total-price column and leaves the eighth cell blank.
                cellHead.Colspan = 6;
                cellHead.HorizontalAlignment = 1;   //0-left,1-center,2-right
                tableDy.AddCell(cellHead);
                cellHead = new PdfPCell(new Phrase(txtTotal.Text, fSub));
                cellHead.HorizontalAlignment = 2;   //0-left,1-center,2-right
                tableDy.AddCell(cellHead);
                cellHead = new PdfPCell(new Phrase("", fSub));
                cellHead.HorizontalAlignment = 2;   //0-left,1-center,2-right
                tableDy.AddCell(cellHead);

                // Adds four blank spacer cells per line entered in txtLines1. For example, "3"
                // adds 12. A non-numeric entry makes Int32.Parse throw into the outer catch.
                for (i = 0; i < Int32.Parse(txtLines1.Text) * 4; i++)
                {
                    cellHead = new PdfPCell(new Phrase("", fSubHeadBold));
                    cellHead.BorderWidth = 0;
                    cellHead.Colspan = nCol;
                    cellHead.Rowspan = 2;
                    cellHead.HorizontalAlignment = 1;   //0-left,1-center,2-right
                    tableDy.AddCell(cellHead);
                }
                //************************ DELIVERY ************************ 
                tmpStr = isFullDelivery ? "Full" : "Partial";
                cellHead = new PdfPCell(new Phrase("DELIVERY DETAILS:  Partial/Full - " + tmpStr, fSubHeadBold));
                cellHead.BorderWidth = 0;
                cellHead.Colspan = nCol;
                cellHead.HorizontalAlignment = 0;   //0-left,1-center,2-right
                tableDy.AddCell(cellHead);

                // Location also comes from the approval request and is empty without one.
                cellHead = new PdfPCell(new Phrase("Delivery To: " + location, fContent));
                cellHead.BorderWidth = 0;
                cellHead.Colspan = 3;
                cellHead.HorizontalAlignment = 0;
                tableDy.AddCell(cellHead);

                // The ASAP checkbox takes priority over the picked delivery date.
                bgField = chkAsap.Checked ? "As soon as possible" : dtpDeliveryDate.Text;
                cellHead = new PdfPCell(new Phrase(("Delivery Date: " + bgField), fContent));
                cellHead.BorderWidth = 0;
                cellHead.Colspan = nCol - 2;
                cellHead.HorizontalAlignment = 0;   //0-left,1-center,2-right
                tableDy.AddCell(cellHead);

                for (i = 0; i < 2; i++)
                {
                    cellHead = new PdfPCell(new Phrase("", fSubHeadBold));
                    cellHead.BorderWidth = 0;
                    cellHead.Colspan = nCol;
                    cellHead.Rowspan = 2;
                    cellHead.HorizontalAlignment = 1;   //0-left,1-center,2-right
                    tableDy.AddCell(cellHead);
                }


                //************************ Delivery Terms & Payment Terms ************************ 
                PdfPTable tableDel = new PdfPTable(2);   //Delivery Terms & Payment table
                tableDel.WidthPercentage = 100;
                // Two nearly equal columns, delivery terms on the left and payment terms on the
                // right.
                tableDel.SetWidths(new float[] { 7.75f, 8.0f });
                tableDel.SpacingBefore = 2f;
                string[] deliveryTerms = { "DELIVERY TERMS", "PAYMENT TERMS" };
                for (i = 0; i < 2; i++)
                {
                    cellHead = new PdfPCell(new Phrase(deliveryTerms[i]));
                    cellHead.BackgroundColor = new BaseColor(204, 204, 204);
                    cellHead.HorizontalAlignment = 1;   //0-left,1-center,2-right
                    tableDel.AddCell(cellHead);
                }
                // The terms grid has one row per option of the longer list. "NA" marks an unused
                // slot so it can be told apart from a real term.
                string[,] terms = new string[Math.Max(chkPayment.Items.Count, chkDelivery.Items.Count), 2];
                for (i = 0; i < terms.GetLength(0); i++) { terms[i, 0] = "NA"; terms[i, 1] = "NA"; }
                // Checked items fill each column from the top, independently of each other. For
                // example, with 2 delivery and 3 payment items checked out of lists of 4 and 5,
                // rows 0 to 2 hold terms and rows 3 and 4 stay "NA" in both columns.
                for (i = 0; i < chkDelivery.CheckedItems.Count; i++)
                {
                    tmpStr = textInfo.ToTitleCase(textInfo.ToLower(chkDelivery.CheckedItems[i].ToString()));
                    terms[i, 0] = tmpStr;
                }
                for (i = 0; i < chkPayment.CheckedItems.Count; i++)
                {
                    tmpStr = textInfo.ToTitleCase(textInfo.ToLower(chkPayment.CheckedItems[i].ToString()));
                    terms[i, 1] = tmpStr;
                }
                // Rows where both columns are "NA" are dropped. In a printed row, an "NA" side
                // becomes an empty bordered cell.
                for (i = 0; i < terms.GetLength(0); i++)
                {
                    if (!terms[i, 0].Equals("NA") || !terms[i, 1].Equals("NA"))
                    {
                        tmpStr = terms[i, 0].Equals("NA") ? "" : terms[i, 0];
                        cellHead = new PdfPCell(new Phrase(tmpStr, fSubHeadBold));
                        cellHead.BorderWidth = 1;
                        cellHead.HorizontalAlignment = 0;   //0-left,1-center,2-right
                        tableDel.AddCell(cellHead);
                        tmpStr = terms[i, 1].Equals("NA") ? "" : terms[i, 1];
                        cellHead = new PdfPCell(new Phrase(tmpStr, fSubHeadBold));
                        cellHead.BorderWidth = 1;
                        cellHead.HorizontalAlignment = 0;   //0-left,1-center,2-right
                        tableDel.AddCell(cellHead);
                    }
                }

                for (i = 0; i < 2; i++)
                {
                    cellHead = new PdfPCell(new Phrase("", fSubHeadBold));
                    cellHead.BorderWidth = 0;
                    cellHead.Colspan = nCol;
                    cellHead.Rowspan = 2;
                    cellHead.HorizontalAlignment = 1;   //0-left,1-center,2-right
                    tableDel.AddCell(cellHead);
                }
              
                //************************ Approvals ************************ 
                PdfPTable tableappr = null;
                PdfPTable tableLast = null;
                // Approval tables are built and added only when the approvalsInPurOrder registry
                // entry is "1". Otherwise both tables stay null and are never added.
                if (approvalsReq.Equals("1"))
                {
                    tableappr = new PdfPTable(4);   //Approvals
                    tableappr.WidthPercentage = 100;
                    tableappr.SetWidths(new float[] { 3.0f, 4.75f, 3.0f, 5.0f });
                    tableappr.SpacingBefore = 2f;
                    // Each header spans two of the four columns: a label column and a value
                    // column.
                    string[] appr = { "ORIGINATOR", "RECOMMENDING APPROVAL" };
                    for (i = 0; i < 2; i++)
                    {
                        cellHead = new PdfPCell(new Phrase(appr[i]));
                        cellHead.Colspan = 2;
                        cellHead.BackgroundColor = new BaseColor(204, 204, 204);
                        cellHead.HorizontalAlignment = 1;   //0-left,1-center,2-right
                        tableappr.AddCell(cellHead);
                    }

                    cellHead = new PdfPCell(new Phrase("Name: ", fContent));
                    cellHead.HorizontalAlignment = 0;   //0-left,1-center,2-right
                    tableappr.AddCell(cellHead);
                    // Originator and recommender names carry the bracketed designation found
                    // earlier. If nothing was found they print blank.
                    cellHead = new PdfPCell(new Phrase(employee + empDesignation, fContent));
                    cellHead.HorizontalAlignment = 0;   //0-left,1-center,2-right
                    tableappr.AddCell(cellHead);
                    cellHead = new PdfPCell(new Phrase("Name: ", fContent));
                    cellHead.HorizontalAlignment = 0;   //0-left,1-center,2-right
                    tableappr.AddCell(cellHead);
                    cellHead = new PdfPCell(new Phrase(middleEmp + middleDesignation, fContent));
                    cellHead.HorizontalAlignment = 0;   //0-left,1-center,2-right
                    tableappr.AddCell(cellHead);

                    // Signature and date values are left blank to be filled in by hand.
                    cellHead = new PdfPCell(new Phrase("Signature:", fContent));
                    cellHead.HorizontalAlignment = 0;   //0-left,1-center,2-right
                    tableappr.AddCell(cellHead);
                    cellHead = new PdfPCell(new Phrase("", fContent));
                    cellHead.HorizontalAlignment = 0;   //0-left,1-center,2-right
                    tableappr.AddCell(cellHead);
                    cellHead = new PdfPCell(new Phrase("Signature:", fContent));
                    cellHead.HorizontalAlignment = 0;   //0-left,1-center,2-right
                    tableappr.AddCell(cellHead);
                    cellHead = new PdfPCell(new Phrase("", fContent));
                    cellHead.HorizontalAlignment = 0;   //0-left,1-center,2-right
                    tableappr.AddCell(cellHead);

                    cellHead = new PdfPCell(new Phrase("Date:", fContent));
                    cellHead.HorizontalAlignment = 0;   //0-left,1-center,2-right
                    tableappr.AddCell(cellHead);
                    cellHead = new PdfPCell(new Phrase("", fContent));
                    cellHead.HorizontalAlignment = 0;   //0-left,1-center,2-right
                    tableappr.AddCell(cellHead);
                    cellHead = new PdfPCell(new Phrase("Date:", fContent));
                    cellHead.HorizontalAlignment = 0;   //0-left,1-center,2-right
                    tableappr.AddCell(cellHead);
                    cellHead = new PdfPCell(new Phrase("", fContent));
                    cellHead.HorizontalAlignment = 0;   //0-left,1-center,2-right
                    tableappr.AddCell(cellHead);

                    for (i = 0; i < 2; i++)
                    {
                        cellHead = new PdfPCell(new Phrase("", fSubHeadBold));
                        cellHead.BorderWidth = 0;
                        cellHead.Colspan = nCol;
                        cellHead.Rowspan = 2;
                        cellHead.HorizontalAlignment = 1;   //0-left,1-center,2-right
                        tableappr.AddCell(cellHead);
                    }

                    // Final approval is a separate four-column table with the same widths, so its
                    // columns line up with the table above.
                    tableLast = new PdfPTable(4);   //for FINAL APPROVAL...
                    tableLast.WidthPercentage = 100;
                    tableLast.SetWidths(new float[] { 3.0f, 4.75f, 3.0f, 5.0f });
                    tableLast.SpacingBefore = 4f;
                    cellHead = new PdfPCell(new Phrase("FINAL APPROVAL"));
                    cellHead.Colspan = 4;
                    cellHead.BackgroundColor = new BaseColor(204, 204, 204);
                    cellHead.HorizontalAlignment = 1;   //0-left,1-center,2-right
                    tableLast.AddCell(cellHead);

                    cellHead = new PdfPCell(new Phrase("Name: ", fContent));
                    cellHead.HorizontalAlignment = 0;   //0-left,1-center,2-right
                    tableLast.AddCell(cellHead);
                    // The passer's name spans the remaining three columns.
                    cellHead = new PdfPCell(new Phrase(firstEmp + firstDesignation, fContent));
                    cellHead.Colspan = 3;
                    cellHead.HorizontalAlignment = 0;   //0-left,1-center,2-right
                    tableLast.AddCell(cellHead);
                    cellHead = new PdfPCell(new Phrase("Signature", fContent));
                    cellHead.HorizontalAlignment = 0;   //0-left,1-center,2-right
                    tableLast.AddCell(cellHead);
                    cellHead = new PdfPCell(new Phrase("", fContent));
                    cellHead.HorizontalAlignment = 0;   //0-left,1-center,2-right
                    tableLast.AddCell(cellHead);
                    cellHead = new PdfPCell(new Phrase("Date:", fContent));
                    cellHead.HorizontalAlignment = 0;   //0-left,1-center,2-right
                    tableLast.AddCell(cellHead);
                    cellHead = new PdfPCell(new Phrase("", fContent));
                    cellHead.HorizontalAlignment = 0;   //0-left,1-center,2-right
                    tableLast.AddCell(cellHead);
                }

                //************************ Instructions ************************ 
                Paragraph heading = new Paragraph("INSTRUCTIONS", fSub);
                // Spacing is four points per line entered in txtLines2. For example, "5" gives 20
                // points above the heading. A non-numeric value throws into the outer catch.
                heading.SpacingBefore = Int32.Parse(txtLines2.Text) * 4;
                tmpStr = "(1).  Supplier to confirm receipt and acceptance of Purchase Order with its Order Confirmation including Delivery Terms and Payment Terms";
                cellHead = new PdfPCell(new Phrase(tmpStr, fContentSmall));
                cellHead.BorderWidth = 0;
                // The three instructions are added as plain paragraphs in small type, not as table
                // cells.
                Paragraph ins1 = new Paragraph(tmpStr, fContentSmall);
                tmpStr = "(2).  Supplier's Invoice and/or Delivery Receipt against this P.O must be submitted to Northwind with a copy of this P.O";
                Paragraph ins2 = new Paragraph(tmpStr, fContentSmall);
                tmpStr = "(3).  This P.O must bear Northwind company stamp to be considered valid and legitimate";
                Paragraph ins3 = new Paragraph(tmpStr, fContentSmall);

                //************************ Rev No and Form No ************************ 
                PdfPTable tableRev = new PdfPTable(3);    //Rev No and Form No
                tableRev.WidthPercentage = 100;
                // Three equal columns. Revision number and date print blank, and the form number
                // is a fixed text.
                tableRev.SetWidths(new float[] { 5.25f, 5.25f, 5.25f });
                tableRev.SpacingBefore = 4f;
                string[] headRev = { "Rev. No", "Rev. Date", "Form No" };
                for (i = 0; i < 3; i++)
                {
                    cellHead = new PdfPCell(new Phrase(headRev[i]));
                    cellHead.BackgroundColor = new BaseColor(204, 204, 204);
                    cellHead.HorizontalAlignment = 1;   //0-left,1-center,2-right
                    tableRev.AddCell(cellHead);
                }
                    cellHead = new PdfPCell(new Phrase("", fContB));
                    cellHead.HorizontalAlignment = 1;   //0-left,1-center,2-right
                    tableRev.AddCell(cellHead);

                    cellHead = new PdfPCell(new Phrase("", fContB));
                    cellHead.HorizontalAlignment = 0;   //0-left,1-center,2-right
                    tableRev.AddCell(cellHead);

                    cellHead = new PdfPCell(new Phrase("PUR-QP004-01", fContB));
                    cellHead.HorizontalAlignment = 1;   //0-left,1-center,2-right
                    tableRev.AddCell(cellHead);

                //**********************************************************************************


                //Now Add all Tables into PDF
                doc.Add(tableHead);
                // Tables are added in page order. Nothing reaches the document until these calls,
                // so an exception during building leaves it unwritten.
                doc.Add(tableDy);
                doc.Add(tableDel);     //Add Delivery & Payment Terms to PDF
                // Checks the same registry value as the build step, so the null tables are never
                // passed to doc.Add.
                if (approvalsReq.Equals("1"))
                {
                    doc.Add(tableappr);   //Approvals to PDF
                    doc.Add(tableLast);   //Final Approvals to PDF
                }
                doc.Add(heading);     //Add Instructions to PDF
                doc.Add(ins1);
                doc.Add(ins2);
                doc.Add(ins3);
                doc.Add(tableRev);  //Rev No and Form No
                // Closing the document finishes the PDF and the file it writes to. The viewer
                // below must not start before this.
                doc.Close();

                // The path is passed to Process.Start, which opens the file with whatever
                // application the system associates with PDF files.
                if (sender == btnPDF)
                {
                    System.Diagnostics.Process process = new System.Diagnostics.Process();
                    System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo(drive + "PurchaseOrder.pdf");
                    process.StartInfo = startInfo;
                    process.Start();
                }
            }
            catch (Exception x)
            {
                // Picks the message by the exception text. A locked file asks for the open
                // document to be closed, access errors ask for a different printing-media drive,
                // and anything else shows the exception's own message.
                if (x.ToString().Contains("used by another process")) { MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                else if (x.ToString().Contains("required privilege") || x.ToString().Contains("UnauthorizedAccess")) { MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                else
                {
                    MessageBox.Show(x.Message.ToString());
                }
            }
        }
    }
}
