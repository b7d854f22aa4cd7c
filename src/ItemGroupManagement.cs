/*
 * Maintains item groups (the Category/Brand records listed in grid g1) under a chosen commodity.
 * When the setup is a taxes firm, it also maintains the tax schedule table listed in grid g2. All
 * reads and writes go through stored procedures on the DbModule connection. Load reads registry
 * flags, fills both combo boxes and the schedule grid, and selects a default commodity, which in
 * turn fills g1 through showItems. Clicking a row copies it into the entry fields and stores its
 * id in clickedId or clickedShId; the add, change and remove handlers send those ids, and both are
 * set back to 0 once the fields are reset. The current g1 view can be exported as an .xls sheet or
 * an A4 PDF list in the configured printing folder, and the file is then opened.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Configuration;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Globalization;
using ExcelLibrary;
using Font = System.Drawing.Font;
using PdfFont = iTextSharp.text.Font;
namespace School
{
    public class ItemGroupManagement : Form
    {
        /// <summary>
        /// Format used for discount, tax and rate text. Load keeps two decimals when the registry
        /// key paisaHas2DigitsOnly is "1" and switches to three otherwise, so 12.5 appears as
        /// "12.50" or "12.500".
        /// </summary>
        string fmtStr = "{0:0.00}";
        
        private System.ComponentModel.IContainer components;
        TabControl tabControl1;
        TabPage tabPage1;
        Button btnRefresh;
        Button btnShowAll;
        Button btnPrint;
        Button btRemove;
        Button btnHelp;
        Button btAdd;
        Button cmdExcel;
        Button btChange;
        Button btnClear;
        Button btExit;
        Label lblHelp;
        Label label1;
        CheckBox chkBhMust;
        Label lblCode1;
        CheckBox chkTaxOnMrp;
        CheckBox chkMedical;
        /// <summary>
        /// Lists item groups for one commodity, for a name or code search, or for all commodities,
        /// as filled by showItems. Its columns are addressed by the index fields declared after the
        /// designer region.
        /// </summary>
        DataGridView g1;
        DateTimePicker dtpWef;
        Label lblWef;
        Label lblTax;
        TextBox txtSalesTax;
        ComboBox cmbSchedule;
        Label lblSchedule;
        Label lblCode;
        TextBox txtIgCode;
        TextBox txtItemGroup;
        Label lblDiscount;
        Label lblCommodity;
        TextBox txtDiscount;
        ComboBox cmbCommodity;
        Label lblCategory;
        TabPage tabPage2;
        ToolTip toolTip1;
        GroupBox groupBox2;
        Label label2;
        TextBox txtSaleTax2;
        Label label4;
        Label label3;
        Label label5;
        GroupBox groupBox3;
        Button btnAdd2;
        Button btnEdit2;
        Button btnRemove2;
        Button btnExit2;
        /// <summary>
        /// Lists tax schedules filled by showScheduleItems: column 0 is a serial number, 1 the
        /// hidden schedule id, 2 the tax group text, 3 the sales tax and 4 the HSN code.
        /// </summary>
        DataGridView g2;
        Button btnHelp2;
        TextBox txtHsn2;
        TextBox txtSchedule2;
        Label label6;
        TextBox txtSlNo;
        Button button1;
        TableLayoutPanel tabMain;
        TableLayoutPanel tabTop;
        TableLayoutPanel tableLayoutPanel3;
        TableLayoutPanel tableLayoutPanel1;
        TableLayoutPanel tableLayoutPanel4;
        /// <summary>
        /// Reader command shared by every query in the form. Each use clears its parameters and
        /// sets CommandText first, so a query never inherits the previous call's arguments.
        /// </summary>
        SqlCommand cmdR;
        /// <summary>
        /// Writer command shared by all add, edit and delete calls. btAdd_Click attaches a
        /// transaction to it for its two-step save.
        /// </summary>
        SqlCommand cmdW;
        /// <summary>
        /// Progress bar borrowed from the main window's status strip in Load. Handlers set Maximum
        /// to 200 and move Value to 25, 100 or 190, which fills the bar to one eighth, one half or
        /// 95 percent.
        /// </summary>
        ToolStripProgressBar mainPgbar;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabMain = new System.Windows.Forms.TableLayoutPanel();
            this.tabTop = new System.Windows.Forms.TableLayoutPanel();
            this.cmbCommodity = new System.Windows.Forms.ComboBox();
            this.lblCommodity = new System.Windows.Forms.Label();
            this.lblCategory = new System.Windows.Forms.Label();
            this.txtItemGroup = new System.Windows.Forms.TextBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtIgCode = new System.Windows.Forms.TextBox();
            this.txtDiscount = new System.Windows.Forms.TextBox();
            this.lblDiscount = new System.Windows.Forms.Label();
            this.cmbSchedule = new System.Windows.Forms.ComboBox();
            this.lblWef = new System.Windows.Forms.Label();
            this.dtpWef = new DateTimePicker();
            this.lblSchedule = new System.Windows.Forms.Label();
            this.txtSalesTax = new System.Windows.Forms.TextBox();
            this.lblTax = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.chkBhMust = new System.Windows.Forms.CheckBox();
            this.chkMedical = new System.Windows.Forms.CheckBox();
            this.chkTaxOnMrp = new System.Windows.Forms.CheckBox();
            this.g1 = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.lblHelp = new System.Windows.Forms.Label();
            this.lblCode1 = new System.Windows.Forms.Label();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.btAdd = new System.Windows.Forms.Button();
            this.btRemove = new System.Windows.Forms.Button();
            this.btChange = new System.Windows.Forms.Button();
            this.btExit = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnShowAll = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.cmdExcel = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.txtSlNo = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.g2 = new System.Windows.Forms.DataGridView();
            this.txtHsn2 = new System.Windows.Forms.TextBox();
            this.txtSchedule2 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSaleTax2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnHelp2 = new System.Windows.Forms.Button();
            this.btnAdd2 = new System.Windows.Forms.Button();
            this.btnEdit2 = new System.Windows.Forms.Button();
            this.btnRemove2 = new System.Windows.Forms.Button();
            this.btnExit2 = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tabTop.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g2)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(974, 628);
            this.tabControl1.TabIndex = 8;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tabMain);
            this.tabPage1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(966, 599);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Category/Brand Name Management";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabMain
            // 
            this.tabMain.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tabMain.ColumnCount = 1;
            this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain.Controls.Add(this.tabTop, 0, 0);
            this.tabMain.Controls.Add(this.g1, 0, 1);
            this.tabMain.Controls.Add(this.tableLayoutPanel1, 0, 2);
            this.tabMain.Controls.Add(this.tableLayoutPanel4, 0, 3);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Location = new System.Drawing.Point(3, 3);
            this.tabMain.Margin = new System.Windows.Forms.Padding(0);
            this.tabMain.Name = "tabMain";
            this.tabMain.RowCount = 4;
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11F));
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 79F));
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4F));
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6F));
            this.tabMain.Size = new System.Drawing.Size(960, 593);
            this.tabMain.TabIndex = 71;
            // 
            // tabTop
            // 
            this.tabTop.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tabTop.ColumnCount = 8;
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7F));
            this.tabTop.Controls.Add(this.cmbCommodity, 0, 1);
            this.tabTop.Controls.Add(this.lblCommodity, 0, 0);
            this.tabTop.Controls.Add(this.lblCategory, 1, 0);
            this.tabTop.Controls.Add(this.txtItemGroup, 1, 1);
            this.tabTop.Controls.Add(this.lblCode, 2, 0);
            this.tabTop.Controls.Add(this.txtIgCode, 2, 1);
            this.tabTop.Controls.Add(this.txtDiscount, 3, 1);
            this.tabTop.Controls.Add(this.lblDiscount, 3, 0);
            this.tabTop.Controls.Add(this.cmbSchedule, 4, 1);
            this.tabTop.Controls.Add(this.lblWef, 6, 0);
            this.tabTop.Controls.Add(this.dtpWef, 6, 1);
            this.tabTop.Controls.Add(this.lblSchedule, 4, 0);
            this.tabTop.Controls.Add(this.txtSalesTax, 5, 1);
            this.tabTop.Controls.Add(this.lblTax, 5, 0);
            this.tabTop.Controls.Add(this.tableLayoutPanel3, 7, 0);
            this.tabTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabTop.Location = new System.Drawing.Point(1, 1);
            this.tabTop.Margin = new System.Windows.Forms.Padding(0);
            this.tabTop.Name = "tabTop";
            this.tabTop.RowCount = 2;
            this.tabTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tabTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tabTop.Size = new System.Drawing.Size(958, 64);
            this.tabTop.TabIndex = 0;
            // 
            // cmbCommodity
            // 
            this.cmbCommodity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbCommodity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCommodity.FormattingEnabled = true;
            this.cmbCommodity.Location = new System.Drawing.Point(2, 37);
            this.cmbCommodity.Margin = new System.Windows.Forms.Padding(1);
            this.cmbCommodity.Name = "cmbCommodity";
            this.cmbCommodity.Size = new System.Drawing.Size(149, 24);
            this.cmbCommodity.TabIndex = 0;
            this.cmbCommodity.SelectedIndexChanged += new System.EventHandler(this.cmbCommodity_SelectedIndexChanged);
            // 
            // lblCommodity
            // 
            this.lblCommodity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCommodity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCommodity.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblCommodity.Location = new System.Drawing.Point(5, 10);
            this.lblCommodity.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCommodity.Name = "lblCommodity";
            this.lblCommodity.Size = new System.Drawing.Size(143, 21);
            this.lblCommodity.TabIndex = 0;
            this.lblCommodity.Text = "*Group Name";
            this.lblCommodity.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lblCategory
            // 
            this.lblCategory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCategory.ForeColor = System.Drawing.Color.Maroon;
            this.lblCategory.Location = new System.Drawing.Point(157, 1);
            this.lblCategory.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(371, 30);
            this.lblCategory.TabIndex = 3;
            this.lblCategory.Text = "*Category [Put Text Books under TEXT BOOK Group && All Others under GENERAL Group" +
                "]";
            this.lblCategory.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtItemGroup
            // 
            this.txtItemGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtItemGroup.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtItemGroup.Location = new System.Drawing.Point(154, 36);
            this.txtItemGroup.Margin = new System.Windows.Forms.Padding(1);
            this.txtItemGroup.Name = "txtItemGroup";
            this.txtItemGroup.Size = new System.Drawing.Size(377, 22);
            this.txtItemGroup.TabIndex = 1;
            // 
            // lblCode
            // 
            this.lblCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.lblCode.Location = new System.Drawing.Point(537, 13);
            this.lblCode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(58, 18);
            this.lblCode.TabIndex = 7;
            this.lblCode.Text = "*Code";
            this.lblCode.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // txtIgCode
            // 
            this.txtIgCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtIgCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtIgCode.Location = new System.Drawing.Point(534, 36);
            this.txtIgCode.Margin = new System.Windows.Forms.Padding(1);
            this.txtIgCode.MaxLength = 4;
            this.txtIgCode.Name = "txtIgCode";
            this.txtIgCode.Size = new System.Drawing.Size(64, 22);
            this.txtIgCode.TabIndex = 2;
            this.txtIgCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtIgCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCode_KeyPress);
            // 
            // txtDiscount
            // 
            this.txtDiscount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDiscount.Location = new System.Drawing.Point(601, 36);
            this.txtDiscount.Margin = new System.Windows.Forms.Padding(1);
            this.txtDiscount.Name = "txtDiscount";
            this.txtDiscount.Size = new System.Drawing.Size(64, 22);
            this.txtDiscount.TabIndex = 3;
            this.txtDiscount.Text = "0.00";
            this.txtDiscount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDiscount.Leave += new System.EventHandler(this.txtDiscount_Leave);
            this.txtDiscount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiscount_KeyPress);
            this.txtDiscount.Enter += new System.EventHandler(this.txtDiscount_Enter);
            // 
            // lblDiscount
            // 
            this.lblDiscount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDiscount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiscount.Location = new System.Drawing.Point(604, 13);
            this.lblDiscount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.Size = new System.Drawing.Size(58, 18);
            this.lblDiscount.TabIndex = 5;
            this.lblDiscount.Text = "Disc [%]";
            this.lblDiscount.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // cmbSchedule
            // 
            this.cmbSchedule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSchedule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSchedule.FormattingEnabled = true;
            this.cmbSchedule.Location = new System.Drawing.Point(668, 37);
            this.cmbSchedule.Margin = new System.Windows.Forms.Padding(1);
            this.cmbSchedule.Name = "cmbSchedule";
            this.cmbSchedule.Size = new System.Drawing.Size(83, 24);
            this.cmbSchedule.TabIndex = 4;
            // 
            // lblWef
            // 
            this.lblWef.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWef.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWef.Location = new System.Drawing.Point(824, 13);
            this.lblWef.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWef.Name = "lblWef";
            this.lblWef.Size = new System.Drawing.Size(58, 18);
            this.lblWef.TabIndex = 16;
            this.lblWef.Text = "W.e.f";
            this.lblWef.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // dtpWef
            // 
            this.dtpWef.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpWef.CustomFormat = "";
            this.dtpWef.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpWef.Location = new System.Drawing.Point(821, 36);
            this.dtpWef.Margin = new System.Windows.Forms.Padding(1);
            this.dtpWef.Name = "dtpWef";
            this.dtpWef.Size = new System.Drawing.Size(64, 22);
            this.dtpWef.TabIndex = 17;
            // 
            // lblSchedule
            // 
            this.lblSchedule.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSchedule.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSchedule.Location = new System.Drawing.Point(671, 13);
            this.lblSchedule.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSchedule.Name = "lblSchedule";
            this.lblSchedule.Size = new System.Drawing.Size(77, 18);
            this.lblSchedule.TabIndex = 9;
            this.lblSchedule.Text = "Tax Group";
            this.lblSchedule.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // txtSalesTax
            // 
            this.txtSalesTax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSalesTax.Location = new System.Drawing.Point(754, 36);
            this.txtSalesTax.Margin = new System.Windows.Forms.Padding(1);
            this.txtSalesTax.Name = "txtSalesTax";
            this.txtSalesTax.Size = new System.Drawing.Size(64, 22);
            this.txtSalesTax.TabIndex = 5;
            this.txtSalesTax.Text = "0.00";
            this.txtSalesTax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSalesTax.Leave += new System.EventHandler(this.txtDiscount_Leave);
            this.txtSalesTax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiscount_KeyPress);
            this.txtSalesTax.Enter += new System.EventHandler(this.txtDiscount_Enter);
            // 
            // lblTax
            // 
            this.lblTax.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTax.Location = new System.Drawing.Point(757, 13);
            this.lblTax.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTax.Name = "lblTax";
            this.lblTax.Size = new System.Drawing.Size(58, 18);
            this.lblTax.TabIndex = 12;
            this.lblTax.Text = "Taxes [%]";
            this.lblTax.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tableLayoutPanel3.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.chkBhMust, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.chkMedical, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.chkTaxOnMrp, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(887, 1);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 3;
            this.tabTop.SetRowSpan(this.tableLayoutPanel3, 2);
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(70, 62);
            this.tableLayoutPanel3.TabIndex = 18;
            // 
            // chkBhMust
            // 
            this.chkBhMust.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chkBhMust.AutoSize = true;
            this.chkBhMust.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBhMust.Location = new System.Drawing.Point(3, 42);
            this.chkBhMust.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.chkBhMust.Name = "chkBhMust";
            this.chkBhMust.Size = new System.Drawing.Size(66, 17);
            this.chkBhMust.TabIndex = 69;
            this.chkBhMust.Text = "Batch Must";
            this.chkBhMust.UseVisualStyleBackColor = true;
            // 
            // chkMedical
            // 
            this.chkMedical.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chkMedical.AutoSize = true;
            this.chkMedical.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkMedical.Location = new System.Drawing.Point(3, 22);
            this.chkMedical.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.chkMedical.Name = "chkMedical";
            this.chkMedical.Size = new System.Drawing.Size(66, 17);
            this.chkMedical.TabIndex = 66;
            this.chkMedical.Text = "Medical";
            this.chkMedical.UseVisualStyleBackColor = true;
            this.chkMedical.Visible = false;
            // 
            // chkTaxOnMrp
            // 
            this.chkTaxOnMrp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chkTaxOnMrp.AutoSize = true;
            this.chkTaxOnMrp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTaxOnMrp.Location = new System.Drawing.Point(3, 2);
            this.chkTaxOnMrp.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.chkTaxOnMrp.Name = "chkTaxOnMrp";
            this.chkTaxOnMrp.Size = new System.Drawing.Size(66, 17);
            this.chkTaxOnMrp.TabIndex = 67;
            this.chkTaxOnMrp.Text = "MRP";
            this.chkTaxOnMrp.UseVisualStyleBackColor = true;
            this.chkTaxOnMrp.Visible = false;
            // 
            // g1
            // 
            this.g1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.g1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g1.Location = new System.Drawing.Point(1, 66);
            this.g1.Margin = new System.Windows.Forms.Padding(0);
            this.g1.Name = "g1";
            this.g1.RowHeadersWidth = 10;
            this.g1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.g1.Size = new System.Drawing.Size(958, 464);
            this.g1.TabIndex = 17;
            this.g1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g1_CellClick);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.Controls.Add(this.label1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblHelp, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblCode1, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(1, 531);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(958, 23);
            this.tableLayoutPanel1.TabIndex = 18;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(861, 5);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 13);
            this.label1.TabIndex = 27;
            this.label1.Text = "* Compulsory";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHelp
            // 
            this.lblHelp.AutoSize = true;
            this.lblHelp.BackColor = System.Drawing.Color.Transparent;
            this.lblHelp.Location = new System.Drawing.Point(1, 1);
            this.lblHelp.Margin = new System.Windows.Forms.Padding(0);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(44, 16);
            this.lblHelp.TabIndex = 26;
            this.lblHelp.Text = "Help?";
            this.lblHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCode1
            // 
            this.lblCode1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCode1.AutoSize = true;
            this.lblCode1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCode1.ForeColor = System.Drawing.Color.Maroon;
            this.lblCode1.Location = new System.Drawing.Point(622, 4);
            this.lblCode1.Margin = new System.Windows.Forms.Padding(0);
            this.lblCode1.Name = "lblCode1";
            this.lblCode1.Size = new System.Drawing.Size(238, 15);
            this.lblCode1.TabIndex = 68;
            this.lblCode1.Text = "[Code Max 6 Chars, better 2/3 Chars]";
            this.lblCode1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCode1.Visible = false;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel4.ColumnCount = 10;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel4.Controls.Add(this.btAdd, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.btRemove, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.btChange, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.btExit, 9, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnHelp, 8, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnRefresh, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnClear, 7, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnShowAll, 4, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnPrint, 5, 0);
            this.tableLayoutPanel4.Controls.Add(this.cmdExcel, 6, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(1, 555);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(958, 37);
            this.tableLayoutPanel4.TabIndex = 19;
            // 
            // btAdd
            // 
            this.btAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btAdd.ForeColor = System.Drawing.Color.Navy;
            this.btAdd.Location = new System.Drawing.Point(2, 2);
            this.btAdd.Margin = new System.Windows.Forms.Padding(1);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(92, 33);
            this.btAdd.TabIndex = 18;
            this.btAdd.Text = "OK";
            this.btAdd.UseVisualStyleBackColor = true;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // btRemove
            // 
            this.btRemove.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btRemove.Location = new System.Drawing.Point(192, 2);
            this.btRemove.Margin = new System.Windows.Forms.Padding(1);
            this.btRemove.Name = "btRemove";
            this.btRemove.Size = new System.Drawing.Size(92, 33);
            this.btRemove.TabIndex = 20;
            this.btRemove.Text = "Remove";
            this.btRemove.UseVisualStyleBackColor = true;
            this.btRemove.Click += new System.EventHandler(this.btRemove_Click);
            // 
            // btChange
            // 
            this.btChange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btChange.Location = new System.Drawing.Point(97, 2);
            this.btChange.Margin = new System.Windows.Forms.Padding(1);
            this.btChange.Name = "btChange";
            this.btChange.Size = new System.Drawing.Size(92, 33);
            this.btChange.TabIndex = 19;
            this.btChange.Text = "Change";
            this.btChange.UseVisualStyleBackColor = true;
            this.btChange.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // btExit
            // 
            this.btExit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btExit.Location = new System.Drawing.Point(857, 2);
            this.btExit.Margin = new System.Windows.Forms.Padding(1);
            this.btExit.Name = "btExit";
            this.btExit.Size = new System.Drawing.Size(99, 33);
            this.btExit.TabIndex = 23;
            this.btExit.Text = "X";
            this.btExit.UseVisualStyleBackColor = true;
            this.btExit.Click += new System.EventHandler(this.btExit_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnHelp.Location = new System.Drawing.Point(762, 2);
            this.btnHelp.Margin = new System.Windows.Forms.Padding(1);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(92, 33);
            this.btnHelp.TabIndex = 36;
            this.btnHelp.Text = "Help?";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRefresh.Location = new System.Drawing.Point(287, 2);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(1);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(92, 33);
            this.btnRefresh.TabIndex = 38;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnClear
            // 
            this.btnClear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClear.Location = new System.Drawing.Point(667, 2);
            this.btnClear.Margin = new System.Windows.Forms.Padding(1);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(92, 33);
            this.btnClear.TabIndex = 24;
            this.btnClear.Text = "&Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnShowAll
            // 
            this.btnShowAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnShowAll.Location = new System.Drawing.Point(382, 2);
            this.btnShowAll.Margin = new System.Windows.Forms.Padding(1);
            this.btnShowAll.Name = "btnShowAll";
            this.btnShowAll.Size = new System.Drawing.Size(92, 33);
            this.btnShowAll.TabIndex = 22;
            this.btnShowAll.Text = "Show All";
            this.btnShowAll.UseVisualStyleBackColor = true;
            this.btnShowAll.Click += new System.EventHandler(this.btnShowAll_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrint.Location = new System.Drawing.Point(477, 2);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(1);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(92, 33);
            this.btnPrint.TabIndex = 37;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.button1_Click);
            // 
            // cmdExcel
            // 
            this.cmdExcel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmdExcel.Location = new System.Drawing.Point(572, 2);
            this.cmdExcel.Margin = new System.Windows.Forms.Padding(1);
            this.cmdExcel.Name = "cmdExcel";
            this.cmdExcel.Size = new System.Drawing.Size(92, 33);
            this.cmdExcel.TabIndex = 35;
            this.cmdExcel.Text = "To E&xcel";
            this.cmdExcel.UseVisualStyleBackColor = true;
            this.cmdExcel.Click += new System.EventHandler(this.cmdExcel_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.Transparent;
            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.groupBox3);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(966, 599);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Tax Schedule/Group & Sales Tax [%]";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.button1);
            this.groupBox2.Controls.Add(this.txtSlNo);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.g2);
            this.groupBox2.Controls.Add(this.txtHsn2);
            this.groupBox2.Controls.Add(this.txtSchedule2);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.txtSaleTax2);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(175, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(464, 415);
            this.groupBox2.TabIndex = 18;
            this.groupBox2.TabStop = false;
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(2, 54);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(41, 23);
            this.button1.TabIndex = 17;
            this.button1.Text = "+";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // txtSlNo
            // 
            this.txtSlNo.Location = new System.Drawing.Point(42, 54);
            this.txtSlNo.Name = "txtSlNo";
            this.txtSlNo.ReadOnly = true;
            this.txtSlNo.Size = new System.Drawing.Size(38, 24);
            this.txtSlNo.TabIndex = 16;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(50, 36);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(23, 13);
            this.label6.TabIndex = 15;
            this.label6.Text = "S#";
            // 
            // g2
            // 
            this.g2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g2.ColumnHeadersVisible = false;
            this.g2.Location = new System.Drawing.Point(4, 83);
            this.g2.Name = "g2";
            this.g2.Size = new System.Drawing.Size(454, 323);
            this.g2.TabIndex = 16;
            this.g2.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g2_CellClick);
            // 
            // txtHsn2
            // 
            this.txtHsn2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtHsn2.Location = new System.Drawing.Point(286, 54);
            this.txtHsn2.Name = "txtHsn2";
            this.txtHsn2.Size = new System.Drawing.Size(172, 24);
            this.txtHsn2.TabIndex = 14;
            // 
            // txtSchedule2
            // 
            this.txtSchedule2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSchedule2.Location = new System.Drawing.Point(80, 54);
            this.txtSchedule2.Name = "txtSchedule2";
            this.txtSchedule2.Size = new System.Drawing.Size(130, 24);
            this.txtSchedule2.TabIndex = 13;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.label2.Location = new System.Drawing.Point(108, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "*TAX Group";
            // 
            // txtSaleTax2
            // 
            this.txtSaleTax2.Location = new System.Drawing.Point(208, 54);
            this.txtSaleTax2.Name = "txtSaleTax2";
            this.txtSaleTax2.Size = new System.Drawing.Size(78, 24);
            this.txtSaleTax2.TabIndex = 1;
            this.txtSaleTax2.Text = "0.00";
            this.txtSaleTax2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSaleTax2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSaleTax2_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.label4.Location = new System.Drawing.Point(337, 36);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "HSN  Code";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.label3.Location = new System.Drawing.Point(206, 36);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "*Sale Tax [%]";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(509, 424);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(123, 13);
            this.label5.TabIndex = 17;
            this.label5.Text = "* Compulsory Entries";
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.Controls.Add(this.btnHelp2);
            this.groupBox3.Controls.Add(this.btnAdd2);
            this.groupBox3.Controls.Add(this.btnEdit2);
            this.groupBox3.Controls.Add(this.btnRemove2);
            this.groupBox3.Controls.Add(this.btnExit2);
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(175, 440);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(464, 66);
            this.groupBox3.TabIndex = 19;
            this.groupBox3.TabStop = false;
            // 
            // btnHelp2
            // 
            this.btnHelp2.Location = new System.Drawing.Point(347, 21);
            this.btnHelp2.Name = "btnHelp2";
            this.btnHelp2.Size = new System.Drawing.Size(75, 30);
            this.btnHelp2.TabIndex = 10;
            this.btnHelp2.Text = "Help";
            this.btnHelp2.UseVisualStyleBackColor = true;
            this.btnHelp2.Click += new System.EventHandler(this.btnHelp2_Click);
            // 
            // btnAdd2
            // 
            this.btnAdd2.Location = new System.Drawing.Point(15, 21);
            this.btnAdd2.Name = "btnAdd2";
            this.btnAdd2.Size = new System.Drawing.Size(75, 30);
            this.btnAdd2.TabIndex = 5;
            this.btnAdd2.Text = "Add";
            this.btnAdd2.UseVisualStyleBackColor = true;
            this.btnAdd2.Click += new System.EventHandler(this.btnAdd2_Click);
            // 
            // btnEdit2
            // 
            this.btnEdit2.Location = new System.Drawing.Point(103, 21);
            this.btnEdit2.Name = "btnEdit2";
            this.btnEdit2.Size = new System.Drawing.Size(75, 30);
            this.btnEdit2.TabIndex = 6;
            this.btnEdit2.Text = "Edit";
            this.btnEdit2.UseVisualStyleBackColor = true;
            this.btnEdit2.Click += new System.EventHandler(this.btnAdd2_Click);
            // 
            // btnRemove2
            // 
            this.btnRemove2.Location = new System.Drawing.Point(191, 21);
            this.btnRemove2.Name = "btnRemove2";
            this.btnRemove2.Size = new System.Drawing.Size(75, 30);
            this.btnRemove2.TabIndex = 7;
            this.btnRemove2.Text = "Remove";
            this.btnRemove2.UseVisualStyleBackColor = true;
            this.btnRemove2.Click += new System.EventHandler(this.btnRemove2_Click);
            // 
            // btnExit2
            // 
            this.btnExit2.Location = new System.Drawing.Point(423, 21);
            this.btnExit2.Name = "btnExit2";
            this.btnExit2.Size = new System.Drawing.Size(25, 30);
            this.btnExit2.TabIndex = 9;
            this.btnExit2.Text = "X";
            this.btnExit2.UseVisualStyleBackColor = true;
            this.btnExit2.Click += new System.EventHandler(this.btnExit2_Click);
            // 
            // ItemGroupManagement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(222)))), ((int)(((byte)(232)))));
            this.ClientSize = new System.Drawing.Size(974, 628);
            this.Controls.Add(this.tabControl1);
            this.Name = "ItemGroupManagement";
            this.Text = "Group Names";
            this.Load += new System.EventHandler(this.Commodities_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabMain.ResumeLayout(false);
            this.tabTop.ResumeLayout(false);
            this.tabTop.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g2)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        string oldcommodity = "";
        /// <summary>
        /// Positions of columns in g1's data source, in the order the item-group procedures return
        /// them. They are hard-coded, so a change to a procedure's column order must be mirrored
        /// here. Column 6 has no name in this list.
        /// </summary>
        private short igh = 1, cy = 2, ig = 3, ic = 4, dc = 5, sw = 7, st = 8, wf = 9, mc = 10, mr = 11, bhm = 12, bhe = 13;
        /// <summary>
        /// clickedId holds the igh cell of the last g1 row loaded for editing and clickedShId the
        /// hidden id of the last g2 row clicked. A value of 0 means nothing is selected, which
        /// Remove and the schedule Edit check before acting.
        /// </summary>
        int clickedId, clickedShId;
        /// <summary>
        /// taxesFirm and medicalStore are read once in Load. taxesFirm decides whether tax fields,
        /// tax columns and the schedule tab stay visible.
        /// </summary>
        bool searchActive, taxesFirm, medicalStore;
        /// <summary>
        /// Never assigned, so it stays 0: the first grid column, which showItems overwrites with
        /// serial numbers.
        /// </summary>
        short sl;
        /// <summary>
        /// DoubleBuffered works together with the composited window style below to reduce flicker
        /// while the nested table layouts resize.
        /// </summary>
        public ItemGroupManagement()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
        }
        /// <summary>
        /// Adds the Win32 extended style WS_EX_COMPOSITED (0x02000000) to the window. Windows then
        /// paints the form and all child controls together in one double-buffered pass.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }
        /// <summary>
        /// Sets up the form in this order: find the progress bar, create both commands, read
        /// registry flags, fill the combos and the schedule grid, pick the default commodity, then
        /// hide tax features for non-tax setups and style both grids. Most steps sit in empty catch
        /// blocks, so a failure skips the rest of its try block silently.
        /// </summary>
        private void Commodities_Load(object sender, EventArgs e)
        {
            try
            {
                // Finds the open MainForm and uses item index 3 of its statusStrip as this form's
                // progress bar. Any exception here is swallowed.
                Form activeForm = System.Windows.Forms.Application.OpenForms["MainForm"];
                StatusStrip sts = (StatusStrip)activeForm.Controls["statusStrip"];
                mainPgbar = (ToolStripProgressBar)sts.Items[3];

            }
            catch (Exception xc)
            {
            }
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            btChange.Enabled = false; btRemove.Enabled = false;
            SqlDataReader dr = null;
            // Both commands use the shared DbModule.con connection and run stored procedures, so
            // each CommandText below is a procedure name.
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;

            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdW.CommandType = CommandType.StoredProcedure;
            try
            {
                // When the deleteOldPdf setting is "Y", removes the previous ItemsGroup.pdf from
                // the printing folder. Any exception, including one from a missing setting, is
                // ignored.
                if (ConfigurationManager.AppSettings["deleteOldPdf"].Equals("Y"))
                {
                    string printMediaPath = ConfigurationManager.AppSettings["printingMedia"];
                    System.IO.File.Delete(printMediaPath + "ItemsGroup.pdf");
                }
            }
            catch (Exception x3)
            { }
            try
            {
                // select_entryValue returns the registry value for the key in @pFEntry. The single
                // parameter is reused for four keys by changing only its Value.
                cmdR.CommandText = ("select_entryValue");
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar);
                cmdR.Parameters[0].Value = "paisaHas2DigitsOnly";
                if (cmdR.ExecuteScalar().ToString() == "1")
                {
                    fmtStr = "{0:0.00}";
                }
                else
                {
                    fmtStr = "{0:0.000}";
                }
                cmdR.Parameters[0].Value = "taxesFirm";
                // Only the exact text "1" counts as true, here and for medicalStore below.
                taxesFirm = cmdR.ExecuteScalar().ToString() == "1" ? true : false;

                cmdR.Parameters[0].Value = "medicalStore";
                medicalStore = cmdR.ExecuteScalar().ToString() == "1" ? true : false;

                // The default commodity is stored as its cyId and is converted to a name further
                // down.
                cmdR.Parameters[0].Value = "dfCommodityId";
                string commId = cmdR.ExecuteScalar().ToString();

                cmdR.CommandText = ("select_commodities_all");
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pInventory", SqlDbType.VarChar).Value = "Y";
                // Each row's commodity text becomes a combo item. The reader is closed before the
                // next query because the connection is shared.
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbCommodity.Items.Add(dr["commodity"].ToString());
                }
                dr.Close();
                // The "-Select One-" sentinel goes in after the real names. btAdd_Click,
                // btRemove_Click and cmbCommodity_SelectedIndexChanged compare against this exact
                // text.
                cmbCommodity.Items.Add("-Select One-"); cmbCommodity.Text = "-Select One-";

                cmdR.CommandText = ("select_schedules_all");
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    // Fills the tax group combo from the schedules table, then appends "NA" as the
                    // default choice.
                    cmbSchedule.Items.Add(dr["scheduleWithEntryNo"].ToString());
                }
                dr.Close();
                cmbSchedule.Items.Add("NA");
                cmbSchedule.Text = "NA";

                // Looks up the name for the default cyId; a result of "0" is treated as no
                // default. Setting Text on a drop-down list selects the matching item, which
                // raises SelectedIndexChanged and so fills g1 through showItems.
                string commodity = DbModule.getSingleFieldT("commodities", "commodity", ("cyId=" + commId));
                cmbCommodity.Text = commodity.Equals("0") ? "-Select One-" : commodity;

                mainPgbar.Value = 100;
                // Fills g2 now, even though tab page 2 may be removed below.
                showScheduleItems();
            }
            catch (Exception x)
            {
            }
            // For non-tax setups, hides the tax group, tax and W.e.f. controls. It then widens the
            // commodity, category, code and discount fields and shifts each one to start where the
            // previous one ends.
            if (!taxesFirm)
            {
                lblSchedule.Visible = false; txtSchedule2.Visible = false; cmbSchedule.Visible = false;
                lblTax.Visible = false; txtSalesTax.Visible = false;
                lblWef.Visible = false; dtpWef.Visible = false;

                cmbCommodity.Width = cmbCommodity.Width + 50;
                lblCommodity.Width = lblCommodity.Width + 50;
                txtItemGroup.Left = cmbCommodity.Left + cmbCommodity.Width; txtItemGroup.Width = txtItemGroup.Width + 100;
                lblCategory.Left = lblCommodity.Left + lblCommodity.Width; lblCategory.Width = lblCategory.Width + 100;
                txtIgCode.Left = txtItemGroup.Left + txtItemGroup.Width; txtIgCode.Width = txtIgCode.Width + 50;
                lblCode.Left = lblCategory.Left + lblCategory.Width; lblCode.Width = lblCode.Width + 50;
                txtDiscount.Left = txtIgCode.Left + txtIgCode.Width; txtDiscount.Width = txtDiscount.Width + 50;
                lblDiscount.Left = lblCode.Left + lblCode.Width; lblDiscount.Width = lblDiscount.Width + 50;
                // Sets tabTop columns 3 to 7 (discount, tax group, tax, W.e.f. and the checkbox
                // panel) to an absolute width of 0. The remaining percentage columns 0 to 2 then
                // share the full row width.
                for (int x0 = 3; x0 < 8; x0++)
                {
                    this.tabTop.ColumnStyles[x0].SizeType = SizeType.Absolute;
                    this.tabTop.ColumnStyles[x0].Width = 0;
                }
                // Removing the page makes the schedule grid and its buttons unreachable for
                // non-tax setups.
                tabControl1.TabPages.Remove(tabPage2);
            }
            btAdd.Enabled = true; btChange.Enabled = false; btRemove.Enabled = false;
            // Cells change only through code, so the grids act as pick lists, with alternating row
            // colours and orange selection.
            g1.EditMode = DataGridViewEditMode.EditProgrammatically;
            foreach (DataGridViewColumn col in g1.Columns) { col.SortMode = DataGridViewColumnSortMode.Programmatic; }
            g1.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g1.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
            g1.BackgroundColor = this.BackColor;
            g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige; g1.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g1.DefaultCellStyle.SelectionBackColor = Color.Orange; g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            g2.EditMode = DataGridViewEditMode.EditProgrammatically;
            foreach (DataGridViewColumn col in g2.Columns) { col.SortMode = DataGridViewColumnSortMode.Programmatic; }
            g2.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g2.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
            g2.BackgroundColor = this.BackColor;
            g2.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g2.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige; g2.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g2.DefaultCellStyle.SelectionBackColor = Color.Orange; g2.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            string commString = CModule.beginFinYear.ToString();
            toolTip1.SetToolTip(this.chkTaxOnMrp, "Tax on MRP..");
            try
            {
                // Shows the W.e.f. date as dd-MM-yyyy and defaults it to CModule.beginFinYear;
                // clearControls resets it to the same value.
                dtpWef.Format = DateTimePickerFormat.Custom;
                dtpWef.CustomFormat = "dd-MM-yyyy";
                dtpWef.Text = CModule.beginFinYear.ToLongDateString();
            }
            catch (Exception x8)
            {
            }
            lblHelp.Text = "Help: Once, Batch Compulsory [Batch Must] is Set, and Batch product is added, this Settings cannot be Modified..";
            this.mainPgbar.Visible = false;
            try
            {
                // Picks one of two images from the Images folder under the startup path according
                // to DbModule.rensalin, and reuses it for tab page 1. A missing file is ignored.
                this.BackgroundImage = System.Drawing.Image.FromFile(System.Windows.Forms.Application.StartupPath + "\\Images\\" + (DbModule.rensalin ? "frntlogo3.jpg" : "veltenex2.jpg"));
                this.tabPage1.BackgroundImage = this.BackgroundImage;
            }
            catch (Exception x9)
            { }
        }

        /// <summary>
        /// Serves both the OK and the Change buttons. When clickedId is 0 after clearControls, the
        /// stored procedure receives 0; after a g1 row click, it receives that row's id.
        /// </summary>
        private void btAdd_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            string batchFine = "0"; string schedule = "0"; string commodity = "0";
            // Commodity, category name and code are compulsory; any one missing stops the save
            // before any database work.
            if (cmbCommodity.Text.Equals("-Select One-") || txtItemGroup.Text.Equals("") || txtIgCode.Text.Equals(""))
            {
                MessageBox.Show("Group Name/Category Name/Code Missing!", "* Check Compulsory Entries", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            string medicalStore;
            try
            {
                // Reads medicalStore fresh from registryTable. In a pharmacy setup with Batch Must
                // unchecked, the user is warned and can cancel with No.
                medicalStore = DbModule.getSingleFieldT("registryTable", "entryvalue", "fentry='medicalStore'");
                if (medicalStore.Equals("1") && chkBhMust.Checked == false)
                {
                    string msg = "Batch# compulsory [Batch Must] Not Set for " + txtItemGroup.Text + ", so Batch# cannot be attached in Sales/Purchases.  Continue?";
                    if (MessageBox.Show(msg, "Products without Batch# in Pharma!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
                }
                // Converts the chosen commodity and schedule names to ids. Single quotes are
                // doubled to fit inside the SQL string literal. If a lookup throws, that id keeps
                // its initial "0".
                commodity = DbModule.getSingleFieldT("commodities", "cyId", "commodity='" + cmbCommodity.Text.Replace("'", "''") + "'");
                schedule = DbModule.getSingleFieldT("schedules", "scheduleId", "scheduleWithEntryNo='" + cmbSchedule.Text.Replace("'", "''") + "'");
            }
            catch (Exception x)
            { }
            // Both writes share this transaction, so the group row and its schedule W.e.f. row are
            // committed together or rolled back together.
            SqlTransaction trn = DbModule.con.BeginTransaction();
            cmdW.Transaction = trn;
            try
            {
                cmdW.CommandText = "add_edit_itemsGroup";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pIgId", SqlDbType.SmallInt).Value = clickedId;
                cmdW.Parameters.Add("@pItemGroup", SqlDbType.VarChar).Value = txtItemGroup.Text;
                cmdW.Parameters.Add("@pIgCode", SqlDbType.VarChar).Value = txtIgCode.Text;
                // An empty discount box is sent as "0".
                cmdW.Parameters.Add("@pDiscount", SqlDbType.Float).Value = txtDiscount.Text.Equals("") ? "0" : txtDiscount.Text;
                cmdW.Parameters.Add("@pCyId", SqlDbType.SmallInt).Value = commodity;
                cmdW.Parameters.Add("@pMedical", SqlDbType.TinyInt).Value = chkMedical.Checked ? 1 : 0;
                cmdW.Parameters.Add("@pTaxOnMrp", SqlDbType.TinyInt).Value = chkTaxOnMrp.Checked ? 1 : 0;
                cmdW.Parameters.Add("@pBhMust", SqlDbType.Char).Value = chkBhMust.Checked ? "Y" : "N";


                // The scalar returned by add_edit_itemsGroup is passed as @pIgId to the schedule
                // step, so the group save must run first.
                batchFine = cmdW.ExecuteScalar().ToString();
                mainPgbar.Value = 100;

                cmdW.CommandText = "add_edit_schedulesWef";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pIgId", SqlDbType.SmallInt).Value = batchFine;
                cmdW.Parameters.Add("@pScheduleId", SqlDbType.SmallInt).Value = schedule;
                cmdW.Parameters.Add("@pWef", SqlDbType.SmallDateTime).Value = dtpWef.Value.ToLongDateString();
                cmdW.ExecuteNonQuery();

                trn.Commit();
                mainPgbar.Visible = false;
                MessageBox.Show("OK..");
                clearControls();
                // Clears the fields and reloads g1 for the same commodity so the new or changed
                // row appears.
                showItems(cmbCommodity.Text, "", "", false);
            }
            catch (Exception x)
            {
                // Rolls back both steps. The message is chosen by searching the exception text for
                // "UQ" (duplicate name) or "igcode" (duplicate code); any other error shows its
                // own message.
                trn.Rollback();
                mainPgbar.Visible = false;
                if (x.ToString().Contains("UQ"))
                {
                    MessageBox.Show("Category/Brand Name already exists " + txtItemGroup.Text, "Duplicate Entry!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else if (x.ToString().Contains("igcode"))
                {
                    MessageBox.Show("Code already exists " + txtIgCode.Text, "Duplicate Entry!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                {
                    MessageBox.Show(x.Message.ToString());
                }
            }

        }

        /// <summary>
        /// Filters typing in the discount and sales tax boxes: digits, backspace (char 8) and one
        /// dot are allowed. For example, with "12." already in the box, a second "." is rejected.
        /// </summary>
        private void txtDiscount_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (sender.Equals(txtDiscount))
                {
                    if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                    {
                        e.Handled = true;
                    }
                    else if (txtDiscount.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
                else if (sender.Equals(txtSalesTax))
                {
                    if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                    {
                        e.Handled = true;
                    }
                    else if (txtSalesTax.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (Exception x)
            { }
        }

        private void btClear_Click(object sender, EventArgs e)
        {
            try
            {
                clearControls();
                g1.DataSource = null;
            }
            catch (Exception x)
            { }
        }

        /// <summary>
        /// The sentinel entry clears nothing and loads nothing. Any real commodity resets the
        /// fields and lists that commodity's groups.
        /// </summary>
        private void cmbCommodity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!cmbCommodity.Text.Equals("-Select One-"))
            {
                try
                {
                    clearControls();
                    showItems(cmbCommodity.Text, "", "", false);
                }
                catch (Exception x)
                { }
            }
        }

        /// <summary>
        /// Reformats the discount or tax box with fmtStr when focus leaves: empty becomes 0 and "7"
        /// becomes "7.00" (or "7.000"). Text that float.Parse rejects throws, is caught, and stays
        /// as typed.
        /// </summary>
        private void txtDiscount_Leave(object sender, EventArgs e)
        {
            try
            {
                if (sender.Equals(txtDiscount))
                {
                    if (txtDiscount.Text.Equals(""))
                    {
                        txtDiscount.Text = String.Format(fmtStr, 0);
                    }
                    else
                    {
                        txtDiscount.Text = String.Format(fmtStr, float.Parse(txtDiscount.Text));
                    }

                }
                if (sender.Equals(txtSalesTax))
                {
                    if (txtSalesTax.Text.Equals(""))
                    {
                        txtSalesTax.Text = String.Format(fmtStr, 0);
                    }
                    else
                    {
                        txtSalesTax.Text = String.Format(fmtStr, float.Parse(txtSalesTax.Text));
                    }
                }


            }
            catch (Exception x)
            { }
        }

        /// <summary>
        /// Loads the clicked row into the entry fields and switches to change mode. It only acts
        /// when the group column cy is hidden, which showItems does only for a single-commodity
        /// listing, so rows from Show All or a name or code search are not loaded.
        /// </summary>
        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && e.RowIndex <= g1.RowCount - 1 && !g1.Columns[cy].Visible)
                {
                    // The hidden igh cell becomes clickedId, which btAdd_Click and btRemove_Click
                    // send as @pIgId.
                    clickedId = int.Parse(g1.CurrentRow.Cells[igh].Value.ToString());
                    if (g1.CurrentRow.Cells[cy].Value != null && g1.CurrentRow.Cells[cy].Value.ToString() != "")
                        cmbCommodity.Text = g1.CurrentRow.Cells[cy].Value.ToString();
                    txtItemGroup.Text = g1.CurrentRow.Cells[ig].Value.ToString();
                    txtIgCode.Text = g1.CurrentRow.Cells[ic].Value.ToString();
                    // The discount is shown with two decimals here regardless of fmtStr; the Leave
                    // handler reformats it when focus passes through.
                    txtDiscount.Text = String.Format("{0:0.00}", float.Parse(g1.CurrentRow.Cells[dc].Value.ToString()));
                    chkMedical.Checked = g1.CurrentRow.Cells[mc].Value.ToString().Equals("Y") ? true : false;
                    chkTaxOnMrp.Checked = g1.CurrentRow.Cells[mr].Value.ToString().Equals("Y") ? true : false;
                    chkBhMust.Checked = g1.CurrentRow.Cells[bhm].Value.ToString().Equals("Y") ? true : false;
                    // Schedule, tax and W.e.f. are copied only when the row's schedule cell has
                    // text; otherwise those fields keep their current values.
                    if (g1.CurrentRow.Cells[sw].Value != null && g1.CurrentRow.Cells[sw].Value.ToString() != "")
                    {
                        searchActive = true;
                        cmbSchedule.Text = g1.CurrentRow.Cells[sw].Value.ToString();
                        searchActive = false;
                        txtSalesTax.Text = String.Format("{0:0.00}", float.Parse(g1.CurrentRow.Cells[st].Value.ToString()));
                        dtpWef.Text = g1.CurrentRow.Cells[wf].Value.ToString();
                    }
                    // Batch Must can be toggled only while the bhe cell is "0", which matches the
                    // help text saying the setting is fixed once batch products exist.
                    chkBhMust.Enabled = g1.CurrentRow.Cells[bhe].Value.ToString().Equals("0") ? true : false;
                    // In change mode OK is disabled and Change and Remove are enabled;
                    // btnClear_Click switches back.
                    btAdd.Enabled = false; btRemove.Enabled = true; btChange.Enabled = true;
                }
            }
            catch (Exception x)
            { }
        }

        /// <summary>
        /// Fills g1 using the first non-empty criterion in this order: commodity, then item group
        /// name, then code, then showAll. For example, btnRefresh_Click with both name and code
        /// filled searches by name only.
        /// </summary>
        private void showItems(string commodity, string itemGroup, string code, bool showAll)
        {
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet dset = new DataSet();
            try
            {
                cmdR.Parameters.Clear();
                if (commodity.Length > 0)
                {
                    cmdR.CommandText = "select_itemsGroup_all_on_commodity";
                    cmdR.Parameters.Add("@pCommodity", SqlDbType.VarChar).Value = commodity;
                }
                else if (itemGroup.Length > 0)
                {
                    cmdR.CommandText = "select_itemsGroup_all_on_itemGroup";
                    cmdR.Parameters.Add("@pItemGroup", SqlDbType.VarChar).Value = itemGroup;
                }
                else if (code.Length > 0)
                {
                    cmdR.CommandText = "select_itemsGroup_all_on_igCode";
                    cmdR.Parameters.Add("@pIgCode", SqlDbType.VarChar).Value = code;
                }
                else if (showAll)
                {
                    cmdR.CommandText = "select_itemsGroup_all";
                }
                da.SelectCommand = cmdR;
                da.Fill(dset);
                g1.DataSource = dset.Tables[0];

                // Writes serial numbers 1, 2, 3… into column sl. The loop stops one short of
                // RowCount, skipping the grid's trailing blank row for new entries.
                for (int i = 0; i < g1.RowCount - 1; i++)
                {
                    g1.Rows[i].Cells[sl].Value = (i + 1).ToString();
                }
                g1.Columns[igh].Visible = false;
                // When listing one commodity, every row has the same group, so that column is
                // hidden. g1_CellClick and btnClear_Click use this hidden state to tell a
                // single-commodity listing from other views.
                g1.Columns[cy].Visible = commodity.Length > 0 ? false : true;
                g1.Columns[cy].HeaderText = "Group Name";
                g1.Columns[ig].HeaderText = "Category/Brand Name";
                g1.Columns[bhm].HeaderText = "Batch";
                g1.Columns[bhe].HeaderText = "Bh Entry";

                // Column widths copy the entry controls above the grid so each column lines up
                // under the field it fills. The serial column takes the commodity combo's width
                // minus the row header.
                g1.Columns[sl].Width = cmbCommodity.Width - g1.RowHeadersWidth;

                g1.Columns[ig].Width = txtItemGroup.Width;
                g1.Columns[ic].Width = txtIgCode.Width;
                g1.Columns[dc].Width = txtDiscount.Width;
                g1.Columns[sw].Width = cmbSchedule.Width;
                g1.Columns[st].Width = txtSalesTax.Width;
                g1.Columns[wf].Width = dtpWef.Width + 1;
                g1.Columns[bhm].Width = 60;
                g1.Columns[mr].Width = 0; g1.Columns[mr].Visible = false;
                g1.Columns[mc].Width = 0; g1.Columns[mc].Visible = false;

                // Non-tax setups hide discount and sales tax here. The block after the alignments
                // also hides schedule, W.e.f. and both batch columns and sets their widths to 0.
                if (!taxesFirm)
                {
                    g1.Columns[dc].Visible = false;
                    g1.Columns[st].Visible = false;
                }


                g1.Columns[sl].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[st].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[wf].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[mc].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[bhm].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[bhe].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                if (!taxesFirm)
                {
                    g1.Columns[st].Width = 0; g1.Columns[st].Visible = false;
                    g1.Columns[wf].Width = 0; g1.Columns[wf].Visible = false;
                    g1.Columns[sw].Width = 0; g1.Columns[sw].Visible = false;

                    g1.Columns[bhm].Visible = false;
                    g1.Columns[bhe].Visible = false;
                }
            }
            catch (Exception x)
            {
            }
        }

        /// <summary>
        /// Resets the entry fields to add-mode defaults and clickedId to 0. It leaves the commodity
        /// choice, g1 and the button states unchanged, so callers set the buttons themselves.
        /// </summary>
        private void clearControls()
        {
            clickedId = 0;
            txtItemGroup.Text = "";
            txtIgCode.Text = "";
            oldcommodity = "";
            cmbSchedule.Text = "NA";
            txtSalesTax.Text = "0.00";
            txtDiscount.Text = "0.00";
            dtpWef.Text = CModule.beginFinYear.ToLongDateString();
            chkMedical.Checked = false;
            chkBhMust.Checked = false;
        }

        /// <summary>
        /// Deletes the group loaded by the last g1 click after two confirmations and a check that
        /// no products use it.
        /// </summary>
        private void btRemove_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            string entriesFine = "N";
            string entriesMsg = "";
            // Nothing happens unless a row is loaded: clickedId 0 or any empty compulsory field
            // returns at once.
            if (cmbCommodity.Text.Equals("-Select One-") || txtItemGroup.Text.Equals("") || txtIgCode.Text.Equals("") || cmbSchedule.Text.Equals("") || clickedId == 0)
            {
                return;
            }

            if (MessageBox.Show("Delete Category/Brand Name?", txtItemGroup.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (MessageBox.Show("Are you sure?", txtItemGroup.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        // check_itemGroup_entries_for_deletion returns "Y" when the group can go.
                        // entriesFine starts as "N", so a failed check is treated as products
                        // existing and the block message is shown.
                        cmdR.CommandText = "check_itemGroup_entries_for_deletion";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pIgId", SqlDbType.Int).Value = clickedId;

                        entriesFine = cmdR.ExecuteScalar().ToString();
                    }
                    catch (Exception x)
                    { }
                    if (entriesFine.Equals("Y"))
                    {
                        try
                        {
                            cmdW.CommandText = "delete_itemsGroup";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pIgId", SqlDbType.Int).Value = clickedId;
                            cmdW.ExecuteNonQuery();

                            mainPgbar.Value = 190;
                            MessageBox.Show("OK..");
                            clearControls();
                            // After a delete, clears the fields and lists the same commodity
                            // again.
                            showItems(cmbCommodity.Text, "", "", false);

                        }
                        catch (Exception x)
                        {
                        }
                    }
                    else
                    {
                        entriesMsg = "Items/Products exist[s] under " + txtItemGroup.Text + ", [Check New Products Page] Cannot be removed";
                        MessageBox.Show(entriesMsg, txtItemGroup.Text + " - " + txtIgCode.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }

                }
            }
        mainPgbar.Visible = false;
        }

        /// <summary>
        /// Lists every group with its group column visible. All three edit buttons are disabled
        /// because g1_CellClick ignores rows in this view.
        /// </summary>
        private void btnShowAll_Click(object sender, EventArgs e)
        {
            try
            {
                clearControls();
                showItems("", "", "", true);
                btAdd.Enabled = false; btChange.Enabled = false; btRemove.Enabled = false;
            }
            catch (Exception x)
            { }
        }

        /// <summary>
        /// Returns to add mode only when g1 holds a single-commodity listing; in other views the
        /// buttons stay as they were and only the fields are cleared.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            if (!g1.Columns[cy].Visible)
            {
                btAdd.Enabled = true; btChange.Enabled = false; btRemove.Enabled = false;
            }
            clearControls();
        }

        private void cmbSchedule_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtSalesTax.Text = "";
            SqlDataReader dr = null;
            if (!cmbSchedule.Text.Equals(""))
            {
                try
                {
                    cmdR.CommandText = ("select_schedule_details_on_scheduleWithEntryNo");
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pScheduleWithEntryNo", SqlDbType.VarChar).Value = cmbSchedule.Text;
                    dr = cmdR.ExecuteReader();
                    if (dr.Read())
                    {
                        txtSalesTax.Text = String.Format(fmtStr, float.Parse(dr["salesTax"].ToString()));
                    }
                }
                catch (Exception x)
                { }
                finally
                {
                    dr.Close();
                }
            }
        }

        /// <summary>
        /// Enter (char 13) moves focus to the discount box. Other keys must be letters or control
        /// keys, so with MaxLength 4 a code is at most four letters.
        /// </summary>
        private void txtCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                txtDiscount.Focus();
                return;
            }
            else if (!Char.IsLetter(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Writes the visible g1 columns to an .xls sheet: company lines in rows 1 to 3, headers in
        /// row 7 and data from row 8. The file is saved in the printing folder and opened.
        /// </summary>
        private void cmdExcel_Click(object sender, EventArgs e)
        {
            int i, j, startRow2, totalRows;
            int icols = 0;
            string printMediaPath = "", companyName = "", companyAdd1 = "", companyAdd2 = "";
            ExcelDocument workbook = new ExcelDocument();
            DataGridViewRow dRow;
            Font f1 = new Font("Verdana", 14, FontStyle.Bold);
            Font f2 = new Font("Arial", 12, FontStyle.Bold);
            Font f3 = new Font("Arial", 10, FontStyle.Bold);
            try
            {
                // Company name and address lines come from companyTable by key; the printing
                // folder comes from the printingMedia setting.
                companyName = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='companyName'");
                companyAdd1 = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='secondLine'");
                companyAdd2 = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='thirdLine'");
                printMediaPath = ConfigurationManager.AppSettings["printingMedia"];

                // totalRows is the index of the grid's last row; the write loop runs i from 0
                // through this value.
                totalRows = g1.RowCount - 1;
                icols = g1.ColumnCount;

                // Casts ParentForm to MainForm to take the user name from its status strip, so a
                // different parent makes the outer catch report an error.
                workbook.UserName = ((MainForm)this.ParentForm).statusStrip.Items[0].Text;
                workbook.CodePage = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ANSICodePage;


                workbook.ColumnWidth(0, 120);

                workbook.ColumnWidth(10, 15);
                workbook.ColumnWidth(20, 15);
                workbook.ColumnWidth(3, 120);
                workbook.ColumnWidth(40, 15);
                workbook.ColumnWidth(5, 180);
                workbook.ColumnWidth(6, 180);
                workbook.ColumnWidth(7, 180);
                workbook.ColumnWidth(8, 80);
                workbook.ColumnWidth(9, 80);
                workbook.ColumnWidth(10, 80);
                workbook.ColumnWidth(11, 80);
                workbook.ColumnWidth(12, 80);
                workbook.ColumnWidth(13, 60);

                // Styles rows 1 to 5 for as many sheet columns as g1 has: rows 1 and 5 in Verdana
                // 14 bold, rows 2 to 4 in Arial 12 bold, all dark red and centred.
                for (i = 1; i <= 5; i++)
                {
                    for (j = 0; j < icols; j++)
                    {
                        if (i == 1 || i == 5)
                            workbook[i, j].Font = f1;
                        else
                            workbook[i, j].Font = f2;
                        workbook[i, j].ForeColor = ExcelColor.DarkRed;
                        workbook[i, j].Alignment = Alignment.CenterCenter;
                    }
                }

                workbook[1, 2].Value = companyName;
                workbook[2, 2].Value = companyAdd1;
                workbook[3, 2].Value = companyAdd2;
                workbook.WriteCell(4, 2, "");
                workbook[5, 2].Font = f2;

                // j counts only visible columns, so hidden grid columns leave no gaps. With igh
                // and cy hidden, column 0 goes to sheet column 0 and ig (grid column 3) to sheet
                // column 1.
                j = -1;
                for (i = 0; i < icols; i++)
                {
                    if (g1.Columns[i].Visible)
                    {
                        j++;
                        workbook[7, j].Font = f3;
                        workbook[7, j].Value = g1.Columns[i].HeaderText.ToString();
                        workbook[7, j].Alignment = Alignment.CenterCenter;
                    }

                }
                // Write values
                i = 0; startRow2 = 8;
                while (i <= totalRows)
                {
                    dRow = g1.Rows[i];
                    j = -1;
                    for (int k = 0; k < icols; k++)
                    {
                        if (g1.Columns[k].Visible)
                        {
                            j++;
                            // Null cells are written as empty text so every visible column gets a
                            // value.
                            workbook[startRow2, j].Value = dRow.Cells[k].Value != null ? dRow.Cells[k].Value.ToString() : "";
                            // Sheet column 2 is centred and sheet column 3 left-aligned; other
                            // columns keep the library's default alignment.
                            if (j == 2) workbook[startRow2, j].Alignment = Alignment.CenterCenter;
                            else if (j == 3) workbook[startRow2, j].Alignment = Alignment.CenterLeft;
                        }
                    }
                    i++; startRow2++;
                }


                // Builds a date stamp from CModule.systemDate: day and month padded to two digits,
                // then the year. For example, day 7 and month 11 give "0711" followed by the year.
                string ss = (CModule.systemDate.Day < 10 ? "0" + CModule.systemDate.Day.ToString() : CModule.systemDate.Day.ToString()) + (CModule.systemDate.Month < 10 ? "0" + CModule.systemDate.Month.ToString() : CModule.systemDate.Month.ToString()) + CModule.systemDate.Year.ToString();
                try
                {
                    // FileMode.Create overwrites an export saved earlier with the same date stamp.
                    System.IO.FileStream file = new System.IO.FileStream(printMediaPath + "Category List" + ss + ".xls", System.IO.FileMode.Create);

                    workbook.Save(file);
                    file.Close();
                    // Starting the .xls path as a process opens it in the program associated with
                    // that file type.
                    Process p = new Process();
                    ProcessStartInfo psi = new ProcessStartInfo(printMediaPath + "Category List" + ss + ".xls");
                    p.StartInfo = psi;
                    p.Start();
                }
                catch (Exception vx)
                {
                    // If the exception text mentions "privilege", the user is told to pick another
                    // drive; otherwise the message and the folder path are shown, and the method
                    // returns.
                    ss = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(vx.ToString().Contains("privilege") ? ss : vx.Message.ToString() + " " + printMediaPath + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
            }
            catch (Exception ex)
            {
                string tempMsg = "Error: ";
                tempMsg += ex.Message;
                tempMsg += " Line: ";
                tempMsg += ex.Source;
                MessageBox.Show(tempMsg, "Error");
            }
        }

        /// <summary>
        /// When the discount or tax box gets focus holding a zero value, it is emptied so typing
        /// replaces it; the Leave handler restores a formatted 0 if the box stays empty.
        /// </summary>
        private void txtDiscount_Enter(object sender, EventArgs e)
        {
            try
            {
                if (sender.Equals(txtDiscount))
                {
                    if (float.Parse(txtDiscount.Text) == 0)
                    {
                        txtDiscount.Text = "";
                    }
                    
                }
                else if (sender.Equals(txtSalesTax))
                {
                    if (float.Parse(txtSalesTax.Text) == 0)
                    {
                        txtSalesTax.Text = "";
                    }
                }
            }
            catch (Exception x)
            { }
        }

        /// <summary>
        /// Shows fixed help text for adding, changing and removing a category.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            string helpString = "I. How to Add new Category Name \n\n1  Select Group, Schedule/Entry No \n2  Type Category Name,   Code  \n3  Finally Click OK" +
                "\n\nII. How to Change Category Name" +
                "\n\n1 Type Category Name \n2  Make  Changes\n3  Click Change" +
                "\n\nIII.  How to Remove Category Name" +
                "\n\n1  Type Category Name \n2  Click Remove";
            MessageBox.Show(helpString, "Help?");
        }

        /// <summary>
        /// Builds ItemsGroup.pdf in the printing folder from the g1 rows: a header table with
        /// company lines and a title, then a three-column list of serial number, code and name. The
        /// file is then opened.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            int xslno;
            int iww;
            DataGridViewRow dRow;
            string companyName = "", companyAdd1 = "", nav1 = "", printMediaPath = ""; 
            // Sets the logo cell's rowspan: fromBalRows + 2 = 5 rows.
            const int fromBalRows = 3;
            int taxColumns = 3;
            DataSet dset = new DataSet();
            TextInfo indRupee = new CultureInfo("en-us", false).TextInfo;
            string reportContentBold = "0";
            int reportContentSize = 0;
            // A4 page with margins of 50 points left, right and top and 35 points at the bottom.
            Document root = new Document(iTextSharp.text.PageSize.A4, 50f, 50f, 50f, 35);
            PdfFont fnBold1 = FontFactory.GetFont("Courier-Bold", 20f, PdfFont.BOLD);       // Header font
            PdfFont fntReg = FontFactory.GetFont("Courier-Bold", 9f, PdfFont.NORMAL);
            PdfFont fnBold2 = FontFactory.GetFont("Courier-Bold", 15f, PdfFont.BOLD);
            PdfFont fnsmall = FontFactory.GetFont("Courier-Bold", 10, PdfFont.NORMAL);
            PdfFont fnB = FontFactory.GetFont("Courier-Bold", 10, PdfFont.BOLD);
            PdfFont fnBold3 = FontFactory.GetFont("Courier-Bold", 12f, PdfFont.BOLD);
            PdfFont fine = FontFactory.GetFont("Courier-Bold", 9, PdfFont.NORMAL);
            try
            {

                companyName = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='companyName'");
                companyAdd1 = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='secondLine'");
                printMediaPath = ConfigurationManager.AppSettings["printingMedia"];
                // Body text size and weight come from the registry keys reportContentSize and
                // reportContentBold. A size that int.Parse rejects goes to the outer catch.
                reportContentBold = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentBold'");
                reportContentSize = int.Parse(DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentSize'"));
                fntReg = FontFactory.GetFont("Courier-Bold", reportContentSize, reportContentBold.Equals("1") ? PdfFont.BOLD : PdfFont.NORMAL);
                PdfWriter docWriter;
                TwoColumnHeaderFooter PageEventHandler;
                try
                {
                    // The writer streams into the file, and the TwoColumnHeaderFooter handler
                    // receives page events. root.Open must run before any content is added.
                    docWriter = PdfWriter.GetInstance(root, new System.IO.FileStream(printMediaPath + "ItemsGroup.pdf", System.IO.FileMode.Create));
                    PageEventHandler = new TwoColumnHeaderFooter();

                    docWriter.PageEvent = PageEventHandler;
                    root.Open();
                }
                catch (Exception vX)
                {
                    nav1 = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(vX.ToString().Contains("privilege") ? nav1 : vX.Message.ToString() + " " + printMediaPath + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                // The header table has 5 columns at full width; its cells mostly span all 5 so
                // each forms a whole row.
                PdfPTable headerTable = new PdfPTable(5);
                headerTable.WidthPercentage = 100;
                PdfPCell headerCell = new PdfPCell();
                // When the showCustomerLogo key is "1", adds LOGO100x60.jpg scaled to 100 by 61
                // points with a 1 point black border, spanning 5 rows.
                if (DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='showCustomerLogo'").Equals("1"))
                {
                    string imgPath = System.Windows.Forms.Application.StartupPath + "\\Images\\" +"LOGO100x60.jpg";
                    System.Drawing.Image i = System.Drawing.Image.FromFile(imgPath);
                    iTextSharp.text.Image gif = iTextSharp.text.Image.GetInstance(i, System.Drawing.Imaging.ImageFormat.Jpeg);
                    gif.ScaleAbsolute(100, 61);
                    gif.Border = iTextSharp.text.Image.BOX;
                    gif.BorderColor = iTextSharp.text.BaseColor.BLACK;
                    gif.BorderWidth = 1f;
                    headerCell = new PdfPCell(gif);
                    headerCell.Rowspan = fromBalRows + 2;
                    headerTable.AddCell(headerCell);
                }
                
                    // Company name and address each span the full width, centred and borderless.
                    headerCell = new PdfPCell(new Phrase(companyName, fnBold1));
                    headerCell.BorderWidth = 0;
                    headerCell.Colspan = 5;
                    headerCell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                    headerTable.AddCell(headerCell);
                    headerCell = new PdfPCell(new Phrase(companyAdd1, fnB));
                    headerCell.BorderWidth = 0;
                    headerCell.Colspan = 5;
                    headerCell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                    headerTable.AddCell(headerCell);
                    // Five borderless blank cells, each spanning the full width and two rows, add
                    // vertical space before the title.
                    for (int i = 0; i < 3; i++)
                    {
                        headerCell = new PdfPCell(new Phrase("", fnB));
                        headerCell.BorderWidth = 0;
                        headerCell.Colspan = 5; headerCell.Rowspan = 2;
                        headerCell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                        headerTable.AddCell(headerCell);
                    }
                    for (int i = 0; i < 2; i++)
                    {
                        headerCell = new PdfPCell(new Phrase("", fnB));
                        headerCell.BorderWidth = 0;
                        headerCell.Colspan = 5; headerCell.Rowspan = 2;
                        headerCell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                        headerTable.AddCell(headerCell);
                    }
                    // The title names the commodity selected in the combo box at print time.
                    headerCell = new PdfPCell(new Phrase("Brand Names/Category List  (" + cmbCommodity.Text +")", fnBold2));
                    headerCell.BorderWidth = 0;
                    headerCell.Colspan = 5;
                    headerCell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                    headerTable.AddCell(headerCell);
                    for (int i = 0; i < 2; i++)
                    {
                        headerCell = new PdfPCell(new Phrase("", fnB));
                        headerCell.BorderWidth = 0;
                        headerCell.Colspan = 3; headerCell.Rowspan = 2;

                        headerCell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                        headerTable.AddCell(headerCell);
                    }

                    PdfPTable datatable = new PdfPTable(taxColumns);
                    datatable.WidthPercentage = 100;
                    // Relative widths 0.75 : 1.2 : 4 give the name column about 67 percent of the
                    // width (4 of 5.95).
                    datatable.SetWidths(new float[] { 0.75f, 1.2f, 4f });
                    datatable.SpacingBefore = 4;
                    string[] columnHeader = { "S#", "Code", "Category/Brand Name" };

                    for (int i = 0; i < taxColumns; i++)
                    {
                        headerCell = new PdfPCell(new Phrase(columnHeader[i]));
                        headerCell.BackgroundColor = new BaseColor(204, 204, 204);
                        headerCell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                        datatable.AddCell(headerCell);
                    }
                    iww = 1;
                    // Marks the first row as a header so it repeats at the top of each page.
                    datatable.HeaderRows = 1;
                    // Adds one PDF row per grid row, skipping the trailing blank row and stopping
                    // at the first row whose id cell is empty. The code comes from cell 4 and the
                    // name from cell 3, the same positions as ic and ig.
                    for (int x = 0; x < g1.RowCount - 1; x++)
                    {
                        dRow = g1.Rows[x];
                        if (dRow.Cells[1].Value.ToString().Equals(""))
                        {
                            break;
                        }
                        xslno = iww;
                        headerCell = new PdfPCell(new Phrase(xslno.ToString(), fntReg));
                        headerCell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                        datatable.AddCell(headerCell);
                        headerCell = new PdfPCell(new Phrase(dRow.Cells[4].Value.ToString(), fntReg));
                        headerCell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                        datatable.AddCell(headerCell);
                        headerCell = new PdfPCell(new Phrase(dRow.Cells[3].Value.ToString(), fntReg));

                        headerCell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
                        datatable.AddCell(headerCell);
                        iww++;

                    }

                    root.Add(headerTable);
                    root.Add(datatable);

                // Closing the document writes out the PDF; it is then opened with the program
                // associated with .pdf files.
                root.Close();
                Process p = new Process();
                ProcessStartInfo psi = new ProcessStartInfo(printMediaPath + "ItemsGroup.pdf");
                p.StartInfo = psi;
                p.Start();
            }
            catch (Exception xce)
            {
                // The error is classified by exception text: a file held open by a viewer, an
                // access or privilege refusal, or anything else shown as is.
                if (xce.ToString().Contains("used by another process"))
                {
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else if (xce.ToString().Contains("required privilege") || xce.ToString().Contains("UnauthorizedAccess"))
                {
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                {
                    MessageBox.Show(xce.Message.ToString());
                }
            }
        }

        private void lblCode_MouseHover(object sender, EventArgs e)
        {
            lblCode1.Visible = true;
        }

        private void lblCode1_MouseLeave(object sender, EventArgs e)
        {
            lblCode1.Visible = false;
        }

        /// <summary>
        /// Searches g1 by the typed name or code; nothing happens when both are empty. The edit
        /// buttons are disabled afterwards because this view shows the group column, so
        /// g1_CellClick ignores its rows.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            if (!(txtItemGroup.Text.Equals("") && txtIgCode.Text.Equals("")))
            {
                try
                {
                    string ss =  txtItemGroup.Text.Equals("") ? txtIgCode.Text : txtItemGroup.Text;
                    showItems("", txtItemGroup.Text, txtIgCode.Text, false);
                    clearControls();
                    btAdd.Enabled = false; btChange.Enabled = false; btRemove.Enabled = false;
                }
                catch (Exception x)
                { }
            }
        }

        private void btExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Serves both the Add and Edit buttons of the schedule tab. clickedShId is 0 for a new
        /// schedule or the id of the g2 row clicked for an edit.
        /// </summary>
        private void btnAdd2_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            // Edit with no row picked stops here; Add skips this check.
            if (sender.Equals(btnEdit2) && clickedShId == 0)
            {
                MessageBox.Show("No Items Selected to Change..");
                return;
            }
            // Tax group and sales tax are compulsory.
            if (txtSaleTax2.Text.Equals("") || txtSchedule2.Text.Equals(""))
            {
                MessageBox.Show("Check compulsory entries..", "* Compulsory Entries", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            try
            {
                cmdW.CommandText = "add_edit_schedules";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pScheduleId", SqlDbType.SmallInt).Value = clickedShId;
                cmdW.Parameters.Add("@pScheduleWithEntryNo", SqlDbType.VarChar).Value = txtSchedule2.Text;
                cmdW.Parameters.Add("@pSalesTax", SqlDbType.Float).Value = txtSaleTax2.Text.Equals("") ? "0" : txtSaleTax2.Text;
                // A blank HSN code is stored as "NA".
                cmdW.Parameters.Add("@pHsnCode", SqlDbType.VarChar).Value = txtHsn2.Text.Equals("") ? "NA": txtHsn2.Text;
                cmdW.ExecuteNonQuery();
                mainPgbar.Value = 100;
                mainPgbar.Visible = false;
                MessageBox.Show("Ok");
                // Reloads g2, then clears the fields and clickedShId, so the next save is treated
                // as a new schedule.
                showScheduleItems();
                txtSchedule2.Text = ""; txtSaleTax2.Text = "0.00"; txtHsn2.Text = "";clickedShId = 0;
            }
            catch (Exception x)
            {
                // Exception text containing "PK" is reported as a duplicate tax group; other
                // errors show their message.
                if (x.ToString().Contains("PK"))
                {
                    MessageBox.Show("Duplicate Entry " + txtSchedule2.Text, "Duplicate Entry!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                {
                    MessageBox.Show(x.Message.ToString(), txtSchedule2.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }

        }

        /// <summary>
        /// Deletes the schedule picked in g2 after two confirmations and a dependency check through
        /// DbModule.check4Deletion.
        /// </summary>
        private void btnRemove2_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 100;
            string entriesFine = "Y";
            string entriesMsg = "";
            // Requires both a tax group text and a picked row; otherwise nothing happens.
            if (!txtSchedule2.Text.Equals("") && clickedShId > 0)
            {
                if (MessageBox.Show("Delete Department?", txtSchedule2.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (MessageBox.Show("Are you sure?", txtSchedule2.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        try
                        {
                            // A return of "Y" allows the delete. Any other return is placed into
                            // the message that explains why the schedule cannot be removed.
                            entriesFine = DbModule.check4Deletion("Schedules", clickedShId.ToString());
                            if (entriesFine.Equals("Y"))
                            {
                                cmdW.CommandText = "delete_schedule_on_scheduleId";
                                cmdW.Parameters.Clear();
                                cmdW.Parameters.Add("@pScheduleId", SqlDbType.SmallInt).Value = clickedShId;
                                cmdW.ExecuteNonQuery();
                                mainPgbar.Visible = false;
                                MessageBox.Show(txtSchedule2.Text + " deleted..");
                                showScheduleItems();
                            }
                            else
                            {
                                entriesMsg = "One/more " + entriesFine + " entries exist[s], Cannot be removed..";
                                MessageBox.Show(entriesMsg, txtSchedule2.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            }
                        }
                        catch (Exception x)
                        {
                            MessageBox.Show(x.Message.ToString());
                        }
                    }
                }
            }

        }

        private void btnHelp2_Click(object sender, EventArgs e)
        {
            string hlp = "(Q) Govt introduces new tax Rate,  how to add this ( how to add a new tax Rate?)\n\n a.  Ex : Tax Rate 13.5\n" +
                " b. Type : S13.5 under Tax Group\n c. Type 13.5 under Tax Rate\n d. Type S13.5 under HSN Code\n e. Finally Clicks OK";
            MessageBox.Show(hlp, this.Text + " [Help?]");
        }

        /// <summary>
        /// Copies the clicked schedule into the entry boxes and switches to edit mode. The strict
        /// less-than comparison skips the grid's trailing blank row.
        /// </summary>
        private void g2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && e.RowIndex < g2.RowCount - 1)
                {

                    txtSchedule2.Text = g2.CurrentRow.Cells[2].Value.ToString();
                    txtSaleTax2.Text = g2.CurrentRow.Cells[3].Value.ToString();
                    txtHsn2.Text = g2.CurrentRow.Cells[4].Value.ToString();
                    // The hidden column 1 holds the schedule id used by Edit and Remove.
                    clickedShId = int.Parse(g2.CurrentRow.Cells[1].Value.ToString());
                    btnAdd2.Enabled = false; btnEdit2.Enabled = true; btnRemove2.Enabled = true;
                }
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
            }
        }

        private void btnExit2_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Reloads g2 from select_schedules_all, the same procedure Load uses to fill the tax group
        /// combo.
        /// </summary>
        private void showScheduleItems()
        {
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet dset = new DataSet();
            try
            {
                cmdR.CommandText = ("select_schedules_all");
                cmdR.Parameters.Clear();
                da.SelectCommand = cmdR;
                da.Fill(dset);
                g2.DataSource = dset.Tables[0];
                // Hides the id column, centres the visible ones and sizes columns to match the
                // entry boxes above the grid.
                g2.Columns[1].Visible = false;
                g2.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g2.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g2.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g2.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                g2.Columns[0].Width = txtSlNo.Width;
                g2.Columns[2].Width = txtSchedule2.Width;
                g2.Columns[2].HeaderText = "Tax Entry No";
                g2.Columns[3].Width = txtSaleTax2.Width;
                g2.Columns[3].HeaderText = "Sales Tax";
                g2.Columns[4].Width = txtHsn2.Width;
                g2.Columns[4].HeaderText = "HSN Code";
                // Numbers every row except the trailing blank row, as showItems does for g1.
                for (int i = 0; i < g2.RowCount - 1; i++)
                {
                    g2.Rows[i].Cells[0].Value = (i + 1).ToString();
                }
            }
            catch (Exception x)
            {
            }
        }

        /// <summary>
        /// Allows only digits, dots and backspace in the schedule tab's sales tax box.
        /// </summary>
        private void txtSaleTax2_KeyPress(object sender, KeyPressEventArgs e)
        {
            char charr = e.KeyChar;
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != 8) e.Handled = true;
        }
    }
}
