using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace School
{
    /// <summary>
    /// Permissions of the users as its callers use the page: the help page opens it modally, with no Tag
    /// (HR Management --> Permission Settings); it lists each user's permissions.
    /// </summary>
    public partial class PermissionSettings : Form
    {
        public PermissionSettings()
        {
            InitializeComponent();
        }

        private void PermissionSettings_Load(object sender, EventArgs e)
        {
            try
            {
                DataTable t = new DataTable();
                new SqlDataAdapter(new SqlCommand("select u.usar 'User',p.permission 'Permission',p.remarks 'Remarks' from userpermissions up join users u on up.userId=u.userId join permissionss p on up.permissionId=p.permissionId order by u.usar,p.permission", DbModule.con)).Fill(t);
                g1.DataSource = t;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
