namespace School
{
    partial class ReceiptsPayments
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlEntry = new System.Windows.Forms.Panel();
            this.lblCategory = new System.Windows.Forms.Label();
            this.cmbCategory = new System.Windows.Forms.ComboBox();
            this.lblAccount = new System.Windows.Forms.Label();
            this.cmbAccount = new System.Windows.Forms.ComboBox();
            this.optPayment = new System.Windows.Forms.RadioButton();
            this.optReceipt = new System.Windows.Forms.RadioButton();
            this.lblCashBank = new System.Windows.Forms.Label();
            this.cmbCashBank = new System.Windows.Forms.ComboBox();
            this.lblAmount = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.dtpDate = new DateTimePicker();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.pnlSearch = new System.Windows.Forms.Panel();
            this.lblFrom = new System.Windows.Forms.Label();
            this.dtpFrom = new DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpTo = new DateTimePicker();
            this.btnSearch = new System.Windows.Forms.Button();
            this.g1 = new System.Windows.Forms.DataGridView();
            this.pnlEntry.SuspendLayout();
            this.pnlSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlEntry
            // 
            this.pnlEntry.Controls.Add(this.lblCategory);
            this.pnlEntry.Controls.Add(this.cmbCategory);
            this.pnlEntry.Controls.Add(this.lblAccount);
            this.pnlEntry.Controls.Add(this.cmbAccount);
            this.pnlEntry.Controls.Add(this.optPayment);
            this.pnlEntry.Controls.Add(this.optReceipt);
            this.pnlEntry.Controls.Add(this.lblCashBank);
            this.pnlEntry.Controls.Add(this.cmbCashBank);
            this.pnlEntry.Controls.Add(this.lblAmount);
            this.pnlEntry.Controls.Add(this.txtAmount);
            this.pnlEntry.Controls.Add(this.lblDate);
            this.pnlEntry.Controls.Add(this.dtpDate);
            this.pnlEntry.Controls.Add(this.lblRemarks);
            this.pnlEntry.Controls.Add(this.txtRemarks);
            this.pnlEntry.Controls.Add(this.btnAdd);
            this.pnlEntry.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlEntry.Name = "pnlEntry";
            this.pnlEntry.Size = new System.Drawing.Size(760, 100);
            // 
            // lblCategory
            // 
            this.lblCategory.Location = new System.Drawing.Point(8, 11);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(80, 15);
            this.lblCategory.Text = "Category";
            // 
            // cmbCategory
            // 
            this.cmbCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCategory.Location = new System.Drawing.Point(90, 8);
            this.cmbCategory.Name = "cmbCategory";
            this.cmbCategory.Size = new System.Drawing.Size(150, 21);
            this.cmbCategory.TabIndex = 0;
            this.cmbCategory.SelectedIndexChanged += new System.EventHandler(this.cmbCategory_SelectedIndexChanged);
            // 
            // lblAccount
            // 
            this.lblAccount.Location = new System.Drawing.Point(255, 11);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(80, 15);
            this.lblAccount.Text = "* A/c Name";
            // 
            // cmbAccount
            // 
            this.cmbAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAccount.Location = new System.Drawing.Point(335, 8);
            this.cmbAccount.Name = "cmbAccount";
            this.cmbAccount.Size = new System.Drawing.Size(200, 21);
            this.cmbAccount.TabIndex = 1;
            // 
            // optPayment
            // 
            this.optPayment.Checked = true;
            this.optPayment.Location = new System.Drawing.Point(550, 8);
            this.optPayment.Name = "optPayment";
            this.optPayment.Size = new System.Drawing.Size(75, 20);
            this.optPayment.TabIndex = 2;
            this.optPayment.TabStop = true;
            this.optPayment.Text = "Payment";
            // 
            // optReceipt
            // 
            this.optReceipt.Location = new System.Drawing.Point(630, 8);
            this.optReceipt.Name = "optReceipt";
            this.optReceipt.Size = new System.Drawing.Size(75, 20);
            this.optReceipt.TabIndex = 3;
            this.optReceipt.Text = "Receipt";
            // 
            // lblCashBank
            // 
            this.lblCashBank.Location = new System.Drawing.Point(8, 41);
            this.lblCashBank.Name = "lblCashBank";
            this.lblCashBank.Size = new System.Drawing.Size(80, 15);
            this.lblCashBank.Text = "* Cash/Bank";
            // 
            // cmbCashBank
            // 
            this.cmbCashBank.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCashBank.Location = new System.Drawing.Point(90, 38);
            this.cmbCashBank.Name = "cmbCashBank";
            this.cmbCashBank.Size = new System.Drawing.Size(150, 21);
            this.cmbCashBank.TabIndex = 4;
            // 
            // lblAmount
            // 
            this.lblAmount.Location = new System.Drawing.Point(255, 41);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(80, 15);
            this.lblAmount.Text = "* Amount";
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(335, 38);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(100, 20);
            this.txtAmount.TabIndex = 5;
            this.txtAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblDate
            // 
            this.lblDate.Location = new System.Drawing.Point(550, 41);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(40, 15);
            this.lblDate.Text = "Date";
            // 
            // dtpDate
            // 
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDate.Location = new System.Drawing.Point(595, 38);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(110, 20);
            this.dtpDate.TabIndex = 6;
            // 
            // lblRemarks
            // 
            this.lblRemarks.Location = new System.Drawing.Point(8, 71);
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Size = new System.Drawing.Size(80, 15);
            this.lblRemarks.Text = "Remarks";
            // 
            // txtRemarks
            // 
            this.txtRemarks.Location = new System.Drawing.Point(90, 68);
            this.txtRemarks.MaxLength = 100;
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(445, 20);
            this.txtRemarks.TabIndex = 7;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(550, 66);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(155, 25);
            this.btnAdd.TabIndex = 8;
            this.btnAdd.Text = "&OK";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // pnlSearch
            // 
            this.pnlSearch.Controls.Add(this.lblFrom);
            this.pnlSearch.Controls.Add(this.dtpFrom);
            this.pnlSearch.Controls.Add(this.lblTo);
            this.pnlSearch.Controls.Add(this.dtpTo);
            this.pnlSearch.Controls.Add(this.btnSearch);
            this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(760, 36);
            // 
            // lblFrom
            // 
            this.lblFrom.Location = new System.Drawing.Point(8, 11);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(80, 15);
            this.lblFrom.Text = "From";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFrom.Location = new System.Drawing.Point(90, 8);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(110, 20);
            this.dtpFrom.TabIndex = 9;
            // 
            // lblTo
            // 
            this.lblTo.Location = new System.Drawing.Point(255, 11);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(80, 15);
            this.lblTo.Text = "To";
            // 
            // dtpTo
            // 
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTo.Location = new System.Drawing.Point(335, 8);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(110, 20);
            this.dtpTo.TabIndex = 10;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(550, 6);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(155, 25);
            this.btnSearch.TabIndex = 11;
            this.btnSearch.Text = "&Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // g1
            // 
            this.g1.AllowUserToAddRows = false;
            this.g1.AllowUserToDeleteRows = false;
            this.g1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.g1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g1.Name = "g1";
            this.g1.ReadOnly = true;
            this.g1.TabIndex = 12;
            // 
            // ReceiptsPayments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 480);
            this.Controls.Add(this.g1);
            this.Controls.Add(this.pnlSearch);
            this.Controls.Add(this.pnlEntry);
            this.Name = "ReceiptsPayments";
            this.Text = "Receipts/Payments";
            this.Load += new System.EventHandler(this.ReceiptsPayments_Load);
            this.pnlEntry.ResumeLayout(false);
            this.pnlEntry.PerformLayout();
            this.pnlSearch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.g1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlEntry;
        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.ComboBox cmbCategory;
        private System.Windows.Forms.Label lblAccount;
        private System.Windows.Forms.ComboBox cmbAccount;
        private System.Windows.Forms.RadioButton optPayment;
        private System.Windows.Forms.RadioButton optReceipt;
        private System.Windows.Forms.Label lblCashBank;
        private System.Windows.Forms.ComboBox cmbCashBank;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.Label lblDate;
        private DateTimePicker dtpDate;
        private System.Windows.Forms.Label lblRemarks;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Panel pnlSearch;
        private System.Windows.Forms.Label lblFrom;
        private DateTimePicker dtpFrom;
        private System.Windows.Forms.Label lblTo;
        private DateTimePicker dtpTo;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.DataGridView g1;
    }
}
