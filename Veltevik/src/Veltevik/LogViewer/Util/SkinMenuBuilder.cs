using System;
using DevExpress.XtraBars;
using Veltevik.Windows.Common.Util;

namespace Veltevik.LogViewer.Util
{
	/// <summary>
	/// Fills the Skins menu with one item per skin tone.
	/// </summary>
	internal static class SkinMenuBuilder
	{
		internal static void Build(BarLinkContainerItem menu, Action<string> onSkinSelected)
		{
			menu.ItemLinks.Clear();
			foreach (var tone in Enum.GetNames(typeof(ApplicationSkinTone)))
			{
				var item = new BarButtonItem { Caption = tone };
				item.ItemClick += (s, e) => onSkinSelected(tone);
				menu.ItemLinks.Add(item);
			}
		}
	}
}
