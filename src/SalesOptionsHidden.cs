/*
 * Shows a panel of yes/no sales settings that are stored as keyed entries in the database, and
 * saves them back. On load, a read command and a write command are bound to the shared
 * DbModule.con connection. The read command runs once per key, and a box is ticked only when the
 * returned text is exactly "1". OK writes every box back as "1" or "0" through the write command
 * in one transaction, so either all keys change or none do. The write command is created in the
 * load handler, so OK depends on load having run first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace School
{
	/// <summary>
	/// Each checkbox pairs with one entry key that is read in SalesOptions_Load and written in
	/// cmdOk_Click. Adding a flag means adding the control here and a matching step in both
	/// handlers.
	/// </summary>
	public class SalesOptionsHidden : System.Windows.Forms.Form
	{
		/// <summary>
		/// Disposed in Dispose only when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox chkMedicalStore;
		private System.Windows.Forms.CheckBox chkShowCustomerListOnLetter;
		private System.Windows.Forms.CheckBox chkShowCCcodeInInventoryPages;
		private System.Windows.Forms.CheckBox chkSummaryPrinting;
		private System.Windows.Forms.CheckBox chkBundleSales;
		private System.Windows.Forms.CheckBox chkTaxesFirm;
		private System.Windows.Forms.CheckBox chkQuotaSalesAndDesignation;
		private System.Windows.Forms.CheckBox chkEmailServiceEnabled;
		private System.Windows.Forms.CheckBox chkSendCustomerEmail;
		private System.Windows.Forms.CheckBox chkSendDealerEmail;
		private System.Windows.Forms.CheckBox chkCharity;
		private System.Windows.Forms.CheckBox chkShowSalesPages;
		private System.Windows.Forms.CheckBox chkSchool;
		private System.Windows.Forms.CheckBox chkWholeSalesDealer;
		private System.Windows.Forms.CheckBox chkShowOldCatalogCode;
		private System.Windows.Forms.CheckBox chkVehicleNoInSales;
		private System.Windows.Forms.CheckBox chkShowWarrantyDetails;
		private System.Windows.Forms.CheckBox chkShowPieceInKg;
		private System.Windows.Forms.CheckBox chkHospital;
		private System.Windows.Forms.CheckBox chkShowPatientDetails;
		private System.Windows.Forms.CheckBox chkCustomerFull;
		private System.Windows.Forms.CheckBox chkShowInArabic;
		private System.Windows.Forms.CheckBox chkShowElecode;
		private System.Windows.Forms.Button cmdClose;
		private System.Windows.Forms.Button cmdOk;
		private System.Windows.Forms.CheckBox chkCBSESchool;
		private System.Windows.Forms.CheckBox chkRunningCashBalanceMethod;
		private System.Windows.Forms.CheckBox chkEnablePunchingSms;
		/// <summary>
		/// Created on load and reused for every key. Only the value of its single parameter changes
		/// between calls.
		/// </summary>
		private System.Data.SqlClient.SqlCommand cmdR;
		/// <summary>
		/// Created on load. Its two parameters are added at the start of each OK click and cleared
		/// at the end, whether the save commits or rolls back.
		/// </summary>
		private System.Data.SqlClient.SqlCommand cmdW;

		#region Form's Overridden Methods
		/// <summary>
		/// Frees the components container only on an explicit dispose (disposing true). The base
		/// form then releases its own controls and window handle.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Places all checkboxes and both buttons inside groupBox1, in two columns at x 29 and x
		/// 294. SuspendLayout and ResumeLayout bracket the setup so layout runs once after every
		/// control is added, not after each one. The "&amp;OK" text gives an Alt+O shortcut, and
		/// "&amp;&amp;" shows a single ampersand.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cmdClose = new System.Windows.Forms.Button();
			this.chkCBSESchool = new System.Windows.Forms.CheckBox();
			this.cmdOk = new System.Windows.Forms.Button();
			this.chkMedicalStore = new System.Windows.Forms.CheckBox();
			this.chkShowCustomerListOnLetter = new System.Windows.Forms.CheckBox();
			this.chkShowCCcodeInInventoryPages = new System.Windows.Forms.CheckBox();
			this.chkSummaryPrinting = new System.Windows.Forms.CheckBox();
			this.chkRunningCashBalanceMethod = new System.Windows.Forms.CheckBox();
			this.chkBundleSales = new System.Windows.Forms.CheckBox();
			this.chkTaxesFirm = new System.Windows.Forms.CheckBox();
			this.chkQuotaSalesAndDesignation = new System.Windows.Forms.CheckBox();
			this.chkEmailServiceEnabled = new System.Windows.Forms.CheckBox();
			this.chkSendCustomerEmail = new System.Windows.Forms.CheckBox();
			this.chkSendDealerEmail = new System.Windows.Forms.CheckBox();
			this.chkCharity = new System.Windows.Forms.CheckBox();
			this.chkShowSalesPages = new System.Windows.Forms.CheckBox();
			this.chkSchool = new System.Windows.Forms.CheckBox();
			this.chkWholeSalesDealer = new System.Windows.Forms.CheckBox();
			this.chkShowOldCatalogCode = new System.Windows.Forms.CheckBox();
			this.chkVehicleNoInSales = new System.Windows.Forms.CheckBox();
			this.chkShowWarrantyDetails = new System.Windows.Forms.CheckBox();
			this.chkShowPieceInKg = new System.Windows.Forms.CheckBox();
			this.chkHospital = new System.Windows.Forms.CheckBox();
			this.chkShowPatientDetails = new System.Windows.Forms.CheckBox();
			this.chkCustomerFull = new System.Windows.Forms.CheckBox();
			this.chkShowInArabic = new System.Windows.Forms.CheckBox();
			this.chkShowElecode = new System.Windows.Forms.CheckBox();
			this.chkEnablePunchingSms = new System.Windows.Forms.CheckBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.Transparent;
			this.groupBox1.Controls.Add(this.cmdClose);
			this.groupBox1.Controls.Add(this.chkCBSESchool);
			this.groupBox1.Controls.Add(this.cmdOk);
			this.groupBox1.Controls.Add(this.chkMedicalStore);
			this.groupBox1.Controls.Add(this.chkShowCustomerListOnLetter);
			this.groupBox1.Controls.Add(this.chkShowCCcodeInInventoryPages);
			this.groupBox1.Controls.Add(this.chkSummaryPrinting);
			this.groupBox1.Controls.Add(this.chkEnablePunchingSms);
			this.groupBox1.Controls.Add(this.chkRunningCashBalanceMethod);
			this.groupBox1.Controls.Add(this.chkBundleSales);
			this.groupBox1.Controls.Add(this.chkTaxesFirm);
			this.groupBox1.Controls.Add(this.chkQuotaSalesAndDesignation);
			this.groupBox1.Controls.Add(this.chkEmailServiceEnabled);
			this.groupBox1.Controls.Add(this.chkSendCustomerEmail);
			this.groupBox1.Controls.Add(this.chkSendDealerEmail);
			this.groupBox1.Controls.Add(this.chkCharity);
			this.groupBox1.Controls.Add(this.chkShowSalesPages);
			this.groupBox1.Controls.Add(this.chkSchool);
			this.groupBox1.Controls.Add(this.chkWholeSalesDealer);
			this.groupBox1.Controls.Add(this.chkShowOldCatalogCode);
			this.groupBox1.Controls.Add(this.chkVehicleNoInSales);
			this.groupBox1.Controls.Add(this.chkShowWarrantyDetails);
			this.groupBox1.Controls.Add(this.chkShowPieceInKg);
			this.groupBox1.Controls.Add(this.chkHospital);
			this.groupBox1.Controls.Add(this.chkShowPatientDetails);
			this.groupBox1.Controls.Add(this.chkCustomerFull);
			this.groupBox1.Controls.Add(this.chkShowInArabic);
			this.groupBox1.Controls.Add(this.chkShowElecode);
			this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.groupBox1.Location = new System.Drawing.Point(34, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(814, 527);
			this.groupBox1.TabIndex = 3;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Sales Options";
			// 
			// cmdClose
			// 
			this.cmdClose.Location = new System.Drawing.Point(410, 457);
			this.cmdClose.Name = "cmdClose";
			this.cmdClose.Size = new System.Drawing.Size(75, 43);
			this.cmdClose.TabIndex = 5;
			this.cmdClose.Text = "Close";
			this.cmdClose.UseVisualStyleBackColor = true;
			this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click_1);
			// 
			// chkCBSESchool
			// 
			this.chkCBSESchool.AutoSize = true;
			this.chkCBSESchool.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.chkCBSESchool.Location = new System.Drawing.Point(29, 231);
			this.chkCBSESchool.Name = "chkCBSESchool";
			this.chkCBSESchool.Size = new System.Drawing.Size(118, 21);
			this.chkCBSESchool.TabIndex = 93;
			this.chkCBSESchool.Text = "School [CBSE]";
			this.chkCBSESchool.UseVisualStyleBackColor = true;
			// 
			// cmdOk
			// 
			this.cmdOk.Location = new System.Drawing.Point(329, 457);
			this.cmdOk.Name = "cmdOk";
			this.cmdOk.Size = new System.Drawing.Size(75, 43);
			this.cmdOk.TabIndex = 4;
			this.cmdOk.Text = "&OK";
			this.cmdOk.UseVisualStyleBackColor = true;
			this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
			// 
			// chkMedicalStore
			// 
			this.chkMedicalStore.AutoSize = true;
			this.chkMedicalStore.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.chkMedicalStore.Location = new System.Drawing.Point(29, 404);
			this.chkMedicalStore.Name = "chkMedicalStore";
			this.chkMedicalStore.Size = new System.Drawing.Size(113, 21);
			this.chkMedicalStore.TabIndex = 92;
			this.chkMedicalStore.Text = "Medical Store";
			this.chkMedicalStore.UseVisualStyleBackColor = true;
			// 
			// chkShowCustomerListOnLetter
			// 
			this.chkShowCustomerListOnLetter.AutoSize = true;
			this.chkShowCustomerListOnLetter.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.chkShowCustomerListOnLetter.Location = new System.Drawing.Point(29, 375);
			this.chkShowCustomerListOnLetter.Name = "chkShowCustomerListOnLetter";
			this.chkShowCustomerListOnLetter.Size = new System.Drawing.Size(215, 21);
			this.chkShowCustomerListOnLetter.TabIndex = 91;
			this.chkShowCustomerListOnLetter.Text = "Show Customer List On Letter";
			this.chkShowCustomerListOnLetter.UseVisualStyleBackColor = true;
			// 
			// chkShowCCcodeInInventoryPages
			// 
			this.chkShowCCcodeInInventoryPages.AutoSize = true;
			this.chkShowCCcodeInInventoryPages.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.chkShowCCcodeInInventoryPages.Location = new System.Drawing.Point(294, 84);
			this.chkShowCCcodeInInventoryPages.Name = "chkShowCCcodeInInventoryPages";
			this.chkShowCCcodeInInventoryPages.Size = new System.Drawing.Size(239, 21);
			this.chkShowCCcodeInInventoryPages.TabIndex = 90;
			this.chkShowCCcodeInInventoryPages.Text = "Show CC code In Inventory Pages";
			this.chkShowCCcodeInInventoryPages.UseVisualStyleBackColor = true;
			// 
			// chkSummaryPrinting
			// 
			this.chkSummaryPrinting.AutoSize = true;
			this.chkSummaryPrinting.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.chkSummaryPrinting.Location = new System.Drawing.Point(294, 55);
			this.chkSummaryPrinting.Name = "chkSummaryPrinting";
			this.chkSummaryPrinting.Size = new System.Drawing.Size(138, 21);
			this.chkSummaryPrinting.TabIndex = 87;
			this.chkSummaryPrinting.Text = "Summary Printing";
			this.chkSummaryPrinting.UseVisualStyleBackColor = true;
			// 
			// chkRunningCashBalanceMethod
			// 
			this.chkRunningCashBalanceMethod.AutoSize = true;
			this.chkRunningCashBalanceMethod.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.chkRunningCashBalanceMethod.Location = new System.Drawing.Point(294, 291);
			this.chkRunningCashBalanceMethod.Name = "chkRunningCashBalanceMethod";
			this.chkRunningCashBalanceMethod.Size = new System.Drawing.Size(222, 21);
			this.chkRunningCashBalanceMethod.TabIndex = 83;
			this.chkRunningCashBalanceMethod.Text = "Running Cash Balance Method";
			this.chkRunningCashBalanceMethod.UseVisualStyleBackColor = true;
			// 
			// chkBundleSales
			// 
			this.chkBundleSales.AutoSize = true;
			this.chkBundleSales.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.chkBundleSales.Location = new System.Drawing.Point(294, 262);
			this.chkBundleSales.Name = "chkBundleSales";
			this.chkBundleSales.Size = new System.Drawing.Size(110, 21);
			this.chkBundleSales.TabIndex = 83;
			this.chkBundleSales.Text = "Bundle Sales";
			this.chkBundleSales.UseVisualStyleBackColor = true;
			// 
			// chkTaxesFirm
			// 
			this.chkTaxesFirm.AutoSize = true;
			this.chkTaxesFirm.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.chkTaxesFirm.Location = new System.Drawing.Point(29, 434);
			this.chkTaxesFirm.Name = "chkTaxesFirm";
			this.chkTaxesFirm.Size = new System.Drawing.Size(96, 21);
			this.chkTaxesFirm.TabIndex = 82;
			this.chkTaxesFirm.Text = "Taxes Firm";
			this.chkTaxesFirm.UseVisualStyleBackColor = true;
			// 
			// chkQuotaSalesAndDesignation
			// 
			this.chkQuotaSalesAndDesignation.AutoSize = true;
			this.chkQuotaSalesAndDesignation.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.chkQuotaSalesAndDesignation.Location = new System.Drawing.Point(29, 347);
			this.chkQuotaSalesAndDesignation.Name = "chkQuotaSalesAndDesignation";
			this.chkQuotaSalesAndDesignation.Size = new System.Drawing.Size(213, 21);
			this.chkQuotaSalesAndDesignation.TabIndex = 78;
			this.chkQuotaSalesAndDesignation.Text = "Quota Sales And Designation";
			this.chkQuotaSalesAndDesignation.UseVisualStyleBackColor = true;
			// 
			// chkEmailServiceEnabled
			// 
			this.chkEmailServiceEnabled.AutoSize = true;
			this.chkEmailServiceEnabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.chkEmailServiceEnabled.Location = new System.Drawing.Point(294, 112);
			this.chkEmailServiceEnabled.Name = "chkEmailServiceEnabled";
			this.chkEmailServiceEnabled.Size = new System.Drawing.Size(168, 21);
			this.chkEmailServiceEnabled.TabIndex = 75;
			this.chkEmailServiceEnabled.Text = "Email Service Enabled";
			this.chkEmailServiceEnabled.UseVisualStyleBackColor = true;
			// 
			// chkSendCustomerEmail
			// 
			this.chkSendCustomerEmail.AutoSize = true;
			this.chkSendCustomerEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.chkSendCustomerEmail.Location = new System.Drawing.Point(294, 141);
			this.chkSendCustomerEmail.Name = "chkSendCustomerEmail";
			this.chkSendCustomerEmail.Size = new System.Drawing.Size(162, 21);
			this.chkSendCustomerEmail.TabIndex = 74;
			this.chkSendCustomerEmail.Text = "Send Customer Email";
			this.chkSendCustomerEmail.UseVisualStyleBackColor = true;
			// 
			// chkSendDealerEmail
			// 
			this.chkSendDealerEmail.AutoSize = true;
			this.chkSendDealerEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.chkSendDealerEmail.Location = new System.Drawing.Point(294, 171);
			this.chkSendDealerEmail.Name = "chkSendDealerEmail";
			this.chkSendDealerEmail.Size = new System.Drawing.Size(144, 21);
			this.chkSendDealerEmail.TabIndex = 73;
			this.chkSendDealerEmail.Text = "Send Dealer Email";
			this.chkSendDealerEmail.UseVisualStyleBackColor = true;
			// 
			// chkCharity
			// 
			this.chkCharity.AutoSize = true;
			this.chkCharity.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.chkCharity.Location = new System.Drawing.Point(29, 319);
			this.chkCharity.Name = "chkCharity";
			this.chkCharity.Size = new System.Drawing.Size(71, 21);
			this.chkCharity.TabIndex = 72;
			this.chkCharity.Text = "Charity";
			this.chkCharity.UseVisualStyleBackColor = true;
			// 
			// chkShowSalesPages
			// 
			this.chkShowSalesPages.AutoSize = true;
			this.chkShowSalesPages.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.chkShowSalesPages.Location = new System.Drawing.Point(294, 28);
			this.chkShowSalesPages.Name = "chkShowSalesPages";
			this.chkShowSalesPages.Size = new System.Drawing.Size(144, 21);
			this.chkShowSalesPages.TabIndex = 71;
			this.chkShowSalesPages.Text = "Show Sales Pages";
			this.chkShowSalesPages.UseVisualStyleBackColor = true;
			// 
			// chkSchool
			// 
			this.chkSchool.AutoSize = true;
			this.chkSchool.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.chkSchool.Location = new System.Drawing.Point(29, 203);
			this.chkSchool.Name = "chkSchool";
			this.chkSchool.Size = new System.Drawing.Size(70, 21);
			this.chkSchool.TabIndex = 70;
			this.chkSchool.Text = "School";
			this.chkSchool.UseVisualStyleBackColor = true;
			// 
			// chkWholeSalesDealer
			// 
			this.chkWholeSalesDealer.AutoSize = true;
			this.chkWholeSalesDealer.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.chkWholeSalesDealer.Location = new System.Drawing.Point(29, 143);
			this.chkWholeSalesDealer.Name = "chkWholeSalesDealer";
			this.chkWholeSalesDealer.Size = new System.Drawing.Size(152, 21);
			this.chkWholeSalesDealer.TabIndex = 68;
			this.chkWholeSalesDealer.Text = "Whole Sales Dealer";
			this.chkWholeSalesDealer.UseVisualStyleBackColor = true;
			// 
			// chkShowOldCatalogCode
			// 
			this.chkShowOldCatalogCode.AutoSize = true;
			this.chkShowOldCatalogCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.chkShowOldCatalogCode.Location = new System.Drawing.Point(29, 113);
			this.chkShowOldCatalogCode.Name = "chkShowOldCatalogCode";
			this.chkShowOldCatalogCode.Size = new System.Drawing.Size(172, 21);
			this.chkShowOldCatalogCode.TabIndex = 67;
			this.chkShowOldCatalogCode.Text = "Show Old CatalogCode";
			this.chkShowOldCatalogCode.UseVisualStyleBackColor = true;
			// 
			// chkVehicleNoInSales
			// 
			this.chkVehicleNoInSales.AutoSize = true;
			this.chkVehicleNoInSales.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.chkVehicleNoInSales.Location = new System.Drawing.Point(294, 201);
			this.chkVehicleNoInSales.Name = "chkVehicleNoInSales";
			this.chkVehicleNoInSales.Size = new System.Drawing.Size(149, 21);
			this.chkVehicleNoInSales.TabIndex = 66;
			this.chkVehicleNoInSales.Text = "Vehicle No In Sales";
			this.chkVehicleNoInSales.UseVisualStyleBackColor = true;
			// 
			// chkShowWarrantyDetails
			// 
			this.chkShowWarrantyDetails.AutoSize = true;
			this.chkShowWarrantyDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.chkShowWarrantyDetails.Location = new System.Drawing.Point(29, 27);
			this.chkShowWarrantyDetails.Name = "chkShowWarrantyDetails";
			this.chkShowWarrantyDetails.Size = new System.Drawing.Size(170, 21);
			this.chkShowWarrantyDetails.TabIndex = 65;
			this.chkShowWarrantyDetails.Text = "Show Warranty Details";
			this.chkShowWarrantyDetails.UseVisualStyleBackColor = true;
			// 
			// chkShowPieceInKg
			// 
			this.chkShowPieceInKg.AutoSize = true;
			this.chkShowPieceInKg.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.chkShowPieceInKg.Location = new System.Drawing.Point(294, 231);
			this.chkShowPieceInKg.Name = "chkShowPieceInKg";
			this.chkShowPieceInKg.Size = new System.Drawing.Size(136, 21);
			this.chkShowPieceInKg.TabIndex = 64;
			this.chkShowPieceInKg.Text = "Show Piece In Kg";
			this.chkShowPieceInKg.UseVisualStyleBackColor = true;
			// 
			// chkHospital
			// 
			this.chkHospital.AutoSize = true;
			this.chkHospital.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.chkHospital.Location = new System.Drawing.Point(29, 173);
			this.chkHospital.Name = "chkHospital";
			this.chkHospital.Size = new System.Drawing.Size(78, 21);
			this.chkHospital.TabIndex = 63;
			this.chkHospital.Text = "Hospital";
			this.chkHospital.UseVisualStyleBackColor = true;
			// 
			// chkShowPatientDetails
			// 
			this.chkShowPatientDetails.AutoSize = true;
			this.chkShowPatientDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.chkShowPatientDetails.Location = new System.Drawing.Point(29, 291);
			this.chkShowPatientDetails.Name = "chkShowPatientDetails";
			this.chkShowPatientDetails.Size = new System.Drawing.Size(156, 21);
			this.chkShowPatientDetails.TabIndex = 62;
			this.chkShowPatientDetails.Text = "Show Patient Details";
			this.chkShowPatientDetails.UseVisualStyleBackColor = true;
			// 
			// chkCustomerFull
			// 
			this.chkCustomerFull.AutoSize = true;
			this.chkCustomerFull.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.chkCustomerFull.Location = new System.Drawing.Point(29, 262);
			this.chkCustomerFull.Name = "chkCustomerFull";
			this.chkCustomerFull.Size = new System.Drawing.Size(113, 21);
			this.chkCustomerFull.TabIndex = 60;
			this.chkCustomerFull.Text = "Customer Full";
			this.chkCustomerFull.UseVisualStyleBackColor = true;
			// 
			// chkShowInArabic
			// 
			this.chkShowInArabic.AutoSize = true;
			this.chkShowInArabic.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.chkShowInArabic.Location = new System.Drawing.Point(29, 84);
			this.chkShowInArabic.Name = "chkShowInArabic";
			this.chkShowInArabic.Size = new System.Drawing.Size(120, 21);
			this.chkShowInArabic.TabIndex = 58;
			this.chkShowInArabic.Text = "Show In Arabic";
			this.chkShowInArabic.UseVisualStyleBackColor = true;
			// 
			// chkShowElecode
			// 
			this.chkShowElecode.AutoSize = true;
			this.chkShowElecode.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.chkShowElecode.Location = new System.Drawing.Point(29, 56);
			this.chkShowElecode.Name = "chkShowElecode";
			this.chkShowElecode.Size = new System.Drawing.Size(116, 21);
			this.chkShowElecode.TabIndex = 53;
			this.chkShowElecode.Text = "Show Elecode";
			this.chkShowElecode.UseVisualStyleBackColor = true;
			// 
			// chkEnablePunchingSms
			// 
			this.chkEnablePunchingSms.AutoSize = true;
			this.chkEnablePunchingSms.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
			this.chkEnablePunchingSms.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.chkEnablePunchingSms.Location = new System.Drawing.Point(294, 319);
			this.chkEnablePunchingSms.Name = "chkEnablePunchingSms";
			this.chkEnablePunchingSms.Size = new System.Drawing.Size(193, 20);
			this.chkEnablePunchingSms.TabIndex = 83;
			this.chkEnablePunchingSms.Text = "Enable Punching && SMS";
			this.chkEnablePunchingSms.UseVisualStyleBackColor = true;
			// 
			// SalesOptionsHidden
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(222)))), ((int)(((byte)(232)))));
			this.ClientSize = new System.Drawing.Size(937, 641);
			this.Controls.Add(this.groupBox1);
			this.Name = "SalesOptionsHidden";
			this.Text = "Sales Options";
			this.Load += new System.EventHandler(this.SalesOptions_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Only builds the controls. Database reads wait for the Load event.
		/// </summary>
		public SalesOptionsHidden()
		{
			InitializeComponent();
		}
	
		
		#region SalesOptions_Load
		/// <summary>
		/// Reads each flag in a fixed order. Only the exact string "1" ticks a box, so a value such
		/// as "True", "1 " or "0" leaves it unticked.
		/// </summary>
		private void SalesOptions_Load(object sender, System.EventArgs e)
		{
			// Both commands use the shared connection without opening it, so it must already be
			// open; otherwise the first ExecuteScalar throws and the catch below handles it.
			cmdR = new SqlCommand();
			cmdR.Connection = DbModule.con;
			
			cmdW = new SqlCommand();
			cmdW.Connection = DbModule.con;

			cmdR.CommandType = CommandType.StoredProcedure;
			cmdW.CommandType = CommandType.StoredProcedure;

			try
			{
				cmdR.CommandText = "select_entryValue";
				// Added once here. The steps below only overwrite its value, so the command always
				// carries exactly one parameter.
				cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar);
				
				cmdR.Parameters[0].Value ="showElecode";	
				// ExecuteScalar returns null when the procedure yields no row, and ToString then
				// throws. The catch below ends the whole load there, so this box and all
				// later boxes keep their designer default of unticked. OK is then disabled so
				// those unread values are not saved.
				chkShowElecode.Checked= cmdR.ExecuteScalar().ToString()=="1"?true:false;

				cmdR.Parameters[0].Value ="showInArabic";	
				chkShowInArabic.Checked= cmdR.ExecuteScalar().ToString()=="1"?true:false;
				
				cmdR.Parameters[0].Value ="customerFull";	
				chkCustomerFull.Checked= cmdR.ExecuteScalar().ToString()=="1"?true:false;

				cmdR.Parameters[0].Value ="runningCashBalanceMethod";	
				chkRunningCashBalanceMethod.Checked= cmdR.ExecuteScalar().ToString()=="1"?true:false;

				cmdR.Parameters[0].Value ="showPatientDetails";	
				chkShowPatientDetails.Checked= cmdR.ExecuteScalar().ToString()=="1"?true:false;

				cmdR.Parameters[0].Value ="hospital";	
				chkHospital.Checked= cmdR.ExecuteScalar().ToString()=="1"?true:false;

				cmdR.Parameters[0].Value ="showPieceInKg";	
				chkShowPieceInKg.Checked= cmdR.ExecuteScalar().ToString()=="1"?true:false;

				cmdR.Parameters[0].Value ="enablePunchingSms";	
				chkEnablePunchingSms.Checked= cmdR.ExecuteScalar().ToString()=="1"?true:false;
				
				cmdR.Parameters[0].Value ="showWarrantyDetails";	
				chkShowWarrantyDetails.Checked= cmdR.ExecuteScalar().ToString()=="1"?true:false;
				
				cmdR.Parameters[0].Value ="vehicleNoInSales";	
				chkVehicleNoInSales.Checked= cmdR.ExecuteScalar().ToString()=="1"?true:false;
				
				cmdR.Parameters[0].Value ="showOldCatalogCode";	
				chkShowOldCatalogCode.Checked= cmdR.ExecuteScalar().ToString()=="1"?true:false;
				
				cmdR.Parameters[0].Value ="wholeSalesDealer";	
				chkWholeSalesDealer.Checked= cmdR.ExecuteScalar().ToString()=="1"?true:false;
				
				cmdR.Parameters[0].Value ="school";	
				chkSchool.Checked= cmdR.ExecuteScalar().ToString()=="1"?true:false;
				
				cmdR.Parameters[0].Value ="CBSEschool";	
				chkCBSESchool.Checked= cmdR.ExecuteScalar().ToString()=="1"?true:false;
				
				cmdR.Parameters[0].Value ="showSalesPages";	
				chkShowSalesPages.Checked= cmdR.ExecuteScalar().ToString()=="1"?true:false;
				
				cmdR.Parameters[0].Value ="emailServiceEnabled";	
				chkEmailServiceEnabled.Checked= cmdR.ExecuteScalar().ToString()=="1"?true:false;
				
				cmdR.Parameters[0].Value ="sendCustomerEmail";	
				chkSendCustomerEmail.Checked= cmdR.ExecuteScalar().ToString()=="1"?true:false;
				
				cmdR.Parameters[0].Value ="sendDealerEmail";	
				chkSendDealerEmail.Checked= cmdR.ExecuteScalar().ToString()=="1"?true:false;
				
				cmdR.Parameters[0].Value ="charity";	
				chkCharity.Checked= cmdR.ExecuteScalar().ToString()=="1"?true:false;
				
				cmdR.Parameters[0].Value ="quotaSalesAndDesignation";	
				chkQuotaSalesAndDesignation.Checked= cmdR.ExecuteScalar().ToString()=="1"?true:false;
				
				cmdR.Parameters[0].Value ="taxesFirm";	
				chkTaxesFirm.Checked= cmdR.ExecuteScalar().ToString()=="1"?true:false;
				
				cmdR.Parameters[0].Value ="bundleSales";	
				chkBundleSales.Checked= cmdR.ExecuteScalar().ToString()=="1"?true:false;
				
				cmdR.Parameters[0].Value ="summaryPrinting";	
				chkSummaryPrinting.Checked= cmdR.ExecuteScalar().ToString()=="1"?true:false;
				
				cmdR.Parameters[0].Value ="showCCcodeInInventoryPages";	
				chkShowCCcodeInInventoryPages.Checked= cmdR.ExecuteScalar().ToString()=="1"?true:false;
				
				cmdR.Parameters[0].Value ="showCustomerListOnLetter";	
				chkShowCustomerListOnLetter.Checked= cmdR.ExecuteScalar().ToString()=="1"?true:false;

				cmdR.Parameters[0].Value ="medicalStore";	
				chkMedicalStore.Checked= cmdR.ExecuteScalar().ToString()=="1"?true:false;
				
			}
			catch(Exception ex)
			{
				// Nothing in this class enables OK again, so after a failed read this form
				// instance cannot save.
				cmdOk.Enabled = false;
				MessageBox.Show(ex.Message.ToString());
			}

			// Adds a second Close handler on top of the designer's cmdClose_Click_1. Handlers run
			// in the order they were added, so the parent form is reset first and this handler
			// then calls Close again.
			cmdClose.Click+=new EventHandler(cmdClose_Click);
			try
			{
				// The image name depends on DbModule.rensalin. A missing file or folder is
				// swallowed, and the form keeps its plain back colour.
				this.BackgroundImage=Image.FromFile(Application.StartupPath +@"\Images\"+ (DbModule.rensalin==false?"veltenex2.jpg":"frntlogo3.jpg"));
			}
			catch(Exception)
			{
			}
		}
		#endregion

		#region cmdClose_Click
		/// <summary>
		/// Runs after cmdClose_Click_1 has already asked the form to close.
		/// </summary>
		private void cmdClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		#endregion

		#region cmdOk_Click
		/// <summary>
		/// Saves every box as its own key inside one transaction on the shared connection.
		/// </summary>
		private void cmdOk_Click(object sender, System.EventArgs e)
		{
			SqlTransaction trans;
			// BeginTransaction sits outside the try, so if it fails, the rollback path below does
			// not handle it.
			trans = DbModule.con.BeginTransaction();
			cmdW.Transaction = trans;
			
			// Reused for each key. It holds "1" for a ticked box and "0" otherwise, which matches
			// what the load handler treats as ticked.
			string chkStatus="0";

			try
			{
				cmdW.CommandText ="update_entryValue";
				// Parameters are added on each click. Without the Clear calls after commit and
				// rollback, a second click would add a second pair and the procedure would receive
				// four parameters.
				cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar);
				// Values are limited to 40 characters, and only one-character values are sent
				// here.
				cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar, 40);
				
				chkStatus=chkShowElecode.Checked==true?"1":"0";
				cmdW.Parameters[0].Value ="ShowElecode";
				cmdW.Parameters[1].Value =chkStatus;
				cmdW.ExecuteNonQuery();

				chkStatus=chkShowInArabic.Checked==true?"1":"0";
				cmdW.Parameters[0].Value ="ShowInArabic";
				cmdW.Parameters[1].Value =chkStatus;
				cmdW.ExecuteNonQuery();

				chkStatus=chkCustomerFull.Checked==true?"1":"0";
				cmdW.Parameters[0].Value ="CustomerFull";
				cmdW.Parameters[1].Value =chkStatus;
				cmdW.ExecuteNonQuery();

				chkStatus=chkRunningCashBalanceMethod.Checked==true?"1":"0";
				cmdW.Parameters[0].Value ="runningCashBalanceMethod";
				cmdW.Parameters[1].Value =chkStatus;
				cmdW.ExecuteNonQuery();

				chkStatus=chkShowPatientDetails.Checked==true?"1":"0";
				cmdW.Parameters[0].Value ="ShowPatientDetails";
				cmdW.Parameters[1].Value =chkStatus;
				cmdW.ExecuteNonQuery();

				chkStatus=chkHospital.Checked==true?"1":"0";
				cmdW.Parameters[0].Value ="Hospital";
				cmdW.Parameters[1].Value =chkStatus;
				cmdW.ExecuteNonQuery();
								
				chkStatus=chkShowPieceInKg.Checked==true?"1":"0";
				cmdW.Parameters[0].Value ="ShowPieceInKg";
				cmdW.Parameters[1].Value =chkStatus;
				cmdW.ExecuteNonQuery();

				chkStatus=chkEnablePunchingSms.Checked==true?"1":"0";
				cmdW.Parameters[0].Value ="enablePunchingSms";
				cmdW.Parameters[1].Value =chkStatus;
				cmdW.ExecuteNonQuery();

				chkStatus=chkShowWarrantyDetails.Checked==true?"1":"0";
				cmdW.Parameters[0].Value ="ShowWarrantyDetails";
				cmdW.Parameters[1].Value =chkStatus;
				cmdW.ExecuteNonQuery();
				
				chkStatus=chkVehicleNoInSales.Checked==true?"1":"0";
				cmdW.Parameters[0].Value ="VehicleNoInSales";
				cmdW.Parameters[1].Value =chkStatus;
				cmdW.ExecuteNonQuery();
				
				chkStatus=chkWholeSalesDealer.Checked==true?"1":"0";
				cmdW.Parameters[0].Value ="WholeSalesDealer";
				cmdW.Parameters[1].Value =chkStatus;
				cmdW.ExecuteNonQuery();

				chkStatus=chkShowOldCatalogCode.Checked==true?"1":"0";
				cmdW.Parameters[0].Value ="showOldCatalogCode";
				cmdW.Parameters[1].Value =chkStatus;
				cmdW.ExecuteNonQuery();

				chkStatus=chkSchool.Checked==true?"1":"0";
				cmdW.Parameters[0].Value ="School";
				cmdW.Parameters[1].Value =chkStatus;
				cmdW.ExecuteNonQuery();
			
				chkStatus=chkCBSESchool.Checked==true?"1":"0";
				cmdW.Parameters[0].Value ="CBSESchool";
				cmdW.Parameters[1].Value =chkStatus;
				cmdW.ExecuteNonQuery();
			
				chkStatus=chkShowSalesPages.Checked==true?"1":"0";
				cmdW.Parameters[0].Value ="ShowSalesPages";
				cmdW.Parameters[1].Value =chkStatus;
				cmdW.ExecuteNonQuery();
				
				chkStatus=chkEmailServiceEnabled.Checked==true?"1":"0";
				cmdW.Parameters[0].Value ="EmailServiceEnabled";
				cmdW.Parameters[1].Value =chkStatus;
				cmdW.ExecuteNonQuery();
				
				chkStatus=chkSendCustomerEmail.Checked==true?"1":"0";
				cmdW.Parameters[0].Value ="SendCustomerEmail";
				cmdW.Parameters[1].Value =chkStatus;
				cmdW.ExecuteNonQuery();
				
				chkStatus=chkSendDealerEmail.Checked==true?"1":"0";
				cmdW.Parameters[0].Value ="SendDealerEmail";
				cmdW.Parameters[1].Value =chkStatus;
				cmdW.ExecuteNonQuery();
				
				chkStatus=chkCharity.Checked==true?"1":"0";
				cmdW.Parameters[0].Value ="Charity";
				cmdW.Parameters[1].Value =chkStatus;
				cmdW.ExecuteNonQuery();
				
				chkStatus=chkQuotaSalesAndDesignation.Checked==true?"1":"0";
				cmdW.Parameters[0].Value ="QuotaSalesAndDesignation";
				cmdW.Parameters[1].Value =chkStatus;
				cmdW.ExecuteNonQuery();
				
				chkStatus=chkTaxesFirm.Checked==true?"1":"0";
				cmdW.Parameters[0].Value ="TaxesFirm";
				cmdW.Parameters[1].Value =chkStatus;
				cmdW.ExecuteNonQuery();
				
				chkStatus=chkBundleSales.Checked==true?"1":"0";
				cmdW.Parameters[0].Value ="BundleSales";
				cmdW.Parameters[1].Value =chkStatus;
				cmdW.ExecuteNonQuery();
				
				chkStatus=chkSummaryPrinting.Checked==true?"1":"0";
				cmdW.Parameters[0].Value ="SummaryPrinting";
				cmdW.Parameters[1].Value =chkStatus;
				cmdW.ExecuteNonQuery();
				
				chkStatus=chkShowCCcodeInInventoryPages.Checked==true?"1":"0";
				cmdW.Parameters[0].Value ="ShowCCcodeInInventoryPages";
				cmdW.Parameters[1].Value =chkStatus;
				cmdW.ExecuteNonQuery();
				
				chkStatus=chkShowCustomerListOnLetter.Checked==true?"1":"0";
				cmdW.Parameters[0].Value ="ShowCustomerListOnLetter";
				cmdW.Parameters[1].Value =chkStatus;
				cmdW.ExecuteNonQuery();
				
				chkStatus=chkMedicalStore.Checked==true?"1":"0";
				cmdW.Parameters[0].Value ="MedicalStore";
				cmdW.Parameters[1].Value =chkStatus;
				cmdW.ExecuteNonQuery();

				// Commits only after every key has been written. A failure at any key jumps to the
				// rollback instead; for example, an error on the tenth key leaves the first nine
				// unchanged in the database.
				trans.Commit();
				cmdW.Parameters.Clear();
				MessageBox.Show("OK..");
			}
			catch(Exception ex)
			{
				// Restores every key to its value from before this click. The boxes keep their
				// ticks, so the user can press OK again.
				trans.Rollback();
				cmdW.Parameters.Clear();
				MessageBox.Show(ex.Message.ToString());
			}
		}
		#endregion

		/// <summary>
		/// Wired by the designer. It sets status strip item 4 to CModule.softwareBy in black and
		/// the parent caption to DbModule.mainCaption. The cast requires ParentForm to be a
		/// MainForm whose strip has at least five items; otherwise the exception is swallowed and
		/// the form still closes.
		/// </summary>
		private void cmdClose_Click_1(object sender, EventArgs e)
		{
			try
			{
				((MainForm)this.ParentForm).statusStrip.Items[4].Text = CModule.softwareBy;
				((MainForm)this.ParentForm).statusStrip.Items[4].ForeColor = Color.Black;
				((MainForm)this.ParentForm).Text = DbModule.mainCaption;
			}
			catch (Exception)
			{

			}
			// Kept in its own try so that a failure while resetting the parent form does not stop
			// the close.
			try
			{
				this.Close();
			}
			catch (Exception)
			{

			}
		}

	}
}
