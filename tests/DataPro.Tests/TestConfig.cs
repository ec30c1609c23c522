using System;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;
using Xunit;

// The add-in keeps its state in statics (Basis, the Excel stand-in, settings): tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DataPro.Tests
{
    /// <summary>
    /// Writes appSettings into the test assembly's own .config, as the host program's .config does.
    /// </summary>
    public static class TestConfig
    {
        public static readonly string[] HostKeys = { "hostData", "hostDataEn", "hostLogin", "hostLoginEn", "hostAddinCenter", "hostAddinCenterEn" };

        /// <summary>Sets (or, for a null value, removes) the given settings and returns their previous values.</summary>
        public static Dictionary<string, string> SetAppSettings(IDictionary<string, string> values)
        {
            var map = new ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile };
            var config = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
            var previous = new Dictionary<string, string>();
            foreach (var pair in values)
            {
                previous[pair.Key] = config.AppSettings.Settings[pair.Key]?.Value;
                config.AppSettings.Settings.Remove(pair.Key);
                if (pair.Value != null)
                {
                    config.AppSettings.Settings.Add(pair.Key, pair.Value);
                }
            }
            config.Save(ConfigurationSaveMode.Full);
            ConfigurationManager.RefreshSection("appSettings");
            // Mono's RefreshSection keeps the configuration it read first (any section): drop it so the next read loads the file.
            var system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic)?.GetValue(null);
            system?.GetType().GetField("cfg", BindingFlags.Instance | BindingFlags.NonPublic)?.SetValue(system, null);
            return previous;
        }

        /// <summary>Points every host of the add-in at one base address.</summary>
        public static Dictionary<string, string> PointHostsAt(string baseAddress)
        {
            var values = new Dictionary<string, string>();
            foreach (var key in HostKeys)
            {
                values[key] = baseAddress;
            }
            return SetAppSettings(values);
        }
    }
}
