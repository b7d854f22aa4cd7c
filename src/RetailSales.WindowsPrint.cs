/*
 * Draws a sales bill onto one print page in a single pass of winPrint_PrintPage. The handler first
 * counts the grid's filled rows. It then reads layout flags and sizes from app settings and text
 * entries from the database through cmdR, and builds its fonts. It draws top to bottom: company
 * header, caption, column headings, item rows, totals, extra charges, net total, signature line,
 * declaration and footer. One integer y cursor, g, carries the position from step to step. The
 * helpers printWinColumnHeader and printWinTotalRow each return the advanced cursor and pass back,
 * through ref arguments, column positions that later steps reuse.
 */
namespace School
{
    using System;

    public partial class RetailSales : System.Windows.Forms.Form
    {
        /// <summary>
        /// Draws one bill page from the grid g1, the form's text boxes, app settings and values
        /// looked up through cmdR. It always ends with HasMorePages set to false, so a bill prints
        /// on a single page no matter how many rows it has. Any exception, such as a missing setting
        /// or an unparsable cell, stops drawing at that point and its message is shown, so the
        /// page comes out partly drawn.
        /// </summary>
        private void winPrint_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Every local is declared and given a default up front, so any branch can read it.
            // snWidth 30, taxWidth 48, freeWidth 50 and paperWidthm 765 are only starting values:
            // they go to printWinColumnHeader by ref, and what it returns is what the rows use. Of
            // the locals, x is the horizontal drawing position and g the vertical one.
            System.Drawing.SizeF stringSize;
            int k = 0;
            int x = 0;
            int g = 0;
            int i = 0;
            int leftMarginm = 0;
            int paperWidthm = 765;
            int endOfTable = 0;
            System.Windows.Forms.DataGridViewRow r;
            string taxRate = "0";
            string mrpValue = "";
            string print1 = "";
            string print2 = "";
            string print3 = "";
            // print6 and print7 start as NA, the marker the footer tests before drawing the
            // greeting lines. Both are overwritten by database lookups before the footer reads
            // them.
            string print6 = "NA";
            string print7 = "NA";
            string qtyStr = "";
            string discount = "";
            string tax = "";
            string print25 = "";
            string print9 = "";
            string caption = "";
            string text = "";
            // Both totals grow once per drawn item row and are handed to printWinTotalRow.
            // qtyTotal sums the raw quantity cells. grossTotal sums the already formatted per-row
            // gross strings.
            float qtyTotal = 0;
            int printHeader = 0;
            int qtyWidthw = 0;
            int linesBetweenHeaderBody = 0;
            bool showTaxRate = false;
            bool showMrp = false;
            int leftMarginw = 0;
            int paperWidthw = 0;
            int rateWidthw = 0;
            int totalWidthw = 0;
            int batchWidthw = 0;
            int className = 0;
            float grossTotal = 0;
            string paperSize = "";
            string estimatecaption1 = "";
            string estimatecaption2 = "";
            string billCaption = "";
            string grossStr = "";
            bool showGrossAmountInBill = false;
            bool showCodeInBill = false;
            bool showTaxInBill = false;
            bool showDiscountInBill = false;
            bool showFreeColumn = false;
            bool showTinNo = false;
            bool showCstNo = false;
            bool showDrugLicNo = false;
            bool showTobePrepared = false;
            bool showDeclaration = false;
            string drugLicNo = "";
            string declarationLine1 = "";
            string declarationLine2 = "";
            string declarationLine3 = "";
            string declarationLine4 = "";
            string declarationLine5 = "";
            string declarationLine6 = "";
            string estimateTitile = "";
            bool showCompanyInEstimate = false;
            int totalCaptionW = 0;
            int totalValueW = 0;
            string sexAge = "0";
            bool doctorInPrint = false;
            string showTaxBillCaption = "N";
            string showPaidBalanceSale = "0";
            string printPatientDetails = "0";
            string printBatchExpiry = "0";
            string toBePrepared1 = "";
            string toBePrepared2 = "";
            int snW = 0;
            int dnW = 0;
            int fmlaW = 0;
            int batchW = 0;
            int qtyW = 0;
            int rateW = 0;
            int disW = 0;
            int tslW = 0;
            int expW = 0;
            int amW = 0;
            int tamW = 0;
            int freeW = 0;
            string expiry = "";
            string batchNo = "";
            string rateStr = "";
            int lineHeight = 0;
            int snWidth = 30;
            int taxWidth = 48;
            int freeWidth = 50;
            int topMarginw = 0;
            String appConfigValue;
            // A missing AppSettings key yields null, so the Equals and int.Parse calls below throw
            // and land in the catch before anything is drawn. A failure later in the method leaves
            // whatever was already drawn on the page.
            try
            {
                // This loop stops at RowCount - 1, so the grid's last row is never examined or
                // printed.
                for (i = 0; i < g1.RowCount - 1; i += 1)
                {
                    r = g1.Rows[i];
                    // A row counts only when both the ich and it cells are non-empty. A null Value
                    // in either cell throws here, before any drawing. The drawing loop later takes
                    // rows 0 to endOfTable - 1, so it assumes the counted rows are the leading
                    // ones. Example: rows filled, filled, blank, filled give endOfTable 3, and
                    // rows 0, 1 and 2 are drawn.
                    if (r.Cells[ich].Value.ToString().Equals("") == false && r.Cells[it].Value.ToString().Equals("") == false)
                    {
                        endOfTable += 1;
                    }
                }

                // The fonts stay null until the block after the database lookups builds them. No
                // drawing happens before that block, so an earlier failure never reaches a null
                // font.
                System.Drawing.Font companyNameFont = null;
                System.Drawing.Font printFont = null;
                System.Drawing.Font declarationFont = null;
                System.Drawing.Font secondLineFont = null;
                System.Drawing.Font thirdLineFont = null;
                System.Drawing.Font printFontRight = null;
                System.Drawing.Font captionFont = null;

                // Each flag is on only when its setting is exactly the string 1. Any other value,
                // such as true or yes, leaves it off.
                appConfigValue = System.Configuration.ConfigurationManager.AppSettings["showTaxRate"];
                showTaxRate = (appConfigValue.Equals("1"));
                appConfigValue = System.Configuration.ConfigurationManager.AppSettings["showGrossAmountInBill"];
                showGrossAmountInBill = (appConfigValue.Equals("1"));
                appConfigValue = System.Configuration.ConfigurationManager.AppSettings["showCodeInBill"];
                showCodeInBill = (appConfigValue.Equals("1"));
                appConfigValue = System.Configuration.ConfigurationManager.AppSettings["showDiscountInBill"];
                showDiscountInBill = (appConfigValue.Equals("1"));
                appConfigValue = System.Configuration.ConfigurationManager.AppSettings["showTaxSeperately"];
                // showTaxSeperately and showFreeInRetailSales are not locals of this method, so
                // the values set here stay on the form after printing.
                showTaxSeperately = (appConfigValue.Equals("1"));
                appConfigValue = System.Configuration.ConfigurationManager.AppSettings["showFreeInRetailSales"];
                showFreeInRetailSales = (appConfigValue.Equals("1"));
                appConfigValue = System.Configuration.ConfigurationManager.AppSettings["showTinNo"];
                showTinNo = (appConfigValue.Equals("1"));
                appConfigValue = System.Configuration.ConfigurationManager.AppSettings["showCstNo"];
                showCstNo = (appConfigValue.Equals("1"));
                appConfigValue = System.Configuration.ConfigurationManager.AppSettings["showTobePrepared"];
                showTobePrepared = (appConfigValue.Equals("1"));
                appConfigValue = System.Configuration.ConfigurationManager.AppSettings["showDeclaration"];
                showDeclaration = (appConfigValue.Equals("1"));
                appConfigValue = System.Configuration.ConfigurationManager.AppSettings["showCompanyInEstimate"];
                showCompanyInEstimate = (appConfigValue.Equals("1"));
                // This value is kept as a raw string and compared with 1 only after the net total
                // is drawn. If the key is missing, the failure happens at that later comparison,
                // leaving a partly drawn page.
                showPaidBalanceSale = System.Configuration.ConfigurationManager.AppSettings["showPaidBalanceSale"];

                // cmdR is set up once for all lookups. Each later read only reassigns parameter 0
                // and calls ExecuteScalar, so each call returns the entry for the key assigned
                // just before it. If a key has no row, ExecuteScalar returns null and the ToString
                // call throws into the catch.
                cmdR.CommandText = "select_entryValue";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFEntry", System.Data.SqlDbType.VarChar);

                // The drug licence is read only for a medical store. Otherwise drugLicNo stays
                // empty and showDrugLicNo stays false, so the Drug Lic# header line cannot appear.
                if (medicalStore)
                {
                    appConfigValue = System.Configuration.ConfigurationManager.AppSettings["showDrugLicNo"];
                    showDrugLicNo = (appConfigValue.Equals("1"));
                    cmdR.Parameters[0].Value = "drugLicNo";
                    drugLicNo = cmdR.ExecuteScalar().ToString();
                }

                // Only printHeader 1 turns on the company header. linesBetweenHeaderBody adds 10
                // units of gap per unit; zero or a negative value adds none.
                linesBetweenHeaderBody = int.Parse(System.Configuration.ConfigurationManager.AppSettings["linesBetweenHeaderBody"]);
                printHeader = int.Parse(System.Configuration.ConfigurationManager.AppSettings["printHeader"]);

                // These margins and widths feed every position on the page. leftMarginw and
                // paperWidthw keep their values throughout. The other widths go to the helpers by
                // ref and may come back changed.
                leftMarginw = int.Parse(System.Configuration.ConfigurationManager.AppSettings["leftMarginw"]);
                topMarginw = int.Parse(System.Configuration.ConfigurationManager.AppSettings["topMarginw"]);
                paperSize = System.Configuration.ConfigurationManager.AppSettings["paperSize"];
                paperWidthw = int.Parse(System.Configuration.ConfigurationManager.AppSettings["paperWidthw"]);
                rateWidthw = int.Parse(System.Configuration.ConfigurationManager.AppSettings["rateWidthw"]);
                totalWidthw = int.Parse(System.Configuration.ConfigurationManager.AppSettings["totalWidthw"]);
                qtyWidthw = int.Parse(System.Configuration.ConfigurationManager.AppSettings["qtyWidthw"]);
                // className holds the codeWidthw setting and goes to printWinColumnHeader by ref.
                className = int.Parse(System.Configuration.ConfigurationManager.AppSettings["codeWidthw"]);
                batchWidthw = int.Parse(System.Configuration.ConfigurationManager.AppSettings["batchWidthw"]);

                showTaxBillCaption = System.Configuration.ConfigurationManager.AppSettings["showTaxBillCaption"];
                // billCaption first holds only the key to look up, chosen by whether the form's
                // Tag contains Ws. The lookup a few lines down replaces it with the caption text,
                // so that lookup must come after this line.
                billCaption = this.Tag.ToString().Contains("Ws") ? "wSaleBillCaption" : "retailBillCaption";

                cmdR.Parameters[0].Value = "rSales4Title";
                cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "estimateName";
                // estimateTitile is the caption drawn in place of the bill caption when
                // salePageType is 1.
                estimateTitile = cmdR.ExecuteScalar().ToString();
                // The declaration lines come from one of three key sets: wholesale (W suffix),
                // medical store (M suffix), or plain. Wholesale takes precedence over
                // medicalStore.
                if (this.Tag.ToString().Contains("Ws"))
                {
                    cmdR.Parameters[0].Value = "declarationLine1W";
                    declarationLine1 = cmdR.ExecuteScalar().ToString();
                    cmdR.Parameters[0].Value = "declarationLine2W";
                    declarationLine2 = cmdR.ExecuteScalar().ToString();
                    cmdR.Parameters[0].Value = "declarationLine3W";
                    declarationLine3 = cmdR.ExecuteScalar().ToString();
                    cmdR.Parameters[0].Value = "declarationLine4W";
                    declarationLine4 = cmdR.ExecuteScalar().ToString();
                    cmdR.Parameters[0].Value = "declarationLine5W";
                    declarationLine5 = cmdR.ExecuteScalar().ToString();
                    cmdR.Parameters[0].Value = "declarationLine6W";
                    declarationLine6 = cmdR.ExecuteScalar().ToString();

                    // The two to-be-prepared lines are read only on the Ws path. Elsewhere they
                    // stay empty, and the declaration block also draws them only when the Tag
                    // contains Ws.
                    cmdR.Parameters[0].Value = "toBePrepared1";
                    toBePrepared1 = cmdR.ExecuteScalar().ToString();
                    cmdR.Parameters[0].Value = "toBePrepared2";
                    toBePrepared2 = cmdR.ExecuteScalar().ToString();
                }
                else if (medicalStore)
                {
                    cmdR.Parameters[0].Value = "declarationLine1M";
                    declarationLine1 = cmdR.ExecuteScalar().ToString();
                    cmdR.Parameters[0].Value = "declarationLine2M";
                    declarationLine2 = cmdR.ExecuteScalar().ToString();
                    cmdR.Parameters[0].Value = "declarationLine3M";
                    declarationLine3 = cmdR.ExecuteScalar().ToString();
                    cmdR.Parameters[0].Value = "declarationLine4M";
                    declarationLine4 = cmdR.ExecuteScalar().ToString();
                    cmdR.Parameters[0].Value = "declarationLine5M";
                    declarationLine5 = cmdR.ExecuteScalar().ToString();
                    cmdR.Parameters[0].Value = "declarationLine6M";
                    declarationLine6 = cmdR.ExecuteScalar().ToString();
                }
                else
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
                // These two caption lines are drawn above the bill caption only when
                // showTaxBillCaption is 1 and salePageType is not 1.
                cmdR.Parameters[0].Value = "taxBillCaption1";
                estimatecaption1 = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "taxBillCaption2";
                estimatecaption2 = cmdR.ExecuteScalar().ToString();

                // This resolves the key chosen from the Tag into the actual caption text.
                cmdR.Parameters[0].Value = billCaption;
                billCaption = cmdR.ExecuteScalar().ToString();

                // sexAge goes on to printWinColumnHeader as the raw string, while doctorInPrint
                // becomes true only for the value 1.
                cmdR.Parameters[0].Value = "showSexAgeInSales";
                sexAge = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "showDoctorInPrint";
                doctorInPrint = (cmdR.ExecuteScalar().ToString().Equals("1"));
                cmdR.Parameters[0].Value = "school";
                cmdR.ExecuteScalar().ToString().Equals("1");
                // Both values stay strings. printBatchExpiry set to 1, together with medicalStore,
                // adds the batch and expiry columns on the 7Inch and Others layouts.
                cmdR.Parameters[0].Value = "showPatientDetails";
                printPatientDetails = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "showBatchExpiry";
                printBatchExpiry = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "showMedicalDeclaration";
                cmdR.ExecuteScalar().ToString();

                // Font names come from the database, but only the caption size does too; the
                // company, content, second-line, third-line and declaration sizes come from app
                // settings. A font size that does not parse throws into the catch.
                cmdR.Parameters[0].Value = "companyFontName";
                string companyFontName = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "captionFontName";
                string captionFontName = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "contentFontName";
                string contentFontName = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "captionFontSize";
                string captionFontSize = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "wintContentBold";
                bool wintContentBold = (cmdR.ExecuteScalar().ToString().Equals("1"));
                // printFontRight is the bold caption-family font used for titles and the footer
                // greetings. captionFont uses the content family at a fixed 10 points for the TIN
                // and CST row, the zero line and the signature text.
                printFontRight = new System.Drawing.Font(captionFontName, int.Parse(captionFontSize), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
                captionFont = new System.Drawing.Font(contentFontName, 10, System.Drawing.GraphicsUnit.Point);
                companyNameFont = new System.Drawing.Font(companyFontName, int.Parse(System.Configuration.ConfigurationManager.AppSettings["companyFontSize"]), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
                // printFont, used for item rows and most body text, is bold only when the database
                // entry wintContentBold is 1.
                printFont = new System.Drawing.Font(contentFontName, int.Parse(System.Configuration.ConfigurationManager.AppSettings["contentFontSize"]), (wintContentBold ? System.Drawing.FontStyle.Bold : System.Drawing.FontStyle.Regular), System.Drawing.GraphicsUnit.Point);
                secondLineFont = new System.Drawing.Font(contentFontName, int.Parse(System.Configuration.ConfigurationManager.AppSettings["secondLineFontSizeSale"]), System.Drawing.GraphicsUnit.Point);
                thirdLineFont = new System.Drawing.Font(contentFontName, int.Parse(System.Configuration.ConfigurationManager.AppSettings["thirdLineFontSizeSale"]), System.Drawing.GraphicsUnit.Point);
                declarationFont = new System.Drawing.Font(contentFontName, int.Parse(System.Configuration.ConfigurationManager.AppSettings["declarationFontSizeSale"]), System.Drawing.GraphicsUnit.Point);

                // Without the header, print1, print2, print3 and print25 stay empty. They are
                // drawn only inside the printHeader 1 block, so they are never printed empty.
                if (printHeader == 1)
                {
                    print1 = DbModule.companyName;
                    print2 = DbModule.secondLine;
                    print3 = DbModule.thirdLine;
                    print25 = DbModule.zeroLine;
                }

                // print9 is the usar field of the logged-in user's row and appears after Clerk: in
                // the footer.
                print6 = DbModule.getSingleFieldT("miselanias", "entryValue", "entries='greetings'");
                print7 = DbModule.getSingleFieldT("miselanias", "entryValue", "entries='newArrival'");
                print9 = DbModule.getSingleFieldT("users", "usar", "userId=" + DbModule.loginUserId);

                // leftMarginm starts equal to leftMarginw, and drawing starts at the top-left
                // margin. leftMarginm is passed by ref to printWinColumnHeader, so centring after
                // that call uses the value the helper returns.
                leftMarginm = leftMarginw;
                x = leftMarginm;
                g = topMarginw;

                if (printHeader == 1)
                {
                    // The TIN and CST row needs the header on, showTinNo on and salePageType other
                    // than 1. It is drawn at the top margin without moving g.
                    if (showTinNo && salePageType != 1)
                    {
                        // The CST number is fetched before the TIN is drawn, but it is drawn only
                        // when showCstNo is on.
                        text = DbModule.getSingleFieldT("companytable", "entryValue", "fentry='cstNo'");
                        e.Graphics.DrawString("TIN: " + DbModule.getSingleFieldT("companytable", "entryValue", "fentry='gstTinNo'"), captionFont, System.Drawing.Brushes.Black, x, g);
                        if (showCstNo)
                        {
                            // The CST text starts at half the paper width, plus the offset rjjw
                            // returns for the text within that half, plus 5. Example: paperWidthw
                            // 600 starts the CST at 300 plus that offset plus 5. The left margin
                            // is not added here.
                            x = paperWidthw / 2;
                            x = x + CModule.rjjw(text, paperWidthw / 2, captionFont, e.Graphics);
                            e.Graphics.DrawString("CST:" + text, captionFont, System.Drawing.Brushes.Black, x + 5, g);
                        }
                    }
                    // The company block is drawn for non-estimate page types, or on estimates when
                    // showCompanyInEstimate is on.
                    if (salePageType != 1 || showCompanyInEstimate)
                    {
                        // The 40-unit drop below the TIN row is applied even when the TIN row was
                        // not drawn.
                        g += 40;
                        if (print25.Equals("NA") == false)
                        {
                            stringSize = e.Graphics.MeasureString(print25, captionFont);
                            // The centring formula places text midway between leftMarginm and
                            // leftMarginw + paperWidthw. Example: margins 20, paperWidthw 500 and
                            // text width 100 give 20 + (20 + 500 - 20 - 100) / 2 = 220, so the
                            // text spans 220 to 320 inside 20 to 520.
                            e.Graphics.DrawString(print25, captionFont, System.Drawing.Brushes.Black, leftMarginm + (leftMarginw + paperWidthw - leftMarginm - stringSize.Width) / 2f, g);
                            g += 17;
                        }
                        // The company name's measured height, truncated to an int, plus 3 sets the
                        // drop to the second line.
                        stringSize = e.Graphics.MeasureString(print1, companyNameFont);
                        lineHeight = (int)stringSize.Height;
                        e.Graphics.DrawString(print1, companyNameFont, System.Drawing.Brushes.Black, leftMarginm + (leftMarginw + paperWidthw - leftMarginm - stringSize.Width) / 2f, g);
                        g = g + lineHeight + 3;
                        // g is not advanced after the second line. The third-line block below adds
                        // its own height before drawing.
                        stringSize = e.Graphics.MeasureString(print2, secondLineFont);
                        e.Graphics.DrawString(print2, secondLineFont, System.Drawing.Brushes.Black, leftMarginm + (leftMarginw + paperWidthw - leftMarginm - stringSize.Width) / 2f, g);
                        // Example of the third line's spacing: with lineHeight 18, g rises by 21
                        // before the draw and by 18 - 20 + 3 = 1 after it. With lineHeight 30, g
                        // rises by 33 and then 13.
                        if (print3.Equals("NA") == false)
                        {
                            stringSize = e.Graphics.MeasureString(print3, thirdLineFont);
                            lineHeight = (int)stringSize.Height;
                            g = g + lineHeight + 3;
                            e.Graphics.DrawString(print3, thirdLineFont, System.Drawing.Brushes.Black, leftMarginm + (leftMarginw + paperWidthw - leftMarginm - stringSize.Width) / 2f, g);
                            g = g + (lineHeight - 20) + 3;
                        }
                        // Only one bracketed line can appear. A dealsIn value other than NA takes
                        // precedence over the drug licence line.
                        if (DbModule.dealsIn.Equals("NA") == false)
                        {
                            g += 20;
                            text = "[" + DbModule.dealsIn + "]";
                            stringSize = e.Graphics.MeasureString(text, printFont);
                            e.Graphics.DrawString(text, printFont, System.Drawing.Brushes.Black, leftMarginm + (leftMarginw + paperWidthw - leftMarginm - stringSize.Width) / 2f, g);
                        }
                        else if (showDrugLicNo)
                        {
                            g += 20;
                            text = "[Drug Lic#:" + drugLicNo + "]";
                            stringSize = e.Graphics.MeasureString(text, printFont);
                            e.Graphics.DrawString(text, printFont, System.Drawing.Brushes.Black, leftMarginm + (leftMarginw + paperWidthw - leftMarginm - stringSize.Width) / 2f, g);
                        }
                    }
                }

                // Example: linesBetweenHeaderBody 3 moves g down 30 units before the caption.
                for (i = 1; i <= linesBetweenHeaderBody; i++)
                {
                    g += 10;
                }

                // A salePageType of 1 prints estimateTitile alone. Any other value prints the
                // optional pair of tax captions and then the bill caption, each 20 units below the
                // previous one.
                if (salePageType != 1)
                {
                    if (showTaxBillCaption.Equals("1"))
                    {
                        g += 20;
                        caption = estimatecaption1;
                        stringSize = e.Graphics.MeasureString(caption, printFontRight);
                        e.Graphics.DrawString(caption, printFontRight, System.Drawing.Brushes.Black, leftMarginm + (leftMarginw + paperWidthw - leftMarginm - stringSize.Width) / 2f, g);
                        g += 20;
                        caption = estimatecaption2;
                        stringSize = e.Graphics.MeasureString(caption, printFontRight);
                        e.Graphics.DrawString(caption, printFontRight, System.Drawing.Brushes.Black, leftMarginm + (leftMarginw + paperWidthw - leftMarginm - stringSize.Width) / 2f, g);
                    }
                    g += 20;
                    caption = billCaption;
                    stringSize = e.Graphics.MeasureString(caption, printFontRight);
                    e.Graphics.DrawString(caption, printFontRight, System.Drawing.Brushes.Black, leftMarginm + (leftMarginw + paperWidthw - leftMarginm - stringSize.Width) / 2f, g);
                }
                else
                {
                    g += 20;
                    caption = estimateTitile;
                    stringSize = e.Graphics.MeasureString(caption, printFontRight);
                    e.Graphics.DrawString(caption, printFontRight, System.Drawing.Brushes.Black, leftMarginm + (leftMarginw + paperWidthw - leftMarginm - stringSize.Width) / 2f, g);
                }

                // The helper returns the next y position. Through its ref arguments it also
                // returns the start positions and widths that the row loop below uses to place
                // each column.
                g = printWinColumnHeader(e, g, paperWidthw, captionFont, printFont, sexAge, doctorInPrint, showMrp, showCodeInBill, showGrossAmountInBill, showDiscountInBill, showTaxInBill, showFreeColumn, ref freeWidth, leftMarginw,
                                         ref snWidth, endOfTable, paperSize, ref className, showTaxRate, ref taxWidth, ref rateWidthw, ref qtyWidthw, ref batchWidthw, ref totalWidthw, ref leftMarginm, ref paperWidthm, ref snW, ref dnW, ref fmlaW,
                                         ref batchW, ref qtyW, ref rateW, ref disW, ref tslW, ref expW, ref amW, ref tamW, ref freeW, printPatientDetails, printBatchExpiry);

                // A red rule is drawn across the full paper width under the column headings, then
                // g drops 10 units before the first item row.
                g += 20;
                e.Graphics.DrawLine(System.Drawing.Pens.Red, new System.Drawing.Point(leftMarginm, g), new System.Drawing.Point(leftMarginw + paperWidthw, g));
                g += 5;
                g += 5;

                // Only the first endOfTable grid rows are drawn, each in one fixed 20-unit line,
                // with no page break however many rows there are.
                for (i = 0; i < endOfTable; i += 1)
                {
                    r = g1.Rows[i];
                    // Batch and expiry default to a single space. Example: a batch cell of NA
                    // gives an empty batch and a blank expiry. A real batch number also pulls in
                    // the ey cell as the expiry.
                    expiry = " ";
                    batchNo = " ";
                    if (r.Cells[bh].Value.ToString() != "")
                    {
                        if (r.Cells[bh].Value.ToString() != "" && r.Cells[bh].Value.ToString() != "NA")
                        {
                            expiry = r.Cells[ey].Value.ToString();
                        }
                        batchNo = r.Cells[bh].Value.ToString() == "NA" ? "" : r.Cells[bh].Value.ToString();
                    }

                    // The quantity text is cut to qtyWidthw characters. Example: qtyWidthw 4 turns
                    // 12.500 into 12.5.
                    qtyStr = r.Cells[qy].Value.ToString();
                    qtyStr = qtyStr.Length > qtyWidthw ? qtyStr.Substring(0, qtyWidthw) : qtyStr;

                    // Gross is computed from the formatted rate, not the raw cell. Example: if
                    // fmtStr gives two decimals, a rate of 10.456 becomes 10.46, and a quantity of
                    // 3 gives 31.38.
                    rateStr = string.Format(fmtStr, float.Parse(r.Cells[rt].Value.ToString()));
                    grossStr = string.Format(fmtStr, float.Parse(r.Cells[qy].Value.ToString()) * float.Parse(rateStr));
                    // Blank tax-rate, discount, tax and MRP cells become 0 and then 0.00. The qy
                    // and rt cells have no such guard, so a blank or non-numeric value there
                    // throws and stops the page.
                    taxRate = r.Cells[txh].Value.ToString().Equals("") ? "0" : r.Cells[txh].Value.ToString();
                    taxRate = string.Format("{0:0.00}", float.Parse(taxRate));
                    discount = r.Cells[dc].Value.ToString().Equals("") ? "0" : r.Cells[dc].Value.ToString();
                    discount = string.Format("{0:0.00}", float.Parse(discount));
                    tax = r.Cells[tx].Value.ToString().Equals("") ? "0" : r.Cells[tx].Value.ToString();
                    tax = string.Format("{0:0.00}", float.Parse(tax));
                    mrpValue = r.Cells[mp].Value.ToString().Equals("") ? "0" : r.Cells[mp].Value.ToString();
                    mrpValue = string.Format(fmtStr, float.Parse(mrpValue));
                    // The totals grow on every drawn row, whichever paper layout draws it.
                    qtyTotal += float.Parse(r.Cells[qy].Value.ToString());
                    grossTotal += float.Parse(grossStr);

                    // The layout is picked by an exact, case-sensitive match of paperSize against
                    // 3Inch, 4Inch, 7Inch or Others. Any other value draws no item rows and does
                    // not advance g, but totals and the footer still print.
                    if (paperSize.Equals("3Inch"))
                    {
                        // The serial number is i + 1, placed by the offset accw returns within
                        // snWidth from the left margin.
                        x = leftMarginm;
                        text = (i + 1).ToString();
                        x = x + CModule.accw(text, snWidth, printFont, e.Graphics);
                        e.Graphics.DrawString(text, printFont, System.Drawing.Brushes.Black, x, g);
                        // Positions are used by order, not by their names. In this layout,
                        // paperWidthm starts the item text, snW the tax rate, dnW the rate, fmlaW
                        // the quantity and batchW the amount.
                        x = paperWidthm;
                        e.Graphics.DrawString(r.Cells[it].Value.ToString(), printFont, System.Drawing.Brushes.Black, x + 5, g);
                        if (showTaxRate)
                        {
                            text = string.Format("{0:0.00}", float.Parse(taxRate == "" ? "0" : taxRate));
                            x = snW;
                            x = x + CModule.rjjw(text, taxWidth, printFont, e.Graphics);
                            e.Graphics.DrawString(text, printFont, System.Drawing.Brushes.Black, x, g);
                        }
                        // The rate and amount columns print only when btnBundleSearch.Tag is "1".
                        // The row advance below does not depend on the Tag.
                        if (btnBundleSearch.Tag.ToString().Equals("1"))
                        {
                            x = dnW;
                            x = x + CModule.rjjw(rateStr, rateWidthw, printFont, e.Graphics);
                            e.Graphics.DrawString(rateStr, printFont, System.Drawing.Brushes.Black, x, g);
                        }
                        x = fmlaW;
                        // Spaces are removed from the quantity on the two narrow layouts only.
                        e.Graphics.DrawString(qtyStr.Replace(" ", ""), printFont, System.Drawing.Brushes.Black, x + 5, g);
                        if (btnBundleSearch.Tag.ToString().Equals("1"))
                        {
                            text = r.Cells[am].Value.ToString();
                            x = batchW;
                            x = x + CModule.rjjw(text, totalWidthw, printFont, e.Graphics);
                            e.Graphics.DrawString(text, printFont, System.Drawing.Brushes.Black, x, g);
                        }
                        g += 20;
                    }
                    else if (paperSize.Equals("4Inch"))
                    {
                        // This layout matches 3Inch, except that the amount moves to qtyW and
                        // batchW is left for the MRP column.
                        x = leftMarginm;
                        text = (i + 1).ToString();
                        x = x + CModule.accw(text, snWidth, printFont, e.Graphics);
                        e.Graphics.DrawString(text, printFont, System.Drawing.Brushes.Black, x, g);
                        x = paperWidthm;
                        e.Graphics.DrawString(r.Cells[it].Value.ToString(), printFont, System.Drawing.Brushes.Black, x + 5, g);
                        if (showTaxRate)
                        {
                            text = string.Format("{0:0.00}", float.Parse(taxRate == "" ? "0" : taxRate));
                            x = snW;
                            x = x + CModule.rjjw(text, taxWidth, printFont, e.Graphics);
                            e.Graphics.DrawString(text, printFont, System.Drawing.Brushes.Black, x, g);
                        }
                        if (btnBundleSearch.Tag.ToString().Equals("1"))
                        {
                            x = dnW;
                            x = x + CModule.rjjw(rateStr, rateWidthw, printFont, e.Graphics);
                            e.Graphics.DrawString(rateStr, printFont, System.Drawing.Brushes.Black, x, g);
                        }
                        x = fmlaW;
                        e.Graphics.DrawString(qtyStr.Replace(" ", ""), printFont, System.Drawing.Brushes.Black, x + 5, g);
                        if (showMrp)
                        {
                            x = batchW;
                            x = x + CModule.rjjw(mrpValue, rateWidthw, printFont, e.Graphics);
                            e.Graphics.DrawString(mrpValue, printFont, System.Drawing.Brushes.Black, x, g);
                        }
                        if (btnBundleSearch.Tag.ToString().Equals("1"))
                        {
                            text = r.Cells[am].Value.ToString();
                            x = qtyW;
                            x = x + CModule.rjjw(text, totalWidthw, printFont, e.Graphics);
                            e.Graphics.DrawString(text, printFont, System.Drawing.Brushes.Black, x, g);
                        }
                        g += 20;
                    }
                    else if (paperSize.Equals("7Inch"))
                    {
                        // In this layout, paperWidthm holds the optional code, snW the item, dnW
                        // the tax rate, fmlaW the rate, batchW the quantity and qtyW the gross.
                        // rateW holds discount, disW tax, tslW MRP, expW batch, amW expiry and
                        // tamW the amount.
                        x = leftMarginm;
                        text = (i + 1).ToString();
                        x = x + CModule.accw(text, snWidth, printFont, e.Graphics);
                        e.Graphics.DrawString(text, printFont, System.Drawing.Brushes.Black, x, g);
                        if (showCodeInBill)
                        {
                            x = paperWidthm;
                            e.Graphics.DrawString(r.Cells[ic].Value.ToString(), printFont, System.Drawing.Brushes.Black, x + 5, g);
                        }
                        x = snW;
                        e.Graphics.DrawString(r.Cells[it].Value.ToString(), printFont, System.Drawing.Brushes.Black, x + 5, g);
                        if (showTaxRate)
                        {
                            text = string.Format("{0:0.00}", float.Parse(taxRate == "" ? "0" : taxRate));
                            x = dnW;
                            x = x + CModule.rjjw(text, taxWidth, printFont, e.Graphics);
                            e.Graphics.DrawString(text, printFont, System.Drawing.Brushes.Black, x, g);
                        }
                        if (btnBundleSearch.Tag.ToString().Equals("1"))
                        {
                            x = fmlaW;
                            x = x + CModule.rjjw(rateStr, rateWidthw, printFont, e.Graphics);
                            e.Graphics.DrawString(rateStr, printFont, System.Drawing.Brushes.Black, x, g);
                        }
                        x = batchW;
                        e.Graphics.DrawString(qtyStr, printFont, System.Drawing.Brushes.Black, x + 5, g);
                        if (showGrossAmountInBill)
                        {
                            x = qtyW;
                            x = x + CModule.rjjw(grossStr, totalWidthw, printFont, e.Graphics);
                            e.Graphics.DrawString(grossStr, printFont, System.Drawing.Brushes.Black, x, g);
                        }
                        if (showDiscountInBill)
                        {
                            x = rateW;
                            x = x + CModule.rjjw(discount, rateWidthw, printFont, e.Graphics);
                            e.Graphics.DrawString(discount, printFont, System.Drawing.Brushes.Black, x, g);
                        }
                        if (showTaxInBill)
                        {
                            x = disW;
                            x = x + CModule.rjjw(tax, rateWidthw, printFont, e.Graphics);
                            e.Graphics.DrawString(tax, printFont, System.Drawing.Brushes.Black, x, g);
                        }
                        if (showMrp)
                        {
                            x = tslW;
                            x = x + CModule.rjjw(mrpValue, rateWidthw, printFont, e.Graphics);
                            e.Graphics.DrawString(mrpValue, printFont, System.Drawing.Brushes.Black, x, g);
                        }
                        // The batch and expiry columns need both a medical store and
                        // printBatchExpiry set to 1.
                        if (medicalStore && printBatchExpiry.Equals("1"))
                        {
                            x = expW;
                            e.Graphics.DrawString(batchNo, printFont, System.Drawing.Brushes.Black, x + 5, g);
                            x = amW;
                            x = x + CModule.accw(expiry, taxWidth, printFont, e.Graphics);
                            e.Graphics.DrawString(expiry, printFont, System.Drawing.Brushes.Black, x, g);
                        }
                        if (btnBundleSearch.Tag.ToString().Equals("1"))
                        {
                            text = r.Cells[am].Value.ToString();
                            x = tamW;
                            x = x + CModule.rjjw(text, totalWidthw, printFont, e.Graphics);
                            e.Graphics.DrawString(text, printFont, System.Drawing.Brushes.Black, x, g);
                        }
                        g += 20;
                    }
                    else if (paperSize.Equals("Others"))
                    {
                        // This layout follows 7Inch, except that the tax rate and quantity are
                        // placed by accw offsets and an optional free column is drawn at freeW
                        // within freeWidth.
                        x = leftMarginm;
                        text = (i + 1).ToString();
                        x = x + CModule.accw(text, snWidth, printFont, e.Graphics);
                        e.Graphics.DrawString(text, printFont, System.Drawing.Brushes.Black, x, g);
                        if (showCodeInBill)
                        {
                            x = paperWidthm;
                            e.Graphics.DrawString(r.Cells[ic].Value.ToString(), printFont, System.Drawing.Brushes.Black, x + 5, g);
                        }
                        x = snW;
                        e.Graphics.DrawString(r.Cells[it].Value.ToString(), printFont, System.Drawing.Brushes.Black, x + 5, g);
                        if (showTaxRate)
                        {
                            text = string.Format("{0:0.00}", float.Parse(taxRate == "" ? "0" : taxRate));
                            x = dnW;
                            x = x + CModule.accw(text, taxWidth, printFont, e.Graphics);
                            e.Graphics.DrawString(text, printFont, System.Drawing.Brushes.Black, x, g);
                        }
                        if (btnBundleSearch.Tag.ToString().Equals("1"))
                        {
                            x = fmlaW;
                            x = x + CModule.rjjw(rateStr, rateWidthw, printFont, e.Graphics);
                            e.Graphics.DrawString(rateStr, printFont, System.Drawing.Brushes.Black, x, g);
                        }
                        x = batchW;
                        x = x + CModule.accw(qtyStr, rateWidthw, printFont, e.Graphics);
                        e.Graphics.DrawString(qtyStr, printFont, System.Drawing.Brushes.Black, x, g);
                        if (showGrossAmountInBill)
                        {
                            x = qtyW;
                            x = x + CModule.rjjw(grossStr, totalWidthw, printFont, e.Graphics);
                            e.Graphics.DrawString(grossStr, printFont, System.Drawing.Brushes.Black, x, g);
                        }
                        if (showDiscountInBill)
                        {
                            x = rateW;
                            x = x + CModule.rjjw(discount, rateWidthw, printFont, e.Graphics);
                            e.Graphics.DrawString(discount, printFont, System.Drawing.Brushes.Black, x, g);
                        }
                        if (showTaxInBill)
                        {
                            x = disW;
                            x = x + CModule.rjjw(tax, rateWidthw, printFont, e.Graphics);
                            e.Graphics.DrawString(tax, printFont, System.Drawing.Brushes.Black, x, g);
                        }
                        if (showMrp)
                        {
                            x = tslW;
                            x = x + CModule.rjjw(mrpValue, rateWidthw, printFont, e.Graphics);
                            e.Graphics.DrawString(mrpValue, printFont, System.Drawing.Brushes.Black, x, g);
                        }
                        if (medicalStore && printBatchExpiry.Equals("1"))
                        {
                            x = expW;
                            e.Graphics.DrawString(batchNo, printFont, System.Drawing.Brushes.Black, x + 5, g);
                            x = amW;
                            x = x + CModule.accw(expiry, taxWidth, printFont, e.Graphics);
                            e.Graphics.DrawString(expiry, printFont, System.Drawing.Brushes.Black, x, g);
                        }
                        if (btnBundleSearch.Tag.ToString().Equals("1"))
                        {
                            text = r.Cells[am].Value.ToString();
                            x = tamW;
                            x = x + CModule.rjjw(text, totalWidthw, printFont, e.Graphics);
                            e.Graphics.DrawString(text, printFont, System.Drawing.Brushes.Black, x, g);
                        }
                        if (showFreeColumn)
                        {
                            text = r.Cells[fr].Value.ToString();
                            x = freeW;
                            x = x + CModule.rjjw(text, freeWidth, printFont, e.Graphics);
                            e.Graphics.DrawString(text, printFont, System.Drawing.Brushes.Black, x, g);
                        }
                        // On every paper size the row advance does not depend on the Tag.
                        g += 20;
                    }
                }

                // Short bills are padded to the height of five rows. Example: endOfTable 2 adds 3
                // × 20 = 60 units. At five or more rows nothing is added.
                for (i = endOfTable; i < 5; i += 1)
                {
                    g += 20;
                }

                // The helper receives the summed quantity and gross. It returns the next y
                // position, and sets totalCaptionW and totalValueW by ref, which the extra-charge
                // lines below reuse as their label and value positions.
                g = printWinTotalRow("Grand Total", e, g, paperWidthw, captionFont, printFont, sexAge, doctorInPrint, qtyTotal, showGrossAmountInBill, grossTotal, showDiscountInBill, showTaxInBill, showFreeColumn, freeWidth, leftMarginw, snWidth,
                                     endOfTable, paperSize, className, showTaxRate, taxWidth, rateWidthw, qtyWidthw, batchWidthw, totalWidthw, ref totalCaptionW, leftMarginm, paperWidthm, snW, dnW, fmlaW, batchW, qtyW, rateW, disW, tslW, expW, amW, tamW, freeW,
                                     ref totalValueW);
                x = leftMarginm;
                // The rule goes under the totals row.
                e.Graphics.DrawLine(System.Drawing.Pens.Red, new System.Drawing.Point(x, g), new System.Drawing.Point(leftMarginw + paperWidthw, g));
                // The 25-unit gap leaves room between the rule and the first extra-charge line.
                g += 25;

                // Each extra charge prints only when its box parses to a value above zero. An
                // empty or non-numeric box throws and stops the page here.
                if (float.Parse(txtAst.Text) > 0)
                {
                    g += 20;
                    x = totalCaptionW;
                    e.Graphics.DrawString(astName, printFont, System.Drawing.Brushes.Black, x + 5, g);
                    x = totalValueW;
                    text = txtAst.Text;
                    x = x + CModule.rjjw(text, rateWidthw, printFont, e.Graphics);
                    e.Graphics.DrawString(text, printFont, System.Drawing.Brushes.Black, x, g);
                }

                if (float.Parse(txtExpense.Text) > 0)
                {
                    g += 20;
                    x = totalCaptionW;
                    e.Graphics.DrawString("Loading Charges", printFont, System.Drawing.Brushes.Black, x + 5, g);
                    x = totalValueW;
                    text = txtExpense.Text;
                    x = x + CModule.rjjw(text, rateWidthw, printFont, e.Graphics);
                    e.Graphics.DrawString(text, printFont, System.Drawing.Brushes.Black, x, g);
                }

                // When btnBundleSearch.Tag is 0, the rate and amount columns were not printed, so
                // the discount goes on one combined line that quotes the am column header of g2 as
                // the grand total. Any other Tag gets a label and value pair instead.
                if (btnBundleSearch.Tag.ToString().Equals("0") && float.Parse(txtLessRs.Text) > 0)
                {
                    text = "Grand Total:" + DbModule.gCurrency + " " + g2.Columns[am].HeaderText + "         Less Cash Discount:" + DbModule.gCurrency + " " + txtLessRs.Text;
                    g += 20;
                    x = totalCaptionW;
                    e.Graphics.DrawString(text, printFont, System.Drawing.Brushes.Black, x + 5, g);
                }
                else if (float.Parse(txtLessRs.Text) > 0)
                {
                    g += 20;
                    x = totalCaptionW;
                    e.Graphics.DrawString("Less Cash Discount", printFont, System.Drawing.Brushes.Black, x + 5, g);
                    x = totalValueW;
                    text = txtLessRs.Text;
                    x = x + CModule.rjjw(text, rateWidthw, printFont, e.Graphics);
                    e.Graphics.DrawString(text, printFont, System.Drawing.Brushes.Black, x, g);
                }

                // The narrow layouts get a short net total without currency, and a plain signature
                // label. The wide layouts add the currency and a trailing /-, and their signature
                // label depends on medicalStore.
                if (paperSize.Equals("3Inch") || paperSize.Equals("4Inch"))
                {
                    caption = "NET TOTAL:" + lblGrandTotal.Text;
                    text = "Authorised Signatory     ";
                }
                else
                {
                    caption = "NET TOTAL: " + DbModule.gCurrency + " " + lblGrandTotal.Text + "/-";
                    if (medicalStore == false)
                    {
                        text = "Authorised Signatory [with Status & Seal]     ";
                    }
                    else
                    {
                        text = "Name & Signature of Pharmacist     ";
                    }
                }

                // The net total is centred in the company-name font. Its measured height also
                // drives the gap before the optional paid and balance line.
                g += 30;
                stringSize = e.Graphics.MeasureString(caption, companyNameFont);
                lineHeight = (int)stringSize.Height;
                e.Graphics.DrawString(caption, companyNameFont, System.Drawing.Brushes.Black, leftMarginm + (leftMarginw + paperWidthw - leftMarginm - stringSize.Width) / 2f, g);
                // With the paid and balance line on, g moves down by the net total's height plus
                // 4. Example: a height of 24 gives 28.
                if (showPaidBalanceSale.Equals("1"))
                {
                    lineHeight = (int)stringSize.Height;
                    g = g + lineHeight + 4;
                    caption = "Paid: " + txtCurrency.Text + "    Balance: " + txtBalance.Text;
                    stringSize = e.Graphics.MeasureString(caption, printFont);
                    e.Graphics.DrawString(caption, printFont, System.Drawing.Brushes.Black, leftMarginm + (leftMarginw + paperWidthw - leftMarginm - stringSize.Width) / 2f, g);
                }

                // The signature text is placed 50 units lower, at the offset rjjw returns for it
                // within the full paper width, and is followed by a red rule 23 units below.
                g += 50;
                x = leftMarginm;
                x = x + CModule.rjjw(text, paperWidthw, captionFont, e.Graphics);
                e.Graphics.DrawString(text, captionFont, System.Drawing.Brushes.Black, x, g);
                g += 20;
                g += 3;
                x = leftMarginm;
                e.Graphics.DrawLine(System.Drawing.Pens.Red, new System.Drawing.Point(x, g), new System.Drawing.Point(leftMarginw + paperWidthw, g));
                g += 5;
                x = leftMarginw;

                // The declaration appears only on the wide layouts, when salePageType is not 1 and
                // the form's Tag does not contain Estimate.
                if (paperSize.Equals("7Inch") || paperSize.Equals("Others"))
                {
                    if (salePageType != 1 && this.Tag.ToString().Contains("Estimate") == false)
                    {
                        if (showDeclaration)
                        {
                            // The height of the billLine12 heading sets lineHeight, which spaces
                            // every declaration and to-be-prepared line below it.
                            stringSize = e.Graphics.MeasureString(CModule.billLine12, declarationFont);
                            lineHeight = (int)stringSize.Height;
                            e.Graphics.DrawString(CModule.billLine12, declarationFont, System.Drawing.Brushes.Black, leftMarginm + (leftMarginw + paperWidthw - leftMarginm - stringSize.Width) / 2f, g);
                            g = g + lineHeight + 2;
                            x = leftMarginw;
                            e.Graphics.DrawString(declarationLine1, declarationFont, System.Drawing.Brushes.Black, x, g);
                            g += lineHeight;
                            x = leftMarginw;
                            e.Graphics.DrawString(declarationLine2, declarationFont, System.Drawing.Brushes.Black, x, g);
                            if (declarationLine3.Equals("NA") == false)
                            {
                                g += lineHeight;
                                x = leftMarginw;
                                e.Graphics.DrawString(declarationLine3, declarationFont, System.Drawing.Brushes.Black, x, g);
                            }
                            if (declarationLine4.Equals("NA") == false)
                            {
                                g += lineHeight;
                                x = leftMarginw;
                                e.Graphics.DrawString(declarationLine4, declarationFont, System.Drawing.Brushes.Black, x, g);
                            }
                            if (declarationLine5.Equals("NA") == false)
                            {
                                g += lineHeight;
                                x = leftMarginw;
                                e.Graphics.DrawString(declarationLine5, declarationFont, System.Drawing.Brushes.Black, x, g);
                            }
                            if (declarationLine6.Equals("NA") == false)
                            {
                                g += lineHeight;
                                x = leftMarginw;
                                e.Graphics.DrawString(declarationLine6, declarationFont, System.Drawing.Brushes.Black, x, g);
                            }
                            // Without Ws in the Tag, the to-be-prepared part is the single
                            // CModule.billLine7. The Ws path prints its two looked-up lines one
                            // lineHeight apart.
                            if (showTobePrepared)
                            {
                                g = g + lineHeight + 2;
                                if (this.Tag.ToString().Contains("Ws") == false)
                                {
                                    x = leftMarginw;
                                    e.Graphics.DrawString(CModule.billLine7, declarationFont, System.Drawing.Brushes.Black, x, g);
                                }
                                else
                                {
                                    x = leftMarginw;
                                    e.Graphics.DrawString(toBePrepared1, declarationFont, System.Drawing.Brushes.Black, x, g);
                                    g += lineHeight;
                                    e.Graphics.DrawString(toBePrepared2, declarationFont, System.Drawing.Brushes.Black, x, g);
                                }
                            }
                        }
                        // The closing rule is drawn when either flag is on. With only
                        // showTobePrepared on, no declaration text prints, and lineHeight still
                        // holds the height measured for the net total.
                        if (showTobePrepared || showDeclaration)
                        {
                            g += lineHeight;
                            x = leftMarginm;
                            e.Graphics.DrawLine(System.Drawing.Pens.Red, new System.Drawing.Point(x, g), new System.Drawing.Point(leftMarginw + paperWidthw, g));
                        }
                    }
                }

                g++;
                x = leftMarginw;

                // The footer joins the clerk name, the date part of CModule.systemDate and the
                // current clock time, so the date comes from the application while the time comes
                // from the machine.
                e.Graphics.DrawString("E & OE  Clerk:" + print9 + ".  " + CModule.systemDate.ToShortDateString() + " " + System.DateTime.Now.ToShortTimeString(), printFont, System.Drawing.Brushes.Black, x, g);
                x = leftMarginw;
                // The greeting lines ignore g and sit at fixed heights. print7 always lands at
                // 1030, whether or not print6 was printed, because the cursor is reset before it.
                if (print6.Equals("NA") == false)
                {
                    g = 1000;
                    stringSize = e.Graphics.MeasureString(print6, printFontRight);
                    // These lines are centred between leftMarginm and paperWidthm, unlike the
                    // header, which centres up to leftMarginw + paperWidthw.
                    e.Graphics.DrawString(print6, printFontRight, System.Drawing.Brushes.Black, leftMarginm + (paperWidthm - leftMarginm - stringSize.Width) / 2f, g);
                    g += 40;
                }
                if (print7 != "NA")
                {
                    g = 1030;
                    stringSize = e.Graphics.MeasureString(print7, printFontRight);
                    e.Graphics.DrawString(print7, printFontRight, System.Drawing.Brushes.Black, leftMarginm + (paperWidthm - leftMarginm - stringSize.Width) / 2f, g);
                }
                g = 1050;
                x = leftMarginw + paperWidthw - 75;
                // pageNumber is increased only when the page completes. The catch path skips it.
                e.HasMorePages = false;
                pageNumber += 1;
            }
            catch (System.Exception ex)
            {
                // Only the exception message is shown. The partly drawn page is still handed to
                // the printer, since the handler returns normally.
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString());
            }
        }
    }
}
