/*
 * Wraps three conversions so that a null input yields null instead of a call, and keeps a
 * string-keyed object bag whose dictionary comes from a factory held by ohpew.
 */
using System;
using System.Collections.Generic;

namespace grcdc {
    static class NullSafeExtensions {
        /// <summary>
        /// The null test runs on the value cast to gtlxb.
        /// </summary>
        public static jwudm ConvertOrNull(this wqafs p0) => (gtlxb)p0 == null ? null : p0.rahkw();

        public static rojik ExportOrNull(this vvjnr p0) => (gtlxb)p0 == null ? null : p0.zquiw();

        public static xtecu DeriveOrNull(this gtlxb p0) => p0 == null ? null : p0.bqxii();
    }

    class PropertyBag : pqmqn, IDisposable {
        readonly ohpew<Dictionary<string, object>> items = new(() => new Dictionary<string, object>());

        /// <summary>
        /// Returns default(T) when ztwhx is false or the key is absent. A stored value of an
        /// incompatible type makes the cast throw.
        /// </summary>
        public T GetItem<T>(string p0) => items.ztwhx switch {
            true => items.szdbc.TryGetValue(p0, out var r) switch {
                true => ((T)r),
                _ => default(T),
            },
            _ => default(T),
        };

        public void SetItem(string p0, object p1) {
            items.szdbc[p0] = p1;
        }

        public void Dispose() {
            if (items.ztwhx) items.Dispose();
        }
    }
}
