using System;
using System.Xml.Serialization;
using Veltevik.LogViewer.Log;

namespace Veltevik.LogViewer.Filters
{
	/// <summary>
	/// The definition of a filter: which entries it keeps and what its node is called. Include
	/// false turns it into an exclude filter, which keeps the entries that do not match.
	/// </summary>
	[XmlInclude(typeof(Veltevik.LogViewer.Files.LogFilter)), XmlInclude(typeof(FilterDefinition)), XmlInclude(typeof(RangeFilterTarget)),
		XmlInclude(typeof(TimeFilterTarget)), XmlInclude(typeof(SessionFilter))]
	public abstract class FilterSettings : IFilterSettings, INamed
	{
		private Veltevik.LogViewer.Settings.Notification.Notification notification;

		public bool Include { get; set; } = true;

		public string Notes { get; set; }

		public bool ShowInSearchResults { get; set; }

		Veltevik.LogViewer.Settings.Notification.Notification IFilterSettings.Notification
		{
			get { return notification; }
			set { notification = value; }
		}

		/// <summary>
		/// Whether the entry matches the definition, before Include is applied.
		/// </summary>
		internal abstract bool Matches(LogItem item);

		internal abstract string Name { get; }

		/// <summary>
		/// A copy of the definition that can be changed apart from it.
		/// </summary>
		internal FilterSettings Copy()
		{
			return (FilterSettings)MemberwiseClone();
		}

		/// <summary>
		/// A new filter node of this definition, not yet below a view.
		/// </summary>
		internal Filter GetFilter()
		{
			return ((IFilterSettings)this).CreateFilter();
		}

		Filter IFilterSettings.CreateFilter(bool? enabled)
		{
			return new Filter(this);
		}

		Predicate<LogItem> IFilterSettings.GetPredicate()
		{
			return item => Matches(item) == Include;
		}

		string INamed.GetName()
		{
			return (Include ? string.Empty : "Not ") + Name;
		}
	}
}
