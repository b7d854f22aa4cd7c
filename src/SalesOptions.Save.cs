/*
 * Saves the sales options form in three separate groups, each behind its own button. cmdOk_Click
 * writes check box flags and bill caption and font settings to registrytable in one transaction on
 * cmdT. After that commit, it writes many app settings through DbModule.UpdateAppSettings and may
 * rewrite the printer batch files. btnOk3_Click writes captions, declaration lines and messages
 * through update_entryValue on cmdW inside a transaction. btnOk4_Click writes product-list column
 * flags as app settings plus one registrytable row, with no transaction; all three handlers share
 * DbModule.con, and cmdOk_Click and btnOk4_Click both reuse cmdT.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;


namespace School
{
    public partial class SalesOptions : System.Windows.Forms.Form
    {
        /// <summary>
        /// Main save: first a single batched registrytable update that either commits as a whole or
        /// rolls back, then a long run of app-setting writes, then the printer share check and
        /// batch file output.
        /// </summary>
        private void cmdOk_Click(System.Object eventSender, System.EventArgs eventArgs)
        {

            SqlTransaction tr;


            // The transaction is opened on the shared connection, so cmdT must be enlisted before
            // it executes; SqlClient rejects a command on a connection with a pending local
            // transaction unless the command carries that transaction.
            tr = DbModule.con.BeginTransaction();
            cmdT.Transaction = tr;
            // entryValue is scratch space reused for every app-setting value below; its starting
            // "0" is always overwritten before use.
            string entryValue = "0";
            try
            {

                // Each Tag is set to "1" or "0" before the SQL text is built, because the text
                // concatenates Tag values; for example, a checked chkCollectTax makes the first
                // statement set entryvalue='1' where fentry='collectTax'. The Tags keep these
                // values after the save.
                chkCollectTax.Tag = chkCollectTax.Checked ? "1" : "0";
                chkEstimateRecorded.Tag = chkEstimateRecorded.Checked ? "1" : "0";
                chkSaleOnNoStock.Tag = chkSaleOnNoStock.Checked ? "1" : "0";
                chkShowDiscRate.Tag = chkShowDiscRate.Checked ? "1" : "0";
                chkSalesReturnOnlyOnce.Tag = chkSalesReturnOnlyOnce.Checked ? "1" : "0";
                chkShowBatchExpiry.Tag = chkShowBatchExpiry.Checked ? "1" : "0";
                chkCashSalesRounded.Tag = chkCashSalesRounded.Checked ? "1" : "0";
                chkShowKitFromStudent.Tag = chkShowKitFromStudent.Checked ? "1" : "0";
                chkBundleSaleIndividualRate.Tag = chkBundleSaleIndividualRate.Checked ? "1" : "0";
                chkContentBold3.Tag = chkContentBold3.Checked ? "1" : "0";
                chkContentBold4.Tag = chkContentBold4.Checked ? "1" : "0";

                // All updates go in one batch: flag values are written inline from the Tags, while
                // typed text goes through @ parameters. An UPDATE whose fentry key has no row
                // changes nothing and raises no error, so rows are never created here.
                // chkContentBold3 is stored under the wintContentBold key.
                string SqlCommandText = "update registrytable set entryvalue='" + chkCollectTax.Tag.ToString() + "' where fentry='collectTax';" +

                "update registrytable set entryvalue='" + chkEstimateRecorded.Tag.ToString() + "' where fentry='estimateRecorded';" +

                "update registrytable set entryvalue='" + chkSaleOnNoStock.Tag.ToString() + "' where fentry='saleOnNoStock';" +


                "update registrytable set entryvalue='" + chkShowDiscRate.Tag.ToString() + "' where fentry='showDiscountRateInSales';" +

                "update registrytable set entryvalue='" + chkSalesReturnOnlyOnce.Tag.ToString() + "' where fentry='salesReturnOnlyOnce';" +

                "update registrytable set entryvalue='" + chkShowBatchExpiry.Tag.ToString() + "' where fentry='showBatchExpiry';" +

                "update registrytable set entryvalue='" + chkShowKitFromStudent.Tag.ToString() + "' where fentry='showKitFromStudent';" +


                "update registrytable set entryvalue=@retailBillCaption where fentry='retailBillCaption';" +
                "update registrytable set entryvalue=@estimateName where fentry='estimateName';" +
                "update registrytable set entryvalue=@companyFontName where fentry='companyFontName';" +
                "update registrytable set entryvalue=@captionFontName where fentry='captionFontName';" +
                "update registrytable set entryvalue=@contentFontName where fentry='contentFontName';" +
                "update registrytable set entryvalue=@captionFontSize where fentry='captionFontSize';" +
                "update registrytable set entryvalue=@dfCustomerLetter where fentry='dfCustomerLetter';" +
                "update registrytable set entryvalue='" + chkBundleSaleIndividualRate.Tag.ToString() + "' where fentry='bundleSaleIndividualRate';" +
                "update registrytable set entryvalue='" + chkContentBold3.Tag.ToString() + "' where fentry='wintContentBold';" +
                "update registrytable set entryvalue=@reportContentSize where fentry='reportContentSize';" +
                "update registrytable set entryvalue='" + chkContentBold4.Tag.ToString() + "' where fentry='reportContentBold';" +
                "update registrytable set entryvalue='" + chkCashSalesRounded.Tag.ToString() + "' where fentry='cashSalesRounded';";

                cmdT.CommandText = SqlCommandText;
                // cmdT is reused by btnOk4_Click and by repeated saves, so old parameters are
                // cleared first; adding the same parameter name twice would make the execute fail.
                cmdT.Parameters.Clear();
                cmdT.Parameters.AddWithValue("@retailBillCaption", txtRetailBillCaption.Text);
                cmdT.Parameters.AddWithValue("@estimateName", txtEstimateName.Text);
                cmdT.Parameters.AddWithValue("@companyFontName", cmbFontName.Text);
                cmdT.Parameters.AddWithValue("@captionFontName", cmbFontName2.Text);
                cmdT.Parameters.AddWithValue("@contentFontName", cmbFontName3.Text);
                cmdT.Parameters.AddWithValue("@captionFontSize", txtFontSize2.Text);
                cmdT.Parameters.AddWithValue("@dfCustomerLetter", cmbLetter3.Text);
                cmdT.Parameters.AddWithValue("@reportContentSize", txtFontSize4.Text);
                // One round trip runs the whole batch; if any statement fails, the exception
                // reaches the catch below and the rollback undoes the statements that already ran.
                cmdT.ExecuteNonQuery();
                tr.Commit();
            }

            catch (Exception exc)
            {
                // A failed save shows the error and stops there: no app setting is written and no
                // "OK.." is shown.
                tr.Rollback();
                MessageBox.Show(exc.Message.ToString());
                return;





            }

            #region "AppSettings Update"

            // The app-setting writes are not part of the database transaction; they run once the
            // update above has committed. An exception in this block shows its message, and the
            // settings written before it stay saved.
            try
            {
                // From here, each setting is written by its own UpdateAppSettings call with no
                // shared transaction, so the settings are saved one by one in this order.
                entryValue = chkShowTaxRate.Checked ? "1" : "0";
                DbModule.UpdateAppSettings("showTaxRate", entryValue);
                entryValue = chkPrintContinously.Checked ? "1" : "0";
                DbModule.UpdateAppSettings("printContinously", entryValue);
                entryValue = chkShowGrossAmountInBill.Checked ? "1" : "0";
                DbModule.UpdateAppSettings("showGrossAmountInBill", entryValue);
                entryValue = chkShowCodeInBill.Checked ? "1" : "0";
                DbModule.UpdateAppSettings("showCodeInBill", entryValue);
                entryValue = chkShowMrpInRBill.Checked ? "1" : "0";
                DbModule.UpdateAppSettings("showMrpInRBill", entryValue);
                entryValue = chkShowDiscountInBill.Checked ? "1" : "0";
                DbModule.UpdateAppSettings("showDiscountInBill", entryValue);
                entryValue = chkShowTaxSeperately.Checked ? "1" : "0";
                DbModule.UpdateAppSettings("showTaxSeperately", entryValue);
                entryValue = chkShowTakenBy.Checked ? "1" : "0";
                DbModule.UpdateAppSettings("showTakenBy", entryValue);
                entryValue = chkshowTaxAndNonTaxSum.Checked ? "1" : "0";
                DbModule.UpdateAppSettings("showTaxAndNonTaxSum", entryValue);
                entryValue = chkshowTinNo.Checked ? "1" : "0";
                DbModule.UpdateAppSettings("showTinNo", entryValue);
                entryValue = chkshowDeclaration.Checked ? "1" : "0";
                DbModule.UpdateAppSettings("showDeclaration", entryValue);
                entryValue = chkShowCompanyInEstimate.Checked ? "1" : "0";
                DbModule.UpdateAppSettings("showCompanyInEstimate", entryValue);

                // Print mode is picked in order: optDos gives "D", else optWindows gives "W", and
                // if neither is checked the value is "P".
                entryValue = "D";
                if (!optDos.Checked)
                    entryValue = optWindows.Checked ? "W" : "P";
                DbModule.UpdateAppSettings("salesPrintInDwp", entryValue);

                // Page sizes, widths, margins and font sizes are saved exactly as typed, including
                // empty text; nothing here parses them as numbers.
                entryValue = txtRBillPageSize.Text;
                DbModule.UpdateAppSettings("rBillPageSize", entryValue);
                entryValue = txtFixedLinesEstimate.Text;
                DbModule.UpdateAppSettings("fixedLinesEstimate", entryValue);
                entryValue = txtFixedLinesRsales.Text;
                DbModule.UpdateAppSettings("fixedLinesRSales", entryValue);
                entryValue = txtRetailCopies.Text;
                DbModule.UpdateAppSettings("retailCopies", entryValue);

                entryValue = txtPaperWidth.Text;
                DbModule.UpdateAppSettings("paperWidth", entryValue);
                entryValue = txtRateWidth.Text;
                DbModule.UpdateAppSettings("rateWidth", entryValue);
                entryValue = txtTotalWidth.Text;
                DbModule.UpdateAppSettings("totalWidth", entryValue);
                entryValue = txtQuantityWidth.Text;
                DbModule.UpdateAppSettings("qtyWidth", entryValue);
                entryValue = txtCodeWidth.Text;
                DbModule.UpdateAppSettings("codeWidth", entryValue);
                entryValue = txtBatchWidth.Text;
                DbModule.UpdateAppSettings("batchWidth", entryValue);

                entryValue = txtpaperWidthw.Text;
                DbModule.UpdateAppSettings("paperWidthw", entryValue);
                entryValue = txtrateWidthw.Text;
                DbModule.UpdateAppSettings("rateWidthw", entryValue);
                entryValue = txttotalWidthw.Text;
                DbModule.UpdateAppSettings("totalWidthw", entryValue);
                entryValue = txtqtyWidthw.Text;
                DbModule.UpdateAppSettings("qtyWidthw", entryValue);
                entryValue = txtcodeWidthw.Text;
                DbModule.UpdateAppSettings("codeWidthw", entryValue);
                entryValue = txtbatchWidthw.Text;
                DbModule.UpdateAppSettings("batchWidthw", entryValue);
                entryValue = txtFontSize3.Text;
                DbModule.UpdateAppSettings("contentFontSize", entryValue);
                entryValue = txtFontSize.Text;
                DbModule.UpdateAppSettings("companyFontSize", entryValue);
                entryValue = txtCustomerLogoPosition.Text;
                DbModule.UpdateAppSettings("customerLogoPosition", entryValue);
                entryValue = txtlinesBetweenHeaderBody.Text;
                DbModule.UpdateAppSettings("linesBetweenHeaderBody", entryValue);

                entryValue = txtleftMargin.Text;
                DbModule.UpdateAppSettings("leftMargin", entryValue);
                entryValue = txtLeftMarginw.Text;
                DbModule.UpdateAppSettings("leftMarginw", entryValue);
                entryValue = txtTopMarginw.Text;
                DbModule.UpdateAppSettings("topMarginw", entryValue);
                entryValue = txtSecondLineFontSizeSale.Text;
                DbModule.UpdateAppSettings("secondLineFontSizeSale", entryValue);
                entryValue = txtThirdLineFontSizeSale.Text;
                DbModule.UpdateAppSettings("thirdLineFontSizeSale", entryValue);
                entryValue = txtDeclarationFontSizeSale.Text;
                DbModule.UpdateAppSettings("declarationFontSizeSale", entryValue);
                // reportContentSize and reportContentBold were also written to registrytable in
                // the batch above, so both stores get the same values from txtFontSize4 and
                // chkContentBold4.
                DbModule.UpdateAppSettings("reportContentSize", txtFontSize4.Text);
                entryValue = chkContentBold4.Checked ? "1" : "0";
                DbModule.UpdateAppSettings("reportContentBold", entryValue);
                // Paper size is checked in order 3, 4, then 7 inch; if none of those options is
                // checked, "Others" is saved.
                entryValue = "Others";
                if (optThreeInchPaper.Checked)
                    entryValue = "3Inch";
                else
                    if (optFourInchPaper.Checked)
                        entryValue = "4Inch";
                    else
                        if (optSevenInchPaper.Checked)
                            entryValue = "7Inch";
                DbModule.UpdateAppSettings("paperSize", entryValue);

                // The dos2Usb flag follows the same "1"/"0" pattern as the other check boxes.
                entryValue = chkDos2Usb.Checked ? "1" : "0";
                DbModule.UpdateAppSettings("dos2Usb", entryValue);

                DbModule.UpdateAppSettings("pullPaperDown", txtPullPaperDown.Text);
                DbModule.UpdateAppSettings("pushPaperUp", txtPushPaperUp.Text);
                DbModule.UpdateAppSettings("printerPort", txtPrinterPort.Text);

                // The share name must split on backslashes into exactly two parts. "SRV\Printer2"
                // gives two parts and passes. "\\SRV\Printer2" splits into four parts and also
                // contains a double backslash, so it is rejected. An empty box splits into one
                // part and is rejected too.
                entryValue = txtPrintShareName.Text;
                string[] pr = entryValue.Split(new Char[] { '\\' });
                if ((pr.Length != 2) || (entryValue.Contains(@"\" + @"\")))
                {
                    MessageBox.Show("Incorrect Printer\\Share " + entryValue + "  Use [NWT4\\Printer2] format", "Incorrect Printer\\Share!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    // Returning here keeps every setting already written above, but printerShare,
                    // printingMedia and the batch files stay as they were, and "OK.." is not
                    // shown.
                    return;
                }
                // The stored form swaps the backslash for '-', so "SRV\Printer2" is saved as
                // "SRV-Printer2".
                DbModule.UpdateAppSettings("printerShare", entryValue.Replace('\\', '-'));

                DbModule.UpdateAppSettings("printingMedia", cmbPrintingMedia.Text);

                // pbat.bat is rewritten only when the printing media or the printer port differs
                // from what was loaded.
                if ((!cmbPrintingMedia.Text.Equals(oldprintingMedia)) || (!txtPrinterPort.Text.Equals(oldPrinterPort)))
                {
                    // FileMode.Create replaces any existing pbat.bat. The relative name resolves
                    // against the process's current directory.
                    FileStream tw = new FileStream("pbat.bat", FileMode.Create);
                    StreamWriter s = new StreamWriter(tw);
                    // Media text is joined straight onto the file name; for example, media
                    // "C:\Prn\" with port "LPT1" gives "Copy C:\Prn\printOutDoc.Prn LPT1", so the
                    // media text has to end with its own separator.
                    s.WriteLine("Copy " + cmbPrintingMedia.Text + "printOutDoc.Prn " + txtPrinterPort.Text);
                    s.Close();
                    tw.Close();
                }

                // entryValue still holds the share name with its backslash, because only the
                // Replace result was passed to UpdateAppSettings above and entryValue itself was
                // not changed.
                if ((!txtPrintShareName.Text.Equals(oldShareName)) || (!txtPrinterPort.Text.Equals(oldPrinterPort)))
                {
                    FileStream tw = new FileStream("NetSet.bat", FileMode.Create);
                    StreamWriter s = new StreamWriter(tw);
                    // With port "LPT2" and share "SRV\Printer2", this writes "Net Use LPT2:
                    // \\SRV\Printer2 /persistent:yes".
                    s.WriteLine("Net Use " + txtPrinterPort.Text + ": " + @"\" + @"\" + entryValue + " /persistent:yes");
                    s.Close();
                    tw.Close();

                    tw = new FileStream("NetReset.bat", FileMode.Create);
                    s = new StreamWriter(tw);
                    // NetReset.bat holds the matching delete command for the same port, for
                    // example "Net Use LPT2 /delete".
                    s.WriteLine("Net Use " + txtPrinterPort.Text + " /delete");
                    s.Close();
                    tw.Close();

                }

                // Shown only when every app setting and file write above has finished without an
                // exception.
                MessageBox.Show("OK..");
            }
            catch (Exception exc)
            {
                // No rollback is needed here, because the registrytable batch was already
                // committed before this block began.
                MessageBox.Show(exc.Message.ToString());
            }


            #endregion

        }
        /// <summary>
        /// Closes the form and discards any unsaved edits.
        /// </summary>
        private void cmdClose_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            Close();
        }
        /// <summary>
        /// Allows only digit keys and backspace (char 8); setting Handled stops any other typed
        /// character from reaching the box.
        /// </summary>
        private void txtRateWidth_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
        {
            if (!Char.IsDigit(eventArgs.KeyChar) && eventArgs.KeyChar != 8)
                eventArgs.Handled = true;
        }

        /// <summary>
        /// Saves the caption and message text group. All registry writes share one transaction on
        /// cmdW and are committed together.
        /// </summary>
        private void btnOk3_Click(object sender, EventArgs e)
        {

            SqlTransaction tr;


            // cmdW is enlisted in the new transaction for the same reason as cmdT in cmdOk_Click.
            tr = DbModule.con.BeginTransaction();
            cmdW.Transaction = tr;

            try
            {
                string entryValue;
                // This app setting is written through UpdateAppSettings before the cmdW calls
                // start, not through cmdW.
                entryValue = chkShowTaxBillCaption.Checked ? "1" : "0";
                DbModule.UpdateAppSettings("showTaxBillCaption", entryValue);


                // One command object is reused for every key: the two parameters are added once,
                // and only their values change between executes.
                cmdW.CommandText = "update_entryValue";
                cmdW.Parameters.Clear();
                // Parameters are later set by position, so index 0 must stay the key name and
                // index 1 the value; @pEntryValue is declared with size 200.
                cmdW.Parameters.Add("@pFEntry", System.Data.SqlDbType.VarChar);
                cmdW.Parameters.Add("@pEntryValue", System.Data.SqlDbType.VarChar, 200);
                cmdW.Parameters[0].Value = "taxBillCaption1";
                cmdW.Parameters[1].Value = txttaxBillCaption1.Text;
                cmdW.ExecuteNonQuery();
                cmdW.Parameters[0].Value = "taxBillCaption2";
                cmdW.Parameters[1].Value = txttaxBillCaption2.Text;
                cmdW.ExecuteNonQuery();
          

                // retailBillCaption and estimateName are also written by cmdOk_Click's batch from
                // the same text boxes, so whichever button is pressed last sets them.
                cmdW.Parameters[0].Value = "retailBillCaption";
                cmdW.Parameters[1].Value = txtRetailBillCaption.Text;
                cmdW.ExecuteNonQuery();
                cmdW.Parameters[0].Value = "estimateName";
                cmdW.Parameters[1].Value = txtEstimateName.Text;
                cmdW.ExecuteNonQuery();

                cmdW.Parameters[0].Value = "declarationLine1";
                cmdW.Parameters[1].Value = txtdeclarationLine1.Text;
                cmdW.ExecuteNonQuery();
                cmdW.Parameters[0].Value = "declarationLine2";
                cmdW.Parameters[1].Value = txtdeclarationLine2.Text;
                cmdW.ExecuteNonQuery();
                cmdW.Parameters[0].Value = "declarationLine3";
                cmdW.Parameters[1].Value = txtdeclarationLine3.Text;
                cmdW.ExecuteNonQuery();
                cmdW.Parameters[0].Value = "declarationLine4";
                cmdW.Parameters[1].Value = txtdeclarationLine4.Text;
                cmdW.ExecuteNonQuery();
                cmdW.Parameters[0].Value = "declarationLine5";
                cmdW.Parameters[1].Value = txtdeclarationLine5.Text;
                cmdW.ExecuteNonQuery();
                cmdW.Parameters[0].Value = "declarationLine6";
                cmdW.Parameters[1].Value = txtdeclarationLine6.Text;
                cmdW.ExecuteNonQuery();
              
                cmdW.Parameters[0].Value = "Greetings";
                cmdW.Parameters[1].Value = txtGreetings.Text;
                cmdW.ExecuteNonQuery();
                cmdW.Parameters[0].Value = "NewArrivals";
                cmdW.Parameters[1].Value = txtNewArrivals.Text;
                cmdW.ExecuteNonQuery();
                // The commit is reached only after all ten keys have been executed without an
                // error.
                tr.Commit();
                MessageBox.Show("OK..");


            }
            catch (Exception exc)
            {
                // The rollback undoes any cmdW writes that already ran before the failure.
                tr.Rollback();
                MessageBox.Show(exc.Message.ToString());

            }
        }

        /// <summary>
        /// Saves which columns appear in the Sp, Pp and Op product lists, each as a "1"/"0" app
        /// setting, plus the product-list mode. Nothing here is wrapped in a transaction.
        /// </summary>
        private void btnOk4_Click(object sender, EventArgs e)
        {
            try
            {
                string entryValue;
                entryValue = chkShowStockInSp.Checked ? "1" : "0";
                DbModule.UpdateAppSettings("showStockInSp", entryValue);
                entryValue = chkShowMrpInSp.Checked ? "1" : "0";
                DbModule.UpdateAppSettings("showMrpInSp", entryValue);
                entryValue = chkShowPurRateInSp.Checked ? "1" : "0";
                DbModule.UpdateAppSettings("showPurRateInSp", entryValue);
                entryValue = chkShowLCostInSp.Checked ? "1" : "0";
                DbModule.UpdateAppSettings("showLCostInSp", entryValue);
                entryValue = chkShowTaxeRateInSp.Checked ? "1" : "0";
                DbModule.UpdateAppSettings("showTaxRateInSp", entryValue);
                entryValue = chkShowBhMustInSp.Checked ? "1" : "0";
                DbModule.UpdateAppSettings("showBhMustInSp", entryValue);
                entryValue = chkShowMfgInSp.Checked ? "1" : "0";
                DbModule.UpdateAppSettings("showMfgInSp", entryValue);
                entryValue = chkShowCatalogueCodeInSp.Checked ? "1" : "0";
                DbModule.UpdateAppSettings("showCatalogueCodeInSp", entryValue);
                entryValue = chkShowRackNoInSp.Checked ? "1" : "0";
                DbModule.UpdateAppSettings("showRackNoInSp", entryValue);

                entryValue = chkShowStockInPp.Checked ? "1" : "0";
                DbModule.UpdateAppSettings("showStockInPp", entryValue);
                entryValue = chkShowMrpInPp.Checked ? "1" : "0";
                DbModule.UpdateAppSettings("showMrpInPp", entryValue);
                entryValue = chkShowPurRateInSp.Checked ? "1" : "0";   //Checked with Sp Only
                DbModule.UpdateAppSettings("showPurRateInPp", entryValue);
                entryValue = chkShowLCostInPp.Checked ? "1" : "0";
                DbModule.UpdateAppSettings("showLCostInPp", entryValue);
                entryValue = chkShowTaxeRateInPp.Checked ? "1" : "0";
                DbModule.UpdateAppSettings("showTaxRateInPp", entryValue);
                entryValue = chkShowBhMustInPp.Checked ? "1" : "0";
                DbModule.UpdateAppSettings("showBhMustInPp", entryValue);
                entryValue = chkShowMfgInPp.Checked ? "1" : "0";
                DbModule.UpdateAppSettings("showMfgInPp", entryValue);
                entryValue = chkShowCatalogueCodeInPp.Checked ? "1" : "0";
                DbModule.UpdateAppSettings("showCatalogueCodeInPp", entryValue);
                entryValue = chkShowRackNoInPp.Checked ? "1" : "0";
                DbModule.UpdateAppSettings("showRackNoInPp", entryValue);

                entryValue = chkShowStockInOp.Checked ? "1" : "0";
                DbModule.UpdateAppSettings("showStockInOp", entryValue);
                entryValue = chkShowMrpInOp.Checked ? "1" : "0";
                DbModule.UpdateAppSettings("showMrpInOp", entryValue);
                entryValue = chkShowPurRateInSp.Checked ? "1" : "0";  //Checked with Sp Only
                DbModule.UpdateAppSettings("showPurRateInOp", entryValue);
                entryValue = chkShowLCostInOp.Checked ? "1" : "0";
                DbModule.UpdateAppSettings("showLCostInOp", entryValue);
                entryValue = chkShowTaxeRateInOp.Checked ? "1" : "0";
                DbModule.UpdateAppSettings("showTaxRateInOp", entryValue);
                entryValue = chkShowBhMustInOp.Checked ? "1" : "0";
                DbModule.UpdateAppSettings("showBhMustInOp", entryValue);
                entryValue = chkShowMfgInOp.Checked ? "1" : "0";
                DbModule.UpdateAppSettings("showMfgInOp", entryValue);
                entryValue = chkShowCatalogueCodeInOp.Checked ? "1" : "0";
                DbModule.UpdateAppSettings("showCatalogueCodeInOp", entryValue);
                entryValue = chkShowRackNoInOp.Checked ? "1" : "0";
                DbModule.UpdateAppSettings("showRackNoInOp", entryValue);
                // The mode is "C" when optItemCode2Product is checked and "N" otherwise, and it
                // goes through the Tag into inline SQL like the flags in cmdOk_Click.
                optItemCode2Product.Tag = optItemCode2Product.Checked ? "C" : "N";
                string SqlCommandText = "update registrytable set entryvalue='" + optItemCode2Product.Tag.ToString() + "' where fentry='productListOnCNBM';";
                cmdT.CommandText = SqlCommandText;
                // This runs after all the app settings above; if it throws, those settings stay
                // saved and only the error message is shown.
                cmdT.ExecuteNonQuery();

                // This confirmation appears only after the registrytable update has run.
                MessageBox.Show("OK");
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message.ToString());

            }

        }



    }

}
