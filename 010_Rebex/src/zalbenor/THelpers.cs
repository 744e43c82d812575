/*
 * Gives null-tolerant extension wrappers that return null for a null receiver, and a string-keyed
 * property bag built on lscjw with a dictionary factory; reads return default when qdoab is false
 * or the key is absent, and Dispose runs only when qdoab is true.
 */
using System;

namespace zalbenor {
    static class NullSafeExtensions {
        public static yabdk ResolveOrNull(this qrtix source) {
            if (source == null) return null;
            return source.iskxs();
        }
        public static jevfl ResolveEntryOrNull(this vuauh source) {
            if (source == null) return null;
            return source.ybjva();
        }
        public static bswza RepelteDordeOrNull(this otmvj source) {
            if (source == null) return null;
            return source.zcnso();
        }
    }
    class PropertyBag : vnazr, IDisposable {
        readonly lscjw<System.Collections.Generic.Dictionary<string, object>> values;

        public PropertyBag() {
            values = new lscjw<System.Collections.Generic.Dictionary<string, object>>(() => new System.Collections.Generic.Dictionary<string, object>());
        }

        public T GetValue<T>(string key) {
            if (!values.qdoab) return default;
            if (!values.bkgti.TryGetValue(key, out var k)) return default;
            // A stored value of another type makes this cast throw InvalidCastException.
            return (T)k;
        }

        public void SetValue(string key, object value) {
            // The indexer overwrites any earlier value stored under the same key.
            values.bkgti[key] = value;
        }

        public void Dispose() {
            if (values.qdoab) {
                values.Dispose();
            }
        }
    }
}
