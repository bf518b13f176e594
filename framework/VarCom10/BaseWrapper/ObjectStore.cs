/*
 * Keeps every stored record as an XML element in one in-memory list, read at first use from
 * store.xml and from any seed files not read before, and written back whole on each Commit or
 * Delete. Records become elements by reflection over their fields. Scalar fields become
 * attributes, while nested records and lists become child elements. The element name is the short
 * class name unless two loaded classes share that name. One counter, saved with the file, gives
 * oids both to new records and to the protocol entry that each change adds. Every public access
 * takes one lock, under which the list, the counter and the seed names change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml.Linq;

namespace BaseWrapper
{
    /// <summary>
    /// The object store that every business object persists through: records kept by oid per class, written to
    /// one file (store.xml) in the data folder on each commit and read at start. An empty store is filled from
    /// the seed files (*.seed.xml) beside the assemblies; a seed file that joins later is read in once.
    /// Stored field types: string, bool, the integer and floating types, decimal, DateTime, enums, ObjectID,
    /// IStoreValue types, StoreRecord types (kept inline) and List&lt;T&gt; of any of these.
    /// Queries hand out fresh copies, so an object edited in a view changes the store only on Commit.
    /// </summary>
    public static class ObjectStore
    {
        /// <summary>The environment variable that names the data folder (tests use a temporary one).</summary>
        public const string DataFolderVariable = "ENTERPRISE_DATA";

        private const string StoreFileName = "store.xml";
        /// <summary>
        /// Guards mRecords, mSeeds and mNextOid, and the clearing of mTypes when an assembly loads.
        /// </summary>
        private static readonly object mLock = new object();
        /// <summary>
        /// Null until Load runs. Each element is one record, protocol entries included, in the
        /// order it was stored.
        /// </summary>
        private static List<XElement> mRecords;
        /// <summary>
        /// The names of the seed files already merged, saved in the "seeds" attribute, so each seed
        /// file is read only once.
        /// </summary>
        private static HashSet<string> mSeeds;
        /// <summary>
        /// The next oid to hand out, saved as "next"; a new store starts at 1.
        /// </summary>
        private static long mNextOid;
        /// <summary>
        /// Maps full and short class names to concrete StoreRecord types. It is null until
        /// ResolveType builds it, and it is cleared whenever an assembly loads.
        /// </summary>
        private static Dictionary<string, Type> mTypes;

        /// <summary>The folder the store file lives in: $ENTERPRISE_DATA, else the user's application data.</summary>
        public static string GetDataFolder()
        {
            string folder = Environment.GetEnvironmentVariable(DataFolderVariable);
            if (string.IsNullOrEmpty(folder))
                folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Enterprise");
            // Does nothing when the folder exists, so Save can always write into it.
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>Forgets what was read, so the next call reads the data folder again.</summary>
        public static void Reset()
        {
            lock (mLock)
            {
                // mSeeds and mNextOid are left as they are, because Load sets both again whenever
                // mRecords is null.
                mRecords = null;
                mTypes = null;
            }
        }

        /// <summary>All stored records of type T and its subclasses, in the order they were stored.</summary>
        public static List<T> GetAll<T>() where T : StoreRecord
        {
            return GetAll<T>(null);
        }

        public static List<T> GetAll<T>(Predicate<T> match) where T : StoreRecord
        {
            var result = new List<T>();
            lock (mLock)
            {
                Load();
                foreach (XElement e in mRecords)
                {
                    // An element whose name matches no loaded type, or a short name shared by two
                    // types, is skipped rather than failing.
                    Type type = ResolveType(e.Name.LocalName);
                    if (type == null || !typeof(T).IsAssignableFrom(type))
                        continue;
                    // Builds a new object from the XML on every call, so results are copies and
                    // editing them leaves the store unchanged.
                    T record = (T)ReadRecord(e, type);
                    // The match sees the finished copy, so every record of a fitting type is built
                    // before it is filtered.
                    if (match == null || match(record))
                        result.Add(record);
                }
            }
            return result;
        }

        /// <summary>The stored record of that oid, or null.</summary>
        public static T Get<T>(string oid) where T : StoreRecord
        {
            // Null or empty oids give null without reading the store.
            if (string.IsNullOrEmpty(oid))
                return null;
            lock (mLock)
            {
                Load();
                foreach (XElement e in mRecords)
                {
                    // The first element with that oid whose class is T or a subclass of T is
                    // returned.
                    if ((string)e.Attribute("oid") != oid)
                        continue;
                    Type type = ResolveType(e.Name.LocalName);
                    if (type != null && typeof(T).IsAssignableFrom(type))
                        return (T)ReadRecord(e, type);
                }
            }
            return null;
        }

        /// <summary>Stores the records (a new one gets its oid here) and writes the store file once.</summary>
        public static void Commit(params StoreRecord[] records)
        {
            lock (mLock)
            {
                Load();
                foreach (StoreRecord record in records)
                {
                    // A new record takes the counter as text; with mNextOid at 7 it gets "7" and
                    // the counter moves to 8.
                    if (!record.IsStored())
                        record.SetStoreOid((mNextOid++).ToString(CultureInfo.InvariantCulture));
                    // Written after the oid is set, so the element carries it.
                    XElement e = WriteRecord(record);
                    // Matched by both class and oid, as IsStoredAs requires.
                    int index = mRecords.FindIndex(r => IsStoredAs(r, record));
                    // The protocol entry is built from the record, the old element (null for a new
                    // record) and the new element, before the list changes.
                    StoreRecord protocol = VFrameworkComponents.ProtocolEntry.Create(record, index < 0 ? null : mRecords[index], e);
                    if (index < 0)
                        mRecords.Add(e);
                    else
                        mRecords[index] = e;
                    // The protocol entry is stored after the record and takes the next oid.
                    AddProtocol(protocol);
                }
                // Writes the file once for all records of the call.
                Save();
            }
        }

        /// <summary>Removes the records from the store and writes the store file.</summary>
        public static void Delete(params StoreRecord[] records)
        {
            lock (mLock)
            {
                Load();
                foreach (StoreRecord record in records)
                {
                    // The first stored element is kept for the protocol entry before RemoveAll
                    // drops every element that matches.
                    XElement stored = mRecords.Find(r => IsStoredAs(r, record));
                    mRecords.RemoveAll(r => IsStoredAs(r, record));
                    // A record that was never stored adds no protocol entry, but the file is still
                    // written.
                    AddProtocol(stored == null ? null : VFrameworkComponents.ProtocolEntry.Create(record, stored, null));
                }
                Save();
            }
        }

        /// <summary>True when the element is that record: the same class and the same oid (oids are kept per class).</summary>
        private static bool IsStoredAs(XElement e, StoreRecord record)
        {
            // The element's class must be exactly the record's runtime type, so a subclass record
            // never matches an element of its base class.
            return (string)e.Attribute("oid") == record.GetStoreOid() && ResolveType(e.Name.LocalName) == record.GetType();
        }

        /// <summary>Stores the change-protocol entry of a commit or delete (none for null).</summary>
        private static void AddProtocol(StoreRecord protocol)
        {
            if (protocol == null)
                return;
            // The protocol entry takes its oid from the same counter as records, so oids stay
            // distinct across both.
            protocol.SetStoreOid((mNextOid++).ToString(CultureInfo.InvariantCulture));
            mRecords.Add(WriteRecord(protocol));
        }

        private static void Load()
        {
            // Reads only once, until Reset sets mRecords to null again.
            if (mRecords != null)
                return;
            mRecords = new List<XElement>();
            mSeeds = new HashSet<string>();
            mNextOid = 1;
            string file = Path.Combine(GetDataFolder(), StoreFileName);
            if (File.Exists(file))
            {
                XElement root = XElement.Load(file);
                // A missing "next" attribute starts the counter at 1.
                mNextOid = (long?)root.Attribute("next") ?? 1;
                // The seed names are separated by semicolons; empty entries are dropped.
                foreach (string seed in ((string)root.Attribute("seeds") ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                    mSeeds.Add(seed);
                mRecords.AddRange(root.Elements());
            }
            bool seeded = false;
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            // Seed files are taken in ordinal name order, so their records are appended the same
            // way on every run: "a.seed.xml" comes before "b.seed.xml".
            foreach (string seedFile in Directory.GetFiles(baseDir, "*.seed.xml").OrderBy(f => f, StringComparer.Ordinal))
            {
                string name = Path.GetFileName(seedFile);
                // A seed that was merged before is skipped, so a seed file added later is merged
                // into an existing store exactly once.
                if (mSeeds.Contains(name))
                    continue;
                mRecords.AddRange(XElement.Load(seedFile).Elements());
                mSeeds.Add(name);
                seeded = true;
            }
            // Written at once, so the new seed names are recorded even if no commit follows.
            if (seeded)
                Save();
        }

        private static void Save()
        {
            // The root carries the counter and the sorted seed names, so Load restores both.
            var root = new XElement("Store",
                new XAttribute("next", mNextOid),
                new XAttribute("seeds", string.Join(";", mSeeds.OrderBy(s => s, StringComparer.Ordinal))),
                mRecords);
            string file = Path.Combine(GetDataFolder(), StoreFileName);
            string temp = file + ".tmp";
            // The new content goes to a temporary file first, and the old file is replaced only
            // after that write has finished.
            root.Save(temp);
            if (File.Exists(file))
                File.Delete(file);
            File.Move(temp, file);
        }

        private static Type ResolveType(string name)
        {
            // A local copy, because OnAssemblyLoad may set mTypes to null during the lookup.
            Dictionary<string, Type> known = mTypes;
            if (known == null)
            {
                known = new Dictionary<string, Type>();
                var ambiguous = new HashSet<string>();
                foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type[] types;
                    // When some types fail to load, the ones that did load are still used; an
                    // assembly that fails in any other way is skipped.
                    try { types = assembly.GetTypes(); }
                    catch (ReflectionTypeLoadException ex) { types = ex.Types.Where(t => t != null).ToArray(); }
                    catch (Exception) { continue; }
                    foreach (Type t in types)
                    {
                        if (!typeof(StoreRecord).IsAssignableFrom(t) || t.IsAbstract)
                            continue;
                        // The full name is always mapped; the short name is mapped only while one
                        // type alone has it.
                        known[t.FullName] = t;
                        // Two classes named Contact in different namespaces keep both of their
                        // full names, but "Contact" is marked ambiguous and removed, so elements
                        // for them must use full names.
                        if (known.ContainsKey(t.Name) && known[t.Name] != t)
                            ambiguous.Add(t.Name);
                        else
                            known[t.Name] = t;
                    }
                }
                foreach (string a in ambiguous)
                    known.Remove(a);
                mTypes = known;
                // Removing before adding keeps the handler registered only once, however often the
                // map is rebuilt.
                AppDomain.CurrentDomain.AssemblyLoad -= OnAssemblyLoad;
                AppDomain.CurrentDomain.AssemblyLoad += OnAssemblyLoad;
            }
            Type type;
            return known.TryGetValue(name, out type) ? type : null;
        }

        private static void OnAssemblyLoad(object sender, AssemblyLoadEventArgs args)
        {
            // A new assembly may bring new record types or make a short name ambiguous, so the map
            // is rebuilt at the next lookup.
            lock (mLock)
                mTypes = null;
        }

        private static string ElementName(Type type)
        {
            // The short name is used only when it resolves back to this very type; otherwise the
            // full name is used, so reading finds the type again.
            return ResolveType(type.Name) == type ? type.Name : type.FullName;
        }

        private static IEnumerable<FieldInfo> StoredFields(Type type)
        {
            // Walks up the base classes so inherited fields such as mOid are included;
            // DeclaredOnly keeps each field from being listed twice.
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Skips [NonSerialized] fields, auto-property backing fields (whose names
                    // contain '<') and fields of any type the store cannot hold; these are neither
                    // written nor read.
                    if (f.IsNotSerialized || f.Name.Contains("<") || !IsStorable(f.FieldType))
                        continue;
                    yield return f;
                }
            }
        }

        private static bool IsScalar(Type t)
        {
            // A Nullable<T> is judged by its T.
            t = Nullable.GetUnderlyingType(t) ?? t;
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime)
                || t == typeof(ObjectID) || typeof(IStoreValue).IsAssignableFrom(t);
        }

        private static bool IsStorable(Type t)
        {
            if (IsScalar(t) || typeof(StoreRecord).IsAssignableFrom(t))
                return true;
            // Lists are checked by their item type, so a List<List<string>> is storable too.
            return t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) && IsStorable(t.GetGenericArguments()[0]);
        }

        private static string ToText(object value)
        {
            // Keeps whole seconds with no time zone, so fractions of a second and the date's kind
            // are lost in a round trip.
            if (value is DateTime)
                return ((DateTime)value).ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture);
            if (value is IStoreValue)
                return ((IStoreValue)value).ToStoreText();
            // Numbers and enums are written in the invariant culture; an enum gives its name.
            if (value is IFormattable)
                return ((IFormattable)value).ToString(null, CultureInfo.InvariantCulture);
            // A bool lands here and is written as "True" or "False", which FromText reads
            // case-insensitively.
            return value.ToString();
        }

        private static object FromText(string text, Type t)
        {
            t = Nullable.GetUnderlyingType(t) ?? t;
            if (t == typeof(string))
                return text;
            if (t == typeof(ObjectID))
                return new ObjectID(text);
            // Expects the enum name written by ToText; an unknown name throws.
            if (t.IsEnum)
                return Enum.Parse(t, text);
            if (t == typeof(DateTime))
                return DateTime.Parse(text, CultureInfo.InvariantCulture);
            // Only "1" or "true" in any case gives true; any other text gives false.
            if (t == typeof(bool))
                return text == "1" || text.Equals("true", StringComparison.OrdinalIgnoreCase);
            if (typeof(IStoreValue).IsAssignableFrom(t))
            {
                var value = (IStoreValue)Activator.CreateInstance(t, true);
                value.FromStoreText(text);
                return value;
            }
            // The remaining numeric types are parsed in the invariant culture; text that is not a
            // number throws.
            return Convert.ChangeType(text, t, CultureInfo.InvariantCulture);
        }

        private static XElement WriteRecord(StoreRecord record)
        {
            var e = new XElement(ElementName(record.GetType()));
            foreach (FieldInfo f in StoredFields(record.GetType()))
            {
                object value = f.GetValue(record);
                // The oid is always written as the "oid" attribute, even when empty. Other null
                // fields are left out, so reading leaves them at the value the record is created
                // with.
                if (f.Name == "mOid")
                    e.Add(new XAttribute("oid", value ?? ""));
                else if (value != null)
                    e.Add(WriteValue(f.Name, value, f.FieldType));
            }
            return e;
        }

        private static object WriteValue(string name, object value, Type type)
        {
            if (IsScalar(type))
                return new XAttribute(name, ToText(value));
            // A nested record sits inside an element named after the field, which keeps the
            // record's own class name for reading.
            if (value is StoreRecord)
                return new XElement(name, WriteRecord((StoreRecord)value));
            // Anything else here is a List<T>, as IsStorable allows.
            var list = new XElement(name);
            Type item = type.GetGenericArguments()[0];
            // Null items become <null/>, record items are written in place, and scalar items
            // become <item> elements holding their text.
            foreach (object o in (IList)value)
            {
                if (o == null)
                    list.Add(new XElement("null"));
                else if (o is StoreRecord)
                    list.Add(WriteRecord((StoreRecord)o));
                else
                    list.Add(new XElement("item", ToText(o)));
            }
            return list;
        }

        private static object ReadRecord(XElement e, Type type)
        {
            object record;
            // Uses a parameterless constructor, even a non-public one. Without one the object is
            // created uninitialised, field initialisers do not run, and fields absent from the XML
            // stay null or zero.
            try { record = Activator.CreateInstance(type, true); }
            catch (MissingMethodException) { record = FormatterServices.GetUninitializedObject(type); }
            foreach (FieldInfo f in StoredFields(type))
            {
                // mOid is read from the "oid" attribute that WriteRecord writes.
                string name = f.Name == "mOid" ? "oid" : f.Name;
                if (IsScalar(f.FieldType))
                {
                    XAttribute a = e.Attribute(name);
                    // A missing attribute leaves the field at its constructed value.
                    if (a != null)
                        f.SetValue(record, FromText(a.Value, f.FieldType));
                    continue;
                }
                XElement child = e.Element(name);
                if (child == null)
                    continue;
                if (typeof(StoreRecord).IsAssignableFrom(f.FieldType))
                {
                    XElement inner = child.Elements().FirstOrDefault();
                    // The inner element's name chooses the class, so a subclass comes back as
                    // itself; an unknown name falls back to the field's declared type.
                    f.SetValue(record, inner == null ? null : ReadRecord(inner, ResolveType(inner.Name.LocalName) ?? f.FieldType));
                    continue;
                }
                Type item = f.FieldType.GetGenericArguments()[0];
                // A new list replaces whatever the constructor set.
                var list = (IList)Activator.CreateInstance(f.FieldType);
                foreach (XElement i in child.Elements())
                {
                    if (i.Name.LocalName == "null")
                        list.Add(null);
                    else if (typeof(StoreRecord).IsAssignableFrom(item))
                        list.Add(ReadRecord(i, ResolveType(i.Name.LocalName) ?? item));
                    else
                        list.Add(FromText(i.Value, item));
                }
                f.SetValue(record, list);
            }
            return record;
        }
    }
}
