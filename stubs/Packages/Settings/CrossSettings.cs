// Stand-in of Xam.Plugins.Settings: a key/value store persisted as JSON in the app data folder ($JALBEVIO_HOME, default ~/.jalbevio).
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Plugin.Settings.Abstractions;

namespace Plugin.Settings.Abstractions
{
    /// <summary>
    /// The settings store the app reads and writes.
    /// </summary>
    public interface ISettings
    {
        string GetValueOrDefault(string key, string defaultValue, string fileName = null);
        bool AddOrUpdateValue(string key, string value, string fileName = null);
        void Remove(string key, string fileName = null);
    }
}

namespace Plugin.Settings
{
    /// <summary>
    /// Gives the one settings store of the app.
    /// </summary>
    public static class CrossSettings
    {
        private static readonly Lazy<ISettings> Implementation = new Lazy<ISettings>(() => new FileSettings(Path.Combine(AppDataFolder, "settings.json")));

        public static ISettings Current => Implementation.Value;

        /// <summary>
        /// The app data folder: $JALBEVIO_HOME, default ~/.jalbevio.
        /// </summary>
        public static string AppDataFolder
        {
            get
            {
                var home = Environment.GetEnvironmentVariable("JALBEVIO_HOME");
                return string.IsNullOrEmpty(home)
                    ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".jalbevio")
                    : home;
            }
        }
    }

    /// <summary>
    /// Keeps every value in one JSON file, rewritten on each change.
    /// </summary>
    public class FileSettings : ISettings
    {
        private readonly object _lock = new object();
        private readonly string _path;

        public FileSettings(string path)
        {
            _path = path;
        }

        public string GetValueOrDefault(string key, string defaultValue, string fileName = null)
        {
            lock (_lock)
            {
                return Load().TryGetValue(key, out var value) ? value : defaultValue;
            }
        }

        public bool AddOrUpdateValue(string key, string value, string fileName = null)
        {
            lock (_lock)
            {
                var values = Load();
                // A null value removes the key, as the plugin does.
                if (value == null)
                    values.Remove(key);
                else
                    values[key] = value;
                Save(values);
                return true;
            }
        }

        public void Remove(string key, string fileName = null)
        {
            lock (_lock)
            {
                var values = Load();
                if (values.Remove(key))
                    Save(values);
            }
        }

        private Dictionary<string, string> Load()
        {
            if (!File.Exists(_path))
                return new Dictionary<string, string>();
            return JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(_path)) ?? new Dictionary<string, string>();
        }

        private void Save(Dictionary<string, string> values)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(_path));
            File.WriteAllText(_path, JsonConvert.SerializeObject(values, Formatting.Indented));
        }
    }
}
