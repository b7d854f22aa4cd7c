namespace School
{
    partial class ItemsTransactionReportBatch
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
            this.SuspendLayout();
            // 
            // ItemsTransactionReportBatch
            // 
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Name = "ItemsTransactionReportBatch";
            this.Text = "Stock Report [Batch Wise]";
            this.ResumeLayout(false);
        }
    }
}
