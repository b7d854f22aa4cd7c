namespace School
{
    partial class Commodities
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
            this.g1 = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblCommodity = new System.Windows.Forms.Label();
            this.txtCommodity = new System.Windows.Forms.TextBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.chkInventory = new System.Windows.Forms.CheckBox();
            this.btAdd = new System.Windows.Forms.Button();
            this.btChange = new System.Windows.Forms.Button();
            this.btClear = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // g1
            // 
            this.g1.AllowUserToAddRows = false;
            this.g1.AllowUserToDeleteRows = false;
            this.g1.ReadOnly = true;
            this.g1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.g1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g1.Name = "g1";
            this.g1.TabIndex = 1;
            this.g1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g1_CellClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblCommodity);
            this.panel1.Controls.Add(this.txtCommodity);
            this.panel1.Controls.Add(this.lblCode);
            this.panel1.Controls.Add(this.txtCode);
            this.panel1.Controls.Add(this.chkInventory);
            this.panel1.Controls.Add(this.btAdd);
            this.panel1.Controls.Add(this.btChange);
            this.panel1.Controls.Add(this.btClear);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(600, 85);
            this.panel1.TabIndex = 0;
            // 
            // lblCommodity
            // 
            this.lblCommodity.Location = new System.Drawing.Point(12, 8);
            this.lblCommodity.Name = "lblCommodity";
            this.lblCommodity.Size = new System.Drawing.Size(250, 15);
            this.lblCommodity.Text = "* Group Name";
            // 
            // txtCommodity
            // 
            this.txtCommodity.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCommodity.Location = new System.Drawing.Point(12, 26);
            this.txtCommodity.MaxLength = 50;
            this.txtCommodity.Name = "txtCommodity";
            this.txtCommodity.Size = new System.Drawing.Size(250, 20);
            this.txtCommodity.TabIndex = 0;
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(270, 8);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(100, 15);
            this.lblCode.Text = "* Code";
            // 
            // txtCode
            // 
            this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCode.Location = new System.Drawing.Point(270, 26);
            this.txtCode.MaxLength = 10;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(100, 20);
            this.txtCode.TabIndex = 1;
            // 
            // chkInventory
            // 
            this.chkInventory.Checked = true;
            this.chkInventory.Location = new System.Drawing.Point(380, 26);
            this.chkInventory.Name = "chkInventory";
            this.chkInventory.Size = new System.Drawing.Size(100, 20);
            this.chkInventory.TabIndex = 2;
            this.chkInventory.Text = "Inventory";
            // 
            // btAdd
            // 
            this.btAdd.Location = new System.Drawing.Point(12, 52);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(85, 28);
            this.btAdd.TabIndex = 3;
            this.btAdd.Text = "&Add";
            this.btAdd.UseVisualStyleBackColor = true;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // btChange
            // 
            this.btChange.Location = new System.Drawing.Point(103, 52);
            this.btChange.Name = "btChange";
            this.btChange.Size = new System.Drawing.Size(85, 28);
            this.btChange.TabIndex = 4;
            this.btChange.Text = "C&hange";
            this.btChange.UseVisualStyleBackColor = true;
            this.btChange.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // btClear
            // 
            this.btClear.Location = new System.Drawing.Point(194, 52);
            this.btClear.Name = "btClear";
            this.btClear.Size = new System.Drawing.Size(85, 28);
            this.btClear.TabIndex = 5;
            this.btClear.Text = "C&lear";
            this.btClear.UseVisualStyleBackColor = true;
            this.btClear.Click += new System.EventHandler(this.btClear_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(285, 52);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(85, 28);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // Commodities
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.g1);
            this.Controls.Add(this.panel1);
            this.Name = "Commodities";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Commodities";
            this.Load += new System.EventHandler(this.Commodities_Load);
            ((System.ComponentModel.ISupportInitialize)(this.g1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView g1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblCommodity;
        private System.Windows.Forms.TextBox txtCommodity;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.CheckBox chkInventory;
        private System.Windows.Forms.Button btAdd;
        private System.Windows.Forms.Button btChange;
        private System.Windows.Forms.Button btClear;
        private System.Windows.Forms.Button btnClose;
    }
}
