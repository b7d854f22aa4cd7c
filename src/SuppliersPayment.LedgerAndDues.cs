/*
 * Supports a party payments screen with four jobs: exporting the on-screen personal ledger to an
 * Excel file, loading one party's ledger into g6, bulk-deleting the entries it lists, and listing
 * supplier dues in g7. Most handlers share the cmdT and cmdR commands and the mainPgbar progress
 * bar, and clear command parameters after use so later queries do not inherit them. btnRemoveAll6
 * works from the rows that btnSearch6 put into g6, and then calls btnSearch6 again to refresh the
 * grid. The search locks the party combo box until btnClear6 unlocks it. Date pickers are clamped
 * to the current financial year.
 */
namespace School
{
    using ExcelLibrary;
    using System;
    using System.Configuration;
    using System.Data;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Globalization;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;

    public partial class SuppliersPayment : Form
    {
        /// <summary>
        /// Writes the ledger rows of g1 and the totals held in g12's column headers to payBill.xls
        /// in the configured printing folder, then opens the file with its associated program. The
        /// sheet has a title block, a header row at row 7, one row per dated ledger line, a TOTAL
        /// row, a blank row and a balance line.
        /// </summary>
        private void btnXLLedger_Click(object sender, EventArgs e)
        {
            int rowIndex = 0;
            int columnIndex = 0;
            int excelRow = 0;
            int columnCount = 0;
            string printingMedia = "";
            string companyName = "";
            string secondLine = "";
            ExcelDocument document = new ExcelDocument();
            DataGridViewRow row;
            Font titleFont = new Font("Verdana", 14f, FontStyle.Bold);
            Font headerFont = new Font("Arial", 12f, FontStyle.Bold);
            Font bodyFont = new Font("Arial", 10f, FontStyle.Bold);
            TextInfo textInfo = new CultureInfo("en-us", false).TextInfo;
            string balanceText = "";
            string reportTitle = "[Personal Ledger]";
            // The asterisk and the "[STEP 1]" marker are removed from the label so that the party
            // caption reads cleanly in the "Name of ..." line.
            string partyLabel = this.lblParty.Text.Replace("*", "");
            partyLabel = partyLabel.Replace("[STEP 1]", "");
            try
            {
                // Each result row is a key/value pair, and the loop picks values by the key in
                // column 0. Only companyName and secondLine are kept for the sheet.
                string cmdText = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') UNION select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize')";
                this.cmdT.CommandText = cmdText;
                SqlDataReader reader = this.cmdT.ExecuteReader();
                while (reader.Read())
                {
                    if (reader[0].ToString().Equals("companyName"))
                    {
                        companyName = reader[1].ToString();
                        continue;
                    }
                    if (reader[0].ToString().Equals("secondLine"))
                    {
                        secondLine = reader[1].ToString();
                        continue;
                    }
                    if (reader[0].ToString().Equals("thirdLine"))
                    {
                        reader[1].ToString();
                    }
                }
                reader.Close();
                // The folder comes from the application settings and is joined directly to
                // "payBill.xls" with no separator. The setting therefore has to end with a path
                // separator, or the file name merges with the last folder name.
                printingMedia = ConfigurationManager.AppSettings["printingMedia"];
                int rowCount = this.g1.RowCount;
                columnCount = this.g1.ColumnCount;
                // The user name is taken from the first status-strip item of the parent MainForm.
                // If the form is hosted by any other parent, the cast throws and the outer catch
                // reports the error.
                document.UserName = ((MainForm)this.ParentForm).statusStrip.Items[0].Text;
                document.CodePage = CultureInfo.CurrentCulture.TextInfo.ANSICodePage;
                // The four widths match the four exported columns: date, particulars, debit and
                // credit.
                document.ColumnWidth(0, 100);
                document.ColumnWidth(1, 350);
                document.ColumnWidth(2, 140);
                document.ColumnWidth(3, 140);
                // Rows 1 to 5 form the title block and are styled across every grid column. Rows 1
                // and 5 get the larger title font, rows 2 to 4 get the header font, and all of
                // them are dark red and centred.
                rowIndex = 1;
                while (rowIndex <= 5)
                {
                    columnIndex = 0;
                    while (columnIndex < columnCount)
                    {
                        if ((rowIndex == 1) || (rowIndex == 5))
                        {
                            document[rowIndex, columnIndex].Font = titleFont;
                        }
                        else
                        {
                            document[rowIndex, columnIndex].Font = headerFont;
                        }
                        document[rowIndex, columnIndex].ForeColor = ExcelColor.DarkRed;
                        document[rowIndex, columnIndex].Alignment = Alignment.Center;
                        columnIndex++;
                    }
                    rowIndex++;
                }
                document[1, 1].Value = companyName;
                document[2, 1].Value = secondLine;
                document.WriteCell(3, 1, "");
                document[4, 1].Font = headerFont;
                document.WriteCell(4, 1, reportTitle);
                document.WriteCell(5, 1, "Name of " + partyLabel + ": " + this.cmbParty.Text);
                document[7, 0].Value = "Date";
                document[7, 1].Value = "Particulars";
                // The amount headings reuse g1's column 3 and 4 header texts, with the global
                // currency suffix added.
                document[7, 2].Value = this.g1.Columns[3].HeaderText + " " + DbModule.gCurrency;
                document[7, 3].Value = this.g1.Columns[4].HeaderText + " " + DbModule.gCurrency;
                columnIndex = 0;
                while (columnIndex <= 3)
                {
                    document[7, columnIndex].Font = headerFont;
                    document[7, columnIndex].ForeColor = ExcelColor.DarkRed;
                    columnIndex++;
                }
                // excelRow is incremented before each write, so the first ledger line lands on row
                // 8.
                excelRow = 7;
                rowIndex = 0;
                // The loop stops one short of RowCount, so the grid's last row is never exported.
                // Rows with no date in cell 1 are skipped. A null in cells 2 to 4 of a dated row
                // would throw, and the outer catch would abandon the export. For example, four
                // dated rows fill sheet rows 8 to 11, TOTAL goes on row 12, the blank line on 13
                // and the balance on 14.
                while (rowIndex < (this.g1.RowCount - 1))
                {
                    row = this.g1.Rows[rowIndex];
                    if (row.Cells[1].Value != null)
                    {
                        excelRow++;
                        document[excelRow, 0].Value = row.Cells[1].Value.ToString();
                        document[excelRow, 1].Value = row.Cells[2].Value.ToString();
                        document[excelRow, 2].Value = row.Cells[3].Value.ToString();
                        document[excelRow, 3].Value = row.Cells[4].Value.ToString();
                    }
                    rowIndex++;
                }
                excelRow++;
                document[excelRow, 1].Value = "TOTAL";
                // The totals are the header texts of g12's columns 3 and 4. They are copied as
                // they are, with no recomputation from the exported rows.
                document[excelRow, 2].Value = this.g12.Columns[3].HeaderText;
                document[excelRow, 3].Value = this.g12.Columns[4].HeaderText;
                columnIndex = 0;
                while (columnIndex <= 3)
                {
                    document[excelRow, columnIndex].Font = headerFont;
                    document[excelRow, columnIndex].ForeColor = ExcelColor.DarkRed;
                    columnIndex++;
                }
                // The wording is "Payable" when g12's column 2 header contains that word, and
                // "Receivable" otherwise. The amount comes from the column 5 header, with "/-"
                // appended after it.
                balanceText = this.g12.Columns[2].HeaderText.Contains("Payable") ? "Payable" : "Receivable";
                balanceText = "Balance " + balanceText + " as on [" + this.dtpDate.Text + "] " + DbModule.gCurrency + " " + this.g12.Columns[5].HeaderText + "/-";
                excelRow++;
                document.WriteCell(excelRow, 1, "");
                excelRow++;
                document[excelRow, 1].Value = balanceText;
                document[excelRow, 1].Font = headerFont;
                document[excelRow, 1].ForeColor = ExcelColor.Blue;
                // Alignment runs from header row 7 through excelRow + 1, one row past the balance
                // line, so the date column is centred and both amount columns are right-aligned.
                rowIndex = 7;
                while (rowIndex < (excelRow + 2))
                {
                    document[rowIndex, 0].Alignment = Alignment.Center;
                    document[rowIndex, 2].Alignment = Alignment.Right;
                    document[rowIndex, 3].Alignment = Alignment.Right;
                    rowIndex++;
                }
                try
                {
                    // FileMode.Create overwrites the previous export each time. If saving or
                    // launching fails, an error text that contains "privilege" gets advice to move
                    // the printing folder away from drive C. Any other error shows its message
                    // together with the folder path.
                    FileStream stream = new FileStream(printingMedia + "payBill.xls", FileMode.Create);
                    document.Save(stream);
                    stream.Close();
                    Process process = new Process { StartInfo = { FileName = printingMedia + "payBill.xls" } };
                    process.Start();
                }
                catch (Exception exception)
                {
                    balanceText = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(exception.ToString().Contains("privilege") ? balanceText : exception.Message.ToString() + " " + printingMedia + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception exception2)
            {
                // The text shown after " Line: " is the exception's Source property.
                string errorMessage = "Error: ";
                errorMessage = errorMessage + exception2.Message;
                errorMessage = errorMessage + " Line: ";
                errorMessage = errorMessage + exception2.Source;
                MessageBox.Show(errorMessage, "Error");
            }
        }

        /// <summary>
        /// Deletes every g6 entry whose type code in cell 7 matches the current mode, keyed by
        /// srcId. It needs a selected party and three separate Yes answers before it deletes
        /// anything. Afterwards it reruns btnSearch6 so the grid and totals reflect the deletion.
        /// </summary>
        private void btnRemoveAll6_Click(object sender, EventArgs e)
        {
            string deleteSql;
            this.mainPgbar.Maximum = 200;
            this.mainPgbar.Visible = true;
            this.mainPgbar.Value = 0x19;
            this.lblParty6.Tag.ToString();
            string prompt = "";
            // tagType defaults to "D" and stays "D" for any Tag containing "adv". Otherwise it is
            // the upper-cased first letter of Tag, so a Tag beginning "cust" gives "C" and one
            // beginning "supp" gives "S".
            string tagType = "D";
            string transType = "S";
            string srcIds = "";
            if (!this.Tag.ToString().Contains("adv"))
            {
                tagType = this.Tag.ToString().Substring(0, 1).ToUpper();
            }
            // Receipt modes (cust, loanin, advin) hold entry type "C"; payment modes hold "S".
            transType = (tagType.Equals("C") || this.Tag.ToString().Contains("loanin") || this.Tag.ToString().Contains("advin")) ? "C" : "S";
            try
            {
                // This collects srcIds from cell 0 of matching rows as a comma-separated list,
                // stopping before the grid's last row.
                for (int i = 0; i < (this.g6.RowCount - 1); i++)
                {
                    DataGridViewRow row = this.g6.Rows[i];
                    if ((row.Cells[7].Value != null) && row.Cells[7].Value.ToString().Equals(transType))
                    {
                        srcIds = srcIds + row.Cells[0].Value.ToString() + ",";
                    }
                }
                // The trailing comma is removed here. If no row matched, Substring is called with
                // length -1 and throws. The empty catch then leaves srcIds empty, and the length
                // check below skips the deletion.
                srcIds = srcIds.Substring(0, srcIds.Length - 1);
            }
            catch (Exception)
            {
            }
            if ((srcIds.Length > 0) && !this.cmbParty6.Text.Equals("-Select One-"))
            {
                prompt = "Delete all Payments made to [" + this.cmbParty6.Text + "] on/after " + this.dtpFromDate6.Text;
                // The three dialogs are joined with &&, so the first No ends the chain and later
                // prompts are never shown.
                if ((MessageBox.Show(prompt, "[Payment Removal in BULK!]", MessageBoxButtons.YesNo) == DialogResult.Yes) && ((MessageBox.Show(prompt + "\nData cannot be Retrieved back, once it is Removed [Continue, Are you Sure?]", "[Payment Removal in BULK!]]", MessageBoxButtons.YesNo) == DialogResult.Yes) && (MessageBox.Show(prompt + "\nData cannot be Retrieved back, once it is Removed [Continue, Are you Absolutely Sure?]", "[Payment Removal in BULK!]]", MessageBoxButtons.YesNo) == DialogResult.Yes)))
                {
                    try
                    {
                        // Each id becomes its own numbered parameter, so "12,15" turns into
                        // "@pSrcId0,@pSrcId1" with values "12" and "15".
                        string[] ids = srcIds.Split(',');
                        string idParams = "";
                        this.cmdT.Parameters.Clear();
                        for (int k = 0; k < ids.Length; k++)
                        {
                            idParams = idParams + ((k > 0) ? "," : "") + "@pSrcId" + k;
                            this.cmdT.Parameters.AddWithValue("@pSrcId" + k, ids[k]);
                        }
                        // The batch deletes nonCashSources and journal rows before their sources
                        // rows. Their subqueries look up srcIds through sources, so deleting
                        // sources first would leave the first two statements matching nothing.
                        // Each statement repeats the tt filter, so only sources of the current
                        // type are affected.
                        deleteSql = "delete from nonCashSources where srcId in (select srcId from sources where tt='" + transType + "' and srcId IN(" + idParams + "));";
                        deleteSql = deleteSql + "delete from journal where srcId in (select srcId from sources where tt='" + transType + "' and srcId IN(" + idParams + "));";
                        deleteSql = deleteSql + "delete from sources where tt='" + transType + "' and srcId IN(" + idParams + ");";
                        this.cmdT.CommandText = deleteSql;
                        this.cmdT.ExecuteNonQuery();
                        // Parameters are cleared on both the success path and the error path, so
                        // the shared cmdT does not carry @pSrcId values into its next command.
                        this.cmdT.Parameters.Clear();
                        this.mainPgbar.Value = 0x7d;
                        MessageBox.Show("OK, Removed..");
                        this.btnSearch6_Click(sender, e);
                    }
                    catch (Exception exception)
                    {
                        this.cmdT.Parameters.Clear();
                        MessageBox.Show("Error: " + exception.Message, "Error");
                        this.btnSearch6_Click(sender, e);
                    }
                }
            }
            // The progress bar is hidden on every path, including after a cancelled prompt or an
            // empty selection.
            this.mainPgbar.Visible = false;
        }

        /// <summary>
        /// Rebuilds g6 as a ledger for the party named in cmbParty6. Row 0 holds the opening
        /// balance as of the from-date, and each journal entry that touches the party's account
        /// follows it. The footer grid g62 gets the debit total, credit total and balance in its
        /// column headers. With "-Select One-" chosen, nothing is loaded, but the combo box is
        /// still locked.
        /// </summary>
        private void btnSearch6_Click(object sender, EventArgs e)
        {
            this.mainPgbar.Maximum = 200;
            this.mainPgbar.Visible = true;
            this.mainPgbar.Value = 0x19;
            string accId = "0";
            string amount = "0";
            SqlDataReader reader = null;
            DataGridViewRow row;
            int rowIndex = 0;
            int lastRow = -1;
            string srcId = "0";
            SqlDataAdapter adapter = new SqlDataAdapter();
            DataSet dataSet = new DataSet();
            DataTable table;
            DataRow dataRow;
            decimal openingBalance = 0M;
            decimal totalDebit = 0M;
            decimal totalCredit = 0M;
            decimal balance = 0M;
            string entryText = "";
            string particulars = "";
            string debitAccId = "0";
            string creditAccId = "0";
            CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;
            TextInfo textInfo = currentCulture.TextInfo;
            new SqlDataAdapter();
            new DataSet();
            try
            {
                if (!this.cmbParty6.Text.Equals("-Select One-"))
                {
                    // The first matching customer row supplies accId, which is stored in
                    // lblParty6.Tag, and custNo, which is stored in cmbParty6.Tag. If no row comes
                    // back, accId stays "0".
                    this.cmdR.CommandText = "select_customer_details_on_customer";
                    this.cmdR.Parameters.Clear();
                    this.cmdR.Parameters.Add("@pCustomer", SqlDbType.VarChar).Value = this.cmbParty6.Text;
                    reader = this.cmdR.ExecuteReader();
                    this.mainPgbar.Value = 0x4b;
                    if (reader.Read())
                    {
                        accId = reader["accId"].ToString();
                        this.cmbParty6.Tag = reader["custNo"].ToString();
                        this.lblParty6.Tag = accId;
                    }
                    reader.Close();
                    try
                    {
                        // A positive opening balance is shown as "To Op Balance.." in the debit
                        // column and seeds totalDebit. A zero or negative balance is shown as "By"
                        // in the credit column with its absolute value. For example, -1500 becomes
                        // a credit of 1500 and sets totalCredit to 1500.
                        openingBalance = DbModule.getOpeningBalance(int.Parse(accId), this.dtpFromDate6.Value.ToLongDateString(), 1, 0);
                        this.mainPgbar.Value = 100;
                        // Two rows give row 0 for the opening balance plus the grid's trailing
                        // row.
                        this.g6.RowCount = 2;
                        row = this.g6.Rows[rowIndex];
                        row.Cells[0].Value = 0;
                        entryText = (openingBalance > 0M) ? "To" : "By";
                        row.Cells[2].Value = entryText + " Op Balance..";
                        row.Cells[1].Value = CModule.ddmmyy(this.dtpFromDate6.Value.ToShortDateString());
                        if (openingBalance > 0M)
                        {
                            row.Cells[3].Value = string.Format(this.fmtStr, Math.Abs(openingBalance));
                            row.Cells[4].Value = "0.00";
                            totalDebit = openingBalance;
                        }
                        else
                        {
                            row.Cells[3].Value = "0.00";
                            totalCredit = Math.Abs(openingBalance);
                            row.Cells[4].Value = string.Format(this.fmtStr, Math.Abs(openingBalance));
                        }
                        this.cmdR.CommandText = "select_journalEntries_on_accId_fromdate";
                        this.cmdR.Parameters.Clear();
                        this.cmdR.Parameters.Add("@pAccId", SqlDbType.SmallInt).Value = accId;
                        this.cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = this.dtpFromDate6.Value.ToLongDateString();
                        // @pAccount is 0 when estimateAlso is "1", and 1 otherwise.
                        this.cmdR.Parameters.Add("@pAccount", SqlDbType.TinyInt).Value = this.estimateAlso.Equals("1") ? "0" : "1";
                        adapter.SelectCommand = this.cmdR;
                        // The same command fills both the local dataSet, which is used below, and
                        // the form's dsh dataset.
                        adapter.Fill(dataSet);
                        adapter.Fill(this.dsh);
                        table = dataSet.Tables[0];
                        this.mainPgbar.Value = 0x19;
                        // The grid is first sized for every returned entry. It is shrunk once the
                        // entries that are not for this party have been filtered out.
                        this.g6.RowCount = table.Rows.Count + 2;
                        // Maximum is set to RowCount + 100 so that the value 50 + i set in the
                        // loop stays in range. For 10 entries, RowCount is 12, Maximum is 112 and
                        // the values reach at most 59.
                        this.mainPgbar.Maximum = this.g6.RowCount + 100;
                        for (int i = 0; i < table.Rows.Count; i++)
                        {
                            dataRow = table.Rows[i];
                            debitAccId = dataRow["debitAccId"].ToString();
                            creditAccId = dataRow["creditAccId"].ToString();
                            // When viewContractAmt is "0", entries credited to mainIncAccId have
                            // both account ids blanked. They then fail the match below and are
                            // left out.
                            if (this.viewContractAmt.Equals("0") && creditAccId.Equals(this.mainIncAccId))
                            {
                                debitAccId = "0";
                                creditAccId = "0";
                            }
                            // lastRow counts the entries kept. Each kept entry is written to row
                            // lastRow + 1 because row 0 already holds the opening balance.
                            if (accId.Equals(debitAccId) || accId.Equals(creditAccId))
                            {
                                lastRow++;
                                row = this.g6.Rows[lastRow + 1];
                                this.mainPgbar.Value = 50 + i;
                                particulars = "";
                                srcId = dataRow["srcId"].ToString();
                                row.Cells[1].Value = dataRow["date"].ToString();
                                entryText = dataRow["entryNo"].ToString();
                                amount = dataRow["amount"].ToString();
                                // A second entry number is appended unless it is "NA" or equals
                                // the party name. The party name in title case is then removed
                                // from the combined text.
                                if (!dataRow["entryNo2"].ToString().Equals("NA") && !dataRow["entryNo2"].ToString().Equals(this.cmbParty6.Text))
                                {
                                    entryText = entryText + "," + dataRow["entryNo2"].ToString();
                                }
                                entryText = entryText.Replace(textInfo.ToTitleCase(this.cmbParty6.Text.ToLower()), "");
                                row.Cells[3].Value = "0.00";
                                row.Cells[4].Value = "0.00";
                                row.Cells[0].Value = srcId;
                                row.Cells[7].Value = dataRow["tt"].ToString();
                                // When the party is debited, the line reads "To <credit account>"
                                // with the amount in column 3. Otherwise it reads "By <debit
                                // account>" with the amount in column 4. Each amount is also added
                                // to its running total.
                                if (debitAccId.Equals(accId))
                                {
                                    particulars = "To " + dataRow["caccount"].ToString();
                                    row.Cells[3].Value = string.Format(this.fmtStr, decimal.Parse(amount));
                                    totalDebit += decimal.Parse(amount);
                                }
                                else
                                {
                                    particulars = "By " + dataRow["daccount"].ToString();
                                    row.Cells[4].Value = string.Format(this.fmtStr, decimal.Parse(amount));
                                    totalCredit += decimal.Parse(amount);
                                }
                                row.Cells[2].Value = textInfo.ToTitleCase(particulars.ToLower()) + " [" + entryText + "]";
                            }
                        }
                        // A negative balance is labelled Payable, and zero or positive is labelled
                        // Receivable. For example, debits of 1000 and credits of 2500 give -1500,
                        // shown as "Balance Payable" with 1,500.00.
                        balance = totalDebit - totalCredit;
                        // Three kept entries give lastRow 2 and RowCount 5: the opening row, three
                        // entries and the trailing row.
                        this.g6.RowCount = lastRow + 3;
                        this.g62.Columns[2].HeaderText = "Balance " + ((balance < 0M) ? "Payable" : "Receivable");
                        this.g62.Columns[3].HeaderText = totalDebit.ToString("#,##0.00");
                        this.g62.Columns[4].HeaderText = totalCredit.ToString("#,##0.00");
                        this.g62.Columns[5].HeaderText = Math.Abs(balance).ToString("#,##0.00");
                    }
                    catch (Exception exception)
                    {
                        // On failure the grid and the three total headers are cleared, but the
                        // column 2 caption is left as it was.
                        this.g6.Rows.Clear();
                        this.g62.Columns[3].HeaderText = "";
                        this.g62.Columns[4].HeaderText = "";
                        this.g62.Columns[5].HeaderText = "";
                        MessageBox.Show("Error: " + exception.Message, "Error");
                    }
                }
                this.mainPgbar.Visible = false;
                // The party stays locked until Clear is pressed. Bulk removal is enabled only when
                // the grid has more than one row.
                this.cmbParty6.Enabled = false;
                this.btnRemoveAll6.Enabled = this.g6.RowCount > 1;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Unlocks the party choice and disables bulk removal. The grid contents are left in place.
        /// </summary>
        private void btnClear6_Click(object sender, EventArgs e)
        {
            this.cmbParty6.Enabled = true;
            this.btnRemoveAll6.Enabled = false;
        }

        /// <summary>
        /// Opens the account options dialog modally with the tag "NA;". Any error from the dialog
        /// is ignored.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                new AccountOptions { Tag = "NA;" }.ShowDialog();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Fills g7 with one of two dues reports and puts the column totals into the header texts
        /// of the footer grid g72. With chkTotalPayable7 cleared, it lists unpaid purchase invoices
        /// falling due within a window. With it checked, it lists each supplier's net payable for
        /// the financial year. Any error is swallowed, and the progress bar is then hidden.
        /// </summary>
        private void btnSearch7_Click(object sender, EventArgs e)
        {
            string toDate;
            string fromDate;
            decimal totalBalance;
            decimal totalPayable;
            string previousAccId;
            string query;
            SqlDataAdapter adapter;
            DataSet dataSet;
            DataGridViewRow row;
            int index;
            string decimals;
            string creditDays;
            int columnIndex;
            float gridWidth;
            int colIndex;
            this.mainPgbar.Maximum = 200;
            this.mainPgbar.Visible = true;
            this.mainPgbar.Value = 0x19;
            // Dates are built as year-month-day strings without zero padding, so the fifth day of
            // the third month gives "-3-5" at the end.
            toDate = this.dtpDate7.Value.Year + "-" + this.dtpDate7.Value.Month + "-" + this.dtpDate7.Value.Day;
            fromDate = CModule.beginFinYear.Year + "-" + CModule.beginFinYear.Month + "-" + CModule.beginFinYear.Day;
            totalBalance = 0M;
            totalPayable = 0M;
            previousAccId = "";
            query = "";
            adapter = new SqlDataAdapter();
            dataSet = new DataSet();
            row = null;
            index = 0;
            this.Tag.ToString().ToLower().Contains("cust");
            // Two decimals are used only when fmtStr is exactly "{0:0.00}", and three otherwise.
            // The query's @pDc value picks DECIMAL(12,2) or DECIMAL(12,3) to match.
            decimals = this.fmtStr.Equals("{0:0.00}") ? "2" : "3";
            // A blank box means a window of zero days. Text that is not a number makes int.Parse
            // throw, and the swallowed error leaves the grid unchanged.
            creditDays = this.txtCreditDays7.Text.Equals("") ? "0" : this.txtCreditDays7.Text;
            try
            {
                this.cmdT.Parameters.Clear();
                if (!this.chkTotalPayable7.Checked)
                {
                    // An invoice is listed when it still has a positive unpaid balance and its due
                    // date, purchasedate plus creditDays, falls from toDate to toDate +
                    // @pCreditDays inclusive. With a value of 7, that is due dates from toDate
                    // through seven days later. Total Payable is the supplier's journal credits
                    // minus debits from the start of the financial year to toDate, and it repeats
                    // on each invoice of that supplier.
                    query = "declare @pDc tinyint;set @pDc=" + decimals + ";select 0 'S#',pm.accId,pm.entryNo +' '+convert(varchar,pm.purchasedate,103) 'Inv & Date',creditDays 'C/Days', convert(varchar, dateadd(day,creditDays,pm.purchasedate),103) 'Due Date',c.customer 'Supplier & Co',  case when @pDc=2 then convert(varchar,CAST(pm.amount-pm.discount+pm.expenses AS DECIMAL(12,2))) else convert(varchar,CAST(pm.amount-pm.discount+pm.expenses AS DECIMAL(12,3))) end 'Total', case when @pDc=2 then convert(varchar,CAST(pm.Paid AS DECIMAL(12,2))) else convert(varchar,CAST(pm.Paid AS DECIMAL(12,3))) end 'Paid', case when @pDc=2 then convert(varchar,CAST((pm.amount-pm.discount+pm.expenses)-pm.Paid AS DECIMAL(12,2))) else convert(varchar,CAST((pm.amount-pm.discount+pm.expenses)-pm.Paid AS DECIMAL(12,3))) end 'Balance', case when @pDc=2 then convert(varchar,CAST(case when j2.creditAmt is null then 0 else j2.creditAmt end-case when j.debitAmt is null then 0 else j.debitAmt end AS DECIMAL(12,2)))  else convert(varchar,CAST(case when j2.creditAmt is null then 0 else j2.creditAmt end-case when j.debitAmt is null then 0 else j.debitAmt end AS DECIMAL(12,3))) end 'Total Payable' from purchasemaster pm join customers c on pm.accId=c.accId left join (select debitaccId, sum(amount) 'debitAmt' from journal j join sources s on j.srcId=s.srcId  where fdate between '" + fromDate + "' and '" + toDate + "' group by debitaccId)j on pm.accId=j.debitaccId left join (select creditaccId, sum(amount) 'creditAmt' from journal j join sources s on j.srcId=s.srcId  where fdate between '" + fromDate + "' and '" + toDate + "' group by creditaccId)j2 on pm.accId=j2.creditaccId where dateadd(day,creditDays,pm.purchasedate)>='" + toDate + "' and      dateadd(day,creditDays,pm.purchasedate)<=dateadd(day,@pCreditDays,'" + toDate + "') and (pm.amount-pm.discount+pm.expenses)-pm.Paid>0 order by ";
                    // The report is sorted by due date when the credit-days option is chosen, and
                    // by supplier name otherwise.
                    query = query + (this.optCreditDays7.Checked ? "dateadd(day,creditDays,pm.purchasedate)" : "c.customer");
                    this.cmdT.Parameters.Add("@pCreditDays", SqlDbType.Int).Value = int.Parse(creditDays);
                }
                else
                {
                    // One row is returned per customer whose credits minus debits for the period
                    // are above zero, so suppliers with nothing owed are left out.
                    query = "declare @pDc tinyint;set @pDc=" + decimals + ";select 0 'S#',c.accId,c.customer 'Supplier & Co',Phone,Mobile, case when @pDc=2 then convert(varchar,CAST(case when j2.creditAmt is null then 0 else j2.creditAmt end-case when j.debitAmt is null then 0 else j.debitAmt end AS DECIMAL(12,2)))  else convert(varchar,CAST(case when j2.creditAmt is null then 0 else j2.creditAmt end-case when j.debitAmt is null then 0 else j.debitAmt end AS DECIMAL(12,3))) end 'Total Payable' from customers c  left join (select debitaccId, sum(amount) 'debitAmt' from journal j join sources s on j.srcId=s.srcId  where fdate between '" + fromDate + "' and '" + toDate + "' group by debitaccId)j on c.accId=j.debitaccId left join (select creditaccId, sum(amount) 'creditAmt' from journal j join sources s on j.srcId=s.srcId  where fdate between '" + fromDate + "' and '" + toDate + "' group by creditaccId)j2 on c.accId=j2.creditaccId where (case when j2.creditAmt is null then 0 else j2.creditAmt end-case when j.debitAmt is null then 0 else j.debitAmt end)>0 order by c.customer";
                }
                this.cmdT.CommandText = query;
                adapter.SelectCommand = this.cmdT;
                adapter.Fill(dataSet);
                this.cmdT.Parameters.Clear();
                this.g7.DataSource = dataSet.Tables[0];
                dataSet.Dispose();
                adapter.Dispose();
                this.mainPgbar.Value = 0x7d;
                index = 0;
                // Rows are numbered from 1 in the serial column, and the grid's trailing row is
                // skipped.
                while (index < (this.g7.RowCount - 1))
                {
                    row = this.g7.Rows[index];
                    row.Cells[this.sL7].Value = (index + 1).ToString();
                    if (!this.chkTotalPayable7.Checked)
                    {
                        totalBalance += decimal.Parse(row.Cells[this.ba7].Value.ToString());
                        // When a row has the same account as the row above, its two payable cells
                        // are blanked so the supplier's payable is shown once per run of rows.
                        // Only adjacent rows are detected, and totalPayable is summed only when
                        // rows are grouped by supplier. In due-date order it stays 0.
                        if (previousAccId.Equals(row.Cells[this.ach7].Value.ToString()))
                        {
                            row.Cells[this.py7].Value = "";
                            row.Cells[this.tp7].Value = "";
                        }
                        else if (this.optSupplier7.Checked)
                        {
                            totalPayable += decimal.Parse(row.Cells[this.tp7].Value.ToString());
                        }
                    }
                    else
                    {
                        // In totals mode the columns are S#, accId, supplier, Phone, Mobile and
                        // Total Payable, so index 5 holds the amount.
                        totalPayable += decimal.Parse(row.Cells[5].Value.ToString());
                    }
                    previousAccId = row.Cells[this.ach7].Value.ToString();
                    index++;
                }
                this.g7.Columns[this.sL7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                if (!this.chkTotalPayable7.Checked)
                {
                    columnIndex = this.tt7;
                    while (columnIndex < this.g7.ColumnCount)
                    {
                        this.g7.Columns[columnIndex].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        columnIndex++;
                    }
                }
                else
                {
                    this.g7.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                // Widths are percentages of the grid width. The invoice layout adds up to 97
                // percent and the totals layout to 94 percent, and the accId column is hidden in
                // both.
                gridWidth = this.g7.Width;
                this.g7.Columns[this.ach7].Visible = false;
                this.g7.Columns[this.sL7].Width = Convert.ToInt16((gridWidth * 4f) / 100f);
                if (!this.chkTotalPayable7.Checked)
                {
                    this.g7.Columns[this.en7].Width = Convert.ToInt16((gridWidth * 16f) / 100f);
                    this.g7.Columns[this.cd7].Width = Convert.ToInt16((gridWidth * 5f) / 100f);
                    this.g7.Columns[this.dd7].Width = Convert.ToInt16((gridWidth * 9f) / 100f);
                    this.g7.Columns[this.tt7].Width = Convert.ToInt16((gridWidth * 10f) / 100f);
                    this.g7.Columns[this.pd7].Width = Convert.ToInt16((gridWidth * 10f) / 100f);
                    this.g7.Columns[this.ba7].Width = Convert.ToInt16((gridWidth * 10f) / 100f);
                    this.g7.Columns[this.py7].Width = Convert.ToInt16((gridWidth * 21f) / 100f);
                    this.g7.Columns[this.tp7].Width = Convert.ToInt16((gridWidth * 12f) / 100f);
                }
                else
                {
                    this.g7.Columns[2].Width = Convert.ToInt16((gridWidth * 45f) / 100f);
                    this.g7.Columns[3].Width = Convert.ToInt16((gridWidth * 15f) / 100f);
                    this.g7.Columns[4].Width = Convert.ToInt16((gridWidth * 15f) / 100f);
                    this.g7.Columns[5].Width = Convert.ToInt16((gridWidth * 15f) / 100f);
                }
                // g72 mirrors g7's column count and widths so that its header totals sit under the
                // matching g7 columns.
                this.g72.ColumnCount = this.g7.ColumnCount;
                this.g72.Columns[this.en7].HeaderText = "TOTAL";
                this.g72.Columns[this.ach7].Visible = false;
                if (!this.chkTotalPayable7.Checked)
                {
                    this.g72.Columns[this.ba7].HeaderText = totalBalance.ToString("#,##0.00");
                    this.g72.Columns[this.tp7].HeaderText = totalPayable.ToString("#,##0.00");
                }
                else
                {
                    this.g72.Columns[5].HeaderText = totalPayable.ToString("#,##0.00");
                }
                for (colIndex = 0; colIndex < this.g7.ColumnCount; colIndex++)
                {
                    this.g72.Columns[colIndex].Width = this.g7.Columns[colIndex].Width;
                }
            }
            catch (Exception)
            {
            }
            this.mainPgbar.Visible = false;
        }

        /// <summary>
        /// Keeps dtpFromDate, dtpDate and dtpFromDate6 within the financial year. That range runs
        /// from beginFinYear to one day before the same date a year later. A value earlier than the
        /// range is reset to its start, and a value later than the range is reset to its last day.
        /// </summary>
        private void dtpFromDate_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (sender == this.dtpFromDate)
                {
                    if (CModule.beginFinYear.CompareTo(this.dtpFromDate.Value) > 0)
                    {
                        this.dtpFromDate.Text = CModule.beginFinYear.ToShortDateString();
                    }
                    else if (CModule.beginFinYear.AddYears(1).AddDays(-1.0).CompareTo(this.dtpFromDate.Value) < 0)
                    {
                        this.dtpFromDate.Text = CModule.beginFinYear.AddYears(1).AddDays(-1.0).ToShortDateString();
                    }
                }
                else if (sender == this.dtpDate)
                {
                    if (CModule.beginFinYear.CompareTo(this.dtpDate.Value) > 0)
                    {
                        this.dtpDate.Text = CModule.beginFinYear.ToShortDateString();
                    }
                    else if (CModule.beginFinYear.AddYears(1).AddDays(-1.0).CompareTo(this.dtpDate.Value) < 0)
                    {
                        this.dtpDate.Text = CModule.beginFinYear.AddYears(1).AddDays(-1.0).ToShortDateString();
                    }
                }
                else if (sender == this.dtpFromDate6)
                {
                    if (CModule.beginFinYear.CompareTo(this.dtpFromDate6.Value) > 0)
                    {
                        this.dtpFromDate6.Text = CModule.beginFinYear.ToShortDateString();
                    }
                    else if (CModule.beginFinYear.AddYears(1).AddDays(-1.0).CompareTo(this.dtpFromDate6.Value) < 0)
                    {
                        this.dtpFromDate6.Text = CModule.beginFinYear.AddYears(1).AddDays(-1.0).ToShortDateString();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

    }
}
