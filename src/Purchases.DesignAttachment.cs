/*
 * Event handlers for the purchase form. The purchase date is kept inside the financial year that
 * starts at CModule.beginFinYear. A PDF can be picked and opened, then stored or cleared against
 * the purchase's srcId in one transaction, and later read back and opened again. Other handlers
 * toggle help labels, open an item search filtered by a code prefix, and save column offsets.
 * txtDesignFile carries the file path from picking to submitting and showing, and txtEntryNo
 * identifies the purchase that each database call looks up.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Data.SqlClient;

namespace School
{
    public partial class Purchases : Form
    {
        /// <summary>
        /// Clamps the picked date into a one-year window. If the year begins on day D, any date
        /// before D becomes D, and any date after D plus one year minus one day becomes that last
        /// day.
        /// </summary>
        private void dtpDate_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The handler can be wired to several pickers, but only dtpPurDate is clamped.
                if (sender == this.dtpPurDate)
                {
                    if (CModule.beginFinYear.CompareTo(this.dtpPurDate.Value) > 0)
                    {
                        this.dtpPurDate.Text = CModule.beginFinYear.ToShortDateString();
                    }
                    else
                    {
                        // dt2 is the last day of the financial year, one day before the next year
                        // begins.
                        DateTime dt1 = CModule.beginFinYear.AddYears(1);
                        DateTime dt2 = dt1.AddDays(-1);
                        if (dt2.CompareTo(this.dtpPurDate.Value) < 0)
                        {
                            // Setting Text moves the picker's value and raises this event again,
                            // but the new value is in range, so nothing further changes.
                            this.dtpPurDate.Text = CModule.beginFinYear.AddYears(1).AddDays(-1).ToShortDateString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void lblEntryNo_MouseHover(object sender, EventArgs e)
        {
            this.lblInvoiceHelp.Visible = true;
        }
        private void lblInvoiceHelp_Click(object sender, EventArgs e)
        {
            this.lblInvoiceHelp.Visible = false;
        }
        private void cmbSupplier_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking every key press as handled stops typed input, so a supplier can only be
            // chosen from the list.
            e.Handled = true;
        }

        private void btnDesign_Click(object sender, EventArgs e)
        {
            try
            {
                this.opnDesignFile2.Filter = "[PDF]|*.pdf";
                DialogResult opnDiag = this.opnDesignFile2.ShowDialog();
                if (opnDiag == DialogResult.OK)
                {
                    // The path stays in txtDesignFile. Submitting reads the file from here, and
                    // showing writes the stored bytes back to this same path.
                    this.txtDesignFile.Text = this.opnDesignFile2.FileName;

                    // Launches the chosen file so the user can check it before submitting.
                    System.Diagnostics.Process proc = new System.Diagnostics.Process();
                    System.Diagnostics.ProcessStartInfo procStartInfo = new System.Diagnostics.ProcessStartInfo(this.txtDesignFile.Text);
                    proc.StartInfo = procStartInfo;
                    proc.Start();
                    // Only the tab caption changes here; nothing is stored until
                    // btnDesignSubmit_Click runs.
                    this.tabPage3.Text = "Material List: Attached";
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Fetches the stored bytes for this purchase, writes them to the path in txtDesignFile and
        /// opens that file.
        /// </summary>
        private void btnSowDesign_Click(object sender, EventArgs e)
        {
            SqlDataReader dr6 = null;
            int srcId = 0;
            // srcId is looked up by entry number, with single quotes doubled so the text stays
            // inside the SQL literal. int.Parse expects a numeric result.
            srcId = int.Parse(DbModule.getSingleFieldT("purchaseMaster", "srcId", "entryNo='" + txtEntryNo.Text.Trim().Replace("'", "''") + "'"));
            if (srcId > 0)
            {
                // This runs only when the path text contains ".pdf" or ".jpg" anywhere.
                if (this.txtDesignFile.Text.Contains(".pdf") || this.txtDesignFile.Text.Contains(".jpg"))
                {
                    try
                    {
                        cmdR.CommandText = "get_purchaseFileDetails_on_srcId_locationId";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                        cmdR.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                        // The "P" flag and srcId are the same values that btnDesignSubmit_Click
                        // writes, so this reads back that row.
                        cmdR.Parameters.Add("@pPr", SqlDbType.Char).Value = "P";
                        dr6 = cmdR.ExecuteReader();
                        if (dr6.Read())
                        {
                            MemoryStream path = new MemoryStream((byte[])dr6["imagefile"]);
                            Byte[] bytes = (Byte[])dr6["imagefile"];

                            // FileMode.Create replaces any existing file at the path with the
                            // stored bytes.
                            FileStream stream = new FileStream(this.txtDesignFile.Text, FileMode.Create, FileAccess.ReadWrite);
                            BinaryWriter writer = new BinaryWriter(stream);
                            writer.Write(bytes);
                            writer.Close();

                            System.Diagnostics.Process proc = new System.Diagnostics.Process();
                            System.Diagnostics.ProcessStartInfo procStartInfo = new System.Diagnostics.ProcessStartInfo(this.txtDesignFile.Text);
                            proc.StartInfo = procStartInfo;
                            proc.Start();
                        }
                        dr6.Close();
                    }
                    catch (Exception ex)
                    {

                    }
                    finally
                    {
                        // Closes the reader if an exception came before the normal close, so a
                        // later use of cmdR does not meet an open reader.
                        if (dr6 != null && !dr6.IsClosed)
                        {
                            dr6.Close();
                        }
                    }
                }
            }
        }

        private void cmdSearch2_Click(object sender, EventArgs e)
        {

        }
        private void tabPage2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Stores the file named in txtDesignFile against the purchase's srcId. If the text has no
        /// path separator, it clears the attachment instead.
        /// </summary>
        private void btnDesignSubmit_Click(object sender, EventArgs e)
        {
            // The progress bar runs on a 0–200 scale, so 25 shows an eighth and 100 shows half
            // after commit.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            string[] Ayar2 = null;
            // "NA" marks that no file path was given. In that case a 99-byte zero buffer and the
            // "Material List" caption are stored, which acts as a detach.
            string fileName2 = "NA";
            string srcId = "0";
            string vtag = "Material List";
            try
            {
                srcId = DbModule.getSingleFieldT("purchaseMaster", "srcId", "entryNo='" + this.txtEntryNo.Text.Trim().Replace("'", "''") + "'");
            }
            catch (Exception ex)
            {

            }
            // srcId stays "0" both when the lookup throws and when it returns "0". Either way
            // nothing is written.
            if (srcId.Equals("0"))
            {
                MessageBox.Show("No Transaction Selected to Attach/Detach Material List..");
                return;
            }
            // cmdW is enlisted in a transaction on the shared connection, so the write is either
            // committed or rolled back in the catch.
            SqlTransaction trans6 = DbModule.con.BeginTransaction();
            cmdW.Transaction = trans6;
            try
            {
                if (txtDesignFile.Text.Contains("\\") || txtDesignFile.Text.Contains("/"))
                {
                    Ayar2 = this.txtDesignFile.Text.Split('\\', '/');
                    // The last path segment becomes the stored file name. For example,
                    // C:\docs\list.pdf and /home/docs/list.pdf give list.pdf.
                    fileName2 = Ayar2[Ayar2.Length - 1];
                }
                byte[] buffer2 = new byte[99];
                if (!fileName2.Equals("NA"))
                {
                    FileStream fs = new FileStream(this.txtDesignFile.Text, FileMode.Open, FileAccess.Read);
                    // The buffer is sized to the file's full length before it is read in one call.
                    buffer2 = new byte[fs.Length];
                    fs.Read(buffer2, 0, Convert.ToInt32(fs.Length));
                    fs.Close();
                    vtag = "Material List: Attached";
                }
                this.cmdW.CommandText = "Add_edit_purchaseFile";
                this.cmdW.Parameters.Clear();
                // srcId is still a string here; ADO.NET converts it to the Int parameter when the
                // command runs.
                this.cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                this.cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                this.cmdW.Parameters.Add("@pImagefile", SqlDbType.Image).Value = buffer2;
                this.cmdW.Parameters.Add("@pfFilename", SqlDbType.VarChar).Value = fileName2;
                this.cmdW.Parameters.Add("@pPr", SqlDbType.Char).Value = "P";

                this.cmdW.ExecuteNonQuery();

                trans6.Commit();
                mainPgbar.Value = 100;
                MessageBox.Show("OK..");
                this.tabPage3.Text = vtag;
            }
            catch (Exception ex)
            {
                trans6.Rollback();
                // Any error whose text contains "PK" is reported as a duplicate attachment; all
                // other errors show their message.
                if (ex.ToString().Contains("PK"))
                {
                    MessageBox.Show("File already attached to another Transaction..", "Duplicate File " + this.txtDesignFile.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString());
                }
            }
            // The progress bar is hidden after both success and failure.
            mainPgbar.Visible = false;
        }

        private void btnClose2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void txtEntryNo_MouseHover(object sender, EventArgs e)
        {
            // The help label appears only when the form's Tag text contains "eturns".
            if (this.Tag.ToString().Contains("eturns"))
            {
                this.lblInvoiceHelp.Visible = true;
            }

        }

        private void txtEntryNo_MouseLeave(object sender, EventArgs e)
        {
            this.lblInvoiceHelp.Visible = false;
        }



        private void txtIc_MouseHover(object sender, EventArgs e)
        {
            this.lblHover.Visible = false;
        }

        /// <summary>
        /// Opens ItemsSearch filtered by the letters that lead the current row's code in column ic.
        /// </summary>
        private void linkLabel1_Click(object sender, EventArgs e)
        {
            string Tag1 = "";
            string str = "";
            try
            {
                str = this.g1.CurrentRow.Cells[ic].Value.ToString();
                if (str != "")
                {
                    // The loop collects characters until the first digit. For example, "AB12"
                    // gives Tag1 "AB", and "12AB" leaves Tag1 empty.
                    for (int i = 0; i < str.Length; i++)
                    {
                        char c = Convert.ToChar(str.Substring(i, 1));
                        if (char.IsDigit(c))
                        {
                            string side = str.Substring(i, (str.Length - i));
                            break;
                        }
                        else
                        {
                            Tag1 = str.Substring(0, i + 1);
                        }
                    }
                }
                ItemsSearch formOpen1 = new ItemsSearch();
                // ItemsSearch receives the filter through its Tag, as "tranPage;" followed by the
                // prefix.
                formOpen1.Tag = "tranPage;" + Tag1;
                formOpen1.ShowDialog();
            }
            catch (Exception ex)
            {

            }
        }

        private void txtIc_Enter(object sender, EventArgs e)
        {
            this.txtBh.Enabled = true;
            this.txtEy.Enabled = true;
        }

        /// <summary>
        /// Saves six column offsets to the app settings as typed, with no checks on the text. The
        /// message tells the user to close and reopen the page for the new values to take effect.
        /// </summary>
        private void btnOKLocal_Click(object sender, EventArgs e)
        {
            try
            {
                string vl = this.txtProductNameOffset.Text;
                DbModule.UpdateAppSettings("columResnOffsetPurProd", vl);

                vl = this.txtRateOffset.Text;
                DbModule.UpdateAppSettings("columResnOffsetPurRate", vl);

                vl = this.txtCodeOffset.Text;
                DbModule.UpdateAppSettings("columResnOffsetPurCode", vl);

                vl = this.txtQtyOffset.Text;
                DbModule.UpdateAppSettings("columResnOffsetPurQty", vl);

                vl = this.txtTaxOffset.Text;
                DbModule.UpdateAppSettings("columResnOffsetPurTax", vl);


                vl = this.txtAmtOffset.Text;
                DbModule.UpdateAppSettings("columResnOffsetPurAmt", vl);

                MessageBox.Show("OK..[Close & Open this Page]");

            }
            catch (Exception ex)
            {

            }
        }
    }
}
