namespace School
{
    partial class SuppliersPayment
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
            this.btnAdd2 = new System.Windows.Forms.Button();
            this.btnAdd2.Name = "btnAdd2";
            this.btnAdd3 = new System.Windows.Forms.Button();
            this.btnAdd3.Name = "btnAdd3";
            this.btnAddPayment = new System.Windows.Forms.Button();
            this.btnAddPayment.Name = "btnAddPayment";
            this.btnClear2 = new System.Windows.Forms.Button();
            this.btnClear2.Name = "btnClear2";
            this.btnClear3 = new System.Windows.Forms.Button();
            this.btnClear3.Name = "btnClear3";
            this.btnEdit2 = new System.Windows.Forms.Button();
            this.btnEdit2.Name = "btnEdit2";
            this.btnEdit3 = new System.Windows.Forms.Button();
            this.btnEdit3.Name = "btnEdit3";
            this.btnEditPayment = new System.Windows.Forms.Button();
            this.btnEditPayment.Name = "btnEditPayment";
            this.btnEntryNo2 = new System.Windows.Forms.Button();
            this.btnEntryNo2.Name = "btnEntryNo2";
            this.btnLedger = new System.Windows.Forms.Button();
            this.btnLedger.Name = "btnLedger";
            this.btnPrintLedger = new System.Windows.Forms.Button();
            this.btnPrintLedger.Name = "btnPrintLedger";
            this.btnPrintSalaryVoucher = new System.Windows.Forms.Button();
            this.btnPrintSalaryVoucher.Name = "btnPrintSalaryVoucher";
            this.btnPrintVoucher = new System.Windows.Forms.Button();
            this.btnPrintVoucher.Name = "btnPrintVoucher";
            this.btnPymtApproval = new System.Windows.Forms.Button();
            this.btnPymtApproval.Name = "btnPymtApproval";
            this.btnReceiptSearch = new System.Windows.Forms.Button();
            this.btnReceiptSearch.Name = "btnReceiptSearch";
            this.btnRemove2 = new System.Windows.Forms.Button();
            this.btnRemove2.Name = "btnRemove2";
            this.btnRemove3 = new System.Windows.Forms.Button();
            this.btnRemove3.Name = "btnRemove3";
            this.btnRemoveAll6 = new System.Windows.Forms.Button();
            this.btnRemoveAll6.Name = "btnRemoveAll6";
            this.btnRemovePayment = new System.Windows.Forms.Button();
            this.btnRemovePayment.Name = "btnRemovePayment";
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnSearch.Name = "btnSearch";
            this.btnSearchCreditor2 = new System.Windows.Forms.Button();
            this.btnSearchCreditor2.Name = "btnSearchCreditor2";
            this.btnSearchStaff3 = new System.Windows.Forms.Button();
            this.btnSearchStaff3.Name = "btnSearchStaff3";
            this.btnSearchVoucher3 = new System.Windows.Forms.Button();
            this.btnSearchVoucher3.Name = "btnSearchVoucher3";
            this.btnVoucherSearch = new System.Windows.Forms.Button();
            this.btnVoucherSearch.Name = "btnVoucherSearch";
            this.btnWorkInProgress = new System.Windows.Forms.Button();
            this.btnWorkInProgress.Name = "btnWorkInProgress";
            this.button12 = new System.Windows.Forms.Button();
            this.button12.Name = "button12";
            this.button14 = new System.Windows.Forms.Button();
            this.button14.Name = "button14";
            this.button20 = new System.Windows.Forms.Button();
            this.button20.Name = "button20";
            this.button24 = new System.Windows.Forms.Button();
            this.button24.Name = "button24";
            this.button3 = new System.Windows.Forms.Button();
            this.button3.Name = "button3";
            this.button32 = new System.Windows.Forms.Button();
            this.button32.Name = "button32";
            this.button35 = new System.Windows.Forms.Button();
            this.button35.Name = "button35";
            this.button6 = new System.Windows.Forms.Button();
            this.button6.Name = "button6";
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox1.Name = "checkBox1";
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox2.Name = "checkBox2";
            this.chkAuto = new System.Windows.Forms.CheckBox();
            this.chkAuto.Name = "chkAuto";
            this.chkAuto2 = new System.Windows.Forms.CheckBox();
            this.chkAuto2.Name = "chkAuto2";
            this.chkAuto3 = new System.Windows.Forms.CheckBox();
            this.chkAuto3.Name = "chkAuto3";
            this.chkPassedOnly = new System.Windows.Forms.CheckBox();
            this.chkPassedOnly.Name = "chkPassedOnly";
            this.chkPrint = new System.Windows.Forms.CheckBox();
            this.chkPrint.Name = "chkPrint";
            this.chkTotalPayable7 = new System.Windows.Forms.CheckBox();
            this.chkTotalPayable7.Name = "chkTotalPayable7";
            this.cmbAcName2 = new System.Windows.Forms.ComboBox();
            this.cmbAcName2.Name = "cmbAcName2";
            this.cmbAcName3 = new System.Windows.Forms.ComboBox();
            this.cmbAcName3.Name = "cmbAcName3";
            this.cmbBank2 = new System.Windows.Forms.ComboBox();
            this.cmbBank2.Name = "cmbBank2";
            this.cmbBank3 = new System.Windows.Forms.ComboBox();
            this.cmbBank3.Name = "cmbBank3";
            this.cmbChequeStatus3 = new System.Windows.Forms.ComboBox();
            this.cmbChequeStatus3.Name = "cmbChequeStatus3";
            this.cmbEmpNo2 = new System.Windows.Forms.ComboBox();
            this.cmbEmpNo2.Name = "cmbEmpNo2";
            this.cmbParty2 = new System.Windows.Forms.ComboBox();
            this.cmbParty2.Name = "cmbParty2";
            this.cmbParty6 = new System.Windows.Forms.ComboBox();
            this.cmbParty6.Name = "cmbParty6";
            this.cmbParty7 = new System.Windows.Forms.ComboBox();
            this.cmbParty7.Name = "cmbParty7";
            this.cmbPaymentMode2 = new System.Windows.Forms.ComboBox();
            this.cmbPaymentMode2.Name = "cmbPaymentMode2";
            this.cmbPaymentMode3 = new System.Windows.Forms.ComboBox();
            this.cmbPaymentMode3.Name = "cmbPaymentMode3";
            this.cmbPaymentTo3 = new System.Windows.Forms.ComboBox();
            this.cmbPaymentTo3.Name = "cmbPaymentTo3";
            this.cmdPlus3 = new System.Windows.Forms.Button();
            this.cmdPlus3.Name = "cmdPlus3";
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.comboBox1.Name = "comboBox1";
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.comboBox2.Name = "comboBox2";
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.comboBox3.Name = "comboBox3";
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.comboBox4.Name = "comboBox4";
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.dataGridView1.Name = "dataGridView1";
            this.dateTimePicker1 = new DateTimePicker();
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker2 = new DateTimePicker();
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker3 = new DateTimePicker();
            this.dateTimePicker3.Name = "dateTimePicker3";
            this.dateTimePicker4 = new DateTimePicker();
            this.dateTimePicker4.Name = "dateTimePicker4";
            this.dtpChequeDate3 = new DateTimePicker();
            this.dtpChequeDate3.Name = "dtpChequeDate3";
            this.dtpChqFrom = new DateTimePicker();
            this.dtpChqFrom.Name = "dtpChqFrom";
            this.dtpChqTo = new DateTimePicker();
            this.dtpChqTo.Name = "dtpChqTo";
            this.dtpDate2 = new DateTimePicker();
            this.dtpDate2.Name = "dtpDate2";
            this.dtpDate3 = new DateTimePicker();
            this.dtpDate3.Name = "dtpDate3";
            this.dtpDate7 = new DateTimePicker();
            this.dtpDate7.Name = "dtpDate7";
            this.dtpFromDate = new DateTimePicker();
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate6 = new DateTimePicker();
            this.dtpFromDate6.Name = "dtpFromDate6";
            this.dtpStatusDate3 = new DateTimePicker();
            this.dtpStatusDate3.Name = "dtpStatusDate3";
            this.g1 = new System.Windows.Forms.DataGridView();
            this.g1.Name = "g1";
            this.g12 = new System.Windows.Forms.DataGridView();
            this.g12.Name = "g12";
            this.g2 = new System.Windows.Forms.DataGridView();
            this.g2.Name = "g2";
            this.g22 = new System.Windows.Forms.DataGridView();
            this.g22.Name = "g22";
            this.g3 = new System.Windows.Forms.DataGridView();
            this.g3.Name = "g3";
            this.g32 = new System.Windows.Forms.DataGridView();
            this.g32.Name = "g32";
            this.g33 = new System.Windows.Forms.DataGridView();
            this.g33.Name = "g33";
            this.g5 = new System.Windows.Forms.DataGridView();
            this.g5.Name = "g5";
            this.g52 = new System.Windows.Forms.DataGridView();
            this.g52.Name = "g52";
            this.g6 = new System.Windows.Forms.DataGridView();
            this.g6.Name = "g6";
            this.g62 = new System.Windows.Forms.DataGridView();
            this.g62.Name = "g62";
            this.g7 = new System.Windows.Forms.DataGridView();
            this.g7.Name = "g7";
            this.g72 = new System.Windows.Forms.DataGridView();
            this.g72.Name = "g72";
            this.gpbControlPanel1 = new System.Windows.Forms.GroupBox();
            this.gpbControlPanel1.Name = "gpbControlPanel1";
            this.label1 = new System.Windows.Forms.Label();
            this.label1.Name = "label1";
            this.label11 = new System.Windows.Forms.Label();
            this.label11.Name = "label11";
            this.label13 = new System.Windows.Forms.Label();
            this.label13.Name = "label13";
            this.label18 = new System.Windows.Forms.Label();
            this.label18.Name = "label18";
            this.label20 = new System.Windows.Forms.Label();
            this.label20.Name = "label20";
            this.label22 = new System.Windows.Forms.Label();
            this.label22.Name = "label22";
            this.label23 = new System.Windows.Forms.Label();
            this.label23.Name = "label23";
            this.label25 = new System.Windows.Forms.Label();
            this.label25.Name = "label25";
            this.label27 = new System.Windows.Forms.Label();
            this.label27.Name = "label27";
            this.label28 = new System.Windows.Forms.Label();
            this.label28.Name = "label28";
            this.label29 = new System.Windows.Forms.Label();
            this.label29.Name = "label29";
            this.label30 = new System.Windows.Forms.Label();
            this.label30.Name = "label30";
            this.label31 = new System.Windows.Forms.Label();
            this.label31.Name = "label31";
            this.label32 = new System.Windows.Forms.Label();
            this.label32.Name = "label32";
            this.label33 = new System.Windows.Forms.Label();
            this.label33.Name = "label33";
            this.label34 = new System.Windows.Forms.Label();
            this.label34.Name = "label34";
            this.label35 = new System.Windows.Forms.Label();
            this.label35.Name = "label35";
            this.label36 = new System.Windows.Forms.Label();
            this.label36.Name = "label36";
            this.label37 = new System.Windows.Forms.Label();
            this.label37.Name = "label37";
            this.label38 = new System.Windows.Forms.Label();
            this.label38.Name = "label38";
            this.label39 = new System.Windows.Forms.Label();
            this.label39.Name = "label39";
            this.label40 = new System.Windows.Forms.Label();
            this.label40.Name = "label40";
            this.label41 = new System.Windows.Forms.Label();
            this.label41.Name = "label41";
            this.label42 = new System.Windows.Forms.Label();
            this.label42.Name = "label42";
            this.label43 = new System.Windows.Forms.Label();
            this.label43.Name = "label43";
            this.label44 = new System.Windows.Forms.Label();
            this.label44.Name = "label44";
            this.label46 = new System.Windows.Forms.Label();
            this.label46.Name = "label46";
            this.label47 = new System.Windows.Forms.Label();
            this.label47.Name = "label47";
            this.label48 = new System.Windows.Forms.Label();
            this.label48.Name = "label48";
            this.label5 = new System.Windows.Forms.Label();
            this.label5.Name = "label5";
            this.label51 = new System.Windows.Forms.Label();
            this.label51.Name = "label51";
            this.label52 = new System.Windows.Forms.Label();
            this.label52.Name = "label52";
            this.label53 = new System.Windows.Forms.Label();
            this.label53.Name = "label53";
            this.label54 = new System.Windows.Forms.Label();
            this.label54.Name = "label54";
            this.label55 = new System.Windows.Forms.Label();
            this.label55.Name = "label55";
            this.label56 = new System.Windows.Forms.Label();
            this.label56.Name = "label56";
            this.label57 = new System.Windows.Forms.Label();
            this.label57.Name = "label57";
            this.label58 = new System.Windows.Forms.Label();
            this.label58.Name = "label58";
            this.label59 = new System.Windows.Forms.Label();
            this.label59.Name = "label59";
            this.label60 = new System.Windows.Forms.Label();
            this.label60.Name = "label60";
            this.label61 = new System.Windows.Forms.Label();
            this.label61.Name = "label61";
            this.label62 = new System.Windows.Forms.Label();
            this.label62.Name = "label62";
            this.label63 = new System.Windows.Forms.Label();
            this.label63.Name = "label63";
            this.label64 = new System.Windows.Forms.Label();
            this.label64.Name = "label64";
            this.label65 = new System.Windows.Forms.Label();
            this.label65.Name = "label65";
            this.label66 = new System.Windows.Forms.Label();
            this.label66.Name = "label66";
            this.label67 = new System.Windows.Forms.Label();
            this.label67.Name = "label67";
            this.label68 = new System.Windows.Forms.Label();
            this.label68.Name = "label68";
            this.label69 = new System.Windows.Forms.Label();
            this.label69.Name = "label69";
            this.label70 = new System.Windows.Forms.Label();
            this.label70.Name = "label70";
            this.label71 = new System.Windows.Forms.Label();
            this.label71.Name = "label71";
            this.label72 = new System.Windows.Forms.Label();
            this.label72.Name = "label72";
            this.label73 = new System.Windows.Forms.Label();
            this.label73.Name = "label73";
            this.label74 = new System.Windows.Forms.Label();
            this.label74.Name = "label74";
            this.label75 = new System.Windows.Forms.Label();
            this.label75.Name = "label75";
            this.label76 = new System.Windows.Forms.Label();
            this.label76.Name = "label76";
            this.label77 = new System.Windows.Forms.Label();
            this.label77.Name = "label77";
            this.label78 = new System.Windows.Forms.Label();
            this.label78.Name = "label78";
            this.label79 = new System.Windows.Forms.Label();
            this.label79.Name = "label79";
            this.label8 = new System.Windows.Forms.Label();
            this.label8.Name = "label8";
            this.label80 = new System.Windows.Forms.Label();
            this.label80.Name = "label80";
            this.label81 = new System.Windows.Forms.Label();
            this.label81.Name = "label81";
            this.label82 = new System.Windows.Forms.Label();
            this.label82.Name = "label82";
            this.label83 = new System.Windows.Forms.Label();
            this.label83.Name = "label83";
            this.lblAcDescription = new System.Windows.Forms.Label();
            this.lblAcDescription.Name = "lblAcDescription";
            this.lblAcDescription2 = new System.Windows.Forms.Label();
            this.lblAcDescription2.Name = "lblAcDescription2";
            this.lblAcDescription5 = new System.Windows.Forms.Label();
            this.lblAcDescription5.Name = "lblAcDescription5";
            this.lblAcName = new System.Windows.Forms.Label();
            this.lblAcName.Name = "lblAcName";
            this.lblAcName10 = new System.Windows.Forms.Label();
            this.lblAcName10.Name = "lblAcName10";
            this.lblAcName2 = new System.Windows.Forms.Label();
            this.lblAcName2.Name = "lblAcName2";
            this.lblAcName3 = new System.Windows.Forms.Label();
            this.lblAcName3.Name = "lblAcName3";
            this.lblAcName4 = new System.Windows.Forms.Label();
            this.lblAcName4.Name = "lblAcName4";
            this.lblAcName6 = new System.Windows.Forms.Label();
            this.lblAcName6.Name = "lblAcName6";
            this.lblAcName7 = new System.Windows.Forms.Label();
            this.lblAcName7.Name = "lblAcName7";
            this.lblAcName8 = new System.Windows.Forms.Label();
            this.lblAcName8.Name = "lblAcName8";
            this.lblAcName9 = new System.Windows.Forms.Label();
            this.lblAcName9.Name = "lblAcName9";
            this.lblAcReload = new System.Windows.Forms.Label();
            this.lblAcReload.Name = "lblAcReload";
            this.lblAcReload2 = new System.Windows.Forms.Label();
            this.lblAcReload2.Name = "lblAcReload2";
            this.lblAcReload5 = new System.Windows.Forms.Label();
            this.lblAcReload5.Name = "lblAcReload5";
            this.lblApproved = new System.Windows.Forms.Label();
            this.lblApproved.Name = "lblApproved";
            this.lblApproved3 = new System.Windows.Forms.Label();
            this.lblApproved3.Name = "lblApproved3";
            this.lblBankCharges = new System.Windows.Forms.Label();
            this.lblBankCharges.Name = "lblBankCharges";
            this.lblBankCharges2 = new System.Windows.Forms.Label();
            this.lblBankCharges2.Name = "lblBankCharges2";
            this.lblCompany = new System.Windows.Forms.Label();
            this.lblCompany.Name = "lblCompany";
            this.lblCompany3 = new System.Windows.Forms.Label();
            this.lblCompany3.Name = "lblCompany3";
            this.lblDetails = new System.Windows.Forms.Label();
            this.lblDetails.Name = "lblDetails";
            this.lblEmployee2 = new System.Windows.Forms.Label();
            this.lblEmployee2.Name = "lblEmployee2";
            this.lblEntryNo3 = new System.Windows.Forms.Label();
            this.lblEntryNo3.Name = "lblEntryNo3";
            this.lblHelp = new System.Windows.Forms.Label();
            this.lblHelp.Name = "lblHelp";
            this.lblLessRs = new System.Windows.Forms.Label();
            this.lblLessRs.Name = "lblLessRs";
            this.lblParty = new System.Windows.Forms.Label();
            this.lblParty.Name = "lblParty";
            this.lblParty2 = new System.Windows.Forms.Label();
            this.lblParty2.Name = "lblParty2";
            this.lblParty6 = new System.Windows.Forms.Label();
            this.lblParty6.Name = "lblParty6";
            this.lblTransactionNo = new System.Windows.Forms.Label();
            this.lblTransactionNo.Name = "lblTransactionNo";
            this.lblTransactionNo3 = new System.Windows.Forms.Label();
            this.lblTransactionNo3.Name = "lblTransactionNo3";
            this.linkLabel7 = new System.Windows.Forms.LinkLabel();
            this.linkLabel7.Name = "linkLabel7";
            this.linkLabel8 = new System.Windows.Forms.LinkLabel();
            this.linkLabel8.Name = "linkLabel8";
            this.linkLabel9 = new System.Windows.Forms.LinkLabel();
            this.linkLabel9.Name = "linkLabel9";
            this.optBounced = new System.Windows.Forms.RadioButton();
            this.optBounced.Name = "optBounced";
            this.optCancelled = new System.Windows.Forms.RadioButton();
            this.optCancelled.Name = "optCancelled";
            this.optCashed = new System.Windows.Forms.RadioButton();
            this.optCashed.Name = "optCashed";
            this.optCreditDays7 = new System.Windows.Forms.RadioButton();
            this.optCreditDays7.Name = "optCreditDays7";
            this.optPending = new System.Windows.Forms.RadioButton();
            this.optPending.Name = "optPending";
            this.optSupplier7 = new System.Windows.Forms.RadioButton();
            this.optSupplier7.Name = "optSupplier7";
            this.tabBottom = new System.Windows.Forms.TableLayoutPanel();
            this.tabBottom.Name = "tabBottom";
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabControl1.Name = "tabControl1";
            this.tabMain3 = new System.Windows.Forms.TableLayoutPanel();
            this.tabMain3.Name = "tabMain3";
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage1.Name = "tabPage1";
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage2.Name = "tabPage2";
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage3.Name = "tabPage3";
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage4.Name = "tabPage4";
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage5.Name = "tabPage5";
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tabPage6.Name = "tabPage6";
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.tabPage7.Name = "tabPage7";
            this.tabTop = new System.Windows.Forms.TableLayoutPanel();
            this.tabTop.Name = "tabTop";
            this.tabTop3 = new System.Windows.Forms.TableLayoutPanel();
            this.tabTop3.Name = "tabTop3";
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel15.Name = "tableLayoutPanel15";
            this.tableLayoutPanel16 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel16.Name = "tableLayoutPanel16";
            this.tableLayoutPanel17 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel17.Name = "tableLayoutPanel17";
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox1.Name = "textBox1";
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox2.Name = "textBox2";
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.textBox3.Name = "textBox3";
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.textBox4.Name = "textBox4";
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.textBox5.Name = "textBox5";
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.textBox6.Name = "textBox6";
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.textBox7.Name = "textBox7";
            this.txtAcName2 = new System.Windows.Forms.TextBox();
            this.txtAcName2.Name = "txtAcName2";
            this.txtAcName3 = new System.Windows.Forms.TextBox();
            this.txtAcName3.Name = "txtAcName3";
            this.txtAmount2 = new System.Windows.Forms.TextBox();
            this.txtAmount2.Name = "txtAmount2";
            this.txtAmount3 = new System.Windows.Forms.TextBox();
            this.txtAmount3.Name = "txtAmount3";
            this.txtBankCharges2 = new System.Windows.Forms.TextBox();
            this.txtBankCharges2.Name = "txtBankCharges2";
            this.txtBankCharges32 = new System.Windows.Forms.TextBox();
            this.txtBankCharges32.Name = "txtBankCharges32";
            this.txtCreditDays7 = new System.Windows.Forms.TextBox();
            this.txtCreditDays7.Name = "txtCreditDays7";
            this.txtDays = new System.Windows.Forms.TextBox();
            this.txtDays.Name = "txtDays";
            this.txtDue2 = new System.Windows.Forms.TextBox();
            this.txtDue2.Name = "txtDue2";
            this.txtDue3 = new System.Windows.Forms.TextBox();
            this.txtDue3.Name = "txtDue3";
            this.txtEntryNo2 = new System.Windows.Forms.TextBox();
            this.txtEntryNo2.Name = "txtEntryNo2";
            this.txtEntryNo3 = new System.Windows.Forms.TextBox();
            this.txtEntryNo3.Name = "txtEntryNo3";
            this.txtHeading2 = new System.Windows.Forms.TextBox();
            this.txtHeading2.Name = "txtHeading2";
            this.txtLastPaid2 = new System.Windows.Forms.TextBox();
            this.txtLastPaid2.Name = "txtLastPaid2";
            this.txtLastPaid3 = new System.Windows.Forms.TextBox();
            this.txtLastPaid3.Name = "txtLastPaid3";
            this.txtPassed3 = new System.Windows.Forms.TextBox();
            this.txtPassed3.Name = "txtPassed3";
            this.txtProcessFee = new System.Windows.Forms.TextBox();
            this.txtProcessFee.Name = "txtProcessFee";
            this.txtRemarks2 = new System.Windows.Forms.TextBox();
            this.txtRemarks2.Name = "txtRemarks2";
            this.txtRemarks3 = new System.Windows.Forms.TextBox();
            this.txtRemarks3.Name = "txtRemarks3";
            this.txtSl2 = new System.Windows.Forms.TextBox();
            this.txtSl2.Name = "txtSl2";
            this.txtSl3 = new System.Windows.Forms.TextBox();
            this.txtSl3.Name = "txtSl3";
            this.txtStatus2 = new System.Windows.Forms.TextBox();
            this.txtStatus2.Name = "txtStatus2";
            this.txtSupPaymentEntriesFrom = new System.Windows.Forms.TextBox();
            this.txtSupPaymentEntriesFrom.Name = "txtSupPaymentEntriesFrom";
            this.txtTime2 = new System.Windows.Forms.TextBox();
            this.txtTime2.Name = "txtTime2";
            this.txtTransactionNo3 = new System.Windows.Forms.TextBox();
            this.txtTransactionNo3.Name = "txtTransactionNo3";
            this.txtYn2 = new System.Windows.Forms.TextBox();
            this.txtYn2.Name = "txtYn2";
            this.txtYn3 = new System.Windows.Forms.TextBox();
            this.txtYn3.Name = "txtYn3";
            this.btnSave = new System.Windows.Forms.Button();
            this.btnSave.Name = "btnSave";
            this.button1 = new System.Windows.Forms.Button();
            this.button1.Name = "button1";
            this.button2 = new System.Windows.Forms.Button();
            this.button2.Name = "button2";
            this.btnFullSearch = new System.Windows.Forms.Button();
            this.btnFullSearch.Name = "btnFullSearch";
            this.btnXLLedger = new System.Windows.Forms.Button();
            this.btnXLLedger.Name = "btnXLLedger";
            this.btnPdf = new System.Windows.Forms.Button();
            this.btnPdf.Name = "btnPdf";
            this.btnPrint2 = new System.Windows.Forms.Button();
            this.btnPrint2.Name = "btnPrint2";
            this.btnSearch2 = new System.Windows.Forms.Button();
            this.btnSearch2.Name = "btnSearch2";
            this.btnSearch6 = new System.Windows.Forms.Button();
            this.btnSearch6.Name = "btnSearch6";
            this.btnClear6 = new System.Windows.Forms.Button();
            this.btnClear6.Name = "btnClear6";
            this.btnSearch7 = new System.Windows.Forms.Button();
            this.btnSearch7.Name = "btnSearch7";
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.linkLabel1.Name = "linkLabel1";
            this.lblAmount = new System.Windows.Forms.Label();
            this.lblAmount.Name = "lblAmount";
            this.lblDate = new System.Windows.Forms.Label();
            this.lblDate.Name = "lblDate";
            this.lblPayIn = new System.Windows.Forms.Label();
            this.lblPayIn.Name = "lblPayIn";
            this.lblChqDate = new System.Windows.Forms.Label();
            this.lblChqDate.Name = "lblChqDate";
            this.lblChqStatus = new System.Windows.Forms.Label();
            this.lblChqStatus.Name = "lblChqStatus";
            this.lblStatusDate = new System.Windows.Forms.Label();
            this.lblStatusDate.Name = "lblStatusDate";
            this.lblRemarks = new System.Windows.Forms.Label();
            this.lblRemarks.Name = "lblRemarks";
            this.lblFromDate = new System.Windows.Forms.Label();
            this.lblFromDate.Name = "lblFromDate";
            this.lblGap = new System.Windows.Forms.Label();
            this.lblGap.Name = "lblGap";
            this.lblEntriesFrom = new System.Windows.Forms.Label();
            this.lblEntriesFrom.Name = "lblEntriesFrom";
            this.lblBank2 = new System.Windows.Forms.Label();
            this.lblBank2.Name = "lblBank2";
            this.lblMode2 = new System.Windows.Forms.Label();
            this.lblMode2.Name = "lblMode2";
            this.lblChqFrom = new System.Windows.Forms.Label();
            this.lblChqFrom.Name = "lblChqFrom";
            this.lblChqTo = new System.Windows.Forms.Label();
            this.lblChqTo.Name = "lblChqTo";
            this.lblDays = new System.Windows.Forms.Label();
            this.lblDays.Name = "lblDays";
            this.lblHeading2 = new System.Windows.Forms.Label();
            this.lblHeading2.Name = "lblHeading2";
            this.lblFromDate6 = new System.Windows.Forms.Label();
            this.lblFromDate6.Name = "lblFromDate6";
            this.lblParty7 = new System.Windows.Forms.Label();
            this.lblParty7.Name = "lblParty7";
            this.lblDate7 = new System.Windows.Forms.Label();
            this.lblDate7.Name = "lblDate7";
            this.lblCreditDays7 = new System.Windows.Forms.Label();
            this.lblCreditDays7.Name = "lblCreditDays7";
            this.tabTop2 = new System.Windows.Forms.TableLayoutPanel();
            this.tabTop2.Name = "tabTop2";
            this.tabTop6 = new System.Windows.Forms.TableLayoutPanel();
            this.tabTop6.Name = "tabTop6";
            this.tabTop7 = new System.Windows.Forms.TableLayoutPanel();
            this.tabTop7.Name = "tabTop7";
            this.lblSort7 = new System.Windows.Forms.Label();
            this.lblSort7.Name = "lblSort7";
            this.txtEntryNo = new System.Windows.Forms.TextBox();
            this.txtEntryNo.Name = "txtEntryNo";
            this.lblEntryNo = new System.Windows.Forms.Label();
            this.lblEntryNo.Name = "lblEntryNo";
            this.dtpDate = new DateTimePicker();
            this.dtpDate.Name = "dtpDate";
            this.cmbParty = new System.Windows.Forms.ComboBox();
            this.cmbParty.Name = "cmbParty";
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.txtAmount.Name = "txtAmount";
            this.cmbBank = new System.Windows.Forms.ComboBox();
            this.cmbBank.Name = "cmbBank";
            this.txtBankCharges = new System.Windows.Forms.TextBox();
            this.txtBankCharges.Name = "txtBankCharges";
            this.cmbPaymentMode = new System.Windows.Forms.ComboBox();
            this.cmbPaymentMode.Name = "cmbPaymentMode";
            this.txtTransactionNo = new System.Windows.Forms.TextBox();
            this.txtTransactionNo.Name = "txtTransactionNo";
            this.txtLessRs = new System.Windows.Forms.TextBox();
            this.txtLessRs.Name = "txtLessRs";
            this.dtpChequeDate = new DateTimePicker();
            this.dtpChequeDate.Name = "dtpChequeDate";
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.txtRemarks.Name = "txtRemarks";
            this.btnReceiptAdd = new System.Windows.Forms.Button();
            this.btnReceiptAdd.Name = "btnReceiptAdd";
            this.btnReceiptEdit = new System.Windows.Forms.Button();
            this.btnReceiptEdit.Name = "btnReceiptEdit";
            this.btnReceiptRemove = new System.Windows.Forms.Button();
            this.btnReceiptRemove.Name = "btnReceiptRemove";
            this.cmbChequeStatus = new System.Windows.Forms.ComboBox();
            this.cmbChequeStatus.Name = "cmbChequeStatus";
            this.dtpStatusDate = new DateTimePicker();
            this.dtpStatusDate.Name = "dtpStatusDate";
            this.chkDebitCustomer = new System.Windows.Forms.CheckBox();
            this.chkDebitCustomer.Name = "chkDebitCustomer";
            this.btnPrintReceipt = new System.Windows.Forms.Button();
            this.btnPrintReceipt.Name = "btnPrintReceipt";
            this.chkPrintVoucherReceipt2 = new System.Windows.Forms.CheckBox();
            this.chkPrintVoucherReceipt2.Name = "chkPrintVoucherReceipt2";
            this.txtPrintVoucherReceiptGap = new System.Windows.Forms.TextBox();
            this.txtPrintVoucherReceiptGap.Name = "txtPrintVoucherReceiptGap";
            this.lblAcName5 = new System.Windows.Forms.Label();
            this.lblAcName5.Name = "lblAcName5";
            this.SuspendLayout();
            // the pages take their final size first, so the tables docked in them lay out at that size
            this.tabControl1.Size = new System.Drawing.Size(862, 631);
            foreach (System.Windows.Forms.TabPage p in new[] { this.tabPage1, this.tabPage2, this.tabPage3, this.tabPage4, this.tabPage5, this.tabPage6, this.tabPage7 })
                p.Size = new System.Drawing.Size(854, 605);
            InitializeComponentPart3();
            InitializeComponentPart5();
            InitializeComponentPart1();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Form, tab control and the tabs that have no designer fragment (1, 2, 5, 6, 7), the rest
        /// of tab 4, and the event wiring.
        /// </summary>
        private void InitializeComponentPart1()
        {
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabPage1.Text = "Payment/Receipt";
            this.tabPage2.Text = "Cheque/DD Register";
            this.tabPage3.Text = "Staff/Labour Payment";
            this.tabPage3.Controls.Add(this.tabMain3);
            this.tabPage5.Text = "Payment Approvals";
            this.tabPage6.Text = "Ledger";
            this.tabPage7.Text = "Supplier Dues";
            // 
            // tabPage1: tabTop (entry), g1 ledger, g12 totals, tabBottom (buttons), lblHelp
            // 
            Grid(this.tabTop, 8, 6);
            Cell(this.tabTop, this.lblParty, 0, 0, "* Supplier Co [STEP 1]");
            this.tabTop.SetColumnSpan(this.lblParty, 2);
            Cell(this.tabTop, this.cmbParty, 0, 1, null);
            this.tabTop.SetColumnSpan(this.cmbParty, 2);
            Cell(this.tabTop, this.lblApproved, 2, 0, "Apvd Amt:");
            this.lblApproved.Visible = false;
            this.lblApproved.Tag = "0";
            Cell(this.tabTop, this.btnSearch, 2, 1, "&Show Ledger");
            Cell(this.tabTop, this.lblAmount, 3, 0, "* Amount");
            Cell(this.tabTop, this.txtAmount, 3, 1, "0.00");
            Cell(this.tabTop, this.lblLessRs, 4, 0, "Cash Discount");
            Cell(this.tabTop, this.txtLessRs, 4, 1, "0.00");
            Cell(this.tabTop, this.lblEntryNo, 5, 0, "* Voucher No");
            Cell(this.tabTop, this.txtEntryNo, 5, 1, null);
            this.txtEntryNo.Tag = "0";
            Cell(this.tabTop, this.chkAuto, 6, 0, "Auto");
            this.chkAuto.Checked = true;
            Cell(this.tabTop, this.btnVoucherSearch, 6, 1, "Search");
            Cell(this.tabTop, this.lblDate, 7, 0, "Payment Date");
            Cell(this.tabTop, this.dtpDate, 7, 1, null);
            Cell(this.tabTop, this.lblPayIn, 0, 2, "Payment In");
            Cell(this.tabTop, this.cmbPaymentMode, 0, 3, null);
            Cell(this.tabTop, this.lblTransactionNo, 1, 2, "Chq/DD/Ref#");
            Cell(this.tabTop, this.txtTransactionNo, 1, 3, null);
            this.txtTransactionNo.Enabled = false;
            Cell(this.tabTop, this.lblDetails, 2, 2, "Cheque && Bank Details");
            Cell(this.tabTop, this.lblChqDate, 3, 2, "Cheque/DD Date");
            Cell(this.tabTop, this.dtpChequeDate, 3, 3, null);
            this.dtpChequeDate.Enabled = false;
            Cell(this.tabTop, this.lblCompany, 4, 2, "Company Bank A/c");
            Cell(this.tabTop, this.cmbBank, 4, 3, null);
            this.tabTop.SetColumnSpan(this.cmbBank, 2);
            this.cmbBank.Enabled = false;
            this.cmbBank.Tag = "0";
            Cell(this.tabTop, this.lblChqStatus, 6, 2, "Chq Status");
            Cell(this.tabTop, this.cmbChequeStatus, 6, 3, null);
            this.cmbChequeStatus.Enabled = false;
            Cell(this.tabTop, this.lblStatusDate, 7, 2, "Cheque Status Date");
            Cell(this.tabTop, this.dtpStatusDate, 7, 3, null);
            this.dtpStatusDate.Enabled = false;
            Cell(this.tabTop, this.lblBankCharges, 0, 4, "Bank Charges Paid to Supplier");
            this.tabTop.SetColumnSpan(this.lblBankCharges, 2);
            Cell(this.tabTop, this.txtBankCharges, 2, 4, "0.00");
            this.txtBankCharges.Enabled = false;
            Cell(this.tabTop, this.lblBankCharges2, 3, 4, "Bank Charges Paid to Company Bank");
            this.tabTop.SetColumnSpan(this.lblBankCharges2, 2);
            Cell(this.tabTop, this.txtBankCharges2, 5, 4, "0.00");
            this.txtBankCharges2.Enabled = false;
            Cell(this.tabTop, this.chkPrint, 6, 4, "Print");
            Cell(this.tabTop, this.lblRemarks, 0, 5, "Remarks [if any]");
            Cell(this.tabTop, this.txtRemarks, 1, 5, null);
            this.tabTop.SetColumnSpan(this.txtRemarks, 2);
            Cell(this.tabTop, this.chkDebitCustomer, 3, 5, "Collect Bank Charges from Customer");
            this.chkDebitCustomer.Visible = false;
            Cell(this.tabTop, this.btnWorkInProgress, 5, 5, "Work in Progress");
            Cell(this.tabTop, this.lblFromDate, 6, 5, "Ledger From");
            Cell(this.tabTop, this.dtpFromDate, 7, 5, null);
            this.tabTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabTop.Height = 180;
            // not placed until a mode needs them (the Load moves them into tabTop/tabBottom)
            this.btnReceiptSearch.Text = "Search";
            this.btnReceiptSearch.Visible = false;
            this.btnReceiptAdd.Text = "&Add";
            this.btnReceiptAdd.Visible = false;
            this.btnReceiptEdit.Text = "&Edit";
            this.btnReceiptEdit.Enabled = false;
            this.btnReceiptEdit.Visible = false;
            this.btnReceiptRemove.Text = "&Remove";
            this.btnReceiptRemove.Enabled = false;
            this.btnReceiptRemove.Visible = false;
            this.btnPrintReceipt.Text = "&Print [Receipt]";
            this.btnPrintReceipt.Enabled = false;
            this.btnPrintReceipt.Visible = false;
            this.btnPrintReceipt.Tag = "0";
            this.txtProcessFee.Visible = false;

            Grid(this.tabBottom, 10, 1);
            Cell(this.tabBottom, this.btnAddPayment, 0, 0, "&Add");
            Cell(this.tabBottom, this.btnPrintLedger, 1, 0, "Print &Ledger");
            Cell(this.tabBottom, this.btnEditPayment, 2, 0, "&Edit");
            this.btnEditPayment.Enabled = false;
            Cell(this.tabBottom, this.btnRemovePayment, 3, 0, "&Remove");
            this.btnRemovePayment.Enabled = false;
            Cell(this.tabBottom, this.btnPdf, 4, 0, "Ledger PDF");
            Cell(this.tabBottom, this.btnPrintVoucher, 5, 0, "&Print [Voucher]");
            this.btnPrintVoucher.Enabled = false;
            Cell(this.tabBottom, this.btnXLLedger, 6, 0, "Ledger Excel");
            Cell(this.tabBottom, this.btnFullSearch, 7, 0, "Full Search");
            Cell(this.tabBottom, this.button1, 8, 0, "&Clear");
            Cell(this.tabBottom, this.button2, 9, 0, "Help?");
            this.tabBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabBottom.Height = 36;
            this.lblHelp.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblHelp.Height = 20;
            this.lblHelp.Text = "";
            this.g12.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.g12.Height = 26;
            this.g12.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.g12.ReadOnly = true;
            this.g1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPage1.Controls.Add(this.g1);
            this.tabPage1.Controls.Add(this.g12);
            this.tabPage1.Controls.Add(this.lblHelp);
            this.tabPage1.Controls.Add(this.tabBottom);
            this.tabPage1.Controls.Add(this.tabTop);
            // 
            // tabPage2: cheque/DD register
            // 
            Grid(this.tabTop2, 8, 4);
            Cell(this.tabTop2, this.lblParty2, 0, 0, "Supplier Co");
            Cell(this.tabTop2, this.cmbParty2, 0, 1, null);
            this.tabTop2.SetColumnSpan(this.cmbParty2, 2);
            Cell(this.tabTop2, this.lblBank2, 2, 0, "Company Bank A/c");
            Cell(this.tabTop2, this.cmbBank2, 2, 1, null);
            this.tabTop2.SetColumnSpan(this.cmbBank2, 2);
            Cell(this.tabTop2, this.lblMode2, 4, 0, "Payment In");
            Cell(this.tabTop2, this.cmbPaymentMode2, 4, 1, null);
            Cell(this.tabTop2, this.lblChqFrom, 5, 0, "Status Date From");
            Cell(this.tabTop2, this.dtpChqFrom, 5, 1, null);
            Cell(this.tabTop2, this.lblDays, 6, 0, "Days");
            Cell(this.tabTop2, this.txtDays, 6, 1, null);
            Cell(this.tabTop2, this.lblChqTo, 7, 0, "To");
            Cell(this.tabTop2, this.dtpChqTo, 7, 1, null);
            Cell(this.tabTop2, this.optPending, 0, 2, "Pending");
            Cell(this.tabTop2, this.optCashed, 1, 2, "Cashed");
            Cell(this.tabTop2, this.optBounced, 2, 2, "Bounced");
            Cell(this.tabTop2, this.optCancelled, 3, 2, "Cancelled");
            this.optPending.Checked = true;
            Cell(this.tabTop2, this.lblHeading2, 4, 2, "Heading");
            Cell(this.tabTop2, this.txtHeading2, 5, 2, "List of Cheques");
            this.tabTop2.SetColumnSpan(this.txtHeading2, 3);
            Cell(this.tabTop2, this.btnSearch2, 0, 3, "&Search");
            Cell(this.tabTop2, this.btnPrint2, 1, 3, "&Print");
            Cell(this.tabTop2, this.btnLedger, 2, 3, "Bank &Ledger");
            this.btnLedger.Enabled = false;
            this.tabTop2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabTop2.Height = 120;
            this.g22.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.g22.Height = 26;
            this.g22.ReadOnly = true;
            this.g22.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.g2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g2.ReadOnly = true;
            this.tabPage2.Controls.Add(this.g2);
            this.tabPage2.Controls.Add(this.g22);
            this.tabPage2.Controls.Add(this.tabTop2);
            // 
            // tabPage4: the cells the fragment leaves empty, and the control panel
            // 
            Grid(this.tableLayoutPanel7, 2, 1);
            Cell(this.tableLayoutPanel7, this.lblEntriesFrom, 0, 0, "Ledger from [months back]");
            Cell(this.tableLayoutPanel7, this.txtSupPaymentEntriesFrom, 1, 0, "1");
            Grid(this.tableLayoutPanel1, 2, 1);
            Cell(this.tableLayoutPanel1, this.lblGap, 0, 0, "Gap between copies");
            Cell(this.tableLayoutPanel1, this.txtPrintVoucherReceiptGap, 1, 0, "0");
            this.linkLabel7.Text = "Account Options";
            this.linkLabel8.Text = "Accounts";
            this.linkLabel9.Text = "Transaction Summary";
            this.chkPrintVoucherReceipt2.Text = "Print 2 Copies";
            this.gpbControlPanel1.Text = "Control Panel";
            this.gpbControlPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gpbControlPanel1.Height = 60;
            this.btnSave.Text = "&Save Settings";
            this.btnSave.SetBounds(10, 20, 140, 30);
            this.linkLabel1.Text = "Account Options [All]";
            this.linkLabel1.SetBounds(170, 26, 200, 20);
            this.gpbControlPanel1.Controls.Add(this.btnSave);
            this.gpbControlPanel1.Controls.Add(this.linkLabel1);
            this.tableLayoutPanel6.Location = new System.Drawing.Point(16, 10);
            this.tableLayoutPanel6.Size = new System.Drawing.Size(816, 420);
            // 
            // tabPage5: approvals
            // 
            this.g52.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.g52.Height = 26;
            this.g52.ReadOnly = true;
            this.g5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPage5.Controls.Add(this.g5);
            this.tabPage5.Controls.Add(this.g52);
            // 
            // tabPage6: ledger with bulk removal
            // 
            Grid(this.tabTop6, 6, 2);
            Cell(this.tabTop6, this.lblParty6, 0, 0, "* Supplier Co [STEP 1]");
            Cell(this.tabTop6, this.cmbParty6, 0, 1, null);
            this.tabTop6.SetColumnSpan(this.cmbParty6, 2);
            Cell(this.tabTop6, this.lblFromDate6, 2, 0, "From");
            Cell(this.tabTop6, this.dtpFromDate6, 2, 1, null);
            Cell(this.tabTop6, this.btnSearch6, 3, 1, "&Show Ledger");
            Cell(this.tabTop6, this.btnRemoveAll6, 4, 1, "Remove All");
            Cell(this.tabTop6, this.btnClear6, 5, 1, "&Clear");
            this.lblParty6.Tag = "0";
            this.tabTop6.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabTop6.Height = 60;
            this.g62.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.g62.Height = 26;
            this.g62.ReadOnly = true;
            this.g62.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.g6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPage6.Controls.Add(this.g6);
            this.tabPage6.Controls.Add(this.g62);
            this.tabPage6.Controls.Add(this.tabTop6);
            // 
            // tabPage7: supplier dues
            // 
            Grid(this.tabTop7, 7, 2);
            Cell(this.tabTop7, this.lblParty7, 0, 0, "Supplier Co");
            Cell(this.tabTop7, this.cmbParty7, 0, 1, null);
            this.tabTop7.SetColumnSpan(this.cmbParty7, 2);
            Cell(this.tabTop7, this.lblDate7, 2, 0, "Due Date Upto");
            Cell(this.tabTop7, this.dtpDate7, 2, 1, null);
            Cell(this.tabTop7, this.lblCreditDays7, 3, 0, "Credit Days");
            Cell(this.tabTop7, this.txtCreditDays7, 3, 1, "0");
            Cell(this.tabTop7, this.chkTotalPayable7, 4, 0, "Total Payable");
            Cell(this.tabTop7, this.lblSort7, 4, 1, "Sort by");
            Cell(this.tabTop7, this.optCreditDays7, 5, 0, "Credit Days");
            Cell(this.tabTop7, this.optSupplier7, 5, 1, "Supplier");
            this.optCreditDays7.Checked = true;
            Cell(this.tabTop7, this.btnSearch7, 6, 1, "&Search");
            this.tabTop7.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabTop7.Height = 60;
            this.g72.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.g72.Height = 26;
            this.label5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.g7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g7.ReadOnly = true;
            this.tabPage7.Controls.Add(this.g7);
            this.tabPage7.Controls.Add(this.g72);
            this.tabPage7.Controls.Add(this.label5);
            this.tabPage7.Controls.Add(this.tabTop7);
            // grids whose RowCount the code sets before their columns: their columns as the code indexes them
            this.g3.ColumnCount = 9;
            this.g32.ColumnCount = 9;
            this.g52.ColumnCount = 8;
            // 
            // events
            // 
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            this.btnVoucherSearch.Click += new System.EventHandler(this.btnVoucherSearch_Click);
            this.btnReceiptSearch.Click += new System.EventHandler(this.btnReceiptSearch_Click);
            this.btnAddPayment.Click += new System.EventHandler(this.btnAddPayment_Click);
            this.btnEditPayment.Click += new System.EventHandler(this.btnAddPayment_Click);
            this.btnRemovePayment.Click += new System.EventHandler(this.btnRemovePayment_Click);
            this.btnReceiptAdd.Click += new System.EventHandler(this.btnReceiptAdd_Click);
            this.btnReceiptEdit.Click += new System.EventHandler(this.btnReceiptAdd_Click);
            this.btnReceiptRemove.Click += new System.EventHandler(this.btnReceiptRemove_Click);
            this.btnPrintVoucher.Click += new System.EventHandler(this.btnPrintVoucher_Click);
            this.btnPrintReceipt.Click += new System.EventHandler(this.btnPrintReceipt_Click);
            this.btnPdf.Click += new System.EventHandler(this.btnPdf_Click);
            this.btnPrintLedger.Click += new System.EventHandler(this.btnPdf_Click);
            this.btnXLLedger.Click += new System.EventHandler(this.btnXLLedger_Click);
            this.btnWorkInProgress.Click += new System.EventHandler(this.btnWorkInProgress_Click);
            this.btnFullSearch.Click += new System.EventHandler(this.btnFullSearch_Click);
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.cmbPaymentMode.SelectedIndexChanged += new System.EventHandler(this.cmbPaymentMode_SelectedIndexChanged);
            this.cmbParty.SelectedIndexChanged += new System.EventHandler(this.cmbParty_SelectedIndexChanged);
            this.txtAmount.Enter += new System.EventHandler(this.txtAmount_Enter);
            this.txtAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAmount_KeyPress);
            this.txtAmount.Leave += new System.EventHandler(this.txtAmount_Leave);
            this.txtLessRs.Enter += new System.EventHandler(this.txtAmount_Enter);
            this.txtLessRs.Leave += new System.EventHandler(this.txtCashDiscount_Leave);
            this.txtBankCharges.Enter += new System.EventHandler(this.txtAmount_Enter);
            this.txtBankCharges.Leave += new System.EventHandler(this.txtBankCharges1_Leave);
            this.txtBankCharges2.Enter += new System.EventHandler(this.txtAmount_Enter);
            this.txtBankCharges2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAmount_KeyPress);
            this.txtBankCharges2.TextChanged += new System.EventHandler(this.txtBankCharges2_TextChanged);
            this.lblHelp.MouseHover += new System.EventHandler(this.txtGrandTotal_MouseHover);
            this.lblHelp.MouseLeave += new System.EventHandler(this.txtGrandTotal_MouseLeave);
            this.dtpFromDate.ValueChanged += new System.EventHandler(this.dtpFromDate_ValueChanged);
            this.dtpDate.ValueChanged += new System.EventHandler(this.dtpFromDate_ValueChanged);
            this.dtpFromDate6.ValueChanged += new System.EventHandler(this.dtpFromDate_ValueChanged);
            this.btnSearch2.Click += new System.EventHandler(this.btnSearch2_Click);
            this.btnPrint2.Click += new System.EventHandler(this.btnPrint2_Click);
            this.g2.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g4_CellClick);
            this.btnLedger.Click += new System.EventHandler(this.button3_Click);
            this.cmbBank2.SelectedIndexChanged += new System.EventHandler(this.cmbBank2_SelectedIndexChanged);
            this.txtDays.TextChanged += new System.EventHandler(this.txtDays_TextChanged);
            this.txtDays.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAmount_KeyPress);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.txtPrintVoucherReceiptGap.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAmount_KeyPress);
            this.chkPrintVoucherReceipt2.CheckedChanged += new System.EventHandler(this.chkPrintVoucherReceipt2_CheckedChanged);
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            this.linkLabel7.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel7_LinkClicked);
            this.linkLabel8.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel8_LinkClicked);
            this.linkLabel9.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel9_LinkClicked);
            this.g5.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g5_CellClick);
            this.btnSearch6.Click += new System.EventHandler(this.btnSearch6_Click);
            this.btnRemoveAll6.Click += new System.EventHandler(this.btnRemoveAll6_Click);
            this.btnClear6.Click += new System.EventHandler(this.btnClear6_Click);
            this.btnSearch7.Click += new System.EventHandler(this.btnSearch7_Click);
            this.g3.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g3_CellContentClick);
            this.Load += new System.EventHandler(this.PaymentSuppliers_Load);
            // 
            // SuppliersPayment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(862, 631);
            this.Controls.Add(this.tabControl1);
            this.Name = "SuppliersPayment";
            this.Text = "Payments/Receipts";
        }

        private static void Grid(System.Windows.Forms.TableLayoutPanel p, int columns, int rows)
        {
            p.ColumnCount = columns;
            p.RowCount = rows;
            for (int i = 0; i < columns; i++) p.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F / columns));
            for (int i = 0; i < rows; i++) p.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F / rows));
        }

        private static void Cell(System.Windows.Forms.TableLayoutPanel p, System.Windows.Forms.Control c, int column, int row, string text)
        {
            c.Dock = System.Windows.Forms.DockStyle.Fill;
            c.Margin = new System.Windows.Forms.Padding(1);
            if (text != null) c.Text = text;
            p.Controls.Add(c, column, row);
        }


        private System.Windows.Forms.Button btnAdd2;
        private System.Windows.Forms.Button btnAdd3;
        private System.Windows.Forms.Button btnAddPayment;
        private System.Windows.Forms.Button btnClear2;
        private System.Windows.Forms.Button btnClear3;
        private System.Windows.Forms.Button btnEdit2;
        private System.Windows.Forms.Button btnEdit3;
        private System.Windows.Forms.Button btnEditPayment;
        private System.Windows.Forms.Button btnEntryNo2;
        private System.Windows.Forms.Button btnLedger;
        private System.Windows.Forms.Button btnPrintLedger;
        private System.Windows.Forms.Button btnPrintSalaryVoucher;
        private System.Windows.Forms.Button btnPrintVoucher;
        private System.Windows.Forms.Button btnPymtApproval;
        private System.Windows.Forms.Button btnReceiptSearch;
        private System.Windows.Forms.Button btnRemove2;
        private System.Windows.Forms.Button btnRemove3;
        private System.Windows.Forms.Button btnRemoveAll6;
        private System.Windows.Forms.Button btnRemovePayment;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnSearchCreditor2;
        private System.Windows.Forms.Button btnSearchStaff3;
        private System.Windows.Forms.Button btnSearchVoucher3;
        private System.Windows.Forms.Button btnVoucherSearch;
        private System.Windows.Forms.Button btnWorkInProgress;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.Button button14;
        private System.Windows.Forms.Button button20;
        private System.Windows.Forms.Button button24;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button32;
        private System.Windows.Forms.Button button35;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox chkAuto;
        private System.Windows.Forms.CheckBox chkAuto2;
        private System.Windows.Forms.CheckBox chkAuto3;
        private System.Windows.Forms.CheckBox chkPassedOnly;
        private System.Windows.Forms.CheckBox chkPrint;
        private System.Windows.Forms.CheckBox chkTotalPayable7;
        private System.Windows.Forms.ComboBox cmbAcName2;
        private System.Windows.Forms.ComboBox cmbAcName3;
        private System.Windows.Forms.ComboBox cmbBank2;
        private System.Windows.Forms.ComboBox cmbBank3;
        private System.Windows.Forms.ComboBox cmbChequeStatus3;
        private System.Windows.Forms.ComboBox cmbEmpNo2;
        private System.Windows.Forms.ComboBox cmbParty2;
        private System.Windows.Forms.ComboBox cmbParty6;
        private System.Windows.Forms.ComboBox cmbParty7;
        private System.Windows.Forms.ComboBox cmbPaymentMode2;
        private System.Windows.Forms.ComboBox cmbPaymentMode3;
        private System.Windows.Forms.ComboBox cmbPaymentTo3;
        private System.Windows.Forms.Button cmdPlus3;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.DataGridView dataGridView1;
        private DateTimePicker dateTimePicker1;
        private DateTimePicker dateTimePicker2;
        private DateTimePicker dateTimePicker3;
        private DateTimePicker dateTimePicker4;
        private DateTimePicker dtpChequeDate3;
        private DateTimePicker dtpChqFrom;
        private DateTimePicker dtpChqTo;
        private DateTimePicker dtpDate2;
        private DateTimePicker dtpDate3;
        private DateTimePicker dtpDate7;
        private DateTimePicker dtpFromDate;
        private DateTimePicker dtpFromDate6;
        private DateTimePicker dtpStatusDate3;
        private System.Windows.Forms.DataGridView g1;
        private System.Windows.Forms.DataGridView g12;
        private System.Windows.Forms.DataGridView g2;
        private System.Windows.Forms.DataGridView g22;
        private System.Windows.Forms.DataGridView g3;
        private System.Windows.Forms.DataGridView g32;
        private System.Windows.Forms.DataGridView g33;
        private System.Windows.Forms.DataGridView g5;
        private System.Windows.Forms.DataGridView g52;
        private System.Windows.Forms.DataGridView g6;
        private System.Windows.Forms.DataGridView g62;
        private System.Windows.Forms.DataGridView g7;
        private System.Windows.Forms.DataGridView g72;
        private System.Windows.Forms.GroupBox gpbControlPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Label lblAcDescription;
        private System.Windows.Forms.Label lblAcDescription2;
        private System.Windows.Forms.Label lblAcDescription5;
        private System.Windows.Forms.Label lblAcName;
        private System.Windows.Forms.Label lblAcName10;
        private System.Windows.Forms.Label lblAcName2;
        private System.Windows.Forms.Label lblAcName3;
        private System.Windows.Forms.Label lblAcName4;
        private System.Windows.Forms.Label lblAcName6;
        private System.Windows.Forms.Label lblAcName7;
        private System.Windows.Forms.Label lblAcName8;
        private System.Windows.Forms.Label lblAcName9;
        private System.Windows.Forms.Label lblAcReload;
        private System.Windows.Forms.Label lblAcReload2;
        private System.Windows.Forms.Label lblAcReload5;
        private System.Windows.Forms.Label lblApproved;
        private System.Windows.Forms.Label lblApproved3;
        private System.Windows.Forms.Label lblBankCharges;
        private System.Windows.Forms.Label lblBankCharges2;
        private System.Windows.Forms.Label lblCompany;
        private System.Windows.Forms.Label lblCompany3;
        private System.Windows.Forms.Label lblDetails;
        private System.Windows.Forms.Label lblEmployee2;
        private System.Windows.Forms.Label lblEntryNo3;
        private System.Windows.Forms.Label lblHelp;
        private System.Windows.Forms.Label lblLessRs;
        private System.Windows.Forms.Label lblParty;
        private System.Windows.Forms.Label lblParty2;
        private System.Windows.Forms.Label lblParty6;
        private System.Windows.Forms.Label lblTransactionNo;
        private System.Windows.Forms.Label lblTransactionNo3;
        private System.Windows.Forms.LinkLabel linkLabel7;
        private System.Windows.Forms.LinkLabel linkLabel8;
        private System.Windows.Forms.LinkLabel linkLabel9;
        private System.Windows.Forms.RadioButton optBounced;
        private System.Windows.Forms.RadioButton optCancelled;
        private System.Windows.Forms.RadioButton optCashed;
        private System.Windows.Forms.RadioButton optCreditDays7;
        private System.Windows.Forms.RadioButton optPending;
        private System.Windows.Forms.RadioButton optSupplier7;
        private System.Windows.Forms.TableLayoutPanel tabBottom;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TableLayoutPanel tabMain3;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TableLayoutPanel tabTop;
        private System.Windows.Forms.TableLayoutPanel tabTop3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel15;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel16;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel17;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.TextBox txtAcName2;
        private System.Windows.Forms.TextBox txtAcName3;
        private System.Windows.Forms.TextBox txtAmount2;
        private System.Windows.Forms.TextBox txtAmount3;
        private System.Windows.Forms.TextBox txtBankCharges2;
        private System.Windows.Forms.TextBox txtBankCharges32;
        private System.Windows.Forms.TextBox txtCreditDays7;
        private System.Windows.Forms.TextBox txtDays;
        private System.Windows.Forms.TextBox txtDue2;
        private System.Windows.Forms.TextBox txtDue3;
        private System.Windows.Forms.TextBox txtEntryNo2;
        private System.Windows.Forms.TextBox txtEntryNo3;
        private System.Windows.Forms.TextBox txtHeading2;
        private System.Windows.Forms.TextBox txtLastPaid2;
        private System.Windows.Forms.TextBox txtLastPaid3;
        private System.Windows.Forms.TextBox txtPassed3;
        private System.Windows.Forms.TextBox txtProcessFee;
        private System.Windows.Forms.TextBox txtRemarks2;
        private System.Windows.Forms.TextBox txtRemarks3;
        private System.Windows.Forms.TextBox txtSl2;
        private System.Windows.Forms.TextBox txtSl3;
        private System.Windows.Forms.TextBox txtStatus2;
        private System.Windows.Forms.TextBox txtSupPaymentEntriesFrom;
        private System.Windows.Forms.TextBox txtTime2;
        private System.Windows.Forms.TextBox txtTransactionNo3;
        private System.Windows.Forms.TextBox txtYn2;
        private System.Windows.Forms.TextBox txtYn3;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button btnFullSearch;
        private System.Windows.Forms.Button btnXLLedger;
        private System.Windows.Forms.Button btnPdf;
        private System.Windows.Forms.Button btnPrint2;
        private System.Windows.Forms.Button btnSearch2;
        private System.Windows.Forms.Button btnSearch6;
        private System.Windows.Forms.Button btnClear6;
        private System.Windows.Forms.Button btnSearch7;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label lblPayIn;
        private System.Windows.Forms.Label lblChqDate;
        private System.Windows.Forms.Label lblChqStatus;
        private System.Windows.Forms.Label lblStatusDate;
        private System.Windows.Forms.Label lblRemarks;
        private System.Windows.Forms.Label lblFromDate;
        private System.Windows.Forms.Label lblGap;
        private System.Windows.Forms.Label lblEntriesFrom;
        private System.Windows.Forms.Label lblBank2;
        private System.Windows.Forms.Label lblMode2;
        private System.Windows.Forms.Label lblChqFrom;
        private System.Windows.Forms.Label lblChqTo;
        private System.Windows.Forms.Label lblDays;
        private System.Windows.Forms.Label lblHeading2;
        private System.Windows.Forms.Label lblFromDate6;
        private System.Windows.Forms.Label lblParty7;
        private System.Windows.Forms.Label lblDate7;
        private System.Windows.Forms.Label lblCreditDays7;
        private System.Windows.Forms.TableLayoutPanel tabTop2;
        private System.Windows.Forms.TableLayoutPanel tabTop6;
        private System.Windows.Forms.TableLayoutPanel tabTop7;
        private System.Windows.Forms.Label lblSort7;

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
