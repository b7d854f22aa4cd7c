using System;
using System.Collections.Generic;
using System.Configuration;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Drawing.Printing;
using Microsoft.Win32;
using System.Data;

namespace School
{
    public partial class StockTransfer : Form
    {
        private void StockTransfer_Load(object sender, EventArgs e)
        {
            Form f; StatusStrip fStrip;
            try
            {
                f = Application.OpenForms["MainForm"]; fStrip = (StatusStrip)f.Controls["statusStrip"];
                mainPgbar = (ToolStripProgressBar)fStrip.Items[3];
            }
            catch (Exception)
            {
            }
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            string query = "";

            cmdW.Connection = DbModule.con; cmdR.Connection = DbModule.con;
            cmdIc.Connection = DbModule.con; cmdCc.Connection = DbModule.con;
            cmdBn.Connection = DbModule.con; cmdTx.Connection = DbModule.con;
            cmdCgc.Connection = DbModule.con; cmdBh2Item.Connection = DbModule.con;
            cmdItem.Connection = DbModule.con;

            cmdW.CommandType = CommandType.StoredProcedure; cmdR.CommandType = CommandType.StoredProcedure; 
            cmdIc.CommandType = CommandType.StoredProcedure; cmdCc.CommandType = CommandType.StoredProcedure; 
            cmdBn.CommandType = CommandType.StoredProcedure; cmdTx.CommandType = CommandType.StoredProcedure; 
            cmdItem.CommandType = CommandType.StoredProcedure;

            cmdBhNos.Connection = DbModule.con; cmdBhNos.CommandType = CommandType.StoredProcedure;
            cmdBhId.Connection = DbModule.con; cmdBhId.CommandType = CommandType.StoredProcedure;

            cmdCgc.CommandType = CommandType.StoredProcedure; cmdBh2Item.CommandType = CommandType.StoredProcedure;

            SqlDataReader dr = null; bool taxesFirm = false; bool boolBatchNo2Product = false;
            string[] sstr = null;
            try
            {
                if (this.Tag.ToString().Contains("msg")) { sstr = this.Tag.ToString().Split(new char[] { ';' }); sstr = sstr[1].Split(new char[] { ':' }); ctId = sstr[sstr.Length - 1]; }
                else { sstr = this.Tag.ToString().Split(new char[] { ':' }); ctId = sstr[sstr.Length - 1]; }          
            }
            catch (Exception)
            {
            }
            txtIquama.Visible = false; lblIqama.Visible = false;
            txtRep.Width = txtRep.Width + txtIquama.Width + 5;
            try
            {
                if (DbModule.loginLocationId.Equals((short)0)) { gpbControlPanel1.Enabled = false; gpbProductList.Enabled = false; lblLogOn.Visible = true; lblClose.Visible = true; }

                query = ConfigurationManager.AppSettings["askB4SavingIM"];
                askB4SavingIm = query.Equals("1") ? true : false;

                cmdR.CommandText = "select_entryValue";
                cmdR.Parameters.Clear(); cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar); cmdR.Parameters[0].Value = "paisaHas2DigitsOnly";
                fmtStr = (cmdR.ExecuteScalar().ToString() == "1") ? "{0:0.00}" : "{0:0.000}";

                cmdR.Parameters[0].Value = "searchProductListOnCc";
                searchProductListOnCc = cmdR.ExecuteScalar().ToString() == "1" ? true : false;

                cmdR.Parameters[0].Value = "productName"; lblIt.Text = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "mRequestPdflinesprodList2delivery"; txtLines1.Text = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "mRequstPdflinesFdelivery2RevDate"; txtLines2.Text = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "IssueApprovedMaterialsOnly"; query = cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "saleOnNoStock";
                saleOnNoStock = cmdR.ExecuteScalar().ToString() == "1" ? true : false;

                cmdR.Parameters[0].Value = "showCCcodeInInventoryPages";
                showCCcodeInInventoryPages = cmdR.ExecuteScalar().ToString() == "1" ? true : false;
                cmdR.Parameters[0].Value = "catalogCodeName"; lblCc.Text = cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "batchNo2Product";
                boolBatchNo2Product = cmdR.ExecuteScalar().ToString() == "1" ? true : false;

                cmdR.Parameters[0].Value = "materialIssueOnRequestOnly";
                materialIssueOnRequestOnly = cmdR.ExecuteScalar().ToString() == "1" ? true : false;

                cmdR.Parameters[0].Value = "materialReceivedByEmployee";
                materialReceivedByEmployee = cmdR.ExecuteScalar().ToString() == "1" ? true : false;

                taxesFirm = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='taxesFirm'") == "1" ? true : false;
                medicalStore = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='medicalStore'") == "1" ? true : false;

                if (taxesFirm)
                {
                    collectTax = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='collectTax'") == "1" ? true : false;
                    showTaxSeperately = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='showTaxSeperately'") == "1" ? true : false;
                    astRate = float.Parse(DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='astRate'"));
                }
                if (this.Tag.ToString().Contains("transfer") || this.Tag.ToString().Contains("receipt"))
                {
                    cmdR.CommandText = "select_locationMaster_all_except_currentLocation";
                    cmdR.Parameters.Clear(); cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                    dr = cmdR.ExecuteReader();
                    while (dr.Read())
                    {
                        cmbLocationOrTeam.Items.Add(dr["location"].ToString());
                    }
                    dr.Close();
                    cmbLocationOrTeam.Items.Add("-Select One-");
                }
                else
                {
                    cmdR.CommandText = "teamNo_name_all";
                    cmdR.Parameters.Clear();
                    dr = cmdR.ExecuteReader();
                    while (dr.Read())
                    {
                        cmbLocationOrTeam.Items.Add(dr["teamName"].ToString());
                    }
                    dr.Close();
                    cmbLocationOrTeam.Items.Add("-Select One-");
                }
                searchActive = true;
                if (cmbLocationOrTeam.Items.Count > 2) { cmbLocationOrTeam.Text = "-Select One-"; }
                else { cmbLocationOrTeam.SelectedIndex = 0; }
                searchActive = false;
                btnPrintWithApvl.Visible = materialIssueOnRequestOnly ? true : false;
            }
            catch (Exception) { }

            mainPgbar.Value = 100;
            try
            {
                if (ConfigurationManager.AppSettings["deleteOldPdf"].Equals("Y"))
                {
                    string pm = ConfigurationManager.AppSettings["printingMedia"];
                    File.Delete(pm + "MaterialIssue.pdf");
                    string[] sr = this.Tag.ToString().Split(new char[] { ':' });
                    File.Delete(pm + sr[0] + ".pdf");
                }
            }
            catch (Exception) { }

            try
            {
                g1.RowCount = 51; g1.ColumnCount = 25;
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
                for (int i = 0; i < g1.RowCount - 1; i++)
                {
                    gdr = g1.Rows[i];
                    for (int k = igh; k <= xth; k++) { gdr.Cells[k].Value = 0; }
                }
                lblHover.Visible = true; g1.Columns[skh].HeaderText = "Stock";
                for (int i = 0; i < g1.ColumnCount; i++)
                {
                    g1.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                g1.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                g1.Columns[am].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g1.DefaultCellStyle.BackColor = Color.Ivory;
                g1.GridColor = Color.Bisque;
                g1.DefaultCellStyle.ForeColor = Color.Black;
                if (showCCcodeInInventoryPages) { lblCc.Visible = true; txtCc.Visible = true; }
                g1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                string
                q1 = ConfigurationManager.AppSettings["showStockInOp"],
                q2 = ConfigurationManager.AppSettings["showMrpInOp"],
                q3 = ConfigurationManager.AppSettings["showPurRateInOp"],
                q4 = ConfigurationManager.AppSettings["showLCostInOp"],
                q5 = ConfigurationManager.AppSettings["showTaxRateInOp"],
                q6 = ConfigurationManager.AppSettings["showBhMustInOp"],
                q7 = ConfigurationManager.AppSettings["showMfgInOp"],
                q8 = ConfigurationManager.AppSettings["showCatalogueCodeInOp"],
                q9 = ConfigurationManager.AppSettings["showRackNoInOp"];

                lvwDetails.Columns.Add("Code", 60, HorizontalAlignment.Center);
                lvwDetails.Columns.Add("Cy Code", 0, HorizontalAlignment.Left);
                lvwDetails.Columns.Add("ItemId", 0, HorizontalAlignment.Left);
                lvwDetails.Columns.Add("IgId", 0, HorizontalAlignment.Left);
                lvwDetails.Columns.Add(lblIt.Text, 180, HorizontalAlignment.Left);
                lvwDetails.Columns.Add("Pack", 0, HorizontalAlignment.Center);
                lvwDetails.Columns.Add("Mfg Co", q7.Equals("1") ? 70 : 0, HorizontalAlignment.Left);
                lvwDetails.Columns.Add("Rate", 70, HorizontalAlignment.Right);
                lvwDetails.Columns.Add("Unit[P]", 90, HorizontalAlignment.Left);
                lvwDetails.Columns.Add("MakerId", 0, HorizontalAlignment.Left);
                lvwDetails.Columns.Add(lblCc.Text, q8.Equals("1") ? 70 : 0, HorizontalAlignment.Center);
                lvwDetails.Columns.Add("Stock", q1.Equals("1") ? 70 : 0, HorizontalAlignment.Right);
                lvwDetails.Columns.Add("BH", q6.Equals("1") ? 40 : 0, HorizontalAlignment.Center);
                lvwDetails.Columns.Add("Unit", 0, HorizontalAlignment.Left);
                lvwDetails.Columns.Add("Rack No", q9.Equals("1") ? 90 : 0, HorizontalAlignment.Left);
                lvwDetails.Columns.Add("M R P", q2.Equals("1") ? 70 : 0, HorizontalAlignment.Right);
                lvwDetails.Columns.Add("P/Rate", q3.Equals("1") ? 70 : 0, HorizontalAlignment.Right);
                lvwDetails.Columns.Add("L/Cost", q4.Equals("1") ? 70 : 0, HorizontalAlignment.Right);
                lvwDetails.Columns.Add("Tx[%]", q5.Equals("1") ? 60 : 0, HorizontalAlignment.Center);

                cmdIc.CommandText = "itemDetails_on_igCode_itemId";
                cmdIc.Parameters.Clear(); cmdIc.Parameters.Add("@pIgCode", SqlDbType.VarChar); cmdIc.Parameters.Add("@pItemId", SqlDbType.Int, 0);
                cmdIc.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdIc.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr == "{0:0.00}" ? 2 : 3;
                cmdIc.Parameters.Add("@pInventory1", SqlDbType.Char).Value = "Y";
             
                cmdBhNos.CommandText = "select_batchNos_on_itemId_IgId";
                cmdBhNos.Parameters.Clear(); cmdBhNos.Parameters.Add("@pItemId", SqlDbType.Int); cmdBhNos.Parameters.Add("@pIgId", SqlDbType.Int);
                cmdBhNos.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                cmdBhNos.Parameters.Add("@pCutOffDate", SqlDbType.SmallDateTime);
                cmdBhNos.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr == "{0:0.00}" ? 2 : 3;

                cmdBhId.CommandText = "select_batchId_on_itemId_IgId_batchNo";
                cmdBhId.Parameters.Clear(); cmdBhId.Parameters.Add("@pItemId", SqlDbType.Int); cmdBhId.Parameters.Add("@pIgId", SqlDbType.Int);
                cmdBhId.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId; 
                cmdBhId.Parameters.Add("@pBatchNo", SqlDbType.VarChar);

                lvwBatchNos.Columns.Add("Batch#", 80, HorizontalAlignment.Left);
                lvwBatchNos.Columns.Add("Expiry", 90, HorizontalAlignment.Left);
                lvwBatchNos.Columns.Add("M R P", 80, HorizontalAlignment.Left);
                lvwBatchNos.Columns.Add("Stock", 80, HorizontalAlignment.Left);
                lvwBatchNos.Columns.Add("Discount[R]", 0, HorizontalAlignment.Left);
                lvwBatchNos.Columns.Add("batchId", 0, HorizontalAlignment.Left);
                lvwBatchNos.Columns.Add("Mfg Code", 86, HorizontalAlignment.Left);
                mainPgbar.Value = 125;

                cmdCc.CommandText = "itemDetails_on_igCode_for_lvw";
                cmdCc.Parameters.Clear(); cmdCc.Parameters.Add("@pCyCode", SqlDbType.VarChar, 5); cmdCc.Parameters.Add("@pIgCode", SqlDbType.VarChar);
                cmdCc.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdCc.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr == "{0:0.00}" ? 2 : 3;
                cmdCc.Parameters.Add("@pInventory1", SqlDbType.Char).Value = "Y";

                cmdBh2Item.CommandText = "itemDetails_on_batchNo"; cmdBh2Item.Parameters.Clear(); 
                cmdBh2Item.Parameters.Add("@pBatchNo", SqlDbType.VarChar);
                cmdBh2Item.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdBh2Item.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr == "{0:0.00}" ? 2 : 3;
                cmdBh2Item.Parameters.Add("@pInventory1", SqlDbType.Char).Value = "Y";

                cmdBn.CommandText = "select_batchId_on_itemId_IgId_batchNo";
                cmdBn.Parameters.Clear(); cmdBn.Parameters.Add("@pItemId", SqlDbType.Int); cmdBn.Parameters.Add("@pIgId", SqlDbType.Int);
                cmdBn.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;  cmdBn.Parameters.Add("@pBatchNo", SqlDbType.VarChar);

                cmdTx.CommandText = "get_taxRate_on_igId_tranDate";
                cmdTx.Parameters.Clear(); cmdTx.Parameters.Add("@pIgId", SqlDbType.Int); cmdTx.Parameters.Add("@pItemId", SqlDbType.Int); 
                cmdTx.Parameters.Add("@pTranDate", SqlDbType.SmallDateTime);

                cmdCgc.CommandText = "itemDetails_on_CatelogCode";
                cmdCgc.Parameters.Clear(); cmdCgc.Parameters.Add("@pCatelogCode", SqlDbType.VarChar);
                cmdCgc.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdCgc.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr == "{0:0.00}" ? 2 : 3;
                cmdCgc.Parameters.Add("@pInventory1", SqlDbType.Char).Value = "Y"; 

                cmdItem.CommandText = "itemDetails_on_item";
                cmdItem.Parameters.Clear(); cmdItem.Parameters.Add("@pItem", SqlDbType.VarChar);
                cmdItem.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdItem.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr == "{0:0.00}" ? 2 : 3;
                cmdItem.Parameters.Add("@pInventory1", SqlDbType.Char).Value = "Y"; 

                if (this.Tag.ToString().Contains("dailyusage"))
                {
                    string ext = " [" + (ctId == "1" ? "T" : ctId == "2" ? "E" : "O") + "]";
                    cmdR.CommandText = "select_employees_on_permission";
                    cmdR.Parameters.Clear(); 
                    cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "DAILY WORK SUPERVISOR-CIVIL" + ext; 
                    cmdR.Parameters.Add("@pUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                    dr = cmdR.ExecuteReader();
                    while (dr.Read())
                    {
                        cmbSupervisor.Items.Add(dr["employee"].ToString());
                    }
                    dr.Close();
                    cmbSupervisor.Items.Add("-Select One-");
                    cmbSupervisor.Text = "-Select One-";
                }

                mainPgbar.Value = 150; txtEntryNo.CharacterCasing = CharacterCasing.Upper;
                txtTotal.Text = String.Format(fmtStr, 0);
                txtCy.CharacterCasing = CharacterCasing.Upper; txtIc.CharacterCasing = CharacterCasing.Upper;
                txtBh.CharacterCasing = CharacterCasing.Upper;
                alignControls();
                g1.Columns[0].Width = txtSl.Width; g1.Columns[1].Width = txtCy.Width; g1.Columns[2].Width = txtIc.Width;
                g1.Columns[9].Width = txtIt.Width; g1.Columns[3].Width = txtQy.Width; g1.Columns[4].Width = txtDmg.Width;
                if (!medicalStore)
                {
                    g1.Columns[6].Visible = false; g1.Columns[7].Visible = false;
                }
                else
                {
                    g1.Columns[6].Width = txtBh.Width; g1.Columns[7].Width = txtEy.Width;
                }
                g1.Columns[8].Width = txtRt.Width;
                g1.EditMode = DataGridViewEditMode.EditProgrammatically;
                foreach (DataGridViewColumn c in g1.Columns)
                {
                    c.SortMode = DataGridViewColumnSortMode.Programmatic;
                }
                txtCy.KeyUp += new KeyEventHandler(txtIc_KeyUp);
                txtQy.KeyUp += new KeyEventHandler(txtIc_KeyUp);
                txtRt.KeyUp += new KeyEventHandler(txtIc_KeyUp);
                txtBh.KeyUp += new KeyEventHandler(txtIc_KeyUp);
                txtEy.KeyUp += new KeyEventHandler(txtIc_KeyUp);
                btnPrint.Enabled = false; btnExcel.Enabled = false;
                if (this.Tag.ToString().Contains("transfer"))
                {
                    btnSearchTransfer.Visible = true; btnAddTransfer.Visible = true;
                    btnEditTransfer.Visible = true; btnRemoveTransfer.Visible = true;
                    btnEditTransfer.Enabled = false; btnRemoveTransfer.Enabled = false;
                    lblLocationOrTeam.Text = "* Transfer To";
                    chkAutoReceipt.Visible = true;

                    btnAddTransfer.Left = ut; btnAddTransfer.Top = btnExcel.Top;
                    btnEditTransfer.Left = btnAddTransfer.Left + btnAddTransfer.Width + ut;
                    btnEditTransfer.Top = btnRemoveTransfer.Top = btnExcel.Top;
                    btnRemoveTransfer.Left = btnEditTransfer.Left + btnEditTransfer.Width + ut;
                    btnClear.Top = btnExcel.Top; btnClear.Left = btnRemoveTransfer.Left + btnRemoveTransfer.Width + ut;

                    btnSearchTransfer.Top = txtEntryNo.Top; btnSearchTransfer.Left = txtEntryNo.Left + txtEntryNo.Width + 5;
                    txtEntryNo.Text = DbModule.getEntryNoWithYear("transferNo", DbModule.loginLocationId);
                    txtHeading.Text = "STOCK TRANSFER";
                }
                else if (this.Tag.ToString().Contains("receipt"))
                {
                    btnSearchReceipt.Visible = true; btnAddReceipt.Visible = true;
                    btnEditReceipt.Visible = true; btnRemoveReceipt.Visible = true;
                    btnEditReceipt.Enabled = false; btnRemoveReceipt.Enabled = false;
                    lblLocationOrTeam.Text = "* From [Dept/Br]";
                    lblLocationOrTeam.BackColor = Color.Transparent;

                    btnAddReceipt.Left = ut; btnAddReceipt.Top = btnExcel.Top;
                    btnEditReceipt.Left = btnAddReceipt.Left + btnAddReceipt.Width + ut;
                    btnEditReceipt.Top = btnRemoveReceipt.Top = btnExcel.Top;
                    btnRemoveReceipt.Left = btnEditReceipt.Left + btnEditReceipt.Width + ut;
                    btnClear.Top = btnExcel.Top; btnClear.Left = btnRemoveReceipt.Left + btnRemoveReceipt.Width + ut;

                    btnSearchReceipt.Top = txtEntryNo.Top; btnSearchReceipt.Left = txtEntryNo.Left + txtEntryNo.Width + 5;
                    txtEntryNo.Text = DbModule.getEntryNoWithYear("StockReceiptNo", DbModule.loginLocationId);
                    txtHeading.Text = "STOCK RECEIPT";
                    txtEntryNo.Width = txtEntryNo.Width - 40; lblRefNo.Left = lblRefNo.Left - mrp;
                    btnSearchReceipt.Left = txtEntryNo.Left + txtEntryNo.Width;
                    chkAuto.Left = btnSearchReceipt.Left + btnSearchReceipt.Width;

                    lblTransferEntryNo4Receipt.Visible = true;
                    cmbTransferEntryNo4Receipt.Visible = true; btnTransferSearch4Receipt.Visible = true;
                }
                else if (this.Tag.ToString().Contains("consumption"))
                {
                    btnAddConsumption.Visible = true; btnEditConsumption.Visible = true;
                    btnEditConsumption.Visible = true; btnConsumptionSearch.Visible = true;
                    btnRemoveConsumption.Visible = true; txtEntryNo.Visible = true;
                    btnEditConsumption.Enabled = false; btnRemoveConsumption.Enabled = false;

                    cmbLocationOrTeam.Visible = false; lblLocationOrTeam.Visible = false;
                    txtEntryNo.Text = DbModule.getEntryNoWithYear("consumptionNo", DbModule.loginLocationId);
                    txtHeading.Text = "RAW MATERIALS TO PRODCTION UNIT";

                    btnAddConsumption.Left = ut; btnAddConsumption.Top = btnExcel.Top;
                    btnEditConsumption.Left = btnAddConsumption.Left + btnAddTransfer.Width + ut;
                    btnEditConsumption.Top = btnRemoveConsumption.Top = btnExcel.Top;
                    btnRemoveConsumption.Left = btnEditConsumption.Left + btnEditConsumption.Width + ut;
                    btnClear.Top = btnExcel.Top; btnClear.Left = btnRemoveConsumption.Left + btnRemoveConsumption.Width + ut;

                    btnConsumptionSearch.Top = txtEntryNo.Top; btnConsumptionSearch.Left = txtEntryNo.Left + txtEntryNo.Width + 5;
                }
                else if (this.Tag.ToString().Contains("finished"))
                {
                    btnAddFinishedProduct.Visible = true; btnEditFinishedProduct.Visible = true;
                    btnEditFinishedProduct.Visible = true; btnFinishedProductSearch.Visible = true;
                    btnRemoveFinishedProduct.Visible = true; txtEntryNo.Visible = true;
                    btnEditFinishedProduct.Enabled = false; btnRemoveFinishedProduct.Enabled = false;

                    cmbLocationOrTeam.Visible = false; lblLocationOrTeam.Visible = false;
                    lblLocationOrTeam.Text = "Year"; lblLocationOrTeam.Visible = true;
                    lblTransferEntryNo4Receipt.Text = "Month"; lblTransferEntryNo4Receipt.Visible = true;
                    txtLifeYear.Left = cmbLocationOrTeam.Left; txtLifeMonth.Left = txtLifeYear.Left + txtLifeYear.Width + 5;
                    lblTransferEntryNo4Receipt.Left = txtLifeMonth.Left;
                    gpbTransfer4Receipt.Text = "Product Life [for Expiry Date]";
                    txtLifeMonth.Visible = true; txtLifeYear.Visible = true;
                    txtEntryNo.Text = DbModule.getEntryNoWithYear("finProductsNo", DbModule.loginLocationId);
                    txtHeading.Text = "Finished Products to Stock";

                    btnAddFinishedProduct.Left = ut; btnAddFinishedProduct.Top = btnExcel.Top;
                    btnEditFinishedProduct.Left = btnAddFinishedProduct.Left + btnAddTransfer.Width + ut;
                    btnEditFinishedProduct.Top = btnRemoveFinishedProduct.Top = btnExcel.Top;
                    btnRemoveFinishedProduct.Left = btnEditFinishedProduct.Left + btnEditFinishedProduct.Width + ut;
                    btnClear.Top = btnExcel.Top; btnClear.Left = btnRemoveFinishedProduct.Left + btnRemoveFinishedProduct.Width + ut;

                    btnFinishedProductSearch.Top = txtEntryNo.Top; btnFinishedProductSearch.Left = txtEntryNo.Left + txtEntryNo.Width + 5;
                }
                else if (this.Tag.ToString().Contains("issue"))
                {
                    cmbMrEntryNo.Visible = true; txtEntryNo.Visible = false; lblRefNo.Visible = false;
                    label7.Visible = true; btnIssueSearch.Visible = true;
                    btnIssueAdd.Visible = true; btnIssueEdit.Visible = true; btnIssueRemove.Visible = true;
                    btnIssueEdit.Enabled = false; btnIssueRemove.Enabled = false;
                    lblLocationOrTeam.Text = "* Issue To";

                    btnIssueAdd.Left = ut; btnIssueAdd.Top = btnExcel.Top;
                    btnIssueEdit.Left = btnIssueAdd.Left + btnIssueAdd.Width + ut;
                    btnIssueEdit.Top = btnIssueRemove.Top = btnExcel.Top;
                    btnIssueRemove.Left = btnIssueEdit.Left + btnIssueEdit.Width + ut;
                    btnClear.Top = btnExcel.Top; btnClear.Left = btnIssueRemove.Left + btnIssueRemove.Width + ut;

                    btnIssueSearch.Top = txtEntryNo.Top; btnIssueSearch.Left = txtEntryNo.Left + txtEntryNo.Width + 5;

                    cmdR.CommandText = "select_entryValue"; cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar, 50); cmdR.Parameters[0].Value = "issueApprovedMaterialsOnly";
                    string pm = cmdR.ExecuteScalar().ToString();
                    cmdR.Parameters[0].Value = "materialIssueOnStatus";
                    string pms = cmdR.ExecuteScalar().ToString();

                    string newIssueNo = DbModule.getEntryNoWithYear("MaterialIssueNo", DbModule.loginLocationId);
                    cmbMrEntryNo.Text = newIssueNo;
                    txtHeading.Text = "MATERIAL ISSUE TO TEAM";
                    lblDate.Text = "* Issue Date"; gpbReceivedBy.Visible = true; gpbReceivedBy2.Visible = true;
                    btnPrintWithApvl.Visible = false; btnPrintWithApvl.Text = "Print Only [I]";
                    btnPrintPdf2.Text = btnPrintWithApvl.Text; btnPrintIssueNormal.Visible = true;
                    btnPrintIssueNormal.Top = btnPrint.Top;
                    btnExcel.Visible = false; btnExcelIssueNormal.Visible = true;
                    btnExcelIssueNormal.Top = btnExcel.Top;

                    if (materialIssueOnRequestOnly)
                    {
                        cmdR.CommandText = "select_entryNo_approved_MaterialRequest_to_team";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                        cmdR.Parameters.Add("@pfstatus1", SqlDbType.VarChar).Value = pms;
                        cmdR.Parameters.Add("@pfstatus2", SqlDbType.VarChar).Value = "Material to Team - Material Issued";
                        dr = cmdR.ExecuteReader();
                        while (dr.Read())
                        {
                            cmbMrEntryNo.Items.Add(dr["entryNo"].ToString());
                        }
                        dr.Close();
                        if (pm.Equals("1"))
                        {
                            cmbMrEntryNo.Items.Add("-Select One-"); cmbMrEntryNo.Text = "-Select One-";
                        }
                        else
                        {
                            cmbMrEntryNo.Items.Add(newIssueNo);
                            cmbMrEntryNo.Text = newIssueNo.Trim();
                            cmbMrEntryNo.DropDownStyle = ComboBoxStyle.DropDown;
                        }
                    }
                }
                else if (this.Tag.ToString().Contains("return"))
                {
                    cmbMrEntryNo.Visible = true;
                    txtEntryNo.Visible = false; lblRefNo.Visible = false;
                    label7.Visible = true; btnSearchReturn.Visible = true;
                    btnReturnAdd.Visible = true; btnReturnEdit.Visible = true; btnReturnRemove.Visible = true;
                    btnReturnEdit.Enabled = false; btnReturnRemove.Enabled = false;
                    lblLocationOrTeam.Text = "* Return From";
                    btnPrintIssueNormal.Text = "Print[R]";

                    btnReturnAdd.Left = ut; btnReturnAdd.Top = btnExcel.Top;
                    btnReturnEdit.Left = btnReturnAdd.Left + btnReturnAdd.Width + ut;
                    btnReturnEdit.Top = btnReturnRemove.Top = btnExcel.Top;
                    btnReturnRemove.Left = btnReturnEdit.Left + btnReturnEdit.Width + ut;
                    btnClear.Top = btnExcel.Top; btnClear.Left = btnReturnRemove.Left + btnReturnRemove.Width + ut;

                    btnSearchReturn.Top = txtEntryNo.Top; btnSearchReturn.Left = txtEntryNo.Left + txtEntryNo.Width + 5;

                    cmdR.CommandText = "select_entryValue"; cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar, 50); cmdR.Parameters[0].Value = "receiveApprovedMaterialsOnly";
                    string pmr = cmdR.ExecuteScalar().ToString();   cmdR.Parameters[0].Value = "materialFromTeamOnStatus";
                    string pmrs = cmdR.ExecuteScalar().ToString();

                    string newReturnNo = DbModule.getEntryNoWithYear("MaterialReturnNo", DbModule.loginLocationId);
                    cmbMrEntryNo.Text = newReturnNo;
                    txtHeading.Text = "MATERIAL RETURN FROM TEAM";
                    btnPrintWithApvl.Text = "Print Only [U]";
                    btnPrintPdf2.Text = btnPrintWithApvl.Text;

                    if (materialIssueOnRequestOnly)
                    {
                        cmdR.CommandText = "select_entryNo_approved_MaterialRequest_to_team";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                        cmdR.Parameters.Add("@pfstatus1", SqlDbType.VarChar).Value = pmrs;
                        cmdR.Parameters.Add("@pfstatus2", SqlDbType.VarChar).Value = "Material from Team - Material Received";
                        dr = cmdR.ExecuteReader();
                        while (dr.Read())
                        {
                            cmbMrEntryNo.Items.Add(dr["entryNo"].ToString());
                        }
                        dr.Close();
                        if (pmr.Equals("1"))
                        {
                            cmbMrEntryNo.Items.Add("-Select One-"); cmbMrEntryNo.Text = "-Select One-";
                        }
                        else
                        {
                            cmbMrEntryNo.Items.Add(newReturnNo);
                            cmbMrEntryNo.Text = newReturnNo.Trim();
                            cmbMrEntryNo.DropDownStyle = ComboBoxStyle.DropDown;
                        }
                    }
                }
                else if (this.Tag.ToString().Contains("dailyusage"))
                {
                    cmdR.CommandText = "teamNo_name_all";
                    cmdR.Parameters.Clear();
                    dr = cmdR.ExecuteReader();
                    while (dr.Read())
                    {
                        cmbTeamName.Items.Add(dr["teamName"].ToString());
                    }
                    dr.Close();
                    cmbTeamName.Items.Add("-Select One-"); cmbTeamName.Text = "-Select One-";

                    cmdR.CommandText = "workGroups_all";
                    cmdR.Parameters.Clear();
                    dr = cmdR.ExecuteReader();
                    while (dr.Read())
                    {
                        cmbWorkGroup.Items.Add(dr["workGroup"].ToString());
                    }
                    dr.Close(); cmbWorkGroup.SelectedIndex = 0; cmbWorkGroup.Enabled = false;

                    btnAddDaily.Visible = true; gpbConsumption.Visible = true;
                    btnEditDaily.Visible = true; gpbConsumption.Text = "";
                    btnRemoveDaily.Visible = true; btnCopy.Visible = true;

                    btnAddDaily.Left = ut; btnAddDaily.Top = btnExcel.Top;
                    btnEditDaily.Left = btnAddDaily.Left + btnAddDaily.Width + ut;
                    btnEditDaily.Top = btnRemoveDaily.Top = btnCopy.Top = btnExcel.Top;
                    btnRemoveDaily.Left = btnEditDaily.Left + btnEditDaily.Width + ut;
                    btnCopy.Left = btnRemoveDaily.Left + btnRemoveDaily.Width + ut;
                    btnExcel.Left = btnCopy.Left + btnCopy.Width + ut;
                    btnClear.Top = btnExcel.Top; btnClear.Left = btnRemoveDaily.Left + btnRemoveDaily.Width + ut;
                    btnClose.Top = btnClear.Top; btnClear.Left = btnClose.Left + btnClose.Width + ut;

                    btnSearch.Top = txtWoEntryNo.Top; btnSearch.Left = txtWoEntryNo.Left + txtWoEntryNo.Width + 5;
                    lblRefNo.Visible = false; txtEntryNo.Visible = false; chkAuto.Visible = false;
                    // The Ref# here is Workorder#/n, drawn by no counter: the hidden Auto box advances none.
                    chkAuto.Checked = false;
                    lblLocationOrTeam.Visible = false; lblDate.Visible = false; dtpDate.Visible = false;
                    label1.Visible = false; txtRemarks.Visible = false; lblNameInPrint.Visible = false;
                    txtHeading.Visible = false; cmbLocationOrTeam.Visible = false;

                    gpbConsumption.Top = ut; gpbProductList.Top = 140; gpbConsumption.Width = gpbMain.Width - 5;
                    toolTip1.SetToolTip(cmbEntryNo, "Ref# of this Entry, and must be like Workorder#/1.2.3.....");
                }
                if (this.Tag.ToString().Contains("transfer") || this.Tag.ToString().Contains("receipt") ||
                    this.Tag.ToString().Contains("consumption") || this.Tag.ToString().Contains("finished") ||
                    this.Tag.ToString().Contains("issue") || this.Tag.ToString().Contains("return"))
                {
                    if (!this.Tag.ToString().Contains("issue"))
                    {
                        gpbProductList.Height = gpbProductList.Height + 140;
                        g1.Height = g1.Height + 130;
                        gpbControlPanel1.Height = 60;
                        gpbControlPanel1.Top = gpbProductList.Top + gpbProductList.Height + 2;
                    }
                    else
                    {
                        gpbProductList.Height = gpbProductList.Height + 100;
                        g1.Height = g1.Height + 100;
                        gpbControlPanel1.Height = 60;
                        gpbReceivedBy.Top = gpbProductList.Top + gpbProductList.Height + 2;
                        gpbReceivedBy2.Top = gpbReceivedBy.Top;
                        gpbControlPanel1.Top = gpbReceivedBy.Top + gpbReceivedBy.Height + 2;
                    }
                    g2.Top = g1.Top + g1.Height + 2;
                    lblHelp.Top = g2.Top + g2.Height + 5;
                    lblHover.Top = lblHelp.Top + 2;
                }
                g2.RowCount = 1; g2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                g2.ColumnHeadersHeight = duh; g2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g2.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9.0f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
               
                chkExpired.Top = g2.Top + 5;
                optItemCode2Product.Top = chkExpired.Top; optMic2Product.Top = chkExpired.Top; optName2Product.Top = chkExpired.Top;
                optBatchNo2Product.Top = chkExpired.Top;
                if (boolBatchNo2Product) { optBatchNo2Product.Visible = true; optBatchNo2Product.Checked = true; }
                try
                {
                    g1.Rows[0].Cells[0].Value = "1"; txtSl.Text = "1";
                    txtEntryNo.Focus(); g1.CurrentCell = g1.Rows[0].Cells[0]; g1_CellClick(sender, new DataGridViewCellEventArgs(0, 0));
                }
                catch (Exception)
                {
                }
                lnk = new LinkLabel[g1.RowCount + 1];
                for (int i = 0; i < g1.RowCount - 1; i++)
                {
                    lnk[i] = new LinkLabel();
                    lnk[i].Size = new Size(bih, bih); lnk[i].Left = 5; lnk[i].Top = i * duh;
                    lnk[i].Tag = i.ToString();
                    lnk[i].Image = Image.FromFile(Application.StartupPath + "\\Images\\search1.JPG");
                    g1.Controls.Add(lnk[i]); lnk[i].Click += new EventHandler(linkLabel1_Click); 
                    
                }
                dtpDate.Format = DateTimePickerFormat.Custom; dtpDate.CustomFormat = "dd-MM-yyyy";
                dtpDate.Text = CModule.systemDate.ToLongDateString();
                dtpDailyConDate.Format = DateTimePickerFormat.Custom; dtpDailyConDate.CustomFormat = "dd-MM-yyyy";
                dtpDailyConDate.Text = CModule.systemDate.ToLongDateString();
                lvwWorkOrder.Columns.Add("Work Order #", 100, HorizontalAlignment.Left);
                lvwWorkOrder.Columns.Add("Date & Time", 120, HorizontalAlignment.Left);
                lvwWorkOrder.Columns.Add("Days", 50, HorizontalAlignment.Center);
                lvwWorkOrder.Columns.Add("Work", 200, HorizontalAlignment.Left); lvwWorkOrder.ForeColor = Color.Blue;
                lvwWorkOrder.GridLines = true; lvwWorkOrder.Visible = false;
                lvwWorkOrder.Left = txtWoEntryNo.Left; lvwWorkOrder.Top = txtWoEntryNo.Top + txtWoEntryNo.Height - 5;
                lvwWorkOrder.Height = 105; lvwWorkOrder.Width = 450; txtWoEntryNo.Text = "PRESS ENTER";

                dtpDailyConDate.Format = DateTimePickerFormat.Custom; dtpDate.CustomFormat = "dd-MM-yyyy";
                dtpDailyConDate.Text = CModule.systemDate.ToLongDateString();

                if (this.Tag.ToString().Contains("msg"))
                {
                    try
                    {
                        if (this.Tag.ToString().Contains("issue") || this.Tag.ToString().Contains("return"))
                        {
                            sstr = this.Tag.ToString().Split(new char[] { ';' });
                            if (DbModule.loginLocationId == 0) { cmbMrEntryNo.Items.Add(sstr[2]); }
                            cmbMrEntryNo.Text = sstr[2];
                            if (cmbMrEntryNo.Text.Equals("-Select One-"))
                            {
                                if (this.Tag.ToString().Contains("issue"))
                                {
                                    query = "Ref# " + sstr[2] + ", not found in the Pending Issue List." +
                                        "\nReasons:  1. Material was already Issued.\n \t 2. User not logged into Issuing Warehouse/Br/Office" +
                                        "\n \t 3. Inventory Settings->[Material is Issued, when], not Properly Set";
                                }
                                else
                                {
                                    query = "Ref# " + sstr[2] + ", not found in the Pending Receivable List." +
                                        "\nReasons:  1. Material was already Received.\n \t 2. User not logged into Receiving Warehouse/Br/Office" +
                                        "\n \t 3. Inventory Settings->[Material is Received, when], not Properly Set";
                                }
                                MessageBox.Show(query, "Invalid Ref#", MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                            }
                            else if (this.Tag.ToString().Contains("issue"))
                            {
                                btnIssueSearch_Click(sender, e);
                            }
                            else
                            {
                                btnReturnSearch_Click(sender, e);
                            }
                            gpbProductList.Enabled = true;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                mainPgbar.Visible = false;
                if (this.Tag.ToString().Contains("receipt")) { cmbLocationOrTeam_SelectedIndexChanged(sender, e); }
            }
            catch (Exception) { }

            try
            {
                this.BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\" +
                    (!DbModule.rensalin ? "veltenex2.jpg" : "frntlogo3.jpg")); gpbMain.BackgroundImage = this.BackgroundImage;

                optItemCode2Product.Left = int.Parse(ConfigurationManager.AppSettings["codeLeftStockTransfer"].ToString());
                optMic2Product.Left = int.Parse(ConfigurationManager.AppSettings["ccLeftStockTransfer"].ToString());
                optName2Product.Left = int.Parse(ConfigurationManager.AppSettings["nTopLeftStockTransfer"].ToString());
                optBatchNo2Product.Left = int.Parse(ConfigurationManager.AppSettings["bTopLeftStockTransfer"].ToString());
            }
            catch (Exception)
            {
            }
            lvwDetails.Left = txtIc.Left; lvwDetails.Top = txtIc.Top + txtIc.Height; lvwDetails.Height = g1.Height;
            lvwDetails.ForeColor = Color.Blue; lvwDetails.GridLines = true; lvwDetails.Visible = false;

            lvwBatchNos.Left = txtBh.Left; lvwBatchNos.Top = txtBh.Top + txtBh.Height;
            lvwBatchNos.ForeColor = Color.Blue; lvwBatchNos.GridLines = true; lvwBatchNos.Visible = false;
        }
    }
}
