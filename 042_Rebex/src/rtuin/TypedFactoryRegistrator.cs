/*
 * Keeps a static registry, separate for each TItem type, that maps an item's exact type and a
 * string key to one instance. Every operation locks the cache, and a null key is treated as an
 * empty string.
 */
namespace rtuin {
  using System.Collections.Generic;

  internal class TypedFactoryRegistrator<TItem> where TItem : class {
    private static Dictionary<System.Type, Dictionary<string, TItem>> cache = new Dictionary<System.Type, Dictionary<string, TItem>>();

    public static T Get<T>(string key) where T : TItem {
      lock (cache) {
        Dictionary<string, TItem> values;
        // Buckets are found by typeof(T), while Register files items under their runtime type, so
        // an instance of a subclass of T is not found here. A miss returns default(T) and leaves
        // an empty bucket behind.
        if (!cache.TryGetValue(typeof(T), out values)) {
          values = new Dictionary<string, TItem>();
          cache.Add(typeof(T), values);
        }

        key = key ?? "";
        return values.ContainsKey(key) ? (T)(object)values[key] : default(T);
      }
    }

    public static void Register(TItem item, string key) {
      lock (cache) {
        Dictionary<string, TItem> values;
        if (!cache.TryGetValue(item.GetType(), out values)) {
          values = new Dictionary<string, TItem>();
          cache.Add(item.GetType(), values);
        }

        key = key ?? "";
        // The first registration for a key wins, and later ones are silently ignored.
        if (!values.ContainsKey(key)) {
          values.Add(key, item);
        }
      }
    }

    public static void Clear() {
      lock (cache) {
        foreach (Dictionary<string, TItem> values in cache.Values) {
          values.Clear();
        }
        cache.Clear();
      }
    }
  }
}
