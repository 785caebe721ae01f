using System;
using DevExpress.XtraEditors;

namespace Veltevik.Windows.Common.Controls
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
			PathResolver.OpenUrl(url);
		}
	}
}
