/*
 * Rewrites color tags in label text to the link color, and runs actions on a control's thread
 * while ignoring the exception thrown when that thread has ended.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Veltevik.Windows.Common.Util;

namespace Ui.Extensions
{
	internal static class ControlExtensions
	{
		internal static void ApplyColorMarkup( this LabelControl labelControl )
		{
			Color color = MarkupColors.LinkColor();

			var text = FixText( labelControl.Text, color );
			labelControl.Text = text;
		}

		private static string FixText( string text, Color color )
		{
			int index
			= 0;

			// With link color 0,0,255, "<color=red>Hi" becomes "<color=0, 0, 255>Hi"; moving index
			// on by one skips the tag just rewritten.
			while ( ( index = text.IndexOf( "<color", index, StringComparison.OrdinalIgnoreCase ) ) >= 0 )
			{
				int end
				= text.IndexOf( ">", index + 1, StringComparison.OrdinalIgnoreCase );

				// A tag that is never closed is left as it is.
				if ( end < 0 )
					break;

				text = $"{text.Substring( 0, index )}<color={color.R}, {color.G}, {color.B}>{text.Substring( end + 1 )}";

				index++;
			}

			return text;
		}

		internal static void InvokeSafe( this Control c, System.Action action )
		{
			try
			{
				c.Invoke( action );
			}
			catch ( InvalidAsynchronousStateException )
			{
			}
		}
	}
}
