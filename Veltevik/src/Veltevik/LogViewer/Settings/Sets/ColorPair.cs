using System.Drawing;
using System.Xml.Serialization;
using Veltevik.LogViewer.Log.PriorityDetection;

namespace Veltevik.LogViewer.Settings.Sets
{
	/// <summary>
	/// The text and background colours of a log level's rows.
	/// </summary>
	public class ColorPair
	{
		public ColorPair()
		{
		}

		public ColorPair(Color foreColor, Color backColor)
		{
			ForeColor = foreColor;
			BackColor = backColor;
		}

		[XmlIgnore]
		public Color ForeColor { get; set; }

		[XmlIgnore]
		public Color BackColor { get; set; }

		/// <summary>
		/// The colours as ARGB values, the form they are saved in.
		/// </summary>
		public int ForeArgb
		{
			get { return ForeColor.ToArgb(); }
			set { ForeColor = Color.FromArgb(value); }
		}

		public int BackArgb
		{
			get { return BackColor.ToArgb(); }
			set { BackColor = Color.FromArgb(value); }
		}
	}

	/// <summary>
	/// Colours the user gave one level key, over the colours of the level it belongs to.
	/// </summary>
	public sealed class CustomColorPair : ColorPair
	{
		public LogLevelDescriptor LogLevel { get; set; }
	}
}
