namespace School
{
    partial class AccountsManagement
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblAccount;
        private System.Windows.Forms.Label lblMainHead;
        private System.Windows.Forms.Label lblSubHead;
        private System.Windows.Forms.Label lblParty;
        private System.Windows.Forms.Label lblBalancePeriod;
        private System.Windows.Forms.Label lblBalanceNature;
        private System.Windows.Forms.Label lblBalanceType;
        private System.Windows.Forms.TextBox txtAccount;
        private System.Windows.Forms.ComboBox cmbMainHead;
        private System.Windows.Forms.ComboBox cmbSubHead;
        private System.Windows.Forms.ComboBox cmbParty;
        private System.Windows.Forms.ComboBox cmbBalancePeriod;
        private System.Windows.Forms.ComboBox cmbBalanceNature;
        private System.Windows.Forms.ComboBox cmbBalanceType;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DataGridView g1;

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
            this.lblAccount = new System.Windows.Forms.Label();
            this.lblMainHead = new System.Windows.Forms.Label();
            this.lblSubHead = new System.Windows.Forms.Label();
            this.lblParty = new System.Windows.Forms.Label();
            this.lblBalancePeriod = new System.Windows.Forms.Label();
            this.lblBalanceNature = new System.Windows.Forms.Label();
            this.lblBalanceType = new System.Windows.Forms.Label();
            this.txtAccount = new System.Windows.Forms.TextBox();
            this.cmbMainHead = new System.Windows.Forms.ComboBox();
            this.cmbSubHead = new System.Windows.Forms.ComboBox();
            this.cmbParty = new System.Windows.Forms.ComboBox();
            this.cmbBalancePeriod = new System.Windows.Forms.ComboBox();
            this.cmbBalanceNature = new System.Windows.Forms.ComboBox();
            this.cmbBalanceType = new System.Windows.Forms.ComboBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.g1 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblAccount
            // 
            this.lblAccount.Location = new System.Drawing.Point(12, 15);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(95, 15);
            this.lblAccount.Text = "* A/c Name";
            // 
            // lblMainHead
            // 
            this.lblMainHead.Location = new System.Drawing.Point(12, 45);
            this.lblMainHead.Name = "lblMainHead";
            this.lblMainHead.Size = new System.Drawing.Size(95, 15);
            this.lblMainHead.Text = "* Main Head";
            // 
            // lblSubHead
            // 
            this.lblSubHead.Location = new System.Drawing.Point(12, 75);
            this.lblSubHead.Name = "lblSubHead";
            this.lblSubHead.Size = new System.Drawing.Size(95, 15);
            this.lblSubHead.Text = "Sub Head";
            // 
            // lblParty
            // 
            this.lblParty.Location = new System.Drawing.Point(12, 105);
            this.lblParty.Name = "lblParty";
            this.lblParty.Size = new System.Drawing.Size(95, 15);
            this.lblParty.Text = "Party";
            // 
            // lblBalancePeriod
            // 
            this.lblBalancePeriod.Location = new System.Drawing.Point(390, 15);
            this.lblBalancePeriod.Name = "lblBalancePeriod";
            this.lblBalancePeriod.Size = new System.Drawing.Size(95, 15);
            this.lblBalancePeriod.Text = "Balance Period";
            // 
            // lblBalanceNature
            // 
            this.lblBalanceNature.Location = new System.Drawing.Point(390, 45);
            this.lblBalanceNature.Name = "lblBalanceNature";
            this.lblBalanceNature.Size = new System.Drawing.Size(95, 15);
            this.lblBalanceNature.Text = "Balance Nature";
            // 
            // lblBalanceType
            // 
            this.lblBalanceType.Location = new System.Drawing.Point(390, 75);
            this.lblBalanceType.Name = "lblBalanceType";
            this.lblBalanceType.Size = new System.Drawing.Size(95, 15);
            this.lblBalanceType.Text = "Balance Type";
            // 
            // txtAccount
            // 
            this.txtAccount.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAccount.MaxLength = 60;
            this.txtAccount.Location = new System.Drawing.Point(110, 12);
            this.txtAccount.Name = "txtAccount";
            this.txtAccount.Size = new System.Drawing.Size(250, 20);
            this.txtAccount.TabIndex = 0;
            // 
            // cmbMainHead
            // 
            this.cmbMainHead.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMainHead.Location = new System.Drawing.Point(110, 42);
            this.cmbMainHead.Name = "cmbMainHead";
            this.cmbMainHead.Size = new System.Drawing.Size(250, 21);
            this.cmbMainHead.TabIndex = 1;
            this.cmbMainHead.SelectedIndexChanged += new System.EventHandler(this.cmbMainHead_SelectedIndexChanged);
            // 
            // cmbSubHead
            // 
            this.cmbSubHead.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSubHead.Location = new System.Drawing.Point(110, 72);
            this.cmbSubHead.Name = "cmbSubHead";
            this.cmbSubHead.Size = new System.Drawing.Size(250, 21);
            this.cmbSubHead.TabIndex = 2;
            // 
            // cmbParty
            // 
            this.cmbParty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParty.Location = new System.Drawing.Point(110, 102);
            this.cmbParty.Name = "cmbParty";
            this.cmbParty.Size = new System.Drawing.Size(250, 21);
            this.cmbParty.TabIndex = 3;
            // 
            // cmbBalancePeriod
            // 
            this.cmbBalancePeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBalancePeriod.Location = new System.Drawing.Point(490, 12);
            this.cmbBalancePeriod.Name = "cmbBalancePeriod";
            this.cmbBalancePeriod.Size = new System.Drawing.Size(150, 21);
            this.cmbBalancePeriod.TabIndex = 4;
            // 
            // cmbBalanceNature
            // 
            this.cmbBalanceNature.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBalanceNature.Location = new System.Drawing.Point(490, 42);
            this.cmbBalanceNature.Name = "cmbBalanceNature";
            this.cmbBalanceNature.Size = new System.Drawing.Size(150, 21);
            this.cmbBalanceNature.TabIndex = 5;
            // 
            // cmbBalanceType
            // 
            this.cmbBalanceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBalanceType.Location = new System.Drawing.Point(490, 72);
            this.cmbBalanceType.Name = "cmbBalanceType";
            this.cmbBalanceType.Size = new System.Drawing.Size(150, 21);
            this.cmbBalanceType.TabIndex = 6;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(390, 100);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(80, 26);
            this.btnAdd.TabIndex = 7;
            this.btnAdd.Text = "&Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(475, 100);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(80, 26);
            this.btnEdit.TabIndex = 8;
            this.btnEdit.Text = "&Edit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(560, 100);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(80, 26);
            this.btnClear.TabIndex = 9;
            this.btnClear.Text = "C&lear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(645, 100);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 26);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // g1
            // 
            this.g1.AllowUserToAddRows = false;
            this.g1.AllowUserToDeleteRows = false;
            this.g1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.g1.Location = new System.Drawing.Point(12, 140);
            this.g1.Name = "g1";
            this.g1.ReadOnly = true;
            this.g1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.g1.Size = new System.Drawing.Size(716, 318);
            this.g1.TabIndex = 11;
            this.g1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g1_CellClick);
            // 
            // AccountsManagement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(740, 470);
            this.Controls.Add(this.lblAccount);
            this.Controls.Add(this.lblMainHead);
            this.Controls.Add(this.lblSubHead);
            this.Controls.Add(this.lblParty);
            this.Controls.Add(this.lblBalancePeriod);
            this.Controls.Add(this.lblBalanceNature);
            this.Controls.Add(this.lblBalanceType);
            this.Controls.Add(this.txtAccount);
            this.Controls.Add(this.cmbMainHead);
            this.Controls.Add(this.cmbSubHead);
            this.Controls.Add(this.cmbParty);
            this.Controls.Add(this.cmbBalancePeriod);
            this.Controls.Add(this.cmbBalanceNature);
            this.Controls.Add(this.cmbBalanceType);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.g1);
            this.Name = "AccountsManagement";
            this.Text = "Add/Edit Accounts";
            this.Load += new System.EventHandler(this.AccountsManagement_Load);
            ((System.ComponentModel.ISupportInitialize)(this.g1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
