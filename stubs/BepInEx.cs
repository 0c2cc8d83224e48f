// Stand-in for the BepInEx mod loader (plugins, configuration, logging).
// A plain stand-in written for this plugin's host, not the real loader.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using BepInEx.Configuration;
using BepInEx.Logging;

namespace BepInEx
{
    [AttributeUsage(AttributeTargets.Class)]
    public class BepInPlugin : Attribute
    {
        public string GUID, Name, Version;
        public BepInPlugin(string guid, string name, string version) { GUID = guid; Name = name; Version = version; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class BepInDependency : Attribute
    {
        public enum DependencyFlags { HardDependency = 1, SoftDependency = 2 }
        /// <summary>
        /// The arguments are dropped here. BepInEx records the dependency and refuses to load a
        /// plugin whose hard dependency is missing.
        /// </summary>
        public BepInDependency(string guid, DependencyFlags flags = DependencyFlags.HardDependency) { }
    }

    public class PluginInfo
    {
        public string Location;
    }

    public static class Paths
    {
        /// <summary>Where the plugins' .cfg files are read from: BepInEx/config under the working folder.</summary>
        public static string ConfigPath = Path.Combine("BepInEx", "config");
    }

    public abstract class BaseUnityPlugin : UnityEngine.MonoBehaviour
    {
        /// <summary>The plugin's folder as the loader sets it before creating the plugin; null means the assembly's own.</summary>
        internal static string nextLocation;

        protected ManualLogSource Logger { get; }
        public ConfigFile Config { get; }
        public PluginInfo Info { get; }

        protected BaseUnityPlugin()
        {
            BepInPlugin meta = (BepInPlugin)Attribute.GetCustomAttribute(GetType(), typeof(BepInPlugin));
            Info = new PluginInfo { Location = nextLocation ?? GetType().Assembly.Location };
            Logger = new ManualLogSource(meta.Name);
            Config = new ConfigFile(Path.Combine(Paths.ConfigPath, meta.GUID + ".cfg"));
        }
    }
}

namespace BepInEx.Logging
{
    public class ManualLogSource
    {
        /// <summary>Every line logged, kept for reading.</summary>
        public static readonly List<string> Lines = new List<string>();
        public string SourceName;

        public ManualLogSource(string name) { SourceName = name; }

        private void Log(string level, object data)
        {
            string line = "[" + level.PadRight(7) + ":" + SourceName + "] " + data;
            Lines.Add(line);
            Console.WriteLine(line);
        }

        public void LogInfo(object data) { Log("Info", data); }
        public void LogWarning(object data) { Log("Warning", data); }
        public void LogError(object data) { Log("Error", data); }
    }
}

namespace BepInEx.Configuration
{
    public abstract class AcceptableValueBase
    {
        public abstract object Clamp(object value);
    }

    public class AcceptableValueRange<T> : AcceptableValueBase where T : IComparable
    {
        public T MinValue, MaxValue;
        public AcceptableValueRange(T min, T max) { MinValue = min; MaxValue = max; }

        public override object Clamp(object value)
        {
            T v = (T)value;
            if (v.CompareTo(MinValue) < 0) return MinValue;
            if (v.CompareTo(MaxValue) > 0) return MaxValue;
            return v;
        }
    }

    public class ConfigDescription
    {
        public string Description;
        public AcceptableValueBase AcceptableValues;
        public ConfigDescription(string description, AcceptableValueBase acceptableValues = null) { Description = description; AcceptableValues = acceptableValues; }
    }

    public abstract class ConfigEntryBase
    {
        public string Section, Key;
        public ConfigDescription Description;
    }

    public class ConfigEntry<T> : ConfigEntryBase
    {
        private T _value;
        public T DefaultValue;

        public T Value
        {
            get { return _value; }
            // No SettingChanged event is raised here, unlike BepInEx's ConfigEntry, which raises
            // it when the value changes.
            set { _value = Description.AcceptableValues != null ? (T)Description.AcceptableValues.Clamp(value) : value; }
        }
    }

    /// <summary>One plugin's settings: plain "[Section]" and "Key = value" lines read from its .cfg file.</summary>
    public class ConfigFile
    {
        private readonly Dictionary<string, string> _file = new Dictionary<string, string>();
        private readonly Dictionary<string, ConfigEntryBase> _entries = new Dictionary<string, ConfigEntryBase>();

        /// <summary>
        /// This stub only reads the file. BepInEx also writes it, saving each bound entry with its
        /// default and description.
        /// </summary>
        public ConfigFile(string path)
        {
            if (!File.Exists(path)) return;
            string section = "";
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]")) section = line.Substring(1, line.Length - 2).Trim();
                else if (line.Contains("=") && !line.StartsWith("#"))
                {
                    int eq = line.IndexOf('=');
                    _file[section + "." + line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                }
            }
        }

        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description)
        {
            return Bind(section, key, defaultValue, new ConfigDescription(description));
        }

        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, ConfigDescription description)
        {
            string id = section + "." + key;
            if (_entries.TryGetValue(id, out ConfigEntryBase known)) return (ConfigEntry<T>)known;
            ConfigEntry<T> entry = new ConfigEntry<T> { Section = section, Key = key, Description = description ?? new ConfigDescription(""), DefaultValue = defaultValue };
            // Text that Convert.ChangeType cannot turn into T, such as an enum name, throws here.
            // BepInEx parses enum names, and for unreadable text it logs a warning and keeps the
            // default.
            entry.Value = _file.TryGetValue(id, out string text) ? (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture) : defaultValue;
            _entries[id] = entry;
            return entry;
        }
    }
}
