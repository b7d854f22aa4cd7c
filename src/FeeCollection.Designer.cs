namespace School
{
    partial class FeeCollection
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
            this.lblUsrNo = new System.Windows.Forms.Label();
            this.txtUsrNo = new System.Windows.Forms.TextBox();
            this.lblFeeType = new System.Windows.Forms.Label();
            this.txtFeeType = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblUsrNo.Location = new System.Drawing.Point(12, 15);
            this.lblUsrNo.Size = new System.Drawing.Size(100, 18);
            this.lblUsrNo.Name = "lblUsrNo";
            this.lblUsrNo.Text = "Student No";
            this.txtUsrNo.Location = new System.Drawing.Point(120, 12);
            this.txtUsrNo.Size = new System.Drawing.Size(150, 20);
            this.txtUsrNo.Name = "txtUsrNo";
            this.lblFeeType.Location = new System.Drawing.Point(12, 45);
            this.lblFeeType.Size = new System.Drawing.Size(100, 18);
            this.lblFeeType.Name = "lblFeeType";
            this.lblFeeType.Text = "Fee Type";
            this.txtFeeType.Location = new System.Drawing.Point(120, 42);
            this.txtFeeType.Size = new System.Drawing.Size(150, 20);
            this.txtFeeType.Name = "txtFeeType";
            this.btnClose.Location = new System.Drawing.Point(120, 75);
            this.btnClose.Size = new System.Drawing.Size(90, 28);
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 120);
            this.Controls.Add(this.lblUsrNo);
            this.Controls.Add(this.txtUsrNo);
            this.Controls.Add(this.lblFeeType);
            this.Controls.Add(this.txtFeeType);
            this.Controls.Add(this.btnClose);
            this.Name = "FeeCollection";
            this.Text = "Fee Collection";
            this.Load += new System.EventHandler(this.FeeCollection_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblUsrNo;
        private System.Windows.Forms.TextBox txtUsrNo;
        private System.Windows.Forms.Label lblFeeType;
        private System.Windows.Forms.TextBox txtFeeType;
        private System.Windows.Forms.Button btnClose;
    }
}
