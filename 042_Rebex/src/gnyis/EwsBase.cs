/*
 * Keeps process-wide, lock-guarded tables that map an object's runtime type and a string name to
 * one registered instance. NamedRegistry holds the tables, and the two wrappers work out the name
 * from the item itself. The static field belongs to each closed generic type, so every TBase gets
 * its own table, and each wrapper shares the table of its base instantiation.
 */
namespace gnyis
{
    using System;
    using System.Collections.Generic;

    internal class NamedRegistry<TBase> where TBase : class
    {
        /// <summary>
        /// The outer key is the exact runtime type and the inner key is the name; a null name is
        /// stored as the empty string.
        /// </summary>
        static Dictionary<Type, Dictionary<string, TBase>> registry;

        static NamedRegistry()
        {
            NamedRegistry<TBase>.registry = new Dictionary<Type, Dictionary<string, TBase>>();
        }

        /// <summary>
        /// Searches by typeof(T), while Register files items by item.GetType(), so asking with a
        /// base type misses derived instances and returns default(T). A lookup for an unseen type
        /// also adds an empty inner table.
        /// </summary>
        public static T Find<T>(string name) where T : TBase
        {
            lock (registry)
            {
                if (!(registry.TryGetValue(typeof(T), out var entries)))
                {
                    entries = new Dictionary<string, TBase>();

                    registry.Add(typeof(T), entries);
                }

                if (name == null)
                {
                    name = "";
                }

                if (entries.ContainsKey(name))
                {
                    return (T)entries[name];
                }
                return default(T);
            }
        }

        /// <summary>
        /// The first item for a given type and name wins; later items with the same pair are
        /// silently dropped.
        /// </summary>
        public static void Register(TBase item, string name)
        {
            lock (registry)
            {
                if (!(registry.TryGetValue(item.GetType(), out var entries)))
                {
                    entries = new Dictionary<string, TBase>();

                    registry.Add(item.GetType(), entries);
                }

                if (name == null)
                {
                    name = "";
                }

                if (!(entries.ContainsKey(name)))
                {
                    entries.Add(name, item);
                }
            }
        }

        public static void Clear()
        {
            lock (registry)
            {
                foreach (var entries in registry.Values)
                {
                    entries.Clear();
                }
                registry.Clear();
            }
        }
    }

    internal class MethodRegistry : NamedRegistry<mnolt>
    {
        public static T FindMethod<T>(string name) where T : mnolt
        {
            return NamedRegistry<mnolt>.Find<T>(name);
        }

        public static void RegisterMethod(mnolt method)
        {
            // The key is boczq and mmwtr joined by a slash, so values A and B give "A/B".
            NamedRegistry<mnolt>.Register(method, method.boczq + "/" + method.mmwtr);
        }
    }

    internal class SerializerRegistry : NamedRegistry<xirwb>
    {
        public static T FindSerializer<T>(string name) where T : xirwb
        {
            return NamedRegistry<xirwb>.Find<T>(name);
        }

        public static void RegisterSerializer(xirwb serializer)
        {
            NamedRegistry<xirwb>.Register(serializer, serializer.bqqvc);
        }
    }
}
