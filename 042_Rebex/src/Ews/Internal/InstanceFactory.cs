/*
 * Keeps a process-wide, lock-guarded registry of shared instances, grouped first by each
 * instance's runtime type and then by a string key. The static table belongs to each constructed
 * InstanceFactory<T0>, so different T0 arguments have separate registries.
 */
using System;
using System.Collections.Generic;


namespace Ews.Internal
{
    /// <summary>
    /// Provides access to predefined instances of specified type.
    /// </summary>
    /// <typeparam name="T0">Type of objects provided by this factory.</typeparam>
    internal class InstanceFactory<T0>
        where T0 : class
    {
        /// <summary>
        /// The outer key is the exact runtime type and the inner key is the name. A null name is
        /// stored as an empty string.
        /// </summary>
        private static Dictionary<Type, Dictionary<string, T0>> instances;

        static InstanceFactory()
        {
            instances = new Dictionary<Type, Dictionary<string, T0>>();
        }

        /// <summary>
        /// Looks up by exact typeof(T), which matches Register's GetType(), so asking for a base
        /// type misses instances registered under a derived type. It returns default(T) when the
        /// entry is absent and leaves an empty inner table behind.
        /// </summary>
        public static T GetInstance<T>(string p0)
            where T : T0
        {
            lock (instances)
            {
                Dictionary<string, T0> by;
                if (!instances.TryGetValue(typeof(T), out by))
                {
                    by = new Dictionary<string, T0>();
                    instances.Add(typeof(T), by);
                }
                if (p0 == null)
                {
                    p0 = ("");
                }
                if (by.ContainsKey(p0))
                    return (T)(by[p0]);
                return default(T);
            }
        }

        public static void Register(T0 p0, string p1)
        {
            lock (instances)
            {
                Dictionary<string, T0> by;
                if (!instances.TryGetValue(p0.GetType(), out by))
                {
                    by = new Dictionary<string, T0>();
                    instances.Add(p0.GetType(), by);
                }
                if (p1 == null)
                {
                    p1 = ("");
                }
                // The first registration for a type and key wins, and later ones are silently
                // ignored.
                if (!by.ContainsKey(p1))
                    by.Add(p1, p0);
            }
        }

        public static void Clear()
        {
            lock (instances)
            {
                foreach (Dictionary<string, T0> ce in instances.Values)
                {
                    ce.Clear();
                }
                instances.Clear();
            }
        }

    }
}
