namespace School
{
    partial class Master2FrnLocal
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtMainField2 = new System.Windows.Forms.TextBox();
            this.lblCaption2 = new System.Windows.Forms.Label();
            this.lblCaption3 = new System.Windows.Forms.Label();
            this.cmbMainField3 = new System.Windows.Forms.ComboBox();
            this.lblCaption1 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtMainField1 = new System.Windows.Forms.TextBox();
            this.cmbDescription = new System.Windows.Forms.ComboBox();
            this.gpbControlPanel1 = new System.Windows.Forms.GroupBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.gpbControlPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // g1
            // 
            this.g1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g1.Location = new System.Drawing.Point(74, 155);
            this.g1.Name = "g1";
            this.g1.Size = new System.Drawing.Size(641, 304);
            this.g1.TabIndex = 20;
            this.g1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g1_CellClick);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.txtMainField2);
            this.groupBox1.Controls.Add(this.lblCaption2);
            this.groupBox1.Controls.Add(this.lblCaption3);
            this.groupBox1.Controls.Add(this.cmbMainField3);
            this.groupBox1.Controls.Add(this.lblCaption1);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtMainField1);
            this.groupBox1.Controls.Add(this.cmbDescription);
            this.groupBox1.Location = new System.Drawing.Point(74, 19);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(641, 125);
            this.groupBox1.TabIndex = 28;
            this.groupBox1.TabStop = false;
            // 
            // txtMainField2
            // 
            this.txtMainField2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMainField2.Location = new System.Drawing.Point(16, 89);
            this.txtMainField2.Name = "txtMainField2";
            this.txtMainField2.Size = new System.Drawing.Size(91, 20);
            this.txtMainField2.TabIndex = 30;
            this.txtMainField2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblCaption2
            // 
            this.lblCaption2.AutoSize = true;
            this.lblCaption2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption2.Location = new System.Drawing.Point(37, 71);
            this.lblCaption2.Name = "lblCaption2";
            this.lblCaption2.Size = new System.Drawing.Size(49, 16);
            this.lblCaption2.TabIndex = 29;
            this.lblCaption2.Text = "* Code";
            this.lblCaption2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCaption3
            // 
            this.lblCaption3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption3.Location = new System.Drawing.Point(427, 71);
            this.lblCaption3.Name = "lblCaption3";
            this.lblCaption3.Size = new System.Drawing.Size(183, 15);
            this.lblCaption3.TabIndex = 28;
            this.lblCaption3.Text = "* Foreign Table";
            this.lblCaption3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbMainField3
            // 
            this.cmbMainField3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMainField3.FormattingEnabled = true;
            this.cmbMainField3.Location = new System.Drawing.Point(427, 88);
            this.cmbMainField3.Name = "cmbMainField3";
            this.cmbMainField3.Size = new System.Drawing.Size(197, 21);
            this.cmbMainField3.TabIndex = 27;
            // 
            // lblCaption1
            // 
            this.lblCaption1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption1.Location = new System.Drawing.Point(112, 72);
            this.lblCaption1.Name = "lblCaption1";
            this.lblCaption1.Size = new System.Drawing.Size(311, 15);
            this.lblCaption1.TabIndex = 26;
            this.lblCaption1.Text = "* Particulars";
            this.lblCaption1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(16, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(594, 15);
            this.label1.TabIndex = 25;
            this.label1.Text = "Description";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtMainField1
            // 
            this.txtMainField1.Location = new System.Drawing.Point(110, 89);
            this.txtMainField1.Name = "txtMainField1";
            this.txtMainField1.Size = new System.Drawing.Size(314, 20);
            this.txtMainField1.TabIndex = 24;
            this.txtMainField1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cmbDescription
            // 
            this.cmbDescription.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDescription.FormattingEnabled = true;
            this.cmbDescription.Location = new System.Drawing.Point(16, 35);
            this.cmbDescription.Name = "cmbDescription";
            this.cmbDescription.Size = new System.Drawing.Size(607, 21);
            this.cmbDescription.TabIndex = 23;
            this.cmbDescription.SelectedIndexChanged += new System.EventHandler(this.cmbDescription_SelectedIndexChanged);
            this.cmbDescription.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbTable_KeyPress);
            // 
            // gpbControlPanel1
            // 
            this.gpbControlPanel1.BackColor = System.Drawing.Color.Transparent;
            this.gpbControlPanel1.Controls.Add(this.btnClear);
            this.gpbControlPanel1.Controls.Add(this.btnExit);
            this.gpbControlPanel1.Controls.Add(this.btnRemove);
            this.gpbControlPanel1.Controls.Add(this.btnEdit);
            this.gpbControlPanel1.Controls.Add(this.btnAdd);
            this.gpbControlPanel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gpbControlPanel1.Location = new System.Drawing.Point(74, 466);
            this.gpbControlPanel1.Name = "gpbControlPanel1";
            this.gpbControlPanel1.Size = new System.Drawing.Size(641, 56);
            this.gpbControlPanel1.TabIndex = 29;
            this.gpbControlPanel1.TabStop = false;
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(427, 15);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(72, 32);
            this.btnClear.TabIndex = 35;
            this.btnClear.Text = "&Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click_1);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(536, 15);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(84, 32);
            this.btnExit.TabIndex = 32;
            this.btnExit.Text = "&Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Enabled = false;
            this.btnRemove.Location = new System.Drawing.Point(282, 15);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(84, 32);
            this.btnRemove.TabIndex = 30;
            this.btnRemove.Text = "&Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Enabled = false;
            this.btnEdit.Location = new System.Drawing.Point(149, 15);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(84, 32);
            this.btnEdit.TabIndex = 29;
            this.btnEdit.Text = "&Edit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Location = new System.Drawing.Point(16, 15);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(84, 32);
            this.btnAdd.TabIndex = 28;
            this.btnAdd.Text = "&OK";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // Master2FrnLocal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(222)))), ((int)(((byte)(232)))));
            this.ClientSize = new System.Drawing.Size(789, 536);
            this.Controls.Add(this.gpbControlPanel1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.g1);
            this.Name = "Master2FrnLocal";
            this.Text = "Miscellaneous";
            this.Load += new System.EventHandler(this.Miscellaneous_Load);
            ((System.ComponentModel.ISupportInitialize)(this.g1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gpbControlPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView g1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblCaption1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtMainField1;
        private System.Windows.Forms.ComboBox cmbDescription;
        private System.Windows.Forms.GroupBox gpbControlPanel1;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Label lblCaption3;
        private System.Windows.Forms.ComboBox cmbMainField3;
        private System.Windows.Forms.Label lblCaption2;
        private System.Windows.Forms.TextBox txtMainField2;
        private System.Windows.Forms.Button btnClear;
    }
}
