using System.Windows.Forms;

namespace School
{
    /// <summary>
    /// Batch-wise stock page opened from the stock report with Tag "itemsTransactionSearch;prefix".
    /// Its opener uses only the constructor, Tag and ShowDialog.
    /// </summary>
    public partial class ItemsTransactionReportBatch : Form
    {
        public ItemsTransactionReportBatch()
        {
            InitializeComponent();
        }
    }
}
