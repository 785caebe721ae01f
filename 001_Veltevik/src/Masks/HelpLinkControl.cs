using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Masks
{
	/// <summary>
	/// The link at the foot of a dialog to the help topic about it; a click opens the topic with
	/// the system's browser.
	/// </summary>
	internal sealed class HelpLinkControl : HyperlinkLabelControl
	{
		private string url;

		public string Caption
		{
			get { return Text; }
			set { Text = value; }
		}

		/// <summary>
		/// Sets the topic the link opens; with showPopUp it is opened at once.
		/// </summary>
		internal void OpenTopic(string url, bool showPopUp)
		{
			this.url = url;
			if (showPopUp)
				OnClick(EventArgs.Empty);
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			try
			{
				Process.Start(url);
			}
			catch (Exception ex) when (ex is Win32Exception || ex is InvalidOperationException || ex is System.IO.FileNotFoundException)
			{
				MessageDialog.Show(FindForm(), "The help topic " + url + " could not be opened: " + ex.Message, "Help", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}
	}
}
