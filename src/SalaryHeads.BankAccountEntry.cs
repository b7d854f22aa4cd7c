/*
 * Keeps the an5 cell of grid g5's current row in step with the bank account box, on each key
 * release and on leaving the box, and frees the form's components on disposal.
 */
using System;
using System.Windows.Forms;
using System.Windows;
using System.Data.SqlClient;
using System.Data.OleDb;
namespace School
{
    public partial class SalaryHeads : Form
    {
        private void txtBankAcNo5_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Exceptions, such as when g5 has no current row, are ignored so typing goes on.
                g5.CurrentRow.Cells[an5].Value = txtBankAcNo5.Text;
            }
            catch (Exception ex)
            {

            }
        }

        private void txtBankAcNo5_Leave(object sender, EventArgs e)
        {
            try
            {
                // "NA" or " NA " becomes empty; any other text is kept untrimmed.
                txtBankAcNo5.Text = txtBankAcNo5.Text.Trim().Equals("NA") ? "" : txtBankAcNo5.Text;
                g5.CurrentRow.Cells[an5].Value = txtBankAcNo5.Text;
            }
            catch (Exception ex)
            {

            }
        }
    }
    partial class SalaryHeads
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are freed only on an explicit Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
