/*
 * Holds colour pairs for each log level, an Unknown pair and a list of custom pairs; each starts
 * from a built-in default that holds until a setter replaces it.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Veltevik.LogViewer.Settings.Sets
{
	/// <summary>
	/// The colours of the grid's rows, by log level.
	/// </summary>
	public sealed class ColorSet
	{
		public string Name { get; set; } = "Default";

		public ColorPair Debug { get; set; } = new ColorPair(Color.Gray, Color.White);

		public ColorPair Info { get; set; } = new ColorPair(Color.Black, Color.White);

		public ColorPair Warn { get; set; } = new ColorPair(Color.Black, Color.FromArgb(255, 243, 205));

		public ColorPair Error { get; set; } = new ColorPair(Color.Black, Color.FromArgb(255, 205, 210));

		public ColorPair Fatal { get; set; } = new ColorPair(Color.White, Color.FromArgb(198, 40, 40));

		public ColorPair Unknown { get; set; } = new ColorPair(Color.Black, Color.White);

		/// <summary>
		/// Starts as an empty list rather than null.
		/// </summary>
		public List<CustomColorPair> CustomColors { get; set; } = new List<CustomColorPair>();
	}
}
