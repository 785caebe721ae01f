using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Veltevik.Windows.Common.Util
{
	/// <summary>
	/// Ties editors to the error provider that shows their errors: an error goes when its editor
	/// changes.
	/// </summary>
	internal static class FormValidator
	{
		internal static void SetErrorProvider(DXErrorProvider provider, params Control[] controls)
		{
			foreach (var control in controls)
				control.TextChanged += (s, e) => provider.SetError(control, null);
		}

		internal static void SetHandlerOnErrorProvider(DXErrorProvider provider, Control[] controls)
		{
			SetErrorProvider(provider, controls);
		}

		/// <summary>
		/// True when one of the controls shows an error.
		/// </summary>
		internal static bool Validate(DXErrorProvider provider, params Control[] controls)
		{
			return controls.Any(c => !string.IsNullOrEmpty(provider.GetError(c)));
		}

		internal static bool GetErrorEdit(DXErrorProvider provider, Control[] controls)
		{
			return Validate(provider, controls);
		}
	}
}
