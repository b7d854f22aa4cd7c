/*
 * Removes a saved sales bill and handles closing the sales form. The remove handler looks up the
 * bill by its entry number through the read command. It then runs every write in one transaction
 * begun on DbModule.con: it restores stock for bills whose cancel flag is "0", clears linked
 * demand collection when the form's Tag contains "hosIntSales", and deletes the sales details. Any
 * failure rolls all of these back. The close handler restores the parent window's status text and
 * caption, then closes, each step guarded so an error in one does not block the other.
 */
namespace School
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class RetailSales : Form
    {
        private void btnRemove_Click(object sender, EventArgs e)
        {
            // The bar runs to 200: it sits at 0x19 (25) during the lookup and moves to 100 once
            // the bill is found.
            this.mainPgbar.Maximum = 200;
            this.mainPgbar.Visible = true;
            this.mainPgbar.Value = 0x19;
            // srcId stays 0 when the lookup finds no row. In that case nothing is deleted and the
            // user is told the bill was not found.
            int srcId = 0;
            SqlDataReader reader = null;
            // Fixed type code sent as @pFtype when the sales details are deleted.
            string ftype = "S";
            // Only "0" restores stock and removes demand collection; any other value read from the
            // bill skips straight to deleting the details.
            string cancel = "0";
            // Only exactly empty text is rejected here. Otherwise both confirmation dialogs must
            // be answered Yes before anything is read or written.
            if (this.txtEntryNo.Text.Equals(""))
            {
                MessageBox.Show("Bill#/Invoice# Missing..", "Check * Compulsory Entries!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if ((MessageBox.Show("Delete Sales Details?", "Bill#: " + this.txtEntryNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) && (MessageBox.Show("When Bill Removed, Bill Details fully removed from Sales Register & Cash Book, so Bill# is Free and Reusable, and Stock Increases & Cash Balance Decreases.   Are you sure to Remove?", "Bill#: " + this.txtEntryNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
            {
                // A lookup error is shown and stops the removal.
                try
                {
                    this.cmdR.CommandText = "select_salesMasterDetails_on_entryNo";
                    this.cmdR.Parameters.Clear();
                    this.cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = this.txtEntryNo.Text.Trim();
                    // Only the first returned row is used; the reader is closed in the finally
                    // block before any write command runs.
                    reader = this.cmdR.ExecuteReader();
                    if (reader.Read())
                    {
                        // A missing or non-numeric srcId makes int.Parse throw, which the catch
                        // below reports as a lookup error.
                        srcId = int.Parse(reader["srcId"].ToString());
                        cancel = reader["cancel"].ToString();
                    }
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message.ToString());
                    this.mainPgbar.Visible = false;
                    return;
                }
                finally
                {
                    if (reader != null)
                    {
                        reader.Close();
                    }
                }
                if (srcId <= 0)
                {
                    MessageBox.Show("Bill#/Invoice# Not Found..", "Bill#: " + this.txtEntryNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.mainPgbar.Visible = false;
                    return;
                }
                this.mainPgbar.Value = 100;
                // Stock restore, demand deletion and detail deletion all run on cmdW inside this
                // one transaction, so they succeed or fail together.
                SqlTransaction sqlTrans = DbModule.con.BeginTransaction();
                this.cmdW.Transaction = sqlTrans;
                try
                {
                    if (srcId > 0)
                    {
                        if (cancel.Equals("0"))
                        {
                            this.cmdW.CommandText = "update_stock_on_sales_remove";
                            this.cmdW.Parameters.Clear();
                            this.cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                            this.cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                            this.cmdW.ExecuteNonQuery();
                            if (this.Tag.ToString().Contains("hosIntSales"))
                            {
                                this.cmdW.CommandText = "delete_demand_collection_on_sales_remove";
                                this.cmdW.Parameters.Clear();
                                this.cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                                this.cmdW.Parameters.Add("@pTypeId", SqlDbType.Char).Value = 8;
                                this.cmdW.ExecuteNonQuery();
                                this.mainPgbar.Value = 100;
                            }
                        }
                        this.cmdW.CommandText = "delete_sales_details_on_SrcId";
                        this.cmdW.Parameters.Clear();
                        this.cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                        this.cmdW.Parameters.Add("@pFtype", SqlDbType.Char).Value = ftype;
                        this.cmdW.ExecuteNonQuery();
                    }
                    // Committed only after every write succeeds. The Remove and Cancel buttons are
                    // then disabled and the entry controls cleared, so the deleted bill cannot be
                    // acted on again.
                    sqlTrans.Commit();
                    MessageBox.Show("Sale Bill#: " + this.txtEntryNo.Text.Trim() + " Deleted");
                    this.btnRemove.Enabled = false;
                    this.btnCancel.Enabled = false;
                    this.clearControls(true, true, true, false, false);
                }
                catch (Exception exception2)
                {
                    Exception ex = exception2;
                    MessageBox.Show(ex.Message.ToString());
                    // Undoes every write made so far. The controls keep the bill's values so the
                    // user can retry.
                    sqlTrans.Rollback();
                }
                // Hidden whether the transaction committed or rolled back.
                this.mainPgbar.Visible = false;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                // The flag is reset before the parent's status bar item 4 and caption are
                // restored.
                this.formLoaded = false;
                ((MainForm)this.ParentForm).statusStrip.Items[4].Text = CModule.softwareBy;
                ((MainForm)this.ParentForm).statusStrip.Items[4].ForeColor = Color.Black;
                ((MainForm)this.ParentForm).Text = DbModule.mainCaption;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            // Kept in a separate try so the form still closes when the parent-window update above
            // fails, for example when ParentForm is not a MainForm.
            try
            {
                this.Close();
            }
            catch (Exception exception)
            {
                Exception ex = exception;
                MessageBox.Show(ex.Message.ToString());
            }
        }
    }
}
