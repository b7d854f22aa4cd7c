using System;
using System.Windows.Forms;

namespace School
{
    /// <summary>
    /// The new-item dialog that ItemsSearch and PurchasesOrder open modally, without a Tag
    /// (their "New Item" buttons). Only what those callers use: a dialog that opens and closes.
    /// </summary>
    public partial class ItemsManagementLocation : Form
    {
        public ItemsManagementLocation()
        {
            InitializeComponent();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
