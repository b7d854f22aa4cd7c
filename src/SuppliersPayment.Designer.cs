namespace School
{
    partial class SuppliersPayment
    {
        private void InitializeComponentPart3()
        {
            tabMain3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tabMain3.Controls.Add(label25, 0, 2);
            tabMain3.Controls.Add(tableLayoutPanel2, 0, 3);
            tabMain3.Controls.Add(tabTop3, 0, 0);
            tabMain3.Controls.Add(tableLayoutPanel5, 0, 1);
            tabMain3.Dock = System.Windows.Forms.DockStyle.Fill;
            tabMain3.Location = new System.Drawing.Point(0, 0);
            tabMain3.Name = "tabMain3";
            tabMain3.RowCount = 4;
            tabMain3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 24F));
            tabMain3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 62F));
            tabMain3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            tabMain3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6F));
            tabMain3.Size = new System.Drawing.Size(854, 605);
            tabMain3.TabIndex = 199;
            // 
            // label25
            // 
            label25.AutoSize = true;
            label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label25.Location = new System.Drawing.Point(4, 519);
            label25.Name = "label25";
            label25.Size = new System.Drawing.Size(36, 15);
            label25.TabIndex = 196;
            label25.Text = "Help:";
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            tableLayoutPanel2.ColumnCount = 8;
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6F));
            tableLayoutPanel2.Controls.Add(btnAdd3, 0, 0);
            tableLayoutPanel2.Controls.Add(btnEdit3, 1, 0);
            tableLayoutPanel2.Controls.Add(btnPrintSalaryVoucher, 3, 0);
            tableLayoutPanel2.Controls.Add(btnRemove3, 2, 0);
            tableLayoutPanel2.Controls.Add(this.button12, 7, 0);
            tableLayoutPanel2.Controls.Add(btnClear3, 5, 0);
            tableLayoutPanel2.Controls.Add(this.button14, 6, 0);
            tableLayoutPanel2.Controls.Add(btnPymtApproval, 4, 0);
            tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel2.Location = new System.Drawing.Point(1, 568);
            tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel2.Size = new System.Drawing.Size(852, 36);
            tableLayoutPanel2.TabIndex = 197;
            // 
            // btnAdd3
            // 
            btnAdd3.Dock = System.Windows.Forms.DockStyle.Fill;
            btnAdd3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnAdd3.ForeColor = System.Drawing.Color.Purple;
            btnAdd3.Location = new System.Drawing.Point(3, 3);
            btnAdd3.Margin = new System.Windows.Forms.Padding(1);
            btnAdd3.Name = "btnAdd3";
            btnAdd3.Size = new System.Drawing.Size(81, 30);
            btnAdd3.TabIndex = 183;
            btnAdd3.Text = "&OK";
            btnAdd3.UseVisualStyleBackColor = true;
            btnAdd3.Click += new System.EventHandler(this.btnAdd3_Click);
            // 
            // btnEdit3
            // 
            btnEdit3.Dock = System.Windows.Forms.DockStyle.Fill;
            btnEdit3.Enabled = false;
            btnEdit3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnEdit3.Location = new System.Drawing.Point(88, 3);
            btnEdit3.Margin = new System.Windows.Forms.Padding(1);
            btnEdit3.Name = "btnEdit3";
            btnEdit3.Size = new System.Drawing.Size(81, 30);
            btnEdit3.TabIndex = 215;
            btnEdit3.Text = "&Edit";
            btnEdit3.UseVisualStyleBackColor = true;
            btnEdit3.Click += new System.EventHandler(this.btnAdd3_Click);
            // 
            // btnPrintSalaryVoucher
            // 
            btnPrintSalaryVoucher.Dock = System.Windows.Forms.DockStyle.Fill;
            btnPrintSalaryVoucher.Enabled = false;
            btnPrintSalaryVoucher.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnPrintSalaryVoucher.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            btnPrintSalaryVoucher.Location = new System.Drawing.Point(258, 3);
            btnPrintSalaryVoucher.Margin = new System.Windows.Forms.Padding(1);
            btnPrintSalaryVoucher.Name = "btnPrintSalaryVoucher";
            btnPrintSalaryVoucher.Size = new System.Drawing.Size(181, 30);
            btnPrintSalaryVoucher.TabIndex = 219;
            btnPrintSalaryVoucher.Text = "Print Advance Voucher";
            btnPrintSalaryVoucher.UseVisualStyleBackColor = true;
            btnPrintSalaryVoucher.Click += new System.EventHandler(this.btnPrintSalaryVoucher_Click);
            // 
            // btnRemove3
            // 
            btnRemove3.Dock = System.Windows.Forms.DockStyle.Fill;
            btnRemove3.Enabled = false;
            btnRemove3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnRemove3.Location = new System.Drawing.Point(173, 3);
            btnRemove3.Margin = new System.Windows.Forms.Padding(1);
            btnRemove3.Name = "btnRemove3";
            btnRemove3.Size = new System.Drawing.Size(81, 30);
            btnRemove3.TabIndex = 197;
            btnRemove3.Text = "&Remove";
            btnRemove3.UseVisualStyleBackColor = true;
            // 
            // button12
            // 
            this.button12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button12.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.button12.Location = new System.Drawing.Point(798, 3);
            this.button12.Margin = new System.Windows.Forms.Padding(1);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(51, 30);
            this.button12.TabIndex = 216;
            this.button12.Text = "X";
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnClear3
            // 
            btnClear3.Dock = System.Windows.Forms.DockStyle.Fill;
            btnClear3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnClear3.Location = new System.Drawing.Point(628, 3);
            btnClear3.Margin = new System.Windows.Forms.Padding(1);
            btnClear3.Name = "btnClear3";
            btnClear3.Size = new System.Drawing.Size(81, 30);
            btnClear3.TabIndex = 218;
            btnClear3.Text = "&Clear";
            btnClear3.UseVisualStyleBackColor = true;
            btnClear3.Click += new System.EventHandler(this.btnClear3_Click);
            // 
            // button14
            // 
            this.button14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button14.Location = new System.Drawing.Point(713, 3);
            this.button14.Margin = new System.Windows.Forms.Padding(1);
            this.button14.Name = "button14";
            this.button14.Size = new System.Drawing.Size(81, 30);
            this.button14.TabIndex = 217;
            this.button14.Text = "Help?";
            this.button14.UseVisualStyleBackColor = true;
            // 
            // btnPymtApproval
            // 
            btnPymtApproval.Dock = System.Windows.Forms.DockStyle.Fill;
            btnPymtApproval.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnPymtApproval.Location = new System.Drawing.Point(443, 3);
            btnPymtApproval.Margin = new System.Windows.Forms.Padding(1);
            btnPymtApproval.Name = "btnPymtApproval";
            btnPymtApproval.Size = new System.Drawing.Size(181, 30);
            btnPymtApproval.TabIndex = 219;
            btnPymtApproval.Text = "Payment Approval";
            btnPymtApproval.UseVisualStyleBackColor = true;
            btnPymtApproval.Click += new System.EventHandler(this.btnPymtApproval_Click);
            // 
            // tabTop3
            // 
            tabTop3.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            tabTop3.ColumnCount = 7;
            tabTop3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13.96095F));
            tabTop3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.94603F));
            tabTop3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.30252F));
            tabTop3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.712359F));
            tabTop3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5976F));
            tabTop3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13.65721F));
            tabTop3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.82332F));
            tabTop3.Controls.Add(label34, 0, 4);
            tabTop3.Controls.Add(label35, 5, 2);
            tabTop3.Controls.Add(txtTransactionNo3, 1, 3);
            tabTop3.Controls.Add(label30, 0, 0);
            tabTop3.Controls.Add(cmbChequeStatus3, 5, 3);
            tabTop3.Controls.Add(label37, 6, 2);
            tabTop3.Controls.Add(cmbPaymentTo3, 0, 1);
            tabTop3.Controls.Add(lblTransactionNo3, 1, 2);
            tabTop3.Controls.Add(dtpStatusDate3, 6, 3);
            tabTop3.Controls.Add(label46, 0, 2);
            tabTop3.Controls.Add(cmbAcName3, 1, 1);
            tabTop3.Controls.Add(txtEntryNo3, 4, 1);
            tabTop3.Controls.Add(label31, 1, 0);
            tabTop3.Controls.Add(cmbPaymentMode3, 0, 3);
            tabTop3.Controls.Add(label32, 7, 0);
            tabTop3.Controls.Add(dtpDate3, 6, 1);
            tabTop3.Controls.Add(lblEntryNo3, 4, 0);
            tabTop3.Controls.Add(btnSearchVoucher3, 5, 1);
            tabTop3.Controls.Add(chkAuto3, 5, 0);
            tabTop3.Controls.Add(label48, 2, 2);
            tabTop3.Controls.Add(dtpChequeDate3, 2, 3);
            tabTop3.Controls.Add(btnSearchStaff3, 2, 0);
            tabTop3.Controls.Add(lblCompany3, 3, 2);
            tabTop3.Controls.Add(cmbBank3, 3, 3);
            tabTop3.Controls.Add(chkPassedOnly, 3, 0);
            tabTop3.Controls.Add(label29, 5, 4);
            tabTop3.Controls.Add(txtBankCharges32, 6, 4);
            tabTop3.Controls.Add(txtRemarks3, 1, 4);
            tabTop3.Dock = System.Windows.Forms.DockStyle.Fill;
            tabTop3.Location = new System.Drawing.Point(1, 1);
            tabTop3.Margin = new System.Windows.Forms.Padding(0);
            tabTop3.Name = "tabTop3";
            tabTop3.RowCount = 5;
            tabTop3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19F));
            tabTop3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 21F));
            tabTop3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19F));
            tabTop3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 21F));
            tabTop3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tabTop3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tabTop3.Size = new System.Drawing.Size(852, 144);
            tabTop3.TabIndex = 198;
            // 
            // label34
            // 
            label34.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            label34.AutoSize = true;
            label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label34.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            label34.Location = new System.Drawing.Point(2, 120);
            label34.Margin = new System.Windows.Forms.Padding(1);
            label34.Name = "label34";
            label34.Size = new System.Drawing.Size(115, 15);
            label34.TabIndex = 1974;
            label34.Text = "Remarks [if any]";
            label34.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label35
            // 
            label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label35.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            label35.Location = new System.Drawing.Point(635, 57);
            label35.Name = "label35";
            label35.Size = new System.Drawing.Size(97, 26);
            label35.TabIndex = 1963;
            label35.Text = "Chq Status";
            label35.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // txtTransactionNo3
            // 
            txtTransactionNo3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            txtTransactionNo3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtTransactionNo3.Enabled = false;
            txtTransactionNo3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtTransactionNo3.Location = new System.Drawing.Point(120, 85);
            txtTransactionNo3.Margin = new System.Windows.Forms.Padding(1);
            txtTransactionNo3.Name = "txtTransactionNo3";
            txtTransactionNo3.Size = new System.Drawing.Size(233, 22);
            txtTransactionNo3.TabIndex = 1965;
            txtTransactionNo3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label30
            // 
            label30.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            label30.AutoSize = true;
            label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label30.Location = new System.Drawing.Point(4, 12);
            label30.Name = "label30";
            label30.Size = new System.Drawing.Size(111, 15);
            label30.TabIndex = 1950;
            label30.Text = "Payment To";
            label30.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // cmbChequeStatus3
            // 
            cmbChequeStatus3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            cmbChequeStatus3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbChequeStatus3.Enabled = false;
            cmbChequeStatus3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cmbChequeStatus3.FormattingEnabled = true;
            cmbChequeStatus3.Location = new System.Drawing.Point(633, 85);
            cmbChequeStatus3.Margin = new System.Windows.Forms.Padding(1);
            cmbChequeStatus3.Name = "cmbChequeStatus3";
            cmbChequeStatus3.Size = new System.Drawing.Size(113, 21);
            cmbChequeStatus3.TabIndex = 1967;
            // 
            // label37
            // 
            label37.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            label37.AutoSize = true;
            label37.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label37.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            label37.Location = new System.Drawing.Point(751, 70);
            label37.Name = "label37";
            label37.Size = new System.Drawing.Size(97, 13);
            label37.TabIndex = 1969;
            label37.Text = "Status Date";
            label37.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // cmbPaymentTo3
            // 
            cmbPaymentTo3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            cmbPaymentTo3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbPaymentTo3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cmbPaymentTo3.FormattingEnabled = true;
            cmbPaymentTo3.Location = new System.Drawing.Point(2, 29);
            cmbPaymentTo3.Margin = new System.Windows.Forms.Padding(1);
            cmbPaymentTo3.Name = "cmbPaymentTo3";
            cmbPaymentTo3.Size = new System.Drawing.Size(115, 21);
            cmbPaymentTo3.TabIndex = 1951;
            cmbPaymentTo3.SelectedIndexChanged += new System.EventHandler(this.cmbPaymentTo3_SelectedIndexChanged);
            // 
            // lblTransactionNo3
            // 
            lblTransactionNo3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            lblTransactionNo3.AutoSize = true;
            lblTransactionNo3.BackColor = System.Drawing.Color.WhiteSmoke;
            lblTransactionNo3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTransactionNo3.Location = new System.Drawing.Point(122, 67);
            lblTransactionNo3.Name = "lblTransactionNo3";
            lblTransactionNo3.Size = new System.Drawing.Size(164, 16);
            lblTransactionNo3.TabIndex = 1964;
            lblTransactionNo3.Text = "Chq/DD/Ref# - Full Details";
            lblTransactionNo3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dtpStatusDate3
            // 
            dtpStatusDate3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dtpStatusDate3.CustomFormat = "dd-MMM-yyyy";
            dtpStatusDate3.Enabled = false;
            dtpStatusDate3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dtpStatusDate3.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpStatusDate3.Location = new System.Drawing.Point(749, 85);
            dtpStatusDate3.Margin = new System.Windows.Forms.Padding(1);
            dtpStatusDate3.Name = "dtpStatusDate3";
            dtpStatusDate3.Size = new System.Drawing.Size(101, 22);
            dtpStatusDate3.TabIndex = 1960;
            // 
            // label46
            // 
            label46.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            label46.AutoSize = true;
            label46.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label46.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            label46.Location = new System.Drawing.Point(4, 70);
            label46.Name = "label46";
            label46.Size = new System.Drawing.Size(111, 13);
            label46.TabIndex = 1968;
            label46.Text = "Payment In";
            // 
            // cmbAcName3
            // 
            cmbAcName3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            cmbAcName3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbAcName3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cmbAcName3.FormattingEnabled = true;
            cmbAcName3.Location = new System.Drawing.Point(120, 29);
            cmbAcName3.Margin = new System.Windows.Forms.Padding(1);
            cmbAcName3.Name = "cmbAcName3";
            cmbAcName3.Size = new System.Drawing.Size(233, 21);
            cmbAcName3.TabIndex = 1953;
            // 
            // txtEntryNo3
            // 
            txtEntryNo3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            txtEntryNo3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtEntryNo3.Location = new System.Drawing.Point(525, 28);
            txtEntryNo3.Margin = new System.Windows.Forms.Padding(0);
            txtEntryNo3.Name = "txtEntryNo3";
            txtEntryNo3.Size = new System.Drawing.Size(106, 22);
            txtEntryNo3.TabIndex = 1947;
            txtEntryNo3.Tag = "0";
            txtEntryNo3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label31
            // 
            label31.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label31.Location = new System.Drawing.Point(122, 14);
            label31.Name = "label31";
            label31.Size = new System.Drawing.Size(229, 13);
            label31.TabIndex = 1952;
            label31.Text = "Staff/Labour Name";
            label31.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cmbPaymentMode3
            // 
            cmbPaymentMode3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            cmbPaymentMode3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbPaymentMode3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cmbPaymentMode3.FormattingEnabled = true;
            cmbPaymentMode3.Location = new System.Drawing.Point(2, 85);
            cmbPaymentMode3.Margin = new System.Windows.Forms.Padding(1);
            cmbPaymentMode3.Name = "cmbPaymentMode3";
            cmbPaymentMode3.Size = new System.Drawing.Size(115, 21);
            cmbPaymentMode3.TabIndex = 1961;
            cmbPaymentMode3.SelectedIndexChanged += new System.EventHandler(this.cmbPaymentMode3_SelectedIndexChanged);
            // 
            // label32
            // 
            label32.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            label32.AutoSize = true;
            label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label32.Location = new System.Drawing.Point(751, 14);
            label32.Name = "label32";
            label32.Size = new System.Drawing.Size(97, 13);
            label32.TabIndex = 1946;
            label32.Text = "Payment Date";
            label32.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // dtpDate3
            // 
            dtpDate3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dtpDate3.CustomFormat = "dd-MMM-yyyy";
            dtpDate3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dtpDate3.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dtpDate3.Location = new System.Drawing.Point(749, 29);
            dtpDate3.Margin = new System.Windows.Forms.Padding(1);
            dtpDate3.Name = "dtpDate3";
            dtpDate3.Size = new System.Drawing.Size(101, 21);
            dtpDate3.TabIndex = 214;
            // 
            // lblEntryNo3
            // 
            lblEntryNo3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            lblEntryNo3.AutoSize = true;
            lblEntryNo3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblEntryNo3.Location = new System.Drawing.Point(528, 14);
            lblEntryNo3.Name = "lblEntryNo3";
            lblEntryNo3.Size = new System.Drawing.Size(100, 13);
            lblEntryNo3.TabIndex = 28;
            lblEntryNo3.Text = "* Voucher No";
            lblEntryNo3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // btnSearchVoucher3
            // 
            btnSearchVoucher3.Dock = System.Windows.Forms.DockStyle.Fill;
            btnSearchVoucher3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnSearchVoucher3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            btnSearchVoucher3.Location = new System.Drawing.Point(633, 29);
            btnSearchVoucher3.Margin = new System.Windows.Forms.Padding(1);
            btnSearchVoucher3.Name = "btnSearchVoucher3";
            btnSearchVoucher3.Size = new System.Drawing.Size(113, 26);
            btnSearchVoucher3.TabIndex = 183;
            btnSearchVoucher3.Text = "&Search";
            btnSearchVoucher3.UseVisualStyleBackColor = true;
            btnSearchVoucher3.Click += new System.EventHandler(this.btnSearchVoucher3_Click);
            // 
            // chkAuto3
            // 
            chkAuto3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            chkAuto3.AutoSize = true;
            chkAuto3.Checked = true;
            chkAuto3.CheckState = System.Windows.Forms.CheckState.Checked;
            chkAuto3.Location = new System.Drawing.Point(635, 4);
            chkAuto3.Name = "chkAuto3";
            chkAuto3.Size = new System.Drawing.Size(109, 20);
            chkAuto3.TabIndex = 1951;
            chkAuto3.Text = "Auto";
            chkAuto3.UseVisualStyleBackColor = true;
            // 
            // label48
            // 
            label48.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            label48.AutoSize = true;
            label48.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label48.Location = new System.Drawing.Point(356, 68);
            label48.Margin = new System.Windows.Forms.Padding(1, 1, 1, 2);
            label48.Name = "label48";
            label48.Size = new System.Drawing.Size(93, 13);
            label48.TabIndex = 1971;
            label48.Text = "Cheque/DD Date";
            // 
            // dtpChequeDate3
            // 
            dtpChequeDate3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dtpChequeDate3.CustomFormat = "dd-MMM-yyyy";
            dtpChequeDate3.Enabled = false;
            dtpChequeDate3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dtpChequeDate3.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpChequeDate3.Location = new System.Drawing.Point(356, 85);
            dtpChequeDate3.Margin = new System.Windows.Forms.Padding(1);
            dtpChequeDate3.Name = "dtpChequeDate3";
            dtpChequeDate3.Size = new System.Drawing.Size(93, 22);
            dtpChequeDate3.TabIndex = 1970;
            // 
            // btnSearchStaff3
            // 
            btnSearchStaff3.Dock = System.Windows.Forms.DockStyle.Fill;
            btnSearchStaff3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnSearchStaff3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            btnSearchStaff3.Location = new System.Drawing.Point(356, 2);
            btnSearchStaff3.Margin = new System.Windows.Forms.Padding(1);
            btnSearchStaff3.Name = "btnSearchStaff3";
            tabTop3.SetRowSpan(btnSearchStaff3, 2);
            btnSearchStaff3.Size = new System.Drawing.Size(93, 53);
            btnSearchStaff3.TabIndex = 1959;
            btnSearchStaff3.Text = "Search List [STEP 1]";
            btnSearchStaff3.UseVisualStyleBackColor = true;
            btnSearchStaff3.Click += new System.EventHandler(this.btnSearchStaff3_Click);
            // 
            // lblCompany3
            // 
            lblCompany3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            lblCompany3.AutoSize = true;
            lblCompany3.BackColor = System.Drawing.Color.WhiteSmoke;
            tabTop3.SetColumnSpan(lblCompany3, 2);
            lblCompany3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblCompany3.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            lblCompany3.Location = new System.Drawing.Point(452, 65);
            lblCompany3.Margin = new System.Windows.Forms.Padding(1, 1, 1, 2);
            lblCompany3.Name = "lblCompany3";
            lblCompany3.Size = new System.Drawing.Size(178, 16);
            lblCompany3.TabIndex = 1962;
            lblCompany3.Text = "* Company Bank A/c";
            lblCompany3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cmbBank3
            // 
            cmbBank3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            tabTop3.SetColumnSpan(cmbBank3, 2);
            cmbBank3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbBank3.Enabled = false;
            cmbBank3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cmbBank3.FormattingEnabled = true;
            cmbBank3.Location = new System.Drawing.Point(452, 85);
            cmbBank3.Margin = new System.Windows.Forms.Padding(1);
            cmbBank3.Name = "cmbBank3";
            cmbBank3.Size = new System.Drawing.Size(178, 21);
            cmbBank3.TabIndex = 1966;
            // 
            // chkPassedOnly
            // 
            chkPassedOnly.AutoSize = true;
            chkPassedOnly.BackColor = System.Drawing.Color.WhiteSmoke;
            chkPassedOnly.Checked = true;
            chkPassedOnly.CheckState = System.Windows.Forms.CheckState.Checked;
            chkPassedOnly.Dock = System.Windows.Forms.DockStyle.Fill;
            chkPassedOnly.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chkPassedOnly.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            chkPassedOnly.Location = new System.Drawing.Point(453, 1);
            chkPassedOnly.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            chkPassedOnly.Name = "chkPassedOnly";
            tabTop3.SetRowSpan(chkPassedOnly, 2);
            chkPassedOnly.Size = new System.Drawing.Size(69, 55);
            chkPassedOnly.TabIndex = 1951;
            chkPassedOnly.Text = "Show Passed Only";
            chkPassedOnly.UseVisualStyleBackColor = false;
            // 
            // label29
            // 
            label29.BackColor = System.Drawing.Color.WhiteSmoke;
            label29.Dock = System.Windows.Forms.DockStyle.Fill;
            label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label29.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            label29.Location = new System.Drawing.Point(633, 114);
            label29.Margin = new System.Windows.Forms.Padding(1);
            label29.Name = "label29";
            label29.Size = new System.Drawing.Size(113, 28);
            label29.TabIndex = 1972;
            label29.Text = "Bank Charges Paid to Company Bank";
            label29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBankCharges32
            // 
            txtBankCharges32.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            txtBankCharges32.Enabled = false;
            txtBankCharges32.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtBankCharges32.Location = new System.Drawing.Point(749, 114);
            txtBankCharges32.Margin = new System.Windows.Forms.Padding(1);
            txtBankCharges32.Name = "txtBankCharges32";
            txtBankCharges32.Size = new System.Drawing.Size(101, 22);
            txtBankCharges32.TabIndex = 1973;
            txtBankCharges32.Text = "0.00";
            txtBankCharges32.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtRemarks3
            // 
            tabTop3.SetColumnSpan(txtRemarks3, 4);
            txtRemarks3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtRemarks3.Location = new System.Drawing.Point(120, 114);
            txtRemarks3.Margin = new System.Windows.Forms.Padding(1);
            txtRemarks3.Multiline = true;
            txtRemarks3.Name = "txtRemarks3";
            txtRemarks3.Size = new System.Drawing.Size(510, 28);
            txtRemarks3.TabIndex = 1975;
            // 
            // tableLayoutPanel5
            // 
            tableLayoutPanel5.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            tableLayoutPanel5.ColumnCount = 8;
            tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.565985F));
            tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.946365F));
            tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28.02061F));
            tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.00883F));
            tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13.22864F));
            tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13.84284F));
            tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.937191F));
            tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.44954F));
            tableLayoutPanel5.Controls.Add(label39, 1, 0);
            tableLayoutPanel5.Controls.Add(label40, 2, 0);
            tableLayoutPanel5.Controls.Add(cmdPlus3, 0, 0);
            tableLayoutPanel5.Controls.Add(label41, 3, 0);
            tableLayoutPanel5.Controls.Add(txtAmount3, 5, 1);
            tableLayoutPanel5.Controls.Add(label42, 4, 0);
            tableLayoutPanel5.Controls.Add(label43, 5, 0);
            tableLayoutPanel5.Controls.Add(label44, 6, 0);
            tableLayoutPanel5.Controls.Add(txtYn3, 6, 1);
            tableLayoutPanel5.Controls.Add(g3, 0, 2);
            tableLayoutPanel5.Controls.Add(txtDue3, 4, 1);
            tableLayoutPanel5.Controls.Add(txtLastPaid3, 3, 1);
            tableLayoutPanel5.Controls.Add(txtAcName3, 2, 1);
            tableLayoutPanel5.Controls.Add(txtSl3, 1, 1);
            tableLayoutPanel5.Controls.Add(g32, 0, 3);
            tableLayoutPanel5.Controls.Add(lblApproved3, 7, 0);
            tableLayoutPanel5.Controls.Add(txtPassed3, 7, 1);
            tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel5.Location = new System.Drawing.Point(1, 146);
            tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel5.Name = "tableLayoutPanel5";
            tableLayoutPanel5.RowCount = 4;
            tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6F));
            tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 80F));
            tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6F));
            tableLayoutPanel5.Size = new System.Drawing.Size(852, 372);
            tableLayoutPanel5.TabIndex = 199;
            // 
            // label39
            // 
            label39.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            label39.AutoSize = true;
            label39.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label39.Location = new System.Drawing.Point(36, 17);
            label39.Name = "label39";
            label39.Size = new System.Drawing.Size(35, 13);
            label39.TabIndex = 1950;
            label39.Text = "S#";
            label39.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label40
            // 
            label40.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            label40.AutoSize = true;
            label40.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label40.Location = new System.Drawing.Point(79, 17);
            label40.Name = "label40";
            label40.Size = new System.Drawing.Size(227, 13);
            label40.TabIndex = 1950;
            label40.Text = "Staff/Labour Name";
            label40.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cmdPlus3
            // 
            cmdPlus3.Dock = System.Windows.Forms.DockStyle.Fill;
            cmdPlus3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cmdPlus3.ForeColor = System.Drawing.Color.Fuchsia;
            cmdPlus3.Location = new System.Drawing.Point(2, 2);
            cmdPlus3.Margin = new System.Windows.Forms.Padding(0);
            cmdPlus3.Name = "cmdPlus3";
            tableLayoutPanel5.SetRowSpan(cmdPlus3, 2);
            cmdPlus3.Size = new System.Drawing.Size(29, 51);
            cmdPlus3.TabIndex = 1959;
            cmdPlus3.Text = "+";
            cmdPlus3.UseVisualStyleBackColor = true;
            // 
            // label41
            // 
            label41.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            label41.AutoSize = true;
            label41.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label41.Location = new System.Drawing.Point(314, 4);
            label41.Name = "label41";
            label41.Size = new System.Drawing.Size(94, 26);
            label41.TabIndex = 1950;
            label41.Text = "Attendance   [in the Month]";
            label41.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // txtAmount3
            // 
            txtAmount3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            txtAmount3.Location = new System.Drawing.Point(525, 32);
            txtAmount3.Margin = new System.Windows.Forms.Padding(0);
            txtAmount3.Name = "txtAmount3";
            txtAmount3.Size = new System.Drawing.Size(115, 22);
            txtAmount3.TabIndex = 1947;
            txtAmount3.Tag = "0";
            txtAmount3.Text = "0.00";
            txtAmount3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtAmount3.Leave += new System.EventHandler(this.txtAmount_Leave);
            txtAmount3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAmount3_KeyUp);
            txtAmount3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAmount_KeyPress);
            txtAmount3.Enter += new System.EventHandler(this.txtAmount_Enter);
            // 
            // label42
            // 
            label42.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            label42.AutoSize = true;
            label42.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label42.Location = new System.Drawing.Point(416, 17);
            label42.Name = "label42";
            label42.Size = new System.Drawing.Size(104, 13);
            label42.TabIndex = 1950;
            label42.Text = "Due/Excess";
            label42.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label43
            // 
            label43.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            label43.AutoSize = true;
            label43.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label43.Location = new System.Drawing.Point(528, 17);
            label43.Name = "label43";
            label43.Size = new System.Drawing.Size(109, 13);
            label43.TabIndex = 1950;
            label43.Text = "* Payment";
            label43.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label44
            // 
            label44.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            label44.AutoSize = true;
            label44.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label44.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            label44.Location = new System.Drawing.Point(643, 15);
            label44.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            label44.Name = "label44";
            label44.Size = new System.Drawing.Size(64, 15);
            label44.TabIndex = 1950;
            label44.Text = "Due[Y/N]";
            label44.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // txtYn3
            // 
            txtYn3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            txtYn3.Location = new System.Drawing.Point(642, 32);
            txtYn3.Margin = new System.Windows.Forms.Padding(0);
            txtYn3.Name = "txtYn3";
            txtYn3.ReadOnly = true;
            txtYn3.Size = new System.Drawing.Size(66, 22);
            txtYn3.TabIndex = 1947;
            txtYn3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // g3
            // 
            g3.AllowUserToResizeColumns = false;
            g3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            g3.ColumnHeadersVisible = false;
            tableLayoutPanel5.SetColumnSpan(g3, 8);
            g3.Dock = System.Windows.Forms.DockStyle.Fill;
            g3.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            g3.Location = new System.Drawing.Point(2, 55);
            g3.Margin = new System.Windows.Forms.Padding(0);
            g3.Name = "g3";
            g3.ReadOnly = true;
            g3.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            g3.Size = new System.Drawing.Size(848, 289);
            g3.TabIndex = 3;
            g3.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g3_CellClick);
            // 
            // txtDue3
            // 
            txtDue3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            txtDue3.Location = new System.Drawing.Point(413, 32);
            txtDue3.Margin = new System.Windows.Forms.Padding(0);
            txtDue3.Name = "txtDue3";
            txtDue3.ReadOnly = true;
            txtDue3.Size = new System.Drawing.Size(110, 22);
            txtDue3.TabIndex = 1947;
            txtDue3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtLastPaid3
            // 
            txtLastPaid3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            txtLastPaid3.Location = new System.Drawing.Point(311, 32);
            txtLastPaid3.Margin = new System.Windows.Forms.Padding(0);
            txtLastPaid3.Name = "txtLastPaid3";
            txtLastPaid3.ReadOnly = true;
            txtLastPaid3.Size = new System.Drawing.Size(100, 22);
            txtLastPaid3.TabIndex = 1947;
            txtLastPaid3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtAcName3
            // 
            txtAcName3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            txtAcName3.Location = new System.Drawing.Point(76, 32);
            txtAcName3.Margin = new System.Windows.Forms.Padding(0);
            txtAcName3.Name = "txtAcName3";
            txtAcName3.ReadOnly = true;
            txtAcName3.Size = new System.Drawing.Size(233, 22);
            txtAcName3.TabIndex = 1947;
            // 
            // txtSl3
            // 
            txtSl3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            txtSl3.Location = new System.Drawing.Point(33, 32);
            txtSl3.Margin = new System.Windows.Forms.Padding(0);
            txtSl3.Name = "txtSl3";
            txtSl3.ReadOnly = true;
            txtSl3.Size = new System.Drawing.Size(41, 22);
            txtSl3.TabIndex = 1947;
            txtSl3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // g32
            // 
            g32.AllowUserToResizeColumns = false;
            g32.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            tableLayoutPanel5.SetColumnSpan(g32, 8);
            g32.Dock = System.Windows.Forms.DockStyle.Fill;
            g32.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            g32.Location = new System.Drawing.Point(2, 346);
            g32.Margin = new System.Windows.Forms.Padding(0);
            g32.Name = "g32";
            g32.ReadOnly = true;
            g32.ScrollBars = System.Windows.Forms.ScrollBars.None;
            g32.Size = new System.Drawing.Size(848, 24);
            g32.TabIndex = 3;
            // 
            // lblApproved3
            // 
            lblApproved3.AutoSize = true;
            lblApproved3.Dock = System.Windows.Forms.DockStyle.Fill;
            lblApproved3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblApproved3.Location = new System.Drawing.Point(713, 2);
            lblApproved3.Name = "lblApproved3";
            lblApproved3.Size = new System.Drawing.Size(134, 28);
            lblApproved3.TabIndex = 1950;
            lblApproved3.Text = "Passed for Payment";
            lblApproved3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // txtPassed3
            // 
            txtPassed3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            txtPassed3.Location = new System.Drawing.Point(710, 32);
            txtPassed3.Margin = new System.Windows.Forms.Padding(0);
            txtPassed3.Name = "txtPassed3";
            txtPassed3.ReadOnly = true;
            txtPassed3.Size = new System.Drawing.Size(140, 22);
            txtPassed3.TabIndex = 1947;
            txtPassed3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tabPage4
            // 
            tabPage4.Controls.Add(tableLayoutPanel6);
            tabPage4.Controls.Add(this.gpbControlPanel1);
            tabPage4.Location = new System.Drawing.Point(4, 25);
            tabPage4.Name = "tabPage4";
            tabPage4.Padding = new System.Windows.Forms.Padding(3);
            tabPage4.Size = new System.Drawing.Size(854, 605);
            tabPage4.TabIndex = 1;
            tabPage4.Text = "[Expense A/c Settings]";
            tabPage4.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel6
            // 
            tableLayoutPanel6.Anchor = System.Windows.Forms.AnchorStyles.None;
            tableLayoutPanel6.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
            tableLayoutPanel6.ColumnCount = 3;
            tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 29.60974F));
            tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 29.58431F));
            tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40.80595F));
            tableLayoutPanel6.Controls.Add(chkPrintVoucherReceipt2, 0, 12);
            tableLayoutPanel6.Controls.Add(label20, 1, 0);
            tableLayoutPanel6.Controls.Add(lblAcReload2, 0, 2);
            tableLayoutPanel6.Controls.Add(lblAcReload, 0, 1);
            tableLayoutPanel6.Controls.Add(lblAcName, 1, 1);
            tableLayoutPanel6.Controls.Add(lblAcName2, 1, 2);
            tableLayoutPanel6.Controls.Add(linkLabel8, 2, 11);
            tableLayoutPanel6.Controls.Add(lblAcDescription, 2, 1);
            tableLayoutPanel6.Controls.Add(lblAcDescription2, 2, 2);
            tableLayoutPanel6.Controls.Add(linkLabel7, 0, 11);
            tableLayoutPanel6.Controls.Add(linkLabel9, 1, 11);
            tableLayoutPanel6.Controls.Add(label36, 0, 0);
            tableLayoutPanel6.Controls.Add(label1, 0, 3);
            tableLayoutPanel6.Controls.Add(lblAcName3, 1, 3);
            tableLayoutPanel6.Controls.Add(label8, 2, 3);
            tableLayoutPanel6.Controls.Add(label38, 0, 4);
            tableLayoutPanel6.Controls.Add(lblAcName4, 1, 4);
            tableLayoutPanel6.Controls.Add(label47, 2, 4);
            tableLayoutPanel6.Controls.Add(tableLayoutPanel1, 1, 12);
            tableLayoutPanel6.Controls.Add(lblAcReload5, 0, 5);
            tableLayoutPanel6.Controls.Add(lblAcName5, 1, 5);
            tableLayoutPanel6.Controls.Add(lblAcDescription5, 2, 5);
            tableLayoutPanel6.Controls.Add(tableLayoutPanel7, 2, 0);
            tableLayoutPanel6.Controls.Add(label33, 0, 6);
            tableLayoutPanel6.Controls.Add(lblAcName6, 1, 6);
            tableLayoutPanel6.Controls.Add(label52, 2, 6);
            tableLayoutPanel6.Controls.Add(label53, 0, 7);
            tableLayoutPanel6.Controls.Add(lblAcName7, 1, 7);
            tableLayoutPanel6.Controls.Add(label55, 2, 7);
            tableLayoutPanel6.Controls.Add(label56, 0, 8);
            tableLayoutPanel6.Controls.Add(lblAcName8, 1, 8);
            tableLayoutPanel6.Controls.Add(label58, 2, 8);
            tableLayoutPanel6.Controls.Add(label59, 0, 9);
            tableLayoutPanel6.Controls.Add(lblAcName9, 1, 9);
            tableLayoutPanel6.Controls.Add(label61, 2, 9);
            tableLayoutPanel6.Controls.Add(label63, 0, 10);
            tableLayoutPanel6.Controls.Add(lblAcName10, 1, 10);
            tableLayoutPanel6.Controls.Add(label65, 2, 10);
            tableLayoutPanel6.Location = new System.Drawing.Point(16, 51);
            tableLayoutPanel6.Name = "tableLayoutPanel6";
            tableLayoutPanel6.RowCount = 13;
            tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.409112F));
            tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.40912F));
            tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.409113F));
            tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.408377F));
            tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.408245F));
            tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.406721F));
            tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.405392F));
            tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.405392F));
            tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.405392F));
            tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.407407F));
            tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.405392F));
            tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11368F));
            tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.406651F));
            tableLayoutPanel6.Size = new System.Drawing.Size(816, 333);
            tableLayoutPanel6.TabIndex = 22258;
            // 
            // label20
            // 
            label20.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            label20.AutoSize = true;
            label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label20.ForeColor = System.Drawing.Color.OrangeRed;
            label20.Location = new System.Drawing.Point(244, 7);
            label20.Margin = new System.Windows.Forms.Padding(1);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(237, 16);
            label20.TabIndex = 245;
            label20.Text = "A/c Name";
            label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAcReload2
            // 
            lblAcReload2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            lblAcReload2.AutoSize = true;
            lblAcReload2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblAcReload2.ForeColor = System.Drawing.Color.Fuchsia;
            lblAcReload2.Location = new System.Drawing.Point(5, 54);
            lblAcReload2.Name = "lblAcReload2";
            lblAcReload2.Size = new System.Drawing.Size(233, 13);
            lblAcReload2.TabIndex = 245;
            lblAcReload2.Text = "Bank Charges Paid to Supplier";
            lblAcReload2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAcReload
            // 
            lblAcReload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            lblAcReload.AutoSize = true;
            lblAcReload.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblAcReload.ForeColor = System.Drawing.Color.DarkSlateGray;
            lblAcReload.Location = new System.Drawing.Point(5, 30);
            lblAcReload.Name = "lblAcReload";
            lblAcReload.Size = new System.Drawing.Size(233, 13);
            lblAcReload.TabIndex = 245;
            lblAcReload.Text = "Cash Discount Received";
            lblAcReload.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAcName
            // 
            lblAcName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            lblAcName.AutoSize = true;
            lblAcName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblAcName.ForeColor = System.Drawing.Color.DarkSlateGray;
            lblAcName.Location = new System.Drawing.Point(246, 29);
            lblAcName.Name = "lblAcName";
            lblAcName.Size = new System.Drawing.Size(233, 16);
            lblAcName.TabIndex = 245;
            lblAcName.Text = "Expense 1";
            lblAcName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAcName2
            // 
            lblAcName2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            lblAcName2.AutoSize = true;
            lblAcName2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblAcName2.ForeColor = System.Drawing.Color.Fuchsia;
            lblAcName2.Location = new System.Drawing.Point(246, 53);
            lblAcName2.Name = "lblAcName2";
            lblAcName2.Size = new System.Drawing.Size(233, 16);
            lblAcName2.TabIndex = 245;
            lblAcName2.Text = "Expense 2";
            lblAcName2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // linkLabel8
            // 
            linkLabel8.AutoSize = true;
            linkLabel8.BackColor = System.Drawing.Color.Transparent;
        }
    }
}
