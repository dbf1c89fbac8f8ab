// Stand-in for the phone's Pocket Outlook item collections (ContactCollection,
// AppointmentCollection): the items of one store folder as read when the collection was
// taken, Add stores a new item, Restrict keeps the items a condition holds for.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Microsoft.WindowsMobile.PocketOutlook
{
    /// <summary>The items of one folder; an IList, so a list box can show it as its DataSource.</summary>
    public abstract class PimItemCollection<T> : IList, IEnumerable<T> where T : PimItem
    {
        internal readonly List<T> items = new List<T>();
        readonly string folder;

        internal PimItemCollection(string folder, Func<StoredItem, T> make)
        {
            this.folder = folder;
            if (make != null)
                foreach (StoredItem data in PimStore.Items(folder))
                    items.Add(make(data));
        }

        public int Count { get { return items.Count; } }

        public T this[int index] { get { return items[index]; } }

        /// <summary>Stores the item in this collection's folder.</summary>
        public void Add(T item)
        {
            item.Data.Folder = folder;
            PimStore.Save(item.Data);
            items.Add(item);
        }

        public IEnumerator<T> GetEnumerator() { return items.GetEnumerator(); }

        /// <summary>
        /// The items for which "[Property] = value" or "[Property] &lt;&gt; value" holds: a value
        /// in quotes is text, any other a date and time in the current culture.
        /// </summary>
        internal void Keep(PimItemCollection<T> from, string condition)
        {
            Match m = Regex.Match(condition, "^\\s*\\[(\\w+)\\]\\s*(=|<>)\\s*(.*?)\\s*$");
            var property = typeof(T).GetProperty(m.Groups[1].Value);
            string literal = m.Groups[3].Value;
            bool quoted = literal.Length >= 2 && literal[0] == '"' && literal[literal.Length - 1] == '"';
            object wanted = quoted ? (object)literal.Substring(1, literal.Length - 2)
                : DateTime.Parse(literal, CultureInfo.CurrentCulture);
            foreach (T item in from.items)
            {
                object value = property.GetValue(item, null);
                bool equal = wanted is DateTime
                    ? value is DateTime && ((DateTime)value).Ticks == ((DateTime)wanted).Ticks
                    : string.Equals(Convert.ToString(value, CultureInfo.InvariantCulture), (string)wanted);
                if (equal == (m.Groups[2].Value == "="))
                    items.Add(item);
            }
        }

        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
        object IList.this[int index] { get { return items[index]; } set { throw new NotSupportedException(); } }
        bool IList.IsReadOnly { get { return true; } }
        bool IList.IsFixedSize { get { return true; } }
        int IList.Add(object value) { throw new NotSupportedException(); }
        void IList.Clear() { throw new NotSupportedException(); }
        bool IList.Contains(object value) { return items.Contains(value as T); }
        int IList.IndexOf(object value) { return items.IndexOf(value as T); }
        void IList.Insert(int index, object value) { throw new NotSupportedException(); }
        void IList.Remove(object value) { throw new NotSupportedException(); }
        void IList.RemoveAt(int index) { throw new NotSupportedException(); }
        bool ICollection.IsSynchronized { get { return false; } }
        object ICollection.SyncRoot { get { return items; } }
        void ICollection.CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
    }
}
