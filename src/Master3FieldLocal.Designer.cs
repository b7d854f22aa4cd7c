namespace School
{
    partial class Master3FieldLocal
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblField1 = new System.Windows.Forms.Label();
            this.txtField1 = new System.Windows.Forms.TextBox();
            this.lblField2 = new System.Windows.Forms.Label();
            this.txtField2 = new System.Windows.Forms.TextBox();
            this.lblField3 = new System.Windows.Forms.Label();
            this.txtField3 = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.g1 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).BeginInit();
            this.SuspendLayout();
            // lblField1
            this.lblField1.Name = "lblField1";
            this.lblField1.Location = new System.Drawing.Point(12, 12);
            this.lblField1.Size = new System.Drawing.Size(110, 23);
            this.lblField1.Text = "* Field 1";
            this.lblField1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Controls.Add(this.lblField1);
            // txtField1
            this.txtField1.Name = "txtField1";
            this.txtField1.Location = new System.Drawing.Point(125, 12);
            this.txtField1.Size = new System.Drawing.Size(400, 23);
            this.Controls.Add(this.txtField1);
            // lblField2
            this.lblField2.Name = "lblField2";
            this.lblField2.Location = new System.Drawing.Point(12, 42);
            this.lblField2.Size = new System.Drawing.Size(110, 23);
            this.lblField2.Text = "* Field 2";
            this.lblField2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Controls.Add(this.lblField2);
            // txtField2
            this.txtField2.Name = "txtField2";
            this.txtField2.Location = new System.Drawing.Point(125, 42);
            this.txtField2.Size = new System.Drawing.Size(400, 46);
            this.txtField2.Multiline = true;
            this.Controls.Add(this.txtField2);
            // lblField3
            this.lblField3.Name = "lblField3";
            this.lblField3.Location = new System.Drawing.Point(12, 94);
            this.lblField3.Size = new System.Drawing.Size(110, 23);
            this.lblField3.Text = "Field 3";
            this.lblField3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Controls.Add(this.lblField3);
            // txtField3
            this.txtField3.Name = "txtField3";
            this.txtField3.Location = new System.Drawing.Point(125, 94);
            this.txtField3.Size = new System.Drawing.Size(100, 23);
            this.Controls.Add(this.txtField3);
            // btnAdd
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Location = new System.Drawing.Point(240, 92);
            this.btnAdd.Size = new System.Drawing.Size(80, 27);
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.Controls.Add(this.btnAdd);
            // btnClose
            this.btnClose.Name = "btnClose";
            this.btnClose.Location = new System.Drawing.Point(325, 92);
            this.btnClose.Size = new System.Drawing.Size(80, 27);
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.Controls.Add(this.btnClose);
            // g1
            this.g1.Name = "g1";
            this.g1.Location = new System.Drawing.Point(12, 128);
            this.g1.Size = new System.Drawing.Size(600, 300);
            this.g1.ReadOnly = true;
            this.g1.AllowUserToAddRows = false;
            this.g1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.Controls.Add(this.g1);
            // Master3FieldLocal
            this.ClientSize = new System.Drawing.Size(625, 440);
            this.Name = "Master3FieldLocal";
            this.Text = "Masters";
            this.Load += new System.EventHandler(this.Master3FieldLocal_Load);

            ((System.ComponentModel.ISupportInitialize)(this.g1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblField1;
        private System.Windows.Forms.TextBox txtField1;
        private System.Windows.Forms.Label lblField2;
        private System.Windows.Forms.TextBox txtField2;
        private System.Windows.Forms.Label lblField3;
        private System.Windows.Forms.TextBox txtField3;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DataGridView g1;
    }
}
