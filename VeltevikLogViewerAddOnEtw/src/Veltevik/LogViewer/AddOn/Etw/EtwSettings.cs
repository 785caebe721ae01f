/*
 * Holds the ETW options read from JSON; the lists default to empty, so they are null only when the
 * JSON sets them null.
 */
using System.Collections.Generic;

namespace Veltevik.LogViewer.AddOn.Etw
{
    public class EtwSettings
    {
        public string Name { get; set; }
        public int MinimumLogLevel { get; set; }
        public List<string> UserModeProviders { get; set; } = new List<string>();
        public List<string> KernalProviders { get; set; } = new List<string>();
        public List<string> ProcessFilters { get; set; } = new List<string>();

        public EtwSettings()
        {
        }

        /// <summary>
        /// Blank input yields defaults: level 0 and no providers or filters. Otherwise
        /// JavaScriptSerializer maps JSON properties onto the public setters.
        /// </summary>
        internal static EtwSettings FromJson(string jsonPrms)
        {
            if (string.IsNullOrWhiteSpace(jsonPrms))
            {
                return new EtwSettings();
            }
            var ser = new System.Web.Script.Serialization.JavaScriptSerializer();
            return ser.Deserialize<EtwSettings>(jsonPrms);
        }
    }
}
