using System;
using System.IO;
using System.Xml.Serialization;

namespace Melridor.Chilibase.AddInN
{
    /// <summary>
    /// The user's settings, stored by Storage.
    /// </summary>
    public class Settings
    {
        public const string FileName = "Settings.xml";

        public ExplorerPosition Position { get; set; } = ExplorerPosition.ReadingPaneRight;

        /// <summary>
        /// Whether each column of the person panel shows, in its order: Rank, Importance,
        /// Description, Last contact, Last to/cc/bcc, Last to, Last from.
        /// </summary>
        public bool[] Columns { get; set; } = new bool[] { true, true, true, true, true, true, true };

        public bool ShowMe { get; set; }
        public bool ShowSpam { get; set; }
        public bool AutoRank { get; set; }

        public Settings Copy()
        {
            Settings copy = (Settings)MemberwiseClone();
            copy.Columns = (bool[])Columns.Clone();
            return copy;
        }
    }

    /// <summary>
    /// Keeps the add-in's files as XML in a Chilibase folder under the user's application data.
    /// </summary>
    public static class Storage
    {
        private static string GetPath(string fileName)
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Chilibase");
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, fileName);
        }

        /// <summary>
        /// Returns a new T while nothing is stored.
        /// </summary>
        public static T Load<T>(string fileName) where T : new()
        {
            string path = GetPath(fileName);
            if (!File.Exists(path)) return new T();
            using (Stream stream = File.OpenRead(path))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }

        public static void Save<T>(T value, string fileName)
        {
            using (Stream stream = File.Create(GetPath(fileName)))
            {
                new XmlSerializer(typeof(T)).Serialize(stream, value);
            }
        }
    }
}
