/*
 * Draws the heading block and totals row of a printed sale bill, and recomputes the bill totals
 * shown on the form. printWinColumnHeader prints the bill number, date and an optional student
 * line. It draws the ruled frame and works out column x positions for the chosen paper size,
 * handing them back through its ref parameters. printWinTotalRow takes those same positions and
 * prints the totals, which it reads from the header texts of g2's columns. Both findTotals
 * overloads write those header texts from the rows of g1, so one of them must run before the
 * totals row is printed, or stale figures appear.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Management;
using System.Windows.Forms;

namespace School
{
    public partial class RetailSales:Form
    {
		/// <summary>
		/// Starts 25 units below the given y and returns the y of the column-heading line; it does
		/// not step past that line, so the caller adds its own spacing before the first item row.
		/// The ref x positions are column left edges. Hidden columns take zero width, so a hidden
		/// column's edge equals the next one's. Only x1 to x6 are set for 3Inch, x1 to x7 for
		/// 4Inch, x1 to x13 for 7Inch and x1 to x14 for Others. Any other paperSize sets only x1
		/// and x2 and prints no headings.
		/// </summary>
		private int printWinColumnHeader(System.Drawing.Printing.PrintPageEventArgs e, int y, int pw, Font sfnt10, Font cntfnt, string showSexAgeInSales, bool showDoctorInPrint, bool showMrp, bool showCode, bool showGrossAmount, bool showDiscount, bool showTaxes, bool showFree, ref int freewidth, int leftMargin, ref int slWidth, int noOfItems, string paperSize, ref int codeWidth, bool showTaxRate, ref int taxRateWidth, ref int rateWidth, ref int qtyWidth, ref int batchWidth, ref int totalWidth, ref int x1, ref int x2, ref int x3, ref int x4, ref int x5, ref int x6, ref int x7, ref int x8, ref int x9, ref int x10, ref int x11, ref int x12, ref int x13, ref int x14, string showPatientDetails, string showBatchExpiry)
		{
			int x = 0;
			int cmpEnd = 0;
			int nx = 0;
			string temp = "";
			y += 25;
			x1 = leftMargin;
			x = x1;
			// The label depends only on whether salePageType is 1; the entry number follows it,
			// and the date sits 100 units to the right.
			temp = (salePageType != 1) ? "Bill#: " : "No: ";
			e.Graphics.DrawString(temp + txtEntryNo.Text, sfnt10, Brushes.Black, x, y);
			x += 100;
			e.Graphics.DrawString("Date: " + dtpSalesDate.Text, sfnt10, Brushes.Black, x, y);
			
            // The student and class line is skipped only in a medical store whose patient-details
            // setting is "1". In every other case it adds 20 to y.
            if (!medicalStore || !showPatientDetails.Equals("1"))
            {
                y += 20;
                x = x1;
                temp = "Student: " + cmbSalesTo.Text + "   Class:" + lblStatus.Text.Trim();
                e.Graphics.DrawString(temp, sfnt10, Brushes.Black, x, y);
            }

			x1 = leftMargin;
			x2 = x1 + slWidth;
			y += 25;
			// cmpEnd is the y of the frame's bottom rule, sized from the item count before any
			// item is drawn. With 3 items it is y + 180. With 10 items it is y + 10*20 + 80 = y +
			// 280.
			cmpEnd = (noOfItems < 5) ? y + 180 : (y + (noOfItems * 20) + 80);
			e.Graphics.DrawLine(Pens.Red, new System.Drawing.Point(x1, y), new System.Drawing.Point(leftMargin + pw, y));
			y += 5;
			// The bottom rule is drawn now at cmpEnd, so the items printed later must fit above
			// it.
			e.Graphics.DrawLine(Pens.Red, new System.Drawing.Point(x1, cmpEnd), new System.Drawing.Point(leftMargin + pw, cmpEnd));
			if (paperSize.Equals("3Inch"))
			{
				// Particulars takes whatever width the fixed columns leave. For example, pw 280,
				// slWidth 25, rateWidth 50, qtyWidth 35, totalWidth 60 and no tax rate give nx =
				// 280 - 170 = 110, so x3 = x2 + 110.
				nx = pw - (slWidth + (showTaxRate ? taxRateWidth : 0) + rateWidth + qtyWidth + totalWidth);
				x3 = x2 + nx;
				x4 = showTaxRate ? x3 + taxRateWidth : x3;
				x5 = x4 + rateWidth;
				x6 = x5 + qtyWidth;
				x = x1;
				// Each right-side heading starts at its column edge and is shifted by the value
				// CModule.accw returns for the text and that column's width.
				temp = "S#"; x += CModule.accw(temp, slWidth, cntfnt, e.Graphics);
				e.Graphics.DrawString(temp, cntfnt, Brushes.Black, x, y);
				temp = "Particulars"; x += CModule.accw(temp, nx, cntfnt, e.Graphics);
				x = x2;
				e.Graphics.DrawString(temp, cntfnt, Brushes.Black, x + 5, y);
				if (showTaxRate)
				{
					x = x3;
					temp = "Tx[%]"; x += CModule.accw(temp, taxRateWidth, cntfnt, e.Graphics);
					e.Graphics.DrawString(temp, cntfnt, Brushes.Black, x, y);
				}
				// Rate and Total headings are printed only when btnBundleSearch.Tag is "1". Their
				// space is still reserved in the x positions when they are hidden.
				if (btnBundleSearch.Tag.ToString().Equals("1"))
				{
					x = x4;
					temp = "Rate"; x += CModule.accw(temp, rateWidth, cntfnt, e.Graphics);
					e.Graphics.DrawString(temp, cntfnt, Brushes.Black, x, y);
				}
				x = x5;
				temp = "Qty"; x += CModule.accw(temp, qtyWidth, cntfnt, e.Graphics);
				e.Graphics.DrawString(temp, cntfnt, Brushes.Black, x, y);
				if (btnBundleSearch.Tag.ToString().Equals("1"))
				{
					x = x6;
					temp = "Total"; x += CModule.accw(temp, totalWidth, cntfnt, e.Graphics);
					e.Graphics.DrawString(temp, cntfnt, Brushes.Black, x, y);
				}
			}
			else if (paperSize.Equals("4Inch"))
			{
				// The 4Inch layout adds an MRP column of rateWidth when showMrp is set, placed
				// between Qty and Total, plus one unit after Rate and one after Qty.
				nx = pw - (slWidth + (showTaxRate ? taxRateWidth : 0) + rateWidth + 1 + qtyWidth + 1 + (showMrp ? rateWidth : 0) + totalWidth);
				x3 = x2 + nx;
				x4 = showTaxRate ? x3 + 48 : x3;
				x5 = x4 + rateWidth;
				x6 = x5 + qtyWidth;
				x7 = showMrp ? x6 + rateWidth : x6;
				x = x1;
				temp = "S#"; x += CModule.accw(temp, slWidth, cntfnt, e.Graphics);
				e.Graphics.DrawString(temp, cntfnt, Brushes.Black, x, y);
				x = x2;
				e.Graphics.DrawString("Particulars", cntfnt, Brushes.Black, x + 5, y);
				if (showTaxRate)
				{
					x = x3;
					temp = "Tx[%]"; x += CModule.accw(temp, taxRateWidth, cntfnt, e.Graphics);
					e.Graphics.DrawString(temp, cntfnt, Brushes.Black, x, y);
				}
				if (btnBundleSearch.Tag.ToString().Equals("1"))
				{
					x = x4;
					temp = "Rate"; x += CModule.accw(temp, rateWidth, cntfnt, e.Graphics);
					e.Graphics.DrawString(temp, cntfnt, Brushes.Black, x, y);
				}
				x = x5;
				e.Graphics.DrawString("Qty", cntfnt, Brushes.Black, x + 5, y);
				if (showMrp)
				{
					x = x6;
					temp = "MRP"; x += CModule.accw(temp, rateWidth, cntfnt, e.Graphics);
					e.Graphics.DrawString(temp, cntfnt, Brushes.Black, x, y);
				}
				if (btnBundleSearch.Tag.ToString().Equals("1"))
				{
					x = x7;
					temp = "Total"; x += CModule.accw(temp, totalWidth, cntfnt, e.Graphics);
					e.Graphics.DrawString(temp, cntfnt, Brushes.Black, x, y);
				}
			}
			else if (paperSize.Equals("7Inch"))
			{
				// On 7Inch paper the optional columns each take part of pw: Code, tax rate, gross
				// amount, discount, taxes, MRP, and batch plus expiry. Batch and expiry appear
				// only in a medical store with showBatchExpiry "1", and expiry reuses
				// taxRateWidth.
				nx = pw - (slWidth + (showCode ? codeWidth : 0) + (showTaxRate ? taxRateWidth : 0) + rateWidth + qtyWidth + (showGrossAmount ? rateWidth : 0) + (showDiscount ? rateWidth : 0) + (showTaxes ? rateWidth : 0) + (showMrp ? rateWidth : 0) + ((medicalStore && showBatchExpiry.Equals("1")) ? batchWidth + taxRateWidth : 0) + totalWidth);
				// The Code column sits between S# and Particulars, so Particulars starts at x3
				// here rather than x2.
				x3 = x2 + (showCode ? codeWidth : 0);
				x4 = x3 + nx;
				x5 = showTaxRate ? x4 + taxRateWidth : x4;
				x6 = x5 + rateWidth;
				x7 = x6 + qtyWidth;
				x8 = showGrossAmount ? x7 + rateWidth : x7;
				x9 = showDiscount ? x8 + rateWidth : x8;
				x10 = showTaxes ? x9 + rateWidth : x9;
				x11 = showMrp ? x10 + rateWidth : x10;
				// x12 and x13 move together. When batch and expiry are off, both equal x11 and
				// Total starts at x11.
				x12 = (medicalStore && showBatchExpiry.Equals("1")) ? x11 + batchWidth : x11;
				x13 = (medicalStore && showBatchExpiry.Equals("1")) ? x12 + taxRateWidth : x12;
				x = x1;
				temp = "S#"; x += CModule.accw(temp, slWidth, cntfnt, e.Graphics);
				e.Graphics.DrawString(temp, cntfnt, Brushes.Black, x, y);
				if (showCode)
				{
					x = x2;
					e.Graphics.DrawString("Code", cntfnt, Brushes.Black, x + 5, y);
				}
				x = x3;
				e.Graphics.DrawString("Particulars", cntfnt, Brushes.Black, x + 5, y);
				if (showTaxRate)
				{
					x = x4;
					temp = "Tx[%]"; x += CModule.accw(temp, taxRateWidth, cntfnt, e.Graphics);
					e.Graphics.DrawString(temp, cntfnt, Brushes.Black, x, y);
				}
				if (btnBundleSearch.Tag.ToString().Equals("1"))
				{
					x = x5;
					temp = "Rate"; x += CModule.accw(temp, rateWidth, cntfnt, e.Graphics);
					e.Graphics.DrawString(temp, cntfnt, Brushes.Black, x, y);
				}
				x = x6;
				e.Graphics.DrawString("Qty", cntfnt, Brushes.Black, x + 5, y);
				if (showGrossAmount)
				{
					x = x7;
					temp = "Gr.Amt"; x += CModule.accw(temp, totalWidth, cntfnt, e.Graphics);
					e.Graphics.DrawString(temp, cntfnt, Brushes.Black, x, y);
				}
				if (showDiscount)
				{
					x = x8;
					temp = "Disc"; x += CModule.accw(temp, rateWidth, cntfnt, e.Graphics);
					e.Graphics.DrawString(temp, cntfnt, Brushes.Black, x, y);
				}
				if (showTaxes)
				{
					x = x9;
					temp = "VAT"; x += CModule.accw(temp, rateWidth, cntfnt, e.Graphics);
					e.Graphics.DrawString(temp, cntfnt, Brushes.Black, x, y);
				}
				if (showMrp)
				{
					x = x10;
					temp = "MRP"; x += CModule.accw(temp, rateWidth, cntfnt, e.Graphics);
					e.Graphics.DrawString(temp, cntfnt, Brushes.Black, x, y);
				}
				if (medicalStore && showBatchExpiry.Equals("1"))
				{
					x = x11;
					e.Graphics.DrawString("Batch#", cntfnt, Brushes.Black, x + 5, y);
					x = x12;
					temp = "Expry"; x += CModule.accw(temp, taxRateWidth, cntfnt, e.Graphics);
					e.Graphics.DrawString(temp, cntfnt, Brushes.Black, x, y);
				}
				if (btnBundleSearch.Tag.ToString().Equals("1"))
				{
					x = x13;
					temp = "Total"; x += CModule.accw(temp, totalWidth, cntfnt, e.Graphics);
					e.Graphics.DrawString(temp, cntfnt, Brushes.Black, x, y);
				}
			}
			else if (paperSize.Equals("Others"))
			{
				// Others differs from 7Inch in two ways: the gross amount column is totalWidth
				// wide, and the Free column adds freewidth.
				nx = pw - (slWidth + (showCode ? codeWidth : 0) + (showTaxRate ? taxRateWidth : 0) + rateWidth + qtyWidth + (showGrossAmount ? totalWidth : 0) + (showDiscount ? rateWidth : 0) + (showTaxes ? rateWidth : 0) + (showMrp ? rateWidth : 0) + ((medicalStore && showBatchExpiry.Equals("1")) ? batchWidth + taxRateWidth : 0) + totalWidth + (showFree ? freewidth : 0));
				x3 = x2 + (showCode ? codeWidth : 0);
				x4 = x3 + nx;
				x5 = showTaxRate ? x4 + taxRateWidth : x4;
				x6 = x5 + rateWidth;
				x7 = x6 + qtyWidth;
				x8 = showGrossAmount ? x7 + totalWidth : x7;
				x9 = showDiscount ? x8 + rateWidth : x8;
				x10 = showTaxes ? x9 + rateWidth : x9;
				x11 = showMrp ? x10 + rateWidth : x10;
				x12 = ((medicalStore && showBatchExpiry.Equals("1"))) ? x11 + batchWidth : x11;
				x13 = ((medicalStore && showBatchExpiry.Equals("1"))) ? x12 + taxRateWidth : x12;
				// When Free is shown, its column follows the Total column.
				x14 = showFree ? x13 + totalWidth : x13;
				// Vertical column rules are drawn only on Others paper in bundle mode. Each runs
				// from just above the heading to cmpEnd. Hidden columns share an edge, so some
				// rules fall on the same line.
				if (btnBundleSearch.Tag.ToString().Equals("1"))
				{
					x = x1;
					e.Graphics.DrawLine(Pens.Red, new System.Drawing.Point(x, y - 5), new System.Drawing.Point(x, cmpEnd));
					x = x2;
					e.Graphics.DrawLine(Pens.Red, new System.Drawing.Point(x, y - 5), new System.Drawing.Point(x, cmpEnd));
					x = x3;
					e.Graphics.DrawLine(Pens.Red, new System.Drawing.Point(x, y - 5), new System.Drawing.Point(x, cmpEnd));
					x = x4;
					e.Graphics.DrawLine(Pens.Red, new System.Drawing.Point(x, y - 5), new System.Drawing.Point(x, cmpEnd));
					x = x5;
					e.Graphics.DrawLine(Pens.Red, new System.Drawing.Point(x, y - 5), new System.Drawing.Point(x, cmpEnd));
					x = x6;
					e.Graphics.DrawLine(Pens.Red, new System.Drawing.Point(x, y - 5), new System.Drawing.Point(x, cmpEnd));
					x = x7;
					e.Graphics.DrawLine(Pens.Red, new System.Drawing.Point(x, y - 5), new System.Drawing.Point(x, cmpEnd));
					x = x8;
					e.Graphics.DrawLine(Pens.Red, new System.Drawing.Point(x, y - 5), new System.Drawing.Point(x, cmpEnd));
					x = x9;
					e.Graphics.DrawLine(Pens.Red, new System.Drawing.Point(x, y - 5), new System.Drawing.Point(x, cmpEnd));
					x = x10;
					e.Graphics.DrawLine(Pens.Red, new System.Drawing.Point(x, y - 5), new System.Drawing.Point(x, cmpEnd));
					x = x11;
					e.Graphics.DrawLine(Pens.Red, new System.Drawing.Point(x, y - 5), new System.Drawing.Point(x, cmpEnd));
					x = x12;
					e.Graphics.DrawLine(Pens.Red, new System.Drawing.Point(x, y - 5), new System.Drawing.Point(x, cmpEnd));
					x = x13;
					e.Graphics.DrawLine(Pens.Red, new System.Drawing.Point(x, y - 5), new System.Drawing.Point(x, cmpEnd));
					x = x14;
					e.Graphics.DrawLine(Pens.Red, new System.Drawing.Point(x, y - 5), new System.Drawing.Point(x, cmpEnd));
					x = leftMargin + pw;
					e.Graphics.DrawLine(Pens.Red, new System.Drawing.Point(x, y - 5), new System.Drawing.Point(x, cmpEnd));
				}
				x = x1;
				temp = "S#"; x += CModule.accw(temp, slWidth, cntfnt, e.Graphics);
				e.Graphics.DrawString(temp, cntfnt, Brushes.Black, x, y);
				if (showCode)
				{
					x = x2;
					e.Graphics.DrawString("Code", cntfnt, Brushes.Black, x + 5, y);
				}
				x = x3;
				e.Graphics.DrawString("Particulars", cntfnt, Brushes.Black, x + 5, y);
				if (showTaxRate)
				{
					x = x4;
					temp = "Tx[%]"; x += CModule.accw(temp, taxRateWidth, cntfnt, e.Graphics);
					e.Graphics.DrawString(temp, cntfnt, Brushes.Black, x, y);
				}
				if (btnBundleSearch.Tag.ToString().Equals("1"))
				{
					x = x5;
					temp = "Rate"; x += CModule.accw(temp, rateWidth, cntfnt, e.Graphics);
					e.Graphics.DrawString(temp, cntfnt, Brushes.Black, x, y);
				}
				x = x6;
				// Qty is placed through CModule.accw only here. The 4Inch and 7Inch layouts place
				// it at a fixed 5-unit indent.
				x += CModule.accw("Qty", qtyWidth, cntfnt, e.Graphics);
				e.Graphics.DrawString("Qty", cntfnt, Brushes.Black, x, y);
				if (showGrossAmount)
				{
					x = x7;
					temp = "Gr.Amt"; x += CModule.accw(temp, totalWidth, cntfnt, e.Graphics);
					e.Graphics.DrawString(temp, cntfnt, Brushes.Black, x, y);
				}
				if (showDiscount)
				{
					x = x8;
					temp = "Disc"; x += CModule.accw(temp, rateWidth, cntfnt, e.Graphics);
					e.Graphics.DrawString(temp, cntfnt, Brushes.Black, x, y);
				}
				if (showTaxes)
				{
					x = x9;
					temp = "VAT"; x += CModule.accw(temp, rateWidth, cntfnt, e.Graphics);
					e.Graphics.DrawString(temp, cntfnt, Brushes.Black, x, y);
				}
				if (showMrp)
				{
					x = x10;
					temp = "MRP"; x += CModule.accw(temp, rateWidth, cntfnt, e.Graphics);
					e.Graphics.DrawString(temp, cntfnt, Brushes.Black, x, y);
				}
				if (medicalStore && showBatchExpiry.Equals("1"))
				{
					x = x11;
					e.Graphics.DrawString("Batch#", cntfnt, Brushes.Black, x + 5, y);
					x = x12;
					temp = "Expry"; x += CModule.accw(temp, taxRateWidth, cntfnt, e.Graphics);
					e.Graphics.DrawString(temp, cntfnt, Brushes.Black, x, y);
				}
				if (btnBundleSearch.Tag.ToString().Equals("1"))
				{
					x = x13;
					temp = "Total"; x += CModule.accw(temp, totalWidth, cntfnt, e.Graphics);
					e.Graphics.DrawString(temp, cntfnt, Brushes.Black, x, y);
				}
				if (showFree)
				{
					x = x14;
					temp = "Free"; x += CModule.accw(temp, freewidth, cntfnt, e.Graphics);
					e.Graphics.DrawString(temp, cntfnt, Brushes.Black, x, y);
				}
			}
			return y;
		}

		/// <summary>
		/// Draws a rule one unit below y, then prints the totals 5 units under it and returns that
		/// text y. The columns follow the x positions from printWinColumnHeader. prX and amX return
		/// the Particulars edge and an amount edge for later drawing. The discount, tax, amount and
		/// free figures come from g2's header texts, so findTotals must run first.
		/// </summary>
		private int printWinTotalRow(string particulars, System.Drawing.Printing.PrintPageEventArgs e, int y, int pw, Font sfnt10, Font cntfnt, string showSexAgeInSales, bool showDoctorInPrint, float qtyTotal, bool showGrossAmount, float grossAmountTotal, bool showDiscount, bool showTaxes, bool showFree, int freewidth, int leftMargin, int slWidth, int noOfItems, string paperSize, int codeWidth, bool showTaxRate, int taxRateWidth, int rateWidth, int qtyWidth, int batchWidth, int totalWidth, ref int prX, int x1, int x2, int x3, int x4, int x5, int x6, int x7, int x8, int x9, int x10, int x11, int x12, int x13, int x14, ref int amX)
		{
			string temp = "";
			int x = 0;
			y++;
			x = x1;
			e.Graphics.DrawLine(Pens.Red, new System.Drawing.Point(x, y), new System.Drawing.Point(leftMargin + pw, y));
			y += 5;

			// The 3Inch and 4Inch layouts share one branch because both keep Particulars at x2 and
			// Qty at x5. They differ only in where Total sits.
			if (paperSize.Equals("3Inch") || paperSize.Equals("4Inch"))
			{
				x = x2;
				e.Graphics.DrawString(particulars, cntfnt, Brushes.Black, x + 5, y);
				x = x5;
				e.Graphics.DrawString(qtyTotal.ToString(), cntfnt, Brushes.Black, x + 5, y);
				if (btnBundleSearch.Tag.ToString().Equals("1"))
				{
					// The Total column is x6 on 3 inch paper and x7 (after MRP) on 4 inch.
					x = paperSize.Equals("4Inch") ? x7 : x6;
					temp = string.Format(fmtStr, g2.Columns[am].HeaderText);
				}
				// When btnBundleSearch.Tag is not "1", temp is still empty and x is still x5, so
				// this draws nothing visible.
				x += CModule.rjjw(temp, totalWidth, cntfnt, e.Graphics);
				e.Graphics.DrawString(temp, cntfnt, Brushes.Black, x, y);
				prX = x2;
				amX = paperSize.Equals("4Inch") ? x7 : x6;
				rateWidth = totalWidth;
			}
			else if (paperSize.Equals("7Inch"))
			{
				// On 7Inch paper Particulars is at x3 because of the Code column, and Qty is at
				// x6.
				x = x3;
				e.Graphics.DrawString(particulars, cntfnt, Brushes.Black, x + 5, y);
				x = x6;
				e.Graphics.DrawString(qtyTotal.ToString(), cntfnt, Brushes.Black, x + 5, y);
				if (showGrossAmount)
				{
					x = x7;
					temp = string.Format(fmtStr, grossAmountTotal);
					x += CModule.rjjw(temp, totalWidth, cntfnt, e.Graphics);
					e.Graphics.DrawString(temp, cntfnt, Brushes.Black, x, y);
				}
				if (showDiscount)
				{
					x = x8;
					// The discount and tax totals are taken from g2's column headers, which
					// findTotals has already formatted with fmtStr.
					temp = g2.Columns[dc].HeaderText;
					x += CModule.rjjw(temp, rateWidth, cntfnt, e.Graphics);
					e.Graphics.DrawString(temp, cntfnt, Brushes.Black, x, y);
				}
				if (showTaxes)
				{
					x = x9;
					temp = g2.Columns[tx].HeaderText;
					x += CModule.rjjw(temp, rateWidth, cntfnt, e.Graphics);
					e.Graphics.DrawString(temp, cntfnt, Brushes.Black, x, y);
				}
				if (btnBundleSearch.Tag.ToString().Equals("1"))
				{
					x = x13;
					temp = g2.Columns[am].HeaderText;
					x += CModule.rjjw(temp, totalWidth, cntfnt, e.Graphics);
					e.Graphics.DrawString(temp, cntfnt, Brushes.Black, x, y);
				}
				prX = x3;
				// amX is set to x5, the edge of the Rate column, on this layout and on Others. On
				// 3Inch and 4Inch it is the Total edge instead.
				amX = x5;
			}
			else
			{
				// Others and any other paperSize fall into this branch. It matches the 7Inch
				// branch, except that Qty goes through CModule.accw and a Free total is added at
				// x14.
				x = x3;
				e.Graphics.DrawString(particulars, cntfnt, Brushes.Black, x + 5, y);
				x = x6;
				x += CModule.accw(qtyTotal.ToString(), qtyWidth, cntfnt, e.Graphics);
				e.Graphics.DrawString(qtyTotal.ToString(), cntfnt, Brushes.Black, x, y);
				if (showGrossAmount)
				{
					x = x7;
					temp = string.Format(fmtStr, grossAmountTotal);
					x += CModule.rjjw(temp, totalWidth, cntfnt, e.Graphics);
					e.Graphics.DrawString(temp, cntfnt, Brushes.Black, x, y);
				}
				if (showDiscount)
				{
					x = x8;
					temp = g2.Columns[dc].HeaderText;
					x += CModule.rjjw(temp, rateWidth, cntfnt, e.Graphics);
					e.Graphics.DrawString(temp, cntfnt, Brushes.Black, x, y);
				}
				if (showTaxes)
				{
					x = x9;
					temp = g2.Columns[tx].HeaderText;
					x += CModule.rjjw(temp, rateWidth, cntfnt, e.Graphics);
					e.Graphics.DrawString(temp, cntfnt, Brushes.Black, x, y);
				}
				if (btnBundleSearch.Tag.ToString().Equals("1"))
				{
					x = x13;
					temp = g2.Columns[am].HeaderText;
					x += CModule.rjjw(temp, totalWidth, cntfnt, e.Graphics);
					e.Graphics.DrawString(temp, cntfnt, Brushes.Black, x, y);
				}
				if (showFree)
				{
					x = x14;
					temp = g2.Columns[fr].HeaderText;
					x += CModule.rjjw(temp, rateWidth, cntfnt, e.Graphics);
					e.Graphics.DrawString(temp, cntfnt, Brushes.Black, x, y);
				}
				prX = x3;
				amX = x5;
			}
			return y;
		}

		/// <summary>
		/// Sums quantity, discount, tax and amount over the rows of g1 and stores them in g2's
		/// matching column headers. Quantity is stored unformatted and the others through fmtStr.
		/// No amounts are recomputed here; each row's am cell is taken as it stands.
		/// </summary>
		void findTotals()
		{
			float am1 = 0, qy1 = 0, dc1 = 0, tx1 = 0;

			// Any exception, such as a cell that fails float.Parse or a null cell Value, is shown
			// in a message box. The headers are then left unchanged.
			try
			{
				foreach (DataGridViewRow r in g1.Rows)
				{
					// The last grid row is skipped, and so is every row after the first one whose
					// ic cell is empty, since that ends the loop. Rows below an empty ic cell are
					// never counted.
					if (r.Index == (g1.RowCount - 1))
						break;
					if (r.Cells[ic].Value.ToString().Equals(""))
						break;
					if (!r.Cells[qy].Value.ToString().Equals(""))
						qy1 += float.Parse(r.Cells[qy].Value.ToString());
					if (!r.Cells[dc].Value.ToString().Equals(""))
						dc1 += float.Parse(r.Cells[dc].Value.ToString());
					if (!r.Cells[tx].Value.ToString().Equals(""))
						tx1 += float.Parse(r.Cells[tx].Value.ToString());
					if (!r.Cells[am].Value.ToString().Equals(""))
						am1 += float.Parse(r.Cells[am].Value.ToString());
				}
				g2.Columns[qy].HeaderText = qy1.ToString();
				g2.Columns[dc].HeaderText = string.Format(fmtStr, dc1);
				g2.Columns[tx].HeaderText = string.Format(fmtStr, tx1);
				g2.Columns[am].HeaderText = string.Format(fmtStr, am1);
			}
			catch (Exception e1)
			{
				MessageBox.Show(e1.Message.ToString());
			}
		}

		/// <summary>
		/// Refreshes the bill totals, the surcharge, rounding, grand total and balance. When full
		/// is false, the per-row pass is skipped and the totals already held in g2's headers are
		/// reused.
		/// </summary>
		void findTotals(bool oldItems, bool full)
		{
			float balance = 0;
			DataGridViewRow r;
			string amt = "0";
			float freeTotal = 0, xhTotal = 0, cmTotal = 0, edTotal = 0;
			float qtyTotal = 0, amountTotal = 0, discTotal = 0, taxTotal = 0;
			float rate = 0, qty = 0, disc = 0, tax = 0, amount = 0;
			string[] split = null;

			// Any exception is swallowed silently. A parse failure part way through leaves the
			// fields after that point, such as lblGrandTotal or txtBalance, with their previous
			// values.
			try
			{
				if (full)
				{
					for (int i = 0; i < g1.RowCount - 1; i++)
					{
						r = g1.Rows[i];
						// A row counts only when its ic cell is non-empty and its it text is
						// longer than 2 characters. Unlike the other overload, a row that fails
						// this test is skipped and the loop goes on.
						if (!r.Cells[ic].Value.ToString().Equals("") && r.Cells[it].Value.ToString().Length > 2)
						{
							rate = r.Cells[rt].Value.ToString().Equals("") ? 0 : float.Parse(r.Cells[rt].Value.ToString());
							qty = r.Cells[qy].Value.ToString().Equals("") ? 0 : float.Parse(r.Cells[qy].Value.ToString());
							disc = r.Cells[dc].Value.ToString().Equals("") ? 0 : float.Parse(r.Cells[dc].Value.ToString());
							tax = r.Cells[tx].Value.ToString().Equals("") ? 0 : float.Parse(r.Cells[tx].Value.ToString());
							// For example, rate 12.5, qty 4, disc 5 and tax 2.25 give 50 - 5 +
							// 2.25 = 47.25. That value is written back into the row's am cell.
							amount = rate * qty - disc + tax;
							r.Cells[am].Value = string.Format(fmtStr, amount);
							qtyTotal += qty;
							discTotal += disc;
							taxTotal += tax;
							amountTotal += amount;
						}
					}
					// The ed, fr, cm and xh headers are set from totals that nothing in this
					// method adds to, so they are always written as formatted zero.
					g2.Columns[dc].HeaderText = string.Format(fmtStr, discTotal);
					g2.Columns[tx].HeaderText = string.Format(fmtStr, taxTotal);
					g2.Columns[ed].HeaderText = string.Format(fmtStr, edTotal);
					// When btnBundleSearch.Tag is "0" and g2.Tag parses above 0, the amount total
					// is taken from g2.Tag rather than from the row sums.
					if (btnBundleSearch.Tag.ToString().Equals("0") && float.Parse(g2.Tag.ToString()) > 0)
					{
						g2.Columns[am].HeaderText = string.Format(fmtStr, float.Parse(g2.Tag.ToString()));
					}
					else
					{
						g2.Columns[am].HeaderText = string.Format(fmtStr, amountTotal);
					}
					g2.Columns[qy].HeaderText = string.Format("{0}", qtyTotal);
					g2.Columns[fr].HeaderText = string.Format("{0}", freeTotal);
					g2.Columns[cm].HeaderText = string.Format(fmtStr, cmTotal);
					g2.Columns[xh].HeaderText = string.Format(fmtStr, xhTotal);
				}
				// The surcharge is astRate percent of the tax total, which without a full pass is
				// read back from g2's tax header. For example, tax 200 at astRate 5 gives 10.
				txtAst.Text = string.Format(fmtStr, ((full ? taxTotal : float.Parse(g2.Columns[tx].HeaderText)) * astRate) / 100);
				// Bill amount = amount total + surcharge + txtExpense - txtLessRs. For example,
				// 1000 + 10 + 50 - 20 = 1040. Each text box must parse as a float.
				currentBillAmount = float.Parse(g2.Columns[am].HeaderText) + float.Parse(txtAst.Text) + float.Parse(txtExpense.Text) - float.Parse(txtLessRs.Text);
				// rounded is reset on every call, so a grand total that is not rounded never keeps
				// an earlier adjustment.
				rounded = 0;
				if (cashSalesRounded)
				{
					amt = string.Format(fmtStr, currentBillAmount);
					split = amt.Split(new char[] { '.' });

					// The fraction is read as the digits after the point of fmtStr's output, so it
					// assumes a "." separator. With no point, split[1] throws.
					if (float.Parse(split[1]) > 0)
					{
						// A fraction below 0.5 is subtracted and anything else is raised to the
						// next whole unit. So 123.40 gives rounded -0.40 and a grand total of
						// 123.00, while 123.60 gives +0.40 and 124.00. A fraction of exactly 0
						// leaves rounded at 0.
						if ((float.Parse(split[1]) > 0) && (float.Parse("0." + split[1]) < 0.5))
							rounded = (float.Parse("0." + split[1])) * -1;
						else
							rounded = 1 - (float.Parse("0." + split[1]));
					}
					// The adjustment is shown only as a tooltip on txtCurrency. It is included in
					// lblGrandTotal but never written into a separate field.
					toolTip1.SetToolTip((Control)txtCurrency, "Rounded: " + string.Format(fmtStr, rounded));
				}
				lblGrandTotal.Text = string.Format(fmtStr, currentBillAmount + rounded);
				// The balance comes from the formatted grand-total text minus the value in
				// txtCurrency, so it follows whatever precision fmtStr keeps.
				balance = float.Parse(lblGrandTotal.Text) - float.Parse(txtCurrency.Text);
				txtBalance.Text = string.Format(fmtStr, balance);
			}
			catch (Exception)
			{ }
		}
	}
}
