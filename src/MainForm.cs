using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace School
{
    public partial class MainForm : Form
    {
        // Under Mono an exception in an MDI child's Load takes the MDI client out of the form, and
        // no child can be shown after that; openMenuForm puts it back.
        private readonly MdiClient mdiClient;

        public MainForm()
        {
            InitializeComponent();
            foreach (Control c in Controls) if (c is MdiClient) mdiClient = (MdiClient)c;
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            Text = DbModule.mainCaption;
            statusStrip.Items[0].Text = Login.userName;
            statusStrip.Items[1].Text = Login.locationName;
            statusStrip.Items[4].Text = CModule.softwareBy;
            buildMenu();
        }

        /// <summary>
        /// Builds the menu from the menubar rows the logged-in user is permitted, in displayOrder,
        /// grouped under mainMenu. Headings (empty subMenuA/formName) and rows naming a class
        /// this program does not have are left out.
        /// </summary>
        public void buildMenu()
        {
            List<string[]> rows = new List<string[]>();
            SqlDataReader dr = null;
            try
            {
                SqlCommand cmd = new SqlCommand("select mainMenu,subMenuA,formName from menubar where permissionId in"
                    + "(select permissionId from userpermissions where userId=@pUserId) order by displayOrder", DbModule.con);
                cmd.Parameters.Add("@pUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                dr = cmd.ExecuteReader();
                while (dr.Read())
                    rows.Add(new string[] { dr["mainMenu"].ToString(), dr["subMenuA"].ToString(), dr["formName"].ToString() });
            }
            catch (Exception) { }
            finally { if (dr != null) dr.Close(); }

            menuStrip1.Items.Clear();
            Dictionary<string, ToolStripMenuItem> mainMenus = new Dictionary<string, ToolStripMenuItem>();
            foreach (string[] row in rows)
            {
                string[] parts = row[2].Split(';');
                if (row[1].Equals("") || parts.Length < 2 || formType(parts[1]) == null) continue;
                ToolStripMenuItem mainMenu;
                if (!mainMenus.TryGetValue(row[0], out mainMenu))
                {
                    mainMenu = new ToolStripMenuItem(row[0].Replace("&", "&&"));
                    mainMenus.Add(row[0], mainMenu);
                    menuStrip1.Items.Add(mainMenu);
                }
                ToolStripMenuItem item = new ToolStripMenuItem(row[1].Replace("&", "&&"));
                item.Tag = row[2];
                item.Click += menuItem_Click;
                mainMenu.DropDownItems.Add(item);
            }
        }

        private void menuItem_Click(object sender, EventArgs e)
        {
            openMenuForm(((ToolStripMenuItem)sender).Tag.ToString());
        }

        /// <summary>
        /// Opens the form a menubar formName ('Caption;ClassName;permissionId;mode') names, as an
        /// MDI child with Tag = mode. Returns null when the class does not exist.
        /// </summary>
        public Form openMenuForm(string formName)
        {
            string[] parts = formName.Split(';');
            Type t = parts.Length < 2 ? null : formType(parts[1]);
            if (t == null) return null;
            if (mdiClient != null && !Controls.Contains(mdiClient)) Controls.Add(mdiClient);
            Form f = (Form)Activator.CreateInstance(t);
            if (!parts[0].Equals("")) f.Text = parts[0];
            f.Tag = parts.Length > 3 ? parts[3] : "menu";
            f.MdiParent = this;
            f.Show();
            return f;
        }

        private static Type formType(string className)
        {
            Type t = Type.GetType("School." + className.Trim());
            return (t != null && typeof(Form).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null) ? t : null;
        }
    }
}
