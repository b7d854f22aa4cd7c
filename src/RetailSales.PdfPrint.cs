/*
 * Builds a sales bill as an A4 PDF from the item rows on the form's grid and the totals shown on
 * the form, writes it into the configured printing folder and opens it. The single click handler
 * works in stages. It reads on/off switches and column widths from the application settings, then
 * reads captions and declaration text from the database through one shared command, then lays out
 * a six-column header table and an item table whose columns depend on those switches. Both tables
 * are added to the document only after every row has been built, including the charge, total and
 * footer rows. Settings and layout failures are shown in message boxes, while failures during the
 * caption lookups are ignored and leave the defaults in place.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace School
{
	public partial class RetailSales : Form
	{
		/// <summary>
		/// Every item row and the grand total row must add their cells in exactly the order the
		/// column headers are chosen below. PdfPTable fills cells left to right and wraps to a new
		/// row after columnCount cells, so a mismatch shifts every later cell.
		/// </summary>
		private void btnPrintPdf_Click(object sender, EventArgs e)
		{
			int col = 0;
			int rowIndex = 0;
			DataGridViewRow gridRow;
			// Counts the filled grid rows. The print loop later walks only this many rows,
			// starting from the first one.
			int itemCount = 0;
			string companyName = "";
			string secondLine = "";
			string thirdLine = "";
			string qty = "";
			string discount = "";
			string tax = "";
			// Tax, discount and MRP strings start as "0" or empty and are overwritten for each
			// item row, so they never carry over as totals.
			string taxRate = "0";
			string mrp = "";
			string zeroLine = "";
			string printingMedia = "";
			string clerk = "";
			string temp = "";
			float totalQty = 0f;
			float totalDiscount = 0f;
			int qtyWidth = 0;
			bool showTaxRate = false;
			bool showMrp = false;
			int rateWidth = 0;
			int totalWidth = 0;
			float particularsWidth = 0f;
			int batchWidth = 0;
			int codeWidth = 0;
			float totalTax = 0f;
			float totalGross = 0f;
			string itemName = "";
			string showPaidBalance = "0";
			string billCaption = "";
			string taxBillCaption1 = "";
			string taxBillCaption2 = "";
			string grossAmount = "";
			bool showGross = false;
			bool showCode = false;
			bool showVat = false;
			bool showDiscount = false;
			bool showFree = false;
			bool showTin = false;
			bool showCst = false;
			bool showDrugLic = false;
			bool showToBePrepared = false;
			bool showDeclaration = false;
			string drugLicNo = "";
			string declarationLine1 = "";
			string declarationLine2 = "";
			string declarationLine3 = "";
			string declarationLine4 = "";
			string declarationLine5 = "";
			string declarationLine6 = "";
			string estimateName = "";
			bool showCompanyInEstimate = false;
			float widthSum = 0f;
			bool showCustomerLogo = false;
			float totalAmount = 0f;
			string taxBill = "N";
			string showBatchExpiry = "0";
			// An A4 page with left, right, top and bottom margins of 50, 50, 50 and 35 points. The
			// document is only opened after the output file is created further down.
			Document document = new Document(PageSize.A4, 50f, 50f, 50f, 35f);
			// The third argument of GetFont is the style: 1 is bold and 0 is normal. contentFont
			// stays null here until its size and weight are read from the settings.
			iTextSharp.text.Font titleFont = FontFactory.GetFont("Courier-Bold", 20f, 1);
			iTextSharp.text.Font contentFont = null;
			iTextSharp.text.Font boldFont = FontFactory.GetFont("Courier-Bold", 10f, 1);
			iTextSharp.text.Font captionFont = FontFactory.GetFont("Courier-Bold", 12f, 1);
			iTextSharp.text.Font smallFont = FontFactory.GetFont("Courier-Bold", 9f, 0);
			iTextSharp.text.Font smallBoldFont = FontFactory.GetFont("Courier-Bold", 9f, 1);
			iTextSharp.text.Font tinyFont = FontFactory.GetFont("Courier-Bold", 8f, 0);
			// Each switch counts as on only when its setting is exactly "1". A missing key makes
			// AppSettings return null, and the Equals call then throws. The catch shows that
			// message, and every setting after the failing one keeps its default of false or 0.
			try
			{
				temp = ConfigurationManager.AppSettings["showTaxRate"];
				showTaxRate = (temp.Equals("1") ? true : false);
				temp = ConfigurationManager.AppSettings["showGrossAmountInBill"];
				showGross = (temp.Equals("1") ? true : false);
				temp = ConfigurationManager.AppSettings["showCodeInBill"];
				showCode = (temp.Equals("1") ? true : false);
				temp = ConfigurationManager.AppSettings["showDiscountInBill"];
				showDiscount = (temp.Equals("1") ? true : false);
				temp = ConfigurationManager.AppSettings["showTaxSeperately"];
				showTaxSeperately = (temp.Equals("1") ? true : false);
				temp = ConfigurationManager.AppSettings["showFreeInRetailSales"];
				showFreeInRetailSales = (temp.Equals("1") ? true : false);
				temp = ConfigurationManager.AppSettings["showTinNo"];
				showTin = (temp.Equals("1") ? true : false);
				temp = ConfigurationManager.AppSettings["showCstNo"];
				showCst = (temp.Equals("1") ? true : false);
				temp = ConfigurationManager.AppSettings["showTobePrepared"];
				showToBePrepared = (temp.Equals("1") ? true : false);
				temp = ConfigurationManager.AppSettings["showDeclaration"];
				showDeclaration = (temp.Equals("1") ? true : false);
				temp = ConfigurationManager.AppSettings["showCompanyInEstimate"];
				showCompanyInEstimate = (temp.Equals("1") ? true : false);
				temp = ConfigurationManager.AppSettings["showMrpInRBill"];
				showMrp = (temp.Equals("1") ? true : false);
				showPaidBalance = ConfigurationManager.AppSettings["showPaidBalanceSale"];
				// The parsed value is discarded, but a missing or non-numeric entry still throws
				// here and skips the settings that follow.
				_ = int.Parse(ConfigurationManager.AppSettings["linesBetweenHeaderBody"]);
				// These widths are setting units that are later scaled by 3/100 into relative
				// table widths. For example, a rateWidth of 40 becomes 1.2.
				rateWidth = int.Parse(ConfigurationManager.AppSettings["rateWidthw"]);
				totalWidth = int.Parse(ConfigurationManager.AppSettings["totalWidthw"]);
				qtyWidth = int.Parse(ConfigurationManager.AppSettings["qtyWidthw"]);
				codeWidth = int.Parse(ConfigurationManager.AppSettings["codeWidthw"]);
				batchWidth = int.Parse(ConfigurationManager.AppSettings["batchWidthw"]);
				_ = int.Parse(ConfigurationManager.AppSettings["printHeader"]);
			}
			catch (Exception ex)
			{
				// Execution continues after the message, using whatever values were read before
				// the failure.
				System.Windows.Forms.MessageBox.Show(ex.Message.ToString());
			}
			// cmdR is reused for every lookup. Its text and single parameter are set once, and
			// only the parameter value changes between ExecuteScalar calls. If an entry is
			// missing, ExecuteScalar can return null and ToString then throws. The empty catch
			// stops the remaining lookups silently, so later values such as showBatchExpiry and
			// showCustomerLogo keep their defaults.
			try
			{
				cmdR.CommandText = "select_entryValue";
				cmdR.Parameters.Clear();
				cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar);
				// The drug licence switch and number are read only for medical stores. For other
				// stores showDrugLic stays false.
				if (medicalStore)
				{
					temp = ConfigurationManager.AppSettings["showDrugLicNo"];
					showDrugLic = (temp.Equals("1") ? true : false);
					cmdR.Parameters[0].Value = "drugLicNo";
					drugLicNo = cmdR.ExecuteScalar().ToString();
				}
				// For now billCaption holds a setting key rather than text. Forms whose Tag
				// contains "Ws" use the wholesale caption key, and the key is replaced by its
				// looked-up text further down.
				billCaption = ((!base.Tag.ToString().Contains("Ws")) ? "retailBillCaption" : "wSaleBillCaption");
				// The results of some lookups are discarded. The calls still run, and a failure in
				// any of them ends the block early.
				cmdR.Parameters[0].Value = "rSales4Title";
				cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value = "estimateName";
				estimateName = cmdR.ExecuteScalar().ToString();
				if (showDeclaration)
				{
					cmdR.Parameters[0].Value = "declarationLine1";
					declarationLine1 = cmdR.ExecuteScalar().ToString();
					cmdR.Parameters[0].Value = "declarationLine2";
					declarationLine2 = cmdR.ExecuteScalar().ToString();
					cmdR.Parameters[0].Value = "declarationLine3";
					declarationLine3 = cmdR.ExecuteScalar().ToString();
					cmdR.Parameters[0].Value = "declarationLine4";
					declarationLine4 = cmdR.ExecuteScalar().ToString();
					cmdR.Parameters[0].Value = "declarationLine5";
					declarationLine5 = cmdR.ExecuteScalar().ToString();
					cmdR.Parameters[0].Value = "declarationLine6";
					declarationLine6 = cmdR.ExecuteScalar().ToString();
				}
				cmdR.Parameters[0].Value = "taxBillCaption1";
				taxBillCaption1 = cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value = "taxBillCaption2";
				taxBillCaption2 = cmdR.ExecuteScalar().ToString();
				// Resolves the key chosen from the form's Tag into the actual caption text printed
				// on bills.
				cmdR.Parameters[0].Value = billCaption;
				billCaption = cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value = "retailBillCaption";
				cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value = "showSexAgeInSales";
				cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value = "showDoctorInPrint";
				cmdR.ExecuteScalar().ToString().Equals("1");
				cmdR.Parameters[0].Value = "showPatientDetails";
				cmdR.ExecuteScalar().ToString();
				// Kept as a string and compared with "1" later, and it only takes effect together
				// with medicalStore.
				cmdR.Parameters[0].Value = "showBatchExpiry";
				showBatchExpiry = cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value = "showMedicalDeclaration";
				cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value = "showCustomerLogo";
				showCustomerLogo = (cmdR.ExecuteScalar().ToString().Equals("1") ? true : false);
			}
			catch (Exception)
			{
			}
			// The main layout block. Any exception not handled inside it is mapped to a message by
			// the catch at its end, and no PDF is opened in that case.
			try
			{
				string contentBold = ConfigurationManager.AppSettings["reportContentBold"];
				// A missing reportContentSize setting throws on ToString and lands in the outer
				// catch before any file is created.
				int contentSize = int.Parse(ConfigurationManager.AppSettings["reportContentSize"].ToString());
				contentFont = FontFactory.GetFont("Courier-Bold", contentSize, contentBold.Equals("1") ? 1 : 0);
				// Hospital sales forms take their letterhead lines from the caption tables, under
				// the caption named PHARMACY. All other forms use the company lines held on
				// DbModule.
				if (base.Tag.ToString().Contains("hosIntSales") || base.Tag.ToString().Contains("hosExtSales"))
				{
					// captionId is parsed to an int before it is joined into the filters below, so
					// only a number is placed into the condition text.
					int captionId = int.Parse(DbModule.getSingleFieldT("captionMaster", "captionId", "caption='PHARMACY'"));
					companyName = DbModule.getSingleFieldT("captionsSub", "entryValue", "fentry='companyName' AND captionId=" + captionId);
					secondLine = DbModule.getSingleFieldT("captionsSub", "entryValue", "fentry='secondLine' AND captionId=" + captionId);
					thirdLine = DbModule.getSingleFieldT("captionsSub", "entryValue", "fentry='thirdLine' AND captionId=" + captionId);
					zeroLine = DbModule.getSingleFieldT("captionsSub", "entryValue", "fentry='zeroLine' AND captionId=" + captionId);
				}
				else
				{
					companyName = DbModule.companyName;
					secondLine = DbModule.secondLine;
					thirdLine = DbModule.thirdLine;
					zeroLine = DbModule.zeroLine;
				}
				// The setting is used as a plain prefix, so it must end with a path separator. For
				// example, "E:\\Bills\\" yields "E:\\Bills\\RetailSales.pdf". FileMode.Create
				// overwrites the previous bill each time.
				printingMedia = ConfigurationManager.AppSettings["printingMedia"];
				PdfWriter writer;
				// A separate try handles a file that cannot be created, such as a protected folder
				// or a locked file. It shows a drive message and returns before any layout is
				// done.
				try
				{
					writer = PdfWriter.GetInstance(document, new FileStream(printingMedia + "RetailSales.pdf", FileMode.Create));
					// The page event is attached before Open so that it applies from the first
					// page onward.
					TwoColumnHeaderFooter headerFooter = new TwoColumnHeaderFooter();
					writer.PageEvent = headerFooter;
					document.Open();
				}
				catch (Exception driveEx)
				{
					temp = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
					// Errors whose text mentions "privilege" get the fixed advice held in temp.
					// Any other error shows its message together with the configured path.
					System.Windows.Forms.MessageBox.Show((!driveEx.ToString().Contains("privilege")) ? (driveEx.Message.ToString() + " " + printingMedia + " [To Change this, See Printer Settings->Printing Media]") : temp, "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				// A six-column header table. Every row added to it must have colspans summing to
				// 6, for example TIN 3 plus CST 3, Bill# 2 plus Date 4, or a single cell of 6.
				PdfPTable headerTable = new PdfPTable(6);
				headerTable.WidthPercentage = 100f;
				PdfPCell cell = new PdfPCell();
				// The logo is read from the application folder, scaled to 15 percent and placed at
				// an absolute point 250,250 from the page's lower left, outside the table flow. A
				// missing file throws into the outer catch.
				if (showCustomerLogo)
				{
					FileStream stream = new FileStream(Application.StartupPath + "\\RJSLOGO.jpg", FileMode.Open);
					iTextSharp.text.Image logo = iTextSharp.text.Image.GetInstance(System.Drawing.Image.FromStream(stream), ImageFormat.Jpeg);
					logo.ScalePercent(15f);
					logo.SetAbsolutePosition(250f, 250f);
					stream.Close();
					document.Add(logo);
				}
				// salePageType 1 is the page type that prints estimateName and "No:" in place of
				// the bill caption and "Bill#:". TIN and CST are left off that type.
				if (showTin && salePageType != 1)
				{
					temp = DbModule.getSingleFieldT("companytable", "entryValue", "fentry='cstNo'");
					string tinNo = DbModule.getSingleFieldT("companytable", "entryValue", "fentry='gstTinNo'");
					cell = new PdfPCell(new iTextSharp.text.Phrase("TIN:" + tinNo, contentFont));
					cell.BorderWidth = 0f;
					// TIN fills the whole row when CST is hidden. Otherwise each of the two takes
					// half the row.
					cell.Colspan = ((!showCst) ? 6 : 3);
					cell.HorizontalAlignment = 0;
					headerTable.AddCell(cell);
					if (showCst)
					{
						cell = new PdfPCell(new iTextSharp.text.Phrase("CST:" + temp, contentFont));
						cell.BorderWidth = 0f;
						cell.Colspan = 3;
						cell.HorizontalAlignment = 2;
						headerTable.AddCell(cell);
					}
				}
				// Empty, borderless, full-width cells serve only as vertical spacing between
				// header blocks.
				for (rowIndex = 0; rowIndex < 2; rowIndex++)
				{
					cell = new PdfPCell(new iTextSharp.text.Phrase("", boldFont));
					cell.BorderWidth = 0f;
					cell.Colspan = 6;
					cell.Rowspan = 2;
					cell.HorizontalAlignment = 1;
					headerTable.AddCell(cell);
				}
				// The letterhead is printed on bills, and on the page type 1 layout only when
				// showCompanyInEstimate is on.
				if (salePageType != 1 || showCompanyInEstimate)
				{
					// "NA" is the stored marker for an absent optional line, and such a line adds
					// no cell.
					if (!zeroLine.Equals("NA"))
					{
						cell = new PdfPCell(new iTextSharp.text.Phrase(zeroLine, contentFont));
						cell.BorderWidth = 0f;
						cell.Colspan = 6;
						cell.HorizontalAlignment = 1;
						headerTable.AddCell(cell);
					}
					cell = new PdfPCell(new iTextSharp.text.Phrase(companyName, titleFont));
					cell.BorderWidth = 0f;
					cell.Colspan = 6;
					cell.HorizontalAlignment = 1;
					headerTable.AddCell(cell);
					cell = new PdfPCell(new iTextSharp.text.Phrase(secondLine, boldFont));
					cell.BorderWidth = 0f;
					cell.Colspan = 6;
					cell.HorizontalAlignment = 1;
					headerTable.AddCell(cell);
					if (!thirdLine.Equals("NA"))
					{
						cell = new PdfPCell(new iTextSharp.text.Phrase(thirdLine, boldFont));
						cell.BorderWidth = 0f;
						cell.Colspan = 6;
						cell.HorizontalAlignment = 1;
						headerTable.AddCell(cell);
					}
					// A dealsIn line takes priority. The drug licence line appears only when
					// dealsIn is "NA" and the licence switch is on.
					if (!DbModule.dealsIn.Equals("NA"))
					{
						cell = new PdfPCell(new iTextSharp.text.Phrase("[" + DbModule.dealsIn + "]", boldFont));
						cell.BorderWidth = 0f;
						cell.Colspan = 6;
						cell.HorizontalAlignment = 1;
						headerTable.AddCell(cell);
					}
					else if (showDrugLic)
					{
						cell = new PdfPCell(new iTextSharp.text.Phrase("[Drug Lic#:" + drugLicNo + "]", boldFont));
						cell.BorderWidth = 0f;
						cell.Colspan = 6;
						cell.HorizontalAlignment = 1;
						headerTable.AddCell(cell);
					}
				}
				// Bills get an optional two-line tax caption followed by the bill caption. The
				// other page type gets the estimate name instead.
				if (salePageType != 1)
				{
					cell = new PdfPCell(new iTextSharp.text.Phrase("", boldFont));
					cell.BorderWidth = 0f;
					cell.Colspan = 6;
					cell.Rowspan = 2;
					cell.HorizontalAlignment = 1;
					headerTable.AddCell(cell);
					if (taxBill.Equals("1"))
					{
						cell = new PdfPCell(new iTextSharp.text.Phrase(taxBillCaption1, boldFont));
						cell.BorderWidth = 0f;
						cell.Colspan = 6;
						cell.Rowspan = 2;
						cell.HorizontalAlignment = 1;
						headerTable.AddCell(cell);
						cell = new PdfPCell(new iTextSharp.text.Phrase(taxBillCaption2, boldFont));
						cell.BorderWidth = 0f;
						cell.Colspan = 6;
						cell.Rowspan = 2;
						cell.HorizontalAlignment = 1;
						headerTable.AddCell(cell);
						cell = new PdfPCell(new iTextSharp.text.Phrase("", boldFont));
						cell.BorderWidth = 0f;
						cell.Colspan = 6;
						cell.Rowspan = 2;
						cell.HorizontalAlignment = 1;
						headerTable.AddCell(cell);
					}
					cell = new PdfPCell(new iTextSharp.text.Phrase(billCaption, captionFont));
					cell.BorderWidth = 0f;
					cell.Colspan = 6;
					cell.Rowspan = 2;
					cell.HorizontalAlignment = 1;
					headerTable.AddCell(cell);
				}
				else
				{
					cell = new PdfPCell(new iTextSharp.text.Phrase("", boldFont));
					cell.BorderWidth = 0f;
					cell.Colspan = 6;
					cell.Rowspan = 2;
					cell.HorizontalAlignment = 1;
					headerTable.AddCell(cell);
					cell = new PdfPCell(new iTextSharp.text.Phrase(estimateName, captionFont));
					cell.BorderWidth = 0f;
					cell.Colspan = 6;
					cell.Rowspan = 2;
					cell.HorizontalAlignment = 1;
					headerTable.AddCell(cell);
				}
				for (rowIndex = 0; rowIndex < 2; rowIndex++)
				{
					cell = new PdfPCell(new iTextSharp.text.Phrase("", boldFont));
					cell.BorderWidth = 0f;
					cell.Colspan = 6;
					cell.Rowspan = 2;
					cell.HorizontalAlignment = 1;
					headerTable.AddCell(cell);
				}
				// The number prefix follows the page type, and the number itself comes from the
				// entry box on the form.
				temp = ((salePageType != 1) ? "Bill#: " : "No: ");
				cell = new PdfPCell(new iTextSharp.text.Phrase(temp + txtEntryNo.Text, boldFont));
				cell.BorderWidth = 0f;
				cell.Colspan = 2;
				cell.HorizontalAlignment = 0;
				headerTable.AddCell(cell);
				cell = new PdfPCell(new iTextSharp.text.Phrase("Date: " + dtpSalesDate.Text, boldFont));
				cell.BorderWidth = 0f;
				cell.Colspan = 4;
				cell.HorizontalAlignment = 0;
				headerTable.AddCell(cell);
				// The party line is built from the form's customer combo box and status label,
				// with surrounding spaces trimmed from the label.
				temp = "Student:" + cmbSalesTo.Text + "   Class:" + lblStatus.Text.Trim();
				cell = new PdfPCell(new iTextSharp.text.Phrase(temp, boldFont));
				cell.BorderWidth = 0f;
				cell.Colspan = 6;
				cell.HorizontalAlignment = 0;
				headerTable.AddCell(cell);
				// Five columns are always present: S#, Particulars, Rate, Qty and Total. Each
				// enabled switch adds one more, and batch plus expiry add two. For example,
				// turning on showCode and showDiscount gives 7 columns.
				int columnCount = 5;
				if (showCode)
				{
					columnCount++;
				}
				if (showTaxRate)
				{
					columnCount++;
				}
				if (showGross)
				{
					columnCount++;
				}
				if (showDiscount)
				{
					columnCount++;
				}
				if (medicalStore && showBatchExpiry.Equals("1"))
				{
					columnCount += 2;
				}
				if (showVat)
				{
					columnCount++;
				}
				if (showMrp)
				{
					columnCount++;
				}
				if (showFree)
				{
					columnCount++;
				}
				// The headers and widths are filled in the same order in which item cells are
				// added below. Adding or removing a column means changing this count, this list,
				// the item row loop and the grand total row together.
				string[] headers = new string[columnCount];
				float[] widths = new float[columnCount];
				headers[0] = "S#";
				widths[0] = 0.6f;
				col = 1;
				if (showCode)
				{
					headers[col] = "Code";
					// The width in settings is scaled by 3/100. For example, a codeWidth of 40
					// becomes 1.2 relative units.
					widths[col] = (float)codeWidth * 3f / 100f;
					col++;
				}
				headers[col] = "Particulars";
				// Particulars is set to 0 here so that the sum below covers only the other
				// columns. Its real width is filled in afterwards.
				widths[col] = 0f;
				col++;
				if (showTaxRate)
				{
					headers[col] = "Tx[%]";
					widths[col] = 1.2f;
					col++;
				}
				headers[col] = "Rate";
				widths[col] = (float)rateWidth * 3f / 100f;
				col++;
				headers[col] = "Qty";
				widths[col] = (float)qtyWidth * 3f / 100f;
				col++;
				if (showGross)
				{
					headers[col] = "Gr.Amt";
					widths[col] = (float)rateWidth * 3f / 100f;
					col++;
				}
				if (showDiscount)
				{
					headers[col] = "Disc";
					widths[col] = (float)rateWidth * 3f / 100f;
					col++;
				}
				if (showVat)
				{
					headers[col] = "VAT";
					widths[col] = (float)rateWidth * 3f / 100f;
					col++;
				}
				if (showMrp)
				{
					headers[col] = "MRP";
					widths[col] = (float)rateWidth * 3f / 100f;
					col++;
				}
				if (medicalStore && showBatchExpiry.Equals("1"))
				{
					headers[col] = "Batch#";
					widths[col] = (float)batchWidth * 3f / 100f;
					col++;
					headers[col] = "Expry";
					widths[col] = 1.2f;
					col++;
				}
				headers[col] = "Total";
				widths[col] = (float)totalWidth * 3f / 100f;
				col++;
				if (showFree)
				{
					headers[col] = "Free";
					widths[col] = 1f;
					col++;
				}
				for (col = 0; col < columnCount; col++)
				{
					widthSum += widths[col];
				}
				// Particulars takes whatever remains of 15.75 relative units. For example, S# 0.6
				// plus Rate 1.2 plus Qty 0.9 plus Total 1.5 is 4.2, which leaves 11.55. The other
				// widths must stay below 15.75 for Particulars to get a positive share.
				particularsWidth = 15.75f - widthSum;
				// Particulars sits at index 2 when the Code column precedes it, and at index 1
				// otherwise.
				if (showCode)
				{
					widths[2] = particularsWidth;
				}
				else
				{
					widths[1] = particularsWidth;
				}
				PdfPTable itemTable = new PdfPTable(columnCount);
				itemTable.WidthPercentage = 100f;
				// SetWidths treats the values as proportions, and the table is stretched to the
				// full page width.
				itemTable.SetWidths(widths);
				itemTable.SpacingBefore = 4f;
				for (col = 0; col < columnCount; col++)
				{
					// The heading cells use the default font, unlike the content cells, and have a
					// grey background.
					cell = new PdfPCell(new iTextSharp.text.Phrase(headers[col]));
					cell.BackgroundColor = new BaseColor(204, 204, 204);
					cell.HorizontalAlignment = 1;
					itemTable.AddCell(cell);
				}
				// Scans every grid row except the last one and counts those with a non-empty item
				// name. The print loop then takes the first itemCount rows, so filled rows must be
				// contiguous from the top. A null cell value makes ToString throw into the outer
				// catch.
				for (rowIndex = 0; rowIndex < g1.RowCount - 1; rowIndex++)
				{
					gridRow = g1.Rows[rowIndex];
					if (gridRow.Cells[it].Value.ToString() != "" && gridRow.Cells[it].Value.ToString() != "")
					{
						itemCount++;
					}
				}
				for (rowIndex = 0; rowIndex < itemCount; rowIndex++)
				{
					gridRow = g1.Rows[rowIndex];
					string expiry = " ";
					string batch = " ";
					// When the batch is "NA", the batch prints blank and the expiry stays a single
					// space. The expiry is read only for a real batch value.
					if (gridRow.Cells[bh].Value.ToString() != "")
					{
						if (gridRow.Cells[bh].Value.ToString() != "" && gridRow.Cells[bh].Value.ToString() != "NA")
						{
							expiry = gridRow.Cells[ey].Value.ToString();
						}
						batch = ((gridRow.Cells[bh].Value.ToString() == "NA") ? "" : gridRow.Cells[bh].Value.ToString());
					}
					itemName = gridRow.Cells[it].Value.ToString();
					_ = gridRow.Cells[ut].Value.ToString();
					qty = gridRow.Cells[qy].Value.ToString();
					// Gross is computed from the rate as formatted by fmtStr, so any rounding in
					// that format carries into both the gross amount and totalGross.
					string rate = string.Format(fmtStr, float.Parse(gridRow.Cells[rt].Value.ToString()));
					grossAmount = string.Format(fmtStr, float.Parse(gridRow.Cells[qy].Value.ToString()) * float.Parse(rate));
					// An empty tax rate, discount, tax or MRP cell is treated as "0" before
					// parsing. For example, "" becomes "0", which is formatted as "0.00".
					taxRate = (gridRow.Cells[txh].Value.ToString().Equals("") ? "0" : gridRow.Cells[txh].Value.ToString());
					taxRate = string.Format("{0:0.00}", float.Parse(taxRate));
					discount = (gridRow.Cells[dc].Value.ToString().Equals("") ? "0" : gridRow.Cells[dc].Value.ToString());
					discount = string.Format("{0:0.00}", float.Parse(discount));
					tax = (gridRow.Cells[tx].Value.ToString().Equals("") ? "0" : gridRow.Cells[tx].Value.ToString());
					tax = string.Format("{0:0.00}", float.Parse(tax));
					mrp = (gridRow.Cells[mp].Value.ToString().Equals("") ? "0" : gridRow.Cells[mp].Value.ToString());
					mrp = string.Format(fmtStr, float.Parse(mrp));
					// The discount and tax totals add up the two-decimal strings, so they match
					// what is printed rather than the raw cell values.
					totalQty += float.Parse(gridRow.Cells[qy].Value.ToString());
					totalDiscount += float.Parse(discount);
					totalTax += float.Parse(tax);
					totalGross += float.Parse(grossAmount);
					// Marks the first row, the column headings, to repeat at the top of each page
					// when the table breaks across pages.
					itemTable.HeaderRows = 1;
					int serialNo = rowIndex + 1;
					cell = new PdfPCell(new iTextSharp.text.Phrase(serialNo.ToString(), contentFont));
					cell.HorizontalAlignment = 1;
					itemTable.AddCell(cell);
					if (showCode)
					{
						cell = new PdfPCell(new iTextSharp.text.Phrase(gridRow.Cells[ic].Value.ToString(), contentFont));
						cell.HorizontalAlignment = 0;
						itemTable.AddCell(cell);
					}
					cell = new PdfPCell(new iTextSharp.text.Phrase(itemName, contentFont));
					cell.HorizontalAlignment = 0;
					itemTable.AddCell(cell);
					if (showTaxRate)
					{
						cell = new PdfPCell(new iTextSharp.text.Phrase(taxRate, contentFont));
						cell.HorizontalAlignment = 1;
						itemTable.AddCell(cell);
					}
					cell = new PdfPCell(new iTextSharp.text.Phrase(rate, contentFont));
					cell.HorizontalAlignment = 2;
					itemTable.AddCell(cell);
					cell = new PdfPCell(new iTextSharp.text.Phrase(qty, contentFont));
					cell.HorizontalAlignment = 1;
					itemTable.AddCell(cell);
					if (showGross)
					{
						cell = new PdfPCell(new iTextSharp.text.Phrase(grossAmount, contentFont));
						cell.HorizontalAlignment = 2;
						itemTable.AddCell(cell);
					}
					if (showDiscount)
					{
						cell = new PdfPCell(new iTextSharp.text.Phrase(discount, contentFont));
						cell.HorizontalAlignment = 2;
						itemTable.AddCell(cell);
					}
					if (showVat)
					{
						cell = new PdfPCell(new iTextSharp.text.Phrase(totalTax.ToString(), contentFont));
						cell.HorizontalAlignment = 2;
						itemTable.AddCell(cell);
					}
					if (showMrp)
					{
						cell = new PdfPCell(new iTextSharp.text.Phrase(mrp, contentFont));
						cell.HorizontalAlignment = 2;
						itemTable.AddCell(cell);
					}
					if (medicalStore && showBatchExpiry.Equals("1"))
					{
						cell = new PdfPCell(new iTextSharp.text.Phrase(batch, contentFont));
						cell.HorizontalAlignment = 0;
						itemTable.AddCell(cell);
						cell = new PdfPCell(new iTextSharp.text.Phrase(expiry, contentFont));
						cell.HorizontalAlignment = 1;
						itemTable.AddCell(cell);
					}
					// The Total column prints the grid's amount text as it stands. The same text
					// is parsed to add into totalAmount.
					cell = new PdfPCell(new iTextSharp.text.Phrase(gridRow.Cells[am].Value.ToString(), contentFont));
					cell.HorizontalAlignment = 2;
					itemTable.AddCell(cell);
					if (showFree)
					{
						cell = new PdfPCell(new iTextSharp.text.Phrase(gridRow.Cells[fr].Value.ToString(), contentFont));
						cell.HorizontalAlignment = 1;
						itemTable.AddCell(cell);
					}
					totalAmount += float.Parse(gridRow.Cells[am].Value.ToString());
				}
				// The grand total row follows the same column order as the item rows. S#, Code,
				// Tax rate, Rate, MRP, Batch and Expiry are left blank here.
				cell = new PdfPCell(new iTextSharp.text.Phrase("", contentFont));
				cell.HorizontalAlignment = 1;
				itemTable.AddCell(cell);
				if (showCode)
				{
					cell = new PdfPCell(new iTextSharp.text.Phrase("", contentFont));
					cell.HorizontalAlignment = 0;
					itemTable.AddCell(cell);
				}
				cell = new PdfPCell(new iTextSharp.text.Phrase("GRAND TOTAL", contentFont));
				cell.HorizontalAlignment = 0;
				itemTable.AddCell(cell);
				if (showTaxRate)
				{
					cell = new PdfPCell(new iTextSharp.text.Phrase("", contentFont));
					cell.HorizontalAlignment = 1;
					itemTable.AddCell(cell);
				}
				cell = new PdfPCell(new iTextSharp.text.Phrase("", contentFont));
				cell.HorizontalAlignment = 2;
				itemTable.AddCell(cell);
				cell = new PdfPCell(new iTextSharp.text.Phrase(totalQty.ToString(), contentFont));
				cell.HorizontalAlignment = 1;
				itemTable.AddCell(cell);
				if (showGross)
				{
					cell = new PdfPCell(new iTextSharp.text.Phrase(string.Format(fmtStr, totalGross), contentFont));
					cell.HorizontalAlignment = 2;
					itemTable.AddCell(cell);
				}
				if (showDiscount)
				{
					// The discount, VAT, total and free figures in this row come from the header
					// text of g2's columns at the same indexes used on g1, not from the sums built
					// in the loop.
					cell = new PdfPCell(new iTextSharp.text.Phrase(g2.Columns[dc].HeaderText, contentFont));
					cell.HorizontalAlignment = 2;
					itemTable.AddCell(cell);
				}
				if (showVat)
				{
					cell = new PdfPCell(new iTextSharp.text.Phrase(g2.Columns[tx].HeaderText, contentFont));
					cell.HorizontalAlignment = 2;
					itemTable.AddCell(cell);
				}
				if (showMrp)
				{
					cell = new PdfPCell(new iTextSharp.text.Phrase("", contentFont));
					cell.HorizontalAlignment = 2;
					itemTable.AddCell(cell);
				}
				if (medicalStore && showBatchExpiry.Equals("1"))
				{
					cell = new PdfPCell(new iTextSharp.text.Phrase("", contentFont));
					cell.HorizontalAlignment = 0;
					itemTable.AddCell(cell);
					cell = new PdfPCell(new iTextSharp.text.Phrase("", contentFont));
					cell.HorizontalAlignment = 0;
					itemTable.AddCell(cell);
				}
				cell = new PdfPCell(new iTextSharp.text.Phrase(g2.Columns[am].HeaderText, contentFont));
				cell.HorizontalAlignment = 2;
				itemTable.AddCell(cell);
				if (showFree)
				{
					cell = new PdfPCell(new iTextSharp.text.Phrase(g2.Columns[fr].HeaderText, contentFont));
					cell.HorizontalAlignment = 1;
					itemTable.AddCell(cell);
				}
				// Counts the columns to the right of the value cell in the charge rows. Each
				// charge row has a blank cell over S# (and Code), a label over Particulars (and
				// Tx%), the value under Rate, and a blank over the rest. For example, with 7
				// columns, Code on and Tx% off: 7 minus (2 + 1 + 1) leaves 3.
				int remainingColumns = (showCode ? 2 : 1);
				remainingColumns = remainingColumns + ((!showTaxRate) ? 1 : 2) + 1;
				remainingColumns = columnCount - remainingColumns;
				// An empty or non-numeric text box throws here into the outer catch. The row is
				// added only for a positive amount, and its label comes from astName.
				if (float.Parse(txtAst.Text) > 0f)
				{
					cell = new PdfPCell(new iTextSharp.text.Phrase("", boldFont));
					cell.BorderWidth = 0f;
					cell.Colspan = columnCount;
					cell.Rowspan = 2;
					cell.HorizontalAlignment = 1;
					itemTable.AddCell(cell);
					cell = new PdfPCell(new iTextSharp.text.Phrase("", boldFont));
					cell.BorderWidth = 0f;
					cell.Colspan = (showCode ? 2 : 1);
					cell.HorizontalAlignment = 1;
					itemTable.AddCell(cell);
					cell = new PdfPCell(new iTextSharp.text.Phrase(astName, contentFont));
					cell.BorderWidth = 0f;
					cell.Colspan = (showTaxRate ? 2 : 1);
					cell.HorizontalAlignment = 0;
					itemTable.AddCell(cell);
					cell = new PdfPCell(new iTextSharp.text.Phrase(txtAst.Text, contentFont));
					cell.BorderWidth = 0f;
					cell.HorizontalAlignment = 2;
					itemTable.AddCell(cell);
					cell = new PdfPCell(new iTextSharp.text.Phrase("", boldFont));
					cell.BorderWidth = 0f;
					cell.Colspan = remainingColumns;
					cell.HorizontalAlignment = 1;
					itemTable.AddCell(cell);
				}
				// Loading charges use the same four-cell layout and the same positive-only rule.
				if (float.Parse(txtExpense.Text) > 0f)
				{
					cell = new PdfPCell(new iTextSharp.text.Phrase("", boldFont));
					cell.BorderWidth = 0f;
					cell.Colspan = columnCount;
					cell.Rowspan = 2;
					cell.HorizontalAlignment = 1;
					itemTable.AddCell(cell);
					cell = new PdfPCell(new iTextSharp.text.Phrase("", boldFont));
					cell.BorderWidth = 0f;
					cell.Colspan = (showCode ? 2 : 1);
					cell.HorizontalAlignment = 1;
					itemTable.AddCell(cell);
					cell = new PdfPCell(new iTextSharp.text.Phrase("Loading Charges", contentFont));
					cell.BorderWidth = 0f;
					cell.Colspan = (showTaxRate ? 2 : 1);
					cell.HorizontalAlignment = 0;
					itemTable.AddCell(cell);
					cell = new PdfPCell(new iTextSharp.text.Phrase(txtExpense.Text, contentFont));
					cell.BorderWidth = 0f;
					cell.HorizontalAlignment = 2;
					itemTable.AddCell(cell);
					cell = new PdfPCell(new iTextSharp.text.Phrase("", boldFont));
					cell.BorderWidth = 0f;
					cell.Colspan = remainingColumns;
					cell.HorizontalAlignment = 1;
					itemTable.AddCell(cell);
				}
				// The cash discount row uses the same layout and is added only when the entered
				// amount is positive.
				if (float.Parse(txtLessRs.Text) > 0f)
				{
					cell = new PdfPCell(new iTextSharp.text.Phrase("", boldFont));
					cell.BorderWidth = 0f;
					cell.Colspan = columnCount;
					cell.Rowspan = 2;
					cell.HorizontalAlignment = 1;
					itemTable.AddCell(cell);
					cell = new PdfPCell(new iTextSharp.text.Phrase("", boldFont));
					cell.BorderWidth = 0f;
					cell.Colspan = (showCode ? 2 : 1);
					cell.HorizontalAlignment = 1;
					itemTable.AddCell(cell);
					cell = new PdfPCell(new iTextSharp.text.Phrase("Less Cash Discount", contentFont));
					cell.BorderWidth = 0f;
					cell.Colspan = (showTaxRate ? 2 : 1);
					cell.HorizontalAlignment = 0;
					itemTable.AddCell(cell);
					cell = new PdfPCell(new iTextSharp.text.Phrase(txtLessRs.Text, contentFont));
					cell.BorderWidth = 0f;
					cell.HorizontalAlignment = 2;
					itemTable.AddCell(cell);
					cell = new PdfPCell(new iTextSharp.text.Phrase("", boldFont));
					cell.BorderWidth = 0f;
					cell.Colspan = remainingColumns;
					cell.HorizontalAlignment = 1;
					itemTable.AddCell(cell);
				}
				// Any non-zero rounding adjustment is shown, whether positive or negative,
				// formatted with fmtStr.
				if (rounded != 0f)
				{
					cell = new PdfPCell(new iTextSharp.text.Phrase("", boldFont));
					cell.BorderWidth = 0f;
					cell.Colspan = columnCount;
					cell.Rowspan = 2;
					cell.HorizontalAlignment = 1;
					itemTable.AddCell(cell);
					cell = new PdfPCell(new iTextSharp.text.Phrase("", boldFont));
					cell.BorderWidth = 0f;
					cell.Colspan = (showCode ? 2 : 1);
					cell.HorizontalAlignment = 1;
					itemTable.AddCell(cell);
					cell = new PdfPCell(new iTextSharp.text.Phrase("Rounded", contentFont));
					cell.BorderWidth = 0f;
					cell.Colspan = (showTaxRate ? 2 : 1);
					cell.HorizontalAlignment = 0;
					itemTable.AddCell(cell);
					cell = new PdfPCell(new iTextSharp.text.Phrase(string.Format(fmtStr, rounded), contentFont));
					cell.BorderWidth = 0f;
					cell.HorizontalAlignment = 2;
					itemTable.AddCell(cell);
					cell = new PdfPCell(new iTextSharp.text.Phrase("", boldFont));
					cell.BorderWidth = 0f;
					cell.Colspan = remainingColumns;
					cell.HorizontalAlignment = 1;
					itemTable.AddCell(cell);
				}
				for (rowIndex = 0; rowIndex < 2; rowIndex++)
				{
					cell = new PdfPCell(new iTextSharp.text.Phrase("", boldFont));
					cell.BorderWidth = 0f;
					cell.Colspan = columnCount;
					cell.Rowspan = 2;
					cell.HorizontalAlignment = 1;
					itemTable.AddCell(cell);
				}
				// The net total is copied from the form's grand total label rather than recomputed
				// from the sums above.
				cell = new PdfPCell(new iTextSharp.text.Phrase("NET TOTAL:" + lblGrandTotal.Text + "/-", captionFont));
				cell.BorderWidth = 0f;
				cell.Colspan = columnCount;
				cell.HorizontalAlignment = 1;
				itemTable.AddCell(cell);
				// If the showPaidBalanceSale key is missing, showPaidBalance is null and this call
				// throws into the outer catch. If the settings block failed before reading the
				// key, the value stays "0" and the paid and balance line is skipped.
				if (showPaidBalance.Equals("1"))
				{
					for (rowIndex = 0; rowIndex < 1; rowIndex++)
					{
						cell = new PdfPCell(new iTextSharp.text.Phrase("", boldFont));
						cell.BorderWidth = 0f;
						cell.Colspan = columnCount;
						cell.Rowspan = 2;
						cell.HorizontalAlignment = 1;
						itemTable.AddCell(cell);
					}
					temp = "Paid: " + txtCurrency.Text + "      Balance: " + txtBalance.Text;
					cell = new PdfPCell(new iTextSharp.text.Phrase(temp, contentFont));
					cell.BorderWidth = 0f;
					cell.Colspan = columnCount;
					cell.HorizontalAlignment = 1;
					itemTable.AddCell(cell);
				}
				for (rowIndex = 0; rowIndex < 3; rowIndex++)
				{
					cell = new PdfPCell(new iTextSharp.text.Phrase("", boldFont));
					cell.BorderWidth = 0f;
					cell.Colspan = columnCount;
					cell.Rowspan = 2;
					cell.HorizontalAlignment = 1;
					itemTable.AddCell(cell);
				}
				// Medical stores print a pharmacist signature line. Other stores print an
				// authorised signatory line.
				if (!medicalStore)
				{
					temp = "Authorised Signatory [with Status & Seal]     ";
				}
				else
				{
					temp = "Name & Signature of Pharmacist     ";
				}
				cell = new PdfPCell(new iTextSharp.text.Phrase(temp, contentFont));
				cell.BorderWidth = 0f;
				cell.Colspan = columnCount;
				cell.HorizontalAlignment = 2;
				itemTable.AddCell(cell);
				// An empty cell with only a 0.25-point bottom border draws a thin rule across the
				// full table width.
				cell = new PdfPCell(new iTextSharp.text.Phrase("", contentFont));
				cell.BorderWidth = 0f;
				cell.BorderWidthBottom = 0.25f;
				cell.Colspan = columnCount;
				cell.HorizontalAlignment = 2;
				itemTable.AddCell(cell);
				// Tracks whether any footer text was added, so that the closing rule is drawn only
				// when there is text above it.
				bool hasFooterLines = false;
				if (salePageType != 1)
				{
					if (showToBePrepared)
					{
						cell = new PdfPCell(new iTextSharp.text.Phrase(CModule.billLine7, tinyFont));
						cell.BorderWidth = 0f;
						hasFooterLines = true;
						cell.Colspan = columnCount;
						cell.HorizontalAlignment = 0;
						itemTable.AddCell(cell);
						for (rowIndex = 0; rowIndex < 1; rowIndex++)
						{
							cell = new PdfPCell(new iTextSharp.text.Phrase("", smallFont));
							cell.BorderWidth = 0f;
							cell.Colspan = columnCount;
							cell.Rowspan = 2;
							cell.HorizontalAlignment = 1;
							itemTable.AddCell(cell);
						}
					}
					if (showDeclaration)
					{
						cell = new PdfPCell(new iTextSharp.text.Phrase(CModule.billLine12, smallBoldFont));
						cell.BorderWidth = 0f;
						hasFooterLines = true;
						cell.Colspan = columnCount;
						cell.HorizontalAlignment = 1;
						itemTable.AddCell(cell);
						cell = new PdfPCell(new iTextSharp.text.Phrase(declarationLine1, tinyFont));
						cell.BorderWidth = 0f;
						cell.Colspan = columnCount;
						cell.HorizontalAlignment = 0;
						itemTable.AddCell(cell);
						cell = new PdfPCell(new iTextSharp.text.Phrase(declarationLine2, tinyFont));
						cell.BorderWidth = 0f;
						cell.Colspan = columnCount;
						cell.HorizontalAlignment = 0;
						itemTable.AddCell(cell);
						if (!declarationLine3.Equals("NA"))
						{
							cell = new PdfPCell(new iTextSharp.text.Phrase(declarationLine3, tinyFont));
							cell.BorderWidth = 0f;
							cell.Colspan = columnCount;
							cell.HorizontalAlignment = 0;
							itemTable.AddCell(cell);
						}
						if (!declarationLine4.Equals("NA"))
						{
							cell = new PdfPCell(new iTextSharp.text.Phrase(declarationLine4, tinyFont));
							cell.BorderWidth = 0f;
							cell.Colspan = columnCount;
							cell.HorizontalAlignment = 0;
							itemTable.AddCell(cell);
						}
						if (!declarationLine5.Equals("NA"))
						{
							cell = new PdfPCell(new iTextSharp.text.Phrase(declarationLine5, tinyFont));
							cell.BorderWidth = 0f;
							cell.Colspan = columnCount;
							cell.HorizontalAlignment = 0;
							itemTable.AddCell(cell);
						}
						if (!declarationLine6.Equals("NA"))
						{
							cell = new PdfPCell(new iTextSharp.text.Phrase(declarationLine6, tinyFont));
							cell.BorderWidth = 0f;
							cell.Colspan = columnCount;
							cell.HorizontalAlignment = 0;
							itemTable.AddCell(cell);
						}
					}
				}
				if (hasFooterLines)
				{
					cell = new PdfPCell(new iTextSharp.text.Phrase("", contentFont));
					cell.BorderWidth = 0f;
					cell.BorderWidthBottom = 0.25f;
					cell.Colspan = columnCount;
					cell.HorizontalAlignment = 2;
					itemTable.AddCell(cell);
				}
				// The stamp combines the program's systemDate with the current clock time.
				cell = new PdfPCell(new iTextSharp.text.Phrase("E & OE  Clerk:" + clerk + ".  " + CModule.systemDate.ToShortDateString() + " " + DateTime.Now.ToShortTimeString(), tinyFont));
				cell.BorderWidth = 0f;
				cell.Colspan = columnCount;
				cell.HorizontalAlignment = 0;
				itemTable.AddCell(cell);
				// Both tables are added only now, header first. Close writes out and closes the
				// file, and this must happen before the viewer opens it.
				document.Add(headerTable);
				document.Add(itemTable);
				document.Close();
				// Starting a process with the PDF path relies on the shell to open the file with
				// its associated application.
				System.Diagnostics.Process process = new System.Diagnostics.Process();
				ProcessStartInfo startInfo = new ProcessStartInfo(printingMedia + "RetailSales.pdf");
				process.StartInfo = startInfo;
				process.Start();
			}
			catch (Exception printEx)
			{
				// The message is chosen by matching substrings in the exception text. Any error
				// that matches none of them shows its plain message.
				if (printEx.ToString().Contains("used by another process"))
				{
					System.Windows.Forms.MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else if (printEx.ToString().Contains("required privilege") || printEx.ToString().Contains("UnauthorizedAccess"))
				{
					System.Windows.Forms.MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else
				{
					System.Windows.Forms.MessageBox.Show(printEx.Message.ToString());
				}
			}
		}
	}
}
