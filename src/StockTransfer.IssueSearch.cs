/*
 * Handles several buttons and editor boxes on the stock transfer form. Receipt removal finds a
 * receipt id and a location, then runs two stored procedure calls on cmdW inside one transaction
 * on DbModule.con. The Excel handler copies the visible columns of grid g1 into an .xls file under
 * the configured printing folder and opens it. The search handler loads a material issue, or a
 * material request when issues are tied to requests, into g1 with cmdR, then zeroes the unused
 * rows. The handlers share the row variable gdr, fmtStr, oldEntryNo and noOfOldItems.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using ExcelLibrary;
using System.IO;
using System.Diagnostics;


namespace School
{
    public partial class StockTransfer : Form
    {
        #region General Procedures

        /// <summary>
        /// Also runs when another control is the sender, for example during transfer removal. With
        /// a different sender the prompts are skipped, and the receipt is found through the
        /// transfer with the same entry number.
        /// </summary>
        private void btnRemoveReceipt_Click(object sender, EventArgs e)
        {
            // Each id stays "0" until a lookup replaces it, and "0" stands for "not found". The
            // confirmation flag becomes lowercase "y" only after both prompts are answered Yes.
            String receiptSrcId = "0", transferSrcId = "0", tLocationId = "0";
            String confirmed = "N";
            if (txtEntryNo.Text.Equals(""))
            {
                MessageBox.Show("Invalid Stock Receipt Ref#: " + txtEntryNo.Text, "Invalid Entry!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The user's own button asks twice. A No on the first prompt returns at once, and a No
            // on the second leaves confirmed at "N", so nothing is deleted.
            if (sender == btnRemoveReceipt)
            {
                DialogResult dlr=MessageBox.Show("Delete Receipt Details?", txtEntryNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dlr != DialogResult.Yes)
                    return;
                dlr = MessageBox.Show("Are you sure?", txtEntryNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dlr == DialogResult.Yes)
                    confirmed = "y";
            }
            else
            {
                // Callers other than the receipt button have already confirmed, so removal goes
                // ahead without prompts.
                confirmed = "y";
            }
            if (confirmed.Equals("y"))
            {
                try
                {
                    if (sender == btnRemoveReceipt)
                    {
                        // Single quotes are doubled so the typed entry number stays inside the SQL
                        // string literal of the where clause.
                        receiptSrcId = DbModule.getSingleFieldT("receiptMaster", "srcId", "entryNo='" + txtEntryNo.Text.Trim().Replace("'", "''") + "'");
                        tLocationId = DbModule.loginLocationId.ToString();
                    }
                    else
                    {
                        // The location comes from the location or team combo text, not from the
                        // login location.
                        tLocationId = DbModule.getSingleFieldT("locationMaster", "locationId", "location='" + cmbLocationOrTeam.Text.Replace("'", "''") + "'");
                        transferSrcId = DbModule.getSingleFieldT("transferMaster", "srcId", "entryNo='" + txtEntryNo.Text.Trim().Replace("'", "''") + "'");
                        // Two-step lookup: the transfer master srcId is found by entry number,
                        // then the receipt whose transferSrcId equals it.
                        receiptSrcId = DbModule.getSingleFieldT("receiptMaster", "srcId", "transferSrcId=" + transferSrcId);
                    }
                    // A receipt that can't be found aborts the removal before any transaction
                    // starts.
                    if (receiptSrcId.Equals("0"))
                    {
                        MessageBox.Show("Invalid Receipt Ref#");
                        return;
                    }
                }
                catch (Exception)
                {
                }
                // If a lookup throws, the empty catch leaves the ids at "0". The transaction still
                // begins, the guard below skips both procedures, and the commit runs with no
                // changes.
                SqlTransaction sqlt;
                sqlt = DbModule.con.BeginTransaction();
                // cmdW has to be enlisted in the transaction before it executes on DbModule.con.
                cmdW.Transaction = sqlt;
                try
                {
                    if (!(receiptSrcId.Equals("0")))
                    {
                        cmdW.CommandText = "update_stock_on_receipt_remove";
                        cmdW.Parameters.Clear();
                        // Both procedures use these two parameters, because the collection is not
                        // cleared between the calls. Stock is adjusted first, and only then are
                        // the receipt details deleted.
                        cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = receiptSrcId;
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = tLocationId;
                        cmdW.ExecuteNonQuery();

                        cmdW.CommandText = "delete_receiptDetails";
                        cmdW.ExecuteNonQuery();
                    }
                    // The commit happens only after both calls succeed, so the stock update and
                    // the detail delete are kept or dropped together.
                    sqlt.Commit();
                    if (sender == btnRemoveReceipt)
                    {
                        MessageBox.Show("Stock Receipt Ref#: " + txtEntryNo.Text.Trim() + " Deleted..");
                        // On the receipt path the form is cleared and only Add is left enabled,
                        // since the shown receipt no longer exists.
                        clearControls(true,true);
                        btnAddReceipt.Enabled = true;
                        btnEditReceipt.Enabled = false;
                        btnRemoveReceipt.Enabled = false;
                    }
                    else
                    {
                        MessageBox.Show("Stock Transfer Ref#: " + txtEntryNo.Text.Trim() + " with Receipt Entry Deleted..");
                    }

                }
                catch (Exception ecp)
                {
                    // The error is shown first and then the transaction is rolled back, which
                    // undoes a stock update that ran before a failed delete.
                    MessageBox.Show(ecp.Message.ToString());
                    sqlt.Rollback();
                }

            }
        }



        /// <summary>
        /// Edit shares the add handler, and the sender is passed on unchanged so that handler can
        /// tell the two buttons apart.
        /// </summary>
        private void btnIssueEdit_Click(object sender, EventArgs e)
        {
            btnIssueAdd_Click(sender, e);
        }

        /// <summary>
        /// Return edit works the same way and reuses the return add handler with the original
        /// sender.
        /// </summary>
        private void btnReturnEdit_Click(object sender, EventArgs e)
        {
            btnReturnAdd_Click(sender, e);
        }



        /// <summary>
        /// A shared Enter handler for the grid editor boxes. When focus arrives, a zero placeholder
        /// is cleared so the user types into an empty box.
        /// </summary>
        private void txtQy_Enter(object sender, EventArgs e)
        {
            try
            {
                if (sender == txtQy)
                {
                    // When the current row's bhm cell is "N", the txtBh and txtEy boxes are
                    // disabled while the quantity is being edited.
                    if (g1.CurrentRow.Cells[bhm].Value.ToString().Equals("N"))
                    {
                        txtBh.Enabled = false;
                        txtEy.Enabled = false;
                    }
                }

                if (sender == txtQy)
                {
                    // For example, "0.00" parses to 0 and is blanked, while "2.5" is left as it
                    // is. Empty or non-numeric text throws, and the empty catch leaves it
                    // unchanged. A missing current row also throws above, so the clearing is
                    // skipped as well.
                    if (float.Parse(txtQy.Text) == 0)
                        txtQy.Text = "";
                }
                else if (sender == txtDmg)
                {
                    if (float.Parse(txtDmg.Text) == 0)
                        txtDmg.Text = "";
                }
                else if (sender == txtRt)
                {
                    if (float.Parse(txtRt.Text) == 0)
                        txtRt.Text = "";
                }
                else if (sender == txtEy)
                {
                    // This box holds text in a "00/00" form rather than a number, so its
                    // placeholder is compared as a string.
                    if (txtEy.Text.Equals("00/00"))
                        txtEy.Text = "";
                }
                else if (sender == txtLifeYear)
                {
                    if (int.Parse(txtLifeYear.Text) == 0)
                        txtLifeYear.Text = "";
                }
                else if (sender == txtLifeMonth)
                {
                    if (int.Parse(txtLifeMonth.Text) == 0)
                        txtLifeMonth.Text = "";
                }
            }
            catch (Exception)
            {
            }
        }
        

        #endregion
        #region TextBox Changes Events
        /// <summary>
        /// The body is empty, so text changes in txtUt run nothing here.
        /// </summary>
        private void txtUt_TextChanged(object sender, EventArgs e)
        {
        }

        #endregion

        #region Excel Procedure

        /// <summary>
        /// Builds the sheet as heading rows 1 to 5, column headers in row 7 and grid data from row
        /// 8, then saves it and starts the saved file by its path.
        /// </summary>
        private void btnExcel_Click(object sender, EventArgs e)
        {
            int i = 0;
            int j = 0;
            int rowCount = 0;
            int colCount = 0;
            int gridCol = 0;
            string printingMedia = "";
            string companyName = "";
            string secondLine = "";
            string thirdLine = "";
            string errMsg = "";
            ExcelDocument xl = new ExcelDocument();
            try
            {

                companyName = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='companyName'");
                secondLine = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='secondLine'");
                thirdLine = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='thirdLine'");
                printingMedia = System.Configuration.ConfigurationManager.AppSettings["printingMedia"];

                // The grid's last row is not exported.
                rowCount = g1.RowCount - 1;
                colCount = g1.ColumnCount;
                // The user name is read from the first status strip item of the parent MainForm.
                // Any other parent makes the cast throw, and the outer catch reports it.
                xl.UserName = ((MainForm)(this.ParentForm)).statusStrip.Items[0].Text;
                xl.CodePage = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ANSICodePage;
               
                // Widths are set by sheet column index. Some calls pass grid column index fields
                // such as ut, mrp and bih as the column or as the width.
                xl.ColumnWidth(0, 120);
                xl.ColumnWidth(ut, bih);
                xl.ColumnWidth(mrp, bih);
                xl.ColumnWidth(3, 120);
                xl.ColumnWidth(40, bih);
                xl.ColumnWidth(5, 180);
                xl.ColumnWidth(6, 180);
                xl.ColumnWidth(7, 180);
                xl.ColumnWidth(8, 80); xl.ColumnWidth(9, 80);
                xl.ColumnWidth(ut, 80);
                xl.ColumnWidth(am, 80);
                xl.ColumnWidth(skh, 80);
                xl.ColumnWidth(ich, 60);

                Font ft = new Font("Verdana", 14, FontStyle.Bold);
                Font ft1 = new Font("Arial", 12, FontStyle.Bold);
                Font ft2 = new Font("Arial", 10, FontStyle.Bold);
                
                // Rows 1 and 5 use the 14pt Verdana font and rows 2 to 4 the 12pt Arial font. All
                // five rows are dark red and centered across every grid column.
                for (i = 1; i <= 5; i++)
                {
                    for (j = 0; j < colCount; j++)
                    {
                        if (i == 1 || i == 5 )
                            xl[i, j].Font = ft;
                        else
                            xl[i, j].Font = ft1;
                        xl[i, j].ForeColor = ExcelColor.DarkRed;
                        xl[i, j].Alignment = Alignment.TopCenter;
                    }
                }
                // The company lines come from companyTable entries and go into sheet column 2. Row
                // 5 is reset to the smaller font before the heading text is written there.
                xl[1, 2].Value = companyName;
                xl[2, 2].Value = secondLine;
                xl[3, 2].Value = thirdLine;
                xl.WriteCell(4, 2, "");
                xl[5, 2].Font = ft1;
                xl.WriteCell(5, 2, txtHeading.Text);

                #region Print Headings and Lines to Print
                // j counts only visible columns, so hidden grid columns leave no gaps. For
                // example, if grid column 1 is hidden, grid column 2 becomes sheet column 1. The
                // last three grid columns are never exported.
                j = -1;
                for (i = 0; i < colCount - 3; i++)
                {
                    if (g1.Columns[i].Visible)
                    {
                        j++;
                        xl[7, j].Font = ft2;
                        xl[7, j].Value = g1.Columns[i].HeaderText.ToString();
                        xl[7, j].Alignment = Alignment.TopCenter;
                    }
                }
                for (i = 0; i < rowCount; i++)
                {
                    gdr = g1.Rows[i];
                    j = -1;
                    for (gridCol = 0; gridCol < colCount - 3; gridCol++)
                    {
                        if (g1.Columns[gridCol].Visible)
                        {
                            j++;
                            // A null cell is written as an empty string, so empty grid cells don't
                            // throw.
                            xl[8 + i, j].Value = gdr.Cells[gridCol].Value!=null? gdr.Cells[gridCol].Value.ToString():"";
                            // Alignment is chosen by sheet column, not by grid column. Sheet
                            // columns 0 to 3 and 7 are centered, 4 and 8 are right-aligned, and
                            // the rest keep the default.
                            if (j == 0 || j == 1 || j == 2 || j==3 || j==7)
                                xl[8 + i, j].Alignment = Alignment.TopCenter;
                            else if (j == 4 || j == 8)
                                xl[8 + i, j].Alignment = Alignment.TopRight;
                        }
                    }
                }
                #endregion

                // The file name is the part of the form's Tag before the first ':'. For example, a
                // Tag of "Transfer:3" with printingMedia "D:\Print\" gives
                // "D:\Print\Transfer.xls".
                string[] tagParts = this.Tag.ToString().Split(':');
                try
                {
                    // FileMode.Create overwrites a file of the same name left by an earlier
                    // export.
                    FileStream filestream = new FileStream(printingMedia + tagParts[0] + ".xls", FileMode.Create);
                    xl.Save(filestream);
                    filestream.Close();
                    Process process = new Process();
                    // The process is started with the file path, not with a program name.
                    ProcessStartInfo startInfo = new ProcessStartInfo(printingMedia + tagParts[0] + ".xls");
                    process.StartInfo = startInfo;
                    process.Start();
                }
                catch (Exception ecp)
                {

                    errMsg = @"Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    // Exception text containing "privilege" gets the fixed drive advice. Any other
                    // error shows its message with the printing folder, and the handler returns.
                    MessageBox.Show(ecp.ToString().Contains("privilege")? errMsg : ecp.Message.ToString() + " " + printingMedia + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

            }
            catch (Exception ex)
            {
                // The outer catch labels ex.Source as "Line"; Source holds the name of the failing
                // assembly or object, not a line number.
                string msg;
                msg = "Error: ";
                msg += ex.Message;
                msg += " Line: ";
                msg += ex.Source;
                MessageBox.Show(msg, "Error");
            }
        }
        #endregion


        /// <summary>
        /// Runs from the search button and from other senders when the entry number changes. Loaded
        /// rows are written to the top of g1, and the remaining rows get zeroed id columns.
        /// </summary>
        private void btnIssueSearch_Click(object sender, EventArgs e)
        {
            // The bar runs from 0 to 200. It is set to 25 at the start and 100 after the master
            // read. Only the request path hides it again.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            string status = "Issued";
            string srcId = "0";
            string duration = "0";
            int rowIndex = -1;
            SqlDataReader sqldr = null;

            // Material type boxes are cleared first, so only types read for this entry end up
            // ticked.
            chkCopper.Checked = false;
            chkFibre.Checked = false;
            chkOther.Checked = false;
            // With no entry number there is nothing to load. Only oldEntryNo is refreshed, and the
            // row zeroing at the end is skipped.
            if (cmbMrEntryNo.Text.Equals(""))
            {
                oldEntryNo = txtEntryNo.Text.Trim();
                return;
            }
            // An automatic change that repeats the last loaded entry doesn't reload. A press of
            // the search button always reloads.
            if ((oldEntryNo.Equals(cmbMrEntryNo.Text)) && sender != btnIssueSearch)//auto change and not button pressed
            {
                oldEntryNo = txtEntryNo.Text.Trim();
                return;
            }
            try
            {
                // The arguments passed here differ from the receipt removal's
                // clearControls(true,true).
                clearControls(true, false);
                #region read request status
                // When issues may only be made against requests, the request status is read first.
                // Otherwise status keeps "Issued", and the issue master path is always taken.
                if (materialIssueOnRequestOnly)
                {
                    cmdR.CommandText = "select_woMaterialRequestMaster_on_entryNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = cmbMrEntryNo.Text;
                    sqldr = cmdR.ExecuteReader();
                    if (sqldr.Read())
                    {
                        status = sqldr["fstatus"].ToString();
                        employee = sqldr["Employee"].ToString();
                    }
                    sqldr.Close();
                }
                #endregion
                // Contains, not Equals, is used here, so any request status that includes the word
                // "Issued" also loads the issue records.
                if (status.Contains("Issued"))
                {
                    #region on Issue Master
                    cmdR.CommandText = "select_materialIssueMasterDetails_on_entryNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = cmbMrEntryNo.Text;
                    sqldr = cmdR.ExecuteReader();
                    if (sqldr.Read())
                    {
                        txtTotal.Text = String.Format(fmtStr, sqldr["total"]);
                        dtpDate.Text = sqldr["fdate"].ToString();
                        srcId = sqldr["srcId"].ToString();
                        // searchActive is true only while cmbLocationOrTeam is being set from the
                        // loaded record.
                        searchActive = true;
                        cmbLocationOrTeam.Text = sqldr["teamName"].ToString();
                        cmbLocationOrTeam.Tag = sqldr["location"].ToString();
                        searchActive = false;
                    }
                    sqldr.Close();
                    // The received-by details are read for the issue with page type "MI" at the
                    // login location.
                    if (materialReceivedByEmployee)
                    {
                        cmdR.CommandText = "select_MaterialRecieptDetails_on_srcId_locationId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                        cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                        cmdR.Parameters.Add("@pPageType", SqlDbType.VarChar).Value = "MI";
                        sqldr = cmdR.ExecuteReader();
                        if (sqldr.Read())
                        {
                            txtIquama.Text = sqldr["Iqama"].ToString();
                            txtRecievedName.Text = sqldr["RecievedBy"].ToString();
                            txtRep.Text = sqldr["Reprecentative"].ToString();
                            // materialType is a comma-separated list matched exactly against the
                            // check box captions. A caption written with a space after the comma
                            // doesn't match, so its box stays unticked.
                            string[] materialTypes = sqldr["materialType"].ToString().Split(',');
                            for (int i = 0; i < materialTypes.Length; i++)
                            {
                                if (materialTypes[i].Equals(chkCopper.Text))
                                    chkCopper.Checked = true;
                                else if (materialTypes[i].Equals(chkFibre.Text))
                                    chkFibre.Checked = true;
                                else if (materialTypes[i].Equals(chkOther.Text))
                                    chkOther.Checked = true;

                            }
                        }
                        sqldr.Close();
                    }

                    #endregion
                    mainPgbar.Value = 100;
                    // srcId is still "0" only when no master row was read. In that case the
                    // permission message below is shown.
                    if (!srcId.Equals("0"))
                    {
                        #region on Issue Sub Details
                        noOfOldItems = 0;
                        cmdR.CommandText = "select_materialIssueSubDetails_on_srcId_locationId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                        cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                        // The procedure is told the decimal count that matches fmtStr: 2 for
                        // "{0:0.00}", 3 for any other format.
                        cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr == "{0:0.00}" ? 2 : 3;
                        sqldr = cmdR.ExecuteReader();
                        while (sqldr.Read())
                        {
                            // Rows are filled from index 0 in reader order. More records than grid
                            // rows makes Rows[rowIndex] throw, and the empty outer catch leaves a
                            // partial load.
                            rowIndex++;
                            gdr = g1.Rows[rowIndex];
                            noOfOldItems++;
                            // Index reads 0, 2, 5 and 6 depend on the procedure's column order,
                            // while the other fields are read by name.
                            gdr.Cells[sl].Value = sqldr[0].ToString();
                            gdr.Cells[cy].Value = sqldr["Code"].ToString();
                            gdr.Cells[ic].Value = sqldr[2].ToString();
                            gdr.Cells[qy].Value = sqldr["quantity"].ToString();
                            gdr.Cells[rt].Value = sqldr["Rate"].ToString();
                            gdr.Cells[bh].Value = sqldr[5].ToString();
                            gdr.Cells[ey].Value = sqldr[6].ToString();
                            duration = sqldr["duration"].ToString();
                            gdr.Cells[duh].Value = duration;
                            gdr.Cells[it].Value = sqldr["item"].ToString();
                            gdr.Cells[ut].Value = sqldr["unit"].ToString();
                            gdr.Cells[am].Value = sqldr["amount"].ToString();
                            gdr.Cells[skh].Value = sqldr["stock"].ToString();
                            gdr.Cells[igh].Value = sqldr["igId"].ToString();
                            gdr.Cells[bih].Value = sqldr["batchId"].ToString();
                            gdr.Cells[ith].Value = sqldr["itemId"].ToString();
                            gdr.Cells[ruh].Value = sqldr["ruRatio"].ToString();
                            gdr.Cells[upn].Value = sqldr["upn"].ToString();
                            gdr.Cells[cc].Value = sqldr["catelogCode"].ToString();
                            gdr.Cells[bhm].Value = sqldr["bhMust"].ToString();
                            // Loaded rows get 1 in the rth and xth cells. Unused rows get 0 in the
                            // zeroing step at the end.
                            gdr.Cells[rth].Value = 1;
                            gdr.Cells[xth].Value = 1;
                        }
                        sqldr.Close();
                        btnPrint.Enabled = true;
                        btnExcel.Enabled = true;
                        // A loaded issue already exists, so Add is disabled and Edit and Remove
                        // are enabled.
                        btnIssueAdd.Enabled = false;
                        btnIssueEdit.Enabled = true;
                        btnIssueRemove.Enabled = true;
                        #endregion
                    }
                    else
                    {
                        // The message is shown when no issue master row exists for the entry, and
                        // the handler returns before the rows are zeroed.
                        status = "Material Issue permitted to the Users, who are Logged onto Issuing [Branch/Warehouse/Dept] only.\nPrinting permitted to the Users, who are Logged onto Issuing [Branch/Warehouse/Dept]/Admin only.";
                        MessageBox.Show(status, "Invalid Ref#/Permission Denied!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                else
                {
                    #region On Material Request
                    // This branch is reached only when materialIssueOnRequestOnly is true, because
                    // status otherwise stays "Issued". That makes the flag checks inside it always
                    // pass.
                    int tLocationId = 0;
                    if (materialIssueOnRequestOnly)
                    {
                        cmdR.CommandText = "select_woMaterialRequestMaster_on_entryNo";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = cmbMrEntryNo.Text;
                        sqldr = cmdR.ExecuteReader();
                        if (sqldr.Read())
                        {
                            txtTotal.Text = String.Format(fmtStr, sqldr["total"]);
                            dtpDate.Text = sqldr["fdate"].ToString();
                            srcId = sqldr["srcId"].ToString();
                            cmbLocationOrTeam.Text = sqldr["teamName"].ToString();
                            cmbLocationOrTeam.Tag = sqldr["location"].ToString();
                            // The request's own location is kept. It is used for the receipt
                            // details and as the location of the request lines.
                            tLocationId = int.Parse(sqldr["locationId"].ToString());
                        }
                        sqldr.Close();
                    }
                    if (!srcId.Equals("0"))
                    {
                        if (materialReceivedByEmployee)
                        {
                            cmdR.CommandText = "select_MaterialRecieptDetails_on_srcId_locationId";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                            // The request's location is passed with page type "MQ", unlike the
                            // issue path, which uses the login location with "MI".
                            cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = tLocationId;
                            cmdR.Parameters.Add("@pPageType", SqlDbType.VarChar).Value = "MQ";
                            sqldr = cmdR.ExecuteReader();
                            if (sqldr.Read())
                            {
                                txtIquama.Text = sqldr["Iqama"].ToString();
                                txtRecievedName.Text = sqldr["RecievedBy"].ToString();
                                txtRep.Text = sqldr["Reprecentative"].ToString();
                                string[] materialTypes = sqldr["materialType"].ToString().Split(',');
                                for (int i = 0; i < materialTypes.Length; i++)
                                {
                                    if (materialTypes[i].Equals(chkCopper.Text))
                                        chkCopper.Checked = true;
                                    else if (materialTypes[i].Equals(chkFibre.Text))
                                        chkFibre.Checked = true;
                                    else if (materialTypes[i].Equals(chkOther.Text))
                                        chkOther.Checked = true;

                                }
                            }
                            sqldr.Close();
                        }
                        noOfOldItems = 0;
                        if (materialIssueOnRequestOnly)
                        {
                            cmdR.CommandText = "select_woMaterialRequestSub_on_srcId_locationId";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                            cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = tLocationId;
                            // The request location and the login location, sent as the warehouse,
                            // are both passed when reading the request lines.
                            cmdR.Parameters.Add("@pWarehouseId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                            cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr == "{0:0.00}" ? 2 : 3;
                            sqldr = cmdR.ExecuteReader();
                            while (sqldr.Read())
                            {
                                rowIndex++;
                                gdr = g1.Rows[rowIndex];
                                noOfOldItems++;
                                gdr.Cells[sl].Value = sqldr[0].ToString();
                                gdr.Cells[cy].Value = sqldr["Code"].ToString();
                                gdr.Cells[ic].Value = sqldr[2].ToString();
                                gdr.Cells[qy].Value = sqldr["quantity"].ToString();
                                gdr.Cells[rt].Value = sqldr["Rate"].ToString();
                                gdr.Cells[bh].Value = sqldr[5].ToString();
                                gdr.Cells[ey].Value = sqldr[6].ToString();
                                duration = sqldr["duration"].ToString();
                                gdr.Cells[duh].Value = duration;
                                gdr.Cells[it].Value = sqldr["item"].ToString();
                                gdr.Cells[ut].Value = sqldr["unit"].ToString();
                                gdr.Cells[am].Value = sqldr["amount"].ToString();
                                gdr.Cells[skh].Value = sqldr["stock"].ToString();
                                gdr.Cells[igh].Value = sqldr["igId"].ToString();
                                gdr.Cells[bih].Value = sqldr["batchId"].ToString();
                                gdr.Cells[ith].Value = sqldr["itemId"].ToString();
                                gdr.Cells[ruh].Value = sqldr["ruRatio"].ToString();
                                gdr.Cells[upn].Value = sqldr["upn"].ToString();
                                gdr.Cells[cc].Value = sqldr["catelogCode"].ToString();
                                gdr.Cells[bhm].Value = sqldr["bhMust"].ToString();
                                gdr.Cells[rth].Value = 1;
                                gdr.Cells[xth].Value = 1;
                            }
                            sqldr.Close();
                            btnPrint.Enabled = true;
                            btnExcel.Enabled = true;
                            btnIssueAdd.Enabled = true;
                            // A loaded request is issued with Add; edit and remove stay disabled.
                            btnIssueEdit.Enabled = false;
                            btnIssueRemove.Enabled = false;
                        }
                    }
                    else
                    {
                        status = "Material Issue permitted to the Users, who are Logged onto Issuing [Branch/Location/Dept] only.\nPrinting permitted to the Users, who are Logged onto Issuing [Branch/Location/Dept]/Admin only.";
                        MessageBox.Show(status, "Invalid Ref#/Permission Denied!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // Only this path hides the progress bar. The issue path leaves it showing at
                    // 100.
                    mainPgbar.Visible = false; 
                    #endregion
                }

            }
            catch (Exception)
            {
            }

            // Zeroing starts after the loaded rows and stops before the last grid row. For
            // example, 3 loaded rows in an 11-row grid zero rows 3 to 9. It also runs after a
            // swallowed exception.
            rowIndex = noOfOldItems;
            for (; rowIndex < g1.RowCount - 1; rowIndex++)
            {
                gdr = g1.Rows[rowIndex];
                // The loop treats igh to xth as one ascending run of column indexes and sets every
                // cell in that run to 0.
                for (int col = igh; col <= xth; col++)
                {
                    gdr.Cells[col].Value = 0;
                }
            }
            // The text box entry number is recorded so the next automatic change can be compared
            // with it.
            oldEntryNo = txtEntryNo.Text.Trim();
        }


    }
}
