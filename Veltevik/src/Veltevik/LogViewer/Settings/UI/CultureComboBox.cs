using System;
using System.Globalization;
using System.Linq;
using DevExpress.XtraEditors;

namespace Veltevik.LogViewer.Settings.UI
{
	/// <summary>
	/// Fills culture pickers.
	/// </summary>
	internal static class CultureComboBox
	{
		/// <summary>
		/// Offers every specific culture, by name.
		/// </summary>
		internal static void SetCultureComboBoxProperties(LookUpEdit combo)
		{
			combo.Properties.Items.Clear();
			combo.Properties.Items.AddRange(CultureInfo.GetCultures(CultureTypes.SpecificCultures).OrderBy(c => c.Name, StringComparer.Ordinal).ToArray());
		}
	}
}
