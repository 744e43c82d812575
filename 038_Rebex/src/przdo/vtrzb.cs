/*
 * Dictionary extension that returns krgyz<TValue>.snfsr for a missing key and otherwise converts
 * the stored value to krgyz<TValue>. A null dictionary throws.
 */
using System.Collections.Generic;

namespace przdo {
    internal static class vtrzb {
        public static krgyz<TValue> yfqfe<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key) {
            if (dictionary == null) {
                throw new System.ArgumentNullException(bg.ck(22028));
            }
            if (!dictionary.TryGetValue(key, out var value)) {
                return krgyz<TValue>.snfsr;
            }
            return (krgyz<TValue>)value;
        }
    }
}
