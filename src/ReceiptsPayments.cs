using System.Windows.Forms;

namespace School
{
    /// <summary>
    /// Opened from SuppliersPayment with no member used beyond the constructor, Tag and Text;
    /// its own screen is not part of that form's jobs and is not written here.
    /// </summary>
    public partial class ReceiptsPayments : Form
    {
        public ReceiptsPayments()
        {
            InitializeComponent();
        }
    }
}
