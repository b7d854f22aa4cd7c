/*
 * Fills a WinForms sales-options dialog from two stores and shows the values in its controls. One
 * store is the registryTable database table, read by an inline query and by the select_entryValue
 * stored procedure; the other is the application's appSettings configuration. On load the form
 * fills the drive and font lists, reads each setting, and maps it onto a checkbox, text box, combo
 * box or option button, where "1" means checked. The loading runs in separate try blocks: a
 * failure skips the rest of its own block, but later blocks still run. The form's Tag decides
 * whether three tabs are removed, and the old* fields keep some printer settings as they were
 * loaded.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Configuration;
using System.Data;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;

namespace School
{
    public partial class SalesOptions : Form
    {
        /// <summary>
        /// Set during SalesOptions_Load to the printing media, printer port and printer share name
        /// as they were when the form opened. The share name is kept in its backslash form, after
        /// the '-' to '\\' conversion.
        /// </summary>
        String oldprintingMedia = "", oldPrinterPort = "", oldShareName = "";

        /// <summary>
        /// Double buffering covers the form's own painting. The composited window style in
        /// CreateParams extends flicker-free drawing to the child controls that sit over the
        /// background image.
        /// </summary>
        public SalesOptions()
        {
            InitializeComponent();

            this.DoubleBuffered = true;
        }
        /// <summary>
        /// Windows reads CreateParams when it creates the window handle, so the extended style is
        /// in force from the first paint. WS_EX_COMPOSITED makes Windows paint the window and all
        /// its descendants bottom-to-top in one off-screen pass.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }

        }

        /// <summary>
        /// Reads every setting into the controls in a fixed order: drive and font lists first, then
        /// registry rows by inline query, then appSettings values, then registry rows by stored
        /// procedure, then the background image and tab layout. The empty catch blocks mean any
        /// failure leaves the affected controls at their designer defaults, with no message except
        /// in the innermost block.
        /// </summary>
        private void SalesOptions_Load(object sender, EventArgs e)
        {
            // cmdR and cmdW run stored procedures and cmdT runs inline SQL, and all three share
            // DbModule.con. This method never opens that connection, so it must already be open;
            // otherwise ExecuteReader throws and the whole first block is skipped.
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdW.CommandType = CommandType.StoredProcedure;
            // CommandType is left at its default of Text, because cmdT carries a plain SELECT
            // statement rather than a procedure name.
            cmdT = new SqlCommand();
            cmdT.Connection = DbModule.con;
            // data is reused as scratch for each setting in turn, so its value always belongs to
            // the most recent read.
            String data = "", rData = "";
            try
            {
                // GetLogicalDrives returns drive roots such as "C:\\". These become the choices
                // for printing media, and the saved value is put into the combo's text later in
                // this method.
                string[] strDrvArray = System.IO.Directory.GetLogicalDrives();
                for (int i = 0; i < strDrvArray.Length; i++)
                {
                    cmbPrintingMedia.Items.Add(strDrvArray[i]);
                }
                // Each installed font family name goes into all three font combo boxes, so the
                // saved font names read below can show up as entries in those lists.
                System.Drawing.Text.InstalledFontCollection installedFontCollection = new System.Drawing.Text.InstalledFontCollection();
                foreach (System.Drawing.FontFamily fontFamily in installedFontCollection.Families)
                {
                    cmbFontName.Items.Add(fontFamily.Name.ToString());
                    cmbFontName2.Items.Add(fontFamily.Name.ToString());
                    cmbFontName3.Items.Add(fontFamily.Name.ToString());
                }
                // One query fetches all listed keys. Rows can come back in any order, so each row
                // is matched by its key below. A key that has no row leaves its control unchanged,
                // and keys outside this list are never read here.
                rData = "select fentry,entryvalue from registryTable where fentry in('collectTax','estimateRecorded','dfCustomerLetter','saleOnNoStock','showDiscountRateInSales','salesReturnOnlyOnce','showBatchExpiry','cashSalesRounded','showKitFromStudent','retailBillCaption','estimateName','bundleSaleIndividualRate','productListOnCNBM','companyFontName','captionFontName','contentFontName','captionFontSize','wintContentBold')";
                cmdT.CommandText = rData;
                SqlDataReader drT = cmdT.ExecuteReader();
                while (drT.Read())
                {
                    // Flag rule used throughout: only the exact text "1" checks the box. "0", any
                    // other text, and a NULL entry all leave it unchecked, because a NULL column
                    // gives an empty string from ToString.
                    if (drT[0].ToString().Equals("collectTax"))
                    {
                        chkCollectTax.Checked = (drT[1].ToString() == "1" ? true : false);
                    }
                    else if (drT[0].ToString().Equals("estimateRecorded"))
                    {
                        chkEstimateRecorded.Checked = (drT[1].ToString() == "1" ? true : false);
                    }
                    else if (drT[0].ToString().Equals("saleOnNoStock"))
                    {
                        chkSaleOnNoStock.Checked = (drT[1].ToString() == "1" ? true : false);
                    }
                    else if (drT[0].ToString().Equals("showDiscountRateInSales"))
                    {
                        chkShowDiscRate.Checked = (drT[1].ToString() == "1" ? true : false);
                    }
                    else if (drT[0].ToString().Equals("salesReturnOnlyOnce"))
                    {
                        chkSalesReturnOnlyOnce.Checked = (drT[1].ToString() == "1" ? true : false);
                    }
                    else if (drT[0].ToString().Equals("showBatchExpiry"))
                    {
                        chkShowBatchExpiry.Checked = (drT[1].ToString() == "1" ? true : false);
                    }
                    else if (drT[0].ToString().Equals("showKitFromStudent"))
                    {
                        chkShowKitFromStudent.Checked = (drT[1].ToString() == "1" ? true : false);
                    }
                    else if (drT[0].ToString().Equals("retailBillCaption"))
                    {
                        // Text settings are copied as stored, with no trimming. retailBillCaption
                        // and estimateName are read again by the stored procedure further down,
                        // and that later value replaces this one if the read succeeds.
                        txtRetailBillCaption.Text = drT[1].ToString();
                    }
                    else if (drT[0].ToString().Equals("estimateName"))
                    {
                        txtEstimateName.Text = drT[1].ToString();
                    }
                    else if (drT[0].ToString().Equals("bundleSaleIndividualRate"))
                    {
                        chkBundleSaleIndividualRate.Checked = (drT[1].ToString() == "1" ? true : false);
                    }
                    else if (drT[0].ToString().Equals("cashSalesRounded"))
                    {
                        chkCashSalesRounded.Checked = (drT[1].ToString() == "1" ? true : false);
                    }
                    else if (drT[0].ToString().Equals("companyFontName"))
                    {
                        cmbFontName.Text = drT[1].ToString();
                    }
                    else if (drT[0].ToString().Equals("captionFontName"))
                    {
                        cmbFontName2.Text = drT[1].ToString();
                    }
                    else if (drT[0].ToString().Equals("contentFontName"))
                    {
                        cmbFontName3.Text = drT[1].ToString();
                    }
                    else if (drT[0].ToString().Equals("captionFontSize"))
                    {
                        // Only the caption font size comes from the database. The other font sizes
                        // are read from appSettings in the next block.
                        txtFontSize2.Text = drT[1].ToString();
                    }
                    else if (drT[0].ToString().Equals("wintContentBold"))
                    {
                        chkContentBold3.Checked = (drT[1].ToString() == "1" ? true : false);
                    }
                    else if (drT[0].ToString().Equals("dfCustomerLetter"))
                    {
                        // The letter is parked in Tag because cmbLetter3 has no items yet. The A
                        // to Z list is added in the next block, and only then is this value copied
                        // into the combo's text.
                        cmbLetter3.Tag = drT[1].ToString();
                    }
                    else if (drT[0].ToString().Equals("productListOnCNBM"))
                    {
                        // Parked in Tag and turned into an option-button choice once the reader
                        // loop is over.
                        optItemCode2Product.Tag = drT[1].ToString();
                    }
                }
                drT.Close();
            }
            catch (Exception)
            {
            }
            // Convert.ToString gives an empty string for a null Tag, so this runs safely even when
            // the key was missing. "C" selects the code option, "N" selects the name option, and
            // any other value leaves both option buttons as designed.
            data = Convert.ToString(optItemCode2Product.Tag);
            if (data.Equals("C"))
            {
                optItemCode2Product.Checked = true;
            }
            else if (data.Equals("N"))
            {
                optName2Product.Checked = true;
            }
            try
            {
                // A missing appSettings key returns null, and data.Equals then throws. The catch
                // skips everything left in this block, including the A to Z letter list and the
                // printer fields.
                data = ConfigurationManager.AppSettings["reportContentBold"];
                chkContentBold4.Checked = (data.Equals("1") ? true : false);
                txtFontSize4.Text = ConfigurationManager.AppSettings["reportContentSize"];
                txtFontSize3.Text = ConfigurationManager.AppSettings["contentFontSize"];
                txtFontSize.Text = ConfigurationManager.AppSettings["companyFontSize"];
                txtSecondLineFontSizeSale.Text = ConfigurationManager.AppSettings["secondLineFontSizeSale"];
                txtThirdLineFontSizeSale.Text = ConfigurationManager.AppSettings["thirdLineFontSizeSale"];
                txtDeclarationFontSizeSale.Text = ConfigurationManager.AppSettings["declarationFontSizeSale"];
                data = ConfigurationManager.AppSettings["showTaxRate"];
                chkShowTaxRate.Checked = (data.Equals("1") ? true : false);
                data = ConfigurationManager.AppSettings["showGrossAmountInBill"];
                chkShowGrossAmountInBill.Checked = (data.Equals("1") ? true : false);
                data = ConfigurationManager.AppSettings["showCodeInBill"];
                chkShowCodeInBill.Checked = (data.Equals("1") ? true : false);
                data = ConfigurationManager.AppSettings["printContinously"];
                chkPrintContinously.Checked = (data.Equals("1") ? true : false);
                data = ConfigurationManager.AppSettings["showMrpInRBill"];
                chkShowMrpInRBill.Checked = (data.Equals("1") ? true : false);
                data = ConfigurationManager.AppSettings["showDiscountInBill"];
                chkShowDiscountInBill.Checked = (data.Equals("1") ? true : false);
                data = ConfigurationManager.AppSettings["showTaxSeperately"];
                chkShowTaxSeperately.Checked = (data.Equals("1") ? true : false);
                data = ConfigurationManager.AppSettings["showTakenBy"];
                chkShowTakenBy.Checked = (data.Equals("1") ? true : false);
                data = ConfigurationManager.AppSettings["showTaxAndNonTaxSum"];
                chkshowTaxAndNonTaxSum.Checked = (data.Equals("1") ? true : false);
                // Writes the value straight back through DbModule.UpdateAppSettings in normalized
                // form. For example, a stored "yes" leaves the box unchecked, so "0" is saved.
                data = (chkshowTaxAndNonTaxSum.Checked) ? "1" : "0"; DbModule.UpdateAppSettings("showTaxAndNonTaxSum", data);
                data = ConfigurationManager.AppSettings["showTinNo"];
                chkshowTinNo.Checked = (data.Equals("1") ? true : false);
                data = ConfigurationManager.AppSettings["showDeclaration"];
                chkshowDeclaration.Checked = (data.Equals("1") ? true : false);
                data = ConfigurationManager.AppSettings["showCompanyInEstimate"];
                chkShowCompanyInEstimate.Checked = (data.Equals("1") ? true : false);
                // "D" selects optDos and "W" selects optWindows. Any other non-null value,
                // including an empty string, falls through to optPdf.
                data = ConfigurationManager.AppSettings["salesPrintInDwp"];
                if (data.Equals("D"))
                {
                    optDos.Checked = true;
                }
                else if (data.Equals("W"))
                {
                    optWindows.Checked = true;
                }
                else
                {
                    optPdf.Checked = true;
                }
                // Only the exact strings "3Inch", "4Inch" and "7Inch" select a fixed size. Every
                // other value selects optOthers.
                data = ConfigurationManager.AppSettings["paperSize"];
                if (data.Equals("3Inch"))
                {
                    optThreeInchPaper.Checked = true;
                }
                else if (data.Equals("4Inch"))
                {
                    optFourInchPaper.Checked = true;
                }
                else if (data.Equals("7Inch"))
                {
                    optSevenInchPaper.Checked = true;
                }
                else
                {
                    optOthers.Checked = true;
                }
                // These sizes, widths and margins are copied as text with no parsing or range
                // check, so non-numeric values are shown unchanged.
                txtRBillPageSize.Text = ConfigurationManager.AppSettings["rBillPageSize"];
                txtFixedLinesEstimate.Text = ConfigurationManager.AppSettings["fixedLinesEstimate"];
                txtFixedLinesRsales.Text = ConfigurationManager.AppSettings["fixedLinesRSales"];
                txtRetailCopies.Text = ConfigurationManager.AppSettings["retailCopies"];
                txtPaperWidth.Text = ConfigurationManager.AppSettings["paperWidth"];
                txtRateWidth.Text = ConfigurationManager.AppSettings["rateWidth"];
                txtTotalWidth.Text = ConfigurationManager.AppSettings["totalWidth"];
                txtQuantityWidth.Text = ConfigurationManager.AppSettings["qtyWidth"];
                txtCodeWidth.Text = ConfigurationManager.AppSettings["codeWidth"];
                txtBatchWidth.Text = ConfigurationManager.AppSettings["batchWidth"];
                txtpaperWidthw.Text = ConfigurationManager.AppSettings["paperWidthw"];
                txtrateWidthw.Text = ConfigurationManager.AppSettings["rateWidthw"];
                txttotalWidthw.Text = ConfigurationManager.AppSettings["totalWidthw"];
                txtqtyWidthw.Text = ConfigurationManager.AppSettings["qtyWidthw"];
                txtcodeWidthw.Text = ConfigurationManager.AppSettings["codeWidthw"];
                txtbatchWidthw.Text = ConfigurationManager.AppSettings["batchWidthw"];
                txtCustomerLogoPosition.Text = ConfigurationManager.AppSettings["customerLogoPosition"];
                txtlinesBetweenHeaderBody.Text = ConfigurationManager.AppSettings["linesBetweenHeaderBody"];
                txtleftMargin.Text = ConfigurationManager.AppSettings["leftMargin"];
                txtLeftMarginw.Text = ConfigurationManager.AppSettings["leftMarginw"];
                txtTopMarginw.Text = ConfigurationManager.AppSettings["topMarginw"];
                txtPullPaperDown.Text = ConfigurationManager.AppSettings["pullPaperDown"];
                txtPushPaperUp.Text = ConfigurationManager.AppSettings["pushPaperUp"];
                // Saved before being shown, so the value the form opened with stays available
                // after the user edits the combo text.
                oldprintingMedia = ConfigurationManager.AppSettings["printingMedia"];
                cmbPrintingMedia.Text = oldprintingMedia;
                data = ConfigurationManager.AppSettings["dos2Usb"];
                chkDos2Usb.Checked=(data.Equals("1")?true:false);
                txtPrinterPort.Text = ConfigurationManager.AppSettings["printerPort"];
                // Taken from the text box right after it is filled, so it matches the loaded
                // printerPort value exactly.
                oldPrinterPort = txtPrinterPort.Text;
                data = ConfigurationManager.AppSettings["printerShare"];
                // The setting stores the share path with '-' in place of '\\'. For example,
                // "--host-share" becomes "\\\\host\\share" for display, and oldShareName keeps
                // that converted form.
                txtPrintShareName.Text = data.Replace('-', '\\');
                oldShareName = txtPrintShareName.Text;
                // Character codes 65 to 90 give the single letters "A" to "Z", one item each.
                for (int i = 65; i <= 90; i++)
                {
                    cmbLetter3.Items.Add(((char)i).ToString());
                }
                // If dfCustomerLetter was not read, Tag is null and ToString throws. This is the
                // last statement in the block, so nothing else is lost.
                cmbLetter3.Text = cmbLetter3.Tag.ToString();

            }
            catch (Exception)
            {
            }

            try
            {
                // This whole block runs only if showTaxBillCaption exists, because a null value
                // makes Equals throw before any database read.
                data = ConfigurationManager.AppSettings["showTaxBillCaption"];
                chkShowTaxBillCaption.Checked = (data.Equals("1") ? true : false);
                // One VarChar parameter is added once and only its Value changes between calls, so
                // each ExecuteScalar fetches the entry named by the current value.
                cmdR.CommandText = "select_entryValue";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar);
                cmdR.Parameters[0].Value = "taxBillCaption1";
                // ExecuteScalar returns null when the procedure gives no row. ToString then
                // throws, which skips every later read in this block, the medicalStore text and
                // the whole nested try.
                txttaxBillCaption1.Text = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "taxBillCaption2";
                txttaxBillCaption2.Text = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "retailBillCaption";
                txtRetailBillCaption.Text = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "estimateName";
                txtEstimateName.Text = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "declarationLine1";
                txtdeclarationLine1.Text = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "declarationLine2";
                txtdeclarationLine2.Text = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "declarationLine3";
                txtdeclarationLine3.Text = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "declarationLine4";
                txtdeclarationLine4.Text = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "declarationLine5";
                txtdeclarationLine5.Text = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "declarationLine6";
                txtdeclarationLine6.Text = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "Greetings";
                txtGreetings.Text = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "NewArrivals";
                txtNewArrivals.Text = cmdR.ExecuteScalar().ToString();
                // An entry of exactly "0" picks the first help text. Any other value, including an
                // empty one, picks the second.
                cmdR.Parameters[0].Value = "medicalStore";
                if (cmdR.ExecuteScalar().ToString().Equals("0"))
                {
                    data = "Certified that all the particulars shown in the above Tax Invoice are true and correct in all respects and the goods on which the Tax charged and collected are in accordance with the provisions of the KVAT ACT 2003 and the Rules made there under. It is also certified that My/Our Registration under KVAT Act 2003 is not subject to any suspension/cancellation. and it is valid as on the date of this Bill.";
                    txtHelp.Text = data;
                }
                else
                {
                    data = "Certified that the Medicines sold as per this Bill have been purchased locally from Registered Dealers who have certified in the related Sales Bills that such Medicines had duly suffered Compounded Tax.";
                    txtHelp.Text = data;
                }

                // This nested block runs only after every stored-procedure read above has
                // succeeded. Unlike the other blocks, its catch shows the error message instead of
                // ignoring it.
                try
                {
                    // ToString is called on the raw setting, so a missing key throws a
                    // NullReferenceException here. The same checkboxes in later groups then stay
                    // unset.
                    data = ConfigurationManager.AppSettings["showStockInSp"].ToString();
                    chkShowStockInSp.Checked = (data.Equals("1") ? true : false);

                    data = ConfigurationManager.AppSettings["showMrpInSp"].ToString();
                    chkShowMrpInSp.Checked = (data.Equals("1") ? true : false);

                    data = ConfigurationManager.AppSettings["showPurRateInSp"].ToString();
                    chkShowPurRateInSp.Checked = (data.Equals("1") ? true : false);


                    data = ConfigurationManager.AppSettings["showLCostInSp"].ToString();
                    chkShowLCostInSp.Checked = (data.Equals("1") ? true : false);
                    data = ConfigurationManager.AppSettings["showTaxRateInSp"].ToString();
                    chkShowTaxeRateInSp.Checked = (data.Equals("1") ? true : false);

                    data = ConfigurationManager.AppSettings["showBhMustInSp"].ToString();
                    chkShowBhMustInSp.Checked = (data.Equals("1") ? true : false);


                    data = ConfigurationManager.AppSettings["showMfgInSp"].ToString();
                    chkShowMfgInSp.Checked = (data.Equals("1") ? true : false);


                    data = ConfigurationManager.AppSettings["showCatalogueCodeInSp"].ToString();
                    chkShowCatalogueCodeInSp.Checked = (data.Equals("1") ? true : false);


                    data = ConfigurationManager.AppSettings["showRackNoInSp"].ToString();
                    chkShowRackNoInSp.Checked = (data.Equals("1") ? true : false);

                    // The same nine flags repeat for the "Pp" suffix as for "Sp" above, in the
                    // same order.
                    data = ConfigurationManager.AppSettings["showStockInPp"].ToString();
                    chkShowStockInPp.Checked = (data.Equals("1") ? true : false);

                    data = ConfigurationManager.AppSettings["showMrpInPp"].ToString();
                    chkShowMrpInPp.Checked = (data.Equals("1") ? true : false);

                    data = ConfigurationManager.AppSettings["showPurRateInPp"].ToString();
                    chkShowPurRateInPp.Checked = (data.Equals("1") ? true : false);


                    data = ConfigurationManager.AppSettings["showLCostInPp"].ToString();
                    chkShowLCostInPp.Checked = (data.Equals("1") ? true : false);
                    data = ConfigurationManager.AppSettings["showTaxRateInPp"].ToString();
                    chkShowTaxeRateInPp.Checked = (data.Equals("1") ? true : false);

                    data = ConfigurationManager.AppSettings["showBhMustInPp"].ToString();
                    chkShowBhMustInPp.Checked = (data.Equals("1") ? true : false);


                    data = ConfigurationManager.AppSettings["showMfgInPp"].ToString();
                    chkShowMfgInPp.Checked = (data.Equals("1") ? true : false);


                    data = ConfigurationManager.AppSettings["showCatalogueCodeInPp"].ToString();
                    chkShowCatalogueCodeInPp.Checked = (data.Equals("1") ? true : false);


                    data = ConfigurationManager.AppSettings["showRackNoInPp"].ToString();
                    chkShowRackNoInPp.Checked = (data.Equals("1") ? true : false);

                    // The third repeat of the nine flags, for the "Op" suffix. Each group ends
                    // with RackNo.
                    data = ConfigurationManager.AppSettings["showStockInOp"].ToString();
                    chkShowStockInOp.Checked = (data.Equals("1") ? true : false);

                    data = ConfigurationManager.AppSettings["showMrpInOp"].ToString();
                    chkShowMrpInOp.Checked = (data.Equals("1") ? true : false);

                    data = ConfigurationManager.AppSettings["showPurRateInOp"].ToString();
                    chkShowPurRateInOp.Checked = (data.Equals("1") ? true : false);


                    data = ConfigurationManager.AppSettings["showLCostInOp"].ToString();
                    chkShowLCostInOp.Checked = (data.Equals("1") ? true : false);
                    data = ConfigurationManager.AppSettings["showTaxRateInOp"].ToString();
                    chkShowTaxeRateInOp.Checked = (data.Equals("1") ? true : false);

                    data = ConfigurationManager.AppSettings["showBhMustInOp"].ToString();
                    chkShowBhMustInOp.Checked = (data.Equals("1") ? true : false);


                    data = ConfigurationManager.AppSettings["showMfgInOp"].ToString();
                    chkShowMfgInOp.Checked = (data.Equals("1") ? true : false);


                    data = ConfigurationManager.AppSettings["showCatalogueCodeInOp"].ToString();
                    chkShowCatalogueCodeInOp.Checked = (data.Equals("1") ? true : false);


                    data = ConfigurationManager.AppSettings["showRackNoInOp"].ToString();
                    chkShowRackNoInOp.Checked = (data.Equals("1") ? true : false);

                }
                catch (Exception et)
                {
                    // Reports only the first failure, because the exception ends the rest of this
                    // nested block.
                    MessageBox.Show(et.Message.ToString());
                }


            }
            catch (Exception)
            {
            }

            try
            {
                // The image file name depends on DbModule.rensalin. A missing file throws before
                // the tab backgrounds and the tab removal run.
                this.BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\"+(DbModule.rensalin?"frntlogo3.jpg":"kaisap2.jpg"));
                // The same Image instance is shared by the form and all four tab pages, so the
                // file is loaded only once.
                tabPage1.BackgroundImage = this.BackgroundImage;
                tabPage2.BackgroundImage = this.BackgroundImage;
                tabPage3.BackgroundImage = this.BackgroundImage;
                tabPage4.BackgroundImage = this.BackgroundImage;
                // The caller must set Tag before the form loads. A null Tag throws here and all
                // tabs stay, and only a Tag containing "dos" in lowercase triggers the removal.
                if (this.Tag.ToString().Contains("dos"))
                {
                    // When the Tag contains "dos", tabPage2 is the only one of the four numbered
                    // tabs left in tabControl1.
                    tabControl1.TabPages.Remove(tabPage1);
                    tabControl1.TabPages.Remove(tabPage3);
                    tabControl1.TabPages.Remove(tabPage4);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
