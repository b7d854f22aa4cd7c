/*
 * Prepares the purchase order form when it loads. It reads the application settings and the
 * database's registry entries, lays out the controls to match the enabled features, and fills the
 * lookup lists. It also sets up the command objects that the other handlers run against the shared
 * connection. Later lookups only fill in each command's first parameter values, because the
 * command text, location and decimal-digit parameters are fixed here. Finally it builds the item
 * grid and its per-row link labels, and handles Enter in the item code box to open the item list.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;

namespace School
{
    public partial class PurchasesOrder : Form
    {
        /// <summary>
        /// Most steps are grouped into try blocks that swallow every exception. A failure in one
        /// group, such as a missing setting or a stored procedure error, skips the rest of that
        /// group but the load carries on with the next step. The form can therefore open with some
        /// lists empty or some settings left at their defaults.
        /// </summary>
        private void Sales_Load(object sender, EventArgs e)
        {
            try
            {
                // The progress bar is the fourth item (index 3) of the status strip on the main
                // form. If that form or control cannot be found, the exception is swallowed and
                // mainPgbar keeps whatever it held before.
                Form frm = Application.OpenForms["MainForm"];
                StatusStrip ss = (StatusStrip)frm.Controls["statusStrip"];
                mainPgbar = (ToolStripProgressBar)ss.Items[3];
            }
            catch (Exception)
            {
            }

            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;

            // All nine commands share DbModule.con and run as stored procedures. Their parameters
            // are filled in below, so any handler that runs them depends on this load having run
            // first.
            cmdW.Connection = DbModule.con;
            cmdR.Connection = DbModule.con;
            cmdIc.Connection = DbModule.con;
            cmdCc.Connection = DbModule.con;
            cmdBhId.Connection = DbModule.con;
            cmdMfg.Connection = DbModule.con;
            cmdBhNos.Connection = DbModule.con;
            cmdCgc.Connection = DbModule.con;
            cmdItem.Connection = DbModule.con;
            cmdW.CommandType = CommandType.StoredProcedure;
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdIc.CommandType = CommandType.StoredProcedure;
            cmdCc.CommandType = CommandType.StoredProcedure;
            cmdBhId.CommandType = CommandType.StoredProcedure;
            cmdMfg.CommandType = CommandType.StoredProcedure;
            cmdBhNos.CommandType = CommandType.StoredProcedure;
            cmdCgc.CommandType = CommandType.StoredProcedure;
            cmdItem.CommandType = CommandType.StoredProcedure;
            SqlDataReader sqlDR = null;
            chkPayment.CheckOnClick = true;
            chkDelivery.CheckOnClick = true;
            btnClose1.Visible = false;
            try
            {
                // The file name is appended directly to the printingMedia setting, so that setting
                // must end with a path separator. Deleting a file that does not exist does not
                // throw. A missing deleteOldPdf setting throws on Equals and is swallowed, which
                // skips the deletion.
                if (System.Configuration.ConfigurationManager.AppSettings["deleteOldPdf"].Equals("Y"))
                {
                    string path = System.Configuration.ConfigurationManager.AppSettings["printingMedia"];
                    File.Delete(path + "PurchaseOrder.pdf");
                }
            }
            catch (Exception)
            {
            }

            try
            {
                string s0 = System.Configuration.ConfigurationManager.AppSettings["askB4SavingIM"];
                askB4SavingIm = (s0.Equals("1") ? true : false);
                // Every registry lookup reuses cmdR with a single @pFEntry parameter, changing
                // only its value. Most flags treat the text "1" as on and anything else as off.
                cmdR.CommandText = "select_entryValue";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar);
                cmdR.Parameters[0].Value = "paisaHas2DigitsOnly";
                // fmtStr sets how all amounts are shown. With 12.5, "{0:0.00}" gives "12.50" and
                // "{0:0.000}" gives "12.500". The same choice is passed to the stored procedures
                // later as @pDc = 2 or 3.
                fmtStr = cmdR.ExecuteScalar().ToString() == "1" ? "{0:0.00}" : "{0:0.000}";
                cmdR.Parameters[0].Value = "searchProductListOnCc";
                searchProductListOnCc = (cmdR.ExecuteScalar().ToString() == "1" ? true : false);
                cmdR.Parameters[0].Value = "taxesFirm";
                taxesFirm = (cmdR.ExecuteScalar().ToString() == "1" ? true : false);
                cmdR.Parameters[0].Value = "medicalStore";
                medicalStore = (cmdR.ExecuteScalar().ToString() == "1" ? true : false);
                cmdR.Parameters[0].Value = "productName";
                lblIt.Text = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "pOrderPdflinesFApval2Insructions";
                txtLines2.Text = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "pOrderPdflinesprodList2delivery";
                txtLines1.Text = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "showCCcodeInInventoryPages";
                showCCcodeInInventoryPages = (cmdR.ExecuteScalar().ToString() == "1" ? true : false);
                cmdR.Parameters[0].Value = "showDurationInPurchaseOrder";
                cmdR.Parameters[0].Value = "catalogCodeName";
                lblCc.Text = cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "showSupplierType";
                showSupplierType = (cmdR.ExecuteScalar().ToString() == "1" ? true : false);

                cmdR.Parameters[0].Value = "showApproval";
                showApproval = (cmdR.ExecuteScalar().ToString() == "1" ? true : false);

                cmdR.Parameters[0].Value = "showMrpInPurchaseOrder";
                showMrpInPurchaseOrder = (cmdR.ExecuteScalar().ToString() == "1" ? true : false);

                cmdR.Parameters[0].Value = "dfSupplierCatId";
                // catId is kept as text here and parsed further down to preselect the default
                // supplier category.
                string catId = cmdR.ExecuteScalar().ToString();
                cmbEntryNo.Text = DbModule.getEntryNoWithYear("purOrderNo", DbModule.loginLocationId);
                // Hiding the supplier type shifts the supplier combo left into its place and
                // widens it by 100 pixels.
                if (!showSupplierType)
                {
                    cmbCustomerType.Visible = false;
                    lblSupplierType.Visible = false;
                    cmbSupplier.Left = cmbCustomerType.Left; cmbSupplier.Width += 100;
                    lblEmail.Left = lblSupplier.Right + 50;

                }

                // Hiding approval moves the supplier and supplier-type controls left into the
                // freed space and widens both combos.
                if (!showApproval)
                {
                    lblEntryNo.Visible = false; txtApprovalNo.Visible = false; 
                    btnApprovalNoSearch.Visible = false;
                    lblSupplier.Left = lblSupplierType.Left;

                    cmbSupplier.Left = cmbCustomerType.Left; cmbSupplier.Width += 100;

                    lblSupplierType.Left = lblEntryNo.Left;
                    cmbCustomerType.Left = txtApprovalNo.Left; cmbCustomerType.Width += 50;
                    lblEmail.Left = lblSupplier.Right + 50;
 
                }

                // When both are hidden, the supplier combo is widened by a further 50 pixels on
                // top of the two adjustments above.
                if (!showSupplierType && !showApproval)
                {
                    cmbSupplier.Left = cmbCustomerType.Left; cmbSupplier.Width += 50;
                    lblEmail.Left = lblSupplier.Right + 50;
                }

                // The email label is placed 50 pixels right of the supplier label after every
                // layout branch, whichever ones ran.
                lblEmail.Left = lblSupplier.Right + 50;

                if (taxesFirm)
                {
                    // These two tax flags are read only for a taxes firm. Otherwise they keep
                    // their earlier values.
                    collectTax = (DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='collectTax'") == "1" ? true : false);
                    showTaxSeperately = (DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='showTaxSeperately'") == "1" ? true : false);
                }
                // Switching cmdR to a new procedure needs Parameters.Clear, because the @pFEntry
                // parameter from the registry reads would otherwise be sent too.
                cmdR.CommandText = "get_customercategories_all";
                cmdR.Parameters.Clear();
                sqlDR = cmdR.ExecuteReader();
                while (sqlDR.Read())
                {
                    cmbCustomerType.Items.Add(sqlDR["category"].ToString());
                }
                sqlDR.Close();
                // The placeholder is added after the categories, so it is the last item in the
                // list.
                cmbCustomerType.Items.Add("-Select One-");
                int catIdValue;
                // If catId is not a number, TryParse leaves catIdValue at 0 and the lookup is made
                // with catId=0. A lookup result of "0" shows the placeholder instead of a
                // category.
                int.TryParse(catId, out catIdValue);
                string s = DbModule.getSingleFieldT("customercategories", "category", "catId=" + catIdValue);
                // formLoaded is true only while this text is assigned, and is reset right after.
                formLoaded = true;
                cmbCustomerType.Text = (s == "0" ? "-Select One-" : s);
                formLoaded = false;
                mainPgbar.Value = 100;
                cmdR.CommandText = "delivery_term";
                cmdR.Parameters.Clear();
                sqlDR = cmdR.ExecuteReader();
                while (sqlDR.Read())
                {
                    chkDelivery.Items.Add(sqlDR["deliverterm"].ToString());
                }
                sqlDR.Close();
                cmdR.CommandText = "payment_term";
                cmdR.Parameters.Clear();
                sqlDR = cmdR.ExecuteReader();
                while (sqlDR.Read())
                {
                    chkPayment.Items.Add(sqlDR["paymentterm"].ToString());
                }
                sqlDR.Close();
                mainPgbar.Value = 100;
                // The two parameters are added without clearing. They stay attached to cmdR for
                // the check_permission_on_userId call below.
                cmdR.CommandText = "select_employees_on_permission";
                cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "PURCHASE ORDER - PREPARATION";
                cmdR.Parameters.Add("@pUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                sqlDR = cmdR.ExecuteReader();
                while (sqlDR.Read())
                {
                    cmbEmpNo.Items.Add(sqlDR["employeeNo"].ToString());
                }
                sqlDR.Close();
                // cmdCgc is cleared and rebuilt again further down with the same four parameters,
                // so that later setup is the one in effect.
                cmdCgc.CommandText = "itemDetails_on_CatelogCode";
                cmdCgc.Parameters.Clear();
                cmdCgc.Parameters.Add("@pCatelogCode", SqlDbType.VarChar);
                cmdCgc.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                // The concatenated string equals "{0:0.00}", so this gives 2 or 3 digits, the same
                // as the other @pDc parameters.
                cmdCgc.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr == "{0:0" + ".00" ? 2 : 3);
                cmdCgc.Parameters.Add("@pInventory1", SqlDbType.Char).Value = "Y";
                cmdItem.CommandText = "itemDetails_on_item";
                cmdItem.Parameters.Clear();
                cmdItem.Parameters.Add("@pItem", SqlDbType.VarChar);
                cmdItem.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdItem.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr == "{0:0.00}" ? 2 : 3);
                cmdItem.Parameters.Add("@pInventory1", SqlDbType.Char).Value = "Y";
                // This call still carries the permission and user id parameters added above. The
                // scalar result is split on ';'. For example, "E12;Name " sets the employee number
                // to "E12" and the label to "Name". A result with no ';' leaves both untouched.
                cmdR.CommandText = "check_permission_on_userId";
                string[] s1 = cmdR.ExecuteScalar().ToString().Split(';');
                if (s1.Length > 1)
                {
                    // searchActive is raised only while the employee fields are set from the
                    // permission result.
                    searchActive = true;
                    cmbEmpNo.Text = s1[0];
                    lblEmployee.Text = s1[1].Trim();
                    searchActive = false;
                }
                searchActive = false;
                // The category change handler is called directly so that whatever depends on the
                // preselected category runs once before the user acts.
                cmbCustomerType_SelectedIndexChanged(sender, e);
                // Edit, remove, PDF and email start disabled until an order exists to act on.
                btnEdit.Enabled = false;
                btnRemove.Enabled = false;
                btnPDF.Enabled = false;
                btnEmail.Enabled = false;
            }
            catch (Exception)
            {
            }
            // The grid gets 25 columns and 51 rows, and only the first 50 rows are initialised. In
            // each row, every cell is first set to "". Then the cells from column igh onward are
            // overwritten with "0", so those columns start as numeric zeros.
            g1.ColumnCount = 25;
            g1.RowCount = 50 + 1;
            for (int i = 0; i < g1.RowCount - 1; i++)
            {
                gdr = g1.Rows[i];
                for (int j = 0; j < g1.ColumnCount; j++)
                {
                    gdr.Cells[j].Value = "";
                }
                for (int j = igh; j < g1.ColumnCount; j++)
                {
                    gdr.Cells[j].Value = "0";
                }
            }
            // This dd/MM/yyyy format is replaced by dd-MM-yyyy further down. The later one is what
            // the user sees.
            dtpDate.Format = DateTimePickerFormat.Custom;
            dtpDate.CustomFormat = "dd/MM/yyyy";
            dtpDate.Text = CModule.systemDate.ToLongDateString();
            if (taxesFirm)
            {
                // For a taxes firm, the entry boxes are narrowed to make room for the tax box, and
                // the tax group replaces the plain grand total label.
                txtIc.Width = 65;
                txtQy.Width = 55;
                txtRt.Width = 60;
                txtBh.Width = 70;
                txtDu.Width = 55;
                txtIt.Width = 149;
                txtTx.Visible = true;
                lblTx.Visible = true;
                grpTaxes.Visible = true;
                lblGrand.Visible = false;
            }
            else
            {
                // Without taxes, the grand total is moved up level with txtLines2, and its caption
                // sits mfp pixels above it.
                lblGrandTotal.Top = txtLines2.Top; lblGrand.Top = lblGrandTotal.Top - mfp;
            }
            txtSl.Text = "1";
            txtCy.CharacterCasing = CharacterCasing.Upper;
            txtIc.CharacterCasing = CharacterCasing.Upper;
            txtBh.CharacterCasing = CharacterCasing.Upper;
            g1.Columns[ut].HeaderText = "Unit";
            g1.Columns[skh].HeaderText = "Stock";
            // All columns are centred first. Then the item name and unit columns are set to left
            // and the amount column to right.
            for (int i = 0; i < g1.ColumnCount; i++)
            {
                g1.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            g1.Columns[it].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            g1.Columns[ut].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            g1.Columns[am].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // A medical store hides the work order labels. The freed width goes to the date picker
            // position and the supplier combo.
            if (medicalStore)
            {
                lblWorkOrder.Visible = false; lblWorkOrder1.Visible = false; lblJobDetails.Visible = false;
                lblDate.Left = lblWorkOrder.Left + 25; dtpDate.Left = lblWorkOrder1.Left; dtpDate.Width = dtpDate.Width - 8;
                cmbSupplier.Width += dtpDate.Width;
                lblSupplier.Left += 40;
            }
            // Only one of the catalogue code column or the duration entry is shown. With catalogue
            // codes on, column 8 of the grid is hidden. Otherwise the cc column is hidden.
            if (showCCcodeInInventoryPages)
            {
                lblCc.Visible = true; txtCc.Visible = true;
                g1.Columns[8].Visible = false;
            }
            else
            {
                txtDu.Visible = true; lblDu.Visible = true;
                g1.Columns[cc].Visible = false;
            }
            g1.DefaultCellStyle.BackColor = Color.Ivory;
            g1.GridColor = Color.Bisque;
            g1.DefaultCellStyle.ForeColor = Color.Black;
            g1.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", (float)(8.0), FontStyle.Bold, GraphicsUnit.Point, (byte)(0));
            g2.EditMode = DataGridViewEditMode.EditProgrammatically;
            string s11 = System.Configuration.ConfigurationManager.AppSettings["showStockInOp"];
            string s12 = System.Configuration.ConfigurationManager.AppSettings["showMrpInOp"];
            string s13 = System.Configuration.ConfigurationManager.AppSettings["showPurRateInOp"];
            string s14 = System.Configuration.ConfigurationManager.AppSettings["showLCostInOp"];
            string s15 = System.Configuration.ConfigurationManager.AppSettings["showTaxRateInOp"];
            string s16 = System.Configuration.ConfigurationManager.AppSettings["showBhMustInOp"];
            string s17 = System.Configuration.ConfigurationManager.AppSettings["showMfgInOp"];
            string s18 = System.Configuration.ConfigurationManager.AppSettings["showCatalogueCodeInOp"];
            string s19 = System.Configuration.ConfigurationManager.AppSettings["showRackNoInOp"];
            // The list has 19 columns, and their order sets the subitem index that each value is
            // read from. A width of 0 hides a column but still holds its data. For example, Stock
            // is shown at 70 pixels only when showStockInOp is "1". These AppSettings reads are
            // outside any try, so a missing setting throws here.
            lvwDetails.Columns.Add("Code", 60, HorizontalAlignment.Center);
            lvwDetails.Columns.Add("Cy Code", 0, HorizontalAlignment.Left);
            lvwDetails.Columns.Add("ItemId", 0, HorizontalAlignment.Left);
            lvwDetails.Columns.Add("IgId", 0, HorizontalAlignment.Left);
            lvwDetails.Columns.Add(lblIt.Text, 180, HorizontalAlignment.Left);
            lvwDetails.Columns.Add("Pack", 0, HorizontalAlignment.Center);
            lvwDetails.Columns.Add("Mfg Co", (s17.Equals("1") ? 70 : 0), HorizontalAlignment.Left);
            lvwDetails.Columns.Add("Rate", 70, HorizontalAlignment.Right);
            lvwDetails.Columns.Add("Unit[P]", 90, HorizontalAlignment.Left);
            lvwDetails.Columns.Add("MakerId", 0, HorizontalAlignment.Left);
            lvwDetails.Columns.Add(lblCc.Text, (s18.Equals("1") ? 70 : 0), HorizontalAlignment.Center);
            lvwDetails.Columns.Add("Stock", (s11.Equals("1") ? 70 : 0), HorizontalAlignment.Right);
            lvwDetails.Columns.Add("BH", (s16.Equals("1") ? 40 : 0), HorizontalAlignment.Center);
            lvwDetails.Columns.Add("Unit", 0, HorizontalAlignment.Left);
            lvwDetails.Columns.Add("Rack No", (s19.Equals("1") ? 90 : 0), HorizontalAlignment.Left);
            lvwDetails.Columns.Add("M R P", (s12.Equals("1") ? 70 : 0), HorizontalAlignment.Right);
            lvwDetails.Columns.Add("P/Rate", (s13.Equals("1") ? 70 : 0), HorizontalAlignment.Right);
            lvwDetails.Columns.Add("L/Cost", (s14.Equals("1") ? 70 : 0), HorizontalAlignment.Right);
            lvwDetails.Columns.Add("Tx[%]", (s15.Equals("1") ? 60 : 0), HorizontalAlignment.Center);
            // g2 is a single-row grid that can only be edited from code. Its header height is
            // fixed at mfh.
            g2.RowCount = 1;
            g2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            g2.ColumnHeadersHeight = mfh;
            g2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g2.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", (float)(9.0), FontStyle.Bold, GraphicsUnit.Point, (byte)(0));

            // Only the command text, parameter list and fixed values are set here. The item code
            // and item id values are filled in at lookup time.
            cmdIc.CommandText = "itemDetails_on_igCode_itemId";
            cmdIc.Parameters.Clear();
            cmdIc.Parameters.Add("@pIgCode", SqlDbType.VarChar);
            cmdIc.Parameters.Add("@pItemId", SqlDbType.Int, 0);
            cmdIc.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
            cmdIc.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr == "{0:0.00}" ? 2 : 3);
            cmdIc.Parameters.Add("@pInventory1", SqlDbType.Char).Value = "Y";
            
            mainPgbar.Value = 90;

            cmdCc.CommandText = "itemDetails_on_igCode_for_lvw";
            cmdCc.Parameters.Clear();
            // The category code parameter is limited to 5 characters.
            cmdCc.Parameters.Add("@pCyCode", SqlDbType.VarChar, 5);
            cmdCc.Parameters.Add("@pIgCode", SqlDbType.VarChar);
            cmdCc.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
            cmdCc.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr == "{0:0.00}" ? 2 : 3);
            cmdCc.Parameters.Add("@pInventory1", SqlDbType.Char).Value = "Y";
            // The batch query also takes a cut-off date. It is left unset here, like the item and
            // group ids.
            cmdBhNos.CommandText = "select_batchNos_on_itemId_IgId";
            cmdBhNos.Parameters.Clear();
            cmdBhNos.Parameters.Add("@pItemId", SqlDbType.Int);
            cmdBhNos.Parameters.Add("@pIgId", SqlDbType.Int);
            cmdBhNos.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
            cmdBhNos.Parameters.Add("@pCutOffDate", SqlDbType.SmallDateTime);
            cmdBhNos.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr == "{0:0.00}" ? 2 : 3);
            mainPgbar.Value = 90;
            cmdBhId.CommandText = "select_batchId_on_itemId_IgId_batchNo";
            cmdBhId.Parameters.Clear();
            cmdBhId.Parameters.Add("@pItemId", SqlDbType.Int);
            cmdBhId.Parameters.Add("@pIgId", SqlDbType.Int);
            cmdBhId.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
            cmdBhId.Parameters.Add("@pBatchNo", SqlDbType.VarChar);
            // This clears and re-adds the parameters set earlier on cmdCgc, so the command ends
            // with exactly four parameters.
            cmdCgc.CommandText = "itemDetails_on_CatelogCode";
            cmdCgc.Parameters.Clear();
            cmdCgc.Parameters.Add("@pCatelogCode", SqlDbType.VarChar);
            cmdCgc.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
            cmdCgc.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr == "{0:0.00}" ? 2 : 3);
            cmdCgc.Parameters.Add("@pInventory1", SqlDbType.Char).Value = "Y";
            mainPgbar.Value = 90;
            lvwBatchNos.Columns.Add("Batch#", 80, HorizontalAlignment.Left);
            lvwBatchNos.Columns.Add("Expiry", 90, HorizontalAlignment.Left);
            lvwBatchNos.Columns.Add("M R P", 80, HorizontalAlignment.Left);
            lvwBatchNos.Columns.Add("Stock", 80, HorizontalAlignment.Left);
            lvwBatchNos.Columns.Add("Discount[R]", 0, HorizontalAlignment.Left);
            lvwBatchNos.Columns.Add("batchId", 0, HorizontalAlignment.Left);
            lvwBatchNos.Columns.Add("Mfg Code", 86, HorizontalAlignment.Left);
            // The MakerId column has width 0. It carries the maker's id alongside the visible code
            // and name.
            lvwMfg.Columns.Add("Code", 80, HorizontalAlignment.Left);
            lvwMfg.Columns.Add("Mfg Co", 180, HorizontalAlignment.Left);
            lvwMfg.Columns.Add("MakerId", 0, HorizontalAlignment.Left);
            cmdMfg.CommandText = "get_mfg_details_on_code_like";
            cmdMfg.Parameters.Clear();
            cmdMfg.Parameters.Add("@pCode", SqlDbType.VarChar);

            mainPgbar.Value = 100;
            txtMfg.CharacterCasing = CharacterCasing.Upper;
            // Several boxes share the quantity and amount key handlers, so typing rules and leave
            // handling are the same for rate, duration, tax and related fields. Most entry boxes
            // also share txtIc_KeyUp.
            txtRt.KeyPress += new KeyPressEventHandler(txtQy_KeyPress);
            txtDu.KeyPress += new KeyPressEventHandler(txtQy_KeyPress);
            txtTx.KeyPress += new KeyPressEventHandler(txtQy_KeyPress);
            txtEy.KeyPress += new KeyPressEventHandler(txtQy_KeyPress);
            txtIt.KeyPress += new KeyPressEventHandler(txtAm_KeyPress);
            txtRt.Leave += new EventHandler(txtQy_Leave);
            txtDu.Leave += new EventHandler(txtQy_Leave);
            txtTx.Leave += new EventHandler(txtQy_Leave);
            txtCy.KeyUp += new KeyEventHandler(txtIc_KeyUp);
            txtQy.KeyUp += new KeyEventHandler(txtIc_KeyUp);
            txtRt.KeyUp += new KeyEventHandler(txtIc_KeyUp);
            txtBh.KeyUp += new KeyEventHandler(txtIc_KeyUp);
            txtDu.KeyUp += new KeyEventHandler(txtIc_KeyUp);
            txtTx.KeyUp += new KeyEventHandler(txtIc_KeyUp);
            txtEy.KeyUp += new KeyEventHandler(txtIc_KeyUp);
            txtMrp.KeyUp += new KeyEventHandler(txtIc_KeyUp);
            txtRt.Enter += new EventHandler(txtCy_Enter);
            // oldEntryNo starts empty, which means no existing order is loaded.
            oldEntryNo = "";

            alignControls();
            lvwDetails.Left = txtIc.Left - 2;
            // The total shows zero in the chosen decimal format, for example "0.00".
            txtTotal.Text = string.Format(fmtStr, 0);

            try
            {
                // The first row is numbered 1 and made current. Then the cell click handler is
                // called as if column 0 of row 0 were clicked, so the entry boxes start on that
                // row.
                g1.Rows[0].Cells[0].Value = "1";
                txtSl.Text = "1";
                g1.CurrentCell = g1.Rows[0].Cells[0];
                g1_CellClick(sender, new DataGridViewCellEventArgs(0, 0));
            }
            catch (Exception)
            {
            }

            #region DeleteButtonAdding into Grid
            // The array has RowCount + 1 slots, but only the first RowCount - 1 (50) are filled,
            // one per initialised row. Each link sits at Top = i * mfh, so row 3 is at 3 * mfh.
            // Its Tag holds the row index as text, which the shared click handler can read to know
            // its row. Each link loads its own copy of the image file.
            lnk = new LinkLabel[g1.RowCount + 1];
            for (int i = 0; i < g1.RowCount - 1; i++)
            {
                lnk[i] = new LinkLabel();
                lnk[i].Size = new Size(skh, skh);
                lnk[i].Left = 5;
                //store the row in the tag property for later.
                lnk[i].Tag = i.ToString();
                lnk[i].Top = (i * mfh);
                lnk[i].Image = Image.FromFile(Application.StartupPath + "\\Images\\search1.JPG");

                g1.Controls.Add(lnk[i]);
                lnk[i].Click += new EventHandler(linkLabel1_Click);
            }

            #endregion DeleteButtonAdding into Grid

            // The expiry check box and the four search option buttons are lined up 5 pixels below
            // the top of g2.
            chkExpired.Top = g2.Top + 5;
            optItemCode2Product.Top = chkExpired.Top;
            optMic2Product.Top = chkExpired.Top;
            optName2Product.Top = chkExpired.Top;
            optBatchNo2Product.Top = chkExpired.Top;

            lblHover.Text = "Type Code of Items [A/B/C...] Under [Code] && Press Enter Key. Select Item by Moving Arrow Key Up/Down";
            // The hover text is also stored in Tag, which keeps the default text while the label
            // changes.
            lblHover.Tag = lblHover.Text;

            lbLHelp.Text = "Help: If Auto ticked,  [Order No] is same as [Approval#].    For additional Orders, 2,3.. will be appended to [Approval#].    To Edit an Order Click on Order No[Search].   [Caution! Control Panel is Enabled, only when Request is Final Approved]";
            dtpDate.Format = DateTimePickerFormat.Custom; dtpDate.CustomFormat = "dd-MM-yyyy";
            dtpDate.Text = CModule.systemDate.ToLongDateString();
            dtpDeliveryDate.Format = DateTimePickerFormat.Custom; dtpDeliveryDate.CustomFormat = "dd-MM-yyyy";
            dtpDeliveryDate.Text = CModule.systemDate.ToLongDateString();
            // The item, batch and maker lists open just below their entry boxes and stay hidden
            // until a lookup fills them.
            lvwDetails.Left = txtIc.Left; lvwDetails.Top = txtIc.Top + txtIc.Height;
            lvwDetails.Height = g1.Height - 10;
            lvwDetails.ForeColor = Color.Blue;
            lvwDetails.GridLines = true;
            lvwDetails.Visible = false;
            lvwBatchNos.Left = txtBh.Left; lvwBatchNos.Top = txtBh.Top + txtBh.Height;
            lvwBatchNos.ForeColor = Color.Blue;
            lvwBatchNos.GridLines = true;
            lvwBatchNos.Visible = false;
            lvwMfg.Left = txtMfg.Left; lvwMfg.Top = txtMfg.Top + txtMfg.Height;
            lvwMfg.ForeColor = Color.Blue;
            lvwMfg.GridLines = true;
            lvwMfg.Visible = false;
            mainPgbar.Visible = false;
            try
            {
                // DbModule.rensalin picks which background file is loaded. The group box shares
                // the same image object.
                this.BackgroundImage = System.Drawing.Image.FromFile(Application.StartupPath + "\\Images\\" + (!DbModule.rensalin ? "kaisap2.jpg" : "frntlogo3.jpg"));
                // Both controls use the same Image object, so disposing one image affects both
                // backgrounds.
                grpMain.BackgroundImage = this.BackgroundImage;

                // These Left values must be whole numbers. A missing or non-numeric setting
                // throws, which stops the remaining assignments in this block, and the exception
                // is swallowed.
                optItemCode2Product.Left = int.Parse(System.Configuration.ConfigurationManager.AppSettings["codeLeftPurchase"].ToString());
                optMic2Product.Left = int.Parse(System.Configuration.ConfigurationManager.AppSettings["ccLeftPurchase"].ToString());
                optName2Product.Left = int.Parse(System.Configuration.ConfigurationManager.AppSettings["nTopLeftPurchase"].ToString());
                optBatchNo2Product.Left = int.Parse(System.Configuration.ConfigurationManager.AppSettings["bTopLeftPurchase"].ToString());
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reacts only to Enter. With a code typed, it fills the item list through fillItemDetails
        /// with the code and true, then moves focus to the list. listViewActive is true only during
        /// the focus change. With an empty box, '\r' counts as a control character, so the key is
        /// left unhandled. Any exception is swallowed.
        /// </summary>
        private void txtIc_KeyPress(object sender, KeyPressEventArgs e)	//item code
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    if (!txtIc.Text.Equals(""))
                    {
                        fillItemDetails(txtIc.Text, true);
                        listViewActive = true;
                        lvwDetails.Focus();
                        listViewActive = false;
                    }
                    else if (char.IsLetter(e.KeyChar) || char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
