// Stand-in for the phone's Pocket Outlook store, the database behind
// Microsoft.WindowsMobile.PocketOutlook: contacts, appointments and the outbox, kept in
// pim.xml in the runtime device folder (DEVICE_DIR, default /var/tmp/wm-device) and shared
// by every program. Each change is written at once; each read loads the file anew.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.WindowsMobile.PocketOutlook
{
    /// <summary>One stored item: its folder, its id and its named values (a name may repeat).</summary>
    internal sealed class StoredItem
    {
        public int Id;
        public string Folder;
        public List<KeyValuePair<string, string>> Values = new List<KeyValuePair<string, string>>();

        public StoredItem(string folder) { Folder = folder; }

        public string Get(string name)
        {
            foreach (var v in Values)
                if (v.Key == name)
                    return v.Value;
            return null;
        }

        public void Set(string name, string value)
        {
            Values.RemoveAll(v => v.Key == name);
            if (value != null)
                Add(name, value);
        }

        public void Add(string name, string value) { Values.Add(new KeyValuePair<string, string>(name, value)); }

        public StoredItem Copy()
        {
            var copy = new StoredItem(Folder) { Id = Id };
            copy.Values.AddRange(Values);
            return copy;
        }
    }

    internal static class PimStore
    {
        public static string FilePath
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("DEVICE_DIR");
                return Path.Combine(string.IsNullOrEmpty(dir) ? "/var/tmp/wm-device" : dir, "pim.xml");
            }
        }

        /// <summary>A device path (\My Documents\x.jpg) as this machine's path (/My Documents/x.jpg).</summary>
        public static string LocalPath(string devicePath)
        {
            string path = devicePath.Replace('\\', '/');
            return path.StartsWith("/") ? path : "/" + path;
        }

        /// <summary>Copies of the items of one folder, in the order they were added.</summary>
        public static List<StoredItem> Items(string folder)
        {
            int next;
            return Load(out next).Where(i => i.Folder == folder).ToList();
        }

        /// <summary>Stores a new item (it gets its id) or replaces the stored one of its id.</summary>
        public static void Save(StoredItem item)
        {
            int next;
            List<StoredItem> items = Load(out next);
            int at = items.FindIndex(i => i.Id == item.Id);
            if (item.Id == 0 || at < 0)
            {
                item.Id = next++;
                items.Add(item.Copy());
            }
            else
                items[at] = item.Copy();
            Write(items, next);
        }

        public static void Delete(int id)
        {
            int next;
            List<StoredItem> items = Load(out next);
            items.RemoveAll(i => i.Id == id);
            Write(items, next);
        }

        static List<StoredItem> Load(out int next)
        {
            var items = new List<StoredItem>();
            next = 1;
            if (!File.Exists(FilePath))
                return items;
            XElement root = XDocument.Load(FilePath).Root;
            next = (int)root.Attribute("next");
            foreach (XElement e in root.Elements("item"))
            {
                var item = new StoredItem((string)e.Attribute("folder")) { Id = (int)e.Attribute("id") };
                foreach (XElement v in e.Elements("v"))
                    item.Add((string)v.Attribute("name"), v.Value);
                items.Add(item);
            }
            return items;
        }

        static void Write(List<StoredItem> items, int next)
        {
            var root = new XElement("pim", new XAttribute("next", next),
                items.Select(i => new XElement("item", new XAttribute("id", i.Id), new XAttribute("folder", i.Folder),
                    i.Values.Select(v => new XElement("v", new XAttribute("name", v.Key), v.Value)))));
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            string temp = FilePath + ".new";
            new XDocument(root).Save(temp);
            if (File.Exists(FilePath))
                File.Replace(temp, FilePath, null);
            else
                File.Move(temp, FilePath);
        }
    }

    /// <summary>What contacts, appointments and messages share: their values in the store.</summary>
    public abstract class PimItem
    {
        internal StoredItem Data;

        internal PimItem(string folder) { Data = new StoredItem(folder); }

        internal string GetText(string name) { return Data.Get(name); }
        internal void SetText(string name, string value) { Data.Set(name, value); }

        internal T Get<T>(string name, T unset)
        {
            string text = Data.Get(name);
            if (text == null)
                return unset;
            if (typeof(T) == typeof(DateTime))
                return (T)(object)DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            if (typeof(T) == typeof(TimeSpan))
                return (T)(object)TimeSpan.Parse(text, CultureInfo.InvariantCulture);
            if (typeof(T).IsEnum)
                return (T)Enum.Parse(typeof(T), text);
            return (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture);
        }

        internal void Set<T>(string name, T value)
        {
            string text = value is DateTime ? ((DateTime)(object)value).ToString("o", CultureInfo.InvariantCulture)
                : Convert.ToString(value, CultureInfo.InvariantCulture);
            Data.Set(name, text);
        }
    }
}
