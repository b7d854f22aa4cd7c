namespace School
{
    partial class SalesOptions
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.grpSales = new System.Windows.Forms.GroupBox();
            this.chkCollectTax = new System.Windows.Forms.CheckBox();
            this.chkEstimateRecorded = new System.Windows.Forms.CheckBox();
            this.chkSaleOnNoStock = new System.Windows.Forms.CheckBox();
            this.chkShowDiscRate = new System.Windows.Forms.CheckBox();
            this.chkSalesReturnOnlyOnce = new System.Windows.Forms.CheckBox();
            this.chkShowBatchExpiry = new System.Windows.Forms.CheckBox();
            this.chkShowKitFromStudent = new System.Windows.Forms.CheckBox();
            this.chkBundleSaleIndividualRate = new System.Windows.Forms.CheckBox();
            this.chkCashSalesRounded = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbLetter3 = new System.Windows.Forms.ComboBox();
            this.grpBill = new System.Windows.Forms.GroupBox();
            this.chkShowTaxRate = new System.Windows.Forms.CheckBox();
            this.chkShowGrossAmountInBill = new System.Windows.Forms.CheckBox();
            this.chkShowCodeInBill = new System.Windows.Forms.CheckBox();
            this.chkPrintContinously = new System.Windows.Forms.CheckBox();
            this.chkShowMrpInRBill = new System.Windows.Forms.CheckBox();
            this.chkShowDiscountInBill = new System.Windows.Forms.CheckBox();
            this.chkShowTaxSeperately = new System.Windows.Forms.CheckBox();
            this.chkShowTakenBy = new System.Windows.Forms.CheckBox();
            this.chkshowTaxAndNonTaxSum = new System.Windows.Forms.CheckBox();
            this.chkshowTinNo = new System.Windows.Forms.CheckBox();
            this.chkshowDeclaration = new System.Windows.Forms.CheckBox();
            this.chkShowCompanyInEstimate = new System.Windows.Forms.CheckBox();
            this.grpPrintMode = new System.Windows.Forms.GroupBox();
            this.optDos = new System.Windows.Forms.RadioButton();
            this.optWindows = new System.Windows.Forms.RadioButton();
            this.optPdf = new System.Windows.Forms.RadioButton();
            this.grpPaper = new System.Windows.Forms.GroupBox();
            this.optThreeInchPaper = new System.Windows.Forms.RadioButton();
            this.optFourInchPaper = new System.Windows.Forms.RadioButton();
            this.optSevenInchPaper = new System.Windows.Forms.RadioButton();
            this.optOthers = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.txtRBillPageSize = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtFixedLinesEstimate = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtFixedLinesRsales = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtRetailCopies = new System.Windows.Forms.TextBox();
            this.grpFonts = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbFontName = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtFontSize = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbFontName2 = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtFontSize2 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbFontName3 = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtFontSize3 = new System.Windows.Forms.TextBox();
            this.chkContentBold3 = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtFontSize4 = new System.Windows.Forms.TextBox();
            this.chkContentBold4 = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtSecondLineFontSizeSale = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtThirdLineFontSizeSale = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtDeclarationFontSizeSale = new System.Windows.Forms.TextBox();
            this.grpWindowsPrint = new System.Windows.Forms.GroupBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtpaperWidthw = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtrateWidthw = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txttotalWidthw = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtqtyWidthw = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtcodeWidthw = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtbatchWidthw = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtLeftMarginw = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtTopMarginw = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtCustomerLogoPosition = new System.Windows.Forms.TextBox();
            this.grpDosLayout = new System.Windows.Forms.GroupBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtPaperWidth = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txtRateWidth = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txtTotalWidth = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtQuantityWidth = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txtCodeWidth = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.txtBatchWidth = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txtleftMargin = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txtlinesBetweenHeaderBody = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.txtPullPaperDown = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.txtPushPaperUp = new System.Windows.Forms.TextBox();
            this.grpDosPrinter = new System.Windows.Forms.GroupBox();
            this.label35 = new System.Windows.Forms.Label();
            this.cmbPrintingMedia = new System.Windows.Forms.ComboBox();
            this.label36 = new System.Windows.Forms.Label();
            this.txtPrinterPort = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.txtPrintShareName = new System.Windows.Forms.TextBox();
            this.chkDos2Usb = new System.Windows.Forms.CheckBox();
            this.chkShowTaxBillCaption = new System.Windows.Forms.CheckBox();
            this.label38 = new System.Windows.Forms.Label();
            this.txttaxBillCaption1 = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.txttaxBillCaption2 = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.txtRetailBillCaption = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.txtEstimateName = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.txtdeclarationLine1 = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.txtdeclarationLine2 = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.txtdeclarationLine3 = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.txtdeclarationLine4 = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.txtdeclarationLine5 = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.txtdeclarationLine6 = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.txtGreetings = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.txtNewArrivals = new System.Windows.Forms.TextBox();
            this.label50 = new System.Windows.Forms.Label();
            this.txtHelp = new System.Windows.Forms.TextBox();
            this.btnOk3 = new System.Windows.Forms.Button();
            this.grpProductColumns = new System.Windows.Forms.GroupBox();
            this.label51 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.chkShowStockInSp = new System.Windows.Forms.CheckBox();
            this.chkShowStockInPp = new System.Windows.Forms.CheckBox();
            this.chkShowStockInOp = new System.Windows.Forms.CheckBox();
            this.label55 = new System.Windows.Forms.Label();
            this.chkShowMrpInSp = new System.Windows.Forms.CheckBox();
            this.chkShowMrpInPp = new System.Windows.Forms.CheckBox();
            this.chkShowMrpInOp = new System.Windows.Forms.CheckBox();
            this.label56 = new System.Windows.Forms.Label();
            this.chkShowPurRateInSp = new System.Windows.Forms.CheckBox();
            this.chkShowPurRateInPp = new System.Windows.Forms.CheckBox();
            this.chkShowPurRateInOp = new System.Windows.Forms.CheckBox();
            this.label57 = new System.Windows.Forms.Label();
            this.chkShowLCostInSp = new System.Windows.Forms.CheckBox();
            this.chkShowLCostInPp = new System.Windows.Forms.CheckBox();
            this.chkShowLCostInOp = new System.Windows.Forms.CheckBox();
            this.label58 = new System.Windows.Forms.Label();
            this.chkShowTaxeRateInSp = new System.Windows.Forms.CheckBox();
            this.chkShowTaxeRateInPp = new System.Windows.Forms.CheckBox();
            this.chkShowTaxeRateInOp = new System.Windows.Forms.CheckBox();
            this.label59 = new System.Windows.Forms.Label();
            this.chkShowBhMustInSp = new System.Windows.Forms.CheckBox();
            this.chkShowBhMustInPp = new System.Windows.Forms.CheckBox();
            this.chkShowBhMustInOp = new System.Windows.Forms.CheckBox();
            this.label60 = new System.Windows.Forms.Label();
            this.chkShowMfgInSp = new System.Windows.Forms.CheckBox();
            this.chkShowMfgInPp = new System.Windows.Forms.CheckBox();
            this.chkShowMfgInOp = new System.Windows.Forms.CheckBox();
            this.label61 = new System.Windows.Forms.Label();
            this.chkShowCatalogueCodeInSp = new System.Windows.Forms.CheckBox();
            this.chkShowCatalogueCodeInPp = new System.Windows.Forms.CheckBox();
            this.chkShowCatalogueCodeInOp = new System.Windows.Forms.CheckBox();
            this.label62 = new System.Windows.Forms.Label();
            this.chkShowRackNoInSp = new System.Windows.Forms.CheckBox();
            this.chkShowRackNoInPp = new System.Windows.Forms.CheckBox();
            this.chkShowRackNoInOp = new System.Windows.Forms.CheckBox();
            this.grpListMode = new System.Windows.Forms.GroupBox();
            this.optItemCode2Product = new System.Windows.Forms.RadioButton();
            this.optName2Product = new System.Windows.Forms.RadioButton();
            this.btnOk4 = new System.Windows.Forms.Button();
            this.cmdOk = new System.Windows.Forms.Button();
            this.cmdClose = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.grpSales.SuspendLayout();
            this.grpBill.SuspendLayout();
            this.grpPrintMode.SuspendLayout();
            this.grpPaper.SuspendLayout();
            this.grpFonts.SuspendLayout();
            this.grpWindowsPrint.SuspendLayout();
            this.grpDosLayout.SuspendLayout();
            this.grpDosPrinter.SuspendLayout();
            this.grpProductColumns.SuspendLayout();
            this.grpListMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1000, 610);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.grpWindowsPrint);
            this.tabPage1.Controls.Add(this.grpFonts);
            this.tabPage1.Controls.Add(this.txtRetailCopies);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.txtFixedLinesRsales);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.txtFixedLinesEstimate);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.txtRBillPageSize);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.grpPaper);
            this.tabPage1.Controls.Add(this.grpPrintMode);
            this.tabPage1.Controls.Add(this.grpBill);
            this.tabPage1.Controls.Add(this.grpSales);
            this.tabPage1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(992, 584);
            this.tabPage1.Text = "Store Settings";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.grpDosPrinter);
            this.tabPage2.Controls.Add(this.grpDosLayout);
            this.tabPage2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(992, 584);
            this.tabPage2.Text = "DOS Printer";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.TabIndex = 1;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.btnOk3);
            this.tabPage3.Controls.Add(this.txtHelp);
            this.tabPage3.Controls.Add(this.label50);
            this.tabPage3.Controls.Add(this.txtNewArrivals);
            this.tabPage3.Controls.Add(this.label49);
            this.tabPage3.Controls.Add(this.txtGreetings);
            this.tabPage3.Controls.Add(this.label48);
            this.tabPage3.Controls.Add(this.txtdeclarationLine6);
            this.tabPage3.Controls.Add(this.label47);
            this.tabPage3.Controls.Add(this.txtdeclarationLine5);
            this.tabPage3.Controls.Add(this.label46);
            this.tabPage3.Controls.Add(this.txtdeclarationLine4);
            this.tabPage3.Controls.Add(this.label45);
            this.tabPage3.Controls.Add(this.txtdeclarationLine3);
            this.tabPage3.Controls.Add(this.label44);
            this.tabPage3.Controls.Add(this.txtdeclarationLine2);
            this.tabPage3.Controls.Add(this.label43);
            this.tabPage3.Controls.Add(this.txtdeclarationLine1);
            this.tabPage3.Controls.Add(this.label42);
            this.tabPage3.Controls.Add(this.txtEstimateName);
            this.tabPage3.Controls.Add(this.label41);
            this.tabPage3.Controls.Add(this.txtRetailBillCaption);
            this.tabPage3.Controls.Add(this.label40);
            this.tabPage3.Controls.Add(this.txttaxBillCaption2);
            this.tabPage3.Controls.Add(this.label39);
            this.tabPage3.Controls.Add(this.txttaxBillCaption1);
            this.tabPage3.Controls.Add(this.label38);
            this.tabPage3.Controls.Add(this.chkShowTaxBillCaption);
            this.tabPage3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(992, 584);
            this.tabPage3.Text = "Bill Captions";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabPage3.TabIndex = 2;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.btnOk4);
            this.tabPage4.Controls.Add(this.grpListMode);
            this.tabPage4.Controls.Add(this.grpProductColumns);
            this.tabPage4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(992, 584);
            this.tabPage4.Text = "Product List";
            this.tabPage4.UseVisualStyleBackColor = true;
            this.tabPage4.TabIndex = 3;
            // 
            // grpSales
            // 
            this.grpSales.Controls.Add(this.cmbLetter3);
            this.grpSales.Controls.Add(this.label1);
            this.grpSales.Controls.Add(this.chkCashSalesRounded);
            this.grpSales.Controls.Add(this.chkBundleSaleIndividualRate);
            this.grpSales.Controls.Add(this.chkShowKitFromStudent);
            this.grpSales.Controls.Add(this.chkShowBatchExpiry);
            this.grpSales.Controls.Add(this.chkSalesReturnOnlyOnce);
            this.grpSales.Controls.Add(this.chkShowDiscRate);
            this.grpSales.Controls.Add(this.chkSaleOnNoStock);
            this.grpSales.Controls.Add(this.chkEstimateRecorded);
            this.grpSales.Controls.Add(this.chkCollectTax);
            this.grpSales.BackColor = System.Drawing.Color.Transparent;
            this.grpSales.Location = new System.Drawing.Point(10, 10);
            this.grpSales.Name = "grpSales";
            this.grpSales.Size = new System.Drawing.Size(225, 300);
            this.grpSales.TabStop = false;
            this.grpSales.Text = "Sales";
            this.grpSales.TabIndex = 0;
            // 
            // chkCollectTax
            // 
            this.chkCollectTax.AutoSize = true;
            this.chkCollectTax.BackColor = System.Drawing.Color.Transparent;
            this.chkCollectTax.Location = new System.Drawing.Point(12, 25);
            this.chkCollectTax.Name = "chkCollectTax";
            this.chkCollectTax.Size = new System.Drawing.Size(230, 17);
            this.chkCollectTax.Text = "Collect Tax";
            this.chkCollectTax.UseVisualStyleBackColor = false;
            this.chkCollectTax.TabIndex = 0;
            // 
            // chkEstimateRecorded
            // 
            this.chkEstimateRecorded.AutoSize = true;
            this.chkEstimateRecorded.BackColor = System.Drawing.Color.Transparent;
            this.chkEstimateRecorded.Location = new System.Drawing.Point(12, 51);
            this.chkEstimateRecorded.Name = "chkEstimateRecorded";
            this.chkEstimateRecorded.Size = new System.Drawing.Size(230, 17);
            this.chkEstimateRecorded.Text = "Estimate Recorded";
            this.chkEstimateRecorded.UseVisualStyleBackColor = false;
            this.chkEstimateRecorded.TabIndex = 1;
            // 
            // chkSaleOnNoStock
            // 
            this.chkSaleOnNoStock.AutoSize = true;
            this.chkSaleOnNoStock.BackColor = System.Drawing.Color.Transparent;
            this.chkSaleOnNoStock.Location = new System.Drawing.Point(12, 77);
            this.chkSaleOnNoStock.Name = "chkSaleOnNoStock";
            this.chkSaleOnNoStock.Size = new System.Drawing.Size(230, 17);
            this.chkSaleOnNoStock.Text = "Sale On No Stock";
            this.chkSaleOnNoStock.UseVisualStyleBackColor = false;
            this.chkSaleOnNoStock.TabIndex = 2;
            // 
            // chkShowDiscRate
            // 
            this.chkShowDiscRate.AutoSize = true;
            this.chkShowDiscRate.BackColor = System.Drawing.Color.Transparent;
            this.chkShowDiscRate.Location = new System.Drawing.Point(12, 103);
            this.chkShowDiscRate.Name = "chkShowDiscRate";
            this.chkShowDiscRate.Size = new System.Drawing.Size(230, 17);
            this.chkShowDiscRate.Text = "Show Discount Rate In Sales";
            this.chkShowDiscRate.UseVisualStyleBackColor = false;
            this.chkShowDiscRate.TabIndex = 3;
            // 
            // chkSalesReturnOnlyOnce
            // 
            this.chkSalesReturnOnlyOnce.AutoSize = true;
            this.chkSalesReturnOnlyOnce.BackColor = System.Drawing.Color.Transparent;
            this.chkSalesReturnOnlyOnce.Location = new System.Drawing.Point(12, 129);
            this.chkSalesReturnOnlyOnce.Name = "chkSalesReturnOnlyOnce";
            this.chkSalesReturnOnlyOnce.Size = new System.Drawing.Size(230, 17);
            this.chkSalesReturnOnlyOnce.Text = "Sales Return Only Once";
            this.chkSalesReturnOnlyOnce.UseVisualStyleBackColor = false;
            this.chkSalesReturnOnlyOnce.TabIndex = 4;
            // 
            // chkShowBatchExpiry
            // 
            this.chkShowBatchExpiry.AutoSize = true;
            this.chkShowBatchExpiry.BackColor = System.Drawing.Color.Transparent;
            this.chkShowBatchExpiry.Location = new System.Drawing.Point(12, 155);
            this.chkShowBatchExpiry.Name = "chkShowBatchExpiry";
            this.chkShowBatchExpiry.Size = new System.Drawing.Size(230, 17);
            this.chkShowBatchExpiry.Text = "Show Batch Expiry";
            this.chkShowBatchExpiry.UseVisualStyleBackColor = false;
            this.chkShowBatchExpiry.TabIndex = 5;
            // 
            // chkShowKitFromStudent
            // 
            this.chkShowKitFromStudent.AutoSize = true;
            this.chkShowKitFromStudent.BackColor = System.Drawing.Color.Transparent;
            this.chkShowKitFromStudent.Location = new System.Drawing.Point(12, 181);
            this.chkShowKitFromStudent.Name = "chkShowKitFromStudent";
            this.chkShowKitFromStudent.Size = new System.Drawing.Size(230, 17);
            this.chkShowKitFromStudent.Text = "Show Kit From Student";
            this.chkShowKitFromStudent.UseVisualStyleBackColor = false;
            this.chkShowKitFromStudent.TabIndex = 6;
            // 
            // chkBundleSaleIndividualRate
            // 
            this.chkBundleSaleIndividualRate.AutoSize = true;
            this.chkBundleSaleIndividualRate.BackColor = System.Drawing.Color.Transparent;
            this.chkBundleSaleIndividualRate.Location = new System.Drawing.Point(12, 207);
            this.chkBundleSaleIndividualRate.Name = "chkBundleSaleIndividualRate";
            this.chkBundleSaleIndividualRate.Size = new System.Drawing.Size(230, 17);
            this.chkBundleSaleIndividualRate.Text = "Bundle Sale Individual Rate";
            this.chkBundleSaleIndividualRate.UseVisualStyleBackColor = false;
            this.chkBundleSaleIndividualRate.TabIndex = 7;
            // 
            // chkCashSalesRounded
            // 
            this.chkCashSalesRounded.AutoSize = true;
            this.chkCashSalesRounded.BackColor = System.Drawing.Color.Transparent;
            this.chkCashSalesRounded.Location = new System.Drawing.Point(12, 233);
            this.chkCashSalesRounded.Name = "chkCashSalesRounded";
            this.chkCashSalesRounded.Size = new System.Drawing.Size(230, 17);
            this.chkCashSalesRounded.Text = "Cash Sales Rounded";
            this.chkCashSalesRounded.UseVisualStyleBackColor = false;
            this.chkCashSalesRounded.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 262);
            this.label1.Name = "label1";
            this.label1.Text = "Default Customer Letter";
            this.label1.TabIndex = 9;
            // 
            // cmbLetter3
            // 
            this.cmbLetter3.FormattingEnabled = true;
            this.cmbLetter3.Location = new System.Drawing.Point(152, 259);
            this.cmbLetter3.Name = "cmbLetter3";
            this.cmbLetter3.Size = new System.Drawing.Size(60, 21);
            this.cmbLetter3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLetter3.TabIndex = 10;
            // 
            // grpBill
            // 
            this.grpBill.Controls.Add(this.chkShowCompanyInEstimate);
            this.grpBill.Controls.Add(this.chkshowDeclaration);
            this.grpBill.Controls.Add(this.chkshowTinNo);
            this.grpBill.Controls.Add(this.chkshowTaxAndNonTaxSum);
            this.grpBill.Controls.Add(this.chkShowTakenBy);
            this.grpBill.Controls.Add(this.chkShowTaxSeperately);
            this.grpBill.Controls.Add(this.chkShowDiscountInBill);
            this.grpBill.Controls.Add(this.chkShowMrpInRBill);
            this.grpBill.Controls.Add(this.chkPrintContinously);
            this.grpBill.Controls.Add(this.chkShowCodeInBill);
            this.grpBill.Controls.Add(this.chkShowGrossAmountInBill);
            this.grpBill.Controls.Add(this.chkShowTaxRate);
            this.grpBill.BackColor = System.Drawing.Color.Transparent;
            this.grpBill.Location = new System.Drawing.Point(245, 10);
            this.grpBill.Name = "grpBill";
            this.grpBill.Size = new System.Drawing.Size(225, 340);
            this.grpBill.TabStop = false;
            this.grpBill.Text = "Bill";
            this.grpBill.TabIndex = 1;
            // 
            // chkShowTaxRate
            // 
            this.chkShowTaxRate.AutoSize = true;
            this.chkShowTaxRate.BackColor = System.Drawing.Color.Transparent;
            this.chkShowTaxRate.Location = new System.Drawing.Point(12, 25);
            this.chkShowTaxRate.Name = "chkShowTaxRate";
            this.chkShowTaxRate.Size = new System.Drawing.Size(230, 17);
            this.chkShowTaxRate.Text = "Show Tax Rate";
            this.chkShowTaxRate.UseVisualStyleBackColor = false;
            this.chkShowTaxRate.TabIndex = 0;
            // 
            // chkShowGrossAmountInBill
            // 
            this.chkShowGrossAmountInBill.AutoSize = true;
            this.chkShowGrossAmountInBill.BackColor = System.Drawing.Color.Transparent;
            this.chkShowGrossAmountInBill.Location = new System.Drawing.Point(12, 51);
            this.chkShowGrossAmountInBill.Name = "chkShowGrossAmountInBill";
            this.chkShowGrossAmountInBill.Size = new System.Drawing.Size(230, 17);
            this.chkShowGrossAmountInBill.Text = "Show Gross Amount In Bill";
            this.chkShowGrossAmountInBill.UseVisualStyleBackColor = false;
            this.chkShowGrossAmountInBill.TabIndex = 1;
            // 
            // chkShowCodeInBill
            // 
            this.chkShowCodeInBill.AutoSize = true;
            this.chkShowCodeInBill.BackColor = System.Drawing.Color.Transparent;
            this.chkShowCodeInBill.Location = new System.Drawing.Point(12, 77);
            this.chkShowCodeInBill.Name = "chkShowCodeInBill";
            this.chkShowCodeInBill.Size = new System.Drawing.Size(230, 17);
            this.chkShowCodeInBill.Text = "Show Code In Bill";
            this.chkShowCodeInBill.UseVisualStyleBackColor = false;
            this.chkShowCodeInBill.TabIndex = 2;
            // 
            // chkPrintContinously
            // 
            this.chkPrintContinously.AutoSize = true;
            this.chkPrintContinously.BackColor = System.Drawing.Color.Transparent;
            this.chkPrintContinously.Location = new System.Drawing.Point(12, 103);
            this.chkPrintContinously.Name = "chkPrintContinously";
            this.chkPrintContinously.Size = new System.Drawing.Size(230, 17);
            this.chkPrintContinously.Text = "Print Continuously";
            this.chkPrintContinously.UseVisualStyleBackColor = false;
            this.chkPrintContinously.TabIndex = 3;
            // 
            // chkShowMrpInRBill
            // 
            this.chkShowMrpInRBill.AutoSize = true;
            this.chkShowMrpInRBill.BackColor = System.Drawing.Color.Transparent;
            this.chkShowMrpInRBill.Location = new System.Drawing.Point(12, 129);
            this.chkShowMrpInRBill.Name = "chkShowMrpInRBill";
            this.chkShowMrpInRBill.Size = new System.Drawing.Size(230, 17);
            this.chkShowMrpInRBill.Text = "Show MRP In Retail Bill";
            this.chkShowMrpInRBill.UseVisualStyleBackColor = false;
            this.chkShowMrpInRBill.TabIndex = 4;
            // 
            // chkShowDiscountInBill
            // 
            this.chkShowDiscountInBill.AutoSize = true;
            this.chkShowDiscountInBill.BackColor = System.Drawing.Color.Transparent;
            this.chkShowDiscountInBill.Location = new System.Drawing.Point(12, 155);
            this.chkShowDiscountInBill.Name = "chkShowDiscountInBill";
            this.chkShowDiscountInBill.Size = new System.Drawing.Size(230, 17);
            this.chkShowDiscountInBill.Text = "Show Discount In Bill";
            this.chkShowDiscountInBill.UseVisualStyleBackColor = false;
            this.chkShowDiscountInBill.TabIndex = 5;
            // 
            // chkShowTaxSeperately
            // 
            this.chkShowTaxSeperately.AutoSize = true;
            this.chkShowTaxSeperately.BackColor = System.Drawing.Color.Transparent;
            this.chkShowTaxSeperately.Location = new System.Drawing.Point(12, 181);
            this.chkShowTaxSeperately.Name = "chkShowTaxSeperately";
            this.chkShowTaxSeperately.Size = new System.Drawing.Size(230, 17);
            this.chkShowTaxSeperately.Text = "Show Tax Separately";
            this.chkShowTaxSeperately.UseVisualStyleBackColor = false;
            this.chkShowTaxSeperately.TabIndex = 6;
            // 
            // chkShowTakenBy
            // 
            this.chkShowTakenBy.AutoSize = true;
            this.chkShowTakenBy.BackColor = System.Drawing.Color.Transparent;
            this.chkShowTakenBy.Location = new System.Drawing.Point(12, 207);
            this.chkShowTakenBy.Name = "chkShowTakenBy";
            this.chkShowTakenBy.Size = new System.Drawing.Size(230, 17);
            this.chkShowTakenBy.Text = "Show Taken By";
            this.chkShowTakenBy.UseVisualStyleBackColor = false;
            this.chkShowTakenBy.TabIndex = 7;
            // 
            // chkshowTaxAndNonTaxSum
            // 
            this.chkshowTaxAndNonTaxSum.AutoSize = true;
            this.chkshowTaxAndNonTaxSum.BackColor = System.Drawing.Color.Transparent;
            this.chkshowTaxAndNonTaxSum.Location = new System.Drawing.Point(12, 233);
            this.chkshowTaxAndNonTaxSum.Name = "chkshowTaxAndNonTaxSum";
            this.chkshowTaxAndNonTaxSum.Size = new System.Drawing.Size(230, 17);
            this.chkshowTaxAndNonTaxSum.Text = "Show Tax And Non-Tax Sum";
            this.chkshowTaxAndNonTaxSum.UseVisualStyleBackColor = false;
            this.chkshowTaxAndNonTaxSum.TabIndex = 8;
            // 
            // chkshowTinNo
            // 
            this.chkshowTinNo.AutoSize = true;
            this.chkshowTinNo.BackColor = System.Drawing.Color.Transparent;
            this.chkshowTinNo.Location = new System.Drawing.Point(12, 259);
            this.chkshowTinNo.Name = "chkshowTinNo";
            this.chkshowTinNo.Size = new System.Drawing.Size(230, 17);
            this.chkshowTinNo.Text = "Show TIN No";
            this.chkshowTinNo.UseVisualStyleBackColor = false;
            this.chkshowTinNo.TabIndex = 9;
            // 
            // chkshowDeclaration
            // 
            this.chkshowDeclaration.AutoSize = true;
            this.chkshowDeclaration.BackColor = System.Drawing.Color.Transparent;
            this.chkshowDeclaration.Location = new System.Drawing.Point(12, 285);
            this.chkshowDeclaration.Name = "chkshowDeclaration";
            this.chkshowDeclaration.Size = new System.Drawing.Size(230, 17);
            this.chkshowDeclaration.Text = "Show Declaration";
            this.chkshowDeclaration.UseVisualStyleBackColor = false;
            this.chkshowDeclaration.TabIndex = 10;
            // 
            // chkShowCompanyInEstimate
            // 
            this.chkShowCompanyInEstimate.AutoSize = true;
            this.chkShowCompanyInEstimate.BackColor = System.Drawing.Color.Transparent;
            this.chkShowCompanyInEstimate.Location = new System.Drawing.Point(12, 311);
            this.chkShowCompanyInEstimate.Name = "chkShowCompanyInEstimate";
            this.chkShowCompanyInEstimate.Size = new System.Drawing.Size(230, 17);
            this.chkShowCompanyInEstimate.Text = "Show Company In Estimate";
            this.chkShowCompanyInEstimate.UseVisualStyleBackColor = false;
            this.chkShowCompanyInEstimate.TabIndex = 11;
            // 
            // grpPrintMode
            // 
            this.grpPrintMode.Controls.Add(this.optPdf);
            this.grpPrintMode.Controls.Add(this.optWindows);
            this.grpPrintMode.Controls.Add(this.optDos);
            this.grpPrintMode.BackColor = System.Drawing.Color.Transparent;
            this.grpPrintMode.Location = new System.Drawing.Point(480, 10);
            this.grpPrintMode.Name = "grpPrintMode";
            this.grpPrintMode.Size = new System.Drawing.Size(210, 100);
            this.grpPrintMode.TabStop = false;
            this.grpPrintMode.Text = "Print Sales Bill In";
            this.grpPrintMode.TabIndex = 2;
            // 
            // optDos
            // 
            this.optDos.AutoSize = true;
            this.optDos.Location = new System.Drawing.Point(12, 22);
            this.optDos.Name = "optDos";
            this.optDos.Size = new System.Drawing.Size(180, 17);
            this.optDos.Text = "DOS";
            this.optDos.UseVisualStyleBackColor = true;
            this.optDos.TabIndex = 0;
            // 
            // optWindows
            // 
            this.optWindows.AutoSize = true;
            this.optWindows.Location = new System.Drawing.Point(12, 46);
            this.optWindows.Name = "optWindows";
            this.optWindows.Size = new System.Drawing.Size(180, 17);
            this.optWindows.Text = "Windows";
            this.optWindows.UseVisualStyleBackColor = true;
            this.optWindows.TabIndex = 1;
            // 
            // optPdf
            // 
            this.optPdf.AutoSize = true;
            this.optPdf.Location = new System.Drawing.Point(12, 70);
            this.optPdf.Name = "optPdf";
            this.optPdf.Size = new System.Drawing.Size(180, 17);
            this.optPdf.Text = "PDF";
            this.optPdf.UseVisualStyleBackColor = true;
            this.optPdf.TabIndex = 2;
            // 
            // grpPaper
            // 
            this.grpPaper.Controls.Add(this.optOthers);
            this.grpPaper.Controls.Add(this.optSevenInchPaper);
            this.grpPaper.Controls.Add(this.optFourInchPaper);
            this.grpPaper.Controls.Add(this.optThreeInchPaper);
            this.grpPaper.BackColor = System.Drawing.Color.Transparent;
            this.grpPaper.Location = new System.Drawing.Point(480, 120);
            this.grpPaper.Name = "grpPaper";
            this.grpPaper.Size = new System.Drawing.Size(210, 124);
            this.grpPaper.TabStop = false;
            this.grpPaper.Text = "Paper Size";
            this.grpPaper.TabIndex = 3;
            // 
            // optThreeInchPaper
            // 
            this.optThreeInchPaper.AutoSize = true;
            this.optThreeInchPaper.Location = new System.Drawing.Point(12, 22);
            this.optThreeInchPaper.Name = "optThreeInchPaper";
            this.optThreeInchPaper.Size = new System.Drawing.Size(180, 17);
            this.optThreeInchPaper.Text = "3 Inch";
            this.optThreeInchPaper.UseVisualStyleBackColor = true;
            this.optThreeInchPaper.TabIndex = 0;
            // 
            // optFourInchPaper
            // 
            this.optFourInchPaper.AutoSize = true;
            this.optFourInchPaper.Location = new System.Drawing.Point(12, 46);
            this.optFourInchPaper.Name = "optFourInchPaper";
            this.optFourInchPaper.Size = new System.Drawing.Size(180, 17);
            this.optFourInchPaper.Text = "4 Inch";
            this.optFourInchPaper.UseVisualStyleBackColor = true;
            this.optFourInchPaper.TabIndex = 1;
            // 
            // optSevenInchPaper
            // 
            this.optSevenInchPaper.AutoSize = true;
            this.optSevenInchPaper.Location = new System.Drawing.Point(12, 70);
            this.optSevenInchPaper.Name = "optSevenInchPaper";
            this.optSevenInchPaper.Size = new System.Drawing.Size(180, 17);
            this.optSevenInchPaper.Text = "7 Inch";
            this.optSevenInchPaper.UseVisualStyleBackColor = true;
            this.optSevenInchPaper.TabIndex = 2;
            // 
            // optOthers
            // 
            this.optOthers.AutoSize = true;
            this.optOthers.Location = new System.Drawing.Point(12, 94);
            this.optOthers.Name = "optOthers";
            this.optOthers.Size = new System.Drawing.Size(180, 17);
            this.optOthers.Text = "Others";
            this.optOthers.UseVisualStyleBackColor = true;
            this.optOthers.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(485, 259);
            this.label2.Name = "label2";
            this.label2.Text = "Retail Bill Page Size";
            this.label2.TabIndex = 4;
            // 
            // txtRBillPageSize
            // 
            this.txtRBillPageSize.Location = new System.Drawing.Point(625, 256);
            this.txtRBillPageSize.Name = "txtRBillPageSize";
            this.txtRBillPageSize.Size = new System.Drawing.Size(60, 20);
            this.txtRBillPageSize.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(485, 287);
            this.label3.Name = "label3";
            this.label3.Text = "Fixed Lines Estimate";
            this.label3.TabIndex = 6;
            // 
            // txtFixedLinesEstimate
            // 
            this.txtFixedLinesEstimate.Location = new System.Drawing.Point(625, 284);
            this.txtFixedLinesEstimate.Name = "txtFixedLinesEstimate";
            this.txtFixedLinesEstimate.Size = new System.Drawing.Size(60, 20);
            this.txtFixedLinesEstimate.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(485, 315);
            this.label4.Name = "label4";
            this.label4.Text = "Fixed Lines Retail Sales";
            this.label4.TabIndex = 8;
            // 
            // txtFixedLinesRsales
            // 
            this.txtFixedLinesRsales.Location = new System.Drawing.Point(625, 312);
            this.txtFixedLinesRsales.Name = "txtFixedLinesRsales";
            this.txtFixedLinesRsales.Size = new System.Drawing.Size(60, 20);
            this.txtFixedLinesRsales.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(485, 343);
            this.label5.Name = "label5";
            this.label5.Text = "Retail Copies";
            this.label5.TabIndex = 10;
            // 
            // txtRetailCopies
            // 
            this.txtRetailCopies.Location = new System.Drawing.Point(625, 340);
            this.txtRetailCopies.Name = "txtRetailCopies";
            this.txtRetailCopies.Size = new System.Drawing.Size(60, 20);
            this.txtRetailCopies.TabIndex = 11;
            // 
            // grpFonts
            // 
            this.grpFonts.Controls.Add(this.txtDeclarationFontSizeSale);
            this.grpFonts.Controls.Add(this.label15);
            this.grpFonts.Controls.Add(this.txtThirdLineFontSizeSale);
            this.grpFonts.Controls.Add(this.label14);
            this.grpFonts.Controls.Add(this.txtSecondLineFontSizeSale);
            this.grpFonts.Controls.Add(this.label13);
            this.grpFonts.Controls.Add(this.chkContentBold4);
            this.grpFonts.Controls.Add(this.txtFontSize4);
            this.grpFonts.Controls.Add(this.label12);
            this.grpFonts.Controls.Add(this.chkContentBold3);
            this.grpFonts.Controls.Add(this.txtFontSize3);
            this.grpFonts.Controls.Add(this.label11);
            this.grpFonts.Controls.Add(this.cmbFontName3);
            this.grpFonts.Controls.Add(this.label10);
            this.grpFonts.Controls.Add(this.txtFontSize2);
            this.grpFonts.Controls.Add(this.label9);
            this.grpFonts.Controls.Add(this.cmbFontName2);
            this.grpFonts.Controls.Add(this.label8);
            this.grpFonts.Controls.Add(this.txtFontSize);
            this.grpFonts.Controls.Add(this.label7);
            this.grpFonts.Controls.Add(this.cmbFontName);
            this.grpFonts.Controls.Add(this.label6);
            this.grpFonts.BackColor = System.Drawing.Color.Transparent;
            this.grpFonts.Location = new System.Drawing.Point(700, 10);
            this.grpFonts.Name = "grpFonts";
            this.grpFonts.Size = new System.Drawing.Size(240, 330);
            this.grpFonts.TabStop = false;
            this.grpFonts.Text = "Fonts";
            this.grpFonts.TabIndex = 12;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 25);
            this.label6.Name = "label6";
            this.label6.Text = "Company Font";
            this.label6.TabIndex = 0;
            // 
            // cmbFontName
            // 
            this.cmbFontName.FormattingEnabled = true;
            this.cmbFontName.Location = new System.Drawing.Point(100, 22);
            this.cmbFontName.Name = "cmbFontName";
            this.cmbFontName.Size = new System.Drawing.Size(130, 21);
            this.cmbFontName.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 51);
            this.label7.Name = "label7";
            this.label7.Text = "Company Size";
            this.label7.TabIndex = 2;
            // 
            // txtFontSize
            // 
            this.txtFontSize.Location = new System.Drawing.Point(100, 48);
            this.txtFontSize.Name = "txtFontSize";
            this.txtFontSize.Size = new System.Drawing.Size(40, 20);
            this.txtFontSize.TabIndex = 3;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 83);
            this.label8.Name = "label8";
            this.label8.Text = "Caption Font";
            this.label8.TabIndex = 4;
            // 
            // cmbFontName2
            // 
            this.cmbFontName2.FormattingEnabled = true;
            this.cmbFontName2.Location = new System.Drawing.Point(100, 80);
            this.cmbFontName2.Name = "cmbFontName2";
            this.cmbFontName2.Size = new System.Drawing.Size(130, 21);
            this.cmbFontName2.TabIndex = 5;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 109);
            this.label9.Name = "label9";
            this.label9.Text = "Caption Size";
            this.label9.TabIndex = 6;
            // 
            // txtFontSize2
            // 
            this.txtFontSize2.Location = new System.Drawing.Point(100, 106);
            this.txtFontSize2.Name = "txtFontSize2";
            this.txtFontSize2.Size = new System.Drawing.Size(40, 20);
            this.txtFontSize2.TabIndex = 7;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 141);
            this.label10.Name = "label10";
            this.label10.Text = "Content Font";
            this.label10.TabIndex = 8;
            // 
            // cmbFontName3
            // 
            this.cmbFontName3.FormattingEnabled = true;
            this.cmbFontName3.Location = new System.Drawing.Point(100, 138);
            this.cmbFontName3.Name = "cmbFontName3";
            this.cmbFontName3.Size = new System.Drawing.Size(130, 21);
            this.cmbFontName3.TabIndex = 9;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 167);
            this.label11.Name = "label11";
            this.label11.Text = "Content Size";
            this.label11.TabIndex = 10;
            // 
            // txtFontSize3
            // 
            this.txtFontSize3.Location = new System.Drawing.Point(100, 164);
            this.txtFontSize3.Name = "txtFontSize3";
            this.txtFontSize3.Size = new System.Drawing.Size(40, 20);
            this.txtFontSize3.TabIndex = 11;
            // 
            // chkContentBold3
            // 
            this.chkContentBold3.AutoSize = true;
            this.chkContentBold3.BackColor = System.Drawing.Color.Transparent;
            this.chkContentBold3.Location = new System.Drawing.Point(140, 166);
            this.chkContentBold3.Name = "chkContentBold3";
            this.chkContentBold3.Size = new System.Drawing.Size(60, 17);
            this.chkContentBold3.Text = "Bold";
            this.chkContentBold3.UseVisualStyleBackColor = false;
            this.chkContentBold3.TabIndex = 12;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 199);
            this.label12.Name = "label12";
            this.label12.Text = "Report Size";
            this.label12.TabIndex = 13;
            // 
            // txtFontSize4
            // 
            this.txtFontSize4.Location = new System.Drawing.Point(100, 196);
            this.txtFontSize4.Name = "txtFontSize4";
            this.txtFontSize4.Size = new System.Drawing.Size(40, 20);
            this.txtFontSize4.TabIndex = 14;
            // 
            // chkContentBold4
            // 
            this.chkContentBold4.AutoSize = true;
            this.chkContentBold4.BackColor = System.Drawing.Color.Transparent;
            this.chkContentBold4.Location = new System.Drawing.Point(140, 198);
            this.chkContentBold4.Name = "chkContentBold4";
            this.chkContentBold4.Size = new System.Drawing.Size(60, 17);
            this.chkContentBold4.Text = "Bold";
            this.chkContentBold4.UseVisualStyleBackColor = false;
            this.chkContentBold4.TabIndex = 15;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(10, 231);
            this.label13.Name = "label13";
            this.label13.Text = "Second Line Size";
            this.label13.TabIndex = 16;
            // 
            // txtSecondLineFontSizeSale
            // 
            this.txtSecondLineFontSizeSale.Location = new System.Drawing.Point(140, 228);
            this.txtSecondLineFontSizeSale.Name = "txtSecondLineFontSizeSale";
            this.txtSecondLineFontSizeSale.Size = new System.Drawing.Size(40, 20);
            this.txtSecondLineFontSizeSale.TabIndex = 17;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(10, 257);
            this.label14.Name = "label14";
            this.label14.Text = "Third Line Size";
            this.label14.TabIndex = 18;
            // 
            // txtThirdLineFontSizeSale
            // 
            this.txtThirdLineFontSizeSale.Location = new System.Drawing.Point(140, 254);
            this.txtThirdLineFontSizeSale.Name = "txtThirdLineFontSizeSale";
            this.txtThirdLineFontSizeSale.Size = new System.Drawing.Size(40, 20);
            this.txtThirdLineFontSizeSale.TabIndex = 19;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(10, 283);
            this.label15.Name = "label15";
            this.label15.Text = "Declaration Size";
            this.label15.TabIndex = 20;
            // 
            // txtDeclarationFontSizeSale
            // 
            this.txtDeclarationFontSizeSale.Location = new System.Drawing.Point(140, 280);
            this.txtDeclarationFontSizeSale.Name = "txtDeclarationFontSizeSale";
            this.txtDeclarationFontSizeSale.Size = new System.Drawing.Size(40, 20);
            this.txtDeclarationFontSizeSale.TabIndex = 21;
            // 
            // grpWindowsPrint
            // 
            this.grpWindowsPrint.Controls.Add(this.txtCustomerLogoPosition);
            this.grpWindowsPrint.Controls.Add(this.label24);
            this.grpWindowsPrint.Controls.Add(this.txtTopMarginw);
            this.grpWindowsPrint.Controls.Add(this.label23);
            this.grpWindowsPrint.Controls.Add(this.txtLeftMarginw);
            this.grpWindowsPrint.Controls.Add(this.label22);
            this.grpWindowsPrint.Controls.Add(this.txtbatchWidthw);
            this.grpWindowsPrint.Controls.Add(this.label21);
            this.grpWindowsPrint.Controls.Add(this.txtcodeWidthw);
            this.grpWindowsPrint.Controls.Add(this.label20);
            this.grpWindowsPrint.Controls.Add(this.txtqtyWidthw);
            this.grpWindowsPrint.Controls.Add(this.label19);
            this.grpWindowsPrint.Controls.Add(this.txttotalWidthw);
            this.grpWindowsPrint.Controls.Add(this.label18);
            this.grpWindowsPrint.Controls.Add(this.txtrateWidthw);
            this.grpWindowsPrint.Controls.Add(this.label17);
            this.grpWindowsPrint.Controls.Add(this.txtpaperWidthw);
            this.grpWindowsPrint.Controls.Add(this.label16);
            this.grpWindowsPrint.BackColor = System.Drawing.Color.Transparent;
            this.grpWindowsPrint.Location = new System.Drawing.Point(10, 360);
            this.grpWindowsPrint.Name = "grpWindowsPrint";
            this.grpWindowsPrint.Size = new System.Drawing.Size(680, 120);
            this.grpWindowsPrint.TabStop = false;
            this.grpWindowsPrint.Text = "Windows Print";
            this.grpWindowsPrint.TabIndex = 13;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(12, 25);
            this.label16.Name = "label16";
            this.label16.Text = "Paper Width";
            this.label16.TabIndex = 0;
            // 
            // txtpaperWidthw
            // 
            this.txtpaperWidthw.Location = new System.Drawing.Point(152, 22);
            this.txtpaperWidthw.Name = "txtpaperWidthw";
            this.txtpaperWidthw.Size = new System.Drawing.Size(50, 20);
            this.txtpaperWidthw.TabIndex = 1;
            this.txtpaperWidthw.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRateWidth_KeyPress);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(12, 55);
            this.label17.Name = "label17";
            this.label17.Text = "Rate Width";
            this.label17.TabIndex = 2;
            // 
            // txtrateWidthw
            // 
            this.txtrateWidthw.Location = new System.Drawing.Point(152, 52);
            this.txtrateWidthw.Name = "txtrateWidthw";
            this.txtrateWidthw.Size = new System.Drawing.Size(50, 20);
            this.txtrateWidthw.TabIndex = 3;
            this.txtrateWidthw.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRateWidth_KeyPress);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(12, 85);
            this.label18.Name = "label18";
            this.label18.Text = "Total Width";
            this.label18.TabIndex = 4;
            // 
            // txttotalWidthw
            // 
            this.txttotalWidthw.Location = new System.Drawing.Point(152, 82);
            this.txttotalWidthw.Name = "txttotalWidthw";
            this.txttotalWidthw.Size = new System.Drawing.Size(50, 20);
            this.txttotalWidthw.TabIndex = 5;
            this.txttotalWidthw.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRateWidth_KeyPress);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(232, 25);
            this.label19.Name = "label19";
            this.label19.Text = "Quantity Width";
            this.label19.TabIndex = 6;
            // 
            // txtqtyWidthw
            // 
            this.txtqtyWidthw.Location = new System.Drawing.Point(372, 22);
            this.txtqtyWidthw.Name = "txtqtyWidthw";
            this.txtqtyWidthw.Size = new System.Drawing.Size(50, 20);
            this.txtqtyWidthw.TabIndex = 7;
            this.txtqtyWidthw.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRateWidth_KeyPress);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(232, 55);
            this.label20.Name = "label20";
            this.label20.Text = "Code Width";
            this.label20.TabIndex = 8;
            // 
            // txtcodeWidthw
            // 
            this.txtcodeWidthw.Location = new System.Drawing.Point(372, 52);
            this.txtcodeWidthw.Name = "txtcodeWidthw";
            this.txtcodeWidthw.Size = new System.Drawing.Size(50, 20);
            this.txtcodeWidthw.TabIndex = 9;
            this.txtcodeWidthw.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRateWidth_KeyPress);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(232, 85);
            this.label21.Name = "label21";
            this.label21.Text = "Batch Width";
            this.label21.TabIndex = 10;
            // 
            // txtbatchWidthw
            // 
            this.txtbatchWidthw.Location = new System.Drawing.Point(372, 82);
            this.txtbatchWidthw.Name = "txtbatchWidthw";
            this.txtbatchWidthw.Size = new System.Drawing.Size(50, 20);
            this.txtbatchWidthw.TabIndex = 11;
            this.txtbatchWidthw.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRateWidth_KeyPress);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(452, 25);
            this.label22.Name = "label22";
            this.label22.Text = "Left Margin";
            this.label22.TabIndex = 12;
            // 
            // txtLeftMarginw
            // 
            this.txtLeftMarginw.Location = new System.Drawing.Point(592, 22);
            this.txtLeftMarginw.Name = "txtLeftMarginw";
            this.txtLeftMarginw.Size = new System.Drawing.Size(50, 20);
            this.txtLeftMarginw.TabIndex = 13;
            this.txtLeftMarginw.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRateWidth_KeyPress);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(452, 55);
            this.label23.Name = "label23";
            this.label23.Text = "Top Margin";
            this.label23.TabIndex = 14;
            // 
            // txtTopMarginw
            // 
            this.txtTopMarginw.Location = new System.Drawing.Point(592, 52);
            this.txtTopMarginw.Name = "txtTopMarginw";
            this.txtTopMarginw.Size = new System.Drawing.Size(50, 20);
            this.txtTopMarginw.TabIndex = 15;
            this.txtTopMarginw.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRateWidth_KeyPress);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(452, 85);
            this.label24.Name = "label24";
            this.label24.Text = "Customer Logo Position";
            this.label24.TabIndex = 16;
            // 
            // txtCustomerLogoPosition
            // 
            this.txtCustomerLogoPosition.Location = new System.Drawing.Point(592, 82);
            this.txtCustomerLogoPosition.Name = "txtCustomerLogoPosition";
            this.txtCustomerLogoPosition.Size = new System.Drawing.Size(50, 20);
            this.txtCustomerLogoPosition.TabIndex = 17;
            // 
            // grpDosLayout
            // 
            this.grpDosLayout.Controls.Add(this.txtPushPaperUp);
            this.grpDosLayout.Controls.Add(this.label34);
            this.grpDosLayout.Controls.Add(this.txtPullPaperDown);
            this.grpDosLayout.Controls.Add(this.label33);
            this.grpDosLayout.Controls.Add(this.txtlinesBetweenHeaderBody);
            this.grpDosLayout.Controls.Add(this.label32);
            this.grpDosLayout.Controls.Add(this.txtleftMargin);
            this.grpDosLayout.Controls.Add(this.label31);
            this.grpDosLayout.Controls.Add(this.txtBatchWidth);
            this.grpDosLayout.Controls.Add(this.label30);
            this.grpDosLayout.Controls.Add(this.txtCodeWidth);
            this.grpDosLayout.Controls.Add(this.label29);
            this.grpDosLayout.Controls.Add(this.txtQuantityWidth);
            this.grpDosLayout.Controls.Add(this.label28);
            this.grpDosLayout.Controls.Add(this.txtTotalWidth);
            this.grpDosLayout.Controls.Add(this.label27);
            this.grpDosLayout.Controls.Add(this.txtRateWidth);
            this.grpDosLayout.Controls.Add(this.label26);
            this.grpDosLayout.Controls.Add(this.txtPaperWidth);
            this.grpDosLayout.Controls.Add(this.label25);
            this.grpDosLayout.BackColor = System.Drawing.Color.Transparent;
            this.grpDosLayout.Location = new System.Drawing.Point(10, 10);
            this.grpDosLayout.Name = "grpDosLayout";
            this.grpDosLayout.Size = new System.Drawing.Size(330, 330);
            this.grpDosLayout.TabStop = false;
            this.grpDosLayout.Text = "DOS Bill Layout";
            this.grpDosLayout.TabIndex = 0;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(12, 28);
            this.label25.Name = "label25";
            this.label25.Text = "Paper Width";
            this.label25.TabIndex = 0;
            // 
            // txtPaperWidth
            // 
            this.txtPaperWidth.Location = new System.Drawing.Point(202, 25);
            this.txtPaperWidth.Name = "txtPaperWidth";
            this.txtPaperWidth.Size = new System.Drawing.Size(60, 20);
            this.txtPaperWidth.TabIndex = 1;
            this.txtPaperWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRateWidth_KeyPress);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(12, 57);
            this.label26.Name = "label26";
            this.label26.Text = "Rate Width";
            this.label26.TabIndex = 2;
            // 
            // txtRateWidth
            // 
            this.txtRateWidth.Location = new System.Drawing.Point(202, 54);
            this.txtRateWidth.Name = "txtRateWidth";
            this.txtRateWidth.Size = new System.Drawing.Size(60, 20);
            this.txtRateWidth.TabIndex = 3;
            this.txtRateWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRateWidth_KeyPress);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(12, 86);
            this.label27.Name = "label27";
            this.label27.Text = "Total Width";
            this.label27.TabIndex = 4;
            // 
            // txtTotalWidth
            // 
            this.txtTotalWidth.Location = new System.Drawing.Point(202, 83);
            this.txtTotalWidth.Name = "txtTotalWidth";
            this.txtTotalWidth.Size = new System.Drawing.Size(60, 20);
            this.txtTotalWidth.TabIndex = 5;
            this.txtTotalWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRateWidth_KeyPress);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(12, 115);
            this.label28.Name = "label28";
            this.label28.Text = "Quantity Width";
            this.label28.TabIndex = 6;
            // 
            // txtQuantityWidth
            // 
            this.txtQuantityWidth.Location = new System.Drawing.Point(202, 112);
            this.txtQuantityWidth.Name = "txtQuantityWidth";
            this.txtQuantityWidth.Size = new System.Drawing.Size(60, 20);
            this.txtQuantityWidth.TabIndex = 7;
            this.txtQuantityWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRateWidth_KeyPress);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(12, 144);
            this.label29.Name = "label29";
            this.label29.Text = "Code Width";
            this.label29.TabIndex = 8;
            // 
            // txtCodeWidth
            // 
            this.txtCodeWidth.Location = new System.Drawing.Point(202, 141);
            this.txtCodeWidth.Name = "txtCodeWidth";
            this.txtCodeWidth.Size = new System.Drawing.Size(60, 20);
            this.txtCodeWidth.TabIndex = 9;
            this.txtCodeWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRateWidth_KeyPress);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(12, 173);
            this.label30.Name = "label30";
            this.label30.Text = "Batch Width";
            this.label30.TabIndex = 10;
            // 
            // txtBatchWidth
            // 
            this.txtBatchWidth.Location = new System.Drawing.Point(202, 170);
            this.txtBatchWidth.Name = "txtBatchWidth";
            this.txtBatchWidth.Size = new System.Drawing.Size(60, 20);
            this.txtBatchWidth.TabIndex = 11;
            this.txtBatchWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRateWidth_KeyPress);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(12, 202);
            this.label31.Name = "label31";
            this.label31.Text = "Left Margin";
            this.label31.TabIndex = 12;
            // 
            // txtleftMargin
            // 
            this.txtleftMargin.Location = new System.Drawing.Point(202, 199);
            this.txtleftMargin.Name = "txtleftMargin";
            this.txtleftMargin.Size = new System.Drawing.Size(60, 20);
            this.txtleftMargin.TabIndex = 13;
            this.txtleftMargin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRateWidth_KeyPress);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(12, 231);
            this.label32.Name = "label32";
            this.label32.Text = "Lines Between Header And Body";
            this.label32.TabIndex = 14;
            // 
            // txtlinesBetweenHeaderBody
            // 
            this.txtlinesBetweenHeaderBody.Location = new System.Drawing.Point(202, 228);
            this.txtlinesBetweenHeaderBody.Name = "txtlinesBetweenHeaderBody";
            this.txtlinesBetweenHeaderBody.Size = new System.Drawing.Size(60, 20);
            this.txtlinesBetweenHeaderBody.TabIndex = 15;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(12, 260);
            this.label33.Name = "label33";
            this.label33.Text = "Pull Paper Down";
            this.label33.TabIndex = 16;
            // 
            // txtPullPaperDown
            // 
            this.txtPullPaperDown.Location = new System.Drawing.Point(202, 257);
            this.txtPullPaperDown.Name = "txtPullPaperDown";
            this.txtPullPaperDown.Size = new System.Drawing.Size(60, 20);
            this.txtPullPaperDown.TabIndex = 17;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(12, 289);
            this.label34.Name = "label34";
            this.label34.Text = "Push Paper Up";
            this.label34.TabIndex = 18;
            // 
            // txtPushPaperUp
            // 
            this.txtPushPaperUp.Location = new System.Drawing.Point(202, 286);
            this.txtPushPaperUp.Name = "txtPushPaperUp";
            this.txtPushPaperUp.Size = new System.Drawing.Size(60, 20);
            this.txtPushPaperUp.TabIndex = 19;
            // 
            // grpDosPrinter
            // 
            this.grpDosPrinter.Controls.Add(this.chkDos2Usb);
            this.grpDosPrinter.Controls.Add(this.txtPrintShareName);
            this.grpDosPrinter.Controls.Add(this.label37);
            this.grpDosPrinter.Controls.Add(this.txtPrinterPort);
            this.grpDosPrinter.Controls.Add(this.label36);
            this.grpDosPrinter.Controls.Add(this.cmbPrintingMedia);
            this.grpDosPrinter.Controls.Add(this.label35);
            this.grpDosPrinter.BackColor = System.Drawing.Color.Transparent;
            this.grpDosPrinter.Location = new System.Drawing.Point(360, 10);
            this.grpDosPrinter.Name = "grpDosPrinter";
            this.grpDosPrinter.Size = new System.Drawing.Size(420, 160);
            this.grpDosPrinter.TabStop = false;
            this.grpDosPrinter.Text = "DOS Printer";
            this.grpDosPrinter.TabIndex = 1;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(12, 28);
            this.label35.Name = "label35";
            this.label35.Text = "Printing Media";
            this.label35.TabIndex = 0;
            // 
            // cmbPrintingMedia
            // 
            this.cmbPrintingMedia.FormattingEnabled = true;
            this.cmbPrintingMedia.Location = new System.Drawing.Point(142, 25);
            this.cmbPrintingMedia.Name = "cmbPrintingMedia";
            this.cmbPrintingMedia.Size = new System.Drawing.Size(200, 21);
            this.cmbPrintingMedia.TabIndex = 1;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(12, 58);
            this.label36.Name = "label36";
            this.label36.Text = "Printer Port";
            this.label36.TabIndex = 2;
            // 
            // txtPrinterPort
            // 
            this.txtPrinterPort.Location = new System.Drawing.Point(142, 55);
            this.txtPrinterPort.Name = "txtPrinterPort";
            this.txtPrinterPort.Size = new System.Drawing.Size(80, 20);
            this.txtPrinterPort.TabIndex = 3;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(12, 88);
            this.label37.Name = "label37";
            this.label37.Text = "Printer Share";
            this.label37.TabIndex = 4;
            // 
            // txtPrintShareName
            // 
            this.txtPrintShareName.Location = new System.Drawing.Point(142, 85);
            this.txtPrintShareName.Name = "txtPrintShareName";
            this.txtPrintShareName.Size = new System.Drawing.Size(200, 20);
            this.txtPrintShareName.TabIndex = 5;
            // 
            // chkDos2Usb
            // 
            this.chkDos2Usb.AutoSize = true;
            this.chkDos2Usb.BackColor = System.Drawing.Color.Transparent;
            this.chkDos2Usb.Location = new System.Drawing.Point(142, 118);
            this.chkDos2Usb.Name = "chkDos2Usb";
            this.chkDos2Usb.Size = new System.Drawing.Size(230, 17);
            this.chkDos2Usb.Text = "DOS To USB";
            this.chkDos2Usb.UseVisualStyleBackColor = false;
            this.chkDos2Usb.TabIndex = 6;
            // 
            // chkShowTaxBillCaption
            // 
            this.chkShowTaxBillCaption.AutoSize = true;
            this.chkShowTaxBillCaption.BackColor = System.Drawing.Color.Transparent;
            this.chkShowTaxBillCaption.Location = new System.Drawing.Point(15, 15);
            this.chkShowTaxBillCaption.Name = "chkShowTaxBillCaption";
            this.chkShowTaxBillCaption.Size = new System.Drawing.Size(230, 17);
            this.chkShowTaxBillCaption.Text = "Show Tax Bill Caption";
            this.chkShowTaxBillCaption.UseVisualStyleBackColor = false;
            this.chkShowTaxBillCaption.TabIndex = 0;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(15, 48);
            this.label38.Name = "label38";
            this.label38.Text = "Tax Bill Caption 1";
            this.label38.TabIndex = 1;
            // 
            // txttaxBillCaption1
            // 
            this.txttaxBillCaption1.Location = new System.Drawing.Point(155, 45);
            this.txttaxBillCaption1.Name = "txttaxBillCaption1";
            this.txttaxBillCaption1.Size = new System.Drawing.Size(560, 20);
            this.txttaxBillCaption1.TabIndex = 2;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(15, 76);
            this.label39.Name = "label39";
            this.label39.Text = "Tax Bill Caption 2";
            this.label39.TabIndex = 3;
            // 
            // txttaxBillCaption2
            // 
            this.txttaxBillCaption2.Location = new System.Drawing.Point(155, 73);
            this.txttaxBillCaption2.Name = "txttaxBillCaption2";
            this.txttaxBillCaption2.Size = new System.Drawing.Size(560, 20);
            this.txttaxBillCaption2.TabIndex = 4;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(15, 104);
            this.label40.Name = "label40";
            this.label40.Text = "Retail Bill Caption";
            this.label40.TabIndex = 5;
            // 
            // txtRetailBillCaption
            // 
            this.txtRetailBillCaption.Location = new System.Drawing.Point(155, 101);
            this.txtRetailBillCaption.Name = "txtRetailBillCaption";
            this.txtRetailBillCaption.Size = new System.Drawing.Size(560, 20);
            this.txtRetailBillCaption.TabIndex = 6;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(15, 132);
            this.label41.Name = "label41";
            this.label41.Text = "Estimate Name";
            this.label41.TabIndex = 7;
            // 
            // txtEstimateName
            // 
            this.txtEstimateName.Location = new System.Drawing.Point(155, 129);
            this.txtEstimateName.Name = "txtEstimateName";
            this.txtEstimateName.Size = new System.Drawing.Size(560, 20);
            this.txtEstimateName.TabIndex = 8;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(15, 160);
            this.label42.Name = "label42";
            this.label42.Text = "Declaration Line 1";
            this.label42.TabIndex = 9;
            // 
            // txtdeclarationLine1
            // 
            this.txtdeclarationLine1.Location = new System.Drawing.Point(155, 157);
            this.txtdeclarationLine1.Name = "txtdeclarationLine1";
            this.txtdeclarationLine1.Size = new System.Drawing.Size(560, 20);
            this.txtdeclarationLine1.TabIndex = 10;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(15, 188);
            this.label43.Name = "label43";
            this.label43.Text = "Declaration Line 2";
            this.label43.TabIndex = 11;
            // 
            // txtdeclarationLine2
            // 
            this.txtdeclarationLine2.Location = new System.Drawing.Point(155, 185);
            this.txtdeclarationLine2.Name = "txtdeclarationLine2";
            this.txtdeclarationLine2.Size = new System.Drawing.Size(560, 20);
            this.txtdeclarationLine2.TabIndex = 12;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(15, 216);
            this.label44.Name = "label44";
            this.label44.Text = "Declaration Line 3";
            this.label44.TabIndex = 13;
            // 
            // txtdeclarationLine3
            // 
            this.txtdeclarationLine3.Location = new System.Drawing.Point(155, 213);
            this.txtdeclarationLine3.Name = "txtdeclarationLine3";
            this.txtdeclarationLine3.Size = new System.Drawing.Size(560, 20);
            this.txtdeclarationLine3.TabIndex = 14;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(15, 244);
            this.label45.Name = "label45";
            this.label45.Text = "Declaration Line 4";
            this.label45.TabIndex = 15;
            // 
            // txtdeclarationLine4
            // 
            this.txtdeclarationLine4.Location = new System.Drawing.Point(155, 241);
            this.txtdeclarationLine4.Name = "txtdeclarationLine4";
            this.txtdeclarationLine4.Size = new System.Drawing.Size(560, 20);
            this.txtdeclarationLine4.TabIndex = 16;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(15, 272);
            this.label46.Name = "label46";
            this.label46.Text = "Declaration Line 5";
            this.label46.TabIndex = 17;
            // 
            // txtdeclarationLine5
            // 
            this.txtdeclarationLine5.Location = new System.Drawing.Point(155, 269);
            this.txtdeclarationLine5.Name = "txtdeclarationLine5";
            this.txtdeclarationLine5.Size = new System.Drawing.Size(560, 20);
            this.txtdeclarationLine5.TabIndex = 18;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(15, 300);
            this.label47.Name = "label47";
            this.label47.Text = "Declaration Line 6";
            this.label47.TabIndex = 19;
            // 
            // txtdeclarationLine6
            // 
            this.txtdeclarationLine6.Location = new System.Drawing.Point(155, 297);
            this.txtdeclarationLine6.Name = "txtdeclarationLine6";
            this.txtdeclarationLine6.Size = new System.Drawing.Size(560, 20);
            this.txtdeclarationLine6.TabIndex = 20;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(15, 328);
            this.label48.Name = "label48";
            this.label48.Text = "Greetings";
            this.label48.TabIndex = 21;
            // 
            // txtGreetings
            // 
            this.txtGreetings.Location = new System.Drawing.Point(155, 325);
            this.txtGreetings.Name = "txtGreetings";
            this.txtGreetings.Size = new System.Drawing.Size(560, 20);
            this.txtGreetings.TabIndex = 22;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(15, 356);
            this.label49.Name = "label49";
            this.label49.Text = "New Arrivals";
            this.label49.TabIndex = 23;
            // 
            // txtNewArrivals
            // 
            this.txtNewArrivals.Location = new System.Drawing.Point(155, 353);
            this.txtNewArrivals.Name = "txtNewArrivals";
            this.txtNewArrivals.Size = new System.Drawing.Size(560, 20);
            this.txtNewArrivals.TabIndex = 24;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(15, 384);
            this.label50.Name = "label50";
            this.label50.Text = "Declaration Text";
            this.label50.TabIndex = 25;
            // 
            // txtHelp
            // 
            this.txtHelp.Location = new System.Drawing.Point(155, 381);
            this.txtHelp.Name = "txtHelp";
            this.txtHelp.Multiline = true;
            this.txtHelp.ReadOnly = true;
            this.txtHelp.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtHelp.Size = new System.Drawing.Size(560, 80);
            this.txtHelp.TabIndex = 26;
            // 
            // btnOk3
            // 
            this.btnOk3.Location = new System.Drawing.Point(605, 476);
            this.btnOk3.Name = "btnOk3";
            this.btnOk3.Size = new System.Drawing.Size(110, 35);
            this.btnOk3.Text = "&Save Captions";
            this.btnOk3.UseVisualStyleBackColor = true;
            this.btnOk3.TabIndex = 27;
            this.btnOk3.Click += new System.EventHandler(this.btnOk3_Click);
            // 
            // grpProductColumns
            // 
            this.grpProductColumns.Controls.Add(this.chkShowRackNoInOp);
            this.grpProductColumns.Controls.Add(this.chkShowRackNoInPp);
            this.grpProductColumns.Controls.Add(this.chkShowRackNoInSp);
            this.grpProductColumns.Controls.Add(this.label62);
            this.grpProductColumns.Controls.Add(this.chkShowCatalogueCodeInOp);
            this.grpProductColumns.Controls.Add(this.chkShowCatalogueCodeInPp);
            this.grpProductColumns.Controls.Add(this.chkShowCatalogueCodeInSp);
            this.grpProductColumns.Controls.Add(this.label61);
            this.grpProductColumns.Controls.Add(this.chkShowMfgInOp);
            this.grpProductColumns.Controls.Add(this.chkShowMfgInPp);
            this.grpProductColumns.Controls.Add(this.chkShowMfgInSp);
            this.grpProductColumns.Controls.Add(this.label60);
            this.grpProductColumns.Controls.Add(this.chkShowBhMustInOp);
            this.grpProductColumns.Controls.Add(this.chkShowBhMustInPp);
            this.grpProductColumns.Controls.Add(this.chkShowBhMustInSp);
            this.grpProductColumns.Controls.Add(this.label59);
            this.grpProductColumns.Controls.Add(this.chkShowTaxeRateInOp);
            this.grpProductColumns.Controls.Add(this.chkShowTaxeRateInPp);
            this.grpProductColumns.Controls.Add(this.chkShowTaxeRateInSp);
            this.grpProductColumns.Controls.Add(this.label58);
            this.grpProductColumns.Controls.Add(this.chkShowLCostInOp);
            this.grpProductColumns.Controls.Add(this.chkShowLCostInPp);
            this.grpProductColumns.Controls.Add(this.chkShowLCostInSp);
            this.grpProductColumns.Controls.Add(this.label57);
            this.grpProductColumns.Controls.Add(this.chkShowPurRateInOp);
            this.grpProductColumns.Controls.Add(this.chkShowPurRateInPp);
            this.grpProductColumns.Controls.Add(this.chkShowPurRateInSp);
            this.grpProductColumns.Controls.Add(this.label56);
            this.grpProductColumns.Controls.Add(this.chkShowMrpInOp);
            this.grpProductColumns.Controls.Add(this.chkShowMrpInPp);
            this.grpProductColumns.Controls.Add(this.chkShowMrpInSp);
            this.grpProductColumns.Controls.Add(this.label55);
            this.grpProductColumns.Controls.Add(this.chkShowStockInOp);
            this.grpProductColumns.Controls.Add(this.chkShowStockInPp);
            this.grpProductColumns.Controls.Add(this.chkShowStockInSp);
            this.grpProductColumns.Controls.Add(this.label54);
            this.grpProductColumns.Controls.Add(this.label53);
            this.grpProductColumns.Controls.Add(this.label52);
            this.grpProductColumns.Controls.Add(this.label51);
            this.grpProductColumns.BackColor = System.Drawing.Color.Transparent;
            this.grpProductColumns.Location = new System.Drawing.Point(10, 10);
            this.grpProductColumns.Name = "grpProductColumns";
            this.grpProductColumns.Size = new System.Drawing.Size(520, 330);
            this.grpProductColumns.TabStop = false;
            this.grpProductColumns.Text = "Columns Shown In Product Lists";
            this.grpProductColumns.TabIndex = 0;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(180, 25);
            this.label51.Name = "label51";
            this.label51.Text = "Sales Pages";
            this.label51.TabIndex = 0;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(290, 25);
            this.label52.Name = "label52";
            this.label52.Text = "Purchase Pages";
            this.label52.TabIndex = 1;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(400, 25);
            this.label53.Name = "label53";
            this.label53.Text = "Other Pages";
            this.label53.TabIndex = 2;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(15, 51);
            this.label54.Name = "label54";
            this.label54.Text = "Stock";
            this.label54.TabIndex = 3;
            // 
            // chkShowStockInSp
            // 
            this.chkShowStockInSp.AutoSize = true;
            this.chkShowStockInSp.BackColor = System.Drawing.Color.Transparent;
            this.chkShowStockInSp.Location = new System.Drawing.Point(210, 50);
            this.chkShowStockInSp.Name = "chkShowStockInSp";
            this.chkShowStockInSp.Size = new System.Drawing.Size(15, 17);
            this.chkShowStockInSp.Text = "";
            this.chkShowStockInSp.UseVisualStyleBackColor = false;
            this.chkShowStockInSp.TabIndex = 4;
            // 
            // chkShowStockInPp
            // 
            this.chkShowStockInPp.AutoSize = true;
            this.chkShowStockInPp.BackColor = System.Drawing.Color.Transparent;
            this.chkShowStockInPp.Location = new System.Drawing.Point(320, 50);
            this.chkShowStockInPp.Name = "chkShowStockInPp";
            this.chkShowStockInPp.Size = new System.Drawing.Size(15, 17);
            this.chkShowStockInPp.Text = "";
            this.chkShowStockInPp.UseVisualStyleBackColor = false;
            this.chkShowStockInPp.TabIndex = 5;
            // 
            // chkShowStockInOp
            // 
            this.chkShowStockInOp.AutoSize = true;
            this.chkShowStockInOp.BackColor = System.Drawing.Color.Transparent;
            this.chkShowStockInOp.Location = new System.Drawing.Point(430, 50);
            this.chkShowStockInOp.Name = "chkShowStockInOp";
            this.chkShowStockInOp.Size = new System.Drawing.Size(15, 17);
            this.chkShowStockInOp.Text = "";
            this.chkShowStockInOp.UseVisualStyleBackColor = false;
            this.chkShowStockInOp.TabIndex = 6;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(15, 80);
            this.label55.Name = "label55";
            this.label55.Text = "MRP";
            this.label55.TabIndex = 7;
            // 
            // chkShowMrpInSp
            // 
            this.chkShowMrpInSp.AutoSize = true;
            this.chkShowMrpInSp.BackColor = System.Drawing.Color.Transparent;
            this.chkShowMrpInSp.Location = new System.Drawing.Point(210, 79);
            this.chkShowMrpInSp.Name = "chkShowMrpInSp";
            this.chkShowMrpInSp.Size = new System.Drawing.Size(15, 17);
            this.chkShowMrpInSp.Text = "";
            this.chkShowMrpInSp.UseVisualStyleBackColor = false;
            this.chkShowMrpInSp.TabIndex = 8;
            // 
            // chkShowMrpInPp
            // 
            this.chkShowMrpInPp.AutoSize = true;
            this.chkShowMrpInPp.BackColor = System.Drawing.Color.Transparent;
            this.chkShowMrpInPp.Location = new System.Drawing.Point(320, 79);
            this.chkShowMrpInPp.Name = "chkShowMrpInPp";
            this.chkShowMrpInPp.Size = new System.Drawing.Size(15, 17);
            this.chkShowMrpInPp.Text = "";
            this.chkShowMrpInPp.UseVisualStyleBackColor = false;
            this.chkShowMrpInPp.TabIndex = 9;
            // 
            // chkShowMrpInOp
            // 
            this.chkShowMrpInOp.AutoSize = true;
            this.chkShowMrpInOp.BackColor = System.Drawing.Color.Transparent;
            this.chkShowMrpInOp.Location = new System.Drawing.Point(430, 79);
            this.chkShowMrpInOp.Name = "chkShowMrpInOp";
            this.chkShowMrpInOp.Size = new System.Drawing.Size(15, 17);
            this.chkShowMrpInOp.Text = "";
            this.chkShowMrpInOp.UseVisualStyleBackColor = false;
            this.chkShowMrpInOp.TabIndex = 10;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(15, 109);
            this.label56.Name = "label56";
            this.label56.Text = "Purchase Rate";
            this.label56.TabIndex = 11;
            // 
            // chkShowPurRateInSp
            // 
            this.chkShowPurRateInSp.AutoSize = true;
            this.chkShowPurRateInSp.BackColor = System.Drawing.Color.Transparent;
            this.chkShowPurRateInSp.Location = new System.Drawing.Point(210, 108);
            this.chkShowPurRateInSp.Name = "chkShowPurRateInSp";
            this.chkShowPurRateInSp.Size = new System.Drawing.Size(15, 17);
            this.chkShowPurRateInSp.Text = "";
            this.chkShowPurRateInSp.UseVisualStyleBackColor = false;
            this.chkShowPurRateInSp.TabIndex = 12;
            // 
            // chkShowPurRateInPp
            // 
            this.chkShowPurRateInPp.AutoSize = true;
            this.chkShowPurRateInPp.BackColor = System.Drawing.Color.Transparent;
            this.chkShowPurRateInPp.Location = new System.Drawing.Point(320, 108);
            this.chkShowPurRateInPp.Name = "chkShowPurRateInPp";
            this.chkShowPurRateInPp.Size = new System.Drawing.Size(15, 17);
            this.chkShowPurRateInPp.Text = "";
            this.chkShowPurRateInPp.UseVisualStyleBackColor = false;
            this.chkShowPurRateInPp.TabIndex = 13;
            // 
            // chkShowPurRateInOp
            // 
            this.chkShowPurRateInOp.AutoSize = true;
            this.chkShowPurRateInOp.BackColor = System.Drawing.Color.Transparent;
            this.chkShowPurRateInOp.Location = new System.Drawing.Point(430, 108);
            this.chkShowPurRateInOp.Name = "chkShowPurRateInOp";
            this.chkShowPurRateInOp.Size = new System.Drawing.Size(15, 17);
            this.chkShowPurRateInOp.Text = "";
            this.chkShowPurRateInOp.UseVisualStyleBackColor = false;
            this.chkShowPurRateInOp.TabIndex = 14;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(15, 138);
            this.label57.Name = "label57";
            this.label57.Text = "Landing Cost";
            this.label57.TabIndex = 15;
            // 
            // chkShowLCostInSp
            // 
            this.chkShowLCostInSp.AutoSize = true;
            this.chkShowLCostInSp.BackColor = System.Drawing.Color.Transparent;
            this.chkShowLCostInSp.Location = new System.Drawing.Point(210, 137);
            this.chkShowLCostInSp.Name = "chkShowLCostInSp";
            this.chkShowLCostInSp.Size = new System.Drawing.Size(15, 17);
            this.chkShowLCostInSp.Text = "";
            this.chkShowLCostInSp.UseVisualStyleBackColor = false;
            this.chkShowLCostInSp.TabIndex = 16;
            // 
            // chkShowLCostInPp
            // 
            this.chkShowLCostInPp.AutoSize = true;
            this.chkShowLCostInPp.BackColor = System.Drawing.Color.Transparent;
            this.chkShowLCostInPp.Location = new System.Drawing.Point(320, 137);
            this.chkShowLCostInPp.Name = "chkShowLCostInPp";
            this.chkShowLCostInPp.Size = new System.Drawing.Size(15, 17);
            this.chkShowLCostInPp.Text = "";
            this.chkShowLCostInPp.UseVisualStyleBackColor = false;
            this.chkShowLCostInPp.TabIndex = 17;
            // 
            // chkShowLCostInOp
            // 
            this.chkShowLCostInOp.AutoSize = true;
            this.chkShowLCostInOp.BackColor = System.Drawing.Color.Transparent;
            this.chkShowLCostInOp.Location = new System.Drawing.Point(430, 137);
            this.chkShowLCostInOp.Name = "chkShowLCostInOp";
            this.chkShowLCostInOp.Size = new System.Drawing.Size(15, 17);
            this.chkShowLCostInOp.Text = "";
            this.chkShowLCostInOp.UseVisualStyleBackColor = false;
            this.chkShowLCostInOp.TabIndex = 18;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(15, 167);
            this.label58.Name = "label58";
            this.label58.Text = "Tax Rate";
            this.label58.TabIndex = 19;
            // 
            // chkShowTaxeRateInSp
            // 
            this.chkShowTaxeRateInSp.AutoSize = true;
            this.chkShowTaxeRateInSp.BackColor = System.Drawing.Color.Transparent;
            this.chkShowTaxeRateInSp.Location = new System.Drawing.Point(210, 166);
            this.chkShowTaxeRateInSp.Name = "chkShowTaxeRateInSp";
            this.chkShowTaxeRateInSp.Size = new System.Drawing.Size(15, 17);
            this.chkShowTaxeRateInSp.Text = "";
            this.chkShowTaxeRateInSp.UseVisualStyleBackColor = false;
            this.chkShowTaxeRateInSp.TabIndex = 20;
            // 
            // chkShowTaxeRateInPp
            // 
            this.chkShowTaxeRateInPp.AutoSize = true;
            this.chkShowTaxeRateInPp.BackColor = System.Drawing.Color.Transparent;
            this.chkShowTaxeRateInPp.Location = new System.Drawing.Point(320, 166);
            this.chkShowTaxeRateInPp.Name = "chkShowTaxeRateInPp";
            this.chkShowTaxeRateInPp.Size = new System.Drawing.Size(15, 17);
            this.chkShowTaxeRateInPp.Text = "";
            this.chkShowTaxeRateInPp.UseVisualStyleBackColor = false;
            this.chkShowTaxeRateInPp.TabIndex = 21;
            // 
            // chkShowTaxeRateInOp
            // 
            this.chkShowTaxeRateInOp.AutoSize = true;
            this.chkShowTaxeRateInOp.BackColor = System.Drawing.Color.Transparent;
            this.chkShowTaxeRateInOp.Location = new System.Drawing.Point(430, 166);
            this.chkShowTaxeRateInOp.Name = "chkShowTaxeRateInOp";
            this.chkShowTaxeRateInOp.Size = new System.Drawing.Size(15, 17);
            this.chkShowTaxeRateInOp.Text = "";
            this.chkShowTaxeRateInOp.UseVisualStyleBackColor = false;
            this.chkShowTaxeRateInOp.TabIndex = 22;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(15, 196);
            this.label59.Name = "label59";
            this.label59.Text = "BH Must";
            this.label59.TabIndex = 23;
            // 
            // chkShowBhMustInSp
            // 
            this.chkShowBhMustInSp.AutoSize = true;
            this.chkShowBhMustInSp.BackColor = System.Drawing.Color.Transparent;
            this.chkShowBhMustInSp.Location = new System.Drawing.Point(210, 195);
            this.chkShowBhMustInSp.Name = "chkShowBhMustInSp";
            this.chkShowBhMustInSp.Size = new System.Drawing.Size(15, 17);
            this.chkShowBhMustInSp.Text = "";
            this.chkShowBhMustInSp.UseVisualStyleBackColor = false;
            this.chkShowBhMustInSp.TabIndex = 24;
            // 
            // chkShowBhMustInPp
            // 
            this.chkShowBhMustInPp.AutoSize = true;
            this.chkShowBhMustInPp.BackColor = System.Drawing.Color.Transparent;
            this.chkShowBhMustInPp.Location = new System.Drawing.Point(320, 195);
            this.chkShowBhMustInPp.Name = "chkShowBhMustInPp";
            this.chkShowBhMustInPp.Size = new System.Drawing.Size(15, 17);
            this.chkShowBhMustInPp.Text = "";
            this.chkShowBhMustInPp.UseVisualStyleBackColor = false;
            this.chkShowBhMustInPp.TabIndex = 25;
            // 
            // chkShowBhMustInOp
            // 
            this.chkShowBhMustInOp.AutoSize = true;
            this.chkShowBhMustInOp.BackColor = System.Drawing.Color.Transparent;
            this.chkShowBhMustInOp.Location = new System.Drawing.Point(430, 195);
            this.chkShowBhMustInOp.Name = "chkShowBhMustInOp";
            this.chkShowBhMustInOp.Size = new System.Drawing.Size(15, 17);
            this.chkShowBhMustInOp.Text = "";
            this.chkShowBhMustInOp.UseVisualStyleBackColor = false;
            this.chkShowBhMustInOp.TabIndex = 26;
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(15, 225);
            this.label60.Name = "label60";
            this.label60.Text = "Manufacturer";
            this.label60.TabIndex = 27;
            // 
            // chkShowMfgInSp
            // 
            this.chkShowMfgInSp.AutoSize = true;
            this.chkShowMfgInSp.BackColor = System.Drawing.Color.Transparent;
            this.chkShowMfgInSp.Location = new System.Drawing.Point(210, 224);
            this.chkShowMfgInSp.Name = "chkShowMfgInSp";
            this.chkShowMfgInSp.Size = new System.Drawing.Size(15, 17);
            this.chkShowMfgInSp.Text = "";
            this.chkShowMfgInSp.UseVisualStyleBackColor = false;
            this.chkShowMfgInSp.TabIndex = 28;
            // 
            // chkShowMfgInPp
            // 
            this.chkShowMfgInPp.AutoSize = true;
            this.chkShowMfgInPp.BackColor = System.Drawing.Color.Transparent;
            this.chkShowMfgInPp.Location = new System.Drawing.Point(320, 224);
            this.chkShowMfgInPp.Name = "chkShowMfgInPp";
            this.chkShowMfgInPp.Size = new System.Drawing.Size(15, 17);
            this.chkShowMfgInPp.Text = "";
            this.chkShowMfgInPp.UseVisualStyleBackColor = false;
            this.chkShowMfgInPp.TabIndex = 29;
            // 
            // chkShowMfgInOp
            // 
            this.chkShowMfgInOp.AutoSize = true;
            this.chkShowMfgInOp.BackColor = System.Drawing.Color.Transparent;
            this.chkShowMfgInOp.Location = new System.Drawing.Point(430, 224);
            this.chkShowMfgInOp.Name = "chkShowMfgInOp";
            this.chkShowMfgInOp.Size = new System.Drawing.Size(15, 17);
            this.chkShowMfgInOp.Text = "";
            this.chkShowMfgInOp.UseVisualStyleBackColor = false;
            this.chkShowMfgInOp.TabIndex = 30;
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(15, 254);
            this.label61.Name = "label61";
            this.label61.Text = "Catalogue Code";
            this.label61.TabIndex = 31;
            // 
            // chkShowCatalogueCodeInSp
            // 
            this.chkShowCatalogueCodeInSp.AutoSize = true;
            this.chkShowCatalogueCodeInSp.BackColor = System.Drawing.Color.Transparent;
            this.chkShowCatalogueCodeInSp.Location = new System.Drawing.Point(210, 253);
            this.chkShowCatalogueCodeInSp.Name = "chkShowCatalogueCodeInSp";
            this.chkShowCatalogueCodeInSp.Size = new System.Drawing.Size(15, 17);
            this.chkShowCatalogueCodeInSp.Text = "";
            this.chkShowCatalogueCodeInSp.UseVisualStyleBackColor = false;
            this.chkShowCatalogueCodeInSp.TabIndex = 32;
            // 
            // chkShowCatalogueCodeInPp
            // 
            this.chkShowCatalogueCodeInPp.AutoSize = true;
            this.chkShowCatalogueCodeInPp.BackColor = System.Drawing.Color.Transparent;
            this.chkShowCatalogueCodeInPp.Location = new System.Drawing.Point(320, 253);
            this.chkShowCatalogueCodeInPp.Name = "chkShowCatalogueCodeInPp";
            this.chkShowCatalogueCodeInPp.Size = new System.Drawing.Size(15, 17);
            this.chkShowCatalogueCodeInPp.Text = "";
            this.chkShowCatalogueCodeInPp.UseVisualStyleBackColor = false;
            this.chkShowCatalogueCodeInPp.TabIndex = 33;
            // 
            // chkShowCatalogueCodeInOp
            // 
            this.chkShowCatalogueCodeInOp.AutoSize = true;
            this.chkShowCatalogueCodeInOp.BackColor = System.Drawing.Color.Transparent;
            this.chkShowCatalogueCodeInOp.Location = new System.Drawing.Point(430, 253);
            this.chkShowCatalogueCodeInOp.Name = "chkShowCatalogueCodeInOp";
            this.chkShowCatalogueCodeInOp.Size = new System.Drawing.Size(15, 17);
            this.chkShowCatalogueCodeInOp.Text = "";
            this.chkShowCatalogueCodeInOp.UseVisualStyleBackColor = false;
            this.chkShowCatalogueCodeInOp.TabIndex = 34;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(15, 283);
            this.label62.Name = "label62";
            this.label62.Text = "Rack No";
            this.label62.TabIndex = 35;
            // 
            // chkShowRackNoInSp
            // 
            this.chkShowRackNoInSp.AutoSize = true;
            this.chkShowRackNoInSp.BackColor = System.Drawing.Color.Transparent;
            this.chkShowRackNoInSp.Location = new System.Drawing.Point(210, 282);
            this.chkShowRackNoInSp.Name = "chkShowRackNoInSp";
            this.chkShowRackNoInSp.Size = new System.Drawing.Size(15, 17);
            this.chkShowRackNoInSp.Text = "";
            this.chkShowRackNoInSp.UseVisualStyleBackColor = false;
            this.chkShowRackNoInSp.TabIndex = 36;
            // 
            // chkShowRackNoInPp
            // 
            this.chkShowRackNoInPp.AutoSize = true;
            this.chkShowRackNoInPp.BackColor = System.Drawing.Color.Transparent;
            this.chkShowRackNoInPp.Location = new System.Drawing.Point(320, 282);
            this.chkShowRackNoInPp.Name = "chkShowRackNoInPp";
            this.chkShowRackNoInPp.Size = new System.Drawing.Size(15, 17);
            this.chkShowRackNoInPp.Text = "";
            this.chkShowRackNoInPp.UseVisualStyleBackColor = false;
            this.chkShowRackNoInPp.TabIndex = 37;
            // 
            // chkShowRackNoInOp
            // 
            this.chkShowRackNoInOp.AutoSize = true;
            this.chkShowRackNoInOp.BackColor = System.Drawing.Color.Transparent;
            this.chkShowRackNoInOp.Location = new System.Drawing.Point(430, 282);
            this.chkShowRackNoInOp.Name = "chkShowRackNoInOp";
            this.chkShowRackNoInOp.Size = new System.Drawing.Size(15, 17);
            this.chkShowRackNoInOp.Text = "";
            this.chkShowRackNoInOp.UseVisualStyleBackColor = false;
            this.chkShowRackNoInOp.TabIndex = 38;
            // 
            // grpListMode
            // 
            this.grpListMode.Controls.Add(this.optName2Product);
            this.grpListMode.Controls.Add(this.optItemCode2Product);
            this.grpListMode.BackColor = System.Drawing.Color.Transparent;
            this.grpListMode.Location = new System.Drawing.Point(550, 10);
            this.grpListMode.Name = "grpListMode";
            this.grpListMode.Size = new System.Drawing.Size(260, 80);
            this.grpListMode.TabStop = false;
            this.grpListMode.Text = "Product List Shows";
            this.grpListMode.TabIndex = 1;
            // 
            // optItemCode2Product
            // 
            this.optItemCode2Product.AutoSize = true;
            this.optItemCode2Product.Location = new System.Drawing.Point(12, 22);
            this.optItemCode2Product.Name = "optItemCode2Product";
            this.optItemCode2Product.Size = new System.Drawing.Size(200, 17);
            this.optItemCode2Product.Text = "Item Code To Product";
            this.optItemCode2Product.UseVisualStyleBackColor = true;
            this.optItemCode2Product.TabIndex = 0;
            // 
            // optName2Product
            // 
            this.optName2Product.AutoSize = true;
            this.optName2Product.Location = new System.Drawing.Point(12, 48);
            this.optName2Product.Name = "optName2Product";
            this.optName2Product.Size = new System.Drawing.Size(200, 17);
            this.optName2Product.Text = "Name To Product";
            this.optName2Product.UseVisualStyleBackColor = true;
            this.optName2Product.TabIndex = 1;
            // 
            // btnOk4
            // 
            this.btnOk4.Location = new System.Drawing.Point(420, 350);
            this.btnOk4.Name = "btnOk4";
            this.btnOk4.Size = new System.Drawing.Size(110, 35);
            this.btnOk4.Text = "Save &List";
            this.btnOk4.UseVisualStyleBackColor = true;
            this.btnOk4.TabIndex = 2;
            this.btnOk4.Click += new System.EventHandler(this.btnOk4_Click);
            // 
            // cmdOk
            // 
            this.cmdOk.Location = new System.Drawing.Point(780, 630);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(110, 35);
            this.cmdOk.Text = "&OK";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdOk.TabIndex = 1;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cmdClose
            // 
            this.cmdClose.Location = new System.Drawing.Point(900, 630);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(110, 35);
            this.cmdClose.Text = "&Close";
            this.cmdClose.UseVisualStyleBackColor = true;
            this.cmdClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdClose.TabIndex = 2;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // SalesOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1024, 677);
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.tabControl1);
            this.Name = "SalesOptions";
            this.Text = "Store Settings";
            this.Load += new System.EventHandler(this.SalesOptions_Load);
            this.grpListMode.ResumeLayout(false);
            this.grpListMode.PerformLayout();
            this.grpProductColumns.ResumeLayout(false);
            this.grpProductColumns.PerformLayout();
            this.grpDosPrinter.ResumeLayout(false);
            this.grpDosPrinter.PerformLayout();
            this.grpDosLayout.ResumeLayout(false);
            this.grpDosLayout.PerformLayout();
            this.grpWindowsPrint.ResumeLayout(false);
            this.grpWindowsPrint.PerformLayout();
            this.grpFonts.ResumeLayout(false);
            this.grpFonts.PerformLayout();
            this.grpPaper.ResumeLayout(false);
            this.grpPaper.PerformLayout();
            this.grpPrintMode.ResumeLayout(false);
            this.grpPrintMode.PerformLayout();
            this.grpBill.ResumeLayout(false);
            this.grpBill.PerformLayout();
            this.grpSales.ResumeLayout(false);
            this.grpSales.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.GroupBox grpSales;
        private System.Windows.Forms.CheckBox chkCollectTax;
        private System.Windows.Forms.CheckBox chkEstimateRecorded;
        private System.Windows.Forms.CheckBox chkSaleOnNoStock;
        private System.Windows.Forms.CheckBox chkShowDiscRate;
        private System.Windows.Forms.CheckBox chkSalesReturnOnlyOnce;
        private System.Windows.Forms.CheckBox chkShowBatchExpiry;
        private System.Windows.Forms.CheckBox chkShowKitFromStudent;
        private System.Windows.Forms.CheckBox chkBundleSaleIndividualRate;
        private System.Windows.Forms.CheckBox chkCashSalesRounded;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbLetter3;
        private System.Windows.Forms.GroupBox grpBill;
        private System.Windows.Forms.CheckBox chkShowTaxRate;
        private System.Windows.Forms.CheckBox chkShowGrossAmountInBill;
        private System.Windows.Forms.CheckBox chkShowCodeInBill;
        private System.Windows.Forms.CheckBox chkPrintContinously;
        private System.Windows.Forms.CheckBox chkShowMrpInRBill;
        private System.Windows.Forms.CheckBox chkShowDiscountInBill;
        private System.Windows.Forms.CheckBox chkShowTaxSeperately;
        private System.Windows.Forms.CheckBox chkShowTakenBy;
        private System.Windows.Forms.CheckBox chkshowTaxAndNonTaxSum;
        private System.Windows.Forms.CheckBox chkshowTinNo;
        private System.Windows.Forms.CheckBox chkshowDeclaration;
        private System.Windows.Forms.CheckBox chkShowCompanyInEstimate;
        private System.Windows.Forms.GroupBox grpPrintMode;
        private System.Windows.Forms.RadioButton optDos;
        private System.Windows.Forms.RadioButton optWindows;
        private System.Windows.Forms.RadioButton optPdf;
        private System.Windows.Forms.GroupBox grpPaper;
        private System.Windows.Forms.RadioButton optThreeInchPaper;
        private System.Windows.Forms.RadioButton optFourInchPaper;
        private System.Windows.Forms.RadioButton optSevenInchPaper;
        private System.Windows.Forms.RadioButton optOthers;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtRBillPageSize;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtFixedLinesEstimate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtFixedLinesRsales;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtRetailCopies;
        private System.Windows.Forms.GroupBox grpFonts;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbFontName;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtFontSize;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbFontName2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtFontSize2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cmbFontName3;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtFontSize3;
        private System.Windows.Forms.CheckBox chkContentBold3;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtFontSize4;
        private System.Windows.Forms.CheckBox chkContentBold4;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtSecondLineFontSizeSale;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtThirdLineFontSizeSale;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtDeclarationFontSizeSale;
        private System.Windows.Forms.GroupBox grpWindowsPrint;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtpaperWidthw;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtrateWidthw;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txttotalWidthw;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtqtyWidthw;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtcodeWidthw;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtbatchWidthw;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtLeftMarginw;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtTopMarginw;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txtCustomerLogoPosition;
        private System.Windows.Forms.GroupBox grpDosLayout;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txtPaperWidth;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txtRateWidth;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox txtTotalWidth;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox txtQuantityWidth;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox txtCodeWidth;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox txtBatchWidth;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox txtleftMargin;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox txtlinesBetweenHeaderBody;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox txtPullPaperDown;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox txtPushPaperUp;
        private System.Windows.Forms.GroupBox grpDosPrinter;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.ComboBox cmbPrintingMedia;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox txtPrinterPort;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox txtPrintShareName;
        private System.Windows.Forms.CheckBox chkDos2Usb;
        private System.Windows.Forms.CheckBox chkShowTaxBillCaption;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox txttaxBillCaption1;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox txttaxBillCaption2;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TextBox txtRetailBillCaption;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TextBox txtEstimateName;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TextBox txtdeclarationLine1;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox txtdeclarationLine2;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TextBox txtdeclarationLine3;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.TextBox txtdeclarationLine4;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.TextBox txtdeclarationLine5;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.TextBox txtdeclarationLine6;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.TextBox txtGreetings;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.TextBox txtNewArrivals;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.TextBox txtHelp;
        private System.Windows.Forms.Button btnOk3;
        private System.Windows.Forms.GroupBox grpProductColumns;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.CheckBox chkShowStockInSp;
        private System.Windows.Forms.CheckBox chkShowStockInPp;
        private System.Windows.Forms.CheckBox chkShowStockInOp;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.CheckBox chkShowMrpInSp;
        private System.Windows.Forms.CheckBox chkShowMrpInPp;
        private System.Windows.Forms.CheckBox chkShowMrpInOp;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.CheckBox chkShowPurRateInSp;
        private System.Windows.Forms.CheckBox chkShowPurRateInPp;
        private System.Windows.Forms.CheckBox chkShowPurRateInOp;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.CheckBox chkShowLCostInSp;
        private System.Windows.Forms.CheckBox chkShowLCostInPp;
        private System.Windows.Forms.CheckBox chkShowLCostInOp;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.CheckBox chkShowTaxeRateInSp;
        private System.Windows.Forms.CheckBox chkShowTaxeRateInPp;
        private System.Windows.Forms.CheckBox chkShowTaxeRateInOp;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.CheckBox chkShowBhMustInSp;
        private System.Windows.Forms.CheckBox chkShowBhMustInPp;
        private System.Windows.Forms.CheckBox chkShowBhMustInOp;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.CheckBox chkShowMfgInSp;
        private System.Windows.Forms.CheckBox chkShowMfgInPp;
        private System.Windows.Forms.CheckBox chkShowMfgInOp;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.CheckBox chkShowCatalogueCodeInSp;
        private System.Windows.Forms.CheckBox chkShowCatalogueCodeInPp;
        private System.Windows.Forms.CheckBox chkShowCatalogueCodeInOp;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.CheckBox chkShowRackNoInSp;
        private System.Windows.Forms.CheckBox chkShowRackNoInPp;
        private System.Windows.Forms.CheckBox chkShowRackNoInOp;
        private System.Windows.Forms.GroupBox grpListMode;
        private System.Windows.Forms.RadioButton optItemCode2Product;
        private System.Windows.Forms.RadioButton optName2Product;
        private System.Windows.Forms.Button btnOk4;
        private System.Windows.Forms.Button cmdOk;
        private System.Windows.Forms.Button cmdClose;
        private System.Data.SqlClient.SqlCommand cmdR;
        private System.Data.SqlClient.SqlCommand cmdW;
        private System.Data.SqlClient.SqlCommand cmdT;
    }
}
