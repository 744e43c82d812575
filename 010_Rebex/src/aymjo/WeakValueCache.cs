/*
 * Maps keys to weakly held values in a ConcurrentDictionary of WeakReference entries, so a cached
 * value can be garbage collected while its key stays until removed. Purge drops entries whose
 * target is gone, and TryAdd runs it on every purgeInterval-th call by masking a shared counter.
 * Lookups treat a collected target like a missing key: the indexer throws, and TryGetValue and
 * TryRemove return false. Count includes dead entries, while AliveCount, Keys, Values and ToArray
 * report only live ones.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace aymjo {
	class WeakValueCache<TKey, TValue>
		where TValue : class {
		/// <summary>
		/// Masks the add counter; for purgeInterval 8 the mask is 7, so adds 8, 16, 24 and so on
		/// trigger a purge, which matches the interval only when it is a power of two.
		/// </summary>
		readonly int purgeMask;

		int addCounter;

		readonly ConcurrentDictionary<TKey, WeakReference> items;

		static readonly Func<KeyValuePair<TKey, WeakReference>, bool> IsEntryAlive = entry => entry.Value.IsAlive;

		static readonly Func<KeyValuePair<TKey, WeakReference>, bool> IsEntryCollected = entry => entry.Value.Target == null;

		public WeakValueCache(IEqualityComparer<TKey> comparer = null, int purgeInterval = 8) {
			purgeMask = purgeInterval - 1;
			IEqualityComparer<TKey> n = comparer;
			if ((comparer==null ? 0 : 1) == 0) {
				n = EqualityComparer<TKey>.Default;
			}
			items = new ConcurrentDictionary<TKey, WeakReference>(n);
			addCounter = 0;
		}

		public TValue this[TKey key] {
			get {
				// An absent key also throws KeyNotFoundException from items, so an absent key and
				// a collected value look the same to callers.
				TValue k = items[key].Target as TValue;
				if ((k == null ? 0 : 1) == 0) {
					throw new KeyNotFoundException();
				}
				return k;
			}
			set {
				// Overwrites any existing entry and holds the value only weakly.
				items[key] = new WeakReference(value);
			}
		}

		public int AliveCount {
			get => items.Count(IsEntryAlive);
		}

		public int Count {
			get => items.Count;
		}

		public bool IsEmpty {
			get => AliveCount == 0;
		}

		public ICollection<TKey> Keys {
			get => new List<TKey>(items.Keys.Where(IsKeyAlive));
		}

		public ICollection<TValue> Values {
			get => new List<TValue>(items.Values.Select(reference => reference.Target as TValue).Where(value => value != null));
		}

		private bool IsKeyAlive(TKey key) {
			WeakReference k;
			return items.TryGetValue(key, out k) && k.IsAlive;
		}

		public bool TryAdd(TKey key, TValue value) {
			int k = Interlocked.Increment(ref addCounter);
			// Resets at int.MaxValue so the counter starts over instead of overflowing to a
			// negative value.
			if (k == int.MaxValue) {
				addCounter = 0;
			}
			int l = k&purgeMask;
			if (l == 0) {
				Purge();
			}
			// The purge runs before the insert, and the insert fails if the key is already
			// present, even when its value has been collected.
			return items.TryAdd(key, new WeakReference(value));
		}

		public bool ContainsKey(TKey key) {
			return items.ContainsKey(key);
		}

		public bool TryRemove(TKey key, out TValue value) {
			WeakReference k;
			if (!items.TryRemove(key, out k)) {
				value = null;
				return false;
			}
			// The entry is removed even when its target is gone; false then means no live value
			// came out.
			value = k.Target as TValue;
			return (value == null ? 0 : 1) != 0;
		}

		public bool TryGetValue(TKey key, out TValue value) {
			WeakReference k;
			if (!items.TryGetValue(key, out k)) {
				value = null;
				return false;
			}
			value = k.Target as TValue;
			return (value == null ? 0 : 1) != 0;
		}

		public void Clear() {
			items.Clear();
		}

		public KeyValuePair<TKey, TValue>[] ToArray() {
			return items.Select(entry => new KeyValuePair<TKey, TValue>(entry.Key, entry.Value.Target as TValue)).Where(entry => entry.Value != null).ToArray();
		}

		public TValue GetOrAdd(TKey key, Func<TKey, WeakReference> valueFactory) {
			if (valueFactory == null) {
				throw new ArgumentNullException("valueFactory");
			}
			// The factory supplies the reference that gets stored, so the result can be null if its
			// value is already gone.
			return items.GetOrAdd(key, valueFactory).Target as TValue;
		}

		public TValue GetOrAdd(TKey key, TValue value) {
			WeakReference created = new WeakReference(value);
			while (true) {
				// If the stored reference is dead, TryUpdate swaps in the new one only if the
				// entry is unchanged, otherwise the loop retries with whatever another thread
				// stored.
				WeakReference existing = items.GetOrAdd(key, created);
				TValue result = existing.Target as TValue;
				if (result != null) {
					return result;
				}
				if (items.TryUpdate(key, created, existing)) {
					return value;
				}
			}
		}

		public KeyValuePair<TKey, WeakReference>[] ToReferenceArray() {
			return items.ToArray();
		}

		public void Purge() {
			// ConcurrentDictionary allows removal while it is enumerated; entries that die during
			// the pass may be missed until the next purge.
			foreach (KeyValuePair<TKey, WeakReference> k in items.Where(IsEntryCollected)) {
				items.TryRemove(k.Key, out WeakReference _);
			}
		}
	}
}
