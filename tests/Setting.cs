using System;
using System.Configuration;
using System.Reflection;

namespace InspectorNetworkChecker.Tests
{
    /// <summary>
    /// Gives one appSettings key another value until disposed. Mono neither lets the loaded
    /// settings be changed nor reloads them from a saved file; it builds them on each read from
    /// the configuration its config system keeps loaded, so that configuration is changed.
    /// </summary>
    internal sealed class Setting : IDisposable
    {
        private readonly string key;
        private readonly string original;

        public Setting(string key, string value)
        {
            this.key = key;
            this.original = Set(key, value);
        }

        public void Dispose()
        {
            Set(this.key, this.original);
        }

        private static string Set(string key, string value)
        {
            string original = ConfigurationManager.AppSettings[key];
            object configSystem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Configuration configuration = (Configuration)configSystem.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(configSystem);
            configuration.AppSettings.Settings[key].Value = value;
            return original;
        }
    }
}
