namespace School
{
    partial class SubjectsInStd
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
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.lblSubject = new System.Windows.Forms.Label();
            this.txtSubject = new System.Windows.Forms.TextBox();
            this.lblDisplayOrder = new System.Windows.Forms.Label();
            this.txtDisplayOrder = new System.Windows.Forms.TextBox();
            this.chkLanguage = new System.Windows.Forms.CheckBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.g1 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).BeginInit();
            this.SuspendLayout();
            this.lblCode.Location = new System.Drawing.Point(12, 15);
            this.lblCode.Size = new System.Drawing.Size(100, 18);
            this.lblCode.Name = "lblCode";
            this.lblCode.Text = "Code";
            this.txtCode.Location = new System.Drawing.Point(120, 12);
            this.txtCode.Size = new System.Drawing.Size(80, 20);
            this.txtCode.MaxLength = 10;
            this.txtCode.Name = "txtCode";
            this.lblSubject.Location = new System.Drawing.Point(12, 45);
            this.lblSubject.Size = new System.Drawing.Size(100, 18);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Text = "* Subject";
            this.txtSubject.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSubject.Location = new System.Drawing.Point(120, 42);
            this.txtSubject.Size = new System.Drawing.Size(250, 20);
            this.txtSubject.MaxLength = 50;
            this.txtSubject.Name = "txtSubject";
            this.lblDisplayOrder.Location = new System.Drawing.Point(12, 75);
            this.lblDisplayOrder.Size = new System.Drawing.Size(100, 18);
            this.lblDisplayOrder.Name = "lblDisplayOrder";
            this.lblDisplayOrder.Text = "Display Order";
            this.txtDisplayOrder.Location = new System.Drawing.Point(120, 72);
            this.txtDisplayOrder.Size = new System.Drawing.Size(80, 20);
            this.txtDisplayOrder.Name = "txtDisplayOrder";
            this.chkLanguage.Location = new System.Drawing.Point(220, 72);
            this.chkLanguage.Size = new System.Drawing.Size(200, 22);
            this.chkLanguage.Name = "chkLanguage";
            this.chkLanguage.Text = "Language/Medium";
            this.chkLanguage.Checked = true;
            this.btnAdd.Location = new System.Drawing.Point(120, 105);
            this.btnAdd.Size = new System.Drawing.Size(90, 28);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Text = "OK";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnClose.Location = new System.Drawing.Point(216, 105);
            this.btnClose.Size = new System.Drawing.Size(90, 28);
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.g1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.g1.Location = new System.Drawing.Point(12, 145);
            this.g1.Size = new System.Drawing.Size(460, 300);
            this.g1.Name = "g1";
            this.g1.ReadOnly = true;
            this.g1.AllowUserToAddRows = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 457);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.lblSubject);
            this.Controls.Add(this.txtSubject);
            this.Controls.Add(this.lblDisplayOrder);
            this.Controls.Add(this.txtDisplayOrder);
            this.Controls.Add(this.chkLanguage);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.g1);
            this.Name = "SubjectsInStd";
            this.Text = "Subjects";
            this.Load += new System.EventHandler(this.SubjectsInStd_Load);
            ((System.ComponentModel.ISupportInitialize)(this.g1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label lblSubject;
        private System.Windows.Forms.TextBox txtSubject;
        private System.Windows.Forms.Label lblDisplayOrder;
        private System.Windows.Forms.TextBox txtDisplayOrder;
        private System.Windows.Forms.CheckBox chkLanguage;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DataGridView g1;
    }
}
