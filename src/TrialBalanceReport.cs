/*
 * Builds a trial balance for a chosen date range in a grid, exports it to PDF or Excel, and can
 * post the balances as opening entries for the next financial year. Load reads settings from
 * registryTable into control Tags and fills the category list. Search (btnGenrateBill_Click)
 * recomputes per-account debit and credit totals, writes closing balances back to accounts, and
 * decides whether the year-end button may be enabled. The PDF, Excel and year-end handlers then
 * read the grid rows rather than the database, so Search must run before them. All SQL goes
 * through the shared DbModule.con connection, and the progress bar is borrowed from MainForm's
 * status strip.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Globalization;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Font = System.Drawing.Font;
using Image = System.Drawing.Image;



namespace School
{
public class TrialBalanceReport:Form
{private System.ComponentModel.IContainer components;
 private Button btnUpdateOpBalance;
 private Button btnPdfMain;
 private Button btnSearch;
 private Button btnClose;
 private DataGridView g1;
 private TextBox txtHeading;
 private ComboBox cmbCategory;
 private DateTimePicker dtpTo;
 private DateTimePicker dtpFrom;
 private TableLayoutPanel tabMain;
 private TableLayoutPanel tableLayoutPanel2;
 private TableLayoutPanel tableLayoutPanel3;
 private Label label3;
 private Label label5;
 private Label label9;
 private Label label10;
 private Button button1;
 private Button btnExcel;
 private Label lblHelp;
 private CheckBox chkShowSubTotal;
 /// <summary>
 /// Created on load with stored-procedure type; no other member sets a command on it.
 /// </summary>
 private SqlCommand cmdR;
 /// <summary>
 /// Stored-procedure command used by Search to correct an account's balanceType when its balance
 /// lands on the other side.
 /// </summary>
 private SqlCommand cmdW;
 /// <summary>
 /// Text command shared by the load queries, Search, the Excel header query and the year-end
 /// transaction, so its Parameters are cleared before each reuse.
 /// </summary>
 private SqlCommand cmdT;
 /// <summary>
 /// Borrowed from MainForm's status strip on load; each long handler shows it, steps it toward the
 /// Maximum of 200, then hides it.
 /// </summary>
 private ToolStripProgressBar mainPgbar;
 /// <summary>
 /// Composite format for amounts; the paisaHas2DigitsOnly setting picks two decimals when it is "1"
 /// and three otherwise.
 /// </summary>
 private string fmtStr="{0:0.00}";
 protected override void Dispose(bool disposing)
 {
     if(disposing&&(components!=null))
     {
         components.Dispose();
     }base.Dispose(disposing);
 }
 /// <summary>
 /// Lays out a four-row table: filters take 10%, the grid 76%, the buttons 6% and the help text 8%.
 /// The year-end button starts disabled and only Search turns it on. Both date pickers share one
 /// ValueChanged handler, and the Search button is wired to btnGenrateBill_Click.
 /// </summary>
 private void InitializeComponent()
 {
   System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3=new System.Windows.Forms.DataGridViewCellStyle();
   System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8=new System.Windows.Forms.DataGridViewCellStyle();
   System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9=new System.Windows.Forms.DataGridViewCellStyle();
   System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(TrialBalanceReport));
   this.btnUpdateOpBalance=new System.Windows.Forms.Button();
   this.btnPdfMain=new System.Windows.Forms.Button();
   this.btnSearch=new System.Windows.Forms.Button();
   this.btnClose=new System.Windows.Forms.Button();
   this.g1=new System.Windows.Forms.DataGridView();
   this.txtHeading=new System.Windows.Forms.TextBox();
   this.cmbCategory=new System.Windows.Forms.ComboBox();
   this.dtpTo=new DateTimePicker();
   this.dtpFrom=new DateTimePicker();
   this.tabMain=new System.Windows.Forms.TableLayoutPanel();
   this.tableLayoutPanel2=new System.Windows.Forms.TableLayoutPanel();
   this.button1=new System.Windows.Forms.Button();
   this.btnExcel=new System.Windows.Forms.Button();
   this.tableLayoutPanel3=new System.Windows.Forms.TableLayoutPanel();
   this.label3=new System.Windows.Forms.Label();
   this.label5=new System.Windows.Forms.Label();
   this.label9=new System.Windows.Forms.Label();
   this.label10=new System.Windows.Forms.Label();
   this.lblHelp=new System.Windows.Forms.Label();
   this.chkShowSubTotal=new System.Windows.Forms.CheckBox();
   ((System.ComponentModel.ISupportInitialize)(this.g1)).BeginInit();
   this.tabMain.SuspendLayout();
   this.tableLayoutPanel2.SuspendLayout();
   this.tableLayoutPanel3.SuspendLayout();
   this.SuspendLayout();
   // 
   // btnUpdateOpBalance
   // 
   this.btnUpdateOpBalance.Dock=System.Windows.Forms.DockStyle.Fill;
   this.btnUpdateOpBalance.Enabled=false;
   this.btnUpdateOpBalance.Font=new System.Drawing.Font("Microsoft Sans Serif",9F,System.Drawing.FontStyle.Bold);
   this.btnUpdateOpBalance.ForeColor=System.Drawing.Color.FromArgb(((int)(((byte)(192)))),((int)(((byte)(0)))),((int)(((byte)(0)))));
   this.btnUpdateOpBalance.Location=new System.Drawing.Point(177,3);
   this.btnUpdateOpBalance.Margin=new System.Windows.Forms.Padding(1);
   this.btnUpdateOpBalance.Name="btnUpdateOpBalance";
   this.btnUpdateOpBalance.Size=new System.Drawing.Size(502,32);
   this.btnUpdateOpBalance.TabIndex=213;
   this.btnUpdateOpBalance.Tag="0";
   this.btnUpdateOpBalance.Text="Set this Balance as Closing Balance of A/cs && Opening Balance of Next Financial Year [be Careful]";
   this.btnUpdateOpBalance.UseVisualStyleBackColor=true;
   this.btnUpdateOpBalance.Click+=new System.EventHandler(this.btnUpdateOpBalance_Click);
   // 
   // btnPdfMain
   // 
   this.btnPdfMain.Dock=System.Windows.Forms.DockStyle.Fill;
   this.btnPdfMain.Font=new System.Drawing.Font("Microsoft Sans Serif",9.75F);
   this.btnPdfMain.Location=new System.Drawing.Point(82,3);
   this.btnPdfMain.Margin=new System.Windows.Forms.Padding(1);
   this.btnPdfMain.Name="btnPdfMain";
   this.btnPdfMain.Size=new System.Drawing.Size(91,32);
   this.btnPdfMain.TabIndex=207;
   this.btnPdfMain.Text="Print [PDF]";
   this.btnPdfMain.UseVisualStyleBackColor=true;
   this.btnPdfMain.Click+=new System.EventHandler(this.btnPdfMain_Click);
   // 
   // btnSearch
   // 
   this.btnSearch.Dock=System.Windows.Forms.DockStyle.Fill;
   this.btnSearch.Font=new System.Drawing.Font("Microsoft Sans Serif",12F,System.Drawing.FontStyle.Bold);
   this.btnSearch.ForeColor=System.Drawing.Color.FromArgb(((int)(((byte)(192)))),((int)(((byte)(0)))),((int)(((byte)(192)))));
   this.btnSearch.Location=new System.Drawing.Point(3,3);
   this.btnSearch.Margin=new System.Windows.Forms.Padding(1);
   this.btnSearch.Name="btnSearch";
   this.btnSearch.Size=new System.Drawing.Size(75,32);
   this.btnSearch.TabIndex=169;
   this.btnSearch.Tag="0";
   this.btnSearch.Text="Search";
   this.btnSearch.UseVisualStyleBackColor=true;
   this.btnSearch.Click+=new System.EventHandler(this.btnGenrateBill_Click);
   // 
   // btnClose
   // 
   this.btnClose.Dock=System.Windows.Forms.DockStyle.Fill;
   this.btnClose.Font=new System.Drawing.Font("Microsoft Sans Serif",12F,System.Drawing.FontStyle.Bold);
   this.btnClose.ForeColor=System.Drawing.Color.FromArgb(((int)(((byte)(192)))),((int)(((byte)(64)))),((int)(((byte)(0)))));
   this.btnClose.Location=new System.Drawing.Point(814,3);
   this.btnClose.Margin=new System.Windows.Forms.Padding(1);
   this.btnClose.Name="btnClose";
   this.btnClose.Size=new System.Drawing.Size(26,32);
   this.btnClose.TabIndex=206;
   this.btnClose.Text="X";
   this.btnClose.UseVisualStyleBackColor=true;
   this.btnClose.Click+=new System.EventHandler(this.btnClose_Click);
   // 
   // g1
   // 
   dataGridViewCellStyle3.Alignment=System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
   dataGridViewCellStyle3.BackColor=System.Drawing.SystemColors.Control;
   dataGridViewCellStyle3.Font=new System.Drawing.Font("Microsoft Sans Serif",8.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
   dataGridViewCellStyle3.ForeColor=System.Drawing.SystemColors.WindowText;
   dataGridViewCellStyle3.SelectionBackColor=System.Drawing.SystemColors.Highlight;
   dataGridViewCellStyle3.SelectionForeColor=System.Drawing.SystemColors.HighlightText;
   dataGridViewCellStyle3.WrapMode=System.Windows.Forms.DataGridViewTriState.True;
   this.g1.ColumnHeadersDefaultCellStyle=dataGridViewCellStyle3;
   this.g1.ColumnHeadersHeight=30;
   dataGridViewCellStyle8.Alignment=System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
   dataGridViewCellStyle8.BackColor=System.Drawing.SystemColors.Window;
   dataGridViewCellStyle8.Font=new System.Drawing.Font("Microsoft Sans Serif",8.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
   dataGridViewCellStyle8.ForeColor=System.Drawing.SystemColors.ControlText;
   dataGridViewCellStyle8.SelectionBackColor=System.Drawing.SystemColors.Highlight;
   dataGridViewCellStyle8.SelectionForeColor=System.Drawing.SystemColors.HighlightText;
   dataGridViewCellStyle8.WrapMode=System.Windows.Forms.DataGridViewTriState.False;
   this.g1.DefaultCellStyle=dataGridViewCellStyle8;
   this.g1.Dock=System.Windows.Forms.DockStyle.Fill;
   this.g1.Location=new System.Drawing.Point(4,69);
   this.g1.Name="g1";
   dataGridViewCellStyle9.Alignment=System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
   dataGridViewCellStyle9.BackColor=System.Drawing.SystemColors.Control;
   dataGridViewCellStyle9.Font=new System.Drawing.Font("Microsoft Sans Serif",8.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(0)));
   dataGridViewCellStyle9.ForeColor=System.Drawing.SystemColors.WindowText;
   dataGridViewCellStyle9.SelectionBackColor=System.Drawing.SystemColors.Highlight;
   dataGridViewCellStyle9.SelectionForeColor=System.Drawing.SystemColors.HighlightText;
   dataGridViewCellStyle9.WrapMode=System.Windows.Forms.DataGridViewTriState.True;
   this.g1.RowHeadersDefaultCellStyle=dataGridViewCellStyle9;
   this.g1.RowHeadersWidth=25;
   this.g1.Size=new System.Drawing.Size(837,481);
   this.g1.TabIndex=214;
   this.g1.CellClick+=new System.Windows.Forms.DataGridViewCellEventHandler(this.g1_CellClick);
   // 
   // txtHeading
   // 
   this.txtHeading.Anchor=((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Left)
               |System.Windows.Forms.AnchorStyles.Right)));
   this.txtHeading.ForeColor=System.Drawing.SystemColors.WindowText;
   this.txtHeading.Location=new System.Drawing.Point(373,34);
   this.txtHeading.Margin=new System.Windows.Forms.Padding(1);
   this.txtHeading.Name="txtHeading";
   this.txtHeading.Size=new System.Drawing.Size(330,20);
   this.txtHeading.TabIndex=220;
   this.txtHeading.Text="TRIAL BALANCES";
   this.txtHeading.TextAlign=System.Windows.Forms.HorizontalAlignment.Center;
   // 
   // cmbCategory
   // 
   this.cmbCategory.Anchor=((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Left)
               |System.Windows.Forms.AnchorStyles.Right)));
   this.cmbCategory.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDownList;
   this.cmbCategory.FormattingEnabled=true;
   this.cmbCategory.Location=new System.Drawing.Point(3,34);
   this.cmbCategory.Margin=new System.Windows.Forms.Padding(1);
   this.cmbCategory.Name="cmbCategory";
   this.cmbCategory.Size=new System.Drawing.Size(130,21);
   this.cmbCategory.TabIndex=215;
   this.cmbCategory.Tag="1";
   this.cmbCategory.SelectedIndexChanged+=new System.EventHandler(this.cmbCategory_SelectedIndexChanged);
   // 
   // dtpTo
   // 
   this.dtpTo.Anchor=((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Left)
               |System.Windows.Forms.AnchorStyles.Right)));
   this.dtpTo.CustomFormat="dd-MMM-yyyy";
   this.dtpTo.Font=new System.Drawing.Font("Microsoft Sans Serif",8.25F,System.Drawing.FontStyle.Bold);
   this.dtpTo.Format=System.Windows.Forms.DateTimePickerFormat.Short;
   this.dtpTo.Location=new System.Drawing.Point(255,34);
   this.dtpTo.Margin=new System.Windows.Forms.Padding(1);
   this.dtpTo.Name="dtpTo";
   this.dtpTo.Size=new System.Drawing.Size(114,20);
   this.dtpTo.TabIndex=162;
   this.dtpTo.ValueChanged+=new System.EventHandler(this.dtpFrom_ValueChanged);
   // 
   // dtpFrom
   // 
   this.dtpFrom.Anchor=((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Left)
               |System.Windows.Forms.AnchorStyles.Right)));
   this.dtpFrom.CustomFormat="dd-MMM-yyyy";
   this.dtpFrom.Font=new System.Drawing.Font("Microsoft Sans Serif",8.25F,System.Drawing.FontStyle.Bold);
   this.dtpFrom.Format=System.Windows.Forms.DateTimePickerFormat.Short;
   this.dtpFrom.Location=new System.Drawing.Point(137,34);
   this.dtpFrom.Margin=new System.Windows.Forms.Padding(1);
   this.dtpFrom.Name="dtpFrom";
   this.dtpFrom.Size=new System.Drawing.Size(114,20);
   this.dtpFrom.TabIndex=160;
   this.dtpFrom.Tag="0";
   this.dtpFrom.ValueChanged+=new System.EventHandler(this.dtpFrom_ValueChanged);
   // 
   // tabMain
   // 
   this.tabMain.BackColor=System.Drawing.Color.Transparent;
   this.tabMain.CellBorderStyle=System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
   this.tabMain.ColumnCount=1;
   this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent,100F));
   this.tabMain.Controls.Add(this.tableLayoutPanel2,0,2);
   this.tabMain.Controls.Add(this.g1,0,1);
   this.tabMain.Controls.Add(this.tableLayoutPanel3,0,0);
   this.tabMain.Controls.Add(this.lblHelp,0,3);
   this.tabMain.Dock=System.Windows.Forms.DockStyle.Fill;
   this.tabMain.Location=new System.Drawing.Point(0,0);
   this.tabMain.Name="tabMain";
   this.tabMain.RowCount=4;
   this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent,10F));
   this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent,76F));
   this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent,6F));
   this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent,8F));
   this.tabMain.Size=new System.Drawing.Size(845,646);
   this.tabMain.TabIndex=225;
   // 
   // tableLayoutPanel2
   // 
   this.tableLayoutPanel2.CellBorderStyle=System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
   this.tableLayoutPanel2.ColumnCount=6;
   this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent,9.363296F));
   this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent,11.23596F));
   this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent,60.86142F));
   this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent,8.2397F));
   this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent,7.209738F));
   this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent,3.089888F));
   this.tableLayoutPanel2.Controls.Add(this.btnSearch,0,0);
   this.tableLayoutPanel2.Controls.Add(this.btnPdfMain,1,0);
   this.tableLayoutPanel2.Controls.Add(this.btnUpdateOpBalance,2,0);
   this.tableLayoutPanel2.Controls.Add(this.btnClose,5,0);
   this.tableLayoutPanel2.Controls.Add(this.button1,4,0);
   this.tableLayoutPanel2.Controls.Add(this.btnExcel,3,0);
   this.tableLayoutPanel2.Dock=System.Windows.Forms.DockStyle.Fill;
   this.tableLayoutPanel2.Location=new System.Drawing.Point(1,554);
   this.tableLayoutPanel2.Margin=new System.Windows.Forms.Padding(0);
   this.tableLayoutPanel2.Name="tableLayoutPanel2";
   this.tableLayoutPanel2.RowCount=1;
   this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent,100F));
   this.tableLayoutPanel2.Size=new System.Drawing.Size(843,38);
   this.tableLayoutPanel2.TabIndex=0;
   this.tableLayoutPanel2.Paint+=new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel2_Paint);
   // 
   // button1
   // 
   this.button1.Dock=System.Windows.Forms.DockStyle.Fill;
   this.button1.Font=new System.Drawing.Font("Microsoft Sans Serif",9.75F);
   this.button1.Location=new System.Drawing.Point(753,3);
   this.button1.Margin=new System.Windows.Forms.Padding(1);
   this.button1.Name="button1";
   this.button1.Size=new System.Drawing.Size(57,32);
   this.button1.TabIndex=207;
   this.button1.Text="Help";
   this.button1.UseVisualStyleBackColor=true;
   this.button1.Click+=new System.EventHandler(this.button1_Click);
   // 
   // btnExcel
   // 
   this.btnExcel.Dock=System.Windows.Forms.DockStyle.Fill;
   this.btnExcel.Font=new System.Drawing.Font("Microsoft Sans Serif",9.75F);
   this.btnExcel.Location=new System.Drawing.Point(683,3);
   this.btnExcel.Margin=new System.Windows.Forms.Padding(1);
   this.btnExcel.Name="btnExcel";
   this.btnExcel.Size=new System.Drawing.Size(66,32);
   this.btnExcel.TabIndex=207;
   this.btnExcel.Text="Excel";
   this.btnExcel.UseVisualStyleBackColor=true;
   this.btnExcel.Click+=new System.EventHandler(this.btnExcel_Click);
   // 
   // tableLayoutPanel3
   // 
   this.tableLayoutPanel3.CellBorderStyle=System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
   this.tableLayoutPanel3.ColumnCount=5;
   this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent,16F));
   this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent,14F));
   this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent,14F));
   this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent,40F));
   this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent,16F));
   this.tableLayoutPanel3.Controls.Add(this.txtHeading,3,1);
   this.tableLayoutPanel3.Controls.Add(this.label3,0,0);
   this.tableLayoutPanel3.Controls.Add(this.label5,3,0);
   this.tableLayoutPanel3.Controls.Add(this.label9,1,0);
   this.tableLayoutPanel3.Controls.Add(this.cmbCategory,0,1);
   this.tableLayoutPanel3.Controls.Add(this.dtpTo,2,1);
   this.tableLayoutPanel3.Controls.Add(this.label10,2,0);
   this.tableLayoutPanel3.Controls.Add(this.dtpFrom,1,1);
   this.tableLayoutPanel3.Controls.Add(this.chkShowSubTotal,4,1);
   this.tableLayoutPanel3.Dock=System.Windows.Forms.DockStyle.Fill;
   this.tableLayoutPanel3.Location=new System.Drawing.Point(1,1);
   this.tableLayoutPanel3.Margin=new System.Windows.Forms.Padding(0);
   this.tableLayoutPanel3.Name="tableLayoutPanel3";
   this.tableLayoutPanel3.RowCount=2;
   this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent,50F));
   this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent,50F));
   this.tableLayoutPanel3.Size=new System.Drawing.Size(843,64);
   this.tableLayoutPanel3.TabIndex=1;
   // 
   // label3
   // 
   this.label3.Anchor=((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left)
               |System.Windows.Forms.AnchorStyles.Right)));
   this.label3.AutoSize=true;
   this.label3.Font=new System.Drawing.Font("Microsoft Sans Serif",9.75F);
   this.label3.Location=new System.Drawing.Point(5,15);
   this.label3.Name="label3";
   this.label3.Size=new System.Drawing.Size(126,16);
   this.label3.TabIndex=216;
   this.label3.Text=" * A/c Category";
   this.label3.TextAlign=System.Drawing.ContentAlignment.BottomCenter;
   // 
   // label5
   // 
   this.label5.Anchor=((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left)
               |System.Windows.Forms.AnchorStyles.Right)));
   this.label5.AutoSize=true;
   this.label5.Font=new System.Drawing.Font("Microsoft Sans Serif",9F,System.Drawing.FontStyle.Bold);
   this.label5.Location=new System.Drawing.Point(375,16);
   this.label5.Name="label5";
   this.label5.Size=new System.Drawing.Size(326,15);
   this.label5.TabIndex=219;
   this.label5.Text="Heading in Print";
   this.label5.TextAlign=System.Drawing.ContentAlignment.BottomCenter;
   // 
   // label9
   // 
   this.label9.Anchor=((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left)
               |System.Windows.Forms.AnchorStyles.Right)));
   this.label9.AutoSize=true;
   this.label9.Font=new System.Drawing.Font("Microsoft Sans Serif",9.75F);
   this.label9.Location=new System.Drawing.Point(139,15);
   this.label9.Name="label9";
   this.label9.Size=new System.Drawing.Size(110,16);
   this.label9.TabIndex=168;
   this.label9.Text="From";
   this.label9.TextAlign=System.Drawing.ContentAlignment.BottomCenter;
   // 
   // label10
   // 
   this.label10.Anchor=((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left)
               |System.Windows.Forms.AnchorStyles.Right)));
   this.label10.AutoSize=true;
   this.label10.Font=new System.Drawing.Font("Microsoft Sans Serif",9.75F);
   this.label10.Location=new System.Drawing.Point(257,15);
   this.label10.Name="label10";
   this.label10.Size=new System.Drawing.Size(110,16);
   this.label10.TabIndex=214;
   this.label10.Text="To";
   this.label10.TextAlign=System.Drawing.ContentAlignment.BottomCenter;
   // 
   // lblHelp
   // 
   this.lblHelp.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left|System.Windows.Forms.AnchorStyles.Right)));
   this.lblHelp.AutoSize=true;
   this.lblHelp.Font=new System.Drawing.Font("Microsoft Sans Serif",8.25F,System.Drawing.FontStyle.Bold);
   this.lblHelp.ForeColor=System.Drawing.Color.FromArgb(((int)(((byte)(0)))),((int)(((byte)(0)))),((int)(((byte)(192)))));
   this.lblHelp.Location=new System.Drawing.Point(4,599);
   this.lblHelp.Name="lblHelp";
   this.lblHelp.Size=new System.Drawing.Size(837,39);
   this.lblHelp.TabIndex=215;
   this.lblHelp.Text=resources.GetString("lblHelp.Text");
   this.lblHelp.TextAlign=System.Drawing.ContentAlignment.MiddleLeft;
   // 
   // chkShowSubTotal
   // 
   this.chkShowSubTotal.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left|System.Windows.Forms.AnchorStyles.Right)));
   this.chkShowSubTotal.AutoSize=true;
   this.chkShowSubTotal.Font=new System.Drawing.Font("Microsoft Sans Serif",8.25F,System.Drawing.FontStyle.Bold|System.Drawing.FontStyle.Italic);
   this.chkShowSubTotal.Location=new System.Drawing.Point(709,39);
   this.chkShowSubTotal.Name="chkShowSubTotal";
   this.chkShowSubTotal.Size=new System.Drawing.Size(129,17);
   this.chkShowSubTotal.TabIndex=221;
   this.chkShowSubTotal.Text="[Show Sub Total]";
   this.chkShowSubTotal.UseVisualStyleBackColor=true;
   // 
   // TrialBalanceReport
   // 
   this.AutoScaleDimensions=new System.Drawing.SizeF(6F,13F);
   this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
   this.BackColor=System.Drawing.Color.FromArgb(((int)(((byte)(196)))),((int)(((byte)(222)))),((int)(((byte)(232)))));
   this.ClientSize=new System.Drawing.Size(845,646);
   this.Controls.Add(this.tabMain);
   this.Name="TrialBalanceReport";
   this.Text="TrialBalanceReport";
   this.Load+=new System.EventHandler(this.TrialBalanceReport_Load);
   ((System.ComponentModel.ISupportInitialize)(this.g1)).EndInit();
   this.tabMain.ResumeLayout(false);
   this.tabMain.PerformLayout();
   this.tableLayoutPanel2.ResumeLayout(false);
   this.tableLayoutPanel3.ResumeLayout(false);
   this.tableLayoutPanel3.PerformLayout();
   this.ResumeLayout(false);


 }
public TrialBalanceReport(){
    // DoubleBuffered together with the extra window style in CreateParams makes the form paint
    // through an off-screen buffer.
    InitializeComponent();
    DoubleBuffered=true;
}
 protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // ORs one extended style bit into the window creation parameters before the handle
                // is made.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
 /// <summary>
 /// Prepares the commands, loads saved settings and the category list, then sets up the grid's nine
 /// columns, of which three are hidden data columns.
 /// </summary>
 private void TrialBalanceReport_Load(object sender,EventArgs e)
 {
  cmdR=new SqlCommand();
  cmdR.Connection=DbModule.con;
  SqlDataReader dr=null;
  cmdW=new SqlCommand();
  cmdW.Connection=DbModule.con;
  cmdR.CommandType =CommandType.StoredProcedure;
  cmdT=new SqlCommand();
  cmdT.Connection=DbModule.con;
  cmdW.CommandType=CommandType.StoredProcedure;
  try
  {
   // Looks up MainForm's status strip by name and takes item 3 as the progress bar; a failed
   // lookup is swallowed here.
   Form fm1=Application.OpenForms["MainForm"];
   StatusStrip st1=(StatusStrip)fm1.Controls["statusStrip"];
   mainPgbar=(ToolStripProgressBar)st1.Items[3];
  }catch(Exception err){}
    mainPgbar.Maximum=200;
    mainPgbar.Visible=true;
   mainPgbar.Value=25;
   dtpFrom.Format=DateTimePickerFormat.Custom;
   dtpFrom.CustomFormat="dd-MM-yyyy";
   dtpTo.Format=DateTimePickerFormat.Custom;
   dtpTo.CustomFormat="dd-MM-yyyy";
   string pp="";
  try
  {
      // Reads the eight named registry entries in one query; rows come back unordered, so each is
      // matched by its key.
      string s1="select * from registryTable WHERE fentry in('paisaHas2DigitsOnly','dfA/cCatId','cbAdjustAccId','trialBalanceFrom','" +
                "trialBalanceTo','pAndLaccId','capitalAccId','stockInTradeAccId')";
      cmdT.CommandText=s1;
      dr=cmdT.ExecuteReader();
      while(dr.Read())
      {
          // Several account ids are parked in control Tags for later handlers: cmbCategory.Tag
          // holds the category id, g1.Tag the pAndLaccId, btnSearch.Tag the capitalAccId,
          // dtpFrom.Tag the cbAdjustAccId and btnUpdateOpBalance.Tag the stockInTradeAccId.
          if(dr[0].ToString().Equals("paisaHas2DigitsOnly")){
              fmtStr=dr[1].ToString()=="1"?"{0:0.00}":"{0:0.000}";
          }else if(dr[0].ToString().Equals("dfA/cCatId")){
              cmbCategory.Tag=dr[1].ToString();
          }else if(dr[0].ToString().Equals("trialBalanceFrom")){
              // formLoaded is still true at this point, so setting a picker's text can run the
              // date handler, which may clamp the value to the financial year.
              dtpFrom.Text=dr[1].ToString();
          }else if(dr[0].ToString().Equals("trialBalanceTo")){
              dtpTo.Text=dr[1].ToString();
          }else if(dr[0].ToString().Equals("pAndLaccId")){
              g1.Tag=dr[1].ToString();
          }else if(dr[0].ToString().Equals("capitalAccId")){
              btnSearch.Tag=dr[1].ToString();
          }else if(dr[0].ToString().Equals("cbAdjustAccId")){
              dtpFrom.Tag=dr[1].ToString();
          }else if(dr[0].ToString().Equals("stockInTradeAccId")){
              btnUpdateOpBalance.Tag=dr[1].ToString();
          }
      }
      dr.Close();
      // Cleared so that filling and setting cmbCategory does not make SelectedIndexChanged
      // overwrite the category id just read into its Tag.
      formLoaded=false;
      cmbCategory.Items.Add("-Select One-");cmbCategory.Text="-Select One-";
      // The 'ac' rows list every category as "catId:name" and the single 'sc' row gives the name
      // of the default category id; ordering by ftype returns every 'ac' row before it.
      s1="select 'ac' 'ftype',convert(varchar,catId)+':'+fcategory 'fentry' from accountcategories where fcategory<>'Receipt/Payment' " +
         "UNION select 'sc' 'ftype',fcategory 'fentry' from accountcategories where catId=@pCatId";
      cmdT.CommandText=s1+" order by ftype";
      cmdT.Parameters.Clear();
      cmdT.Parameters.AddWithValue("@pCatId",cmbCategory.Tag.ToString());
      dr=cmdT.ExecuteReader();
      mainPgbar.Value=125;
      while(dr.Read())
      {
          if(dr[0].ToString().Equals("ac")){
            s1=dr[1].ToString();
            string[] ss=s1.Split(':');
            // Only the name after the colon goes into the list; the id is looked up again by name
            // when the selection changes.
            cmbCategory.Items.Add(ss[1]);
          }else if(dr[0].ToString().Equals("sc")){
            pp=dr[1].ToString();
          }
      }
      dr.Close();
      // Selects the default category by name once all names are in the list.
      cmbCategory.Text=pp;
      formLoaded=true;
  }catch(Exception er0){MessageBox.Show("Error, try again..");}
  // Columns 0–5 are shown and printed; 6 holds balanceType, 7 accId and 8 mainHeadId, which Search
  // writes and the closing-balance and year-end code read.
  g1.ColumnCount=9;
    g1.Columns[0].HeaderText="Main Head";
    // Widths are percentages of the grid's current pixel width, e.g. 15% of 837 gives 125 pixels.
    g1.Columns[0].Width=(g1.Width*15)/100;
    g1.Columns[1].HeaderText="A/C Name";
    g1.Columns[1].Width=(g1.Width*24)/100;
    g1.Columns[2].HeaderText="Debit Total";
    g1.Columns[2].Width=(g1.Width*14)/100;
    g1.Columns[3].HeaderText="Credit Total";
    g1.Columns[3].Width=(g1.Width*14)/100;
    g1.Columns[4].HeaderText="Debit Balance";
    g1.Columns[4].Width=(g1.Width*14)/100;
    g1.Columns[5].HeaderText="Credit Balance";
    g1.Columns[5].Width=(g1.Width*14)/100;
    g1.Columns[6].Visible=false;
    g1.Columns[7].Visible=false;
    g1.Columns[8].Visible=false;
    g1.EditMode=DataGridViewEditMode.EditProgrammatically;
    g1.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
    g1.ColumnHeadersDefaultCellStyle.Font=new Font("Microsoft Sans Serif",9,
   FontStyle.Bold,GraphicsUnit.Point,0);
    g1.DefaultCellStyle.Font=new Font("Microsoft Sans Serif",8,
   FontStyle.Bold,GraphicsUnit.Point,0);
    g1.BackgroundColor = this.BackColor;
    g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
    g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
    g1.CellBorderStyle = DataGridViewCellBorderStyle.None;
    g1.DefaultCellStyle.SelectionBackColor = Color.DarkOrange;
    g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;
    g1.ColumnHeadersDefaultCellStyle.Alignment=DataGridViewContentAlignment.MiddleCenter;
    g1.ColumnHeadersHeight = 30;
    g1.DefaultCellStyle.WrapMode=DataGridViewTriState.False;
    g1.Columns[2].DefaultCellStyle.Alignment=DataGridViewContentAlignment.MiddleRight;
    g1.Columns[3].DefaultCellStyle.Alignment=DataGridViewContentAlignment.MiddleRight;
    g1.Columns[4].DefaultCellStyle.Alignment=DataGridViewContentAlignment.MiddleRight;
    g1.Columns[5].DefaultCellStyle.Alignment=DataGridViewContentAlignment.MiddleRight;
    g1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
    g1.ColumnHeadersHeight = 30;

    try
    {
        // Picks one of two background images from the Images folder under the start-up path, by
        // DbModule.rensalin; a missing file is ignored.
        this.BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\" + ((DbModule.rensalin) ? "frntlogo3.jpg" : "veltenex2.jpg"));
    }
    catch (System.Exception) { }
    lblHelp.Text="Note: [1] If Trial Balances does not Tally,  Check Opening Financial Position->All Accounts TAB [and Ensure Debit && Credit Sides Equal there." +
    "\n[2] This Transfering Closing Balance may not make a Balanced Op Balance for the Next Fin Year,  to do so, Run Balance Sheet, Click Similar Button given there";

    formLoaded=true;
    mainPgbar.Visible=false;
 }
 /// <summary>
 /// Recomputes the trial balance into the grid, stores each account's closing balance, and enables
 /// year-end only for a full, clean financial year.
 /// </summary>
 private void btnGenrateBill_Click(object sender,EventArgs e)
 {
   mainPgbar.Maximum=200;
   mainPgbar.Visible=true;
   mainPgbar.Value=25;
   int i=0;
   string debTotal="0";
   string credTotal="0";
   decimal dd=0;
   decimal t=0;
   bool minusFound=false;
   string s1="";
   SqlDataReader dr=null;
   decimal debT=0;
   decimal credT=0;
   string prevHead="NA";
   string head="";
   string accId="0";
   decimal pdeb=0;
   decimal pcred=0;
   decimal pdebSum=0;
   decimal pcredSum=0;
   string startDateStr;
   string endDateStr;
   // Dates go to SQL as year-month-day strings without zero padding.
   startDateStr=dtpFrom.Value.Year+"-"+dtpFrom.Value.Month+"-"+dtpFrom.Value.Day;
   endDateStr=dtpTo.Value.Year+"-"+dtpTo.Value.Month+"-"+dtpTo.Value.Day;
   txtHeading.Text="TRIAL BALANCES as at "+dtpTo.Text;
   int rowIndex=-1;
   // Rows are written by index into a fixed pool of 1000 rows, so accounts, sub-totals and the
   // grand total must fit in it; the count is trimmed after the grand total.
   g1.Rows.Clear();
   g1.RowCount=1000;
   DataGridViewRow dgr;
   try
   {
  // One batch first removes journal and sources rows that have a zero account id, except 'Op.
  // Balance' and 'CL. Balance' entries, staging their srcIds in tempSrcIds and emptying it
  // afterwards. It then saves the picker texts to registryTable for the next load, and finally
  // sums each account's debits and credits in the range. Any entry that debits or credits the P&L
  // account (g1.Tag) is left out, accounts with no movement are dropped, and rows come ordered by
  // head slno, then account name.
  s1="declare @pPandLId smallint;set @pPandLId=@pPandLAccId;"+
     "declare @pAdjustId smallint;set @pAdjustId=@pAdjustAccId;"+
     "insert into tempSrcIds select s.srcId from journal j join sources s on j.srcId=s.srcId where (j.debitAccId=0 or j.creditAccId=0) and " +
     "s.entryNo not in('Op. Balance','CL. Balance');delete from sources where srcId in(select srcId from tempSrcIds);delete from journal where srcId in" +
     "(select srcId from tempSrcIds);delete from tempSrcIds;" +
     "update registrytable set entryvalue=@pFromText where fentry='trialBalanceFrom';" +
     "update registrytable set entryvalue=@pToText where fentry='trialBalanceTo';" +
     "select h.head,a.accId,account,a.balanceType,mainHeadId,CASE WHEN j1.debitTotal is NULL THEN 0 ELSE j1.debitTotal END 'debitTotal', " +
     "CASE WHEN j2.creditTotal is NULL THEN 0 ELSE j2.creditTotal END 'creditTotal' from Accounts "+
     "a join heads h on a.mainHeadId=h.headId and h.headType='M' left join (select debitAccId,sum(amount) as "+
     "debitTotal from journal j join sources s on j.srcid = s.srcId where s.fdate between @pStartDate and @pEndDate"+
     " and debitaccId not in(@pPandLId) and creditaccId not in(@pPandLId) group by debitAccId) j1 on j1.debitAccId=a.accId left join (select " +
     "creditAccId,sum(amount) as creditTotal from journal j join sources s on j.srcid = s.srcId where "+
     "s.fdate between @pStartDate and @pEndDate and debitaccId not in(@pPandLId) and creditaccId " +
     "not in(@pPandLId) group by creditAccId) j2 on j2.creditAccId=a.accId where j1.debitTotal>0 or j2.creditTotal>0 order by h.slno,a.account";
    cmdT.CommandText=s1;
    cmdT.Parameters.Clear();
    cmdT.Parameters.AddWithValue("@pPandLAccId",g1.Tag.ToString());
    cmdT.Parameters.AddWithValue("@pAdjustAccId",dtpFrom.Tag.ToString());
    cmdT.Parameters.AddWithValue("@pFromText",dtpFrom.Text);
    cmdT.Parameters.AddWithValue("@pToText",dtpTo.Text);
    cmdT.Parameters.AddWithValue("@pStartDate",startDateStr);
    cmdT.Parameters.AddWithValue("@pEndDate",endDateStr);

    dr=cmdT.ExecuteReader();
    mainPgbar.Value=125;
    while(dr.Read())
    {
      // Runs before the head reset below, so pdeb and pcred still hold the previous head's sums
      // when its sub-total is written.
      if(i>1)
      {
        if(chkShowSubTotal.Checked)
        {
            // A sub-total row is only written when the head changes and the previous head had two
            // or more accounts (i>1). Example: accounts of 100 Dr/30 Cr and 0 Dr/50 Cr give pdeb
            // 100 and pcred 80, and the difference of 20 shows as a debit balance.
            if(!prevHead.Equals("NA") && !prevHead.Equals(dr["head"].ToString())){
                rowIndex++;
                dgr=g1.Rows[rowIndex];
                dgr.Cells[0].Value="[Sub Total]";
                dgr.Cells[4].Value=string.Format(fmtStr,0);
                dgr.Cells[1].Value="";
                dgr.Cells[5].Value=string.Format(fmtStr,0);
                // Sub-total rows leave column 7 empty, which the closing-balance loop uses to skip
                // them.
                dgr.DefaultCellStyle.ForeColor=Color.Blue;
                dgr.Cells[2].Value=pdeb.ToString("#,##0.00");t=pdeb-pcred;
                dgr.Cells[3].Value=pcred.ToString("#,##0.00");
                if(t>=0){
                  dgr.Cells[4].Value=t.ToString("#,##0.00");
                }else{dgr.Cells[5].Value=Math.Abs(t).ToString("#,##0.00");}
            }
        }
      }
      // Starts fresh per-head sums and account count at each new head.
      if(!prevHead.Equals(dr["head"].ToString()))
      {
        pdeb=0;pcred=0;i=0;
      }

      // Formatting through fmtStr and parsing back rounds each total before it is summed, e.g.
      // 10.456 becomes 10.46 when two decimals are set.
      debTotal=string.Format(fmtStr,decimal.Parse(dr["debitTotal"].ToString()));
      credTotal=string.Format(fmtStr,decimal.Parse(dr["creditTotal"].ToString()));
      debT+=decimal.Parse(debTotal);pdeb+=decimal.Parse(debTotal);
      credT+=decimal.Parse(credTotal);pcred+=decimal.Parse(credTotal);
      // The net of debit minus credit decides the side: 500 Dr and 700 Cr give -200, shown as
      // 200.00 in Credit Balance; zero falls on the debit side.
      dd=decimal.Parse(debTotal);
      dd-=decimal.Parse(credTotal);
      i++;
      // The head name is printed only on the first account of each head.
      head=prevHead.Equals(dr["head"].ToString())?"":dr["head"].ToString();
      rowIndex++;
      dgr=g1.Rows[rowIndex];
      dgr.Cells[0].Value=head;
      dgr.Cells[4].Value=string.Format(fmtStr,0);
      dgr.Cells[1].Value=dr["account"].ToString();
      dgr.Cells[5].Value=string.Format(fmtStr,0);
      // Display always uses two decimals and group separators, even when fmtStr keeps three.
      dgr.Cells[2].Value=decimal.Parse(debTotal).ToString("#,##0.00");
      dgr.Cells[3].Value=decimal.Parse(credTotal).ToString("#,##0.00");
      if(dd>=0)
      {
        dgr.Cells[4].Value=dd.ToString("#,##0.00");
        pdebSum+=dd;
      }else
      {
        dgr.Cells[5].Value=Math.Abs(dd).ToString("#,##0.00");
        pcredSum+=Math.Abs(dd);
      }
      dgr.Cells[6].Value=dr["balanceType"].ToString();
      dgr.Cells[7].Value=dr["accId"].ToString();
      dgr.Cells[8].Value=dr["mainHeadId"].ToString();
      prevHead=dr["head"].ToString();
      // Account id 1 with a credit balance is shown in red, and minusFound keeps the year-end
      // button disabled.
      if(dgr.Cells[7].Value.ToString().Equals("1") && dd<0)
      {
        dgr.DefaultCellStyle.ForeColor=Color.Red;
        minusFound=true;
      }
    }
    dr.Close();
    // Writes the sub-total for the last head, which no following row triggers.
    if(i>1)
    {
     if(chkShowSubTotal.Checked)
     {
        if(!prevHead.Equals("NA")){
                rowIndex++;
                dgr=g1.Rows[rowIndex];
                dgr.Cells[0].Value="[Sub Total]";
                dgr.Cells[4].Value=string.Format(fmtStr,0);
                dgr.Cells[1].Value="";
                dgr.Cells[5].Value=string.Format(fmtStr,0);
                dgr.Cells[2].Value=pdeb.ToString("#,##0.00");t=pdeb-pcred;
                dgr.Cells[3].Value=pcred.ToString("#,##0.00");
                dgr.DefaultCellStyle.ForeColor=Color.Blue;
                if(t>=0){
                  dgr.Cells[4].Value=t.ToString("#,##0.00");
                }else{dgr.Cells[5].Value=Math.Abs(t).ToString("#,##0.00");}
        }
     }
    }
    rowIndex++;
    dgr=g1.Rows[rowIndex];//new row for grand total
    // Leaves one row after the grand total, so loops bounded by RowCount-1 end at the grand total
    // and those bounded by RowCount-2 stop before it.
    g1.RowCount=rowIndex+2;
    dgr.Cells[0].Value="";
    dgr.Cells[1].Value="GRAND TOTAL";
    dgr.Cells[2].Value=debT.ToString("#,##0.00");
    dgr.Cells[3].Value=credT.ToString("#,##0.00");
    dgr.Cells[4].Value=pdebSum.ToString("#,##0.00");
    dgr.Cells[5].Value=pcredSum.ToString("#,##0.00");
    dgr.MinimumHeight=30;
    dgr.DefaultCellStyle.Font=new Font("Arial",11f,FontStyle.Bold);
    s1="";
    rowIndex=0;
    for(;rowIndex<g1.RowCount-2;rowIndex++)
    {
      dgr=g1.Rows[rowIndex];
      // Only account rows carry an id in column 7; sub-total rows are passed over.
      if (dgr.Cells[7].Value != null)
      {
          {          
              accId=dgr.Cells[7].Value.ToString();
              // balanceType "1" goes with a debit balance and "2" with a credit balance; when the
              // computed side disagrees, the stored procedure flips the type for the account named
              // in column 1.
              if((float.Parse(dgr.Cells[5].Value.ToString())!=0 && dgr.Cells[6].Value.ToString().Equals("1")) || 
                   float.Parse(dgr.Cells[4].Value.ToString())!=0 && dgr.Cells[6].Value.ToString().Equals("2"))
              {
                  cmdW.CommandText="update_balanceType_mainHead_from_trialBalances";
                  cmdW.Parameters.Clear();
                  cmdW.Parameters.Add("@pAccount",SqlDbType.VarChar).Value=dgr.Cells[1].Value.ToString();
                  cmdW.Parameters.Add("@pBalanceType",SqlDbType.SmallInt).Value=dgr.Cells[6].Value.ToString().Equals("1")?"2":"1";
                  cmdW.ExecuteNonQuery();mainPgbar.Value=195;
              }
              // Only the non-zero side becomes the closing balance, stored as a positive figure.
              if(float.Parse(dgr.Cells[4].Value.ToString())!=0)
              {
                s1+="update accounts set closingBalance="+decimal.Parse(dgr.Cells[4].Value.ToString())+" where accId="+accId+";";
              }
              else if(float.Parse(dgr.Cells[5].Value.ToString())!=0)
              {
                  s1+="update accounts set closingBalance="+decimal.Parse(dgr.Cells[5].Value.ToString())+" where accId="+accId+";";
             }
         }
     }
    }
    // Zeroes every account first, so accounts missing from this report end with a closing balance
    // of 0, then applies the collected updates in one batch.
    cmdT.CommandText="update accounts set closingBalance=0;"+s1;cmdT.ExecuteNonQuery();
    btnUpdateOpBalance.Enabled = false;
    // Enabled only when From is exactly the start of the financial year and To is the day before
    // the next one, with no negative flag and no sub-total rows, since the year-end loop reads an
    // account id from every row.
    if (CModule.beginFinYear.CompareTo(dtpFrom.Value) == 0)
    {
        if (CModule.beginFinYear.AddYears(1).AddDays(-1).CompareTo(dtpTo.Value) == 0)
        {
            btnUpdateOpBalance.Enabled = (minusFound || chkShowSubTotal.Checked)?false:true;
        }
    }
   }catch(Exception er){if(dr!=null)dr.Close();g1.Rows.Clear();btnUpdateOpBalance.Enabled=false;MessageBox.Show(er.Message);}
   mainPgbar.Visible=false;
 }
 /// <summary>
 /// Tests membership in a fixed list of main head ids by wrapping both in commas, so "12" finds
 /// ",12," while "2" does not match inside it.
 /// </summary>
 private bool isRealAc(string mainHeadId)
 {
     bool retv=false;
     try
     {
         string s1="27,26,11,12,50,17,13,18,15,16";
         retv=(","+s1+",").Contains(","+mainHeadId+",");
     }catch (Exception err) { }
     return retv;
 }
 /// <summary>
 /// Writes the grid to an A4 PDF under the registry printingMedia folder and opens it with the
 /// system's default handler.
 /// </summary>
 private void btnPdfMain_Click(object sender,EventArgs e)
 {
  int c=0,k=0;
  DataGridViewRow dgr;
  string printMedia = "";
  string compName = "";
  string secondLine = "";
  string querystr = "GENERAL LEDGER";
  string reportContentBold = "0";
  int reportContentSize = 0;
  string str_hdr = txtHeading.Text;
  Document doc = new Document(PageSize.A4, 50, 50, 50, 35);
  try
  {
      // All text shares the colour chosen by the pdfReportContentColor app setting; body size and
      // weight come from reportContentSize and reportContentBold.
      BaseColor bColor = CModule.getForeColor(int.Parse(ConfigurationManager.AppSettings["pdfReportContentColor"]));
      iTextSharp.text.Font font1 = iTextSharp.text.FontFactory.GetFont("Courier-Bold", 20, iTextSharp.text.Font.BOLD,
          bColor);
      iTextSharp.text.Font font2 = iTextSharp.text.FontFactory.GetFont("Courier-Bold", 15, iTextSharp.text.Font.NORMAL,
          bColor);
      iTextSharp.text.Font font22 = iTextSharp.text.FontFactory.GetFont("Courier-Bold", 15, iTextSharp.text.Font.BOLD,
          bColor);
      iTextSharp.text.Font font11 = iTextSharp.text.FontFactory.GetFont("Courier-Bold", 10, iTextSharp.text.Font.NORMAL,
          bColor);
      iTextSharp.text.Font font33 = iTextSharp.text.FontFactory.GetFont("Courier-Bold", 10, iTextSharp.text.Font.BOLD,
          bColor);
      iTextSharp.text.Font font3 = iTextSharp.text.FontFactory.GetFont("Courier-Bold", 12, iTextSharp.text.Font.BOLD,
          bColor);
      compName = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='companyName'");
      secondLine = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='secondLine'");
      printMedia = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='printingMedia'");
      reportContentBold = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentBold'");
      reportContentSize = int.Parse(DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentSize'"));
      iTextSharp.text.Font fontContent = iTextSharp.text.FontFactory.GetFont("Courier-Bold", reportContentSize,
          reportContentBold.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL, bColor);
            try
            {
                // Opening the file is tried separately so drive-permission failures get their own
                // message and stop the export before any table is built.
                PdfWriter writer = PdfWriter.GetInstance(doc, new System.IO.FileStream(printMedia + "TrialBalance.pdf",
                    System.IO.FileMode.Create));
                TwoColumnHeaderFooter PageEventHandler = new TwoColumnHeaderFooter();
                writer.PageEvent = PageEventHandler;

                doc.Open();
            }
            catch (Exception error101)
            {
                string s101 = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
string s2=(error101.ToString().Contains("privilege"))?s101:error101.Message.ToString()+" "+printMedia+
          " [To Change this, See Printer Settings->Printing Media]";
                MessageBox.Show(s2, "Drive Error!",
              MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
      // Title block: company name, second line, blank spacer cells, a fixed title and then the
      // on-screen heading, each spanning all five columns.
      PdfPTable table0 = new PdfPTable(5);
      table0.WidthPercentage=100;
      PdfPCell cell0 = new PdfPCell();
      cell0 = new PdfPCell(new Phrase(compName, font1));
      cell0.BorderWidth = 0;
      cell0.Colspan = 5;
      cell0.HorizontalAlignment = 1;
      table0.AddCell(cell0);
      cell0 = new PdfPCell(new Phrase(secondLine, font33));
      cell0.BorderWidth = 0;
      cell0.Colspan = 5;
      cell0.HorizontalAlignment = 1;
      table0.AddCell(cell0);
      for (k = 0; k < 2; k++)
      {
          cell0 = new PdfPCell(new Phrase("", font33));
          cell0.BorderWidth = 0;
          cell0.Colspan = 5;
          cell0.Rowspan = 2;
          cell0.HorizontalAlignment = 1;
          table0.AddCell(cell0);
      }
      cell0 = new PdfPCell(new Phrase(querystr, font22));
      cell0.BorderWidth = 0;
      cell0.Colspan = 5;
      cell0.HorizontalAlignment = 1;
      table0.AddCell(cell0);
      cell0 = new PdfPCell(new Phrase("", font33));
      cell0.BorderWidth = 0;
      cell0.Colspan = 5;
      cell0.Rowspan = 2;
      cell0.HorizontalAlignment = 1;
      table0.AddCell(cell0);
      cell0 = new PdfPCell(new Phrase(str_hdr, font3));
      cell0.BorderWidth = 0;
      cell0.Colspan = 5;
      cell0.HorizontalAlignment = 1;
      table0.AddCell(cell0);
      for (k = 0; k < 1; k++)
      {
          cell0 = new PdfPCell(new Phrase("", font33));
          cell0.BorderWidth = 0;
          cell0.Colspan = 5;
          cell0.Rowspan = 2;
          cell0.HorizontalAlignment = 1;
          table0.AddCell(cell0);
      }
      // Six columns match the visible grid columns; relative widths give the account name the
      // widest share.
      PdfPTable table = new PdfPTable(6);
      table.WidthPercentage = 100;
      table.SetWidths(new float[] { 2f, 4f, 2.5f, 2.5f, 2.5f, 2.5f });
      table.SpacingBefore = 4f;
      string[] headers1 ={g1.Columns[0].HeaderText, g1.Columns[1].HeaderText,g1.Columns[2].HeaderText,
                              g1.Columns[3].HeaderText,g1.Columns[4].HeaderText,g1.Columns[5].HeaderText};
      for (k = 0; k < 6; k++)
      {
          cell0 = new PdfPCell(new Phrase(headers1[k], font3));
          cell0.BackgroundColor = new BaseColor(204,204,204);
          cell0.HorizontalAlignment = 1;
          table.AddCell(cell0);
      }
      // The first row is a header repeated on every page.
      table.HeaderRows = 1;
      // Stops before the row after the grand total; GRAND TOTAL and C/L Balance rows are shaded,
      // and amount cells are right-aligned.
      for (c=0; c < g1.RowCount-1; c++)
      {
          dgr = g1.Rows[c];
          cell0 = new PdfPCell(new Phrase(dgr.Cells[0].Value.ToString(), fontContent));
          if(dgr.Cells[1].Value.ToString().Equals("GRAND TOTAL")
              ||dgr.Cells[1].Value.ToString().Equals("C/L Balance"))
              cell0.BackgroundColor =new BaseColor(219, 219, 255);
          table.AddCell(cell0);
          cell0 = new PdfPCell(new Phrase(dgr.Cells[1].Value.ToString(),  fontContent));
          if(dgr.Cells[1].Value.ToString().Equals("GRAND TOTAL")
              ||dgr.Cells[1].Value.ToString().Equals("C/L Balance"))
              cell0.BackgroundColor =new BaseColor(219, 219, 255);
          table.AddCell(cell0);
          cell0 = new PdfPCell(new Phrase(dgr.Cells[2].Value.ToString(),  fontContent));
          cell0.HorizontalAlignment=2;
          if(dgr.Cells[1].Value.ToString().Equals("GRAND TOTAL")
              ||dgr.Cells[1].Value.ToString().Equals("C/L Balance"))
              cell0.BackgroundColor =new BaseColor(219, 219, 255);
          table.AddCell(cell0);
          cell0 = new PdfPCell(new Phrase(dgr.Cells[3].Value.ToString(),  fontContent));
          cell0.HorizontalAlignment=2;
          if(dgr.Cells[1].Value.ToString().Equals("GRAND TOTAL")
              ||dgr.Cells[1].Value.ToString().Equals("C/L Balance"))
              cell0.BackgroundColor =new BaseColor(219, 219, 255);
          table.AddCell(cell0);
          cell0 = new PdfPCell(new Phrase(dgr.Cells[4].Value.ToString(),  fontContent));
          cell0.HorizontalAlignment=2;
          if(dgr.Cells[1].Value.ToString().Equals("GRAND TOTAL")
              ||dgr.Cells[1].Value.ToString().Equals("C/L Balance"))
              cell0.BackgroundColor =new BaseColor(219, 219, 255);
          table.AddCell(cell0);
          cell0 = new PdfPCell(new Phrase(dgr.Cells[5].Value.ToString(),  fontContent));
          cell0.HorizontalAlignment=2;
          if(dgr.Cells[1].Value.ToString().Equals("GRAND TOTAL")
              ||dgr.Cells[1].Value.ToString().Equals("C/L Balance"))
              cell0.BackgroundColor =new BaseColor(219, 219, 255);
          table.AddCell(cell0);
      }
      doc.Add(table0);
      doc.Add(table);
      doc.Close();
      System.Diagnostics.Process process2 = new System.Diagnostics.Process();
      System.Diagnostics.ProcessStartInfo startInfo2 =
          new System.Diagnostics.ProcessStartInfo(printMedia +
              "TrialBalance.pdf");
      process2.StartInfo = startInfo2;
      process2.Start();
  }
  catch (Exception err)
  {
      // Error text is matched to tell a PDF still open elsewhere from a drive that cannot be
      // written.
      if (err.ToString().Contains("used by another process"))
      {
          MessageBox.Show("Close Open Document..", "Print Screen Error!",
              MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      else if (err.ToString().Contains("required privilege") || err.ToString().Contains("UnauthorizedAccess"))
      {
          MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!",
              MessageBoxButtons.OK, MessageBoxIcon.Error);
      }else{
          MessageBox.Show(err.Message.ToString());
      }
  }

 }
 /// <summary>
 /// If Tag holds "x;n", clears the first CModule.displayorder slot equal to n to 0 before closing;
 /// an unexpected Tag is ignored.
 /// </summary>
 private void btnClose_Click(object sender,EventArgs e)
 {
  try
  {
   string[] ss=Tag.ToString().Split(';');
   for(int i=0;i<CModule.displayorder.Length && ss.Length>1;i++)
   {
    if(CModule.displayorder[i]==int.Parse(ss[1]))
    {
     CModule.displayorder[i]=0;
     break;
    }
   }
  }catch(Exception er){}
  Close();
 }
 private void txtCount_KeyPress(object sender,KeyPressEventArgs e)
 {
  try
  {
   // Lets through only digits and Backspace.
   if(!(Char.IsDigit(e.KeyChar))&&(e.KeyChar!=(Char)Keys.Back)) e.Handled=true;
  }catch(Exception er){}
 }
 /// <summary>
 /// Year-end: in one transaction, replaces opening entries dated on the first day of the next
 /// financial year with the balances now in the grid, moves some accounts to their dual heads, and
 /// resets closing balances.
 /// </summary>
 private void btnUpdateOpBalance_Click(object sender,EventArgs e)
 {
   mainPgbar.Maximum=200;
   mainPgbar.Visible=true;
   mainPgbar.Value=25;
   string dtStr="";
   string s1="";
   string accountType=cmbCategory.Tag.ToString();
   DataGridViewRow gridrow=null;
   string refId=CModule.dateTimeId();
   int i=0;
   string accId="";
   SqlTransaction tr=null;
 try
     {
    // The opening date is one year after the financial-year start, i.e. the day after the To date
    // Search required.
    DateTime t2=DateTime.Parse(CModule.beginFinYear.ToShortDateString());
    DateTime t1=t2.AddYears(1);
    dtStr=t1.Year+"-"+t1.Month+"-"+t1.Day;
    // Stages opening entries on that date that have a zero account id, except those debiting the
    // stock account or crediting the capital account; those stay in place.
    s1="delete from tempSrcIds;INSERT INTO tempSrcIds select srcId from journal where (debitAccId=0 OR creditAccId=0) and debitAccId<>"+
        "@pStockAccId and  creditAccId<>@pCapitalAccId and srcId in(select srcId from sources where " +
        "fdate=@pOpDate)";
    // cmdT carries the transaction until commit or rollback and is then detached, so later uses of
    // it are not tied to a finished transaction.
    tr=DbModule.con.BeginTransaction();cmdT.Transaction=tr;
    cmdT.CommandText=s1;
    cmdT.Parameters.Clear();
    cmdT.Parameters.AddWithValue("@pStockAccId",btnUpdateOpBalance.Tag.ToString());
    cmdT.Parameters.AddWithValue("@pCapitalAccId",btnSearch.Tag.ToString());
    cmdT.Parameters.AddWithValue("@pOpDate",dtStr);
    cmdT.ExecuteNonQuery();mainPgbar.Value=100;
    // Each new sources row is paired with its journal row by adding one to the identity value read
    // before the inserts.
    s1="declare @pSrcId int;set @pSrcId=(SELECT IDENT_CURRENT('sources'));delete from sources where srcId in(select srcId from tempSrcIds);" +
        "delete from journal where srcId in(select srcId from tempSrcIds);update accounts set closingBalance=0;";
    // Stops before the grand total; every row read here must be an account row, which Search
    // guarantees by enabling this button only without sub-totals.
    for(;i<g1.RowCount-2;i++)
    {
        gridrow=g1.Rows[i];
        accId=gridrow.Cells[7].Value.ToString();
        if(decimal.Parse(gridrow.Cells[4].Value.ToString())!=0)
        {
            // A debit balance posts an opening entry debiting the account against 0, except for
            // the stock account and for heads outside isRealAc.
            if(!accId.Equals(btnUpdateOpBalance.Tag.ToString()) && isRealAc(gridrow.Cells[8].Value.ToString())){
               s1+="INSERT INTO sources(entryNo,fdate,locationId,entryNo2,tt) values('Op. Balance','"+dtStr+"',"+DbModule.loginLocationId+",'NA','A');"+
               "set @pSrcId=@pSrcId+1;INSERT INTO journal(debitAccId,creditAccId,srcId,amount,slNo,usarId,locationId,otherAccId,lmyDateId,firmId" +
                   ",subFirmId) values("+accId+",0,@pSrcId,"+decimal.Parse(gridrow.Cells[4].Value.ToString())+",-1,"+
                DbModule.loginUserId+","+DbModule.loginLocationId+",1,"+refId+","+accountType+",0);";
          }
            // Every debit-balance account gets balancetype 1 and its closing balance; those under
            // main heads 12, 16 or 18 are also moved to the dual main and sub heads.
            s1+="update a set a.mainHeadId=m.dualHeadId,a.subHeadId=case when s.dualHeadId is null then 0 else s.dualHeadId end,a.balancetype=1 from accounts a join heads m on a.mainHeadId=m.headId and m.headtype='M' left join " +
                "heads s on a.subHeadId=s.headId and s.headtype='U' where a.mainHeadId in(12,16,18) and accId="+accId+";update accounts set closingBalance="
                +decimal.Parse(gridrow.Cells[4].Value.ToString())+" where accId="+accId+";";
        }
        else if(decimal.Parse(gridrow.Cells[5].Value.ToString())!=0)
        {
            // The credit side mirrors the debit side: the capital account gets no entry, the
            // journal credits the account against 0, and heads 11, 13, 15 or 17 move to their dual
            // heads with balancetype 2.
            if(!accId.Equals(btnSearch.Tag.ToString()) && isRealAc(gridrow.Cells[8].Value.ToString())){
                s1+="INSERT INTO sources(entryNo,fdate,locationId,entryNo2,tt) values('Op. Balance','"+dtStr+"',"+
                DbModule.loginLocationId+",'NA','A');"+"set @pSrcId=@pSrcId+1;INSERT INTO journal(debitAccId,creditAccId,srcId,amount,slNo" +
                ",usarId,locationId,otherAccId,lmyDateId,firmId,subFirmId) values(0,"+accId+",@pSrcId,"+decimal.Parse(gridrow.Cells[5].Value.ToString())+","+
                "0,"+DbModule.loginUserId+","+DbModule.loginLocationId+",1,"+refId+","+accountType+",0);";
            }  
            s1+="update a set a.mainHeadId=m.dualHeadId,a.subHeadId=case when s.dualHeadId is null then 0 else s.dualHeadId end,a.balancetype=2 from " +
                    "accounts a join heads m on a.mainHeadId=m.headId and m.headtype='M' left join " +
                    "heads s on a.subHeadId=s.headId and s.headtype='U' where a.mainHeadId in(11,13,15,17) and accId="+accId+";update accounts set closingBalance="
                    +decimal.Parse(gridrow.Cells[5].Value.ToString())+" where accId="+accId+";";
        }
    }    
   // Zeroing runs both before the batch and inside it, after the deletes, and then the whole batch
   // commits at once.
   cmdT.CommandText= "update accounts set closingBalance=0;"+s1;cmdT.ExecuteNonQuery();tr.Commit();cmdT.Transaction=null;mainPgbar.Value=195;
       s1="[Now Change Financial Year for the Next Year.  See Voucher Entries->A/c Settings Page]";
 MessageBox.Show("OK, Finished.."+"\n"+s1,"[Year End Processing!]",MessageBoxButtons.OK,MessageBoxIcon.Information);
      }catch(Exception err){if(tr!=null&&tr.Connection!=null)tr.Rollback();cmdT.Transaction=null;MessageBox.Show(err.Message);}
      mainPgbar.Visible=false;
      // Disabled after each run, successful or not, until Search enables it again.
      btnUpdateOpBalance.Enabled=false;
 }
 private void button1_Click(object sender, EventArgs e)
 {
     string s1 = "Note: If Debit Balance and Credit Balance does not Tally, Check Opening Balance Position";
     // Shows the shared accounting help text with a note on balancing.
     MessageBox.Show(CModule.finAccountsHelp() + "\n\n" + s1, "[HELP:FINANCIAL ACCOUNTING]");
 }

 private void dtpFrom_ValueChanged(object sender, EventArgs e)
 {
     // One handler serves both pickers. formLoaded is cleared while the handler sets them itself,
     // so those changes do not re-enter it.
     if (formLoaded)
     {
         try
         {
             if (sender == dtpFrom)
             {
                 formLoaded = false;
                 // From is clamped into the financial year, then moved to the first of its month;
                 // To is always reset to the last day of that year.
                 if (CModule.beginFinYear.CompareTo(dtpFrom.Value) > 0)
                 {
                     dtpFrom.Text = CModule.beginFinYear.ToShortDateString();
                 }
                 else
                 {
                     if (CModule.beginFinYear.AddYears(1).AddDays(-1).CompareTo(dtpFrom.Value) < 0)
                     {
                         dtpFrom.Text = CModule.beginFinYear.AddYears(1).AddDays(-1).ToShortDateString();
                     }
                     else if (dtpFrom.Value.Day > 1)
                     {
                         dtpFrom.Value = new DateTime(dtpFrom.Value.Year, dtpFrom.Value.Month, 1);
                     }
                 }
                 dtpTo.Text = CModule.beginFinYear.AddYears(1).AddDays(-1).ToShortDateString();
                 formLoaded = true;
             }
             else if (sender == dtpTo)
             {
                 formLoaded = false;
                 // To is reset to the year's last day when it falls before From or after the
                 // year's end.
                 if (dtpFrom.Value.CompareTo(dtpTo.Value) > 0)
                 {
                     dtpTo.Text = CModule.beginFinYear.AddYears(1).AddDays(-1).ToShortDateString();
                 }
                 else if (CModule.beginFinYear.AddYears(1).AddDays(-1).CompareTo(dtpTo.Value) < 0)
                 {
                     dtpTo.Text = CModule.beginFinYear.AddYears(1).AddDays(-1).ToShortDateString();
                 }
                 formLoaded = true;
             }

         }
         catch (Exception err) { }
     }
 }

 /// <summary>
 /// Guards both change handlers while the code itself sets the controls; starts true, so handlers
 /// run during load unless it is cleared.
 /// </summary>
 bool formLoaded=true;private void cmbCategory_SelectedIndexChanged(object sender, EventArgs e)
 {
     if (formLoaded)
     {
         try
         {
             // Looks up the selected category's id by its name, doubling quotes to keep the
             // literal intact.
             cmbCategory.Tag = DbModule.getSingleFieldT("accountCategories", "catId", "fcategory='" + ((string)cmbCategory.Text).Replace("'", "''") + "'");
         }
         catch (Exception err) { }
     }
 }
 /// <summary>
 /// Writes the grid to an .xls under the printingMedia app setting and opens it.
 /// </summary>
 private void btnExcel_Click(object sender, EventArgs e)
 {
     int j = 0, r = 0, k = 0, n = 0, c = 0;
     string printMedia = "";
     string s1 = "";
     string compName = "";
     string secondLine = "";
     string thirdLine = "";
     string str_hdr = txtHeading.Text;
     ExcelLibrary.ExcelDocument workbook = new ExcelLibrary.ExcelDocument();
     DataGridViewRow dgr;
     Font font1 = new Font("Verdana", 14, FontStyle.Bold);
     Font font2 = new Font("Arial", 12, FontStyle.Bold);
     Font font3 = new Font("Arial", 10, FontStyle.Bold);
     try
     {
         // Only the company lines are taken from this result; the registry keys it also returns
         // are not read.
         s1 = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') UNION select fentry,entryvalue from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize')";
         cmdT.CommandText = s1;
         SqlDataReader dr = cmdT.ExecuteReader();
         while (dr.Read())
         {
             if (dr[0].ToString().Equals("companyName")) compName = dr[1].ToString();
             else if (dr[0].ToString().Equals("secondLine")) secondLine = dr[1].ToString();
             else if (dr[0].ToString().Equals("thirdLine")) thirdLine = dr[1].ToString();
         }
         dr.Close();
         printMedia = ConfigurationManager.AppSettings["printingMedia"];
         r = g1.RowCount - 1;
         // Excludes the three hidden data columns, giving the six shown columns.
         c = g1.ColumnCount - 3;
         workbook.UserName = ((MainForm)(this.ParentForm)).statusStrip.Items[0].Text;
         workbook.CodePage = CultureInfo.CurrentCulture.TextInfo.ANSICodePage;
         workbook.ColumnWidth(0, 140);
         workbook.ColumnWidth(1, 200);

         workbook.ColumnWidth(2, 120);
         workbook.ColumnWidth(3, 120);
         workbook.ColumnWidth(4, 120);
         workbook.ColumnWidth(5, 120);
         // Title rows 1–5 use DarkRed, centred text; rows 1 and 5 use the larger font.
         for (j = 1; j <= 5; j++)
         {
             for (k = 0; k < c; k++)
             {
                 workbook[j, k].Font = (j == 1 || j == 5) ? font1 : font2;
                 workbook[j, k].ForeColor = ExcelLibrary.ExcelColor.DarkRed;
                 workbook[j, k].Alignment = ExcelLibrary.Alignment.MiddleCenter;
             }
         }
         workbook[1, 2].Value = compName;
         workbook[2, 2].Value = secondLine;
         workbook[3, 2].Value = thirdLine;
         workbook.WriteCell(4, 2, "");
         workbook[5, 2].Font = font2;
         workbook.WriteCell(5, 2, str_hdr);
         k = 0;
         for (k = 0; k < c; k++)
         {
             workbook[7, k].Font = font3;
             workbook[7, k].Value = g1.Columns[k].HeaderText;
         }
         j = 0;
         
         // The header goes on row 7 and data starts on row 8, one sheet row per grid row up to the
         // grand total.
         n = 8;
         while(j < r)
         {
             dgr = g1.Rows[j];
             for (k = 0; k < c; k++)
             {
                 workbook[n, k].Value = dgr.Cells[k].Value == null?"":dgr.Cells[k].Value.ToString();
             }
             j++; n++; 
         }
         for (j = 0; j < n;j++)
         {
             if (j >= 8 && j < n)
             {
                 for (k = 2; k <= 5; k++)
                 {
                     workbook[j, k].Alignment = ExcelLibrary.Alignment.MiddleRight;
                     // Amount cells are turned back into numbers; double.Parse's default style
                     // accepts the group separators that the grid's "#,##0.00" format adds.
                     workbook[j, k].Value = double.Parse(workbook[j, k].Value.ToString());
                     workbook[j, k].Format = "0.00";
                 }
             }
         }
         // j ended at n, so row j-1 is the last row written, the grand total, which gets the bold
         // DarkRed style.
         for (k = 0;k <= c; k++)
         {
             workbook[j - 1, k].Font = font2;
             workbook[j - 1, k].ForeColor = ExcelLibrary.ExcelColor.DarkRed;
         }        
         try
         {
             System.IO.FileStream stream = new System.IO.FileStream(printMedia + "Trial_Balances.xls",
                 System.IO.FileMode.Create);
             workbook.Save(stream);
             stream.Close();
             System.Diagnostics.Process process2 = new System.Diagnostics.Process();
             System.Diagnostics.ProcessStartInfo startInfo2 =
                 new System.Diagnostics.ProcessStartInfo(printMedia +
                     "Trial_Balances.xls");
             process2.StartInfo = startInfo2;
             process2.Start();
         }
         catch (Exception error101)
         {
             // Shows the drive hint when the error mentions privilege, otherwise the error message
             // with the folder, then ends the export.
             string s2 = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
             string s101 = (error101.ToString().Contains("privilege")) ? s2 : error101.Message.ToString() + " " +
                         printMedia + " [To Change this, See Printer Settings->Printing Media]";
             MessageBox.Show(s101, "Drive Error!",
               MessageBoxButtons.OK, MessageBoxIcon.Error);
             return;
         }
     }
     catch (Exception error)
     {
         string Msg2 = "Error: ";
         Msg2 += error.Message;
         Msg2 += " Line: ";
         Msg2 += error.Source;
         MessageBox.Show(Msg2, "Error");
     }
 }

 /// <summary>
 /// Opens the ledger for a clicked account row, passing category, the A/C Name cell and both picker
 /// texts joined by semicolons in the form's Tag.
 /// </summary>
 private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
 {
     try
     {
         // Skips header clicks and the trailing row after the grand total.
         if (e.RowIndex >= 0 && e.RowIndex < g1.RowCount - 1)
         {
             string accId = g1.CurrentRow.Cells[1].Value.ToString();
             LedgerReport form = new LedgerReport();
             form.Tag = cmbCategory.Text + ";" + accId + ";" + dtpFrom.Text + ";" + dtpTo.Text;
             form.ShowDialog();
         }
     }
     catch (Exception err) { }
 }

 private void tableLayoutPanel2_Paint(object sender, PaintEventArgs e)
 {

 }

}
}
