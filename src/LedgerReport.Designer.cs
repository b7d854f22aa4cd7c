namespace School
{
    partial class LedgerReport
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
            this.SuspendLayout();
            // 
            // g1
            // 
            this.g1.AllowUserToAddRows = false;
            this.g1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g1.Name = "g1";
            this.g1.ReadOnly = true;
            // 
            // LedgerReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 480);
            this.Controls.Add(this.g1);
            this.Name = "LedgerReport";
            this.Text = "Ledger";
            this.Load += new System.EventHandler(this.LedgerReport_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView g1;
    }
}
