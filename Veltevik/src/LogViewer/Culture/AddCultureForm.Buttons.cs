using System;
using System.Globalization;
using System.Windows.Forms;

namespace LogViewer.Culture
{
    /// <summary>
    /// The buttons of the form that picks a culture to add.
    /// </summary>
    internal sealed partial class AddCultureForm
    {
        /// <summary>
        /// Add: the culture chosen is kept in SelectedCulture; with none chosen the form stays.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            SelectedCulture = cboCulture.SelectedItem as CultureInfo;
            if (SelectedCulture != null)
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
