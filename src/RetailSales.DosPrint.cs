/*
 * When the print button is clicked, the current sale is written as a fixed-width text bill, with
 * printer control characters, to printOutDoc.prn in the folder named by the printingMedia setting,
 * and pbat.bat is then started to print it. The filled rows of g1 are counted first, and nothing
 * happens if there are none. Layout switches and column widths come from appSettings, while
 * captions, declaration lines and the clerk name come from cmdR and DbModule lookups. The bill is
 * written from top to bottom: header, column heading, rows, totals, charges, net total,
 * declarations and footer.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Diagnostics;
using Microsoft.Win32;
using System.Data.SqlClient;
using System.Data;
using System.Configuration;
using System.Resources;
using System.IO;
using System.Management;
using System.Data.OleDb;
using iTextSharp.text;
using iTextSharp.text.pdf;


namespace School
{
    public partial class RetailSales : System.Windows.Forms.Form
    {
        /// <summary>
        /// Failures are reported in a MessageBox and are never rethrown. A failure to open the
        /// output file returns before anything is written. A failure in the settings block lets the
        /// bill go ahead with default values. pbat.bat is started only when the main write block
        /// finishes without an exception.
        /// </summary>
        private void btnPrintDos_Click(object sender, EventArgs e)
        {
            // z ends as the number of rows whose row.Cells[it] text is non-empty. It both decides
            // whether anything is printed and bounds the row loop further down.
            int i = 0, z = 0;
            DataGridViewRow row;
            // These strings are reused. bat first holds the printingMedia folder and later each
            // row's batch text. exp holds messages and setting values, and later each row's expiry
            // text. tot later holds each row's formatted MRP cell.
            string bat = "", exp = "", tot = "";
            // tax is refilled for every row with that row's tax cell, formatted to two decimals.
            string tax = "0";
            try
            {
                // The loop stops at RowCount - 1, so the grid's last row is never counted. Rows
                // are counted wherever they sit, but the print loop takes rows 0 to z-1, so filled
                // rows are expected to come before any empty ones.
                for (i = 0; i < g1.RowCount - 1; i++)
                {
                    row = g1.Rows[i];
                    // A null cell value makes ToString throw. The catch shows the message, and z
                    // keeps the count reached so far, so printing still goes ahead if at least one
                    // row was counted.
                    if (row.Cells[it].Value.ToString() != "" && row.Cells[it].Value.ToString() != "")
                        z++;
                }
            }
            catch (Exception eX)
            {
                MessageBox.Show(eX.Message.ToString());
            }
            
            // With no filled rows, nothing is written and no message is shown.
            if (z > 0)
            {
                // setBold and resetBold are single control characters put at the start of output
                // lines. Every line that starts with setBold is laid out against half of lineSize,
                // and most of those against half of leftMargin too.
                string setBold = new string((char)(14), 1);
                string resetBold = new string((char)(15), 1);
                string companyName = "", sLine = "", tLine = "", zLine = "";
                string drugName = "", cstNo = "NA", drugLicNo = "", rSales2LHS = "", rSales2RHS = "";
                string fDiscount = "";
                // qty adds up the quantity of every printed row and is shown in the quantity
                // column of the Grand Total line.
                float qty = 0f, totFDiscount = 0f;
                // m is the width given to the Particulars column. It stays 0 when paperSize
                // matches none of the four handled values.
                int m = 0;
                // SW and FS are opened in the first try and closed by the finally of the main
                // block.
                StreamWriter SW = null;
                FileStream FS = null;
                // Each flag starts false and becomes true only when its setting or lookup reads
                // exactly "1"; "0", an empty value or any other text leaves it false.
                bool showTaxRate = false, showGrossAmtInBill = false, showDiscountInBill = false;
                bool showDeclaration = false, showCompanyInEstimate = false;
                bool showMrpInRetailBill = false, showCompanyInDoubleFont = false, showCodeInBill = false;
                bool showFree = false, showVatInBill = false;
                bool showDrugLicNo = false;
                // All widths are counts of character columns taken from appSettings. lineSize
                // comes from the paperWidth key.
                int leftMargin = 0, lineSize = 0, rateWidth = 0, totalWidth = 0, qtyWidth = 0, codeWidth = 0, batchWidth = 0, linesBetweenHeaderBody = 0;
                // pullPaperDown is how many times the escape line is written before the bill. A
                // printHeader value of 1 turns on the company header block.
                int pullPaperDown = 0, pushPaperUp = 0, printHeader = 0;
                // totV2 sums quantity times the formatted rate over all rows, and is printed as
                // the gross figure on 7Inch and Others paper.
                float totV = 0f, totV2 = 0f;
                string paperSize = "";
                // fentry1 and fentry2 hold the greeting and new-arrival footer texts. A value of
                // "NA" in either suppresses its footer line.
                string fentry1 = "", fentry2 = "", descLines = "", zeroLines = "";
                string lineBuffer = "", lineBufferS = "", lineBufferT = "", lineBufferII = "", lineBufferIII = "";
                // dummyConfig holds each row's VAT cell, formatted to two decimals for the VAT
                // column.
                string dummyConfig = "";
                bool showTinNo = false, showCstNo = false;
                bool showDoctorInPrint = false, showPatientDetails = false, showMedicalDeclaration = false;
                // dnsLine1 to dnsLine6 are the declaration lines. The first two are always printed
                // when declarations are on; the others are skipped when they read "NA".
                string dnsLine1 = "", dnsLine2 = "", dnsLine3 = "", dnsLine4 = "", dnsLine5 = "", dnsLine6 = "", estimateName = "", showSexAgeInSales = "";
                bool showBatchExpiryBln = false;
                bool medicalDeclaration = false;
                // These three settings stay strings and are compared with "1" where they are used,
                // instead of being parsed.
                string showPaidBalance = "0";
                string showTaxBillCaption = "0";
                string thirdLineDoubleFont = "0";
                try
                {
                    // The folder path is joined to the file name with no separator added. A
                    // setting of D:\Bills\ gives D:\Bills\printOutDoc.prn, while D:\Bills gives
                    // D:\BillsprintOutDoc.prn. FileMode.Create replaces any earlier bill file.
                    bat = ConfigurationManager.AppSettings["printingMedia"];
                    FS = new FileStream(bat + "printOutDoc.prn", FileMode.Create);
                    SW = new StreamWriter(FS);
                }
                catch (Exception exp1)
                {
                    // The fixed hint is shown only when the exception text mentions privilege. Any
                    // other failure shows its own message along with the configured path.
                    exp = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    if (exp1.ToString().Contains("privilege"))
                        MessageBox.Show(exp, "Drive Error!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    else
                        MessageBox.Show(exp1.Message.ToString() + " " + bat + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    // Returning here leaves before the try whose finally closes SW and FS, and no
                    // bill is printed.
                    return;
                }
                // A missing key makes exp null, so Equals throws; a non-numeric width makes
                // int.Parse throw. Either way the message is shown, every setting after the
                // failing one keeps its default, and the bill is still written.
                try
                {
                    exp = ConfigurationManager.AppSettings["showTaxRate"];
                    showTaxRate = (exp.Equals("1") == true ? true : false);
                    exp = ConfigurationManager.AppSettings["showGrossAmountInBill"];
                    showGrossAmtInBill = (exp.Equals("1") == true ? true : false);
                    exp = ConfigurationManager.AppSettings["showCodeInBill"];
                    showCodeInBill = (exp.Equals("1") == true ? true : false);
                    exp = ConfigurationManager.AppSettings["showDiscountInBill"];
                    showDiscountInBill = (exp.Equals("1") == true ? true : false);
                    exp = ConfigurationManager.AppSettings["showTaxSeperately"];
                    // showTaxSeperately and showFreeInRetailSales are members of the form, not
                    // locals, so these values outlast this call.
                    showTaxSeperately = (exp.Equals("1") == true ? true : false);
                    exp = ConfigurationManager.AppSettings["showFreeInRetailSales"];
                    showFreeInRetailSales = (exp.Equals("1") == true ? true : false);
                    exp = ConfigurationManager.AppSettings["showTinNo"];
                    showTinNo = (exp.Equals("1") == true ? true : false);
                    exp = ConfigurationManager.AppSettings["showCstNo"];
                    showCstNo = (exp.Equals("1") == true ? true : false);
                    exp = ConfigurationManager.AppSettings["showCompanyInDoubleFont"];
                    showCompanyInDoubleFont = (exp.Equals("1") == true ? true : false);
                
                    exp = ConfigurationManager.AppSettings["showTobePrepared"];
                    // The flag for the medical declaration is read from the showTobePrepared key.
                    showMedicalDeclaration = (exp.Equals("1") == true ? true : false);
                    exp = ConfigurationManager.AppSettings["showDeclaration"];
                    showDeclaration = (exp.Equals("1") == true ? true : false);
                    exp = ConfigurationManager.AppSettings["showCompanyInEstimate"];
                    showCompanyInEstimate = (exp.Equals("1") == true ? true : false);
                    exp = ConfigurationManager.AppSettings["showMrpInRBill"];
                    showMrpInRetailBill = (exp.Equals("1") == true ? true : false);
                    

                    showPaidBalance = ConfigurationManager.AppSettings["showPaidBalanceSale"];
                    thirdLineDoubleFont = ConfigurationManager.AppSettings["thirdLineDoubleFontSale"];
                    // This many blank lines are written between the bill title and the number/date
                    // line. A value of 0 writes none.
                    linesBetweenHeaderBody = int.Parse(ConfigurationManager.AppSettings["linesBetweenHeaderBody"]);
                    leftMargin = int.Parse(ConfigurationManager.AppSettings["leftMargin"]);
                    paperSize = ConfigurationManager.AppSettings["paperSize"];
                    lineSize = int.Parse(ConfigurationManager.AppSettings["paperWidth"]);
                    rateWidth = int.Parse(ConfigurationManager.AppSettings["rateWidth"]);
                    totalWidth = int.Parse(ConfigurationManager.AppSettings["totalWidth"]);
                    qtyWidth = int.Parse(ConfigurationManager.AppSettings["qtyWidth"]);
                    codeWidth = int.Parse(ConfigurationManager.AppSettings["codeWidth"]);
                    batchWidth = int.Parse(ConfigurationManager.AppSettings["batchWidth"]);
                    pullPaperDown = int.Parse(ConfigurationManager.AppSettings["pullPaperDown"]);
                    pushPaperUp = int.Parse(ConfigurationManager.AppSettings["pushPaperUp"]);
                    printHeader = int.Parse(ConfigurationManager.AppSettings["printHeader"]);
                   
                    showTaxBillCaption = ConfigurationManager.AppSettings["showTaxBillCaption"];
                }
                catch (Exception e1)
                {
                    MessageBox.Show(e1.Message.ToString());
                }
                try
                {
                    // Every lookup below reuses cmdR with one VarChar parameter and changes only
                    // its value before each ExecuteScalar. An entry with no row makes
                    // ExecuteScalar return null, so ToString throws and control jumps to the catch
                    // at the end of the block. The partly written file is then closed but never
                    // printed.
                    cmdR.CommandText = "select_entryValue";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar);
                    
                    // The drug licence number and its flag are read only for medical stores, so
                    // showDrugLicNo stays false in every other case.
                    if (medicalStore)
                    {
                        exp = ConfigurationManager.AppSettings["showDrugLicNo"];
                        showDrugLicNo = (exp.Equals("1") == true ? true : false);
                        cmdR.Parameters[0].Value = "drugLicNo";
                        drugLicNo = cmdR.ExecuteScalar().ToString();
                    }
                    // descLines becomes the bill title on pages other than estimates. rSales2LHS
                    // and rSales2RHS are printed under it when showTaxBillCaption is "1".
                    cmdR.Parameters[0].Value = "rSales4Title";
                    descLines = cmdR.ExecuteScalar().ToString();
                    cmdR.Parameters[0].Value = "taxBillCaption1";
                    rSales2LHS = cmdR.ExecuteScalar().ToString();
                    cmdR.Parameters[0].Value = "taxBillCaption2";
                    rSales2RHS = cmdR.ExecuteScalar().ToString();
                    cmdR.Parameters[0].Value = "retailBillCaption";
                    zeroLines = cmdR.ExecuteScalar().ToString();
                    cmdR.Parameters[0].Value = "declarationLine1";
                    dnsLine1 = cmdR.ExecuteScalar().ToString();
                    cmdR.Parameters[0].Value = "declarationLine2";
                    dnsLine2 = cmdR.ExecuteScalar().ToString();
                    cmdR.Parameters[0].Value = "declarationLine3";
                    dnsLine3 = cmdR.ExecuteScalar().ToString();
                    cmdR.Parameters[0].Value = "declarationLine4";
                    dnsLine4 = cmdR.ExecuteScalar().ToString();
                    cmdR.Parameters[0].Value = "declarationLine5";
                    dnsLine5 = cmdR.ExecuteScalar().ToString();
                    cmdR.Parameters[0].Value = "declarationLine6";
                    dnsLine6 = cmdR.ExecuteScalar().ToString();
                    cmdR.Parameters[0].Value = "estimateName";
                    estimateName = cmdR.ExecuteScalar().ToString();
                    cmdR.Parameters[0].Value = "showSexAgeInSales";
                    showSexAgeInSales = cmdR.ExecuteScalar().ToString();
                    cmdR.Parameters[0].Value = "showDoctorInPrint";
                    // Each database flag here is true only when its entry reads exactly "1".
                    showDoctorInPrint = (cmdR.ExecuteScalar().ToString().Equals("1") == true ? true : false);
                    cmdR.Parameters[0].Value = "showPatientDetails";
                    showPatientDetails = cmdR.ExecuteScalar().ToString().Equals("1");
                    cmdR.Parameters[0].Value = "showBatchExpiry";
                    showBatchExpiryBln = cmdR.ExecuteScalar().ToString().Equals("1");
                    cmdR.Parameters[0].Value = "showMedicalDeclaration";
                    medicalDeclaration = cmdR.ExecuteScalar().ToString().Equals("1");
            
                    // Header text is fetched only when printHeader is 1. Otherwise companyName and
                    // the other header strings stay empty and no header block is written.
                    if (printHeader == 1)
                    {
                        // Forms whose Tag contains hosIntSales or hosExtSales take their header
                        // from the caption set named PHARMACY. All other forms use the values held
                        // by DbModule.
                        if (this.Tag.ToString().Contains("hosIntSales") || this.Tag.ToString().Contains("hosExtSales"))
                        {
                            // int.Parse throws if the PHARMACY caption id is not numeric. The id
                            // is appended to each filter, so captionId 3 gives
                            // fentry='companyName' AND captionId=3.
                            int cId = int.Parse(DbModule.getSingleFieldT("captionMaster", "captionId", "caption='PHARMACY'"));
                            companyName = DbModule.getSingleFieldT("captionsSub", "entryValue", "fentry='companyName' AND captionId=" + cId);
                            sLine = DbModule.getSingleFieldT("captionsSub", "entryValue", "fentry='secondLine' AND captionId=" + cId);
                            tLine = DbModule.getSingleFieldT("captionsSub", "entryValue", "fentry='thirdLine' AND captionId=" + cId);
                            zLine = DbModule.getSingleFieldT("captionsSub", "entryValue", "fentry='zeroLine' AND captionId=" + cId);
                        }
                        else
                        {
                            companyName = DbModule.companyName;
                            sLine = DbModule.secondLine;
                            tLine = DbModule.thirdLine;
                            zLine = DbModule.zeroLine;
                        }
                    }
                    fentry1 = DbModule.getSingleFieldT("miselanias", "entryValue", "entries='greetings'");
                    fentry2 = DbModule.getSingleFieldT("miselanias", "entryValue", "entries='newArrival'");
                    // drugName holds the usar field of the logged-in user and appears after Clerk:
                    // in the footer.
                    drugName = DbModule.getSingleFieldT("users", "usar", "userId=" + DbModule.loginUserId);
                    //// pull down paper
                    for (i = 1; i <= pullPaperDown; i++)
                    {
                        // WriteLine adds a line break, so each pass writes the escape sequence and
                        // then a new line. A pullPaperDown of 0 writes nothing here.
                        SW.WriteLine(new string((char)(0x1B), 1) + "j" + new string((char)(0x48), 1));
                    }
                    SW.WriteLine("");
                    if (printHeader == 1)
                    {
                        // The TIN goes in the left half of the line and, when showCstNo is set,
                        // the CST number goes in the right half. For example, paperWidth 40 gives
                        // two halves 20 wide. Estimates (salePageType 1) never show this line.
                        if (showTinNo && salePageType != 1)
                        {
                            cstNo = DbModule.getSingleFieldT("companytable", "entryValue", "fentry='cstNo'");
                            SW.WriteLine(resetBold + new string(' ', leftMargin) + CModule.Ljj("TIN: " + DbModule.getSingleFieldT("companytable", "entryValue", "fentry='gstTinNo'"), lineSize / 2) + (showCstNo == true ? CModule.rjj("CST: " + cstNo, (lineSize / 2)) : ""));
                            SW.WriteLine("");
                        }
                        // Estimates show the company block only when showCompanyInEstimate is set.
                        // Other bill types always show it when printHeader is 1.
                        if (salePageType != 1 || showCompanyInEstimate)
                        {
                            // A zero line or third line of "NA" is skipped. The second line is
                            // always printed, even when it is empty.
                            if (zLine.Equals("NA") == false)
                            {
                                SW.WriteLine(resetBold + new string(' ', leftMargin) + CModule.acc(zLine, (lineSize)));
                            }
                            if (showCompanyInDoubleFont)
                            {
                                // In double font the width passed is half of lineSize, so
                                // paperWidth 40 gives 20.
                                SW.WriteLine(setBold + new string(' ', leftMargin) + CModule.acc(companyName, (lineSize / 2)));
                            }
                            else
                            {
                                SW.WriteLine(resetBold + new string(' ', leftMargin) + CModule.acc(companyName, (lineSize)));
                            }
                            SW.WriteLine(resetBold + new string(' ', leftMargin) + CModule.acc(sLine, (lineSize)));
                            if (tLine.Equals("NA") == false)
                            {
                                // With thirdLineDoubleFont set to "1", a blank line comes first,
                                // and the third line is printed with setBold against half the
                                // width.
                                if (thirdLineDoubleFont.Equals("1"))
                                {
                                    SW.WriteLine("");
                                    SW.WriteLine(setBold + new string(' ', leftMargin) + CModule.acc(tLine, lineSize / 2));
                                }
                                else
                                {
                                    SW.WriteLine(resetBold + new string(' ', leftMargin) + CModule.acc(tLine, lineSize));
                                }
                            }
                            // dealsIn takes precedence. The drug licence line appears only when
                            // dealsIn is "NA" and showDrugLicNo is set, so at most one bracketed
                            // line is printed.
                            if (DbModule.dealsIn.Equals("NA") == false)
                            {
                                SW.WriteLine(resetBold + new string(' ', leftMargin) + CModule.acc("[" + DbModule.dealsIn + "]", (lineSize)));
                            }
                            else if (showDrugLicNo)
                            {
                                SW.WriteLine(resetBold + new string(' ', leftMargin) + CModule.acc("[Drug Lic#:" + drugLicNo + "]", (lineSize)));
                            }
                        }
                    }
                    // Pages other than estimates get the optional tax captions and the descLines
                    // title. Estimates (salePageType 1) get estimateName as their title. Either
                    // title is written with setBold at half width and half margin.
                    if (salePageType != 1)
                    {
                        if (showTaxBillCaption.Equals("1"))
                        {
                            SW.WriteLine("");
                            SW.WriteLine(resetBold + new string(' ', leftMargin) + CModule.acc((rSales2LHS), (lineSize)));
                            SW.WriteLine(resetBold + new string(' ', leftMargin) + CModule.acc((rSales2RHS), (lineSize)));
                        }
                        SW.WriteLine("");
                        SW.WriteLine(setBold + new string(' ', leftMargin / 2) + CModule.acc(descLines, (lineSize / 2)));
                    }
                    else
                    {
                        SW.WriteLine("");
                        SW.WriteLine(setBold + new string(' ', leftMargin / 2) + CModule.acc(estimateName, (lineSize / 2)));
                    }
                    for (i = 1; i <= linesBetweenHeaderBody; i++)
                    {
                        SW.WriteLine("");
                    }
                    string signatory = "";

                    // Estimates are numbered with "No: " and other bills with "Bill#: ", followed
                    // by the trimmed entry number and the text of the date picker.
                    string prefix = salePageType == 1 ? "No: " : "Bill#: ";
                    string buffer = prefix + txtEntryNo.Text.Trim() + "   Date: " + dtpSalesDate.Text + new string(' ', 1);
                    SW.WriteLine(resetBold + new string(' ', leftMargin) + buffer);
                    SW.WriteLine("");
                    // The class is taken from lblStatus, as in the Windows print.
                    buffer = "Student: " + cmbSalesTo.Text + "   Class: " + lblStatus.Text.Trim();
                    SW.WriteLine(resetBold + new string(' ', leftMargin) + buffer);
                    // Dashed rules are exactly lineSize characters long, which is the full width
                    // every heading and row below is planned against.
                    buffer = new string('-', lineSize);
                    SW.WriteLine(resetBold + new string(' ', leftMargin) + buffer);
                    // Only 3Inch, 4Inch, 7Inch and Others are handled. Any other paperSize leaves
                    // m at 0 and buffer still holding the dashed rule, which is then written again
                    // in place of a heading.
                    if (paperSize.Equals("3Inch"))
                    {
                        // m is the width left after S# and its space (3), the optional 7-wide tax
                        // column, rate, a space, quantity, a space and total. With paperWidth 40,
                        // rateWidth 8, qtyWidth 8, totalWidth 9 and no tax column, m = 40 -
                        // (3+8+1+8+1+9) = 10.
                        m = lineSize - (3 + (showTaxRate == true ? 7 : 0) + rateWidth + 1 + qtyWidth + 1 + totalWidth);
                        buffer = "S#" + new string(' ', 1) + CModule.Ljj("Particulars", m) + (showTaxRate ? CModule.rjj("Tx[%]", 7) : "") + CModule.rjj("Rate", rateWidth) + new string(' ', 1) + CModule.Ljj("Qty", qtyWidth) + new string(' ', 1) + CModule.rjj("Total", totalWidth);
                    }
                    else if (paperSize.Equals("4Inch"))
                    {
					       // 4Inch paper adds an optional MRP column as wide as the rate column.
					       // With paperWidth 48, the widths above and MRP shown, m = 48 -
					       // (3+8+1+8+1+8+9) = 10.
					       m = lineSize - (3 + (showTaxRate == true ? 7 : 0) + rateWidth + 1 + qtyWidth + 1 + (showMrpInRetailBill == true ? rateWidth : 0) + totalWidth);
                           buffer = "S#" + new string(' ', 1) + CModule.Ljj("Particulars", m) + (showTaxRate ? CModule.rjj("Tx[%]", 7) : "") + CModule.rjj("Rate", rateWidth) + new string(' ', 1) + CModule.Ljj("Qty", qtyWidth) + new string(' ', 1) + (showMrpInRetailBill ? CModule.rjj("MRP", rateWidth) : "") + CModule.rjj("Total", totalWidth);
                    }
                    else if (paperSize.Equals("7Inch"))
                    {
                        // 7Inch paper can add code, gross amount (rateWidth), discount and VAT
                        // (rateWidth - 1 each), and MRP. For medical stores with
                        // showBatchExpiryBln it also adds a batch/expiry block of batchWidth + 8:
                        // a space, the batch and a 7-wide expiry. Each width subtracted here has
                        // to match the heading and row lines below, or the columns drift.
                        m = lineSize - (3 + (showCodeInBill == true ? codeWidth : 0) +  (showTaxRate == true ? 7 : 0) + rateWidth + 1 + qtyWidth + 1 + (showGrossAmtInBill == true ? rateWidth : 0) + (showDiscountInBill == true ? rateWidth - 1 : 0) + (showVatInBill == true ? rateWidth - 1 : 0) + (showMrpInRetailBill == true ? rateWidth : 0) + (medicalStore == true && showBatchExpiryBln == true ? batchWidth + 8 : 0) + totalWidth);
                        // The heading pieces follow the same order and widths as the terms
                        // subtracted to get m.
                        buffer = "S#" + new string(' ', 1) + (showCodeInBill == true ? CModule.Ljj("Code", codeWidth) : "") + CModule.Ljj("Particulars", m) + (showTaxRate ? CModule.rjj("Tx[%]", 7) : "") + CModule.rjj("Rate", rateWidth) + new string(' ', 1) + CModule.Ljj("Qty", qtyWidth) + new string(' ', 1) + (showGrossAmtInBill == true ? CModule.rjj("Gr.Amt", rateWidth) : "") + (showDiscountInBill == true ? CModule.rjj("Disc", rateWidth - 1) : "") + (showVatInBill == true ? CModule.rjj("VAT", rateWidth - 1) : "") + (showMrpInRetailBill == true ? CModule.rjj("MRP", rateWidth) : "") + (medicalStore == true && showBatchExpiryBln == true ? (new string(' ', 1) + CModule.Ljj("Batch#", batchWidth) + CModule.acc("Expry", 7)) : "") + CModule.rjj("Total", totalWidth);
                    }
                    else if (paperSize.Equals("Others"))
                    {
                        // Others paper is laid out like 7Inch, plus a 5-wide Free column at the
                        // right end when showFree is set.
                        m = lineSize - (3 + (showCodeInBill == true ? codeWidth : 0) +  (showTaxRate == true ? 7 : 0) + rateWidth + 1 + qtyWidth + 1 + (showGrossAmtInBill == true ? rateWidth : 0) + (showDiscountInBill == true ? rateWidth - 1 : 0) + (showVatInBill == true ? rateWidth - 1 : 0) + (showMrpInRetailBill == true ? rateWidth : 0) +  (medicalStore == true && showBatchExpiryBln == true ? batchWidth + 8 : 0) + totalWidth + (showFree == true ? 5 : 0));
                        buffer = "S#" + new string(' ', 1) +  (showCodeInBill == true ? CModule.Ljj("Code", codeWidth) : "") + CModule.Ljj("Particulars", m) + (showTaxRate ? CModule.rjj("Tx[%]", 7) : "") + CModule.rjj("Rate", rateWidth) + new string(' ', 1) + CModule.Ljj("Qty", qtyWidth) + new string(' ', 1) + (showGrossAmtInBill == true ? CModule.rjj("Gr.Amt", rateWidth) : "") + (showDiscountInBill == true ? CModule.rjj("Disc", rateWidth - 1) : "") + (showVatInBill == true ? CModule.rjj("VAT", rateWidth - 1) : "") + (showMrpInRetailBill == true ? CModule.rjj("MRP", rateWidth) : "") +  (medicalStore == true && showBatchExpiryBln == true ? (new string(' ', 1) + CModule.Ljj("Batch#", batchWidth) + CModule.acc("Expry", 7)) : "") + CModule.rjj("Total", totalWidth) + (showFree == true ? CModule.rjj("Free", 5) : "");
                   }
                    SW.WriteLine(resetBold + new string(' ', leftMargin) + buffer);
                    buffer = new string('-', lineSize);
                    SW.WriteLine(resetBold + new string(' ', leftMargin) + buffer);
                    // Only rows 0 to z-1 are printed. Row numbers start at 1 in a 2-wide field.
                    for (i = 0; i < z; i++)
                    {
                        row = g1.Rows[i];
                        // exp and bat are reset to a single space for each row, so a row without
                        // batch data prints blanks in the batch and expiry columns.
                        exp = " ";
                        bat = " ";
                        // An empty batch cell leaves both values blank. A batch of "NA" gives an
                        // empty batch and a blank expiry. Any other batch value also copies its
                        // expiry cell.
                        if (row.Cells[bh].Value.ToString() != "")
                        {
                            if (row.Cells[bh].Value.ToString() != "" && row.Cells[bh].Value.ToString() != "NA")
                                exp = row.Cells[ey].Value.ToString();
                            bat = row.Cells[bh].Value.ToString() == "NA" ? "" : row.Cells[bh].Value.ToString();
                        }
                        lineBuffer = row.Cells[it].Value.ToString();
                        // The item name is cut to m characters, so with m = 10 only its first ten
                        // characters are printed.
                        lineBuffer = lineBuffer.Length > m ? lineBuffer.Substring(0, m) : lineBuffer;
                        lineBufferII = row.Cells[ut].Value.ToString();
                        // The quantity gets two decimals and the unit text, then is cut to
                        // qtyWidth. For example, 2 with unit Nos gives "2.00 Nos", which a
                        // qtyWidth of 6 cuts to "2.00 N".
                        lineBufferIII = string.Format("{0:0.00}", float.Parse(row.Cells[qy].Value.ToString())) + " " + row.Cells[uph].Value.ToString();
                        lineBufferIII = lineBufferIII.Length > qtyWidth ? lineBufferIII.Substring(0, qtyWidth) : lineBufferIII;
                        // lineBufferT multiplies the quantity by the formatted rate text parsed
                        // back, so the gross figure uses the rate as printed. If fmtStr gives two
                        // decimals, a rate of 10.456 becomes 10.46, and 3 units give 31.38.
                        lineBufferS = string.Format(fmtStr, float.Parse(row.Cells[rt].Value.ToString()));
                        lineBufferT = string.Format(fmtStr, (float.Parse(row.Cells[qy].Value.ToString())) * (float.Parse(lineBufferS)));
                        // Empty tax, discount, VAT and MRP cells count as 0 so that float.Parse
                        // does not fail. A non-numeric value still throws and abandons the bill.
                        tax = row.Cells[txh].Value.ToString().Equals("") ? "0" : row.Cells[txh].Value.ToString();
                        tax = string.Format("{0:0.00}", float.Parse(tax));
                        fDiscount = row.Cells[dc].Value.ToString().Equals("") ? "0" : row.Cells[dc].Value.ToString();
                        fDiscount = string.Format("{0:0.00}", float.Parse(fDiscount));
                        dummyConfig = row.Cells[tx].Value.ToString().Equals("") ? "0" : row.Cells[tx].Value.ToString();
                        dummyConfig = string.Format("{0:0.00}", float.Parse(dummyConfig));
                        tot = row.Cells[mp].Value.ToString().Equals("") ? "0" : row.Cells[mp].Value.ToString();
                        tot = string.Format(fmtStr, float.Parse(tot));
                        // Of these running sums, qty feeds the Grand Total quantity, and totV2
                        // feeds the gross figure on 7Inch and Others paper.
                        qty = qty + float.Parse(row.Cells[qy].Value.ToString());
                        totFDiscount += float.Parse(fDiscount);
                        totV += float.Parse(dummyConfig);
                        totV2 += float.Parse(lineBufferT);
                        if (paperSize.Equals("3Inch"))
                        {
                            // 3Inch and 4Inch rows remove every space from the quantity text, so
                            // "2.00 N" prints as "2.00N". The amount column prints the row's am
                            // cell as it stands, not a value computed here.
                            buffer = CModule.rjj((i + 1).ToString(), 2) + new string(' ', 1) + CModule.Ljj(lineBuffer, m) + (showTaxRate ? CModule.rjj(tax, 7) : "") + CModule.rjj(lineBufferS, rateWidth) +
                               new string(' ', 1) + CModule.Ljj(lineBufferIII.Replace(" ", ""), qtyWidth) + new string(' ', 1) + CModule.rjj(row.Cells[am].Value.ToString(), totalWidth);
                        }
                        else if (paperSize.Equals("4Inch"))
                        {
                           // The MRP column on 4Inch paper shows the item's MRP.
                           buffer = CModule.rjj((i + 1).ToString(), 2) + new string(' ', 1) + CModule.Ljj(lineBuffer, m) + (showTaxRate ? CModule.rjj(tax, 7) : "") + CModule.rjj(lineBufferS, rateWidth) +
                               new string(' ', 1) + CModule.Ljj(lineBufferIII.Replace(" ", ""), qtyWidth) + new string(' ', 1) + (showMrpInRetailBill ? CModule.rjj(tot, rateWidth) : "") + CModule.rjj(row.Cells[am].Value.ToString(), totalWidth);
                        }
                        else if (paperSize.Equals("7Inch"))
                        {
                             // Wide rows keep the space in the quantity text, and show the
                             // computed gross, discount, VAT and MRP in the same order as the
                             // heading.
                             buffer = CModule.rjj((i + 1).ToString(), 2) + new string(' ', 1) + (showCodeInBill == true ? CModule.Ljj(row.Cells[ic].Value.ToString(), codeWidth) : "") + CModule.Ljj(lineBuffer, m) + (showTaxRate ? CModule.rjj(tax, 7) : "") + CModule.rjj(lineBufferS, rateWidth) +
                               new string(' ', 1) + CModule.Ljj(lineBufferIII, qtyWidth) + new string(' ', 1) + (showGrossAmtInBill == true ? CModule.rjj(lineBufferT, rateWidth) : "") + (showDiscountInBill == true ? CModule.rjj(fDiscount, rateWidth - 1) : "") + (showVatInBill == true ? CModule.rjj(dummyConfig, rateWidth - 1) : "") + (showMrpInRetailBill == true ? CModule.rjj(tot, rateWidth) : "") + (medicalStore == true && showBatchExpiryBln == true ? (new string(' ', 1) + CModule.Ljj(bat, batchWidth) + CModule.acc(exp, 7)): "") + CModule.rjj(row.Cells[am].Value.ToString(), totalWidth);
                        }
                        else if (paperSize.Equals("Others"))
                        {
                            // Before going into the 5-wide Free column, the Free cell text has two
                            // spaces appended.
                            buffer = CModule.rjj((i + 1).ToString(), 2) + new string(' ', 1) + (showCodeInBill == true ? CModule.Ljj(row.Cells[ic].Value.ToString(), codeWidth) : "") + CModule.Ljj(lineBuffer, m) + (showTaxRate ? CModule.rjj(tax, 7) : "") + CModule.rjj(lineBufferS, rateWidth) +
                               new string(' ', 1) + CModule.Ljj(lineBufferIII, qtyWidth) + new string(' ', 1) + (showGrossAmtInBill == true ? CModule.rjj(lineBufferT, rateWidth) : "") + (showDiscountInBill == true ? CModule.rjj(fDiscount, rateWidth - 1) : "") + (showVatInBill == true ? CModule.rjj(dummyConfig, rateWidth - 1) : "") + (showMrpInRetailBill == true ? CModule.rjj(tot, rateWidth) : "") + (medicalStore == true && showBatchExpiryBln == true ? (new string(' ', 1) + CModule.Ljj(bat, batchWidth) + CModule.acc(exp, 7)) : "") + CModule.rjj(row.Cells[am].Value.ToString(), totalWidth) + (showFree == true ? CModule.rjj(row.Cells[fr].Value.ToString() + "  ", 5) : "");
                        }
                         // Every body line starts with resetBold and the full leftMargin.
                         SW.WriteLine(resetBold + new string(' ', leftMargin) + buffer);
                    }
                    // The body is padded to at least five lines. With z = 2, three blank lines
                    // follow; with z of 5 or more, none do.
                    for (i = z; i < 5; i++)
                    {
                        SW.WriteLine("");
                    }
                    buffer = new string('-', lineSize);
                    SW.WriteLine(resetBold + new string(' ', leftMargin) + buffer);
                    if (paperSize.Equals("3Inch") || paperSize.Equals("4Inch"))
                    {
                        // The Grand Total line takes its amount figures from the HeaderText of
                        // g2's columns. The exceptions are quantity, which comes from qty, and, on
                        // wide paper, gross, which comes from totV2.
                        buffer = (new string(' ', (3))) + CModule.Ljj("Grand Total", m) + (showTaxRate ? new string(' ', 7) : "") + new string(' ', rateWidth + 1) + CModule.Ljj(qty.ToString(), qtyWidth) + new string(' ', 1) + (showMrpInRetailBill ? new string(' ', rateWidth) : "") + CModule.rjj(g2.Columns[am].HeaderText, totalWidth);
                        // On narrow paper, m is widened to cover everything left of the total
                        // column, and rateWidth takes totalWidth. This places the charge amounts
                        // below under Total. With the 3Inch example, m = 10+8+1+8+1 = 28, and 3 +
                        // 28 + 9 = 40 = lineSize.
                        m = m + (showTaxRate ? 7 : 0) + rateWidth + 1 + qtyWidth + 1 + (showMrpInRetailBill ? rateWidth : 0);
                        rateWidth = totalWidth;
                    }
                    else if (paperSize.Equals("7Inch"))
                    {
                        buffer = (new string(' ', (3 + (showCodeInBill == true ? codeWidth : 0)))) + CModule.Ljj("Grand Total", m) + (showTaxRate ? new string(' ', 7) : "") + new string(' ', rateWidth + 1) + CModule.Ljj(qty.ToString(), qtyWidth) + new string(' ', 1) + (showGrossAmtInBill == true ? CModule.rjj(string.Format(fmtStr, (totV2)), (rateWidth)) : "") + (showDiscountInBill ? CModule.rjj(g2.Columns[dc].HeaderText, rateWidth - 1) : "") + (showVatInBill ? CModule.rjj(g2.Columns[tx].HeaderText, rateWidth - 1) : "") + (showMrpInRetailBill ? new string(' ', rateWidth) : "") + (medicalStore == true && showBatchExpiryBln == true ? new string(' ', 8 + batchWidth): "") + CModule.rjj(g2.Columns[am].HeaderText, totalWidth);
                        // On 7Inch paper, m grows only by the tax column and rateWidth is kept.
                        // The charge amounts below therefore land under the Rate column, after the
                        // code and Particulars fields.
                        m = m + (showTaxRate ? 7 : 0);
                    }
                    else if (paperSize.Equals("Others"))
                    {
                        buffer = (new string(' ', (3 + (showCodeInBill == true ? codeWidth : 0)))) + CModule.Ljj("Grand Total", m) + (showTaxRate ? new string(' ', 7) : "") + new string(' ', rateWidth + 1) + CModule.Ljj(qty.ToString(), qtyWidth) + new string(' ', 1) + (showGrossAmtInBill == true ? CModule.rjj(string.Format(fmtStr, (totV2)), (rateWidth)) : "") + (showDiscountInBill ? CModule.rjj(g2.Columns[dc].HeaderText, rateWidth - 1) : "") + (showVatInBill ? CModule.rjj(g2.Columns[tx].HeaderText, rateWidth - 1) : "") + (showMrpInRetailBill ? new string(' ', rateWidth) : "") +  (medicalStore == true && showBatchExpiryBln == true ? new string(' ', 8 + batchWidth): "") + CModule.rjj(g2.Columns[am].HeaderText, totalWidth) + (showFree == true ? CModule.rjj(g2.Columns[fr].HeaderText, 5) : "");
                        m = m + (showTaxRate ? 7 : 0);
                    }
                    SW.WriteLine(resetBold + new string(' ', leftMargin) + buffer);
                    
                    buffer = new string('-', lineSize);
                    SW.WriteLine(resetBold + new string(' ', leftMargin) + buffer);
                    // Each charge line appears only when its box holds a number above 0. A box
                    // that is not a number makes float.Parse throw, and the bill is abandoned
                    // before printing.
                    if (float.Parse(txtAst.Text) > 0)
                    {
                        // The label comes from astName and is laid out with the m and rateWidth
                        // set just above, so it lines up with the totals layout.
                        buffer = (new string(' ', (3 + (showCodeInBill == true ? codeWidth : 0)))) + CModule.Ljj(astName,  m) + CModule.rjj(txtAst.Text, rateWidth);
                        SW.WriteLine(resetBold + new string(' ', leftMargin) + buffer);
                    }
                    if (float.Parse(txtExpense.Text) > 0)
                    {
                        buffer = (new string(' ', (3 + (showCodeInBill == true ? codeWidth : 0)))) + CModule.Ljj("Loading Charges", m) + CModule.rjj(txtExpense.Text, rateWidth);
                        SW.WriteLine(resetBold + new string(' ', leftMargin) + buffer);
                    }
                    if (float.Parse(txtLessRs.Text) > 0)
                    {
                        buffer = (new string(' ', (3 + (showCodeInBill == true ? codeWidth : 0)))) + CModule.Ljj("Less Cash Discount", m) + CModule.rjj(txtLessRs.Text, rateWidth);
                        SW.WriteLine(resetBold + new string(' ', leftMargin) + buffer);
                    }

                    
                    // Narrow paper prints NET TOTAL without a currency. Wide paper adds
                    // DbModule.gCurrency and a trailing "/-".
                    if (paperSize.Equals("3Inch") || paperSize.Equals("4Inch"))
                    {
                            buffer = "NET TOTAL:" + lblGrandTotal.Text;
                            signatory = "Authorised Signatory";
                    }
                    else
                    {
                        buffer = "NET TOTAL: " + DbModule.gCurrency + " " + lblGrandTotal.Text + "/-";
                        // On wide paper the signatory wording depends on medicalStore: medical
                        // stores ask for the pharmacist's name and signature.
                        if (!medicalStore)
                            signatory = "Authorised Signatory [with Status & Seal]";
                        else
                            signatory = "Name & Signature of Pharmacist";
                    }
                    SW.WriteLine("");
                    // The net total is printed with setBold at half width, so paperWidth 40 gives
                    // a 20-wide field.
                    SW.WriteLine(setBold + new string(' ', leftMargin / 2) + CModule.acc(buffer, (lineSize / 2)));

                    // A paid/balance line taken from the two text boxes is added only when
                    // showPaidBalanceSale is "1".
                    if (showPaidBalance.Equals("1"))
                    {
                        SW.WriteLine("");
                        buffer = "Paid: " + txtCurrency.Text + "   Balance: " + txtBalance.Text;
                        SW.WriteLine(resetBold + new string(' ', leftMargin) + CModule.acc(buffer, (lineSize)));
                    }

                    SW.WriteLine("");
                    SW.WriteLine("");                    
                    // The signatory text is given a width of lineSize - 2 on narrow paper and
                    // lineSize - 10 on wide paper. For example, paperWidth 80 gives 70.
                    buffer = CModule.rjj(signatory, (lineSize) - (paperSize.Equals("3Inch") || paperSize.Equals("4Inch") ? 2 : 10));
                    SW.WriteLine(resetBold + new string(' ', leftMargin) + buffer);
                    buffer = new string('-', lineSize);
                    SW.WriteLine(resetBold + new string(' ', leftMargin) + buffer);

                    // Declarations appear only on 7Inch or Others paper, and never on estimates.
                    if (paperSize.Equals("7Inch") || paperSize.Equals("Others"))
                    {
                        if (salePageType != 1)
                        {
                            if (showMedicalDeclaration)
                            {
                                SW.WriteLine(resetBold + new string(' ', leftMargin) + CModule.billLine7);
                                SW.WriteLine("");
                            }
                            if (showDeclaration)
                            {
                                SW.WriteLine(resetBold + new string(' ', leftMargin) + CModule.acc(CModule.billLine12, (lineSize)));
                                SW.WriteLine("");
                                // The first two declaration lines are printed unconditionally.
                                // Lines three to six are skipped when they read "NA".
                                SW.WriteLine(resetBold + new string(' ', leftMargin) + CModule.spc(0, 7) + dnsLine1);
                                SW.WriteLine(resetBold + new string(' ', leftMargin) + dnsLine2);
                                if (dnsLine3.Equals("NA") == false)
                                    SW.WriteLine(resetBold + new string(' ', leftMargin) + dnsLine3);
                                if (dnsLine4.Equals("NA") == false)
                                    SW.WriteLine(resetBold + new string(' ', leftMargin) + dnsLine4);
                                if (dnsLine5.Equals("NA") == false)
                                    SW.WriteLine(resetBold + new string(' ', leftMargin) + dnsLine5);
                                if (dnsLine6.Equals("NA") == false)
                                    SW.WriteLine(resetBold + new string(' ', leftMargin) + dnsLine6);
                            }
                            // A closing rule is written after whichever declaration was printed.
                            if (showDeclaration || showMedicalDeclaration)
                            {
                                buffer = new string('-', lineSize);
                                SW.WriteLine(resetBold + new string(' ', leftMargin) + buffer);
                            }
                        }
                    }
                    // The footer puts E&OE in a 6-wide field, then the clerk name, the date from
                    // CModule.systemDate and the current clock time.
                    buffer = CModule.Ljj("E&OE", 6) + "Clerk:" + drugName + " " + CModule.systemDate.ToShortDateString() + " " + (DateTime.Now.ToShortTimeString());
                    SW.WriteLine(resetBold + new string(' ', leftMargin) + buffer);
                    // The greeting is printed with setBold at half width and half margin, after a
                    // blank line.
                    if (fentry1.Equals("NA") == false)
                    {
                        SW.WriteLine("");
                        SW.WriteLine(setBold + new string(' ', leftMargin / 2) + CModule.acc(fentry1, (lineSize / 2)));
                    }
                    // The new-arrival text goes under its own dashed rule and is written as it
                    // stands, with no width fitting.
                    if (fentry2.Equals("NA") == false)
                    {
                        SW.WriteLine("");
                        buffer = new string('-', lineSize);
                        SW.WriteLine(resetBold + new string(' ', leftMargin) + buffer);
                        SW.WriteLine(resetBold + new string(' ', leftMargin) + fentry2);
                    }
                    // The file is closed before the batch file prints it. The batch file is started
                    // by its relative name, so it is found from the process's current directory.
                    SW.Close();
                    // Process.Start returns without waiting for the batch file to finish.
                    System.Diagnostics.Process.Start("pbat.bat");
                }
                catch (Exception e2)
                {
                    // An exception whose text contains "zero" is reported as a column-width
                    // problem that points to the printer settings. Any other exception shows its
                    // own message.
                    if (e2.ToString().Contains("zero"))
                    {
                        exp = "Particulars Column Width is Zero.. [Check Printer Settings->Sales #1, Ensure correct Paper/Column Widths..]";
                        MessageBox.Show(exp, "Incorrect Paper/Column Widths!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    }
                    else
                        MessageBox.Show(e2.Message.ToString());
                }
                finally
                {
                    // The finally runs after both success and failure, so the .prn file is closed
                    // even when an exception stops the bill part way.
                    SW.Close();
					FS.Close();
                }
            }
        }
    }
}
