namespace School
{
    partial class Master2FieldFrn
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cmbDescription;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblCaption1;
        private System.Windows.Forms.TextBox txtMainField;
        private System.Windows.Forms.Label lblCaption2;
        private System.Windows.Forms.ComboBox cmbForeign;
        private System.Windows.Forms.DataGridView g1;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnExit;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cmbDescription = new System.Windows.Forms.ComboBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblCaption1 = new System.Windows.Forms.Label();
            this.txtMainField = new System.Windows.Forms.TextBox();
            this.lblCaption2 = new System.Windows.Forms.Label();
            this.cmbForeign = new System.Windows.Forms.ComboBox();
            this.g1 = new System.Windows.Forms.DataGridView();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).BeginInit();
            this.SuspendLayout();
            this.lblDescription.Location = new System.Drawing.Point(12, 12);
            this.lblDescription.Size = new System.Drawing.Size(300, 16);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Text = "Master";
            this.cmbDescription.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDescription.Location = new System.Drawing.Point(12, 30);
            this.cmbDescription.Size = new System.Drawing.Size(420, 21);
            this.cmbDescription.Name = "cmbDescription";
            this.cmbDescription.SelectedIndexChanged += new System.EventHandler(this.cmbDescription_SelectedIndexChanged);
            this.lblCaption1.Location = new System.Drawing.Point(12, 62);
            this.lblCaption1.Size = new System.Drawing.Size(200, 16);
            this.lblCaption1.Name = "lblCaption1";
            this.lblCaption1.Text = "* Name";
            this.txtMainField.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMainField.Location = new System.Drawing.Point(12, 80);
            this.txtMainField.Size = new System.Drawing.Size(200, 20);
            this.txtMainField.Name = "txtMainField";
            this.lblCaption2.Location = new System.Drawing.Point(222, 62);
            this.lblCaption2.Size = new System.Drawing.Size(210, 16);
            this.lblCaption2.Name = "lblCaption2";
            this.lblCaption2.Text = "* Within";
            this.cmbForeign.Location = new System.Drawing.Point(222, 80);
            this.cmbForeign.Size = new System.Drawing.Size(210, 21);
            this.cmbForeign.Name = "cmbForeign";
            this.g1.AllowUserToDeleteRows = false;
            this.g1.ReadOnly = true;
            this.g1.Location = new System.Drawing.Point(12, 112);
            this.g1.Size = new System.Drawing.Size(420, 220);
            this.g1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.g1.Name = "g1";
            this.btnAdd.Location = new System.Drawing.Point(12, 342);
            this.btnAdd.Size = new System.Drawing.Size(80, 26);
            this.btnAdd.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnExit.Location = new System.Drawing.Point(352, 342);
            this.btnExit.Size = new System.Drawing.Size(80, 26);
            this.btnExit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnExit.Name = "btnExit";
            this.btnExit.Text = "Close";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 380);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.cmbDescription);
            this.Controls.Add(this.lblCaption1);
            this.Controls.Add(this.txtMainField);
            this.Controls.Add(this.lblCaption2);
            this.Controls.Add(this.cmbForeign);
            this.Controls.Add(this.g1);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnExit);
            this.Name = "Master2FieldFrn";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Masters";
            this.Load += new System.EventHandler(this.Master2FieldFrn_Load);
            ((System.ComponentModel.ISupportInitialize)(this.g1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
