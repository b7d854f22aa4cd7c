/*
 * Maintains supplier records on a Windows Forms screen and exports the supplier list to PDF and
 * Excel. Suppliers_Load builds two stored-procedure commands on the shared DbModule.con, fills the
 * lookup combo boxes and loads every supplier into the grid; every later handler reuses those
 * commands, so nothing works before Load has run. Clicking a grid row copies its values into the
 * input controls and stores the row's account id in clickedId, which Edit and Remove then act on;
 * clearControls sets it back to zero. Add and Edit go through btnAdd_Click, which writes the
 * account, the supplier row, an optional opening-balance journal entry and a tempMasters record in
 * one transaction. The PDF and Excel exports read straight from the grid's rows and write to the
 * folder named by the printingMedia app setting.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using System.Diagnostics;
using System.Configuration;
using System.Globalization;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.html;
using Font = iTextSharp.text.Font;
namespace School
{
    public class Suppliers : System.Windows.Forms.Form
    {
        /// <summary>
        /// Owns the tooltip component, so Dispose releases it along with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox cmbState;
        private System.Windows.Forms.ComboBox cmbPlace;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnAdd;
        /// <summary>
        /// Supplier grid bound to the table from select_supplier_details_all; the index fields in
        /// the class-members region give the position of each column in that table.
        /// </summary>
        private System.Windows.Forms.DataGridView g1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtOpBalance;
        private System.Windows.Forms.TextBox txtGst;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtContactName;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtWebsite;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtFax;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtMobile;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.TextBox txtSupplier;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox gpbControlPanel1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btnMasters;
        private System.Windows.Forms.ComboBox cmbCountry;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button btnPdf;
        private System.Windows.Forms.ComboBox cmbSuppliertype;
        private Label SupplierType;
        private TextBox txtCst;
        private Label label14;
        private ComboBox cmbDesignation;
        private Button btnSearch;
        private Button btnExcel;
        private Button btnHelp;

        /// <summary>
        /// cmdR runs lookups and queries outside any transaction, and cmdW runs the writes and is
        /// attached to the transaction in btnAdd_Click; both are created once in Suppliers_Load and
        /// have their text and parameters replaced before every call.
        /// </summary>
        SqlCommand cmdR, cmdW;
        /// <summary>
        /// Filled from the clicked grid row in g1_CellClick; clickedId is the account id that Edit
        /// and Remove use, and zero means no row is selected.
        /// </summary>
        int clickedRow, clickedId, clickedSrcId;
        /// <summary>
        /// Standard form disposal: the designer container is disposed only when called from
        /// Dispose(), not from the finalizer path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout. btnEdit.Click is wired to btnAdd_Click, which tells Edit from Add by
        /// comparing sender with btnEdit and btnAdd. txtGst, txtCst, textBox1 and label11 are
        /// created hidden, but txtGst and txtCst are still read and written by the handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cmbState = new System.Windows.Forms.ComboBox();
            this.cmbPlace = new System.Windows.Forms.ComboBox();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.g1 = new System.Windows.Forms.DataGridView();
            this.label12 = new System.Windows.Forms.Label();
            this.txtOpBalance = new System.Windows.Forms.TextBox();
            this.txtGst = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtContactName = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtWebsite = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtFax = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtMobile = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.txtSupplier = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.cmbDesignation = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.SupplierType = new System.Windows.Forms.Label();
            this.cmbSuppliertype = new System.Windows.Forms.ComboBox();
            this.cmbCountry = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.gpbControlPanel1 = new System.Windows.Forms.GroupBox();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnExcel = new System.Windows.Forms.Button();
            this.btnPdf = new System.Windows.Forms.Button();
            this.btnMasters = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.txtCst = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.gpbControlPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbState
            // 
            this.cmbState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbState.FormattingEnabled = true;
            this.cmbState.Location = new System.Drawing.Point(186, 89);
            this.cmbState.Name = "cmbState";
            this.cmbState.Size = new System.Drawing.Size(167, 21);
            this.cmbState.TabIndex = 76;
            this.cmbState.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbState_KeyPress);
            // 
            // cmbPlace
            // 
            this.cmbPlace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPlace.FormattingEnabled = true;
            this.cmbPlace.Location = new System.Drawing.Point(14, 89);
            this.cmbPlace.Name = "cmbPlace";
            this.cmbPlace.Size = new System.Drawing.Size(167, 21);
            this.cmbPlace.TabIndex = 75;
            this.cmbPlace.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbPlace_KeyPress);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(760, 16);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(26, 30);
            this.btnExit.TabIndex = 89;
            this.btnExit.Text = "&X";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(594, 16);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 30);
            this.btnClear.TabIndex = 88;
            this.btnClear.Text = "&Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(195, 16);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(84, 30);
            this.btnRemove.TabIndex = 87;
            this.btnRemove.Text = "&Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(100, 16);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(84, 30);
            this.btnEdit.TabIndex = 86;
            this.btnEdit.Text = "&Edit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(5, 16);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(84, 30);
            this.btnAdd.TabIndex = 85;
            this.btnAdd.Text = "&Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // g1
            // 
            this.g1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g1.Location = new System.Drawing.Point(12, 230);
            this.g1.Name = "g1";
            this.g1.Size = new System.Drawing.Size(804, 306);
            this.g1.TabIndex = 91;
            this.g1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g1_CellClick);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(672, 178);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(112, 13);
            this.label12.TabIndex = 101;
            this.label12.Text = "Opening Balance [+/-]";
            // 
            // txtOpBalance
            // 
            this.txtOpBalance.Location = new System.Drawing.Point(659, 194);
            this.txtOpBalance.Name = "txtOpBalance";
            this.txtOpBalance.Size = new System.Drawing.Size(136, 20);
            this.txtOpBalance.TabIndex = 84;
            this.txtOpBalance.Text = "0.00";
            this.txtOpBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.txtOpBalance, "+ for Debit Balance  - for Credit Balance");
            this.txtOpBalance.Leave += new System.EventHandler(this.txtOpeningBal_Leave);
            this.txtOpBalance.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOpeningBal_KeyPress);
            this.txtOpBalance.Enter += new System.EventHandler(this.txtOpBalance_Enter);
            // 
            // txtGst
            // 
            this.txtGst.Location = new System.Drawing.Point(525, 599);
            this.txtGst.Name = "txtGst";
            this.txtGst.Size = new System.Drawing.Size(140, 20);
            this.txtGst.TabIndex = 83;
            this.txtGst.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtGst.Visible = false;
            this.txtGst.TextChanged += new System.EventHandler(this.txtGst_TextChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(87, 179);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(185, 13);
            this.label10.TabIndex = 99;
            this.label10.Text = "Contact Name [Representative]";
            // 
            // txtContactName
            // 
            this.txtContactName.Location = new System.Drawing.Point(14, 195);
            this.txtContactName.Name = "txtContactName";
            this.txtContactName.Size = new System.Drawing.Size(338, 20);
            this.txtContactName.TabIndex = 82;
            this.txtContactName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(412, 122);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(46, 13);
            this.label9.TabIndex = 98;
            this.label9.Text = "Website";
            // 
            // txtWebsite
            // 
            this.txtWebsite.Location = new System.Drawing.Point(359, 140);
            this.txtWebsite.Name = "txtWebsite";
            this.txtWebsite.Size = new System.Drawing.Size(148, 20);
            this.txtWebsite.TabIndex = 81;
            this.txtWebsite.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(248, 122);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(32, 13);
            this.label8.TabIndex = 97;
            this.label8.Text = "Email";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(186, 140);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(167, 20);
            this.txtEmail.TabIndex = 80;
            this.txtEmail.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(75, 123);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 13);
            this.label7.TabIndex = 96;
            this.label7.Text = "Fax No";
            // 
            // txtFax
            // 
            this.txtFax.Location = new System.Drawing.Point(14, 140);
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(167, 20);
            this.txtFax.TabIndex = 79;
            this.txtFax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtFax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFax_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(545, 178);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(64, 13);
            this.label6.TabIndex = 95;
            this.label6.Text = "Mobile No";
            // 
            // txtMobile
            // 
            this.txtMobile.Location = new System.Drawing.Point(513, 194);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new System.Drawing.Size(137, 20);
            this.txtMobile.TabIndex = 78;
            this.txtMobile.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtMobile.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMobile_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(582, 73);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(132, 13);
            this.label5.TabIndex = 94;
            this.label5.Text = "Phone No [with Extension]";
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(513, 89);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(281, 20);
            this.txtPhone.TabIndex = 77;
            this.txtPhone.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(249, 73);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 13);
            this.label3.TabIndex = 93;
            this.label3.Text = "State";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(77, 73);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(34, 13);
            this.label4.TabIndex = 92;
            this.label4.Text = "Place";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(359, 35);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(435, 20);
            this.txtAddress.TabIndex = 74;
            this.txtAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtSupplier
            // 
            this.txtSupplier.Location = new System.Drawing.Point(14, 35);
            this.txtSupplier.Name = "txtSupplier";
            this.txtSupplier.Size = new System.Drawing.Size(339, 20);
            this.txtSupplier.TabIndex = 73;
            this.txtSupplier.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(528, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 13);
            this.label1.TabIndex = 103;
            this.label1.Text = "Full Postal Address";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(116, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(135, 13);
            this.label2.TabIndex = 102;
            this.label2.Text = "* Name of the Supplier";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnSearch);
            this.groupBox1.Controls.Add(this.cmbDesignation);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.SupplierType);
            this.groupBox1.Controls.Add(this.cmbSuppliertype);
            this.groupBox1.Controls.Add(this.cmbCountry);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.txtSupplier);
            this.groupBox1.Controls.Add(this.cmbState);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmbPlace);
            this.groupBox1.Controls.Add(this.txtAddress);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtMobile);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtOpBalance);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtPhone);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtContactName);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txtFax);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txtWebsite);
            this.groupBox1.Controls.Add(this.txtEmail);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Location = new System.Drawing.Point(12, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(804, 221);
            this.groupBox1.TabIndex = 104;
            this.groupBox1.TabStop = false;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(657, 138);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 113;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // cmbDesignation
            // 
            this.cmbDesignation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDesignation.FormattingEnabled = true;
            this.cmbDesignation.Location = new System.Drawing.Point(359, 194);
            this.cmbDesignation.Name = "cmbDesignation";
            this.cmbDesignation.Size = new System.Drawing.Size(148, 21);
            this.cmbDesignation.TabIndex = 112;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(409, 178);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(47, 13);
            this.label14.TabIndex = 111;
            this.label14.Text = "Job Title";
            // 
            // SupplierType
            // 
            this.SupplierType.AutoSize = true;
            this.SupplierType.Location = new System.Drawing.Point(544, 124);
            this.SupplierType.Name = "SupplierType";
            this.SupplierType.Size = new System.Drawing.Size(69, 13);
            this.SupplierType.TabIndex = 109;
            this.SupplierType.Text = "SupplierType";
            // 
            // cmbSuppliertype
            // 
            this.cmbSuppliertype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSuppliertype.FormattingEnabled = true;
            this.cmbSuppliertype.Location = new System.Drawing.Point(513, 140);
            this.cmbSuppliertype.Name = "cmbSuppliertype";
            this.cmbSuppliertype.Size = new System.Drawing.Size(137, 21);
            this.cmbSuppliertype.TabIndex = 108;
            this.cmbSuppliertype.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // cmbCountry
            // 
            this.cmbCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCountry.FormattingEnabled = true;
            this.cmbCountry.Location = new System.Drawing.Point(359, 88);
            this.cmbCountry.Name = "cmbCountry";
            this.cmbCountry.Size = new System.Drawing.Size(148, 21);
            this.cmbCountry.TabIndex = 106;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(412, 73);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(43, 13);
            this.label13.TabIndex = 107;
            this.label13.Text = "Country";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(14, 35);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(86, 20);
            this.textBox1.TabIndex = 104;
            this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox1.Visible = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(27, 16);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(71, 13);
            this.label11.TabIndex = 105;
            this.label11.Text = "* Sup Code";
            this.label11.Visible = false;
            // 
            // gpbControlPanel1
            // 
            this.gpbControlPanel1.Controls.Add(this.btnHelp);
            this.gpbControlPanel1.Controls.Add(this.btnExcel);
            this.gpbControlPanel1.Controls.Add(this.btnPdf);
            this.gpbControlPanel1.Controls.Add(this.btnMasters);
            this.gpbControlPanel1.Controls.Add(this.btnAdd);
            this.gpbControlPanel1.Controls.Add(this.btnEdit);
            this.gpbControlPanel1.Controls.Add(this.btnExit);
            this.gpbControlPanel1.Controls.Add(this.btnRemove);
            this.gpbControlPanel1.Controls.Add(this.btnClear);
            this.gpbControlPanel1.Location = new System.Drawing.Point(12, 536);
            this.gpbControlPanel1.Name = "gpbControlPanel1";
            this.gpbControlPanel1.Size = new System.Drawing.Size(804, 54);
            this.gpbControlPanel1.TabIndex = 105;
            this.gpbControlPanel1.TabStop = false;
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(675, 16);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(79, 30);
            this.btnHelp.TabIndex = 94;
            this.btnHelp.Text = "&Help?";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnExcel
            // 
            this.btnExcel.Location = new System.Drawing.Point(401, 16);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(87, 30);
            this.btnExcel.TabIndex = 93;
            this.btnExcel.Text = "Excel";
            this.toolTip1.SetToolTip(this.btnExcel, "Entried added in [Masters 1] is available in Dropdown List, without Reloadding...");
            this.btnExcel.UseVisualStyleBackColor = true;
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // btnPdf
            // 
            this.btnPdf.Location = new System.Drawing.Point(504, 16);
            this.btnPdf.Name = "btnPdf";
            this.btnPdf.Size = new System.Drawing.Size(84, 30);
            this.btnPdf.TabIndex = 92;
            this.btnPdf.Text = "Print [PDF]";
            this.btnPdf.UseVisualStyleBackColor = true;
            this.btnPdf.Click += new System.EventHandler(this.btnPdf_Click);
            // 
            // btnMasters
            // 
            this.btnMasters.Location = new System.Drawing.Point(290, 16);
            this.btnMasters.Name = "btnMasters";
            this.btnMasters.Size = new System.Drawing.Size(100, 30);
            this.btnMasters.TabIndex = 91;
            this.btnMasters.Text = "New Entries";
            this.toolTip1.SetToolTip(this.btnMasters, "Entried added in [Masters 1] is available in Dropdown List, without Reloadding...");
            this.btnMasters.UseVisualStyleBackColor = true;
            this.btnMasters.Click += new System.EventHandler(this.btnMasters_Click);
            // 
            // txtCst
            // 
            this.txtCst.Location = new System.Drawing.Point(372, 599);
            this.txtCst.Name = "txtCst";
            this.txtCst.Size = new System.Drawing.Size(140, 20);
            this.txtCst.TabIndex = 106;
            this.txtCst.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCst.Visible = false;

            // 
            // Suppliers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(222)))), ((int)(((byte)(232)))));
            this.ClientSize = new System.Drawing.Size(864, 631);
            this.Controls.Add(this.txtCst);
            this.Controls.Add(this.gpbControlPanel1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.g1);
            this.Controls.Add(this.txtGst);
            this.Name = "Suppliers";
            this.Text = "Suppliers";
            this.Load += new System.EventHandler(this.Suppliers_Load);
            ((System.ComponentModel.ISupportInitialize)(this.g1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gpbControlPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #region class members
        /// <summary>
        /// Column positions in the grid's bound table. sl is the serial column, which showItems and
        /// btnSearch_Click overwrite with 1, 2, 3..., and the others select the cells copied into
        /// the input controls and printed in the PDF.
        /// </summary>
        int sl = 1;
        int su = 2;
        int ad = 3;
        int pl = 4;
        int sn = 5;
        int ph = 6;
        int fx = 7;
        int em = 8;
        int ws = 9;
        int ct = 10;
        int st = 11;
        int cn = 12;
        int mb = 13;
        int ob = 14;
        /// <summary>
        /// sr is the opening-balance source column; g1_CellClick reads the ob amount only when this
        /// column holds a value.
        /// </summary>
        int sr = 15;
        int cy = 16;
        int ty = 17;
        int ds = 18;
        /// <summary>
        /// Column 0 is the account id; showItems hides it and g1_CellClick parses it into
        /// clickedId.
        /// </summary>
        int ac = 0;

        /// <summary>
        /// Money format chosen once in Suppliers_Load from the registry: "{0:0.00}" or "{0:0.000}",
        /// so 12.5 shows as "12.50" or "12.500". It stays empty until Load sets it.
        /// </summary>
        string fmtStr = "";
        #endregion
        public Suppliers()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form loads. It sets up the commands, upper-cases the text boxes,
        /// picks fmtStr, fills the lookup lists, loads the grid and then styles it and sets the
        /// buttons to add mode.
        /// </summary>
        private void Suppliers_Load(object sender, System.EventArgs e)
        {
            // Neither command opens the connection. ExecuteReader and ExecuteScalar need an open
            // connection, so DbModule.con must already be open when this form loads.
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW.CommandType = CommandType.StoredProcedure;
            SqlDataReader dr = null;
            // Characters typed into these boxes are turned to upper case as they are entered, so
            // names and addresses reach the database in upper case.
            txtSupplier.CharacterCasing = CharacterCasing.Upper;
            txtAddress.CharacterCasing = CharacterCasing.Upper;
            txtGst.CharacterCasing = CharacterCasing.Upper;
            txtContactName.CharacterCasing = CharacterCasing.Upper;
            txtCst.CharacterCasing = CharacterCasing.Upper;
            txtPhone.CharacterCasing = CharacterCasing.Upper;
            try {
                // A registry value of "1" gives two decimal places for amounts; any other value,
                // including a missing one, gives three.
                if (DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='paisaHas2DigitsOnly'") == "1")   fmtStr = "{0:0.00}";
                else fmtStr = "{0:0.000}";
                // Parameters are cleared before each procedure so that none left over from an
                // earlier call are sent. Each reader is closed before the next ExecuteReader
                // because, unless MARS is enabled, a connection allows only one open reader.
                cmdR.CommandText = "select_places_all";
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbPlace.Items.Add(dr["place"].ToString());
                }
                dr.Close();
                cmdR.CommandText = "select_states_all";
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbState.Items.Add(dr["fstate"].ToString());
                }
                dr.Close();
                // The placeholder goes at the end of the list and is selected; btnAdd_Click treats
                // this exact text as "no state chosen".
                cmbState.Items.Add("-Select One-");
                cmbState.Text = "-Select One-";

                // Supplier types are filled from the customer-categories procedure's category
                // column.
                cmdR.CommandText = "get_customercategories_all";
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbSuppliertype.Items.Add(dr["category"].ToString());
                }
                dr.Close();
                cmdR.CommandText = "select_countries_all";
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbCountry.Items.Add(dr["country"].ToString());
                }
                dr.Close();
                cmbCountry.Items.Add("-Select One-");
                cmbCountry.Text = "-Select One-";

                // The parameters are not cleared here, but the previous call cleared them and
                // added none, so the collection is still empty.
                cmdR.CommandText = "select_designations_all";
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbDesignation.Items.Add(dr["designation"].ToString());
                }
                dr.Close();
                cmbDesignation.Items.Add("-Select One-");
                cmbDesignation.Text = "-Select One-";

                // Any exception in this block stops loading at that step with no message, leaving
                // the later lists empty; the finally then closes the current reader.
                showItems();
            }
            catch (Exception ex) {
            }
            finally { dr.Close(); }
            // Grid styling is applied after the try block, so it runs even when loading failed.
            g1.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g1.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)9, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
            // Set the background color of the DataGridView.
            g1.BackgroundColor = this.BackColor;
            // Set the background, foreground, and selection colors for all rows.
            g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g1.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g1.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // The form starts in add mode: Edit and Remove stay disabled until a grid row is
            // clicked.
            btnAdd.Enabled = true;
            btnEdit.Enabled = false;
            btnRemove.Enabled = false;
            // The supplier-type placeholder is added outside the try block, so it exists even when
            // loading failed; btnSearch_Click and btnPdf_Click treat it as "all types".
            cmbSuppliertype.Items.Add("-Select One-");
            cmbSuppliertype.Text = "-Select One-";
        }


        /// <summary>
        /// Handles both Add and Edit, chosen by sender. It checks the date id and the name,
        /// resolves the place and state ids, and gets the next serial number. It then writes the
        /// account, the supplier row, an opening-balance entry when the amount is not zero, and a
        /// tempMasters record in one transaction. On success it clears the form and reloads the
        /// grid.
        /// </summary>
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            int placeId = 0, stateId = 0, supId = 0, srcId = 0, seNo = 0;
            // This runs before the supplier-name check. Text that does not parse throws out of the
            // handler. The Enter, KeyPress and Leave handlers try to keep the text numeric.
            float ob = float.Parse(txtOpBalance.Text);
            // The date id is later sent as @pLmyDateId on the journal line; a value of "0" stops
            // the save before anything is written.
            string lmyDate = CModule.dateTimeId();
            if (lmyDate.Equals("0")) {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Error); return;
            }
            // An empty supplier name ends the handler with no message.
            if (txtSupplier.Text != "")
            {
                if (sender == btnEdit)
                {
                    if (clickedId == 0)
                    {
                        MessageBox.Show("No entry Selected to Change. [Click on S#..]", "Change Supplier!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                try {
                    // With no place text placeId stays 0, and with the state placeholder stateId
                    // stays 0; in both cases the supplier row is written with id 0.
                    if (!cmbPlace.Text.Equals(""))
                    {
                        // The procedure's scalar result, parsed as an int, becomes the place id.
                        cmdR.CommandText = "place_Id_new_Existing";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pPlace", SqlDbType.VarChar, 50).Value = cmbPlace.Text;
                        placeId = int.Parse(cmdR.ExecuteScalar().ToString());
                    }
                    if (!cmbState.Text.Equals("-Select One-"))
                    {
                        cmdR.CommandText = "state_Id_new_Existing";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pstate", SqlDbType.VarChar, 50).Value = cmbState.Text;
                        stateId = int.Parse(cmdR.ExecuteScalar().ToString());
                    }
                    // The next serial number is the procedure's result plus one; a result of 41
                    // gives seNo 42, which is used as @pSlNo on the opening-balance journal line.
                    cmdR.CommandText = "max_slNo_on_tranDate";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = CModule.beginFinYear.ToLongDateString();  // payments only for this year
                    seNo = int.Parse(cmdR.ExecuteScalar().ToString())+1;
                }
                catch (Exception ex) { }
                // Only cmdW is enlisted, so every write below commits or rolls back together.
                SqlTransaction transaction = DbModule.con.BeginTransaction();
                cmdW.Transaction = transaction;

                try {
                    // Add creates a new account: account id 0 is passed, the similar-account
                    // parameter is "CREDITOR & CO", and the scalar result becomes supId.
                    if (sender == btnAdd) {
                        cmdW.CommandText = "add_account_details_from_similarAccount";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pAccId", SqlDbType.Int).Value = 0;
                        cmdW.Parameters.Add("@pAccount", SqlDbType.VarChar).Value = txtSupplier.Text;
                        cmdW.Parameters.Add("@pFormalName", SqlDbType.VarChar).Value = txtSupplier.Text;
                        cmdW.Parameters.Add("@pSimilarName", SqlDbType.VarChar).Value = "CREDITOR & CO";
                        cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = "Y";
                        supId = int.Parse(cmdW.ExecuteScalar().ToString());
                    }
                    else //if edit
                    {
                        // Edit renames the account clickedId, and the procedure's scalar result
                        // becomes supId.
                        cmdW.CommandText = "edit_account_name_on_accId";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pAccount", SqlDbType.VarChar).Value = txtSupplier.Text;
                        cmdW.Parameters.Add("@pAccId", SqlDbType.SmallInt).Value = clickedId;
                        supId = int.Parse(cmdW.ExecuteScalar().ToString());
                    }

                    // Writes the supplier row keyed by supId. Empty text boxes are sent as "NA",
                    // and combo texts are sent as shown, which may be "-Select One-". @pAdd is "Y"
                    // for Add and "N" for Edit.
                    cmdW.CommandText = "add_edit_suppliers";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pAccId", SqlDbType.SmallInt).Value = supId;
                    cmdW.Parameters.Add("@pSupplier", SqlDbType.VarChar, 100).Value = txtSupplier.Text;
                    cmdW.Parameters.Add("@pPlaceId", SqlDbType.SmallInt).Value = placeId;
                    cmdW.Parameters.Add("@pStateId", SqlDbType.SmallInt).Value = stateId;
                    cmdW.Parameters.Add("@pPhone", SqlDbType.VarChar).Value = (txtPhone.Text != "") ? txtPhone.Text : "NA";
                    cmdW.Parameters.Add("@pMobile", SqlDbType.VarChar).Value = (txtMobile.Text != "") ? txtMobile.Text : "NA";
                    cmdW.Parameters.Add("@pEmailId", SqlDbType.VarChar, 50).Value = (txtEmail.Text != "") ? txtEmail.Text : "NA"; ;
                    cmdW.Parameters.Add("@pFax", SqlDbType.VarChar, 50).Value = (txtFax.Text != "") ? txtFax.Text : "NA";
                    cmdW.Parameters.Add("@pWebsite", SqlDbType.VarChar, 50).Value = (txtWebsite.Text != "") ? txtWebsite.Text : "NA";
                    cmdW.Parameters.Add("@pAdress", SqlDbType.VarChar, 200).Value = (txtAddress.Text != "") ? txtAddress.Text : "NA"; ;
                    cmdW.Parameters.Add("@pCentralStNo", SqlDbType.VarChar).Value = (txtCst.Text != "") ? txtCst.Text : "NA"; ;
                    cmdW.Parameters.Add("@pLocalStNo", SqlDbType.VarChar).Value = (txtGst.Text != "") ? txtGst.Text : "NA"; ;
                    cmdW.Parameters.Add("@pCountry", SqlDbType.VarChar).Value = cmbCountry.Text;
                    cmdW.Parameters.Add("@pSupplierType", SqlDbType.VarChar).Value = cmbSuppliertype.Text;
                    cmdW.Parameters.Add("@pContactName", SqlDbType.VarChar).Value = (txtContactName.Text != "") ? txtContactName.Text : "NA"; ;
                    cmdW.Parameters.Add("@pDesignation", SqlDbType.VarChar).Value = cmbDesignation.Text;
                    cmdW.Parameters.Add("@pAdd", SqlDbType.VarChar, 1).Value = (sender == btnAdd) ? "Y" : "N";
                    cmdW.ExecuteNonQuery();

                    // A zero balance posts nothing. A non-zero balance creates a source named
                    // 'Op. Balance' (the name the trial balance keeps), dated at the start of the
                    // financial year, and one journal line against supId. On an edit,
                    // add_edit_suppliers has taken away the earlier one.
                    if (ob != 0) {
                        cmdW.CommandText = "add_edit_sources";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = 0;
                        cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar, 50).Value = "Op. Balance";
                        cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = CModule.beginFinYear.ToLongDateString();
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.Int).Value = 1;
                        srcId = int.Parse(cmdW.ExecuteScalar().ToString());
                        cmdW.CommandText = "add_edit_journal";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pJournalId", SqlDbType.Int).Value = 0;
                        // The sign of ob picks the side and the amount is always positive. For
                        // example, 250 debits supId with 250, while -250 credits supId with 250;
                        // the other side is account 0.
                        cmdW.Parameters.Add("@pDebitAccId", SqlDbType.Int).Value = (ob > 0) ? supId : 0;
                        cmdW.Parameters.Add("@pCreditAccId", SqlDbType.Int).Value = (ob > 0) ? 0 : supId;
                        cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                        cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = Math.Abs(ob);
                        cmdW.Parameters.Add("@pSlNo", SqlDbType.Int).Value = seNo;
                        cmdW.Parameters.Add("@pUsarId", SqlDbType.Int).Value = DbModule.loginUserId;
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.Int).Value = 1;
                        cmdW.Parameters.Add("@pOtherAccId", SqlDbType.Int).Value = 0;
                        cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = lmyDate;
                        cmdW.Parameters.Add("@pFirmId", SqlDbType.SmallInt).Value = 0;
                        cmdW.Parameters.Add("@pSubFirmId", SqlDbType.SmallInt).Value = 0;
                        cmdW.ExecuteNonQuery();
                    }

                    // Records the new name against the logged-in user in tempMasters;
                    // btnMasters_Click reads the same table, filtered by user, to add new entries
                    // to the combo lists.
                    cmdW.CommandText = "add_tempMasters";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pTablename", SqlDbType.VarChar).Value = "suppliers";
                    cmdW.Parameters.Add("@pfdata", SqlDbType.VarChar).Value = txtSupplier.Text;
                    cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                    cmdW.ExecuteNonQuery();

                    // The form is cleared and the grid reloaded only after the commit, so a failed
                    // save leaves the typed values in place for another try.
                    transaction.Commit();
                    MessageBox.Show("Ok");
                    clearControls();
                    showItems();
                }
                catch (Exception ex) {
                    // Rollback undoes every write above. Any exception whose text contains "UQ" is
                    // reported as a duplicate supplier name; all others show their message.
                    transaction.Rollback();  
                    if (ex.ToString().Contains("UQ"))
                    {
                        MessageBox.Show("Supplier name already exist ..", txtSupplier.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(ex.Message.ToString());
                    }
                }

            }
        }

        /// <summary>
        /// Passes its own sender on, so btnAdd_Click takes the edit path.
        /// </summary>
        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            btnAdd_Click(sender, e);
        }
        /// <summary>
        /// Reloads the grid from select_supplier_details_all, hides the account id column, sets the
        /// widths of five columns and renumbers the serial column. Rows stop at RowCount - 1 to
        /// skip the grid's new-row placeholder, so three suppliers give RowCount 4 and serials 1 to
        /// 3. Errors are swallowed.
        /// </summary>
        private void showItems()
        {
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            try {
                cmdR.CommandText = "select_supplier_details_all";
                cmdR.Parameters.Clear();
                da.SelectCommand = cmdR;
                da.Fill(ds);
                g1.DataSource = ds.Tables[0];

                g1.Columns[ac].Visible = false;  //hideaccid
                g1.Columns[sl].Width = 40; g1.Columns[su].Width = 150; g1.Columns[ad].Width = 250;
                g1.Columns[em].Width = 150; g1.Columns[ws].Width = 150;
                for (int k = 0; k < g1.RowCount - 1; k++)
                {
                    g1.Rows[k].Cells[sl].Value = (k + 1).ToString();
                }
                g1.Columns[sl].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            catch (Exception ex) { }
        }
        private void btnClear_Click(object sender, System.EventArgs e)
        {
            clearControls();
        }

        /// <summary>
        /// Copies the current row into the input controls and switches to edit mode. The index
        /// check drops header clicks (-1) and the trailing new-row placeholder.
        /// </summary>
        private void g1_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && e.RowIndex < g1.RowCount - 1)
                {
                    try
                    {
                        // If any cell value is null, ToString throws. The inner catch then leaves
                        // the remaining fields, clickedId and the button states as they were.
                        txtSupplier.Text = g1.CurrentRow.Cells[su].Value.ToString();
                        txtAddress.Text = g1.CurrentRow.Cells[ad].Value.ToString();
                        cmbPlace.Text = g1.CurrentRow.Cells[pl].Value.ToString();
                        cmbState.Text = g1.CurrentRow.Cells[sn].Value.ToString();
                        txtPhone.Text = g1.CurrentRow.Cells[ph].Value.ToString();
                        txtMobile.Text = g1.CurrentRow.Cells[mb].Value.ToString();
                        txtFax.Text = g1.CurrentRow.Cells[fx].Value.ToString();
                        txtEmail.Text = g1.CurrentRow.Cells[em].Value.ToString();
                        txtWebsite.Text = g1.CurrentRow.Cells[ws].Value.ToString();
                        txtContactName.Text = g1.CurrentRow.Cells[cn].Value.ToString();
                        txtCst.Text = g1.CurrentRow.Cells[ct].Value.ToString();
                        txtGst.Text = g1.CurrentRow.Cells[st].Value.ToString();
                        cmbCountry.Text = g1.CurrentRow.Cells[cy].Value.ToString();
                        cmbSuppliertype.Text = g1.CurrentRow.Cells[ty].Value.ToString();
                        cmbDesignation.Text = g1.CurrentRow.Cells[ds].Value.ToString();
                        // The balance resets to 0.00 and is replaced only when the row has a
                        // source id. An ob value of 1500 then shows as "1500.00" or "1500.000",
                        // depending on fmtStr.
                        txtOpBalance.Text = "0.00";
                        clickedSrcId = 0;
                        if (g1.CurrentRow.Cells[sr].Value != null && g1.CurrentRow.Cells[sr].Value.ToString() != "")
                        {
                            txtOpBalance.Text = string.Format(fmtStr, g1.CurrentRow.Cells[ob].Value); 
                            clickedSrcId = int.Parse(g1.CurrentRow.Cells[sr].Value.ToString());
                        }
                        clickedRow = e.RowIndex;
                        // clickedId is set only after every field has been filled, so a failure
                        // above leaves the earlier selection in effect.
                        clickedId = int.Parse(g1.CurrentRow.Cells[ac].Value.ToString());
                        btnAdd.Enabled = false;
                        btnEdit.Enabled = true;
                        btnRemove.Enabled = true;
                    }
                    catch (Exception ex) { }

                }
            }
            catch (Exception ex1)
            {
                MessageBox.Show(ex1.Message.ToString());
            }
        }
        private void btnExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Turns each typed character to upper case before the combo box handles it.
        /// </summary>
        private void cmbPlace_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.KeyChar = char.Parse(e.KeyChar.ToString().ToUpper());
        }

        private void txtPhone_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }
        /// <summary>
        /// Accepts only digits and backspace (8) from the keyboard; every other key is swallowed.
        /// </summary>
        private void txtMobile_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8) { e.Handled = true; }
        }
        private void cmbState_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.KeyChar = char.Parse(e.KeyChar.ToString().ToUpper());
        }
        private void txtFax_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8) { e.Handled = true; }
        }
        /// <summary>
        /// Empties the input fields, sets clickedId and clickedSrcId back to zero, puts the balance
        /// back to 0.00 and returns to add mode. It leaves country, supplier type, job title and
        /// txtCst unchanged. The last step casts ParentForm to MainForm to clear status item 4; if
        /// that throws, the exception is caught after every other reset has already run.
        /// </summary>
        private void clearControls()
        {
            try {
                txtSupplier.Text = "";
                cmbPlace.Text = "";
                cmbState.Text = "";
                txtPhone.Text = "";
                txtMobile.Text = "";
                txtEmail.Text = "";
                txtFax.Text = "";
                txtWebsite.Text = "";
                txtAddress.Text = "";
                txtOpBalance.Text = "";
                txtContactName.Text = "";
                txtGst.Text = "";
                clickedId = 0;
                clickedSrcId = 0; 
                txtSupplier.Focus();
                txtOpBalance.Text = "0.00";
                btnAdd.Enabled = true;
                btnEdit.Enabled = false;
                btnRemove.Enabled = false;
                ((MainForm)this.ParentForm).statusStrip.Items[4].Text = "";
            }
            catch (Exception ex) { }

        }

        /// <summary>
        /// Needs a name and a selected row, then two Yes answers. check_supplier_for_deletion
        /// returns a count, and delete_supplier runs only when that count is 0. The delete is not
        /// in a transaction, and its errors are swallowed with no message.
        /// </summary>
        private void btnRemove_Click(object sender, System.EventArgs e)
        {
            int k = 0;
            string yn = "N";
            DialogResult dResult;
            if (txtSupplier.Text != "" && clickedId > 0)
            { 
                dResult = MessageBox.Show("Delete supplier Details?", txtSupplier.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dResult == DialogResult.Yes)
                { 
                    dResult = MessageBox.Show("Are you sure?", txtSupplier.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dResult == DialogResult.Yes) yn = "Y";
                }
            }
            if (yn == "Y")
            { 
                try {
                    cmdR.CommandText = "check_supplier_for_deletion";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pAccId", SqlDbType.Int).Value = clickedId;
                    k = int.Parse(cmdR.ExecuteScalar().ToString());
                }
                catch (Exception ex) { }

                if (k == 0)
                {
                    try {
                        cmdW.CommandText = "delete_supplier";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pAccId", SqlDbType.Int).Value = clickedId;
                        cmdW.ExecuteNonQuery();
                        MessageBox.Show(txtSupplier.Text + ", deleted");
                        clearControls();
                        showItems();
                    }
                    catch (Exception ex) { }
                }
                else
                {
                    MessageBox.Show("One or more entries exist[s] for this Supplier, Cannot be removed...", txtSupplier.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
        }

        /// <summary>
        /// Opens the Miscellaneous form modally with Tag "NA". After it closes, reads this user's
        /// tempMasters rows and appends each value to the country, supplier-type or state list
        /// according to its table name. Rows for other tables are ignored.
        /// </summary>
        private void btnMasters_Click(object sender, System.EventArgs e)
        {
            SqlDataReader dr = null;
            string tableName = "";
            string data = "";

            try { Miscellaneous m = new Miscellaneous(); m.Tag = "NA"; m.ShowDialog(); }
            catch (Exception ex) { }
            try {
                cmdR.CommandText = "select_tempMasters";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    tableName = dr["tableName"].ToString();
                    data = dr["fdata"].ToString();
                    if (tableName.Equals("countries"))
                    {
                        cmbCountry.Items.Add(data);
                    }
                    if (tableName.Equals("supplierTypes"))
                    {
                        cmbSuppliertype.Items.Add(data);
                    }
                    if (tableName.Equals("states"))
                    {
                        cmbState.Items.Add(data);
                    }
                }
                dr.Close();
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Builds NewSuppliers.pdf on an A4 page: a full-width heading table, then a five-column
        /// list of the grid's rows. It writes the file to the printingMedia folder and opens it.
        /// The path is plain concatenation, so the setting must end with a separator; "E:\Reports\"
        /// gives "E:\Reports\NewSuppliers.pdf".
        /// </summary>
        private void btnPdf_Click(object sender, System.EventArgs e)
        {
            int i = 0, j = 0;
            int k = 0;
            DataGridViewRow dr1;
            string outputPath = "";
            string compName = "";
            string compAdd = "";
            const string REPORT_TITLE = "Suppliers List";
            string boldEntry = "0";
            int reportContentSize = 0;
            Document document = new Document(PageSize.A4, 50, 50, 50, 35);
            Font fo1Bold = FontFactory.GetFont("Courier-Bold", 20, iTextSharp.text.Font.BOLD);
            Font fo2Bold = FontFactory.GetFont("Courier-Bold", 0);
            Font fo3Bold = FontFactory.GetFont("Courier-Bold", 15, iTextSharp.text.Font.BOLD);
            Font fo1 = FontFactory.GetFont("Courier-Bold", 10, iTextSharp.text.Font.NORMAL);
            Font fo2 = FontFactory.GetFont("Courier-Bold", 10, iTextSharp.text.Font.BOLD);
            Font fo3 = FontFactory.GetFont("Courier-Bold", 12, iTextSharp.text.Font.BOLD);
            Font fo4 = FontFactory.GetFont("Courier-Bold", 9, iTextSharp.text.Font.NORMAL);
            try
            {
                compName = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='companyName'");
                compAdd = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='secondLine'");
                outputPath = ConfigurationManager.AppSettings["printingMedia"];
                boldEntry = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentBold'");
                reportContentSize = int.Parse(DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentSize'"));
                // The body font size comes from the registry value reportContentSize, and the font
                // is bold only when reportContentBold is "1"; a size that doesn't parse as an int
                // jumps to the outer catch.
                Font fo5 = FontFactory.GetFont("Courier-Bold", reportContentSize, (boldEntry.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL));
                PdfWriter writer;
                try {
                    // If the file can't be created or opened, a message is shown and the method
                    // returns before any table is built. An exception whose text contains
                    // "privilege" gets the drive-choice message.
                    writer = PdfWriter.GetInstance(document, new FileStream(outputPath + "NewSuppliers.pdf", FileMode.Create));
                    TwoColumnHeaderFooter twoColumnHeaderFooter = new TwoColumnHeaderFooter();
                    writer.PageEvent = twoColumnHeaderFooter;
                    document.Open();
                }
                catch (Exception ex) {
                    string cDriveError = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";                                        
                    MessageBox.Show((ex.ToString().Contains("privilege") ? cDriveError : ex.Message.ToString() + " " + outputPath + " [To Change this, See Printer Settings->Printing Media]") , "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Every cell spans all five columns, so each row is one centred line: the company
                // name, the second company line, two blank spacers, the title and one more spacer.
                PdfPTable tableMain = new PdfPTable(5);
                tableMain.WidthPercentage = 100;
                PdfPCell cellMain = new PdfPCell();
                cellMain = new PdfPCell(new Phrase(compName, fo1Bold));
                cellMain.BorderWidth = 0;
                cellMain.Colspan = 5;
                cellMain.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                tableMain.AddCell(cellMain);
                cellMain = new PdfPCell(new Phrase(compAdd, fo2));
                cellMain.BorderWidth = 0;
                cellMain.Colspan = 5;
                cellMain.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                tableMain.AddCell(cellMain);
                for (k = 0; k < 2; k++)
                {
                    cellMain = new PdfPCell(new Phrase("", fo2));
                    cellMain.BorderWidth = 0;
                    cellMain.Colspan = 5;
                    cellMain.Rowspan = 2;
                    cellMain.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    tableMain.AddCell(cellMain);
                }
                // When a supplier type is selected, its name is appended in brackets to the title;
                // the placeholder gives the plain title.
                if (!this.cmbSuppliertype.Text.Equals("-Select One-"))
                {
                    cellMain = new PdfPCell(new Phrase(REPORT_TITLE + "[" + this.cmbSuppliertype.Text + "]", fo3Bold));
                    cellMain.BorderWidth = 0;
                    cellMain.Colspan = 5;
                    cellMain.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    tableMain.AddCell(cellMain);
                }
                else
                {
                    cellMain = new PdfPCell(new Phrase(REPORT_TITLE, fo3Bold));
                    cellMain.BorderWidth = 0;
                    cellMain.Colspan = 5;
                    cellMain.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    tableMain.AddCell(cellMain);
                }
                for (k = 0; k < 1; k++)
                {
                    cellMain = new PdfPCell(new Phrase("", fo2));
                    cellMain.BorderWidth = 0;
                    cellMain.Colspan = 5;
                    cellMain.Rowspan = 2;
                    cellMain.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    tableMain.AddCell(cellMain);
                }
                PdfPTable table = new PdfPTable(5);
                table.WidthPercentage = 100f;
             
                // Relative widths that total 16.25, so the supplier column takes 6.75 / 16.25,
                // about 41.5% of the page width.
                float[] widths = new float[] { 0.5f, 6.75f, 3.5f, 3f, 2.5f };
                table.SetWidths(widths);
                table.SpacingBefore = 4.0f;

                string[] headers = new string[] { "S#", "Supplier Co", "Phone ", "Contact Name", "Mobile No" };
                for (j = 0; j < 5; j++)
                {
                    cellMain = new PdfPCell(new Phrase(headers[j]));
                    cellMain.BackgroundColor = new BaseColor(204, 204, 204);
                    cellMain.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cellMain);
                }
                k = 1;
                // Repeats the grey header row at the top of every page the table spans.
                table.HeaderRows = 1;
                // Rows whose column 1 is null are skipped, and k counts only printed rows, so the
                // serial numbers in the PDF stay continuous.
                for (i = 0; i < this.g1.RowCount - 1; i++)
                {
                    dr1 = this.g1.Rows[i];
                    if (dr1.Cells[1].Value != null)
                    {
                        cellMain = new PdfPCell(new Phrase(k.ToString(), fo5));
                        cellMain.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                        table.AddCell(cellMain);
                        cellMain = new PdfPCell(new Phrase(dr1.Cells[su].Value.ToString(), fo5));
                        cellMain.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                        table.AddCell(cellMain);
                        cellMain = new PdfPCell(new Phrase(dr1.Cells[ph].Value.ToString(), fo5));
                        cellMain.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                        table.AddCell(cellMain);
                        cellMain = new PdfPCell(new Phrase(dr1.Cells[cn].Value.ToString(), fo5));
                        cellMain.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                        table.AddCell(cellMain);
                        cellMain = new PdfPCell(new Phrase(dr1.Cells[mb].Value.ToString(), fo5));
                        cellMain.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                        table.AddCell(cellMain);
                        k++;
                    }
                }

                document.Add(tableMain);
                document.Add(table);

                // Closing the document finishes the file before it is launched. The file path is
                // started as a process, so it opens with the program associated with .pdf.
                document.Close();
                Process myProcess = new Process();
                ProcessStartInfo info = new ProcessStartInfo(outputPath + "NewSuppliers.pdf");
                myProcess.StartInfo = info;
                myProcess.Start();
            }
            catch (Exception ex)
            {
                // Failures are sorted by exception text: a file held by another process, an access
                // or privilege failure, or any other message.
                if (ex.ToString().Contains("used by another process"))
                {
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (ex.ToString().Contains("required privilege") || ex.ToString().Contains("UnauthorizedAccess"))
                {
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else { MessageBox.Show(ex.Message.ToString()); }
            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void txtGst_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clears a zero balance on entry so the user can type at once; "0.00" becomes "". Text
        /// that doesn't parse is left as it is.
        /// </summary>
        private void txtOpBalance_Enter(object sender, EventArgs e)
        {
            try
            {
                if (float.Parse(txtOpBalance.Text) == 0)
                {
                    txtOpBalance.Text = "";
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// A '-' is also refused when the caret is not at position 0, so typing '-' after "125"
        /// with the caret at 3 does nothing.
        /// </summary>
        private void txtOpeningBal_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Allows only digits, backspace (8), a single '.' and a leading '-' for a credit
                // balance.
                if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != "." && Convert.ToString(e.KeyChar) != "-")
                {
                    e.Handled = true;
                }
                else if (txtOpBalance.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                {
                    e.Handled = true;
                }
                else if ((txtOpBalance.Text.Contains("-") || txtOpBalance.SelectionStart > 0) && Convert.ToString(e.KeyChar) == "-")
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Reformats the balance when focus leaves the box: empty text becomes 0 in fmtStr, and
        /// "-12.5" becomes "-12.50" under the two-digit format. Text that doesn't parse is left
        /// unchanged.
        /// </summary>
        private void txtOpeningBal_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtOpBalance.Text.Equals(""))
                {
                    txtOpBalance.Text = string.Format(fmtStr, 0);
                }
                else
                {
                    txtOpBalance.Text = string.Format(fmtStr, float.Parse(txtOpBalance.Text));
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Reloads the grid with the suppliers of the selected type. When the placeholder is
        /// selected, the same DataSet is filled again from select_supplier_details_all. Afterwards
        /// column 1, the serial column, is renumbered from 1, skipping the new-row placeholder.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            cmdR.CommandText = "select_supplier_details_all_on_suppliertype";
            cmdR.Parameters.Clear();
            cmdR.Parameters.Add("@pSuppliertype", SqlDbType.VarChar).Value = cmbSuppliertype.Text;
            da.SelectCommand = cmdR;
            da.Fill(ds);
            g1.DataSource = ds.Tables[0];
            if (cmbSuppliertype.Text.Equals("-Select One-"))
            {
                cmdR.CommandText = "select_supplier_details_all";
                cmdR.Parameters.Clear();
                da.SelectCommand = cmdR;
                da.Fill(ds);
                g1.DataSource = ds.Tables[0];
            }
            for (int k = 0; k < g1.RowCount - 1; k++)
            {
                g1.Rows[k].Cells[1].Value = (k + 1).ToString();
            }
        }

        /// <summary>
        /// Writes the grid to "Suppliers List_Report.xls" in the printingMedia folder and opens it.
        /// Rows 1 to 5 hold the company lines and the title, row 7 the column headers, and data
        /// starts at row 8. Grid column j goes to sheet column j - 1, so the hidden account id
        /// column 0 is left out.
        /// </summary>
        private void btnExcel_Click(object sender, EventArgs e)
        {
            int i = 0, j = 0, k = 0, rowcount = 0, colcount = 0;
            string outputPath = "", compName = "", compAdd = "", phNos = "";
            ExcelLibrary.ExcelDocument workbook = new ExcelLibrary.ExcelDocument();
            // define some fonts to use
            DataGridViewRow dr1;
            System.Drawing.Font fontBig = new System.Drawing.Font("Verdana", 14, System.Drawing.FontStyle.Bold);
            System.Drawing.Font fontMid = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
            System.Drawing.Font fontNor = new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Bold);

            try
            {
                compName = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='companyName'");
                compAdd = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='secondLine'");
                phNos = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='thirdLine'");
                outputPath = ConfigurationManager.AppSettings["printingMedia"];
                // RowCount - 1 leaves out the grid's new-row placeholder.
                rowcount = this.g1.RowCount - 1;
                colcount = this.g1.ColumnCount;
                // The workbook's user name is taken from status item 0 of the parent MainForm, so
                // the cast throws, into the outer catch, when the form has no such parent.
                workbook.UserName = ((MainForm)this.ParentForm).statusStrip.Items[0].Text;
                workbook.CodePage = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ANSICodePage;
                workbook.ColumnWidth(0, 120);//sno
                workbook.ColumnWidth(10, 15); workbook.ColumnWidth(20, 15); workbook.ColumnWidth(3, 120); workbook.ColumnWidth(40, 15);
                workbook.ColumnWidth(5, 180);
                workbook.ColumnWidth(6, 180);
                workbook.ColumnWidth(7, 180);
                workbook.ColumnWidth(8, 80);
                workbook.ColumnWidth(9, 80);
                workbook.ColumnWidth(10, 80);
                workbook.ColumnWidth(11, 80);
                workbook.ColumnWidth(12, 80);
                workbook.ColumnWidth(13, 60);
                // Rows 1 to 5 get the title styling on every grid column; rows 1 and 5 use the big
                // font, the others the middle one.
                for (i = 1; i <= 5; i++)
                {
                    for (j = 0; j < colcount; j++)
                    {
                        if (i == 1 || i == 5) { workbook[i, j].Font = fontBig; }
                        else workbook[i, j].Font = fontMid;
                        workbook[i, j].ForeColor = ExcelLibrary.ExcelColor.DarkRed;
                        workbook[i, j].Alignment = ExcelLibrary.Alignment.MiddleCenter;
                    }
                }
                workbook[1, 2].Value = compName;
                workbook[2, 2].Value = compAdd;
                workbook[3, 2].Value = phNos;
                workbook.WriteCell(4, 2, "");
                workbook[5, 2].Font = fontMid;
                workbook.WriteCell(5, 2, "Suppliers List Report");

                for (j = 1; j < colcount; j++)
                {
                    workbook[7, j - 1].Font = fontNor;
                    workbook[7, j - 1].Value = this.g1.Columns[j].HeaderText.ToString();
                }

                i = 0;
                k = 8; //8th row
                // Copies each data row from row 8 down, with null cells written as empty text.
                // With three suppliers the data fills rows 8 to 10 and k ends at 11.
                while (i < rowcount)
                {
                    dr1 = this.g1.Rows[i];
                    for (j = 1; j < colcount; j++)
                    {
                        workbook[k, j - 1].Value = (dr1.Cells[j].Value != null) ? dr1.Cells[j].Value.ToString() : "";
                    }
                    i = i + 1;
                    k = k + 1;
                }
                for (i = 0; i < k; i++)
                {
                    // Sheet columns 3 to 5 are left-aligned for every row up to k.
                    for (j = 3; j <= 5; j++)
                    {
                        workbook[i, j].Alignment = ExcelLibrary.Alignment.MiddleLeft;
                    }
                }

                // Sheet columns 9, 10 and 13 hold grid columns 10, 11 and 14 (ct, st and ob) and
                // are right-aligned from row 8 to k.
                for (i = 8; i <= k; i++) { workbook[i, 9].Alignment = ExcelLibrary.Alignment.MiddleRight; }
                for (i = 8; i <= k; i++) { workbook[i, 10].Alignment = ExcelLibrary.Alignment.MiddleRight; }
                for (i = 8; i <= k; i++) { workbook[i, 13].Alignment = ExcelLibrary.Alignment.MiddleRight; }

                // After the loops above, i is k + 1, so i - 1 is row k, the row just below the
                // last data row.
                for (j = 0; j <= colcount; j++)
                {
                    workbook[i - 1, j].Font = fontMid;
                    workbook[i - 1, j].ForeColor = ExcelLibrary.ExcelColor.DarkRed;
                }

                string excelStock = "Suppliers List_Report.xls";
                try
                {
                    System.IO.FileStream stream;
                    // The stream is created with FileMode.Create, so an existing report of the
                    // same name is overwritten. A failure here shows the drive message and returns
                    // before the file is launched.
                    stream = new System.IO.FileStream(outputPath + "Suppliers List_Report.xls", System.IO.FileMode.Create);
                    workbook.Save(stream);
                    stream.Close();
                    System.Diagnostics.Process myProcess = new System.Diagnostics.Process();
                    ProcessStartInfo info = new ProcessStartInfo(outputPath + excelStock);
                    myProcess.StartInfo = info;
                    myProcess.Start();
                }
                catch (Exception ex) {
                    excelStock = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";   
                    MessageBox.Show((ex.ToString().Contains("privilege") ? excelStock : ex.Message.ToString() + " " + outputPath + " [To Change this, See Printer Settings->Printing Media]") ,"Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);   
                    return;    
                }
            }
            catch (Exception ex)
            {
                string errorMsg = "Error: ";
                errorMsg += ex.Message;
                errorMsg += " Line: ";
                errorMsg += ex.Source;
                MessageBox.Show(errorMsg, "Error");
            }
        }
        /// <summary>
        /// Shows fixed help text for adding, editing and removing suppliers.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            string msg = " 1. How to Add a new Supplier?\n\n" +
                         " (i)Type Supplier's Name, Place Select SupplierType etc.\n" +
                         " (ii) Finally Click Add.\n\n" +
                         " 2. How to Edit Supplier?\n\n" +
                         " (i) Click on S#, make necessary changes.\n" +
                         " (ii) Finally Click Edit.\n\n" +
                         " 3. How to Remove Supplier?\n\n" +
                         " (i) Click on S# and Click Remove.";
            MessageBox.Show(msg);
        }
    }
}
