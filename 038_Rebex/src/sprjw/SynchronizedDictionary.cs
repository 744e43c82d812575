/*
 * Gives dictionary access in which every member locks the one private inner Dictionary, so each
 * call is atomic with respect to the others. Check-then-write operations do both the lookup and
 * the write under a single lock, and any value factory runs inside it. Keys, Values, ToArray and
 * enumeration copy the contents under the lock and return the copy, so later changes never show in
 * them or break them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace sprjw {
	// thread-safe dictionary:
	internal class SynchronizedDictionary<TKey, TValue> : IDictionary<TKey, TValue> {
		/// <summary>
		/// Also serves as the lock object; because it is private, no outside code can take or hold
		/// this lock.
		/// </summary>
		private readonly Dictionary<TKey, TValue> dictionary;

		public SynchronizedDictionary() : this((IEqualityComparer<TKey>) null) {
		}

		public SynchronizedDictionary(IEqualityComparer<TKey> comparer) {
			dictionary = new Dictionary<TKey, TValue>(comparer ?? EqualityComparer<TKey>.Default);
		}

		/// <summary>
		/// Uses the default key comparer; a duplicate key in collection throws ArgumentException
		/// from ICollection.Add.
		/// </summary>
		public SynchronizedDictionary(IEnumerable<KeyValuePair<TKey, TValue>> collection) {
			dictionary = new Dictionary<TKey, TValue>();
			foreach (KeyValuePair<TKey, TValue> pair in collection)
				((ICollection<KeyValuePair<TKey, TValue>>) dictionary).Add(pair);
		}

		public SynchronizedDictionary(IEnumerable<KeyValuePair<TKey, TValue>> collection, IEqualityComparer<TKey> comparer) {
			// A null comparer makes Dictionary fall back to the default comparer for TKey.
			dictionary = new Dictionary<TKey, TValue>(comparer);
			foreach (KeyValuePair<TKey, TValue> pair in collection)
				((ICollection<KeyValuePair<TKey, TValue>>) dictionary).Add(pair);
		}

		public TValue this[TKey key] {
			get {
				// Throws KeyNotFoundException for a missing key; the setter adds or replaces.
				lock (dictionary)
					return dictionary[key];
			}
			set {
				lock (dictionary)
					dictionary[key] = value;
			}
		}

		public int Count {
			get {
				lock (dictionary)
					return dictionary.Count;
			}
		}

		public bool IsEmpty => Count == 0;

		/// <summary>
		/// Both factories run while the lock is held, so they block all other access until they
		/// return. Example: key absent and addValueFunc gives 1, so 1 is stored and returned; a
		/// later call with (k, v) =&gt; v + 1 finds 1, stores 2 and returns it.
		/// </summary>
		public TValue AddOrUpdate(TKey key, Func<TKey, TValue> addValueFunc, Func<TKey, TValue, TValue> updateValueFunc) {
			if (updateValueFunc == null)
				throw new ArgumentNullException("updateValueFunc");
			TValue target;
			lock (dictionary) {
				target = dictionary.TryGetValue(key, out target) ? updateValueFunc(key, target) : addValueFunc(key);
				dictionary[key] = target;
			}

			return target;
		}

		public TValue AddOrUpdate(TKey key, TValue addValue, Func<TKey, TValue, TValue> updateValueFunc) {
			// The lambda captures addValue so a fixed value takes the same locked path.
			Func<TKey, TValue> addValueFunc = k => addValue;
			return AddOrUpdate(key, addValueFunc, updateValueFunc);
		}

		public void Clear() {
			lock (dictionary)
				dictionary.Clear();
		}

		public bool ContainsKey(TKey key) {
			lock (dictionary)
				return dictionary.ContainsKey(key);
		}

		public ICollection<TKey> Keys {
			get {
				// Returns a copied array, not a live view of the keys.
				lock (dictionary)
					return dictionary.Keys.ToArray();
			}
		}

		public ICollection<TValue> Values {
			get {
				lock (dictionary)
					return dictionary.Values.ToArray();
			}
		}

		public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator() {
			KeyValuePair<TKey, TValue>[] items;
			lock (dictionary)
				items = dictionary.ToArray();
			// Yielding happens outside the lock, so callers may change the dictionary while
			// iterating; they see the contents as of the copy.
			foreach (KeyValuePair<TKey, TValue> item in items)
				yield return item;
		}

		public TValue GetOrAdd(TKey key, Func<TKey, TValue> valueFactory) {
			TValue target;
			lock (dictionary) {
				// The factory runs under the lock, so it is called at most once for a missing key
				// and no other thread can add that key in between; an existing value is returned
				// unchanged.
				if (!dictionary.TryGetValue(key, out target)) {
					target = valueFactory(key);
					dictionary.Add(key, target);
				}
			}

			return target;
		}

		public TValue GetOrAdd(TKey key, TValue value) {
			Func<TKey, TValue> addValueFunc = k => value;
			return GetOrAdd(key, addValueFunc);
		}

		public KeyValuePair<TKey, TValue>[] ToArray() {
			lock (dictionary)
				return dictionary.ToArray();
		}

		public bool TryAdd(TKey key, TValue value) {
			lock (dictionary) {
				if (dictionary.ContainsKey(key))
					return false;
				dictionary.Add(key, value);
				return true;
			}
		}

		public bool TryGetValue(TKey key, out TValue value) {
			lock (dictionary)
				return dictionary.TryGetValue(key, out value);
		}

		public bool TryRemove(TKey key, out TValue value) {
			lock (dictionary) {
				// On a missing key, the out value is reset to default and false is returned.
				if (dictionary.TryGetValue(key, out value))
					return dictionary.Remove(key);
				value = default(TValue);
				return false;
			}
		}

		public bool TryUpdate(TKey key, TValue newValue, TValue comparisonValue) {
			lock (dictionary) {
				TValue y;
				if (!dictionary.TryGetValue(key, out y))
					return false;
				// Values are compared with the default comparer for TValue, not the dictionary's
				// key comparer; the value is replaced only on a match.
				if (!EqualityComparer<TValue>.Default.Equals(y, comparisonValue))
					return false;
				dictionary[key] = newValue;
				return true;
			}
		}

		bool ICollection<KeyValuePair<TKey, TValue>>.IsReadOnly => false;

		/// <summary>
		/// A duplicate key throws, just as Dictionary.Add does.
		/// </summary>
		void ICollection<KeyValuePair<TKey, TValue>>.Add(KeyValuePair<TKey, TValue> item) {
			lock (dictionary)
				((ICollection<KeyValuePair<TKey, TValue>>) dictionary).Add(item);
		}

		void IDictionary<TKey, TValue>.Add(TKey key, TValue value) {
			lock (dictionary)
				dictionary.Add(key, value);
		}

		bool ICollection<KeyValuePair<TKey, TValue>>.Contains(KeyValuePair<TKey, TValue> item) {
			lock (dictionary)
				return ((ICollection<KeyValuePair<TKey, TValue>>) dictionary).Contains(item);
		}

		void ICollection<KeyValuePair<TKey, TValue>>.CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex) {
			lock (dictionary)
				((ICollection<KeyValuePair<TKey, TValue>>) dictionary).CopyTo(array, arrayIndex);
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}

		bool ICollection<KeyValuePair<TKey, TValue>>.Remove(KeyValuePair<TKey, TValue> item) {
			lock (dictionary)
				return ((ICollection<KeyValuePair<TKey, TValue>>) dictionary).Remove(item);
		}

		bool IDictionary<TKey, TValue>.Remove(TKey key) {
			lock (dictionary)
				return dictionary.Remove(key);
		}
	}
}
