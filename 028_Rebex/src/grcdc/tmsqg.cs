/*
 * Presents a dictionary of rspmx entries, keyed by each entry's othwd, as a typed collection of
 * T0. The indexer, CopyTo and the enumerator return an entry unchanged when it is already a T0 and
 * otherwise pass it through the abstract kaaig that subclasses supply. Contains and Remove(T0)
 * find an entry by othwd and then also require the stored value to equal what qeqsa() returns for
 * the given user. The constructor keeps the dictionary it is handed, so every change here lands in
 * that same instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace grcdc {
	public abstract class tmsqg<T0> : ICollection<T0>, IEnumerable<T0> where T0 : rspmx
	{
		private readonly IDictionary<string, rspmx> users;

		/// <summary>
		/// Called on each read of a stored entry that is not a T0; the result is not written back
		/// to the dictionary.
		/// </summary>
		internal abstract T0 kaaig(rspmx p0);

		internal tmsqg(IDictionary<string, rspmx> users)
		{
			this.users = users;
		}

		/// <summary>
		/// A null user or an existing othwd throws instead of overwriting, so an entry already
		/// stored is never replaced.
		/// </summary>
		public void Add(T0 user) {
			if (user is null) {
				throw new ArgumentNullException(cf.cu(4953));
			}
			if (users.ContainsKey(user.othwd)) {
				throw new InvalidOperationException(cf.cu(2436));
			}
			users.Add(user.othwd, user);
		}

		public void Clear()
		{
			users.Clear();
		}

		/// <summary>
		/// Returns null both for an unknown name and for a name mapped to null, rather than
		/// throwing as a dictionary indexer would.
		/// </summary>
		public T0 this[string userName] {
			get {
				if (!users.TryGetValue(userName, out var value) || value == null) {
					return null;
				}
				T0 by = value as T0;
				if (by == null) {
					by = kaaig(value);
				}
				return by;
			}
		}

		/// <summary>
		/// Returns false for a null name instead of passing it to ContainsKey.
		/// </summary>
		public bool czvmn(string userName)
		{
			if (userName == null) {
				return false;
			}
			return users.ContainsKey(userName);
		}

		/// <summary>
		/// A matching othwd alone is not enough; the stored value must also equal user.qeqsa().
		/// </summary>
		public bool Contains(T0 user) {
			if (user is null) {
				return false;
			}
			if (!users.TryGetValue(user.othwd, out var value)) {
				return false;
			}
			if (user.qeqsa() == value) {
				return true;
			}
			return false;
		}

		void ICollection<T0>.CopyTo(T0[] array, int arrayIndex)
		{
			// Copies the stored values, converting any that is not already a T0 through kaaig as
			// the enumerator does.
			foreach (rspmx value in users.Values) {
				array[arrayIndex++] = value == null ? null : (value as T0 ?? kaaig(value));
			}
		}

		public int Count => users.Count;

		bool ICollection<T0>.IsReadOnly => false;

		/// <summary>
		/// Removes by name alone, skipping the qeqsa check that Remove(T0) makes.
		/// </summary>
		public bool ucpcr(string userName)
		{
			if (userName == null) {
				throw new ArgumentNullException(cf.cu(19917));
			}
			return users.Remove(userName);
		}

		/// <summary>
		/// Returns false without removing anything if the name is absent or maps to an entry other
		/// than user.qeqsa().
		/// </summary>
		public bool Remove(T0 user) {
			if (user is null) {
				throw new ArgumentNullException(cf.cu(4953));
			}
			if (!users.TryGetValue(user.othwd, out var value) || user.qeqsa() != value) {
				return false;
			}
			users.Remove(user.othwd);
			return true;
		}

		public IEnumerator<T0> GetEnumerator() {
			return new Enumerator(this);
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		/// <summary>
		/// Walks the dictionary's values; the typed Current converts through kaaig, while the
		/// non-generic Current returns the raw stored rspmx.
		/// </summary>
		private class Enumerator : IEnumerator<T0>, IEnumerator, IDisposable
		{
			private readonly tmsqg<T0> owner;
			private readonly IEnumerator<rspmx> inner;

			public Enumerator(tmsqg<T0> owner)
			{
				this.owner = owner;
				inner = this.owner.users.Values.GetEnumerator();
			}

			T0 IEnumerator<T0>.Current {
				get {
					T0 val = inner.Current as T0;
					return val ?? owner.kaaig(inner.Current);
				}
			}

			void IDisposable.Dispose()
			{
				inner.Dispose();
			}

			object IEnumerator.Current => inner.Current;

			bool IEnumerator.MoveNext()
			{
				return inner.MoveNext();
			}

			void IEnumerator.Reset()
			{
				inner.Reset();
			}
		}
	}
}
