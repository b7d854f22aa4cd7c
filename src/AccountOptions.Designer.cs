namespace School
{
    partial class AccountOptions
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnSave = new System.Windows.Forms.Button();
            this.dtpCutoffDate = new DateTimePicker();
            this.cmbFinYear = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // btnSave
            // 
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnSave.Height = 32;
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "&Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // dtpCutoffDate
            // 
            this.dtpCutoffDate.CustomFormat = "dd-MM-yyyy";
            this.dtpCutoffDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpCutoffDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpCutoffDate.Name = "dtpCutoffDate";
            // 
            // cmbFinYear
            // 
            this.cmbFinYear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbFinYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFinYear.Name = "cmbFinYear";
            // 
            // AccountOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 560);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.btnSave);
            this.Name = "AccountOptions";
            this.Text = "A/c Settings";
            this.Load += new System.EventHandler(this.AccountOptions_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button btnSave;
        private DateTimePicker dtpCutoffDate;
        private System.Windows.Forms.ComboBox cmbFinYear;
    }
}
