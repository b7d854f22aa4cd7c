namespace School
{
    partial class UnitManagement
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.TextBox txtUnit;
        private System.Windows.Forms.Label lblUpn;
        private System.Windows.Forms.TextBox txtUpn;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnClose;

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
            this.lblUnit = new System.Windows.Forms.Label();
            this.txtUnit = new System.Windows.Forms.TextBox();
            this.lblUpn = new System.Windows.Forms.Label();
            this.txtUpn = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblUnit
            // 
            this.lblUnit.Location = new System.Drawing.Point(12, 18);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(80, 15);
            this.lblUnit.Text = "Unit";
            // 
            // txtUnit
            // 
            this.txtUnit.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtUnit.Location = new System.Drawing.Point(95, 15);
            this.txtUnit.MaxLength = 50;
            this.txtUnit.Name = "txtUnit";
            this.txtUnit.Size = new System.Drawing.Size(180, 20);
            this.txtUnit.TabIndex = 0;
            // 
            // lblUpn
            // 
            this.lblUpn.Location = new System.Drawing.Point(12, 48);
            this.lblUpn.Name = "lblUpn";
            this.lblUpn.Size = new System.Drawing.Size(80, 15);
            this.lblUpn.Text = "Units per No.";
            // 
            // txtUpn
            // 
            this.txtUpn.Location = new System.Drawing.Point(95, 45);
            this.txtUpn.Name = "txtUpn";
            this.txtUpn.Size = new System.Drawing.Size(80, 20);
            this.txtUpn.TabIndex = 1;
            this.txtUpn.Text = "1";
            this.txtUpn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUpn_KeyPress);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(95, 80);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(85, 28);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "&Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(190, 80);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(85, 28);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // UnitManagement
            // 
            this.AcceptButton = this.btnAdd;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(292, 122);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.txtUnit);
            this.Controls.Add(this.lblUpn);
            this.Controls.Add(this.txtUpn);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UnitManagement";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Units";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
