namespace School
{
    partial class Master2FieldLocal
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
            this.cmbDescription = new System.Windows.Forms.ComboBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblCaption1 = new System.Windows.Forms.Label();
            this.txtMainField = new System.Windows.Forms.TextBox();
            this.lblCaption2 = new System.Windows.Forms.Label();
            this.txtSubField = new System.Windows.Forms.TextBox();
            this.g1 = new System.Windows.Forms.DataGridView();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(12, 12);
            this.lblDescription.Size = new System.Drawing.Size(300, 16);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Text = "Master";
            // 
            // cmbDescription
            // 
            this.cmbDescription.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDescription.Location = new System.Drawing.Point(12, 30);
            this.cmbDescription.Size = new System.Drawing.Size(420, 21);
            this.cmbDescription.Name = "cmbDescription";
            this.cmbDescription.SelectedIndexChanged += new System.EventHandler(this.cmbDescription_SelectedIndexChanged);
            // 
            // lblCaption1
            // 
            this.lblCaption1.Location = new System.Drawing.Point(12, 62);
            this.lblCaption1.Size = new System.Drawing.Size(300, 16);
            this.lblCaption1.Name = "lblCaption1";
            this.lblCaption1.Text = "* Particulars";
            // 
            // txtMainField
            // 
            this.txtMainField.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMainField.Location = new System.Drawing.Point(12, 80);
            this.txtMainField.Size = new System.Drawing.Size(300, 20);
            this.txtMainField.Name = "txtMainField";
            // 
            // lblCaption2
            // 
            this.lblCaption2.Location = new System.Drawing.Point(322, 62);
            this.lblCaption2.Size = new System.Drawing.Size(110, 16);
            this.lblCaption2.Name = "lblCaption2";
            this.lblCaption2.Text = "* Code";
            // 
            // txtSubField
            // 
            this.txtSubField.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSubField.Location = new System.Drawing.Point(322, 80);
            this.txtSubField.Size = new System.Drawing.Size(110, 20);
            this.txtSubField.Name = "txtSubField";
            this.txtSubField.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSubField_KeyPress);
            // 
            // g1
            // 
            this.g1.AllowUserToDeleteRows = false;
            this.g1.ReadOnly = true;
            this.g1.Location = new System.Drawing.Point(12, 112);
            this.g1.Size = new System.Drawing.Size(520, 300);
            this.g1.Name = "g1";
            this.g1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.g1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g1_CellClick);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(12, 424);
            this.btnAdd.Size = new System.Drawing.Size(100, 28);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Text = "Add";
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(118, 424);
            this.btnEdit.Size = new System.Drawing.Size(100, 28);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Text = "Edit";
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEdit.Enabled = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(224, 424);
            this.btnRemove.Size = new System.Drawing.Size(100, 28);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Text = "Remove";
            this.btnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRemove.Enabled = false;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(330, 424);
            this.btnClear.Size = new System.Drawing.Size(100, 28);
            this.btnClear.Name = "btnClear";
            this.btnClear.Text = "Clear";
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(436, 424);
            this.btnExit.Size = new System.Drawing.Size(100, 28);
            this.btnExit.Name = "btnExit";
            this.btnExit.Text = "Exit";
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // Master2FieldLocal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 464);
            this.Controls.Add(this.cmbDescription);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblCaption1);
            this.Controls.Add(this.txtMainField);
            this.Controls.Add(this.lblCaption2);
            this.Controls.Add(this.txtSubField);
            this.Controls.Add(this.g1);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnExit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Master2FieldLocal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Masters [2 Fields]";
            this.Load += new System.EventHandler(this.Master2FieldLocal_Load);
            ((System.ComponentModel.ISupportInitialize)(this.g1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox cmbDescription;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblCaption1;
        private System.Windows.Forms.TextBox txtMainField;
        private System.Windows.Forms.Label lblCaption2;
        private System.Windows.Forms.TextBox txtSubField;
        private System.Windows.Forms.DataGridView g1;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnExit;
    }
}
