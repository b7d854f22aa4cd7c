namespace School
{
    partial class InstallmentRates
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.DataGridView g1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel pnlEntry;
        private System.Windows.Forms.Label lblCourse;
        private System.Windows.Forms.ComboBox cmbCourse;
        private System.Windows.Forms.Label lblBatch;
        private System.Windows.Forms.ComboBox cmbBatch;
        private System.Windows.Forms.Label lblSemester;
        private System.Windows.Forms.ComboBox cmbSemester;
        private System.Windows.Forms.Label lblFeeType;
        private System.Windows.Forms.ComboBox cmbFeeType;
        private System.Windows.Forms.Label lblInstalment;
        private System.Windows.Forms.TextBox txtInstalment;
        private System.Windows.Forms.Label lblDueDate;
        private School.DateTimePicker dtpDueDate;
        private System.Windows.Forms.Label lblFine;
        private System.Windows.Forms.TextBox txtFine;
        private System.Windows.Forms.DataGridView g2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFeeId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFee;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAmount;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDelete;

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
            this.lblTitle = new System.Windows.Forms.Label();
            this.g1 = new System.Windows.Forms.DataGridView();
            this.btnClose = new System.Windows.Forms.Button();
            this.pnlEntry = new System.Windows.Forms.Panel();
            this.lblCourse = new System.Windows.Forms.Label();
            this.cmbCourse = new System.Windows.Forms.ComboBox();
            this.lblBatch = new System.Windows.Forms.Label();
            this.cmbBatch = new System.Windows.Forms.ComboBox();
            this.lblSemester = new System.Windows.Forms.Label();
            this.cmbSemester = new System.Windows.Forms.ComboBox();
            this.lblFeeType = new System.Windows.Forms.Label();
            this.cmbFeeType = new System.Windows.Forms.ComboBox();
            this.lblInstalment = new System.Windows.Forms.Label();
            this.txtInstalment = new System.Windows.Forms.TextBox();
            this.lblDueDate = new System.Windows.Forms.Label();
            this.dtpDueDate = new School.DateTimePicker();
            this.lblFine = new System.Windows.Forms.Label();
            this.txtFine = new System.Windows.Forms.TextBox();
            this.g2 = new System.Windows.Forms.DataGridView();
            this.colFeeId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFee = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g2)).BeginInit();
            this.pnlEntry.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(600, 24);
            this.lblTitle.Text = "Instalment Chart";
            // 
            // pnlEntry: the class, fee type and instalment entered, with the fee heads' amounts
            // 
            this.pnlEntry.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlEntry.Name = "pnlEntry";
            this.pnlEntry.Size = new System.Drawing.Size(600, 210);
            this.pnlEntry.Controls.Add(this.lblCourse);
            this.pnlEntry.Controls.Add(this.cmbCourse);
            this.pnlEntry.Controls.Add(this.lblBatch);
            this.pnlEntry.Controls.Add(this.cmbBatch);
            this.pnlEntry.Controls.Add(this.lblSemester);
            this.pnlEntry.Controls.Add(this.cmbSemester);
            this.pnlEntry.Controls.Add(this.lblFeeType);
            this.pnlEntry.Controls.Add(this.cmbFeeType);
            this.pnlEntry.Controls.Add(this.lblInstalment);
            this.pnlEntry.Controls.Add(this.txtInstalment);
            this.pnlEntry.Controls.Add(this.lblDueDate);
            this.pnlEntry.Controls.Add(this.dtpDueDate);
            this.pnlEntry.Controls.Add(this.lblFine);
            this.pnlEntry.Controls.Add(this.txtFine);
            this.pnlEntry.Controls.Add(this.g2);
            this.pnlEntry.Controls.Add(this.btnSave);
            this.pnlEntry.Controls.Add(this.btnDelete);
            this.lblCourse.Location = new System.Drawing.Point(12, 10);
            this.lblCourse.Size = new System.Drawing.Size(75, 18);
            this.lblCourse.Name = "lblCourse";
            this.lblCourse.Text = "Course*";
            this.cmbCourse.Location = new System.Drawing.Point(90, 7);
            this.cmbCourse.Size = new System.Drawing.Size(160, 21);
            this.cmbCourse.Name = "cmbCourse";
            this.cmbCourse.SelectedIndexChanged += new System.EventHandler(this.showRates);
            this.lblBatch.Location = new System.Drawing.Point(265, 10);
            this.lblBatch.Size = new System.Drawing.Size(70, 18);
            this.lblBatch.Name = "lblBatch";
            this.lblBatch.Text = "Batch*";
            this.cmbBatch.Location = new System.Drawing.Point(340, 7);
            this.cmbBatch.Size = new System.Drawing.Size(130, 21);
            this.cmbBatch.Name = "cmbBatch";
            this.cmbBatch.SelectedIndexChanged += new System.EventHandler(this.showRates);
            this.lblSemester.Location = new System.Drawing.Point(12, 38);
            this.lblSemester.Size = new System.Drawing.Size(75, 18);
            this.lblSemester.Name = "lblSemester";
            this.lblSemester.Text = "Class*";
            this.cmbSemester.Location = new System.Drawing.Point(90, 35);
            this.cmbSemester.Size = new System.Drawing.Size(160, 21);
            this.cmbSemester.Name = "cmbSemester";
            this.cmbSemester.SelectedIndexChanged += new System.EventHandler(this.showRates);
            this.lblFeeType.Location = new System.Drawing.Point(265, 38);
            this.lblFeeType.Size = new System.Drawing.Size(70, 18);
            this.lblFeeType.Name = "lblFeeType";
            this.lblFeeType.Text = "Fee Type*";
            this.cmbFeeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFeeType.Location = new System.Drawing.Point(340, 35);
            this.cmbFeeType.Size = new System.Drawing.Size(130, 21);
            this.cmbFeeType.Name = "cmbFeeType";
            this.cmbFeeType.SelectedIndexChanged += new System.EventHandler(this.showRates);
            this.lblInstalment.Location = new System.Drawing.Point(12, 66);
            this.lblInstalment.Size = new System.Drawing.Size(75, 18);
            this.lblInstalment.Name = "lblInstalment";
            this.lblInstalment.Text = "Instalment#*";
            this.txtInstalment.Location = new System.Drawing.Point(90, 63);
            this.txtInstalment.Size = new System.Drawing.Size(50, 20);
            this.txtInstalment.Name = "txtInstalment";
            this.txtInstalment.Tag = "0";
            this.txtInstalment.TextChanged += new System.EventHandler(this.txtInstalment_TextChanged);
            this.lblDueDate.Location = new System.Drawing.Point(150, 66);
            this.lblDueDate.Size = new System.Drawing.Size(60, 18);
            this.lblDueDate.Name = "lblDueDate";
            this.lblDueDate.Text = "Due Date";
            this.dtpDueDate.Location = new System.Drawing.Point(212, 63);
            this.dtpDueDate.Size = new System.Drawing.Size(110, 20);
            this.dtpDueDate.Name = "dtpDueDate";
            this.dtpDueDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.lblFine.Location = new System.Drawing.Point(340, 66);
            this.lblFine.Size = new System.Drawing.Size(40, 18);
            this.lblFine.Name = "lblFine";
            this.lblFine.Text = "Fine";
            this.txtFine.Location = new System.Drawing.Point(385, 63);
            this.txtFine.Size = new System.Drawing.Size(85, 20);
            this.txtFine.Name = "txtFine";
            this.txtFine.Text = "0";
            // 
            // g2: the fee heads of the fee type, [0] feeId, [1] fee, [2] amount in the instalment
            // 
            this.g2.AllowUserToAddRows = false;
            this.g2.AllowUserToDeleteRows = false;
            this.g2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colFeeId, this.colFee, this.colAmount });
            this.g2.Location = new System.Drawing.Point(12, 92);
            this.g2.Size = new System.Drawing.Size(458, 110);
            this.g2.Name = "g2";
            this.g2.RowHeadersVisible = false;
            this.colFeeId.HeaderText = "feeId";
            this.colFeeId.Name = "colFeeId";
            this.colFeeId.Visible = false;
            this.colFee.HeaderText = "Fee";
            this.colFee.Name = "colFee";
            this.colFee.ReadOnly = true;
            this.colFee.Width = 250;
            this.colAmount.HeaderText = "Amount";
            this.colAmount.Name = "colAmount";
            this.colAmount.Width = 150;
            this.btnSave.Location = new System.Drawing.Point(485, 92);
            this.btnSave.Size = new System.Drawing.Size(90, 28);
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "&Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnDelete.Location = new System.Drawing.Point(485, 126);
            this.btnDelete.Size = new System.Drawing.Size(90, 28);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = "&Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // g1
            // 
            this.g1.AllowUserToAddRows = false;
            this.g1.AllowUserToDeleteRows = false;
            this.g1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g1.Name = "g1";
            this.g1.ReadOnly = true;
            this.g1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g1_CellClick);
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(600, 27);
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // InstallmentRates
            // 
            this.ClientSize = new System.Drawing.Size(600, 500);
            this.Controls.Add(this.g1);
            this.Controls.Add(this.pnlEntry);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblTitle);
            this.Name = "InstallmentRates";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Instalment Chart";
            this.Load += new System.EventHandler(this.InstallmentRates_Load);
            ((System.ComponentModel.ISupportInitialize)(this.g1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g2)).EndInit();
            this.pnlEntry.ResumeLayout(false);
            this.pnlEntry.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
