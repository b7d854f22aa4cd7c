/*
 * Event handlers for the purchase-order form. They clear zero-valued number boxes on focus and
 * restore them on blur, fill the supplier list from a chosen category, and load a chosen
 * supplier's email and reorder rows into grid g1. They also refresh delivery and payment term
 * lists after an edit dialog, and mail PurchaseOrder.pdf. Every database call reuses the shared
 * command cmdR, clearing its parameters before adding new ones. The category handler fills
 * cmbSupplier, and a supplier selection then fills the grid and lblEmail, which emailing reads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Configuration;


namespace School
{
    public partial class PurchasesOrder : Form
    {
        private void chkDelivery_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void txtApprovalNo_TextChanged(object sender, EventArgs e)
        {
          
           
        }

       

        /// <summary>
        /// Shared by txtLines1 and txtLines2. A box whose text parses to zero is emptied, so typing
        /// replaces the placeholder rather than appending to it, and its Tag is shown in
        /// lblJobDetails. Empty or non-numeric text makes float.Parse throw before either step, so
        /// the box keeps its text and the label is not set; for example "0.0" is cleared but "" is
        /// left alone.
        /// </summary>
        private void txtLines1_Enter(object sender, EventArgs e)
        {
            try {
                if (sender == txtLines1) {
                    if (float.Parse(txtLines1.Text) == 0) {
                        txtLines1.Text = "";
                    }
                    lblJobDetails.Text = txtLines1.Tag.ToString();
                }
                else if (sender == txtLines2) {
                    if (float.Parse(txtLines2.Text) == 0) {
                        txtLines2.Text = "";
                    }
                    lblJobDetails.Text = txtLines2.Tag.ToString();
                }
            }
            catch (Exception e1) {
            }
        }

        /// <summary>
        /// Only digits and backspace (character 8) get through; every other key, including '.' and
        /// '-', is swallowed, so typed values are whole non-negative numbers.
        /// </summary>
        private void txtLines1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit (e.KeyChar ) && e.KeyChar !=8){
                e.Handled = true;
            }
        }

        /// <summary>
        /// Reverses the Enter handler: an empty box gets "0" so later float.Parse calls see a
        /// number. The job details label is cleared whichever box was left.
        /// </summary>
        private void txtLines1_Leave(object sender, EventArgs e)
        {
            if (sender == txtLines1) {
                if (txtLines1.Text.Equals("")) {
                    txtLines1.Text = "0";
                }
            }
            else if (sender == txtLines2) {
                if (txtLines2.Text.Equals("")) {
                    txtLines2.Text = "0";
                }
            }
            lblJobDetails.Text = "";
        }

        /// <summary>
        /// Same zero-clearing for the six entry boxes it recognises, chosen by comparing sender.
        /// Text that does not parse throws before any change and the exception is ignored, so the
        /// box keeps its text.
        /// </summary>
        private void txtQy_Enter(object sender, EventArgs e)
        {
            try {
                if (sender == txtQy ) {
                    if (float.Parse (txtQy.Text) == 0 ) {
                        txtQy .Text = "";
                    }
                }
                else if (sender == txtRt ) {
                    if (float.Parse(txtRt.Text) == 0) {
                        txtRt.Text = "";
                    }
                }
                else if (sender == txtDu ) {
                    if (float.Parse(txtDu.Text) == 0) {
                        txtDu.Text = "";
                    }
                }
                else if (sender == txtTx) {
                    if (float.Parse(txtTx.Text) == 0) {
                        txtTx.Text = "";
                    }
                }
                else if (sender == txtIt ) {
                    if (float.Parse(txtIt.Text) == 0) {
                        txtIt.Text = "";
                    }
                }
                else if (sender == txtMrp) {
                    if (float.Parse(txtMrp.Text) == 0) {
                        txtMrp.Text = "";
                    }
                }
            }
            catch (Exception e1) {	
            }
        }

        /// <summary>
        /// Opens the Miscellaneous dialog with a Tag naming the list to edit: btnMasters gives
        /// delivery terms and any other sender gives payment terms. ShowDialog blocks until the
        /// dialog closes, and only then are the user's rows read back from select_tempMasters.
        /// </summary>
        private void btnMasters_Click(object sender, EventArgs e)
        {
            SqlDataReader dr = null;
            String tableName="";
            String masterStr;
            try
            {
                Miscellaneous m1 = new Miscellaneous();
                if (sender == btnMasters)
                {
                    m1.Tag = "porderDeliverTerm";
                }
                else
                {
                    m1.Tag = "porderPaymentTerm";
                }
                m1.ShowDialog();
            }
            catch (Exception e1)
            {
            }
            // A separate try block, so a failure opening the dialog does not stop the lists from
            // being refreshed.
            try {
                cmdR.CommandText = "select_tempMasters";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;

                dr = cmdR.ExecuteReader();
                // Each row is routed by its tableName and rows for other tables are ignored. The
                // lists are not cleared first, so fetched entries are appended after whatever they
                // already hold.
                while (dr.Read())
                {
                    tableName = dr["tableName"].ToString();
                    masterStr = dr["fdata"].ToString();
                    if (tableName.Equals ("porderDeliverTerm" )) {
                        chkDelivery.Items.Add(masterStr);
                    }
                    else if (tableName.Equals("porderPaymentTerm"))  {
                        chkPayment.Items.Add(masterStr);
                    }
                }
                dr.Close();
            }
            catch (Exception e1){

            }

        }

        /// <summary>
        /// The placeholder "-Select One-" skips all work. Otherwise grid rows are reset, the
        /// supplier's email is read, and its reorder items are written into existing rows from row
        /// 0 in reader order. If the reader returns more items than the grid has rows, g1.Rows[iNo]
        /// throws; the rows filled so far stay and the reader is closed in the catch.
        /// </summary>
        private void cmbSupplier_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataReader dr=null;
            if (!cmbSupplier.Text.Equals ("-Select One-")) {

                try
                {
                    int rIndex;
                    int iNo;

                    // Stops at RowCount - 1, so the last row is not reset; with 5 rows, rows 0 to
                    // 3 are reset.
                    for (rIndex = 0; rIndex < g1.RowCount - 1; rIndex++)
                    {
                        DataGridViewRow r1 = g1.Rows[rIndex];
                        for (iNo = 0; iNo < g1.ColumnCount; iNo++)
                        {
                            r1.Cells[iNo].Value = "";
                        }
                        // Runs after the blanking loop, so columns from igh onward end as "0"
                        // while earlier columns end as "".
                        for (iNo = igh; iNo < g1.ColumnCount; iNo++)
                        {
                            r1.Cells[iNo].Value = "0";
                        }
                    }
            
                    cmdR.CommandText = "select_customer_details_on_customer";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pCustomer", SqlDbType.VarChar, 50).Value = cmbSupplier.Text ;
                    dr = cmdR.ExecuteReader();
                    // Only the first matching row is used; if none comes back, lblEmail keeps the
                    // previous supplier's address.
                    if (dr.Read()) {
                        lblEmail.Text = dr["emailId"].ToString();
                    }
                    dr.Close();

                    cmdR.CommandText = "select_reOrder_itemsList_on_supplier";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId ;
                    // Sends 2 when fmtStr is the two-decimal format "{0:0.00}", otherwise 3.
                    cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr == "{0:0.00}" ? 2 : 3;
                    cmdR.Parameters.Add("@pSupplier", SqlDbType.VarChar,50).Value = cmbSupplier.Text;
                    dr = cmdR.ExecuteReader();
                    iNo = -1;
                    while (dr.Read())
                    {
                        iNo++;
                        DataGridViewRow r1 = g1.Rows[iNo];
                        // The first column is numbered from 1, so the first item read gets "1".
                        r1.Cells[0].Value = (iNo + 1).ToString();
                        r1.Cells[1].Value = dr["ComCode"].ToString();
                        r1.Cells[2].Value = dr["ProdCode"].ToString();
                        // Column ich repeats the product code just put in column 2.
                        r1.Cells[ich].Value = r1.Cells[2].Value;

                        r1.Cells[3].Value = dr["makerCode"].ToString();
                        r1.Cells[7].Value =  dr["Rate"].ToString();
                        r1.Cells[9].Value = dr["taxRate"].ToString();
                        r1.Cells[mp].Value = dr["mrp"].ToString();
                        r1.Cells[cc].Value = dr["catelogCode"].ToString();
                        r1.Cells[it].Value = dr["Product"].ToString();
                        r1.Cells[ut].Value = dr["unit"].ToString();
                        r1.Cells[skh].Value = dr["stock"].ToString();
                        r1.Cells[16].Value = dr["reorder"].ToString();
                        r1.Cells[igh].Value  = dr["igId"].ToString();
                        r1.Cells[ith].Value = dr["itemId"].ToString();
                        r1.Cells[ruh].Value = dr["ruRatio"].ToString();
                        r1.Cells[mfh].Value = dr["makerId"].ToString();
                    }
                    dr.Close();
                    toolTip1.SetToolTip(cmbSupplier, cmbSupplier.Text);
                }
                catch (Exception e1)
                {
                    String s = e1.ToString();
                    // Closing a reader left open keeps it from blocking the next command run on
                    // cmdR's connection.
                    if (dr != null && !dr.IsClosed) dr.Close();
                }

            }
        }

        private void txtApprovalNo_MouseHover(object sender, EventArgs e)
        {
            lblApproval1.Text = "Refers to Purchase Request#, which was Approved by GM/CEO - [Caution!]  Only GM/CEO Approved Requests could be Made Purchase Order..";
            lblApproval1.Visible = true;
        }

        private void txtApprovalNo_MouseLeave(object sender, EventArgs e)
        {
            lblApproval1.Visible = false;
        }

        /// <summary>
        /// Reruns the approval search only when the text differs from the remembered value and that
        /// value was not empty. Example: from "" typing "12" and leaving only records "12";
        /// changing it to "15" then runs the search. oldApprovalNo must not be null, or Equals
        /// throws inside the try and nothing is recorded.
        /// </summary>
        private void txtApprovalNo_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!oldApprovalNo.Equals(txtApprovalNo.Text) && !oldApprovalNo.Equals("")) {
                    btnApprovalNoSearch_Click(sender, e);
                }
                oldApprovalNo = txtApprovalNo.Text;
            }
            catch (Exception e1)
            {

            }

        }
        /// <summary>
        /// While searchActive is set the supplier list is left as is. Otherwise suppliers for the
        /// chosen category are reloaded, and the placeholder is added last and selected. The
        /// supplier handler ignores the placeholder, so the grid is not reloaded. If the query
        /// fails, the list stays empty and the placeholder is not added.
        /// </summary>
        private void cmbCustomerType_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataReader dr = null;
            if (searchActive) return;
            cmbSupplier.Items.Clear();

            try
            {
                cmdR.CommandText = "get_customer_list_on_category_specific";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pcategory", SqlDbType.Char).Value =cmbCustomerType.Text;
                cmdR.Parameters.Add("@pCsb", SqlDbType.Char).Value =  "S"; //supplier
                cmdR.Parameters.Add("@pFromAccId", SqlDbType.Int).Value = 2;
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbSupplier.Items.Add(dr["customer"].ToString()); 
                }
                dr.Close();
                cmbSupplier.Items.Add("-Select One-");
                cmbSupplier.Text = "-Select One-";

            }
            catch (Exception e1)
            {

            }

        }


        /// <summary>
        /// Swallows every key, so typing into this box has no effect.
        /// </summary>
        private void txtIt_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Splits the current row's code in column 2 into its leading non-digit prefix st and
        /// passes it to ItemsSearch as "tranPage;" plus st. Trace "AB12": 'A' gives st "A", 'B'
        /// gives "AB", then '1' is a digit and the loop stops, so st is "AB". A code that starts
        /// with a digit leaves st "", and a code of only letters makes st the whole code. With no
        /// current row or a null cell, the call throws and the dialog is not opened.
        /// </summary>
        private void linkLabel1_Click(object sender, EventArgs e)
        {
            String st = "";
            ItemsSearch o;
            String itemScr="";
            try {
                itemScr = g1.CurrentRow.Cells[2].Value.ToString();
                if (!itemScr.Equals ("")) {
                    for (int i = 0; i < itemScr.Length; i++) {
                        // Same character as itemScr[i], taken through a one-character substring.
                        char c = Convert.ToChar(itemScr.Substring(i, 1));
                        if (Char.IsDigit(c)) {
                            itemScr = itemScr.Substring (i );
                            break;
                        }
                        else {
                            st = itemScr.Substring(0, i + 1);
                        }
                    }
                }
                o = new ItemsSearch ();
                o.Tag = "tranPage;" + st;
                o.ShowDialog();
            }
            catch (Exception e1)
            {
            }
        }
       

        private void cmbSupplier_MouseHover(object sender, EventArgs e)
        {
            lblHover.Text = "See, Pharmacy Management->Products Vs Supplier.  Only such Ticked Products Listed here..";

        }

        /// <summary>
        /// Restores the default hint that the hover handler above replaced.
        /// </summary>
        private void cmbSupplier_MouseLeave(object sender, EventArgs e)
        {
            lblHover.Text = "To Remove a Product from the List, Delete Code of the Product && Click anywhere";
        }

        /// <summary>
        /// The form must be hosted in a MainForm, since its progress bar is cast from ParentForm
        /// before the try block starts. The attachment path is the printingMedia setting joined
        /// directly to "PurchaseOrder.pdf", so the setting must end with a path separator.
        /// </summary>
        private void btnEmail_Click(object sender, EventArgs e)
        {
            ((MainForm)this.ParentForm).pgBar.Maximum = 100;
            ((MainForm)this.ParentForm).pgBar.Visible = true;
            ((MainForm)this.ParentForm).pgBar.Value = 25;
            String printingMedia = ConfigurationManager.AppSettings["printingMedia"];

            System.Net.Mail.MailMessage email_ = null;
            System.Net.Mail.SmtpClient smtp_ = null;
            try
            {
                email_ = new System.Net.Mail.MailMessage();
                // email_ already exists here, so this early return still passes through finally,
                // which disposes it. Only "NA" is checked; other unusable text makes MailAddress
                // throw and ends in the catch below.
                if (lblEmail.Text.Equals("NA")) {
                    MessageBox.Show("No Valid Address Selected..");
                    ((MainForm)this.ParentForm).pgBar.Visible = false;
                    return;
                }

                email_.To.Add(new System.Net.Mail.MailAddress(lblEmail.Text, "Contact"));
                email_.From = new System.Net.Mail.MailAddress("purchasing.desk@mail.example", "Administrator - Purchase Order");
                email_.Subject = "Administrator - Documents Purchase Order";
                email_.Body = "Kindly see the attached file";
                String val=printingMedia + "PurchaseOrder.pdf"; 
                // A missing PDF makes this constructor throw, and the catch shows the message
                // instead of sending.
                System.Net.Mail.Attachment filenme_ = new System.Net.Mail.Attachment(val);
                email_.Attachments.Add(filenme_);
                ((MainForm)this.ParentForm).pgBar.Value = 50;
                smtp_ = new System.Net.Mail.SmtpClient("smtp.gmail.com", 587);
                
                smtp_.Host = "smtp.gmail.com";
                smtp_.Port = 587;
                smtp_.UseDefaultCredentials = false;
                // Port 587 with EnableSsl makes the client upgrade the connection with STARTTLS
                // before it authenticates.
                smtp_.EnableSsl = true;
                smtp_.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
                smtp_.Credentials = new System.Net.NetworkCredential("purchasing.desk", "<SMTP_PASSWORD>");
                smtp_.Send(email_);

                ((MainForm)this.ParentForm).pgBar.Value = 90;                     
                ((MainForm)this.ParentForm).pgBar.Visible = false;
                MessageBox.Show("OK, Mail Sent Successfully..");
            }
            catch (Exception ed )
            {
                // Every failure here, whether a bad address, a missing file or an SMTP rejection,
                // gets the same connection hint along with the exception message, and the progress
                // bar is hidden.
                MessageBox.Show(ed.Message.ToString() + " Check your Net Connection..");
                ((MainForm)this.ParentForm).pgBar.Visible = false;
            }
            finally
            {
                // Disposing the message also disposes its attachment, releasing the PDF file.
                if (email_ != null) email_.Dispose();
                if (smtp_ != null) smtp_.Dispose();
            }



        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Each step starts with "\n\n" and a numbered heading, so a single MessageBox shows
            // the whole guide.
            String str = "1. How to Add Purchase Order\n\n     (i) Type in Order No, Select Supplier\n     (ii) Type in Quantity, Rate etc and Press Enter Key,\n     to Select an Item by Moving the Arrow Key up and Down\n     (iii) Finally Click the Save Button\n\n" +
            " 2. How to Edit Purchase Order\n\n     (i) Type in Order No and Search \n     (ii) Make Modifications\n     (iii) Finally Click Edit Button\n\n" +
            " 3. How to Delete Purchase Order\n\n     (i) Follow Step 2(i)\n     (ii) Click Remove Button\n\n" +
             " 4. How to Print Pdf\n\n     (i) Save the Purchase Order\n     (ii) Click Print Button\n\n" +
             " 5. How to Print Previous Purchase Order\n\n     (i) Follow Step 2(i)\n     (ii) Click Print Button\n\n" +
            " 6. How to Send Email\n\n     (i) Follow Step 4(i)\n     (ii) Click Email Button\n\n" +
            " 7. How to Email Previous Purchase Order\n\n     (i) Follow Step 2(i)\n     (ii) Click Email Button\n\n" +
            " [How to Set EmailId]\n\n     (i) Enter EmailId of the Supplier in Customers Page";
            MessageBox.Show (str);
        }

        private void cmbEntryNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Each typed character is replaced by its upper-case form before the combo box
            // receives it, so 'a' arrives as 'A'.
            e.KeyChar =  Char.Parse (e.KeyChar.ToString().ToUpper());
        }

        private void chkAuto_MouseHover(object sender, EventArgs e)
        {
            lbLHelp.Visible = true;
        }

        private void chkAuto_MouseLeave(object sender, EventArgs e)
        {
            lbLHelp.Visible = false;
        }

        private void txtIc_MouseHover(object sender, EventArgs e)
        {
            // Nothing here shows lblHover again; it stays hidden until another handler changes it.
            lblHover.Visible = false;
        }
       
       

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose; finalizer calls pass
            // false and go straight to the base class.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

     
       

    }
}
