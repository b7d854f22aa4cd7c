/*
 * Handles three events of the purchases form: keeping the return date inside the current financial
 * year, deleting the selected item row from the entry grid, and deleting a saved purchase return.
 * Deleting a row clears the item entry boxes, renumbers the grid and refreshes its totals through
 * findTotals. Deleting a return runs two stored procedures on the shared DbModule connection
 * inside one transaction. Stock is reversed before the return record is removed, and progress is
 * shown on mainPgbar.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Drawing.Printing;

namespace School
{
    public partial class Purchases : Form
    {
        private void dtpReturnDate_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (sender == dtpReturnDate)
                {
                    // The allowed range runs from beginFinYear to one day before the same date a
                    // year later. For a year that starts on the 1st of a month, it ends on the
                    // last day of the previous month a year later. A date outside the range is
                    // moved to the nearer bound. Setting Text raises this handler again, but the
                    // value is then in range, so nothing more changes.
                    if (CModule.beginFinYear.CompareTo(dtpReturnDate.Value) > 0)
                    {
                        dtpReturnDate.Text = CModule.beginFinYear.ToShortDateString();
                    }
                    else if ((CModule.beginFinYear.AddYears(1).AddDays(-1)).CompareTo(dtpReturnDate.Value) < 0)
                    {
                        dtpReturnDate.Text = CModule.beginFinYear.AddYears(1).AddDays(-1).ToShortDateString();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void cmdPlus_Click(object sender, EventArgs e)
        {
            try
            {
                txtIc.Text = "";
                //Remove current Grid Row
                g1.Rows.Remove(g1.CurrentRow);
                txtCy.Text = "";
                txtIc.Text = "";
                txtIt.Text = "";
                txtBh.Text = "";
                txtFr.Text = "0";
                txtQy.Text = "";
                txtRt.Text = "0.00";
                txtDc.Text = "0.00";
                txtTx.Text = "0.00";
                txtAm.Text = "0.00";
                txtEy.Text = "00/00";
                //grid's Total Row is Count- 1
                //Update serial numbers
                for (int i = 0; i < g1.RowCount - 1; i++)
                {
                    g1.Rows[i].Cells[sl].Value = (i + 1).ToString();
                }
                //Verify Serial numbers  
                for (int i = 0; i < g1.RowCount - 1; i++)
                {
                    if (g1.Rows[i].Cells[ic].Value.ToString().Equals(""))
                        g1.Rows[i].Cells[sl].Value = "";
                }
                //update Total Row
                findTotals(true, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        private void btnRetRemove_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            // Tag holds the saved return's source id. When it is "0", nothing is deleted, even
            // after both confirmations have been answered Yes.
            string por = txtRetEntryNo.Tag.ToString();
            if (!txtRetEntryNo.Text.Equals("") &&
                 MessageBox.Show("Delete Purchase Return Details?", txtRetEntryNo.Text,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                    == DialogResult.Yes && MessageBox.Show("Are you sure?", txtRetEntryNo.Text,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                    == DialogResult.Yes && !por.Equals("0"))
            {
                SqlTransaction sq = DbModule.con.BeginTransaction();
                cmdW.Transaction = sq;
                try
                {
                    // Both procedures run under transaction sq, so if either one fails, the stock
                    // change and the master removal are rolled back together.
                    cmdW.CommandText = "update_stock_on_purReturn_remove";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = por;
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                    cmdW.ExecuteNonQuery();
                    mainPgbar.Value = 80;

                    cmdW.CommandText = "remove_purReturnMaster_on_srcId";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = por;
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                    cmdW.ExecuteNonQuery();

                    sq.Commit();
                    MessageBox.Show("Purchase Return No:" + txtRetEntryNo.Text.Trim() + " Deleted");
                    clearControls(false, true);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString());
                    sq.Rollback();
                }
            }

            // The bar is hidden in every case: after a delete, after a failure, or when the delete
            // is declined.
            mainPgbar.Visible = false;
        }
    }
}
