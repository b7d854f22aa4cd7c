/*
 * Adds or edits a product through a chain of stored procedures inside one transaction, lists the
 * products of the selected group in the grid g1, copies a clicked grid row back into the editors,
 * and limits what can be typed into the code and rate boxes. State is shared through form fields:
 * cmdW carries every write and its transaction, cmdR carries the grid query, and clickedId holds
 * the id of the row last clicked. fillItemDetails resets clickedId to 0; g1_CellClick sets it and
 * switches the buttons to edit mode; btAdd_Click sends it as the old item id and then reloads the
 * grid. The ratio check on edit reads g1.CurrentRow, so the clicked row must still be current when
 * the edit is saved.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Management;
using System.Windows.Forms;
using System.Windows.Forms.Design;


namespace School
{
    public partial class ItemsManagement : Form
    {
        /// <summary>
        /// Saves the editors for both add and edit and tells them apart by comparing sender with
        /// btnAdd and btnEdit. Lookups run first, outside any transaction, so a failed lookup shows
        /// its message and returns before anything is written.
        /// </summary>
        private void btAdd_Click(object sender, EventArgs e)
        {
            // makerId and bandId are not assigned again below, so @pMakerId and @pBrandId always
            // receive 0; batchId stays 0 unless an edit of a non-batch group looks it up.
            int makerId = 0, igId = 0, batchId = 0, bandId = 0;
            int stock = 0, openingStock = 0, reOrderLevel = 0;
            string secondary = "";

            // Takes the group's bhMust value; "N" selects the single "NA" batch handling further
            // down.
            string batchUpdate = "N";

            // Only login location 1 may save products; any other location also disables the
            // control panel and shows the close label, so nothing else on the panel can be used.
            if (DbModule.loginLocationId != 1)
            {
                MessageBox.Show("Log onto HO/Office for Product Management..", "Access Denied!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                gpbControlPanel1.Enabled = false; lblClose.Visible = true;
                return;
            }

            float ratioVal;
            // The ratio must parse as a float and be non-zero, so blank, "abc" and "0" are all
            // rejected here.
            if (cmbCommodity.Text.Equals("-Select One-") || cmbItemGroup.Text.Equals("-Select One-") ||
                txtCode.Text.Equals("") || txtItemName.Text.Equals("") ||
                cmbUnitR.Text.Equals("-Select One-") || !float.TryParse(txtUnitRatio.Text, out ratioVal) || ratioVal == 0 || cmbUnitP.Text.Equals("-Select One-"))
            {
                MessageBox.Show("Check * Entries..");
                return;
            }

            // A "*" in the catalogue label marks the catalogue code as required for this
            // commodity.
            if(lblCatelogCode.Text.Contains("*") && cmbCatelogCode.Text.Equals(""))
            {
                secondary = "  [Refer to Group Names..]";
                MessageBox.Show("Products under " + cmbCommodity.Text + ", Catalogue/MIC No Compulsory.");
                return;
            }

            // With a ratio of "1", one purchase unit equals one retail unit, so the two unit names
            // must match.
            if(txtUnitRatio.Text.Equals("1") && !cmbUnitP.Text.Equals(cmbUnitR.Text))
            {
                MessageBox.Show("Retail & Purchase Unit cannot be different, when Pack is 1 [Solution: Select Same Unit]", "Incorrect Units!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                // Doubling single quotes keeps a group name such as Men's valid inside the quoted
                // SQL literal (Men''s).
                igId = int.Parse(DbModule.getSingleFieldT("itemsGroup", "igId", "itemGroup='" + cmbItemGroup.Text.Replace("'", "''") + "'"));

                // int.Parse throws if the registry entry is missing or not numeric, which ends the
                // save through the catch below.
                int useLastPr = int.Parse(DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='useLastPr'"));

                batchUpdate = DbModule.getSingleFieldT("itemsGroup", "bhMust", "igId=" + igId);

                // On edit of a non-batch group, the stored procedure returns the id of the item's
                // "NA" batch at this location, and that id is passed to the batch-stock and
                // set-opening-stock calls.
                if ((sender == btnEdit) && batchUpdate.Equals("N"))
                {
                    cmdW.CommandText = "get_batchId_on_batchNo"; cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pItemId", SqlDbType.Int).Value = clickedId;
                    cmdW.Parameters.Add("@pIgId", SqlDbType.Int).Value = igId;
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                    cmdW.Parameters.Add("@pBatchNo", SqlDbType.VarChar, 20).Value = "NA";
                    batchId = int.Parse(cmdW.ExecuteScalar().ToString());
                }
            }
            catch (Exception er) { MessageBox.Show(er.Message.ToString()); return; }

            // Every command below runs inside this transaction. ADO.NET requires cmdW.Transaction
            // to be set while the connection has a pending local transaction, or ExecuteNonQuery
            // throws.
            SqlTransaction trans = DbModule.con.BeginTransaction();
            cmdW.Transaction = trans;

            try
            {
                // The parsed value is not kept; a non-numeric purchase rate throws here and goes
                // to the catch, which rolls back.
                if(!txtPurRate.Text.Equals(""))
                {
                    float ck = float.Parse(txtPurRate.Text);
                }

                // items_master table
                cmdW.CommandText = "add_edit_itemsMaster"; cmdW.Parameters.Clear();
                // "Y" asks the procedure to insert; "N" asks it to update the row identified by
                // @pOldItemId (clickedId).
                cmdW.Parameters.Add("@pInsert", SqlDbType.Char, 1).Value = (sender == btnAdd) ? "Y" : "N";
                // Several values are passed as text and converted to the declared SqlDbType when
                // the command runs, so non-numeric text fails at execution and the whole save is
                // rolled back.
                cmdW.Parameters.Add("@pItemId", SqlDbType.Int).Value = txtCode.Text;
                cmdW.Parameters.Add("@pOldItemId", SqlDbType.Int).Value = clickedId;
                cmdW.Parameters.Add("@pItem", SqlDbType.VarChar).Value = txtItemName.Text.Trim();
                cmdW.Parameters.Add("@pIgId", SqlDbType.Int).Value = igId;
                // The master row takes the purchase unit and the W-suffixed rates; the sub row
                // below takes the retail unit and the retail rates.
                cmdW.Parameters.Add("@pUnit", SqlDbType.VarChar).Value = cmbUnitP.Text;
                cmdW.Parameters.Add("@pRuRatio", SqlDbType.Int).Value = (txtUnitRatio.Text.Equals("")) ? "1" : txtUnitRatio.Text;
                cmdW.Parameters.Add("@pPr", SqlDbType.Float).Value = (txtPurRate.Text.Equals("")) ? "0" : txtPurRate.Text;
                cmdW.Parameters.Add("@pMwp", SqlDbType.Float).Value = (txtMwp.Text.Equals("")) ? "0" : txtMwp.Text;
                cmdW.Parameters.Add("@pSp1", SqlDbType.Float).Value = (txtSp1W.Text.Equals("")) ? "0" : txtSp1W.Text;
                cmdW.Parameters.Add("@pDiscount", SqlDbType.Float).Value = (txtDiscountW.Text.Equals("")) ? "0" : txtDiscountW.Text;
                cmdW.Parameters.Add("@pSp2", SqlDbType.Float).Value = (txtSp2W.Text.Equals("")) ? "0" : txtSp2W.Text;
                cmdW.Parameters.Add("@pSp3", SqlDbType.Float).Value = (txtSp3W.Text.Equals("")) ? "0" : txtSp3W.Text;
                // Blank or placeholder text is stored as "NA" for size, type, content and
                // warranty, but colour and maker are sent exactly as typed.
                cmdW.Parameters.Add("@pSize", SqlDbType.VarChar).Value = cmbSize.Text.Equals("") ? "NA" : cmbSize.Text.Trim();
                cmdW.Parameters.Add("@pColor", SqlDbType.VarChar).Value = cmbColor.Text.Trim();
                cmdW.Parameters.Add("@pType", SqlDbType.VarChar).Value = cmbType.Text.Equals("-Select One-") ? "NA" : cmbType.Text.Trim();
                cmdW.Parameters.Add("@pMaker", SqlDbType.VarChar).Value = cmbMaker.Text.Trim();
                // @pPrA receives the same purchase rate as @pPr.
                cmdW.Parameters.Add("@pPrA", SqlDbType.Float).Value = (txtPurRate.Text.Equals("")) ? "0" : txtPurRate.Text;
                cmdW.Parameters.Add("@pAccount", SqlDbType.TinyInt).Value = 1;
                cmdW.Parameters.Add("@pCoCommissionRate", SqlDbType.Float).Value = (txtCoCommision.Text.Equals("")) ? "0" : txtCoCommision.Text;
                cmdW.Parameters.Add("@pSchDrug", SqlDbType.TinyInt).Value = (chkDrug.Checked) ? 1 : 0;
                cmdW.Parameters.Add("@pExFromRol", SqlDbType.TinyInt).Value = (chkRol.Checked) ? 1 : 0;
                cmdW.Parameters.Add("@pExempted", SqlDbType.TinyInt).Value = (chkExempted.Checked) ? 1 : 0;
                cmdW.Parameters.Add("@pMedical", SqlDbType.TinyInt).Value = (chkMedical.Checked) ? 1 : 0;
                cmdW.Parameters.Add("@pStockOk", SqlDbType.TinyInt).Value = (chkStockCorected.Checked) ? 1 : 0;
                cmdW.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                cmdW.Parameters.Add("@pBrandId", SqlDbType.SmallInt).Value = bandId;
                cmdW.Parameters.Add("@pContent", SqlDbType.VarChar).Value = (cmbContent.Text.Equals("") || cmbContent.Text.Equals("-Remarks-")) ? "NA" : cmbContent.Text.Trim();
                cmdW.Parameters.Add("@pEleCode", SqlDbType.VarChar).Value = cmbEleCode.Text;
                cmdW.Parameters.Add("@pWarranty", SqlDbType.VarChar).Value = cmbWarranty.Text.Equals("") ? "NA" : cmbWarranty.Text.Trim();
  
                cmdW.ExecuteNonQuery();
                
                // The second write stores the retail unit and retail prices under the same item id
                // and insert flag as the master row.
                cmdW.CommandText = "add_edit_itemsSub"; cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pInsert", SqlDbType.Char, 1).Value = (sender == btnAdd) ? "Y" : "N";
                cmdW.Parameters.Add("@pItemId", SqlDbType.Int).Value = int.Parse(txtCode.Text);
                cmdW.Parameters.Add("@pOldItemId", SqlDbType.Int).Value = clickedId;
                cmdW.Parameters.Add("@pIgId", SqlDbType.Int).Value = igId;
                cmdW.Parameters.Add("@pUnit", SqlDbType.VarChar).Value = cmbUnitR.Text;
                cmdW.Parameters.Add("@pMrp", SqlDbType.Float).Value = (txtMrp.Text.Equals("")) ? "0" : txtMrp.Text;
                cmdW.Parameters.Add("@pSp1", SqlDbType.Float).Value = (txtSp1.Text.Equals("")) ? "0" : txtSp1.Text;
                cmdW.Parameters.Add("@pDiscount", SqlDbType.Float).Value = (txtDiscount.Text.Equals("")) ? "0" : txtDiscount.Text;
                cmdW.Parameters.Add("@pSp2", SqlDbType.Float).Value = (txtSp2.Text.Equals("")) ? "0" : txtSp2.Text;
                cmdW.Parameters.Add("@pSp3", SqlDbType.Float).Value = (txtSp3.Text.Equals("")) ? "0" : txtSp3.Text;
                cmdW.ExecuteNonQuery();
                
                // Opening stock is counted in the smallest unit: full packs times the ratio plus
                // loose units. For example, 3 packs at ratio 10 plus 4 loose gives 3*10+4 = 34.
                if(!txtOpStockA.Text.Equals("")) openingStock = int.Parse(txtOpStockA.Text) * int.Parse(txtUnitRatio.Text);
                if(!txtOpStockSub.Text.Equals("")) openingStock += int.Parse(txtOpStockSub.Text);

                // int.Parse on the ratio accepts only whole numbers, so a ratio that passed the
                // float check (for example 2.5) throws here and the save rolls back.
                if(!txtOpStock.Text.Equals("")) stock = int.Parse(txtOpStock.Text) * int.Parse(txtUnitRatio.Text);

                // The reorder level is entered in packs and stored in units; for example, 5 at
                // ratio 10 is stored as 50.
                if(!txtReorderLevel.Text.Equals("")) reOrderLevel = int.Parse(txtReorderLevel.Text) * int.Parse(txtUnitRatio.Text);

                cmdW.CommandText = "add_edit_itemsStock"; cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pItemId", SqlDbType.Int).Value = txtCode.Text;
                cmdW.Parameters.Add("@pOldItemId", SqlDbType.Int).Value = clickedId;
                cmdW.Parameters.Add("@pIgId", SqlDbType.Int).Value = igId;
                // Passing 1 matches loginLocationId, because the guard at the top returns for any
                // other location.
                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                cmdW.Parameters.Add("@pOpStockA", SqlDbType.Int).Value = openingStock;
                cmdW.Parameters.Add("@pOpStock", SqlDbType.Int).Value = stock;
                cmdW.Parameters.Add("@pReorder", SqlDbType.Int).Value = reOrderLevel;
                cmdW.Parameters.Add("@pShelfLocation", SqlDbType.VarChar).Value = cmbRackNo.Text.Equals("-Select One-") ? "NA" : cmbRackNo.Text.Trim();
                // Stock is updated on every add and on edits of non-batch groups; an edit in a
                // batch group sends "N".
                cmdW.Parameters.Add("@pUpdateStock", SqlDbType.Char).Value = (sender == btnAdd || batchUpdate.Equals("N")) ? "Y" : "N";
                cmdW.ExecuteNonQuery();

                // itemsBatchStock table
                cmdW.CommandText = "add_edit_itemsBatchStock"; cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pBatchId", SqlDbType.Int).Value = batchId;
                cmdW.Parameters.Add("@pItemId", SqlDbType.Int).Value = txtCode.Text;
                cmdW.Parameters.Add("@pOldItemId", SqlDbType.Int).Value = clickedId;
                cmdW.Parameters.Add("@pIgId", SqlDbType.Int).Value = igId;
                cmdW.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                cmdW.Parameters.Add("@pOpStockA", SqlDbType.Int).Value = openingStock;
                cmdW.Parameters.Add("@pOpStock", SqlDbType.Int).Value = stock;
                cmdW.Parameters.Add("@pBatchNo", SqlDbType.VarChar, 20).Value = "NA";
                // The long date string is converted to SmallDateTime when the command runs, so it
                // must parse in the current culture.
                cmdW.Parameters.Add("@pExpiryDate", SqlDbType.SmallDateTime).Value = CModule.systemDate.AddYears(15).ToLongDateString();
                cmdW.Parameters.Add("@pMrp", SqlDbType.Float).Value = (txtMrp.Text.Equals("")) ? "0" : txtMrp.Text;
                cmdW.Parameters.Add("@pMakerId", SqlDbType.SmallInt).Value = makerId;
                cmdW.Parameters.Add("@pDiscountR", SqlDbType.Float).Value = (txtDiscount.Text.Equals("")) ? "0" : txtDiscount.Text;
                cmdW.Parameters.Add("@pDiscountW", SqlDbType.Float).Value = (txtDiscountW.Text.Equals("")) ? "0" : txtDiscountW.Text;
                cmdW.Parameters.Add("@pAdd", SqlDbType.Char, 1).Value = (sender == btnAdd) ? "Y" : "N";
                cmdW.ExecuteNonQuery();

                // The catalogue code, old catalogue code and extra name are written on every save,
                // even when blank.
                cmdW.CommandText = "manage_itemsCatelogCode";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pItemId", SqlDbType.Int).Value = txtCode.Text;
                cmdW.Parameters.Add("@pIgId", SqlDbType.Int).Value = igId;
                cmdW.Parameters.Add("@pCatelogcode", SqlDbType.VarChar).Value = cmbCatelogCode.Text;
                cmdW.ExecuteNonQuery();

                cmdW.CommandText = "manage_itemsCatelogOldcode";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pItemId", SqlDbType.Int).Value = txtCode.Text;
                cmdW.Parameters.Add("@pIgId", SqlDbType.Int).Value = igId;
                cmdW.Parameters.Add("@pCatelogcode", SqlDbType.VarChar).Value = txtOldCatelogCode.Text;
                cmdW.ExecuteNonQuery();

                cmdW.CommandText = "manage_itemsXtraNames";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pItemId", SqlDbType.Int).Value = txtCode.Text;
                cmdW.Parameters.Add("@pIgId", SqlDbType.Int).Value = igId;
                // The placeholder text "-In Arabic-" is stored as an empty string, not as a name.
                cmdW.Parameters.Add("@pXtraName", SqlDbType.NVarChar).Value = txtArabic.Text.Equals("-In Arabic-") ? "" : txtArabic.Text;
                cmdW.ExecuteNonQuery();

                // Copying current stock into opening stock is offered only on edit of a non-batch
                // group, and it uses the batchId looked up before the transaction.
                if (sender == btnEdit && chkSetOpStock.Checked)
                {
                    if (batchUpdate.Equals("N"))
                    {
                        cmdW.CommandText = "set_itemsStocks_both_currStock_as_opStock";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pItemId", SqlDbType.Int).Value = txtCode.Text;
                        cmdW.Parameters.Add("@pIgId", SqlDbType.Int).Value = igId;
                        cmdW.Parameters.Add("@pBatchId", SqlDbType.Int).Value = batchId;
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                        cmdW.ExecuteNonQuery();
                    }
                }

                if (sender == btnEdit)
                {
                    // The ratio last loaded into the grid (urh column of the current row) is
                    // compared as text with the entered one. For example, "10" against "12"
                    // triggers recalculation of past quantities from ratio 10 to 12, while "10"
                    // against "10.0" also counts as a change.
                    if (!g1.CurrentRow.Cells[urh].Value.ToString().Equals(txtUnitRatio.Text))
                    {
                        cmdW.CommandText = "recalculate_stock_transaction_qty_on_unitRatio_change";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pItemId", SqlDbType.Int).Value = txtCode.Text;
                        cmdW.Parameters.Add("@pIgId", SqlDbType.Int).Value = igId;
                        cmdW.Parameters.Add("@pOldRatio", SqlDbType.Int).Value = g1.CurrentRow.Cells[urh].Value.ToString();
                        cmdW.Parameters.Add("@pNewRatio", SqlDbType.Int).Value = txtUnitRatio.Text;
                        cmdW.ExecuteNonQuery();
                    }
                }

                // The commit comes after every procedure has succeeded. Only then are the editors
                // cleared and the grid reloaded, which also resets clickedId to 0.
                trans.Commit();
                MessageBox.Show("OK..");
                clearControls(false, false, true);
                fillItemDetails(cmbItemGroup.Text);
            }
            catch (Exception ex)
            {
                // The rollback undoes every procedure run in this save, including a master row
                // that was already written.
                trans.Rollback();

                secondary = "[Solution: Check " + txtCode.Text + " under Prod Code in the List, duplicate not allowed.  Type any New Number under Code]";

                // Errors are classified by searching the full exception text: "PK" is reported as
                // a duplicate product code and the catalogue unique-key name as a duplicate
                // catalogue code. Any other error shows its raw message.
                if (ex.ToString().Contains("PK"))
                    MessageBox.Show(secondary, "Duplicate Product Code/Name " + txtCode.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                else if (ex.ToString().Contains("UQ__itemsCatelogcode"))
                    MessageBox.Show("Duplicate Catalogue Code", cmbCatelogCode.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Binds g1 to the products of the group shown in cmbItemGroup, then hides, titles, sizes
        /// and colours the columns through the index fields. gridLoaded is set only when all of
        /// this succeeds.
        /// </summary>
        private void fillItemDetails(string itemGroup)
        {
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();

            // The argument is replaced by the combo text, so the combo's group is always the one
            // loaded.
            itemGroup = cmbItemGroup.Text;
            try
            {
                cmdR.CommandText = "select_items_details_on_itemGroup"; cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pItemGroup", SqlDbType.VarChar).Value = itemGroup;
                // The decimal count follows fmtStr: "{0:0.00}" sends 2, and any other format sends
                // 3.
                cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr == "{0:0.00}" ? 2 : 3;
                da.SelectCommand = cmdR; da.Fill(ds); g1.DataSource = ds.Tables[0];

                // Resetting clickedId after a reload stops a later save from targeting a row that
                // is no longer selected.
                clickedId = 0;

                g1.Columns[it].Visible = false;
                g1.Columns[ig].Visible = false;
                g1.Columns[cy].Visible = false;
                g1.Columns[co].Visible = false;
                g1.Columns[urh].Visible = false;

                // When the registry value wholeSalesDealer is "0", the wr1–wr4 and d1 columns are
                // hidden. Otherwise they are 80 pixels wide and centred.
                if (DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='wholeSalesDealer'") == "0")
                {
                    g1.Columns[wr1].Visible = false; g1.Columns[wr2].Visible = false;
                    g1.Columns[wr3].Visible = false; g1.Columns[wr4].Visible = false; g1.Columns[d1].Visible = false;
                }
                else
                {
                    g1.Columns[wr1].Width = 80; g1.Columns[d1].Width = 80; g1.Columns[wr2].Width = 80; g1.Columns[wr3].Width = 80; g1.Columns[wr4].Width = 80;
                    g1.Columns[wr1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g1.Columns[wr2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g1.Columns[wr3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g1.Columns[wr4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g1.Columns[d1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }

                // For the manpower, equipment and civil forms, the name header copies the
                // product-name label without its "* " marker; for example, "* Name" becomes
                // "Name".
                if(this.Tag.ToString().Equals("manpower") || this.Tag.ToString().Equals("equipment") || 
                   this.Tag.ToString().Equals("civil"))
                {
                    g1.Columns[ic].HeaderText = "Code";
                    g1.Columns[im].HeaderText = lblProductName.Text.Replace("* ", "");
                }
                else
                {
                    g1.Columns[ic].HeaderText = "Prod Code";
                    g1.Columns[im].HeaderText = "Product Name";
                }

                g1.Columns[pr].HeaderText = "Pur Rate"; g1.Columns[pu].HeaderText = "P Unit"; g1.Columns[ur].HeaderText = "Ratio";
                g1.Columns[rr4].HeaderText = "M R P"; g1.Columns[rr1].HeaderText = "Sales Rate"; g1.Columns[d2].HeaderText = "Discount";
                g1.Columns[os1].HeaderText = "Op Stock"; g1.Columns[ro].HeaderText = "Reorder"; g1.Columns[ru].HeaderText = "R Unit"; g1.Columns[sz].HeaderText = "Size"; g1.Columns[cc].HeaderText = "Catalog";
                g1.Columns[ty].HeaderText = "Type"; g1.Columns[mr].HeaderText = "Manufacturer"; g1.Columns[cr].HeaderText = "Colour"; g1.Columns[cs].HeaderText = "Contents";
                g1.Columns[sl].HeaderText = "Rack No"; g1.Columns[ct].HeaderText = "Com Rate"; g1.Columns[sd].HeaderText = "Sch Drug"; g1.Columns[ed].HeaderText = "Excluded"; 
                g1.Columns[md].HeaderText = "Medical"; g1.Columns[so].HeaderText = "Stock Ok"; g1.Columns[st].HeaderText = "Curr Stock";

                // Only the "inventory" form gets the wider 250-pixel name column.
                g1.Columns[im].Width = this.Tag.ToString().Equals("inventory") ? 250 : 150;
                g1.Columns[pr].Width = 100; g1.Columns[pu].Width = 80; g1.Columns[rr1].Width = 100;
                g1.Columns[rr4].Width = 80; g1.Columns[d2].Width = 80; g1.Columns[ur].Width = 80;
                g1.Columns[sd].Width = 80; g1.Columns[ed].Width = 80; g1.Columns[md].Width = 80; g1.Columns[so].Width = 80; g1.Columns[st].Width = 80;
                // These assignments replace the widths just set for sd, so and st, so those three
                // columns end at 100 pixels.
                g1.Columns[sd].Width = 100; g1.Columns[ru].Width = 80; g1.Columns[so].Width = 100; g1.Columns[st].Width = 100; g1.Columns[mr].Width = 150;

                // Setting a header does not make a column visible again, so columns hidden by the
                // wholeSalesDealer check stay hidden even when hideItemControls is "N".
                if (hideItemControls == "N")
                {
                    g1.Columns[wr4].HeaderText = "MW Rate";
                    g1.Columns[wr1].HeaderText = "W Rate1";
                    g1.Columns[wr2].HeaderText = "W Rate2";
                    g1.Columns[wr3].HeaderText = "W Rate3"; g1.Columns[d1].HeaderText = "W Disc.";
                    g1.Columns[rr2].HeaderText = "R Rate2"; g1.Columns[rr3].HeaderText = "R Rate3";
                }
                else
                {
                    g1.Columns[wr4].Visible = false; g1.Columns[wr1].Visible = false; g1.Columns[wr2].Visible = false; g1.Columns[wr3].Visible = false; g1.Columns[d1].Visible = false;
                    g1.Columns[rr2].Visible = false; g1.Columns[rr3].Visible = false;
                }

                g1.Columns[bn].Visible = false;

                // Every cell except the name column (im) is centred; all headers are centred.
                for (int i = 0; i <= g1.ColumnCount - 1; i++)
                {
                    if (i != im) g1.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g1.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }

                g1.BackgroundColor = this.BackColor;
                g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
                g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                g1.CellBorderStyle = DataGridViewCellBorderStyle.None;
                g1.DefaultCellStyle.SelectionBackColor = Color.Orange;
                g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                g1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                g1.Columns[bn].Visible = false;

                gridLoaded = true;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }

        }

        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks (RowIndex -1) and the grid's last row are ignored. In a
                // DataGridView that allows adding rows, that last row is the empty new row.
                if (e.RowIndex >= 0 && e.RowIndex < g1.RowCount - 1)
                {
                    btnAdd.Enabled = false; btRemove.Enabled = true; btnEdit.Enabled = true;
                    clickedId = int.Parse(g1.CurrentRow.Cells[it].Value.ToString());

                    txtItemName.Text = g1.CurrentRow.Cells[im].Value.ToString();
                    txtCode.Text = g1.CurrentRow.Cells[it].Value.ToString();

                    // Numeric cells are re-formatted with fmtStr; for example, 12.5 becomes
                    // "12.50" with "{0:0.00}". For an empty cell, String.Format applies the
                    // numeric format to the string "0", which has no numeric formatting, so the
                    // box shows just "0".
                    txtPurRate.Text = g1.CurrentRow.Cells[pr].Value.ToString() != "" ? String.Format(fmtStr, float.Parse(g1.CurrentRow.Cells[pr].Value.ToString())) : String.Format(fmtStr, "0");
                    txtMwp.Text = g1.CurrentRow.Cells[wr4].Value.ToString() != "" ? String.Format(fmtStr, float.Parse(g1.CurrentRow.Cells[wr4].Value.ToString())) : String.Format(fmtStr, "0");
                    txtSp1W.Text = g1.CurrentRow.Cells[wr1].Value.ToString() != "" ? String.Format(fmtStr, float.Parse(g1.CurrentRow.Cells[wr1].Value.ToString())) : String.Format(fmtStr, "0");
                    txtSp2W.Text = g1.CurrentRow.Cells[wr2].Value.ToString() != "" ? String.Format(fmtStr, float.Parse(g1.CurrentRow.Cells[wr2].Value.ToString())) : String.Format(fmtStr, "0");
                    txtSp3W.Text = g1.CurrentRow.Cells[wr3].Value.ToString() != "" ? String.Format(fmtStr, float.Parse(g1.CurrentRow.Cells[wr3].Value.ToString())) : String.Format(fmtStr, "0");
                    // Unlike the other rates, an empty W discount cell leaves the box blank.
                    txtDiscountW.Text = g1.CurrentRow.Cells[d1].Value.ToString() != "" ? String.Format(fmtStr, float.Parse(g1.CurrentRow.Cells[d1].Value.ToString())) : "";

                    txtUnitRatio.Text = g1.CurrentRow.Cells[ur].Value.ToString();
                    // The parse result is discarded. A non-integer ratio throws into the catch,
                    // which shows the message and leaves the remaining editors unchanged.
                    if(!g1.CurrentRow.Cells[ur].Value.ToString().Equals(""))
                        int.Parse(g1.CurrentRow.Cells[ur].Value.ToString());
                    cmbUnitR.Text = g1.CurrentRow.Cells[ru].Value.ToString();
                    cmbUnitP.Text = g1.CurrentRow.Cells[pu].Value.ToString();

                    txtMrp.Text = g1.CurrentRow.Cells[rr4].Value.ToString() != "" ? String.Format(fmtStr, float.Parse(g1.CurrentRow.Cells[rr4].Value.ToString())) : String.Format(fmtStr, "0");
                    txtSp1.Text = g1.CurrentRow.Cells[rr1].Value.ToString() != "" ? String.Format(fmtStr, float.Parse(g1.CurrentRow.Cells[rr1].Value.ToString())) : String.Format(fmtStr, "0");
                    txtSp2.Text = g1.CurrentRow.Cells[rr2].Value.ToString() != "" ? String.Format(fmtStr, float.Parse(g1.CurrentRow.Cells[rr2].Value.ToString())) : String.Format(fmtStr, "0");
                    txtSp3.Text = g1.CurrentRow.Cells[rr3].Value.ToString() != "" ? String.Format(fmtStr, float.Parse(g1.CurrentRow.Cells[rr3].Value.ToString())) : String.Format(fmtStr, "0");
                    txtDiscount.Text = g1.CurrentRow.Cells[d2].Value.ToString() != "" ? String.Format(fmtStr, float.Parse(g1.CurrentRow.Cells[d2].Value.ToString())) : String.Format(fmtStr, "0");

                    txtOpStockA.Text = g1.CurrentRow.Cells[os1].Value.ToString();
                    txtOpStockSub.Text = g1.CurrentRow.Cells[sb].Value.ToString();
                    txtReorderLevel.Text = g1.CurrentRow.Cells[ro].Value.ToString();
                    
                    // cmbWarranty is set from the size column here and set again from wy further
                    // down; the later value is the one kept.
                    cmbWarranty.Text = g1.CurrentRow.Cells[sz].Value.ToString();
                    cmbCatelogCode.Text = g1.CurrentRow.Cells[cc].Value.ToString();
                    cmbType.Text = g1.CurrentRow.Cells[ty].Value.ToString();
                    cmbSize.Text = g1.CurrentRow.Cells[sz].Value.ToString();
                    cmbMaker.Text = g1.CurrentRow.Cells[mr].Value.ToString();
                    cmbColor.Text = g1.CurrentRow.Cells[cr].Value.ToString();
                    cmbContent.Text = g1.CurrentRow.Cells[cs].Value.ToString();
                    cmbRackNo.Text = g1.CurrentRow.Cells[sl].Value.ToString();
                    txtOldCatelogCode.Text = g1.CurrentRow.Cells[oc].Value.ToString();
                    txtArabic.Text = g1.CurrentRow.Cells[xn].Value.ToString();

                    txtCoCommision.Text = g1.CurrentRow.Cells[ct].Value.ToString() != "" ? String.Format(fmtStr, float.Parse(g1.CurrentRow.Cells[ct].Value.ToString())) : String.Format(fmtStr, "0");
                    // Flag cells hold "Y" for checked; any other text, including blank, unchecks
                    // the box.
                    chkDrug.Checked = g1.CurrentRow.Cells[sd].Value.ToString().Equals("Y") ? true : false;
                    chkRol.Checked = g1.CurrentRow.Cells[rol].Value.ToString().Equals("Y") ? true : false;
                    chkExempted.Checked = g1.CurrentRow.Cells[ed].Value.ToString().Equals("Y") ? true : false;
                    chkMedical.Checked = g1.CurrentRow.Cells[md].Value.ToString().Equals("Y") ? true : false;
                    chkStockCorected.Checked = g1.CurrentRow.Cells[so].Value.ToString().Equals("Y") ? true : false;
                    cmbEleCode.Text = g1.CurrentRow.Cells[ec].Value.ToString();

                    cmbWarranty.Text = g1.CurrentRow.Cells[wy].Value.ToString();

                    txtCurStock.Text = g1.CurrentRow.Cells[st].Value.ToString();
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }
        }

        /// <summary>
        /// Lets only digits and backspace (char 8) into the code box, so txtCode holds an integer
        /// or is empty when saved.
        /// </summary>
        private void txtCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsDigit(e.KeyChar)) && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Accepts digits, backspace and '.'; every other key is swallowed by setting Handled.
        /// </summary>
        private void txtPurchaseRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsDigit(e.KeyChar)) && e.KeyChar != 8 && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// An empty handler, so every key reaches the box unchanged.
        /// </summary>
        private void txtSp1W_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Like the handler above, this one filters nothing.
        /// </summary>
        private void txtSp2W_KeyPress(object sender, KeyPressEventArgs e)
        {
        }
    }
}
