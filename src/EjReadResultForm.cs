/*
 * Fills a list view with the totals from one EJ_READ_RESULT, one row per counter. Rows appear in
 * the fixed order of the constructor calls.
 */
using System.Windows.Forms;

namespace GreekEjReadUI
{
    public partial class EjReadResultForm : Form
    {
        public EjReadResultForm(MainForm.EJ_READ_RESULT result)
        {
            InitializeComponent();

            AddTotal("Z records", result.dwTotals_ZRecords);
            AddTotal("Documents", result.dwTotals_Docs);
            AddTotal("New A files", result.dwTotals_NewAFiles);
            AddTotal("New B files", result.dwTotals_NewBFiles);
            AddTotal("New C files", result.dwTotals_NewCFiles);
            AddTotal("New D files", result.dwTotals_NewDFiles);
            AddTotal("New E files", result.dwTotals_NewEFiles);
            AddTotal("New S files", result.dwTotals_NewSFiles);
            AddTotal("Hash errors in B files", result.dwTotals_HashBErrors);
            AddTotal("Hash errors in C files", result.dwTotals_HashCErrors);
            AddTotal("Hash errors in D files", result.dwTotals_HashDErrors);
        }

        /// <summary>
        /// Each row holds two subitems, the label first and then the decimal count, so a total of 0
        /// still gets its own row.
        /// </summary>
        private void AddTotal(string label, uint total)
        {
            lvTotals.Items.Add(new ListViewItem(new string[] { label, total.ToString() }));
        }
    }
}
