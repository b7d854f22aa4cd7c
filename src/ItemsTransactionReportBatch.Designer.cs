namespace School
{
    partial class ItemsTransactionReportBatch
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblHeading;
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
            this.lblHeading = new System.Windows.Forms.Label();
            this.g1 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHeading
            // 
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lblHeading.Height = 28;
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // g1
            // 
            this.g1.AllowUserToAddRows = false;
            this.g1.AllowUserToDeleteRows = false;
            this.g1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.g1.Name = "g1";
            this.g1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // ItemsTransactionReportBatch
            // 
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.g1);
            this.Controls.Add(this.lblHeading);
            this.Name = "ItemsTransactionReportBatch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Stock Report [Batch Wise]";
            this.Load += new System.EventHandler(this.ItemsTransactionReportBatch_Load);
            ((System.ComponentModel.ISupportInitialize)(this.g1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
