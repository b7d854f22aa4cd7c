/*
 * Builds an item search screen over the inventory database: on load it reads display settings,
 * fills every filter combo with lookup lists plus a "-Select One-" entry, and locks the location
 * when the user is tied to one. btnSearch_Click builds one parameterised SELECT from whichever
 * filters are set and binds the result to grid g1. It then places column check boxes and per-row
 * icons over the grid. The export handlers read only from that bound grid: Excel writes the
 * visible, ticked columns, and PDF prints a fixed six-column stock list. The e-mail handler
 * attaches the Excel file written that day, and the recipients come from the report mail list kept
 * for type "SR".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Net.Mail;
using System.Drawing.Drawing2D;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using Microsoft.Win32;

using iTextSharp.text;
using iTextSharp.text.pdf;
using Font = iTextSharp.text.Font;
namespace School
{
    public partial class ItemsSearch : Form
    {
        /// <summary>
        /// Runs the lookup stored procedures (settings, combo lists, mail list) on the shared
        /// DbModule.con. Its Parameters are cleared and rebuilt before each use, and any reader it
        /// opens must be closed before the next call on the same connection.
        /// </summary>
        private SqlCommand cmdR;
        /// <summary>
        /// Runs the write procedures that add or remove report mail addresses.
        /// </summary>
        private SqlCommand cmdW;
        /// <summary>
        /// Plain-text command for the search SELECT. btnSearch_Click rebuilds its SQL text and its
        /// whole parameter list on every click.
        /// </summary>
        private SqlCommand cmdT;
        /// <summary>
        /// Progress bar borrowed from the main window's status strip (item 3). The load and e-mail
        /// handlers look it up; the mail-list buttons use it as already found.
        /// </summary>
        private ToolStripProgressBar mainPgbar;
        private bool gridLoaded;
        private int clickedId;
        /// <summary>
        /// From setting "medicalStore". When false, the Contents filter and the
        /// drug/exempt/medical/stock flag columns are hidden; when true, the Colour column is
        /// hidden.
        /// </summary>
        private bool medicalStore;
        /// <summary>
        /// Header check boxes, one per grid column by index, created 40 at load. The search returns
        /// 33 columns. A column goes to Excel only while its box is ticked.
        /// </summary>
        private System.Windows.Forms.CheckBox[] cb;
        /// <summary>
        /// From setting "showSalesPages". When false, the rate, MRP and unit filters are hidden,
        /// the layout is compacted, and the MRP, sales-rate and discount columns are hidden after
        /// each search.
        /// </summary>
        private bool showSalesPages;
        /// <summary>
        /// Never assigned here, so it keeps the default 0 and addresses the 'S#' column that
        /// btnSearch_Click numbers 1, 2, 3 and so on.
        /// </summary>
        private int sl;
        /// <summary>
        /// Row icons rebuilt after each search. Icon c sits beside grid row c, and its Tag holds c
        /// for linkLabel1_Click.
        /// </summary>
        private LinkLabel[] lnk;
        /// <summary>
        /// Gates both combo change handlers. It stays false through most of the load so that
        /// filling lists does not fire item-group queries, and it is set true at the end of the
        /// load.
        /// </summary>
        private bool formLoaded;
      
        /// <summary>
        /// Display format for the range boxes, "{0:0.00}" or "{0:0.000}" by setting.
        /// btnSearch_Click derives the SQL decimal count from it.
        /// </summary>
        private string fmtStr = "";
        /// <summary>
        /// Master header box at the grid's top-left. Toggling it copies its state to every column
        /// box.
        /// </summary>
        private System.Windows.Forms.CheckBox cbMain = new System.Windows.Forms.CheckBox();

        // Grid column indexes
        private int ith = 1;
        /// <summary>
        /// Each index is a position in the btnSearch_Click SELECT list, counted from 0 ('S#'). This
        /// one is 'Code', which is igCode joined to the item id. ith (1) is itemId.
        /// </summary>
        private int ic = 2;
        /// <summary>
        /// 'IgId'. It is hidden together with ith after every search.
        /// </summary>
        private int igh = 3;
        /// <summary>
        /// 'Product'. It is the last of the five frozen columns.
        /// </summary>
        private int it = 4;
        private int pr = 5;
        /// <summary>
        /// 'M R P'. sr (7) is 'Sales Rate' and sc (8) is 'Dis [%]'; all three are hidden when
        /// showSalesPages is off.
        /// </summary>
        private int mr = 6;
        private int sr = 7;
        private int sc = 8;
        /// <summary>
        /// 'Op Stock'. ro (10) is 'Reorder' and pu (11) is 'P Unit'.
        /// </summary>
        private int os = 9;
        private int ro = 10;
        private int pu = 11;
        /// <summary>
        /// 'Ratio', the purchase-to-sale unit ratio. ru (13) is 'R Unit' and sz (14) is 'Size'.
        /// </summary>
        private int ruh = 12;
        private int ru = 13;
        private int sz = 14;
        /// <summary>
        /// 'MIC/CateLog#'. cco (16) is 'OLD MIC#'. The PDF joins these two columns when
        /// chkShowMICOldMic is ticked.
        /// </summary>
        private int cc = 15;
        private int cco = 16;
        private int tp = 17;
        private int mf = 18;
        /// <summary>
        /// 'Colour'. ct (20) is 'Content', shf (21) is 'Rack No' and cm (22) is 'Comn [%]'.
        /// </summary>
        private int clr = 19;
        private int ct = 20;
        private int shf = 21;
        private int cm = 22;
        private int bn = 23;
        /// <summary>
        /// The Y/N flag columns 'Sch Drug', 'Ex ROL', 'Exempted' and 'Medical' run from 24 to 27.
        /// sk (28) is 'Stock Ok'.
        /// </summary>
        private int sd = 24;
        private int xr = 25;
        private int ex = 26;
        private int md = 27;
        private int sk = 28;
        /// <summary>
        /// 'Cur Stock', the column the PDF prints as Stock.
        /// </summary>
        private int skh = 29;
        private int cy = 30;
        /// <summary>
        /// 'Cy Code' at 31. cy (30) is 'Commodity'. 'Category' at 32 has no field and is read by
        /// its number in linkLabel1_Click.
        /// </summary>
        private int ig = 31;

        public ItemsSearch()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Prepares the form in a fixed order: progress bar, commands, settings, lookup lists,
        /// default commodity, grid check boxes, and layout. If the Tag starts a transaction lookup,
        /// it then runs a search right away. Most steps sit in try blocks whose catch does nothing,
        /// so a failed step leaves later controls unfilled without any message.
        /// </summary>
        private void Items_ManageMent_Load(object sender, EventArgs e)
        {
            Form fc;
            StatusStrip ssMain;
            try
            {
                // Needs a form named "MainForm" with a "statusStrip" control. If either is missing
                // the catch swallows it, and mainPgbar stays unset for the lines below.
                fc = Application.OpenForms["MainForm"];
                ssMain = (StatusStrip)fc.Controls["statusStrip"];
                mainPgbar = (ToolStripProgressBar)ssMain.Items[3];


            }
            catch (System.Exception excep)
            {
            }

            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
                
                
            // All three commands share DbModule.con. Nothing here opens it, so it must already be
            // open before this form loads.
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            
            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;

            cmdT = new SqlCommand();
            cmdT.Connection = DbModule.con;

            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW.CommandType = CommandType.StoredProcedure;
            cmdT.CommandType = CommandType.Text;
            
            // Upper-casing the product box keeps the typed prefix in the case used for the LIKE
            // search.
            txtItemName.CharacterCasing = CharacterCasing.Upper;

            txtItemName.CharacterCasing = CharacterCasing.Upper;
            
            SqlDataReader dr = null;

            try
            {
                // When setting deleteOldPdf is "Y", removes the last ItemsReport.pdf from the
                // printingMedia folder. A missing key or file is swallowed by the catch.
                if (ConfigurationManager.AppSettings["deleteOldPdf"].Equals("Y"))
                {
                    string media = ConfigurationManager.AppSettings["printingMedia"];
                    File.Delete(media + "ItemsReport.pdf");
                }

            }
            catch (System.Exception excep)
            {
            }

            try
            {

                // Each setting is one select_entryValue call with the single parameter reused. Its
                // scalar is compared with "1". A null scalar throws, and every later step in this
                // try is skipped.
                cmdR.CommandText = "select_entryValue";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar);
                cmdR.Parameters[0].Value = "medicalStore";
                medicalStore = (cmdR.ExecuteScalar().ToString() == "1" ? true : false);
                cmdR.Parameters[0].Value = "paisaHas2DigitsOnly";
                // Setting "1" gives two decimals, e.g. 5 shows as "5.00"; any other value gives
                // three, e.g. "5.000".
                fmtStr = (cmdR.ExecuteScalar().ToString() == "1" ? "{0:0.00}" : "{0:0.000}");
                cmdR.Parameters[0].Value = "productName";
                lblProductName.Text = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "showSalesPages";
                showSalesPages = (cmdR.ExecuteScalar().ToString() == "1" ? true : false);
                cmdR.Parameters[0].Value = "dfCommodityId";
                // Category id of the default commodity. It is resolved to a name after the lists
                // are filled.
                string dfCommId = cmdR.ExecuteScalar().ToString();

                // Shelf/Rack location

                cmdR.CommandText = "select_shelflocation_on_locationid";
                cmdR.Parameters.Clear();
                // Rack list is limited to the login location, so a user at location 0 gets only
                // racks stored under 0.
                cmdR.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbRackNo.Items.Add(dr["shelfLocation"].ToString());
                }
                // The reader must be closed before cmdR executes again on the same connection.
                dr.Close();
                // The "-Select One-" entry is added after the data rows and selected.
                // btnSearch_Click treats it as "no filter", so it must match that string exactly.
                cmbRackNo.Items.Add("-Select One-");
                cmbRackNo.Text = "-Select One-";

                mainPgbar.Value = 80;
                // Commodity

                cmdR.CommandText = "select_commodities_all";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pInventory", SqlDbType.VarChar).Value = "Y";
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbCommodity.Items.Add(dr["commodity"].ToString());
                }
                dr.Close();
                cmbCommodity.Items.Add("-Select One-");
                cmbCommodity.Text = "-Select One-";

                // Item groups start with only the placeholder. They are filled by
                // cmbCommidity_SelectedIndexChanged once formLoaded lets it run.
                cmbItemGroup.Items.Add("-Select One-");
                cmbItemGroup.Text = "-Select One-";
                // Unit

                cmdR.CommandText = "select_units_all";
                cmdR.Parameters.Clear();
                // select_units_all takes no parameters. The size, code, supplier, maker, type,
                // colour and location procedures below also run with this emptied list.
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbUnitP.Items.Add(dr["unit"].ToString());
                    // One unit list feeds both the purchase-unit and sales-unit filters.
                    cmbUnitR.Items.Add(dr["unit"].ToString());
                }
                dr.Close();
                cmbUnitP.Items.Add("-Select One-");
                cmbUnitP.Text = "-Select One-";
                cmbUnitR.Items.Add("-Select One-");
                cmbUnitR.Text = "-Select One-";
                mainPgbar.Value = 80;
                // Size

                cmdR.CommandText = "select_sizes_all";
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbSize.Items.Add(dr["sise"].ToString());
                }
                dr.Close();
                cmbSize.Items.Add("-Select One-");
                cmbSize.Text = "-Select One-";
                                                
                // IGCode/ HSN Code
                cmdR.CommandText = "select_igcode_all";
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    // A code picked here makes btnSearch_Click ignore every other filter except
                    // location.
                    cmbIgCode.Items.Add(dr["igcode"].ToString());
                }
                dr.Close();
                cmbIgCode.Items.Add("-Select One-");
                cmbIgCode.Text = "-Select One-";

                // Suppliers
                cmdR.CommandText = "select_suppliers_all";
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbSupplier.Items.Add(dr["supplier"].ToString());
                }
                dr.Close();
                cmbSupplier.Items.Add("-Select One-");
                cmbSupplier.Text = "-Select One-";

                // Maker

                cmdR.CommandText = "select_makers_all";
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbMaker.Items.Add(dr["maker"].ToString());
                }
                dr.Close();
                cmbMaker.Items.Add("-Select One-");
                cmbMaker.Text = "-Select One-";

                // Type

                cmdR.CommandText = "select_types_all";
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbType.Items.Add(dr["tipe"].ToString());
                }
                dr.Close();
                cmbType.Items.Add("-Select One-");
                cmbType.Text = "-Select One-";
                mainPgbar.Value = 100;
                // Color

                cmdR.CommandText = "select_colors_all";
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbColor.Items.Add(dr["colour"].ToString());
                }
                dr.Close();
                cmbColor.Items.Add("-Select One-");
                cmbColor.Text = "-Select One-";

                // Locations

                cmdR.CommandText = "select_locationMaster_all";
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbLocation.Items.Add(dr["location"].ToString());
                }
                dr.Close();
                cmbLocation.Items.Add("-Select One-");
                cmbLocation.Text = "-Select One-";

                // A user tied to a location has the combo fixed to it and disabled. The red label
                // then shows the location name instead of its prompt.
                if (DbModule.loginLocationId > 0)
                {
                    // Looks up the name by id with a WHERE text built from the numeric login id.
                    cmbLocation.Text = DbModule.getSingleFieldT("locationMaster", "location", "locationId=" + DbModule.loginLocationId);
                    cmbLocation.Enabled = false;
                    lblLocation.Text = cmbLocation.Text;
                }

                // A result of "0" is treated below as "no default commodity".
                string commdName = DbModule.getSingleFieldT("commodities", "commodity", "cyId=" + dfCommId);

                // formLoaded is raised only around this assignment, so the selection change loads
                // item groups for the default commodity. It is lowered again so the rest of the
                // load fires nothing.
                formLoaded = true;
                cmbCommodity.Text = (commdName == "0" ? "-Select One-" : commdName);
                formLoaded = false;

                // The Contents filter is shown only for medical stores.
                if (!medicalStore)
                {
                    lblContent.Visible = false;
                    txtContent.Visible = false;
                }

                try
                {
                    if (ConfigurationManager.AppSettings["deleteOldPdf"].Equals("Y"))
                    {
                        string media = ConfigurationManager.AppSettings["printingMedia"];
                        File.Delete(media + "ItemsReport.pdf");
                    }
                }
                catch (System.Exception excep)
                {
                }

                mainPgbar.Value = 100;

                try
                {
                    // Master box at Left 15, Top 5 on the grid's header. It stays hidden until the
                    // first search.
                    cbMain = new System.Windows.Forms.CheckBox();
                    cbMain.Size = new System.Drawing.Size(13, 13);
                    cbMain.Left = 15;
                    cbMain.Top = 5;
                    cbMain.Visible = false;
                    g1.Controls.Add(cbMain);
                    // Checked is set before the handler is attached, so this does not fire
                    // cbMain_CheckedChanged.
                    cbMain.Checked = true;
                    cbMain.CheckedChanged += new System.EventHandler(this.cbMain_CheckedChanged);

                    // Forty boxes cover the 33 search columns. They are indexed by column number
                    // and positioned only after a search.
                    cb = new System.Windows.Forms.CheckBox[40];

                    for (int c = 0; c < 40; ++c)
                    {
                        this.cb[c] = new System.Windows.Forms.CheckBox();
                        this.cb[c].Size = new System.Drawing.Size(13, 13);
                        // The Tag holds the column index as text.
                        this.cb[c].Tag = c.ToString();
                        g1.Controls.Add(this.cb[c]);
                        this.cb[c].Visible = false;
                    }
                }
                catch (System.Exception excep)
                {
                }

                this.g1.RowsDefaultCellStyle.BackColor = System.Drawing.Color.Bisque;
                this.g1.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.Beige;
                this.g1.CellBorderStyle = DataGridViewCellBorderStyle.None;
                this.g1.DefaultCellStyle.SelectionBackColor = Color.Orange;
                this.g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                this.g1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            catch (System.Exception excep)
            {
            }
            g1.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
           
            // Hide Monetary Unit Fields


            try
            {
               

                // With sales pages off, the rate, MRP and unit controls are hidden. The size,
                // colour, supplier, catalogue, caption, location and code controls move up into
                // the freed rows.
                if (!showSalesPages)
                {
                    lblSp1.Visible = false;
                    txtSp1.Visible = false;
                    txtSp2.Visible = false;

                    lblMrpF.Visible = false;
                    txtMrpF.Visible = false;
                    txtMrpT.Visible = false;

                    lblUnitP.Visible = false;
                    cmbUnitP.Visible = false;

                    lblUnitR.Visible = false;
                    cmbUnitR.Visible = false;

                    

                    // Each moved control takes the Top of a hidden control, e.g. cmbSize moves to
                    // txtSp1's row at 90.
                    lblSize.Top = lblSp1.Top;
                    cmbSize.Top = txtSp1.Top;

                    lblColor.Top = lblSp1.Top;
                    cmbColor.Top = txtSp2.Top;

                    lblSupplier.Top = lblMrpF.Top;
                    cmbSupplier.Top = txtMrpF.Top;

                    lblCatelog.Top = lblUnitP.Top;
                    txtCatelog.Top = cmbUnitP.Top;
                    chkOldMicNo.Top = lblUnitP.Top;

                    lblCaption.Top = lblMaker.Top;
                    txtCaption.Top = cmbMaker.Top;

                    lblLocation.Top = lblMaker.Top;
                    cmbLocation.Top = cmbMaker.Top;

                    lblIgcode.Top = lblCaption.Top;
                    cmbIgCode.Top = txtCaption.Top;

                    
                    // The filter box shrinks to 180 so the mail group and the grid can move up,
                    // each with a gap of 10.
                    this.ItemDetails.Height = 180;
                    groupBox4.Top = ItemDetails.Top + ItemDetails.Height + 10;
                    g1.Top = groupBox4.Top + groupBox4.Height + 10;
                    g1.Height = 275;
                }
                
                // Fills the mail combo and the six Send boxes for report type "SR".
                fillEmailList("SR");       
            }
            catch (System.Exception excep)
            {
            }
            

            try
            {
                // A Tag such as "tranPage;<code>" preselects that code and runs a search at once.
                // A null Tag throws here and is swallowed. btnSearch_Click also reads the Tag to
                // hide columns.
                if (this.Tag.ToString().Contains("tranPage"))
                {
                    string[] tranData=this.Tag.ToString().Split(';');
                    cmbIgCode.Text = tranData[1];
                    this.btnSearch_Click(sender, e);
                }
            }
            catch (System.Exception excep)
            {
            }
            
            mainPgbar.Visible = false;

            // From here on, commodity and item-group changes query the database.
            formLoaded = true;

            lblNote.Text = "Problem:  One/More Item[s] not Appearing in List, Print Etc.   Solution:  Refer to [Inventory management->Products in Location], put Y against such Item[s]";

            lblIgcode.Visible = true;
            cmbIgCode.Visible = true;

            // Set Back Ground Image
            try
            {
                // Picks one of two images from the Images folder by a DbModule flag. A missing
                // file is ignored.
                BackgroundImage = System.Drawing.Image.FromFile(Application.StartupPath + "\\Images\\" + (DbModule.rensalin ? "frntlogo3.jpg" : "veltenex2.jpg"));
            }
            catch (Exception ex)
            {

            }

        }

        /// <summary>
        /// Lets through only digits and backspace (char 8); every other key is marked handled and
        /// dropped.
        /// </summary>
        private void txtCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar!=8)
            {
                e.Handled = true;
            }
        }

        private void btExit_Click(object sender, EventArgs e)
        {
            Close();

            
        }

        /// <summary>
        /// After load, reloads the item groups for the chosen commodity by name and reselects the
        /// placeholder. A reader failure leaves the list cleared.
        /// </summary>
        private void cmbCommidity_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataReader dr = null;

            try
            {
                if(formLoaded)
                {
                cmbItemGroup.Items.Clear();

                // Items Group
                cmdR.CommandText = "select_itemsGroup_all_on_commodity";
                cmdR.Parameters.Clear();
                // The commodity is passed by its display text, limited to 50 characters.
                cmdR.Parameters.Add("@pCommodity",SqlDbType.VarChar,50).Value = cmbCommodity.Text;
                dr = cmdR.ExecuteReader();
               

                while (dr.Read())
                {
                   
                    cmbItemGroup.Items.Add(dr["category"].ToString());
                    
                    
                }
                dr.Close();
                cmbItemGroup.Items.Add("-Select One-");
                cmbItemGroup.Text = "-Select One-";
                }
                
                
            }
            catch (System.Exception excep)
            {
            }
        }

        /// <summary>
        /// After load, runs select_details_on_itemsgroup for the chosen group name. The reader is
        /// closed before cmdR is reused.
        /// </summary>
        private void cmbCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataReader dr = null;

            try
            {
                if (formLoaded)
                {
                    cmdR.CommandText = "select_details_on_itemsgroup";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pItemmsGroup", SqlDbType.VarChar, 50).Value = cmbItemGroup.Text;
                    dr = cmdR.ExecuteReader();


                    while (dr.Read())
                    {
                      
                       
                    }
                    dr.Close();
                }
            }
            catch (System.Exception excep)
            {
            }
        }

        /// <summary>
        /// Resets every filter to its placeholder or to "0.00", so all range filters are off again.
        /// It also unbinds the grid.
        /// </summary>
        private void btClear_Click(object sender, EventArgs e)
        {
            try
            {
                cmbCommodity.Text = "-Select One-";
                cmbItemGroup.Text = "-Select One-";
                txtItemName.Text = "";

                txtSp1.Text = "0.00";
                txtMrpF.Text = "0.00";
                txtMrpT.Text = "0.00";
                txtSp2.Text = "0.00";
                txtROLvlF.Text = "0.00";
                txtROLvlT.Text = "0.00";
                txtPrFrom.Text = "0.00";
                txtCurStkF.Text = "0.00";
                txtCurStkT.Text = "0.00";
                txtPrTo.Text = "0.00";
                txtCaption.Text = "";
                txtCatelog.Text = "";
                
                cmbUnitP.Text = "-Select One-";
                cmbUnitR.Text = "-Select One-";
                cmbSize.Text = "-Select One-";
                cmbSupplier.Text = "-Select One-";
                cmbMaker.Text = "-Select One-";
                cmbType.Text = "-Select One-";
                cmbRackNo.Text = "-Select One-";
                cmbColor.Text = "-Select One-";
                txtContent.Text = "";
                // A location fixed at load stays as it is.
                if (DbModule.loginLocationId == 0)
                {
                    cmbLocation.Text = "-Select One-";
                }
                chkOldMicNo.Checked = false;
                // Setting DataSource to null empties the grid. The check boxes and row icons stay
                // as controls until the next search.
                g1.DataSource = null;

            }
            catch (System.Exception excep)
            {
            }
        }

        /// <summary>
        /// Builds one SELECT from the filters, binds it to g1, then hides and freezes columns,
        /// numbers the rows, and places the header check boxes and row icons. Any exception,
        /// including a range box that does not parse, ends in the empty catch with no message.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            String sqlStr = "";
            
            // Ties the SQL rounding to fmtStr: "{0:0.00}" gives 2, so prices are cast to
            // DECIMAL(12,2); anything else gives 3.
            string decimalPoint = (fmtStr == "{0:0.00}" ? "2" : "3");
            // Shows the master box over the S# header.
            cbMain.Visible = true;


            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            

            try
            {

                // Location id from the combo text, with single quotes doubled because the name is
                // placed inside the WHERE text.
                string locId = DbModule.getSingleFieldT("locationMaster", "locationId", "location='" + cmbLocation.Text.Replace("'", "''") + "'");
                cmdT.Parameters.Clear();
                // The id goes in as text and is used in the stock join and in the itemsVsLocation
                // filter.
                cmdT.Parameters.Add("@pLocId", SqlDbType.VarChar).Value = locId;
                // @pDc holds the decimal count so each CASE in the select list can choose the 2-
                // or 3-place cast.
                sqlStr = "DECLARE @pDc INT;";
                sqlStr += "set @pDc=" + decimalPoint + "; " ;

                // For the stock columns, a unit ratio of 1 shows the raw count. Otherwise it shows
                // count/ratio and the remainder as "a:b"; with integer columns, 25 and ratio 12
                // give "2:1". Column order here fixes every index field above.
                sqlStr += "SELECT 0 'S#',im.itemId,igCode+ CONVERT(varchar,im.itemId) 'Code',im.IgId,Item 'Product', case when @pDc=2 then convert(varchar,CAST(im.pr AS DECIMAL(12,2))) else convert(varchar,CAST(im.pr AS DECIMAL(12,3))) end 'Pur Rate', case when @pDc=2 then convert(varchar,CAST(ib.mrp AS DECIMAL(12,2))) else convert(varchar,CAST(ib.mrp AS DECIMAL(12,3))) end 'M R P', case when @pDc=2 then convert(varchar,CAST(ib.sp1 AS DECIMAL(12,2))) else convert(varchar,CAST(ib.sp1 AS DECIMAL(12,3))) end 'Sales Rate', case when @pDc=2 then convert(varchar,CAST(ib.discount AS DECIMAL(12,2))) else convert(varchar,CAST(ib.discount AS DECIMAL(12,3))) end 'Dis [%]', CASE WHEN im.ruRatio=1 then convert(varchar,ik.opStockA) ELSE convert(varchar,ik.opStockA/im.ruRatio) + ':' +  convert(varchar,ik.opStockA-(im.ruRatio*(ik.opStockA/im.ruRatio))) END 'Op Stock',CAST(CASE WHEN ik.reOrder IS NULL THEN 0 ELSE ik.reOrder END AS DECIMAL(12,2)) 'Reorder', pu.Unit 'P Unit',im.RURatio 'Ratio', ru.unit 'R Unit',sz.sise 'Size', ic.CatelogCode 'MIC/CateLog#', io.CatelogCode 'OLD MIC#', ty.tipe 'Type', mr.Maker 'Mfg Co',cr.Colour, cs.fcontent 'Content', shl.ShelfLocation 'Rack No', im.CoCommissionRate 'Comn [%]', bn.BrandName 'Brand Name', case im.schDrug when 1 then 'Y' else 'N' END 'Sch Drug', case im.exFromRol  when 1 then 'Y' else 'N' END 'Ex ROL', case im.exempted  when 1 then 'Y' else 'N' END as Exempted, case im.medical when 1 then 'Y' else 'N' END as Medical, case im.stockOk when 1 then 'Y' else 'N' END 'Stock Ok',CASE WHEN im.ruRatio=1 then convert(varchar,ik.stockA) ELSE convert(varchar,ik.stockA/im.ruRatio) + ':' +  convert(varchar,ik.stockA-(im.ruRatio*(ik.stockA/im.ruRatio))) END 'Cur Stock', cm.Commodity,cm.Code 'Cy Code',ig.itemGroup 'Category'"; 
                // The INNER JOINs drop items lacking a sub row, group, both units or a commodity.
                // Stock is LEFT JOINed only for @pLocId, so its columns are null where that
                // location has no stock row.
                sqlStr+=" FROM itemsMaster im INNER JOIN itemsSub ib ON im.igId=ib.igId AND im.itemId=ib.itemId INNER JOIN itemsGroup ig ON im.igId=ig.igId INNER JOIN units pu ON im.unitId=pu.unitId INNER JOIN units ru ON ib.unitId=ru.unitId INNER JOIN commodities cm ON cm.cyId=ig.cyId LEFT JOIN types ty ON im.typeId=ty.typeId LEFT JOIN sizes sz ON im.sizeId=sz.sizeId LEFT JOIN itemsCatelogCode ic ON im.igId=ic.igId AND im.itemId=ic.itemId LEFT JOIN itemsCatelogOldCode io ON im.igId=io.igId AND im.itemId=io.itemId LEFT JOIN makers mr ON im.makerId=mr.makerId LEFT JOIN colors cr ON im.colorId=cr.colorId LEFT JOIN contents cs ON im.contentId=cs.contentId LEFT JOIN brandNames bn ON im.brandId=bn.brandId LEFT JOIN itemsStock ik ON im.igId=ik.igId AND im.itemId=ik.itemId AND ik.locationId=@pLocId LEFT JOIN itemsshelflocations shl ON ik.shelflocationId=shl.shelflocationId";
                // A chosen code filters on it alone. None of the filters in the else branch apply,
                // and the stock row need not exist.
                if (!cmbIgCode.Text.Equals("-Select One-"))
                {
                    sqlStr += " WHERE ig.igCode=@pIgCode";
                    cmdT.Parameters.Add("@pIgCode", SqlDbType.VarChar).Value = cmbIgCode.Text;
                }
                else
                {
                   
                // Without a code, only inventory commodities with a stock row at this location are
                // listed. The AND clauses below rely on this WHERE being present.
                sqlStr += " WHERE cm.inventory='Y' AND ik.locationId=@pLocId";
                if (!cmbCommodity.Text.Equals("-Select One-"))
                {
                sqlStr += " AND commodity=@pCommodity";
                cmdT.Parameters.Add("@pCommodity", SqlDbType.VarChar).Value = cmbCommodity.Text;
                }

                    
                    if (!cmbItemGroup.Text.Equals("-Select One-"))
                    {
                    sqlStr+=" AND ig.itemGroup=@pItemGroup";
                    cmdT.Parameters.Add("@pItemGroup", SqlDbType.VarChar).Value = cmbItemGroup.Text;
                    }
                    if (!txtItemName.Text.Equals(""))
                    {
                    // Prefix match, e.g. "PAR" matches "PARACETAMOL"; the box is upper-cased as
                    // typed.
                    sqlStr+=" AND item Like @pItemName + '%'";
                    cmdT.Parameters.Add("@pItemName", SqlDbType.VarChar).Value = txtItemName.Text;
                    }
                    
                    if (!cmbUnitR.Text.Equals("-Select One-"))
                    {                        
                        sqlStr+=" AND ru.unit=@pUnitR";
                        cmdT.Parameters.Add("@pUnitR", SqlDbType.VarChar).Value = cmbUnitR.Text;
                    }

                    if (!cmbUnitP.Text.Equals("-Select One-"))
                    {
                        sqlStr += " AND pu.unit=@pUnitP";
                        cmdT.Parameters.Add("@pUnitP", SqlDbType.VarChar).Value = cmbUnitP.Text;
                    }
                    
                    if (!cmbSize.Text.Equals("-Select One-"))
                    {
                    sqlStr+=" AND sz.sise=@pSize";
                    cmdT.Parameters.Add("@pSize", SqlDbType.VarChar).Value = cmbSize.Text;
                    }
                    
                    if (!cmbColor.Text.Equals("-Select One-"))
                    {                        
                        sqlStr+=" AND cr.colour=@pColour";
                        cmdT.Parameters.Add("@pColour", SqlDbType.VarChar).Value = cmbColor.Text;
                    }
                    
                    if (!cmbSupplier.Text.Equals("-Select One-"))
                    {
                        // Keeps items linked to the supplier by comparing "itemId:igId" text keys,
                        // e.g. "15:3".
                        sqlStr += " AND convert(varchar,im.itemId)+':'+convert(varchar,im.igId) in (select convert(varchar,vs.itemId)+':'+convert(varchar,vs.igId) from itemsVsSupplier vs JOIN customers sp ON vs.accId=sp.accId where sp.customer=@pSupplier)";
                        cmdT.Parameters.Add("@pSupplier", SqlDbType.VarChar).Value = cmbSupplier.Text;
                    }

                    if (!txtCatelog.Text.Equals(""))
                    {
                        // The Old # box switches the match from the current catalogue code to the
                        // old one; both are exact matches.
                        if (!chkOldMicNo.Checked)
                        {
                            sqlStr += " AND ic.catelogCode=@pCatelog";
                        }
                        else
                        {
                            sqlStr += " AND io.catelogCode=@pCatelog";
                        }
                        cmdT.Parameters.Add("@pCatelog", SqlDbType.VarChar).Value = txtCatelog.Text;
                    }

                    if (!cmbType.Text.Equals("-Select One-"))
                    {
                        sqlStr += " AND ty.tipe=@pType";
                        cmdT.Parameters.Add("@pType", SqlDbType.VarChar).Value = cmbType.Text;
                    }

                    if (!cmbMaker.Text.Equals("-Select One-"))
                    {
                        sqlStr += " AND mr.maker=@pMaker";
                        cmdT.Parameters.Add("@pMaker", SqlDbType.VarChar).Value = cmbMaker.Text;
                    }
                    
                    if (!txtContent.Text.Equals(""))
                    {
                    sqlStr+=" AND cs.fcontent LIKE @pContent + '%'";
                    cmdT.Parameters.Add("@pContent", SqlDbType.VarChar).Value = txtContent.Text;
                    }

                    if (!cmbRackNo.Text.Equals("-Select One-"))
                    {
                        sqlStr += " AND shl.shelfLocation=@pRackNo";
                        cmdT.Parameters.Add("@pRackNo", SqlDbType.VarChar).Value = cmbRackNo.Text;
                    }
                    
                    // A range applies when either bound is above 0, through BETWEEN From AND To.
                    // Only a lower bound, e.g. 10 and 0, gives BETWEEN 10 AND 0, which SQL Server
                    // matches to no row.
                    if (Single.Parse(txtPrFrom.Text) >0 || Single.Parse(txtPrTo.Text) >0 )
			        {
			            sqlStr += " AND (im.pr BETWEEN @pPrFrom AND @pPrTo) ";
			            // Decimal.Parse re-reads the same text as an exact value. Text that fails
			            // to parse throws into the catch.
			            cmdT.Parameters.AddWithValue("@pPrFrom", Decimal.Parse(txtPrFrom.Text));
			            cmdT.Parameters.AddWithValue("@pPrTo", Decimal.Parse(txtPrTo.Text));
			        }

			        if (Single.Parse(txtSp1.Text) > 0 || Single.Parse(txtSp2.Text) > 0)
			        {
			            sqlStr += " AND (im.sp1 BETWEEN @pSp1 AND @pSp2) ";
			            cmdT.Parameters.AddWithValue("@pSp1", Decimal.Parse(txtSp1.Text));
			            cmdT.Parameters.AddWithValue("@pSp2", Decimal.Parse(txtSp2.Text));
			        }

			        if (Single.Parse(txtMrpF.Text) > 0 || Single.Parse(txtMrpT.Text) > 0)
			        {
			            sqlStr += " AND (ib.mrp BETWEEN @pMrpF AND @pMrpT) ";
			            cmdT.Parameters.AddWithValue("@pMrpF", Decimal.Parse(txtMrpF.Text));
			            cmdT.Parameters.AddWithValue("@pMrpT", Decimal.Parse(txtMrpT.Text));
			        }

			        if (Single.Parse(txtROLvlF.Text) >0 || Single.Parse(txtROLvlT.Text) > 0)
			        {
                        sqlStr += " AND (ik.reOrder BETWEEN @pROLvlF AND @pROLvlT) ";
                        cmdT.Parameters.AddWithValue("@pROLvlF", Decimal.Parse(txtROLvlF.Text));
                        cmdT.Parameters.AddWithValue("@pROLvlT", Decimal.Parse(txtROLvlT.Text));
			        }
			        
                    if (Single.Parse(txtCurStkF.Text) >0 || Single.Parse(txtCurStkT.Text) > 0)
			        {
                        sqlStr += " AND (ik.stockA BETWEEN @pCurStkF AND @pCurStkT) ";
                        cmdT.Parameters.AddWithValue("@pCurStkF", Decimal.Parse(txtCurStkF.Text));
                        cmdT.Parameters.AddWithValue("@pCurStkT", Decimal.Parse(txtCurStkT.Text));
			        }

                }
                // Both branches keep only items registered for this location in itemsVsLocation.
                // Because a WHERE is always present by now, AND is valid.
                sqlStr += " AND convert(varchar,im.itemId)+':'+convert(varchar,im.igId) in (select convert(varchar,itemId)+':'+convert(varchar,igId) from itemsVsLocation where locationid=@pLocId)";
               
                // Ordering by commodity, group and item id gives the S# numbering below its order.
                cmdT.CommandText = sqlStr + " ORDER BY cm.commodity,ig.itemGroup,im.itemId";

                da.SelectCommand = cmdT;
            
            
                // A new DataSet per click, so the grid shows only this result.
                da.Fill(ds);
                g1.DataSource = ds.Tables[0];

                if (medicalStore)
                {
                    g1.Columns[clr].Visible = false;
                }

                // Transaction lookups show a slimmer grid. A null Tag throws here, and the catch
                // then skips all the formatting below.
                if (this.Tag.ToString().Contains("tranPage"))
                {
                    g1.Columns[sc].Visible = false;
                    g1.Columns[os].Visible = false;//Op Stock
                    g1.Columns[pu].Visible = false;//Unit
                    g1.Columns[sz].Visible = false;//Size
                    g1.Columns[cco].Visible = false;//Old CatCode
                    g1.Columns[tp].Visible = false;//Type
                    g1.Columns[mf].Visible = false;//Mfg co
                    g1.Columns[clr].Visible = false;//Color
                    g1.Columns[ct].Visible = false;//Content
                    g1.Columns[shf].Visible = false;//Shelf/Rack
                    g1.Columns[bn].Visible = false;//Brand
                    g1.Columns[sd].Visible = false;//sch drug
                    g1.Columns[xr].Visible = false;//ex ROL
                    g1.Columns[ex].Visible = false;//exempted
                    g1.Columns[md].Visible = false;//medical
                    
                }
                
                // freeze
                for (int c=0;c<5;c++)
                {
                    // Freezes S#, itemId, Code, IgId and Product so they stay in view while
                    // scrolling sideways.
                    g1.Columns[c].Frozen = true;
                }

                // The grid keeps its trailing new-record row, so numbering stops at RowCount - 1.
                // Row 0 gets "1".
                for (int cnt = 0; cnt < g1.RowCount - 1; ++cnt)
                {
                    g1.Rows[cnt].Cells[sl].Value = (cnt+1).ToString();
                }
                
   

                g1.Columns[sl].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[sl].Width = 50;

                g1.Columns[ith].Visible = false;
                g1.Columns[igh].Visible = false;

                // More than one row means at least one data row. Row 1 then exists for measuring
                // header positions.
                if (g1.RowCount > 1)
                {
                    for (int f1=0;f1<g1.ColumnCount;++f1)
                    {
                        if (f1 > 2)
                        {
                            // Columns from index 3 on are widened to 150; S#, itemId and Code keep
                            // their width.
                            g1.Columns[f1].Width = 150;
                        }

                        // Uses the display rectangle of column f1 in row 1 to set the box's Left,
                        // 2 pixels in from the column edge.
                        System.Drawing.Rectangle Cell11Rectangle = this.g1.GetCellDisplayRectangle(f1, 1, true);

                        cb[f1].Left = Cell11Rectangle.Left + 2;
                        cb[f1].Top = 5;

                        cb[f1].Checked = true;

                        cb[f1].Visible = true;

                        // A column off screen or hidden returns an empty rectangle, so Left
                        // becomes 0 + 2 = 2. Such boxes, and those of the first three columns, are
                        // hidden.
                        if (f1 < 3 || cb[f1].Left == 2)
                        {
                            cb[f1].Visible = false;
                        }
                        else
                        {
                            cb[f1].Visible = true;
                        }
                    }
                }
                else
                {
                    // With no data rows, every column box is hidden.
                    for (int f1 = 0; f1 < g1.ColumnCount; ++f1)
                    {
                        cb[f1].Visible = false;
                    }
                }

                if (!medicalStore)
                {
                    g1.Columns[sd].Visible = false;
                    g1.Columns[xr].Visible = false;
                    g1.Columns[ex].Visible = false;
                    g1.Columns[md].Visible = false;
                    g1.Columns[sk].Visible = false;
                    g1.Columns[skh].Visible = false;
                }

                if (!showSalesPages)
                {
                    g1.Columns[mr].Visible = false;
                    g1.Columns[sr].Visible = false;
                    g1.Columns[sc].Visible = false;
                }

                // This check runs after the grid is filled. With no location it shows a message
                // and returns before enabling PDF and creating the row icons.
                if (cmbLocation.Text.Equals("-Select One-"))
                {
                    MessageBox.Show("HO/WH/Br/Dept Missing");
                    return;
                }


                // PDF export is possible only after a search reaches this point.
                btnPdf.Enabled = true;
                // Earlier icons are not removed from g1.Controls; each search adds a new set.
                lnk = new LinkLabel[g1.RowCount + 1];

                for (int c = 0; c < g1.RowCount-1; ++c)
                {
                    lnk[c] = new LinkLabel();

                    lnk[c].Size = new Size(20, 15);

                    lnk[c].Left = cbMain.Left;
                    // Icons are stacked 22 pixels apart below a 26-pixel header, e.g. row 2 at Top
                    // 70. They are not moved when the grid scrolls.
                    lnk[c].Top = 26 + (22 * c);

                    lnk[c].Tag = c.ToString();

                    // The image is loaded from disk for every row. A missing file throws, and no
                    // further icons are added.
                    lnk[c].Image = System.Drawing.Image.FromFile(Application.StartupPath + "\\Images\\search1.JPG");

                    g1.Controls.Add(lnk[c]);

                    lnk[c].Click += new EventHandler(linkLabel1_Click);
                }
            }
            catch (System.Exception excep)
            {
            }


        }

        /// <summary>
        /// Opens ItemsManagement modally with Tag "inventory". Its errors are swallowed.
        /// </summary>
        private void cmdNewItem_Click(object sender, EventArgs e)
        {
            try
            {
                ItemsManagement frm = new ItemsManagement(); frm.Tag = "inventory";
                frm.ShowDialog();
            }
            catch (System.Exception excep)
            {

            }

        }

        /// <summary>
        /// Mails the Excel stock report to every visible, ticked Send box. The file must already
        /// exist from cmdExcel_Click under the same system date.
        /// </summary>
        private void cmdEmail_Click(object sender, EventArgs e)
        {
            string media = ConfigurationManager.AppSettings["printingMedia"];


            Form fc;
            StatusStrip ssMain;
            try
            {

                fc = Application.OpenForms["MainForm"];
                ssMain = (StatusStrip)fc.Controls["statusStrip"];
                mainPgbar = (ToolStripProgressBar)ssMain.Items[3];


            }
            catch (System.Exception excep)
            {
            }

            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            try
            {

                MailMessage msg = new MailMessage();
                bool sendMail=false;

                // Only boxes made visible by fillEmailList take part. Their Text holds the
                // address, and a badly formed address throws into the catch below.
                if (chkMail1.Visible && chkMail1.Checked)
                {
                    msg.To.Add(new MailAddress(chkMail1.Text, "Contact"));
                    sendMail = true;
                }

                if (chkMail2.Visible && chkMail2.Checked)
                {
                    msg.To.Add(new MailAddress(chkMail2.Text, "Contact"));
                    sendMail = true;
                }

                if (chkMail3.Visible && chkMail3.Checked)
                {
                    msg.To.Add(new MailAddress(chkMail3.Text, "Contact"));
                    sendMail = true;
                }

                if (chkMail4.Visible && chkMail4.Checked)
                {
                    msg.To.Add(new MailAddress(chkMail4.Text, "Contact"));
                    sendMail = true;
                }

                if (chkMail5.Visible && chkMail5.Checked)
                {
                    msg.To.Add(new MailAddress(chkMail5.Text, "Contact"));
                    sendMail = true;
                }

                if (chkMail6.Visible && chkMail6.Checked)
                {
                    msg.To.Add(new MailAddress(chkMail6.Text, "Contact"));
                    sendMail = true;
                }

                // With no recipient ticked, it stops here and hides the progress bar.
                if (!sendMail)
                {
                    MessageBox.Show("No Valid Address Selected..");
                    mainPgbar.Visible = false;
                    return;
                }

                msg.From = new MailAddress("reports@mailer.example", "Administrator - Expiry List");
                msg.Subject = "Administrator - Documents stock_List";
                msg.Body = "Kindly see the attached file";

                string day, month;

                // Day and month are padded to two digits, e.g. day 5 becomes "05", giving the
                // ddMMyyyy part of the name.
                day = (CModule.systemDate.Day < 10 ? "0" + CModule.systemDate.Day.ToString() : CModule.systemDate.Day.ToString());
                month = (CModule.systemDate.Month < 10 ? "0" + CModule.systemDate.Month.ToString() : CModule.systemDate.Month.ToString());

                // Must match the name built in cmdExcel_Click, "StockReport" + ddMMyyyy + ".xls",
                // in the printingMedia folder.
                string fileName = @"StockReport" + day + month + CModule.systemDate.Year.ToString() + ".xls";
                string sourceFilePathXLS = @media + fileName;
                // Creating the attachment throws if that file was not exported, and the catch
                // reports it.
                Attachment attachment = new Attachment(sourceFilePathXLS);

                msg.Attachments.Add(attachment);

                mainPgbar.Value = 50;

                // Sends over SMTP on port 587 with SSL and the credentials set here, not the
                // Windows login.
                SmtpClient client = new SmtpClient
                {
                    Host = "smtp.gmail.com",
                    Port = 587,
                    UseDefaultCredentials = false,
                    EnableSsl = true,
                    DeliveryMethod = SmtpDeliveryMethod.Network,
                    Credentials = new System.Net.NetworkCredential("SMTP_USER", "SMTP_PASSWORD")
                };

                client.Send(msg);

                mainPgbar.Value = 90;

                mainPgbar.Visible = false;

                MessageBox.Show("OK, Mail Sent Successfully..");
            }
            catch (System.Exception excep)
            {

                // Every failure, including a missing attachment, is shown with the same network
                // hint appended.
                MessageBox.Show(excep.Message.ToString() + " Check your Net Connection..");
                mainPgbar.Visible = false;

            }
        }

        /// <summary>
        /// Writes the grid to an .xls file in the printingMedia folder and opens it with the shell.
        /// It writes heading rows 1 to 5, column headers in row 7, and data from row 8, using only
        /// columns that are visible and ticked.
        /// </summary>
        private void cmdExcel_Click(object sender, EventArgs e)
        {
            int r;
            int c;
            int ex;//column no


            int gridRowStart;

            int rowCount;
            int colCount;

            String media;


            string firmName;
            string secondLine;
            string thirdLine;


            try
            {
                // Company name and two address lines are read from companyTable for the heading
                // rows.
                firmName = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='companyName'");
                secondLine = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='secondLine'");
                thirdLine = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='thirdLine'");
                media = ConfigurationManager.AppSettings["printingMedia"];


                // Excludes the trailing new-record row from the count. The loop below still runs
                // to it inclusively, writing it as blank cells because its values are null.
                rowCount = g1.RowCount - 1;
                colCount = g1.ColumnCount;


                ExcelLibrary.ExcelDocument xl = new ExcelLibrary.ExcelDocument();
                // Casts ParentForm to MainForm. Outside that parent the cast throws, and the outer
                // catch shows the error.
                xl.UserName = ((MainForm)this.ParentForm).statusStrip.Items[0].Text;

                // Uses the current culture's ANSI code page so text is stored in the local
                // character set.
                xl.CodePage = CultureInfo.CurrentCulture.TextInfo.ANSICodePage;



                // Widths are set by sheet column number. Later calls for the same column override
                // earlier ones, e.g. column 10 ends at 80.
                xl.ColumnWidth(0, 120);

                xl.ColumnWidth(10, 15);
                xl.ColumnWidth(20, 15);

                xl.ColumnWidth(3, 120);
                xl.ColumnWidth(40, 15);

                xl.ColumnWidth(5, 180);
                xl.ColumnWidth(6, 180);
                xl.ColumnWidth(7, 180);
                xl.ColumnWidth(8, 80);
                xl.ColumnWidth(9, 80);
                xl.ColumnWidth(10, 80);
                xl.ColumnWidth(11, 80);
                xl.ColumnWidth(12, 80);
                xl.ColumnWidth(13, 60);

                // Rows 1 and 5 get a 14-point Verdana heading font and rows 2 to 4 get 12-point
                // Arial, across as many columns as the grid has.
                for (r =1; r <= 5; r++)
                {
                    for (c = 0; c < colCount; c++)
                    {
                        if (r==1 || r==5)
                        {
                            xl[r, c].Font = new System.Drawing.Font("Verdana", 14.0f, FontStyle.Bold);    
                        }
                        else
                        {
                            xl[r, c].Font = new System.Drawing.Font("Arial", 12.0f, FontStyle.Bold);
                        }

                        xl[r, c].ForeColor = ExcelLibrary.ExcelColor.DarkRed;
                        xl[r, c].Alignment = ExcelLibrary.Alignment.TopCenter;
                    }
                }
                
                // Headings go in sheet column 2. Row 5 carries the Print Heading text with its
                // font reset to Arial 12.
                xl[1, 2].Value = firmName;
                xl[2, 2].Value = secondLine;
                xl[3, 2].Value = thirdLine;
                xl.WriteCell(4, 2, "");
                xl[5, 2].Font = new System.Drawing.Font("Arial", 12.0f, FontStyle.Bold);
                xl.WriteCell(5, 2, txtCaption.Text);

                string day;

                int colNo = -1;
                // colNo counts only exported columns, so sheet columns stay contiguous. For
                // example, with itemId and IgId hidden, grid column 2 becomes sheet column 1.
                for (ex = 0; ex < colCount; ex++) //7th row for columns assignment
                {
                    if (g1.Columns[ex].Visible && cb[ex].Checked)
                    {
                        colNo++;
                        xl[7, colNo].Font = new System.Drawing.Font("Arial", 10.0f, FontStyle.Bold);
                        xl[7,colNo].Value=g1.Columns[ex].HeaderText.ToString();
                        xl[7, colNo].Alignment = ExcelLibrary.Alignment.TopCenter;


                    }
                }

                // Data starts at sheet row 8, one row below the headers, and both counters advance
                // together.
                r = 0;
                gridRowStart = 8;

                while (r<=rowCount)
                {
                    

                   DataGridViewRow dRow= g1.Rows[r];
                    colNo = -1;
                    for (ex = 0; ex < colCount; ex++)
                    {
                        if (g1.Columns[ex].Visible && cb[ex].Checked)
                        {
                            colNo++;
                            // Null cells are written as empty strings.
                            xl[gridRowStart, colNo].Value = (dRow.Cells[ex].Value != null ? dRow.Cells[ex].Value.ToString() : "");
                        }
                       
                    }
                    r++;
                    gridRowStart++;
                }

                // Right-aligns sheet columns 6 to 9 from the top through the last data row. These
                // are sheet positions after hidden or unticked columns are skipped, not grid
                // indexes.
                for (r = 0; r < gridRowStart; r++)
                {
                    for (c = 6; c <= 9; c++)
                    {
                        xl[r, c].Alignment = ExcelLibrary.Alignment.TopRight;
                    }


                }

                string dd, mm;

                dd = (CModule.systemDate.Day < 10 ? "0" + CModule.systemDate.Day.ToString() : CModule.systemDate.Day.ToString());
                mm = (CModule.systemDate.Month < 10 ? "0" + CModule.systemDate.Month.ToString() : CModule.systemDate.Month.ToString());

                // Builds ddMMyyyy from CModule.systemDate, the same key cmdEmail_Click uses.
                day = dd + mm + CModule.systemDate.Year.ToString();

                try
                {
                // FileMode.Create overwrites the day's earlier export. The stream is closed before
                // the shell opens the file.
                FileStream fs = new FileStream(media + "StockReport" + day + ".xls", FileMode.Create);
                xl.Save(fs);
                fs.Close();

                Process pr = new Process();
                ProcessStartInfo psi = new ProcessStartInfo(media + "StockReport" + day + ".xls");
                pr.StartInfo = psi;
                pr.Start(); 

                }
                catch (Exception exe2)
                {
                    // A failure whose text mentions "privilege" gets the drive advice; other
                    // failures show their message and the media path.
                    day = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";

                    string err1 = (exe2.ToString().Contains("privilege") ? day : exe2.Message.ToString() + " " + media + " [To Change this, See Printer Settings->Printing Media]");
                    MessageBox.Show(err1, "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            

            }
            catch (Exception exe1)
            {
                string str = "Error: ";

                str += exe1.Message;
                str += " Line: ";
                str += exe1.Source;

                MessageBox.Show(str, "Error");
            }
        }

        /// <summary>
        /// When a range box gains focus and holds zero, it is blanked so typing replaces "0.00"
        /// instead of adding to it. Non-numeric text fails to parse and is left as is.
        /// </summary>
        private void txtPrFrom_Enter(object sender, EventArgs e)
        {
            try
            {
                if (sender == txtPrFrom)
                {
                    if (float.Parse(txtPrFrom.Text) == 0)
                    {
                        txtPrFrom.Text = "";
                    }
                }
                else if (sender == txtPrTo)
                {
                    if (float.Parse(txtPrTo.Text) == 0)
                    {
                        txtPrTo.Text = "";
                    }
                }
                else if (sender == txtSp1)
                {
                    if (float.Parse(txtSp1.Text) == 0)
                    {
                        txtSp1.Text = "";
                    }
                }
                else if (sender == txtSp2)
                {
                    if (float.Parse(txtSp2.Text) == 0)
                    {
                        txtSp2.Text = "";
                    }
                }
                else if (sender == txtROLvlF)
                {
                    if (float.Parse(txtROLvlF.Text) == 0)
                    {
                        txtROLvlF.Text = "";
                    }
                }
                else if (sender == txtROLvlT)
                {
                    if (float.Parse(txtROLvlT.Text) == 0)
                    {
                        txtROLvlT.Text = "";
                    }
                }
                else if (sender == txtCurStkF)
                {
                    if (float.Parse(txtCurStkF.Text) == 0)
                    {
                        txtCurStkF.Text = "";
                    }
                }
                else if (sender == txtCurStkT)
                {
                    if (float.Parse(txtCurStkT.Text) == 0)
                    {
                        txtCurStkT.Text = "";
                    }
                }
                else if (sender == txtMrpT)
                {
                    if (float.Parse(txtMrpT.Text) == 0)
                    {
                        txtMrpT.Text = "";
                    }
                }
                else if (sender == txtMrpF)
                {
                    if (float.Parse(txtMrpF.Text) == 0)
                    {
                        txtMrpF.Text = "";
                    }
                }

            }
            catch (System.Exception excep)
            {
            }
        }

        /// <summary>
        /// Each range box accepts digits, backspace (8) and a single '.'. For example, with "12.5"
        /// typed, a second '.' is rejected, and so are letters and '-'.
        /// </summary>
        private void txtPrFrom_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (sender == txtPrFrom)
                {
                    if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                    {
                        e.Handled = true;
                    }
                    else if (txtPrFrom.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
                else if (sender == txtPrTo)
                {
                    if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                    {
                        e.Handled = true;
                    }
                    else if (txtPrTo.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
                else if (sender == txtSp1)
                {
                    if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                    {
                        e.Handled = true;
                    }
                    else if (txtSp1.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
                else if (sender == txtSp2)
                {
                    if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                    {
                        e.Handled = true;
                    }
                    else if (txtSp2.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
                else if (sender == txtROLvlF)
                {
                    if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                    {
                        e.Handled = true;
                    }
                    else if (txtROLvlF.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
                else if (sender == txtROLvlT)
                {
                    if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                    {
                        e.Handled = true;
                    }
                    else if (txtROLvlT.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
                else if (sender == txtCurStkF)
                {
                    if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                    {
                        e.Handled = true;
                    }
                    else if (txtCurStkF.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
                else if (sender == txtCurStkT)
                {
                    if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                    {
                        e.Handled = true;
                    }
                    else if (txtCurStkT.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
                else if (sender == txtMrpF)
                {
                    if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                    {
                        e.Handled = true;
                    }
                    else if (txtMrpF.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
                else if (sender == txtMrpT)
                {
                    if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                    {
                        e.Handled = true;
                    }
                    else if (txtMrpT.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (System.Exception excep)
            {
            }
        }

        /// <summary>
        /// Reformats a range box on leaving it: empty becomes 0 in fmtStr, and "5" becomes "5.00"
        /// or "5.000". This keeps the text parseable for btnSearch_Click. A lone "." fails to parse
        /// and stays, and it later makes that search stop in its catch.
        /// </summary>
        private void txtPrFrom_Leave(object sender, EventArgs e)
        {
            
            try
            {
                if (sender == txtPrFrom)
                {
                    if (txtPrFrom.Text.Equals(""))
                    {
                       txtPrFrom.Text= String.Format(fmtStr, 0);    
                    }
                    else
                    {
                        txtPrFrom.Text = String.Format(fmtStr, Single.Parse(txtPrFrom.Text));
                    }
                }
                else if (sender == txtPrTo)
                {
                    if (txtPrTo.Text.Equals(""))
                    {
                       txtPrTo.Text= String.Format(fmtStr, 0);    
                    }
                    else
                    {
                        txtPrTo.Text = String.Format(fmtStr, Single.Parse(txtPrTo.Text));
                    }
                }
                else if (sender == txtSp1)
                {
                    if (txtSp1.Text.Equals(""))
                    {
                       txtSp1.Text= String.Format(fmtStr, 0);    
                    }
                    else
                    {
                        txtSp1.Text = String.Format(fmtStr, Single.Parse(txtSp1.Text));
                    }
                }
                else if (sender == txtSp2)
                {
                    if (txtSp2.Text.Equals(""))
                    {
                       txtSp2.Text= String.Format(fmtStr, 0);    
                    }
                    else
                    {
                        txtSp2.Text = String.Format(fmtStr, Single.Parse(txtSp2.Text));
                    }
                }
                else if (sender == txtROLvlF)
                {
                    if (txtROLvlF.Text.Equals(""))
                    {
                       txtROLvlF.Text= String.Format(fmtStr, 0);    
                    }
                    else
                    {
                        txtROLvlF.Text = String.Format(fmtStr, Single.Parse(txtROLvlF.Text));
                    }
                }
                else if (sender == txtROLvlT)
                {
                    if (txtROLvlT.Text.Equals(""))
                    {
                       txtROLvlT.Text= String.Format(fmtStr, 0);    
                    }
                    else
                    {
                        txtROLvlT.Text = String.Format(fmtStr, Single.Parse(txtROLvlT.Text));
                    }
                }
                else if (sender == txtCurStkF)
                {
                    if (txtCurStkF.Text.Equals(""))
                    {
                       txtCurStkF.Text= String.Format(fmtStr, 0);    
                    }
                    else
                    {
                        txtCurStkF.Text = String.Format(fmtStr, Single.Parse(txtCurStkF.Text));
                    }
                }
                else if (sender == txtCurStkT)
                {
                    if (txtCurStkT.Text.Equals(""))
                    {
                       txtCurStkT.Text= String.Format(fmtStr, 0);    
                    }
                    else
                    {
                        txtCurStkT.Text = String.Format(fmtStr, Single.Parse(txtCurStkT.Text));
                    }
                }
                else if (sender == txtMrpF)
                {
                    if (txtMrpF.Text.Equals(""))
                    {
                       txtMrpF.Text= String.Format(fmtStr, 0);    
                    }
                    else
                    {
                        txtMrpF.Text = String.Format(fmtStr, Single.Parse(txtMrpF.Text));
                    }
                }
                else if (sender == txtMrpT)
                {
                    if (txtMrpT.Text.Equals(""))
                    {
                       txtMrpT.Text= String.Format(fmtStr, 0);    
                    }
                    else
                    {
                        txtMrpT.Text = String.Format(fmtStr, Single.Parse(txtMrpT.Text));
                    }
                }
            }
            catch (System.Exception excep)
            {
            }
        }

        /// <summary>
        /// Copies the master box's state to one box per current grid column. It runs only on user
        /// toggles after load.
        /// </summary>
        private void cbMain_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                bool chk = (cbMain.Checked ? true : false);
                for (int c = 0; c < g1.ColumnCount; ++c)
                {
                    cb[c].Checked = chk;
                }
            }
            catch (System.Exception excep)
            {
            }
        }

        /// <summary>
        /// Moves the header boxes of columns 3 and up to match scrolled positions. Columns scrolled
        /// out of view give Left 2 and are hidden.
        /// </summary>
        private void g1_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                for (int f1 = 3; f1 < g1.ColumnCount; ++f1)
                {
                    System.Drawing.Rectangle Cell11Rectangle = this.g1.GetCellDisplayRectangle(f1, 1, true);

                    cb[f1].Left = Cell11Rectangle.Left + 2;
                    cb[f1].Top = 5;

                    cb[f1].Visible = true;
                    if (cb[f1].Left == 2)
                    {
                        cb[f1].Visible = false;
                    }
                }
            }
            catch (System.Exception excep)
            {
            }
        }

        /// <summary>
        /// Prints an A4 PDF, ItemsReport.pdf in printingMedia, with a heading table and a
        /// six-column list, then opens it with the shell. Rows come from the bound grid, so a
        /// search must have run; the button is enabled only after one.
        /// </summary>
        private void btnPdf_Click(object sender, EventArgs e)
        {
            int i = 0;
            int ex = 0;// header columns
            int gridCol=6;
            DataGridViewRow dRow;
            float totAmt = 0;
            string media="";
            string cHeader = "";
            string firmName;
            string secondLine;
            string printOn = txtCaption.Text;
            string boldStr = "0";
            int fontSize = 0;

            // A4 with margins of 50 points on the left, right and top and 35 at the bottom.
            Document doc = new Document(PageSize.A4,50,50,50,35);

            Font fontL = FontFactory.GetFont("Courier-Bold", 20, iTextSharp.text.Font.BOLD);
            Font fontL1 = FontFactory.GetFont("Courier-Bold", 0);
            Font fontH = FontFactory.GetFont("Courier-Bold", 15f,iTextSharp.text.Font.BOLD);
            Font fontH2 = FontFactory.GetFont("Courier-Bold", 10,iTextSharp.text.Font.NORMAL);
            Font fontH1 = FontFactory.GetFont("Courier-Bold", 10,iTextSharp.text.Font.BOLD);
            Font fonth3 = FontFactory.GetFont("Courier-Bold", 12, iTextSharp.text.Font.BOLD);
            Font fonth4 = FontFactory.GetFont("Courier-Bold", 9, iTextSharp.text.Font.NORMAL);

            try
            {
                firmName = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='companyName'");
                secondLine = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='secondLine'");
                media = ConfigurationManager.AppSettings["printingMedia"];
                boldStr = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentBold'");
                // Body font size and weight come from registryTable. A non-numeric size throws,
                // and the outer catch shows the error.
                fontSize = int.Parse(DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentSize'"));

                Font fonth5 = FontFactory.GetFont("Courier-Bold", fontSize,(boldStr.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL));


                PdfWriter writer;
                try
                {
                // Opening the file fails while another program has it open. The catch shows the
                // drive hint only when the text mentions "privilege".
                writer = PdfWriter.GetInstance(doc, new FileStream(media + "ItemsReport.pdf", FileMode.Create));
                TwoColumnHeaderFooter PageEventHandler = new TwoColumnHeaderFooter();
                // TwoColumnHeaderFooter receives this writer's page events.
                writer.PageEvent = PageEventHandler;
                doc.Open();
                }
                catch (Exception exe1)
                {
                    string err1="Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";

                    err1 = (exe1.ToString().Contains("privilege") ? err1 : exe1.Message.ToString() + " " + media + " [To Change this, See Printer Settings->Printing Media]");
                    MessageBox.Show(err1, "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }


                // The heading table spans all six columns in each cell: firm name, second line,
                // bracketed location, blank spacers, and the Print Heading text.
                PdfPTable table1 = new PdfPTable(gridCol);

                table1.WidthPercentage = 100;

                PdfPCell cell1 = new PdfPCell();

                cell1 = new PdfPCell(new Phrase(firmName, fontL));
                cell1.BorderWidth = 0.0f;
                cell1.Colspan = gridCol;
                cell1.HorizontalAlignment = Element.ALIGN_CENTER;
                table1.AddCell(cell1);

                cell1 = new PdfPCell(new Phrase(secondLine, fontH1));
                cell1.BorderWidth = 0.0f;
                cell1.Colspan = gridCol;
                cell1.HorizontalAlignment = Element.ALIGN_CENTER;
                table1.AddCell(cell1);

                cell1 = new PdfPCell(new Phrase("[" + cmbLocation.Text + "]", fontH));
                cell1.BorderWidth = 0.0f;
                cell1.Colspan = gridCol;
                cell1.HorizontalAlignment = Element.ALIGN_CENTER;
                table1.AddCell(cell1);

                for (ex=0; ex < 2;ex++ )
                {
                cell1 = new PdfPCell(new Phrase("", fontH1));
                cell1.BorderWidth = 0.0f;
                cell1.Colspan = gridCol;
                cell1.Rowspan = 2;
                cell1.HorizontalAlignment = Element.ALIGN_CENTER;
                table1.AddCell(cell1);
                }

                cell1 = new PdfPCell(new Phrase(printOn, fontH));
                cell1.BorderWidth = 0.0f;
                cell1.Colspan = gridCol;
                cell1.HorizontalAlignment = Element.ALIGN_CENTER;
                table1.AddCell(cell1);

                for (ex = 0; ex < 1; ex++)
                {
                cell1 = new PdfPCell(new Phrase("", fontH1));
                cell1.BorderWidth = 0.0f;
                cell1.Colspan = gridCol;
                cell1.Rowspan = 2;
                cell1.HorizontalAlignment = Element.ALIGN_CENTER;
                table1.AddCell(cell1);
                }
                doc.Add(table1);
                
                PdfPTable table = new PdfPTable(gridCol);
                table.WidthPercentage = 100;

                // Relative widths totalling 14.75. The product column gets 5.25 of them, about 36%
                // of the page width.
                table.SetWidths(new float[] { 0.75f,3.5f,5.25f,2f,1.75f,1.5f });
                table.SpacingBefore = 4f;

                // The second column shows the Code, or "MIC/Old MIC" when that box is ticked.
                cHeader = (!chkShowMICOldMic.Checked ? "CODE" : "MIC/Old MIC");
                string[] colDataHeader = { "S#", cHeader, lblProductName.Text, "Rack#", "Stock", "Unit" };

                foreach (string header in colDataHeader)
                {
                    cell1 = new PdfPCell(new Phrase(header));
                    cell1.BackgroundColor = new iTextSharp.text.BaseColor(0xCC, 0xCC, 0xCC);
                    cell1.HorizontalAlignment = 1;
                    table.AddCell(cell1);
                }

                int gridRow = 1;
                // Repeats the grey header row on every page.
                table.HeaderRows = 1;
                // Stops at RowCount - 2 to skip the new-record row. Rows with a null itemId (cell
                // 1) are skipped, and gridRow numbers only the printed rows.
                while (i <= g1.RowCount-2)
                {
                    dRow = g1.Rows[i];
                    if (dRow.Cells[1].Value != null)
                    {
                        cell1 = new PdfPCell(new Phrase((gridRow).ToString(), fonth5));
                        cell1.HorizontalAlignment = 1;
                        table.AddCell(cell1);

                        if (!chkShowMICOldMic.Checked)
                        {
                            cell1 = new PdfPCell(new Phrase(dRow.Cells[2].Value.ToString(), fonth5));
                            cell1.HorizontalAlignment = 1;
                            table.AddCell(cell1);
                        }
                        else
                        {
                            // Joins cells 15 and 16 as "current/old". A row without catalogue
                            // codes prints just "/".
                            cell1 = new PdfPCell(new Phrase(dRow.Cells[15].Value.ToString()+"/"+dRow.Cells[16].Value.ToString(), fonth5));
                            cell1.HorizontalAlignment = 1;
                            table.AddCell(cell1);
                        }
                        cell1 = new PdfPCell(new Phrase(dRow.Cells[4].Value.ToString(),fonth5));
                        cell1.HorizontalAlignment = 0;
                        table.AddCell(cell1);

                        // Cell 21 is Rack No, 29 is Cur Stock and 11 is the purchase unit.
                        cell1 = new PdfPCell(new Phrase(dRow.Cells[21].Value.ToString(), fonth5));
                        cell1.HorizontalAlignment = 1;
                        table.AddCell(cell1);
                        
                        // Drops ".00" from the stock text, e.g. "12.00" prints as "12".
                        cell1 = new PdfPCell(new Phrase(dRow.Cells[29].Value.ToString().Replace(".00",""), fonth5));
                        cell1.HorizontalAlignment = 1;
                        table.AddCell(cell1);

                        cell1 = new PdfPCell(new Phrase(dRow.Cells[11].Value.ToString(), fonth5));
                        cell1.HorizontalAlignment = 1;
                        table.AddCell(cell1);

                        // Adds the row's purchase rate (cell 5) to totAmt. A non-numeric rate
                        // throws into the catch.
                        totAmt += Single.Parse(dRow.Cells[5].Value.ToString());
                        gridRow++;
                    }
                    i++;
                }

                doc.Add(table);

                doc.Close();


                Process pr = new Process();
                ProcessStartInfo psi = new ProcessStartInfo(media + "ItemsReport.pdf");
                pr.StartInfo = psi;
                pr.Start(); 
            }
            catch (Exception exe)
            {
                // Error text is matched to pick the message: a locked file asks to close it, and
                // an access error suggests another drive.
                if (exe.ToString().Contains("used by another process"))
                {
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (exe.ToString().Contains("required privilege") ||  (exe.ToString().Contains("UnauthorizedAccess")))
                {
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(exe.Message.ToString());
                }
            }
        }

        /// <summary>
        /// Saves the combo text as a mail address for report type "SR" if it is longer than five
        /// characters, then reloads the list and Send boxes. Database errors are swallowed.
        /// </summary>
        private void btnAddMailId_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            if (cmbEmail.Text.Length > 5)
            {
                try
                {
                    cmdW.CommandText = "add_reportMailList";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pEmail", SqlDbType.VarChar).Value = cmbEmail.Text;
                    cmdW.Parameters.Add("@pReportType", SqlDbType.VarChar).Value = "SR";
                    cmdW.Parameters.Add("@pFdescription", SqlDbType.VarChar).Value = "NA";
                    cmdW.ExecuteNonQuery();
                    mainPgbar.Value = 100;
                    // Refresh combo
                    fillEmailList("SR");

                }
                catch (System.Exception excep)
                {

                }
            }
 
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Reloads the mail combo with every address for the given report type. The first six
        /// addresses also fill the Send boxes, shown and ticked; any further ones appear only in
        /// the combo.
        /// </summary>
        private void fillEmailList(string SR)
        {
            int cnt = 0;
            try
            {
                cmbEmail.Items.Clear();
                chkMail1.Visible = false;
                chkMail2.Visible = false;
                chkMail3.Visible = false;
                chkMail4.Visible = false;
                chkMail5.Visible = false;
                chkMail6.Visible = false;
                //Mail ID
                cmdR.CommandText = "get_reportMailList_on_reportType";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pReportType", SqlDbType.VarChar).Value = SR;
                SqlDataReader dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbEmail.Items.Add(dr["email"].ToString());
                    cnt ++;

                    // The count after increment picks the box, so the first row fills chkMail1.
                    switch (cnt)
                    {
                        case 1:
                            chkMail1.Text = dr["email"].ToString();
                            chkMail1.Visible = true;
                            chkMail1.Checked = true;
                            break;
                        case 2:
                            chkMail2.Text = dr["email"].ToString();
                            chkMail2.Visible = true;
                            chkMail2.Checked = true;
                            break;
                        case 3:
                            chkMail3.Text = dr["email"].ToString();
                            chkMail3.Visible = true;
                            chkMail3.Checked = true;
                            break;
                        case 4:
                            chkMail4.Text = dr["email"].ToString();
                            chkMail4.Visible = true;
                            chkMail4.Checked = true;
                            break;
                        case 5:
                            chkMail5.Text = dr["email"].ToString();
                            chkMail5.Visible = true;
                            chkMail5.Checked = true;
                            break;
                        case 6:
                            chkMail6.Text = dr["email"].ToString();
                            chkMail6.Visible = true;
                            chkMail6.Checked = true;
                            break;
                    }
                }
                dr.Close();

            }
            catch (System.Exception excep)
            {
            }
        }

        /// <summary>
        /// Rejects the text only when it has neither '@' nor '.'. For example, "abc" is cleared,
        /// while "abc.def" passes. Leaving the combo empty also shows the message.
        /// </summary>
        private void cmbEmail_Leave(object sender, EventArgs e)
        {
            if (!cmbEmail.Text.Contains("@") && !cmbEmail.Text.Contains("."))
            {
                MessageBox.Show("Incorrect Email Id..", cmbEmail.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                cmbEmail.Text = "";
            }
        }

        /// <summary>
        /// Removes the combo text from the "SR" mail list when it is longer than five characters,
        /// then reloads the list and Send boxes.
        /// </summary>
        private void btnDeleteMailId_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            if (cmbEmail.Text.Length > 5)
            {
                try
                {
                    cmdW.CommandText = "delete_reportMailList";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pEmail", SqlDbType.VarChar).Value = cmbEmail.Text;
                    cmdW.Parameters.Add("@pReportType", SqlDbType.VarChar).Value = "SR";
                    cmdW.ExecuteNonQuery();
                    mainPgbar.Value = 100;
                    // Refresh combo
                    fillEmailList("SR");

                }
                catch (System.Exception excep)
                {

                }


                mainPgbar.Visible = false;
            }
        }
        private void linkLabel1_Click(object sender, EventArgs e)
        {
            string igCode = "";
            string itemId = "";
           
               
                try
                {
                    // Uses the row whose icon was clicked (its index is the icon's Tag). Cells 30
                    // (commodity) and 32 (item group) are passed on in Tag as "itemsSearch;<first>;<second>".
                    igCode = g1.Rows[int.Parse(((Control)sender).Tag.ToString())].Cells[30].Value.ToString();
                    itemId = g1.Rows[int.Parse(((Control)sender).Tag.ToString())].Cells[32].Value.ToString();
                    ItemsTransactionReport itr = new ItemsTransactionReport();
                    itr.Tag = "itemsSearch;" + igCode + ";" + itemId;

                    // Opens the transaction report modally. Errors, such as an out-of-range row,
                    // are swallowed.
                    itr.ShowDialog();
                }
                catch (System.Exception excep)
                {

                }
            
        }

        /// <summary>
        /// Wired to the control panel's Enter event; it does nothing.
        /// </summary>
        private void gpbControlPanel1_Enter(object sender, EventArgs e)
        {

        }
    }
}
