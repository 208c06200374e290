// Stand-in for the Parse SDK: keeps saved rows per class in a local JSON file
// (parse-<className>.json under Application.persistentDataPath) instead of a server.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;

namespace Parse
{
    public class ParseObject
    {
        // Continuations run on the thread pool, so file access is serialized.
        static readonly object fileLock = new object();

        readonly string className;
        readonly Dictionary<string, object> values;

        public ParseObject(string className)
            : this(className, new Dictionary<string, object>())
        {
        }

        ParseObject(string className, Dictionary<string, object> values)
        {
            this.className = className;
            this.values = values;
        }

        public object this[string key]
        {
            get { return values[key]; }
            set { values[key] = value; }
        }

        /// <summary>
        /// Each call appends a new row, so saving the same object twice stores it twice, whereas
        /// the SDK updates the one server object.
        /// </summary>
        public Task SaveAsync(CancellationToken cancellationToken)
        {
            return Task.Run(() =>
            {
                lock (fileLock)
                {
                    List<Dictionary<string, object>> rows = Load(className).Select(r => r.values).ToList();
                    rows.Add(values);
                    Directory.CreateDirectory(Application.persistentDataPath);
                    File.WriteAllText(FilePath(className), JsonSerializer.Serialize(rows));
                }
            }, cancellationToken);
        }

        public static ParseQuery<ParseObject> GetQuery(string className)
        {
            return new ParseQuery<ParseObject>(className, null);
        }

        // Numbers come back as Int64 (or double if not whole), strings as string.
        internal static List<ParseObject> Load(string className)
        {
            List<ParseObject> rows = new List<ParseObject>();
            lock (fileLock)
            {
                string path = FilePath(className);
                if (!File.Exists(path))
                {
                    return rows;
                }
                foreach (Dictionary<string, JsonElement> row in JsonSerializer.Deserialize<List<Dictionary<string, JsonElement>>>(File.ReadAllText(path)))
                {
                    Dictionary<string, object> values = new Dictionary<string, object>();
                    foreach (KeyValuePair<string, JsonElement> field in row)
                    {
                        values[field.Key] = ToValue(field.Value);
                    }
                    rows.Add(new ParseObject(className, values));
                }
            }
            return rows;
        }

        internal object GetOrNull(string key)
        {
            object value;
            values.TryGetValue(key, out value);
            return value;
        }

        static object ToValue(JsonElement element)
        {
            // JSON objects and arrays become null here, whereas the SDK returns nested
            // dictionaries and lists.
            switch (element.ValueKind)
            {
                case JsonValueKind.Number:
                    long whole;
                    if (element.TryGetInt64(out whole))
                    {
                        return whole;
                    }
                    return element.GetDouble();
                case JsonValueKind.String:
                    return element.GetString();
                case JsonValueKind.True:
                    return true;
                case JsonValueKind.False:
                    return false;
                default:
                    return null;
            }
        }

        static string FilePath(string className)
        {
            return Path.Combine(Application.persistentDataPath, "parse-" + className + ".json");
        }
    }

    public class ParseQuery<T> where T : ParseObject
    {
        readonly string className;
        readonly string descendingKey;

        internal ParseQuery(string className, string descendingKey)
        {
            this.className = className;
            this.descendingKey = descendingKey;
        }

        public ParseQuery<T> OrderByDescending(string key)
        {
            return new ParseQuery<T>(className, key);
        }

        public Task<IEnumerable<T>> FindAsync(CancellationToken cancellationToken)
        {
            return Task.Run(() =>
            {
                // Every stored row comes back, whereas the SDK's queries return at most 100
                // results unless a limit is set.
                IEnumerable<ParseObject> rows = ParseObject.Load(className);
                if (descendingKey != null)
                {
                    rows = rows.OrderByDescending(r => r.GetOrNull(descendingKey), Comparer<object>.Default).ToList();
                }
                return rows.Cast<T>();
            }, cancellationToken);
        }
    }
}
