/*
 * Exposes twelve read-only, application-scoped string settings, four per database entry. They are
 * read through one shared, synchronized instance, and nothing is decoded here.
 */
using System.Configuration;

namespace BelsaTra.Properties
{
    // The database settings in Web.config's applicationSettings, each kept obfuscated with clsObf.
    public sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that concurrent requests can read through Default
        /// without any locking of their own.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default { get { return defaultInstance; } }

        /// <summary>
        /// The indexer returns the value as stored in configuration. The cast assumes the setting
        /// is typed as a string.
        /// </summary>
        [ApplicationScopedSetting] public string DB01SERVER { get { return (string)this["DB01SERVER"]; } }
        [ApplicationScopedSetting] public string DB01NAME { get { return (string)this["DB01NAME"]; } }
        [ApplicationScopedSetting] public string DB01USERID { get { return (string)this["DB01USERID"]; } }
        [ApplicationScopedSetting] public string DB01PASSWORD { get { return (string)this["DB01PASSWORD"]; } }
        [ApplicationScopedSetting] public string DB02SERVER { get { return (string)this["DB02SERVER"]; } }
        [ApplicationScopedSetting] public string DB02NAME { get { return (string)this["DB02NAME"]; } }
        [ApplicationScopedSetting] public string DB02USERID { get { return (string)this["DB02USERID"]; } }
        [ApplicationScopedSetting] public string DB02PASSWORD { get { return (string)this["DB02PASSWORD"]; } }
        [ApplicationScopedSetting] public string DB03SERVER { get { return (string)this["DB03SERVER"]; } }
        [ApplicationScopedSetting] public string DB03NAME { get { return (string)this["DB03NAME"]; } }
        [ApplicationScopedSetting] public string DB03USERID { get { return (string)this["DB03USERID"]; } }
        [ApplicationScopedSetting] public string DB03PASSWORD { get { return (string)this["DB03PASSWORD"]; } }
    }
}
