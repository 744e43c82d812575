/*
 * Keeps one process-wide table per TItem, mapping an item's exact type to a string-keyed map of
 * items, with every access under a lock on the table. Register files each item under its runtime
 * type, and Get<T> looks under typeof(T).
 */
namespace xxeeh {
    using System;
    using System.Collections.Generic;

    class TypedFactoryRegistrator<TItem> where TItem : class {
        /// <summary>
        /// Static in a generic class, so all subclasses sharing one TItem share this table.
        /// </summary>
        static Dictionary<Type, Dictionary<string, TItem>> registry = new Dictionary<Type, Dictionary<string, TItem>>();

        public static T Get<T>(string key) where T : TItem {
            lock (TypedFactoryRegistrator<TItem>.registry) {
                // A lookup adds an empty map for an unseen T, and it only finds items whose
                // runtime type is exactly T.
                if (!TypedFactoryRegistrator<TItem>.registry.TryGetValue(typeof(T), out Dictionary<string, TItem> items)) {
                    items = new Dictionary<string, TItem>();
                    TypedFactoryRegistrator<TItem>.registry.Add(typeof(T), items);
                }
                // A null key is treated as the empty string.
                if (key == null)
                    key = "";
                // A missing key yields default(T), which is null.
                if (!items.ContainsKey(key))
                    return default(T);
                return (T)items[key];
            }
        }

        public static void Register(TItem item, string key) {
            lock (TypedFactoryRegistrator<TItem>.registry) {
                if (!TypedFactoryRegistrator<TItem>.registry.TryGetValue(item.GetType(), out Dictionary<string, TItem> items)) {
                    items = new Dictionary<string, TItem>();
                    TypedFactoryRegistrator<TItem>.registry.Add(item.GetType(), items);
                }
                if (key == null)
                    key = "";
                // The first registration for a type and key wins; later ones are ignored.
                if (!items.ContainsKey(key))
                    items.Add(key, item);
            }
        }

        public static void Clear() {
            lock (TypedFactoryRegistrator<TItem>.registry) {
                foreach (Dictionary<string, TItem> items in TypedFactoryRegistrator<TItem>.registry.Values) {
                    items.Clear();
                }
                TypedFactoryRegistrator<TItem>.registry.Clear();
            }
        }
    }
}
