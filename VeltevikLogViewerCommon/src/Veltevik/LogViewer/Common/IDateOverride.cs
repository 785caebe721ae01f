using System;

namespace Veltevik.LogViewer.Common
{
    public interface IDateOverride
    {
        /// <summary>
        /// Sets the date override.
        /// </summary>
        /// <value>The date override.</value>
        DateTime? DateOverride { set; }

        /// <summary>
        /// Gets the type of the date override.
        /// </summary>
        /// <value>The type of the date override.</value>
        DateOverrideType DateOverrideType { get; }
    }

    public enum DateOverrideType
    {
        /// <summary>
        /// None means the dates parsed from the log are used as they are.
        /// </summary>
        None,
        DateToday,
        FileCreated,
        FileModified,
        FileNameScan
    }
}
