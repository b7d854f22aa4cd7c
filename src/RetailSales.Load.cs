/*
 * Prepares the retail sales form on load. It hooks the main window's progress bar and binds the
 * form's shared commands to DbModule.con. It reads options from the application config and,
 * through the select_entryValue procedure, from the database into fields and control Tag values.
 * The form's Tag selects the mode, and its text decides which lists are filled, how the top and
 * bottom layout tables are arranged and which numbering series supplies the entry number. It then
 * sets up the item, batch and tax lookup commands, builds the grids and list views and wires key
 * handlers. Each stage catches its own errors, shows the message and continues.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;

namespace School
{
    public partial class RetailSales : Form
    {
        /// <summary>
        /// Handles the form's Load event, and the order of its steps matters. Values read in the
        /// settings block are used by the steps after it: fmtStr, lblIt.Text, lblMic.Text and the
        /// Tags of optItemCode2Product, lblGrandTotal, txtCustNo and cmbFeeViaAc. These later steps
        /// are the column setup, alignControls and the command parameters. Moving those steps
        /// earlier would run them on defaults.
        /// </summary>
        private void Sales_Load(object sender, System.EventArgs e)
        {
            Form gloChkInOut = null;
            StatusStrip gloBstrip = null;
            try
            {
                // The progress bar is the item at index 3 of the statusStrip on the open form
                // named MainForm. Once a lookup yields null, the next member access throws and the
                // catch shows the message.
                gloChkInOut = Application.OpenForms["MainForm"] as Form;
                gloBstrip = gloChkInOut.Controls["statusStrip"] as StatusStrip;
                mainPgbar = gloBstrip.Items[3] as ToolStripProgressBar;
            }
            catch (System.Exception sMsg)
            {
                MessageBox.Show(sMsg.Message.ToString());
            }
            // The load marks its stages by setting the bar to 25, 90, 80, 100 and 90 against a
            // maximum of 200, so the bar never fills during this method.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            // All thirteen commands share the one connection in DbModule.con. Nothing here opens
            // or closes it, and ExecuteScalar and ExecuteReader need an open connection, so it
            // must already be open when the form loads.
            cmdW.Connection = DbModule.con;
            cmdR.Connection = DbModule.con;
            cmdIc.Connection = DbModule.con;
            cmdCc.Connection = DbModule.con;
            cmdBn.Connection = DbModule.con;
            cmdTx.Connection = DbModule.con;
            cmdBhId.Connection = DbModule.con;
            cmdMfg.Connection = DbModule.con;
            cmdBhNos.Connection = DbModule.con;
            cmdCgc.Connection = DbModule.con;
            cmdBh2Item.Connection = DbModule.con;
            cmdItem.Connection = DbModule.con;
            cmdT.Connection = DbModule.con;
            // Setting command type to stored procedure
            cmdW.CommandType = CommandType.StoredProcedure;
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdIc.CommandType = CommandType.StoredProcedure;
            cmdCc.CommandType = CommandType.StoredProcedure;
            cmdBn.CommandType = CommandType.StoredProcedure;
            cmdTx.CommandType = CommandType.StoredProcedure;
            cmdBhId.CommandType = CommandType.StoredProcedure;
            cmdMfg.CommandType = CommandType.StoredProcedure;
            cmdBhNos.CommandType = CommandType.StoredProcedure;
            cmdBh2Item.CommandType = CommandType.StoredProcedure;
            cmdCgc.CommandType = CommandType.StoredProcedure;
            // cmdT is not in this list, so it keeps the default Text command type and runs the
            // inline SQL built further down.
            cmdItem.CommandType = CommandType.StoredProcedure;
            // Tag is converted with ToString here and in every later mode check, so the form must
            // be given a non-null Tag before it loads. This exact match runs before the colon
            // split below, so a Tag such as External:42 does not set external.
            if (this.Tag.ToString() == "External") external = true;
            SqlDataReader dr = null;
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            // These defaults stand only if the settings block throws before it assigns them.
            // pfsDsm and showMrpIn are then passed on as "0", and an empty psDpp keeps the PDF
            // print button.
            string psDpp = "";
            string pfsDsm = "0";
            string showMrpIn = "0";
            lblLogOn.Visible = false;
            // A location id of zero blocks entry: the bottom table is disabled and lblLogOn is
            // shown in place of the help label.
            if (DbModule.loginLocationId == 0)
            {
                tabBottom.Enabled = false;
                lblLogOn.Visible = true;
                lblHelp.Visible = false;
            }

            try
            {
                // Only the exact value Y deletes the old file; a missing key gives null and Equals
                // throws into the catch. File.Delete does nothing when the file is absent, so a
                // first run passes. The path is joined by plain concatenation, so printingMedia
                // needs its own trailing separator.
                if (System.Configuration.ConfigurationManager.AppSettings["deleteOldPdf"].Equals("Y"))
                {
                    string printingMedia = System.Configuration.ConfigurationManager.AppSettings["printingMedia"];
                    File.Delete(printingMedia + "RetailSales.pdf");
                }
            }
            catch (System.Exception sMsg) { MessageBox.Show(sMsg.Message.ToString()); }
            // In this block each setting is read with ExecuteScalar().ToString(). A missing entry
            // returns null and throws, and the outer catch below only shows a message, so every
            // setting after the failing one keeps its default value.
            try
            {
                // showMrpIn is kept as raw text. It is passed to alignControls and later compared
                // with "1" to size the M R P list column.
                showMrpIn = System.Configuration.ConfigurationManager.AppSettings["showMrpInSp"];
                string astTemp = System.Configuration.ConfigurationManager.AppSettings["askB4SavingIM"];
                // Each of these config keys counts as on only when its value is exactly "1"; "Y"
                // or "true" mean off. A missing key gives null, and Equals then throws.
                askB4SavingIm = (astTemp.Equals("1")) ? true : false;
                astTemp = System.Configuration.ConfigurationManager.AppSettings["printContinously"];
                chkPrint.Checked = (astTemp.Equals("1")) ? true : false;
                astTemp = System.Configuration.ConfigurationManager.AppSettings["showTaxSeperately"];
                showTaxSeperately = (astTemp.Equals("1")) ? true : false;
                astTemp = System.Configuration.ConfigurationManager.AppSettings["showFreeInRetailSales"];
                showFreeInRetailSales = (astTemp.Equals("1")) ? true : false;
                astTemp = System.Configuration.ConfigurationManager.AppSettings["showDiscountRateInSales"];
                showDiscountRateInSales = (astTemp.Equals("1")) ? true : false;
                // Printing option
                psDpp = System.Configuration.ConfigurationManager.AppSettings["salesPrintInDwp"];
                // Refresh Patient List in Pharmamints
                refreshPatientListPharmaMints = System.Configuration.ConfigurationManager.AppSettings["refreshPatientListPharmaMints"];
                // medicalStore is read through DbModule.getSingleFieldT with a condition string
                // instead of cmdR, and it is true only when the stored value is "1".
                medicalStore = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='medicalStore'").Equals("1");
                // cmdR serves every database setting that follows. Its single @pFEntry parameter
                // is created once and only its value changes between calls, so Parameters[0] must
                // stay that parameter until the next Clear.
                cmdR.CommandText = "select_entryValue";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar);
                cmdR.Parameters[0].Value = "paisaHas2DigitsOnly"; // checking the paise format
                // fmtStr is a String.Format pattern. A stored "1" gives two decimals, so 12.5
                // shows as 12.50; any other value gives three decimals, so 12.5 shows as 12.500.
                // The lookup commands later set their @pDc digit count (2 or 3) from this same
                // string.
                fmtStr = (cmdR.ExecuteScalar().ToString() == "1") ? "{0:0.00}" : "{0:0.000}";
                cmdR.Parameters[0].Value = "taxesFirm";
                taxesFirm = (cmdR.ExecuteScalar().ToString() == "1") ? true : false;
                cmdR.Parameters[0].Value = "showCCcodeInInventoryPages";
                showMicode = (cmdR.ExecuteScalar().ToString() == "1") ? true : false;

                // productName and catalogCodeName become label captions. lblIt.Text and
                // lblMic.Text are reused below as list-view column headers, so these reads have to
                // come first.
                cmdR.Parameters[0].Value = "productName";
                lblIt.Text = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "catalogCodeName";
                lblMic.Text = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "showKitFromStudent";
                cmbBundle.Tag = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "bundleSaleIndividualRate";
                btnBundleSearch.Tag = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "showBatchExpiry";
                // pfsDsm holds the raw showBatchExpiry value and reaches alignControls unchanged.
                pfsDsm = cmdR.ExecuteScalar().ToString();

                // These settings are stored in control Tags instead of fields. The Tags of
                // lblGrandTotal, txtCustNo and cmbFeeViaAc are read back later in this method.
                cmdR.Parameters[0].Value = "grandTotalFont";
                lblGrandTotal.Tag = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "usrNoPrefix";
                txtCustNo.Tag = cmdR.ExecuteScalar().ToString();
                // feeViaAccId is an account id. It becomes @pAccId in the account query below, and
                // that query then replaces this Tag with the account's name.
                cmdR.Parameters[0].Value = "feeViaAccId";
                cmbFeeViaAc.Tag = cmdR.ExecuteScalar().ToString();
                // The tax name and rates are read only for a taxes firm; otherwise astName,
                // astRate, cstRate, collectTax and showPriceLessTax keep their earlier values.
                // float.Parse throws on empty or non-numeric text, which ends the block the same
                // way a missing entry does.
                if (taxesFirm)
                {
                    cmdR.Parameters[0].Value = "astName";
                    astName = cmdR.ExecuteScalar().ToString();
                    cmdR.Parameters[0].Value = "astRate";
                    astRate = float.Parse(cmdR.ExecuteScalar().ToString());
                    cmdR.Parameters[0].Value = "cstRate";
                    cstRate = float.Parse(cmdR.ExecuteScalar().ToString());
                    cmdR.Parameters[0].Value = "collectTax";
                    collectTax = (cmdR.ExecuteScalar().ToString() == "1") ? true : false;
                    cmdR.Parameters[0].Value = "showPriceLessTax";
                    showPriceLessTax = (cmdR.ExecuteScalar().ToString() == "1") ? true : false;
                }
                cmdR.Parameters[0].Value = "quotaSalesAndDesignation";
                quotaSalesAndDesignation = (cmdR.ExecuteScalar().ToString() == "1") ? true : false;
                // showDiscountRateInSales was already set from the config file. This database
                // value overwrites it, so the database wins whenever both are read.
                cmdR.Parameters[0].Value = "showDiscountRateInSales";
                showDiscountRateInSales = (cmdR.ExecuteScalar().ToString() == "1") ? true : false;

                // The bar moves 90, then 80, then 100 within this block. These are fixed markers,
                // not a measured fraction of the work.
                mainPgbar.Value = 90;
                cmdR.Parameters[0].Value = "prepareBill";
                prepareBill = (cmdR.ExecuteScalar().ToString() == "1") ? true : false;
                cmdR.Parameters[0].Value = "account";
                // int.Parse throws on empty text or on values outside the Int32 range. account,
                // chequeDDbankId, showPieceInKg and salesRowCount therefore need whole numbers
                // stored.
                account = int.Parse(cmdR.ExecuteScalar().ToString());
                cmdR.Parameters[0].Value = "showPieceDozen";
                showPieceDozen = (cmdR.ExecuteScalar().ToString() == "1") ? true : false;
                cmdR.Parameters[0].Value = "entryValue";
                entryValue = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "showStock";
                showStock = (cmdR.ExecuteScalar().ToString() == "1") ? true : false;
                cmdR.Parameters[0].Value = "saleOnNoStock";
                saleOnNoStock = (cmdR.ExecuteScalar().ToString() == "1") ? true : false;
                cmdR.Parameters[0].Value = "showSize";
                showSize = (cmdR.ExecuteScalar().ToString() == "1") ? true : false;
                cmdR.Parameters[0].Value = "showColor";
                showColor = (cmdR.ExecuteScalar().ToString() == "1") ? true : false;
                cmdR.Parameters[0].Value = "showType";
                showType = (cmdR.ExecuteScalar().ToString() == "1") ? true : false;
                cmdR.Parameters[0].Value = "showMaker";
                showMaker = (cmdR.ExecuteScalar().ToString() == "1") ? true : false;
                cmdR.Parameters[0].Value = "showPartNo";
                showPartNo = (cmdR.ExecuteScalar().ToString() == "1") ? true : false;
                cmdR.Parameters[0].Value = "showCustomerListOnLetter";
                showCustomerListOnLetter = (cmdR.ExecuteScalar().ToString() == "1") ? true : false;
                cmdR.Parameters[0].Value = "productListOnCNBM";
                optItemCode2Product.Tag = cmdR.ExecuteScalar().ToString();    // returns :  C - On product code (Company code) or N - On product name possible
                cmdR.Parameters[0].Value = "shotKitAuto";
                chkShowKit.Checked = (cmdR.ExecuteScalar().ToString() == "1") ? true : false;
                // The default letter is read only when the customer list is keyed by letter. Near
                // the end of the load, txtLetter_Leave runs if this text is non-empty.
                if (showCustomerListOnLetter)
                {
                    cmdR.Parameters[0].Value = "dfCustomerLetter";
                    txtLetter.Text = cmdR.ExecuteScalar().ToString();
                }
                // Email related variable
                cmdR.Parameters[0].Value = "emailServiceEnabled";
                emailServiceEnabled = (cmdR.ExecuteScalar().ToString() == "1") ? true : false;
                // The customer and dealer email flags are read only when the email service is on;
                // otherwise they keep their earlier values.
                if (emailServiceEnabled)
                {
                    cmdR.Parameters[0].Value = "sendCustomerEmail";
                    sendCustomerEmail = (cmdR.ExecuteScalar().ToString() == "1") ? true : false;
                    cmdR.Parameters[0].Value = "sendDealerEmail";
                    sendDealerEmail = (cmdR.ExecuteScalar().ToString() == "1") ? true : false;
                }
                cmdR.Parameters[0].Value = "billingPrinter";
                billingPrinter = (cmdR.ExecuteScalar().ToString() == "1") ? true : false;
                cmdR.Parameters[0].Value = "showRetailRate";
                showRetailRate = (cmdR.ExecuteScalar().ToString() == "1") ? true : false;
                cmdR.Parameters[0].Value = "rateType";
                rateType = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "rateTypeB";
                rateTypeB = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "chequeDDbankId";
                chequeDDbankId = int.Parse(cmdR.ExecuteScalar().ToString());
                cmdR.Parameters[0].Value = "cashSalesRounded";
                cashSalesRounded = (cmdR.ExecuteScalar().ToString() == "1") ? true : false;
                cmdR.Parameters[0].Value = "showRateInRateColumn";
                showRateInRateColumn = (cmdR.ExecuteScalar().ToString() == "1") ? true : false;
                cmdR.Parameters[0].Value = "vehicleNoInSales";
                vehicleNoInSales = (cmdR.ExecuteScalar().ToString() == "1") ? true : false;
                mainPgbar.Value = 80;
                cmdR.Parameters[0].Value = "seperateWRBillNo";
                seperateWRBillNo = (cmdR.ExecuteScalar().ToString() == "1") ? true : false;
                cmdR.Parameters[0].Value = "containersExchanged";
                containersExchanged = (cmdR.ExecuteScalar().ToString() == "1") ? true : false;
                cmdR.Parameters[0].Value = "careOfSales";
                careOfSales = (cmdR.ExecuteScalar().ToString() == "1") ? true : false;
                // coAgent is read only when care-of sales is on, so with it off, coAgent keeps its
                // earlier value.
                if (careOfSales)
                {
                    cmdR.Parameters[0].Value = "coAgent";
                    coAgent = cmdR.ExecuteScalar().ToString();
                }
                cmdR.Parameters[0].Value = "softwareByInPrinting";
                softwareByInPrinting = (cmdR.ExecuteScalar().ToString() == "1") ? true : false;
                cmdR.Parameters[0].Value = "estimateInPrinting";
                estimateInPrinting = (cmdR.ExecuteScalar().ToString() == "1") ? true : false;
                cmdR.Parameters[0].Value = "ccSalesReturnsRecorded";
                ccSalesReturnsRecorded = (cmdR.ExecuteScalar().ToString() == "1") ? true : false;
                cmdR.Parameters[0].Value = "ccSalesReturnsPrintOnly";
                ccSalesReturnsPrintOnly = (cmdR.ExecuteScalar().ToString() == "1") ? true : false;
                cmdR.Parameters[0].Value = "showLocationInSales";
                showLocationInSales = (cmdR.ExecuteScalar().ToString() == "1") ? true : false;
                cmdR.Parameters[0].Value = "showPieceInKg";
                showPieceInKg = int.Parse(cmdR.ExecuteScalar().ToString());
                cmdR.Parameters[0].Value = "allowCostEstimate";
                allowCostEstimate = (cmdR.ExecuteScalar().ToString() == "1") ? true : false;
                cmdR.Parameters[0].Value = "saleSaveSeperate";
                saleSaveSeperate = (cmdR.ExecuteScalar().ToString() == "1") ? true : false;
                cmdR.Parameters[0].Value = "catelogNo2ItemCode";
                catelogNo2ItemCode = (cmdR.ExecuteScalar().ToString() == "1") ? true : false;
                cmdR.Parameters[0].Value = "allowEstimate2Bill";
                allowEstimate2Bill = (cmdR.ExecuteScalar().ToString() == "1") ? true : false;
                cmdR.Parameters[0].Value = "salesRowCount";
                // salesRowCount sets the number of rows in g1, and a negative value makes the
                // RowCount setter throw. Row 0 is written later, so at least one row is needed.
                g1.RowCount = int.Parse(cmdR.ExecuteScalar().ToString());
                cmdR.Parameters[0].Value = "searchProductListOnCc";
                // These two flags are locals. isBundleSales decides below whether the bundle list
                // is loaded.
                bool searchProductListOnCc = (cmdR.ExecuteScalar().ToString() == "1") ? true : false;
                cmdR.Parameters[0].Value = "bundleSales";
                bool isBundleSales = (cmdR.ExecuteScalar().ToString() == "1") ? true : false;
                cmdR.Parameters[0].Value = "school";
                school = (cmdR.ExecuteScalar().ToString() == "1") ? true : false;
                cmdR.Parameters[0].Value = "batchNo2Product";
                batchNo2Product = (cmdR.ExecuteScalar().ToString() == "1") ? true : false;
                cmdR.Parameters[0].Value = "rSaleWSaleInSameRefNo";
                rSaleWSaleInSameRefNo = (cmdR.ExecuteScalar().ToString() == "1") ? true : false;

                // For a school, the UsrNo caption becomes the customer-number label with " No"
                // replaced by "#", so "Roll No" shows as "Roll#".
                if (school)
                {
                    cmdR.Parameters[0].Value = "UsrNo";
                    astTemp = cmdR.ExecuteScalar().ToString();
                    lblCustNo.Text = astTemp.Replace(" No", "#");
                }
                // The grandTotalFont text kept in the Tag is used as a family name at 18 point
                // bold. An unknown family name does not throw, because Font falls back to a
                // default family.
                lblGrandTotal.Font = new Font(lblGrandTotal.Tag.ToString(), 18, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                // A prefix of NA means no prefix and becomes an empty string. Either way,
                // txtCustNo then starts with the prefix text.
                txtCustNo.Tag = (txtCustNo.Tag.ToString().Equals("NA")) ? "" : txtCustNo.Tag.ToString();
                txtCustNo.Text = txtCustNo.Tag.ToString();
                g1.Tag = g1.RowCount;
                // Rate types are 1 to 4 plus H, with 1 selected. The unit type starts at R/Unit,
                // and any Tag containing Ws forces W/Unit and locks the box.
                for (int i = 1; i <= 4; i++) cmbRateType.Items.Add(i.ToString());
                cmbRateType.Items.Add("H");
                cmbRateType.Text = "1";
                cmbUnitType.Items.Add("R/Unit");
                cmbUnitType.Items.Add("W/Unit");
                cmbUnitType.SelectedIndex = 0;
                if (this.Tag.ToString().Contains("Ws"))
                {
                    cmbUnitType.SelectedIndex = 1;
                    cmbUnitType.Enabled = false;
                }

                mainPgbar.Value = 100;
                string entryNoFromTag = "";
                string[] stTag = this.Tag.ToString().Split(':'); // eg: normalSalesIn:ULLU6_150
                // When the Tag has a colon, the part before it replaces the Tag, so the substring
                // checks below see only the mode. The part after it is kept as an entry number to
                // open, and text after a second colon is dropped.
                if (stTag.Length > 1)
                {
                    this.Tag = stTag[0];
                    entryNoFromTag = stTag[1];
                }
                // The 'ac' rows are the accounts whose accId matches the feeViaAccId setting. The
                // 'bk' rows are accounts under the head CASH AT BANK with headType U. Ordering by
                // ftype returns ac rows before bk rows, and UNION drops duplicate rows.
                string cmbStr = "select 'ac' 'ftype',account 'fentry' from accounts  where accId=@pAccId"
                              + " UNION select 'bk' 'ftype',account 'fentry' FROM accounts WHERE subHeadId in  "
                              + " (select headId from heads where head in('CASH AT BANK')"
                              + " AND headType='U') ORDER BY ftype,fentry";
                cmdT.CommandText = cmbStr;
                cmdT.Parameters.Clear();
                cmdT.Parameters.AddWithValue("@pAccId", cmbFeeViaAc.Tag.ToString());
                dr = cmdT.ExecuteReader();
                // Rows with a null account are skipped. An ac row replaces the Tag's id with the
                // account name, and bk rows become list items. If no ac row comes back, the Tag
                // keeps the raw id, and that id text becomes the combo's starting text.
                while (dr.Read())
                {
                    if (dr[1] != System.DBNull.Value)
                    {
                        if (dr["ftype"].ToString().Equals("ac"))
                            cmbFeeViaAc.Tag = dr[1].ToString();
                        else if (dr["ftype"].ToString().Equals("bk"))
                            cmbFeeViaAc.Items.Add(dr[1].ToString());
                    }
                }
                // The reader is closed before cmdR runs again, which keeps the shared connection
                // free for the next command.
                dr.Close();
                // CASH is added after the bank accounts, so it is the last item added here.
                cmbFeeViaAc.Items.Add("CASH");
                cmbFeeViaAc.Text = cmbFeeViaAc.Tag.ToString();
                try
                {
                    // Bundles load only when the Tag contains normalSales and bundleSales is on.
                    // The placeholder -Select One- goes last and is selected.
                    if (this.Tag.ToString().Contains("normalSales"))
                    {
                        if (isBundleSales) // then fil combo box
                        {
                            cmdR.CommandText = "select_bundles_all";
                            cmdR.Parameters.Clear();
                            dr = cmdR.ExecuteReader();
                            while (dr.Read()) cmbBundle.Items.Add(dr["bundle"].ToString());
                            dr.Close();
                            cmbBundle.Items.Add("-Select One-");
                            cmbBundle.Text = "-Select One-";
                        }
                    }
                    if (this.Tag.ToString().Contains("normalSales"))
                    {
                        // Customers come from select_customers_all with @pCsb set to P, and each
                        // item's text is the row's fourth column (index 3). -Select One- is
                        // appended, yet the starting text is CASH, which this list does not add.
                        cmdR.CommandText = "select_customers_all";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pCsb", SqlDbType.Char).Value = "P";
                        dr = cmdR.ExecuteReader();
                        while (dr.Read()) cmbSalesTo.Items.Add(dr[3].ToString());
                        dr.Close();
                        cmbSalesTo.Items.Add("-Select One-");
                        cmbSalesTo.Text = "CASH";
                    }
                    // An entry number from the Tag takes priority: it goes into txtEntryNo and
                    // btnEntryNo_Click runs to load that entry. In that case neither the
                    // non-returns layout nor the returns layout below is applied.
                    if (!entryNoFromTag.Equals(""))
                    {
                        txtEntryNo.Text = entryNoFromTag;
                        btnEntryNo_Click(sender, e);
                    }
                    else if (!this.Tag.ToString().ToLower().Contains("returns"))
                    {
                        // Outside returns mode, the return-number label, box and button are taken
                        // out of tabTop. Its first two columns are then fixed at zero width.
                        tabTop.Controls.Remove(lblRetEntryNo);
                        tabTop.Controls.Remove(txtRetEntryNo);
                        tabTop.Controls.Remove(btnRetEntryNo);
                        tabTop.ColumnStyles[0].SizeType = SizeType.Absolute;
                        tabTop.ColumnStyles[1].SizeType = SizeType.Absolute;
                        tabTop.ColumnStyles[0].Width = 0;
                        tabTop.ColumnStyles[1].Width = 0;
                        // DbModule.getEntryNo supplies the next number for the login location. A
                        // Tag containing Estimate uses EstimateNo. Otherwise the series is billNo,
                        // unless the Tag contains Ws and rSaleWSaleInSameRefNo is off, which uses
                        // BillNoWs. For example, normalSalesWs gives BillNoWs with the setting off
                        // and billNo with it on.
                        txtEntryNo.Text = DbModule.getEntryNo(this.Tag.ToString().Contains("Estimate") ? "EstimateNo" : (!this.Tag.ToString().Contains("Ws") || rSaleWSaleInSameRefNo) ? "billNo" : "BillNoWs", DbModule.loginLocationId);
                    }
                    else if (this.Tag.ToString().ToLower().Contains("returns"))
                    {
                        // On returns, the entry number and return-number controls swap positions.
                        // The entry number becomes the original sale's reference and the return
                        // gets the next number of its series (credit note, or estimate return). The
                        // discount boxes are made read-only.
                        tabTop.Controls.Remove(txtRetEntryNo);
                        // A control added to a table leaves its old parent, because a WinForms
                        // control has only one. txtEntryNo moves to column 0, row 1 of tabTop, and
                        // txtRetEntryNo moves to the same cell of tabBottom.
                        tabTop.Controls.Add(txtEntryNo, 0, 1);
                        tabBottom.Controls.Add(txtRetEntryNo, 0, 1);
                        tabTop.Controls.Remove(btnRetEntryNo);
                        tabTop.Controls.Add(btnEntryNo, 1, 1);
                        tabBottom.Controls.Add(btnRetEntryNo, 1, 0);
                        tabBottom.Controls.Remove(chkAuto);
                        tabBottom.Controls.Add(chkAuto2, 2, 0);
                        tabBottom.Controls.Remove(btnAdd);
                        tabBottom.Controls.Add(btnReturnAdd, 1, 1);
                        tabTop.Controls.Remove(dtpSalesDate);
                        tabTop.Controls.Add(dtpReturnDate, 9, 1);
                        tabTop.SetColumnSpan(dtpReturnDate, 2);
                        dtpReturnDate.Visible = true;
                        lblRetEntryNo.Visible = true;
                        txtRetEntryNo.Visible = true;
                        btnRetEntryNo.Visible = true;
                        chkAuto2.Visible = true;
                        btnReturnAdd.Visible = true;
                        btnReturnAdd.Dock = DockStyle.Fill;
                        // Both discount boxes are read-only in returns mode, so the discount on a
                        // return cannot be typed in.
                        txtLessRate.ReadOnly = true;
                        txtLessRs.ReadOnly = true;
                        // The series is rtnEstimateNo when the Tag contains Estimate and
                        // creditNoteNo otherwise. The returns test above lowercases the Tag first,
                        // while this Estimate test is case-sensitive.
                        txtRetEntryNo.Text = DbModule.getEntryNo(this.Tag.ToString().Contains("Estimate") ? "rtnEstimateNo" : "creditNoteNo", DbModule.loginLocationId);
                        lblEntryNo.Text = "*Ref No";
                        lblRetEntryNo.Text = "Sale Bill No";
                        lblDate.Text = "Return Date";
                    }
                    // oldEntryNo records the entry number as it stands after whichever mode branch
                    // ran.
                    oldEntryNo = txtEntryNo.Text.Trim();
                    // The setting is in minutes, so for example 5 becomes 300000 ms.
                    if (!refreshPatientListPharmaMints.Equals("0") && this.Tag.ToString().Equals("hosIntSales"))
                    {
                        // The timer starts only for a Tag equal to hosIntSales with a refresh
                        // value other than "0". int.Parse throws on non-numeric text.
                        timer1.Enabled = true;
                        timer1.Interval = int.Parse(refreshPatientListPharmaMints) * 60 * 1000;
                    }
                }
                catch (System.Exception sMsg)
                {
                    // A failure in the mode-dependent setup is caught here, so the settings read
                    // before it stay set and the outer catch is not reached.
                    MessageBox.Show(sMsg.Message.ToString());
                }
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message.ToString());
            }
            // Code related to options
            try
            {
                // C checks the code option and N checks the name option; any other value leaves
                // both options as they were. If the settings block stopped before filling this
                // Tag, ToString on null throws and the rest of this setup is skipped.
                string optSelection = optItemCode2Product.Tag.ToString();
                if (optSelection.Equals("C")) optItemCode2Product.Checked = true; else if (optSelection.Equals("N")) optName2Product.Checked = true;
                dtpSalesDate.Format = DateTimePickerFormat.Custom;
                dtpSalesDate.CustomFormat = "dd-MM-yyyy";
                // Both pickers show dd-MM-yyyy and start from CModule.systemDate, not the clock.
                // The picker parses the long date text assigned to Text back into its Value.
                dtpSalesDate.Text = CModule.systemDate.ToLongDateString();

                dtpReturnDate.Format = DateTimePickerFormat.Custom;
                dtpReturnDate.CustomFormat = "dd-MM-yyyy";
                dtpReturnDate.Text = CModule.systemDate.ToLongDateString();

                // g1 gets columns 0 to uph. g2 copies g1's column count and row-header width and
                // is sized to its own header height, so only its header band shows.
                g1.ColumnCount = uph + 1;
                g2.ColumnCount = g1.ColumnCount;
                alignControls(pfsDsm, showMicode, showDiscountRateInSales, showFreeInRetailSales, showMrpIn);
                g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
                g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                txtSl.Text = "1";
                // Row 0's serial cell and txtSl both start at 1. This needs g1 to have at least
                // one row from salesRowCount.
                g1.Rows[0].Cells[sl].Value = "1";
                txtIc.Focus();


                g1.Columns[ut].HeaderText = "Unit";
                g1.Columns[skh].HeaderText = "Stock";
                // Every column is centred first, and then the item, unit and amount columns are
                // overridden, so these lines must stay in this order.
                for (int i = 0; i < g1.ColumnCount; i++) g1.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[it].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                g1.Columns[ut].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                g1.Columns[am].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g1.GridColor = Color.Bisque;
                g2.RowCount = 1;
                g2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                g2.ColumnHeadersHeight = 26;
                g2.Height = g2.ColumnHeadersHeight;
                g2.RowHeadersWidth = g1.RowHeadersWidth;
                g2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g2.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, (byte)0);
                // field width administration for spcific pages:
                string showStockIn = System.Configuration.ConfigurationManager.AppSettings["showStockInSp"];
                string showPurRateIn = System.Configuration.ConfigurationManager.AppSettings["showPurRateInSp"];
                string showLCostIn = System.Configuration.ConfigurationManager.AppSettings["showLCostInSp"];
                string showTaxRateIn = System.Configuration.ConfigurationManager.AppSettings["showTaxRateInSp"];
                string showBhMustIn = System.Configuration.ConfigurationManager.AppSettings["showBhMustInSp"];
                string showMfgCoIn = System.Configuration.ConfigurationManager.AppSettings["showMfgInSp"];
                string showCatalogueCodeIn = System.Configuration.ConfigurationManager.AppSettings["showCatalogueCodeInSp"];
                string showRackNoIn = System.Configuration.ConfigurationManager.AppSettings["showRackNoInSp"];
                // lvwDetails is the Blue grid which appears on selection of Item Name
                lvwDetails.Columns.Add("Code", 60, HorizontalAlignment.Center);
                // Zero-width columns still exist and hold values, so ItemId, IgId, Pack, MakerId
                // and Unit carry data for each row without showing it. Each column's subitem index
                // follows this add order.
                lvwDetails.Columns.Add("Cy Code", 0, HorizontalAlignment.Left);
                lvwDetails.Columns.Add("ItemId", 0, HorizontalAlignment.Left);
                lvwDetails.Columns.Add("IgId", 0, HorizontalAlignment.Left);
                // The product column's header is the productName caption read earlier.
                lvwDetails.Columns.Add(lblIt.Text, 180, HorizontalAlignment.Left);
                lvwDetails.Columns.Add("Pack", 0, HorizontalAlignment.Center);
                // Each optional column shows only when its *InSp key equals "1". A missing key
                // throws, the catch below only shows a message, and the rest of this setup is then skipped.
                lvwDetails.Columns.Add("Mfg Co", showMfgCoIn.Equals("1") ? 70 : 0, HorizontalAlignment.Left);
                lvwDetails.Columns.Add("Rate", 70, HorizontalAlignment.Right);
                lvwDetails.Columns.Add("Unit[P]", 90, HorizontalAlignment.Left);
                lvwDetails.Columns.Add("MakerId", 0, HorizontalAlignment.Left);
                lvwDetails.Columns.Add(lblMic.Text, showCatalogueCodeIn.Equals("1") ? 70 : 0, HorizontalAlignment.Center);
                lvwDetails.Columns.Add("Stock", showStockIn.Equals("1") ? 70 : 0, HorizontalAlignment.Right);
                lvwDetails.Columns.Add("BH", showBhMustIn.Equals("1") ? 40 : 0, HorizontalAlignment.Center);
                lvwDetails.Columns.Add("Unit", 0, HorizontalAlignment.Left);
                lvwDetails.Columns.Add("Rack No", showRackNoIn.Equals("1") ? 90 : 0, HorizontalAlignment.Left);
                lvwDetails.Columns.Add("M R P", showMrpIn.Equals("1") ? 70 : 0, HorizontalAlignment.Right);
                lvwDetails.Columns.Add("P/Rate", showPurRateIn.Equals("1") ? 70 : 0, HorizontalAlignment.Right);
                lvwDetails.Columns.Add("L/Cost", showLCostIn.Equals("1") ? 70 : 0, HorizontalAlignment.Right);
                lvwDetails.Columns.Add("Tx[%]", showTaxRateIn.Equals("1") ? 60 : 0, HorizontalAlignment.Center);
                lvwDetails.Height = g1.Height - 10;
                // cmdIc finds item details by group code and item id. Each lookup command below
                // gets its parameters once here, with location, decimal count and @pInventory1
                // fixed. The key parameters and @pRtp get no value here.
                cmdIc.CommandText = "itemDetails_on_IgCode_itemId";
                cmdIc.Parameters.Clear();
                cmdIc.Parameters.Add("@pIgCode", SqlDbType.VarChar);
                cmdIc.Parameters.Add("@pItemId", SqlDbType.Int, 0);
                cmdIc.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                // @pDc is 2 when fmtStr is the two-decimal pattern and 3 otherwise. If the
                // settings block failed before setting fmtStr, its prior value decides.
                cmdIc.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr == "{0:0.00}") ? 2 : 3;
                cmdIc.Parameters.Add("@pRtp", SqlDbType.TinyInt);
                cmdIc.Parameters.Add("@pInventory1", SqlDbType.Char).Value = "Y";
                cmdCc.CommandText = "itemDetails_on_igCode_for_lvw";
                cmdCc.Parameters.Clear();
                // @pCyCode is sized to 5 characters, and SqlClient truncates longer input values
                // to that size.
                cmdCc.Parameters.Add("@pCyCode", SqlDbType.VarChar, 5);
                cmdCc.Parameters.Add("@pIgCode", SqlDbType.VarChar);
                cmdCc.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdCc.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr == "{0:0.00}") ? 2 : 3;
                cmdCc.Parameters.Add("@pRtp", SqlDbType.TinyInt);
                cmdCc.Parameters.Add("@pInventory1", SqlDbType.Char).Value = "Y";
                mainPgbar.Value = 90;
                cmdBn.CommandText = "select_batchId_on_itemId_IgId_batchNo";
                cmdBn.Parameters.Clear();
                cmdBn.Parameters.Add("@pItemId", SqlDbType.Int);
                cmdBn.Parameters.Add("@pIgId", SqlDbType.Int);
                cmdBn.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdBn.Parameters.Add("@pBatchNo", SqlDbType.VarChar);
                cmdCgc.CommandText = "itemDetails_on_CatelogCode";
                cmdCgc.Parameters.Clear();
                cmdCgc.Parameters.Add("@pCatelogCode", SqlDbType.VarChar);
                cmdCgc.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdCgc.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr == "{0:0.00}") ? 2 : 3;
                cmdCgc.Parameters.Add("@pInventory1", SqlDbType.Char).Value = "Y";
                cmdItem.CommandText = "itemDetails_on_item";
                cmdItem.Parameters.Clear();
                cmdItem.Parameters.Add("@pItem", SqlDbType.VarChar);
                cmdItem.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdItem.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr == "{0:0.00}") ? 2 : 3;
                cmdItem.Parameters.Add("@pInventory1", SqlDbType.Char).Value = "Y";
                cmdBh2Item.CommandText = "itemDetails_on_batchNo";
                cmdBh2Item.Parameters.Clear();
                cmdBh2Item.Parameters.Add("@pBatchNo", SqlDbType.VarChar);
                cmdBh2Item.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdBh2Item.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr == "{0:0.00}") ? 2 : 3;
                cmdBh2Item.Parameters.Add("@pInventory1", SqlDbType.Char).Value = "Y";
                // cmdTx fetches a tax rate by group, item and transaction date. It has no location
                // or decimal-count parameter.
                cmdTx.CommandText = "get_taxRate_on_igId_tranDate";
                cmdTx.Parameters.Clear();
                cmdTx.Parameters.Add("@pIgId", SqlDbType.Int);
                cmdTx.Parameters.Add("@pItemId", SqlDbType.Int);
                cmdTx.Parameters.Add("@pTranDate", SqlDbType.SmallDateTime);
                lvwBatchNos.Columns.Add("Batch#", 80, HorizontalAlignment.Left);
                lvwBatchNos.Columns.Add("Expiry", 90, HorizontalAlignment.Left);
                lvwBatchNos.Columns.Add("M R P", 80, HorizontalAlignment.Left);
                lvwBatchNos.Columns.Add("Stock", 80, HorizontalAlignment.Left);
                // Discount[R], batchId and Rate are zero width, so the batch list carries these
                // values without showing them.
                lvwBatchNos.Columns.Add("Discount[R]", 0, HorizontalAlignment.Left);
                lvwBatchNos.Columns.Add("batchId", 0, HorizontalAlignment.Left);
                lvwBatchNos.Columns.Add("Mfg Code", 86, HorizontalAlignment.Left);
                lvwBatchNos.Columns.Add("Rate", 0, HorizontalAlignment.Left);
                cmdBhNos.CommandText = "select_batchNos_on_itemId_IgId";
                cmdBhNos.Parameters.Clear();
                cmdBhNos.Parameters.Add("@pItemId", SqlDbType.Int);
                cmdBhNos.Parameters.Add("@pIgId", SqlDbType.Int);
                cmdBhNos.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                // @pCutOffDate gets no value here.
                cmdBhNos.Parameters.Add("@pCutOffDate", SqlDbType.SmallDateTime);
                cmdBhNos.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr == "{0:0.00}") ? 2 : 3;
                mainPgbar.Value = 90;
                // Controller events     
                g1.EditMode = DataGridViewEditMode.EditProgrammatically;
                foreach (DataGridViewColumn col in g1.Columns)
                    col.SortMode = DataGridViewColumnSortMode.Programmatic;
                // These handlers are attached in code. txtQy_KeyPress is shared by txtDc, txtRt
                // and txtTx, and txtIc_KeyUp by nine boxes, so a change to either handler affects
                // every box listed.
                g1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(g1_CellClick);
                txtDc.KeyPress += new KeyPressEventHandler(txtQy_KeyPress);
                txtRt.KeyPress += new KeyPressEventHandler(txtQy_KeyPress);
                txtTx.KeyPress += new KeyPressEventHandler(txtQy_KeyPress);
                txtCy.KeyPress += new KeyPressEventHandler(txtCy_KeyPress);
                txtIc.KeyPress += new KeyPressEventHandler(txtIc_KeyPress);
                txtCy.KeyUp += new KeyEventHandler(txtIc_KeyUp);
                txtIc.KeyUp += new KeyEventHandler(txtIc_KeyUp);
                txtQy.KeyUp += new KeyEventHandler(txtIc_KeyUp);
                txtRt.KeyUp += new KeyEventHandler(txtIc_KeyUp);
                txtBh.KeyUp += new KeyEventHandler(txtIc_KeyUp);
                txtDc.KeyUp += new KeyEventHandler(txtIc_KeyUp);
                txtDr.KeyUp += new KeyEventHandler(txtIc_KeyUp);
                txtEy.KeyUp += new KeyEventHandler(txtIc_KeyUp);
                txtTx.KeyUp += new KeyEventHandler(txtIc_KeyUp);
                // File to be used for printing
                if (psDpp.Equals("D") || psDpp.Equals("W"))
                {
                    btnPdfPrint.Visible = false;
                    tabBottom.Controls.Remove(btnPdfPrint);
                    if (psDpp.Equals("D"))
                    {
                        // For D, the dos2Usb setting is kept in btnDosPrint.Tag.
                        btnDosPrint.Tag = System.Configuration.ConfigurationManager.AppSettings["dos2Usb"];
                        btnDosPrint.Visible = true;
                        tabBottom.Controls.Add(btnDosPrint, 3, 1);
                        btnDosPrint.Dock = DockStyle.Fill;
                    }
                    else if (psDpp.Equals("W"))
                    {
                        btnWinPrint.Visible = true;
                        tabBottom.Controls.Add(btnWinPrint, 3, 1);
                        btnWinPrint.Dock = DockStyle.Fill;
                    }
                }
                toolTip1.SetToolTip(chkPrint, "Print Continously..");
                // Both lists start hidden. The details list sits over g1 at the item-code box's
                // left edge, and the batch list sits just below the batch box.
                lvwDetails.Left = txtIc.Left;
                lvwDetails.Top = g1.Top + 2;
                lvwDetails.ForeColor = Color.Blue;
                lvwDetails.GridLines = true;
                lvwDetails.Visible = false;
                lvwBatchNos.Left = txtBh.Left;
                lvwBatchNos.Top = txtBh.Top + txtBh.Height;
                lvwBatchNos.ForeColor = Color.Blue;
                lvwBatchNos.GridLines = true;
                lvwBatchNos.Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            // Images
            try
            {
                // The image depends on DbModule.rensalin. A missing file throws, and tabPage2 is
                // then not removed in this block, which is why line 588 removes it again.
                this.BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\" + (!DbModule.rensalin ? "veltenex2.jpg" : "frntlogo3.jpg"));
                gpbMain.BackgroundImage = this.BackgroundImage;
                tabControl1.TabPages.Remove(tabPage2);
            }
            catch (Exception)
            {
            }
            // lblHover's starting caption is kept in its Tag.
            lblHover.Tag = lblHover.Text;
            try
            {
                // The same handler that runs when the letter box loses focus is run here with the
                // default letter loaded earlier.
                if (showCustomerListOnLetter && !txtLetter.Text.Equals(""))
                    txtLetter_Leave(sender, e);
                // codeLeftSale and nTopLeftSale are left positions in pixels for the two options.
                // A missing or non-numeric key throws, and tabPage2 is then not removed on the
                // next line.
                optItemCode2Product.Left = int.Parse(System.Configuration.ConfigurationManager.AppSettings["codeLeftSale"].ToString());
                optName2Product.Left = int.Parse(System.Configuration.ConfigurationManager.AppSettings["nTopLeftSale"].ToString());
                tabControl1.TabPages.Remove(tabPage2);
            }
            catch (Exception)
            {

            }
            // Any Tag containing stimate, such as Estimate or estimate, gives page type 1, and
            // every other Tag gives 2. The Tag here is the one left after the colon split.
            salePageType = (this.Tag.ToString().Contains("stimate")) ? 1 : 2;
            // formLoaded becomes true once every stage has run, whether or not any stage's catch
            // fired.
            formLoaded = true;
        }
    }
}
