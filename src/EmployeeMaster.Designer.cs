namespace School
{
    partial class EmployeeMaster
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
            this.lblEmployeeNo = new System.Windows.Forms.Label();
            this.txtEmployeeNo = new System.Windows.Forms.TextBox();
            this.lblEmployee = new System.Windows.Forms.Label();
            this.txtEmployee = new System.Windows.Forms.TextBox();
            this.lblDesignation = new System.Windows.Forms.Label();
            this.cmbDesignation = new System.Windows.Forms.ComboBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.g1 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).BeginInit();
            this.SuspendLayout();
            this.lblEmployeeNo.Location = new System.Drawing.Point(12, 15);
            this.lblEmployeeNo.Size = new System.Drawing.Size(100, 18);
            this.lblEmployeeNo.Name = "lblEmployeeNo";
            this.lblEmployeeNo.Text = "* Employee No";
            this.txtEmployeeNo.Location = new System.Drawing.Point(120, 12);
            this.txtEmployeeNo.Size = new System.Drawing.Size(80, 20);
            this.txtEmployeeNo.MaxLength = 30;
            this.txtEmployeeNo.Name = "txtEmployeeNo";
            this.lblEmployee.Location = new System.Drawing.Point(12, 45);
            this.lblEmployee.Size = new System.Drawing.Size(100, 18);
            this.lblEmployee.Name = "lblEmployee";
            this.lblEmployee.Text = "* Name";
            this.txtEmployee.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtEmployee.Location = new System.Drawing.Point(120, 42);
            this.txtEmployee.Size = new System.Drawing.Size(250, 20);
            this.txtEmployee.MaxLength = 75;
            this.txtEmployee.Name = "txtEmployee";
            this.lblDesignation.Location = new System.Drawing.Point(12, 75);
            this.lblDesignation.Size = new System.Drawing.Size(100, 18);
            this.lblDesignation.Name = "lblDesignation";
            this.lblDesignation.Text = "* Designation";
            this.cmbDesignation.Location = new System.Drawing.Point(120, 72);
            this.cmbDesignation.Size = new System.Drawing.Size(200, 21);
            this.cmbDesignation.Name = "cmbDesignation";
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
            this.Controls.Add(this.lblEmployeeNo);
            this.Controls.Add(this.txtEmployeeNo);
            this.Controls.Add(this.lblEmployee);
            this.Controls.Add(this.txtEmployee);
            this.Controls.Add(this.lblDesignation);
            this.Controls.Add(this.cmbDesignation);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.g1);
            this.Name = "EmployeeMaster";
            this.Text = "Employees";
            this.Load += new System.EventHandler(this.EmployeeMaster_Load);
            ((System.ComponentModel.ISupportInitialize)(this.g1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblEmployeeNo;
        private System.Windows.Forms.TextBox txtEmployeeNo;
        private System.Windows.Forms.Label lblEmployee;
        private System.Windows.Forms.TextBox txtEmployee;
        private System.Windows.Forms.Label lblDesignation;
        private System.Windows.Forms.ComboBox cmbDesignation;
        
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DataGridView g1;
    }
}
