using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Veltevik.Windows.Common.Util
{
	/// <summary>
	/// Checks a dialog's editors and shows what is wrong with each beside it.
	/// </summary>
	internal sealed class ErrorCollector
	{
		private readonly DXErrorProvider provider;

		internal ErrorCollector(DXErrorProvider provider)
		{
			this.provider = provider;
		}

		/// <summary>
		/// The message shows when the control is left empty.
		/// </summary>
		internal void AddMessage(Control control, string message)
		{
			ValidationRequired(control, message);
		}

		/// <summary>
		/// The message shows when the control does not name a file or folder that exists.
		/// </summary>
		internal void Add(Control control, string message)
		{
			var path = PathResolver.MergeEnvironmentVariablesInPath(control.Text);
			if (!File.Exists(path) && !Directory.Exists(path))
				provider.SetError(control, message);
		}

		/// <summary>
		/// True when the control holds a value; else the message shows.
		/// </summary>
		internal bool ValidationRequired(Control control, string message)
		{
			var present = !string.IsNullOrWhiteSpace(control.Text);
			if (!present)
				provider.SetError(control, message);
			return present;
		}

		internal void ValidationRegularExpression(Control control)
		{
			try
			{
				new Regex(control.Text);
			}
			catch (ArgumentException e)
			{
				provider.SetError(control, "This is not a valid regular expression: " + e.Message);
			}
		}

		internal void ClearValidation(Control control)
		{
			provider.SetError(control, null);
		}

		/// <summary>
		/// A {Token} in the control that is not one of the tokens shows an error.
		/// </summary>
		internal void ValidationWithToken(Control control, Dictionary<string, string> tokens)
		{
			var unknown = Regex.Matches(control.Text, @"\{[^}]*\}").Cast<Match>().Select(m => m.Value).FirstOrDefault(t => !tokens.ContainsKey(t));
			if (unknown != null)
				provider.SetError(control, unknown + " is not a known token.");
		}

		/// <summary>
		/// The message shows when the condition holds for the editor.
		/// </summary>
		internal void ValidationCondition(Func<BaseEdit, bool> condition, BaseEdit edit, string message)
		{
			if (condition(edit))
				provider.SetError(edit, message);
		}
	}
}
