using System;
using System.Collections;
using System.Collections.Generic;

namespace lwble {
	/// <summary>
	/// Implements a base for a collection of users.
	/// </summary>
	/// <remarks>
	/// This class implements <see cref="ICollection{T}" /> interface.
	/// </remarks>
	/// <typeparam name="T">The user type.</typeparam>
	public abstract class xgndk<T> : ICollection<T> where T : tjqxw {
		/// <summary>
		/// A dictionary used for storing users.
		/// </summary>
		private readonly IDictionary<string, tjqxw> users;

		/// <summary>
		/// Gets a user from a dictionary entry or creates a wrapper.
		/// </summary>
		/// <param name="obj">The dictionary entry.</param>
		/// <returns>The user instance.</returns>
		internal abstract T xjcus(tjqxw obj);

		/// <summary>
		/// Initializes a new instance of <see cref="xgndk{T}"/>.
		/// </summary>
		/// <param name="dictionary">A dictionary used for storing users.</param>
		internal xgndk(IDictionary<string, tjqxw> dictionary) {
			// The dictionary is stored as given, so its key comparer decides whether user names
			// match by case or culture.
			users = dictionary;
		}

		/// <summary>
		/// Adds a user to the collection.
		/// </summary>
		/// <param name="user">The user.</param>
		/// <exception cref="ArgumentNullException">The <paramref name="user" /> is <see langword="null" />.</exception>
		/// <exception cref="InvalidOperationException">Collection already contains user with the same user's username.</exception>
		public void Add(T user) {
			// Null is rejected before the key is read, because the key comes from the user itself.
			if (user is null) throw new ArgumentNullException(cf.cu(248));
			// A duplicate name raises InvalidOperationException instead of the dictionary's own
			// exception, and nothing is stored.
			if (users.ContainsKey(user.dipbm)) throw new InvalidOperationException(cf.cu(6821));

			// The user is stored under its own name, so look-up by name and look-up by user use
			// the same key.
			users.Add(user.dipbm, user);
		}

		/// <summary>Removes all users from <see cref="T:lwble.xgndk`1" />.</summary>
		public void Clear() {
			users.Clear();
		}

		/// <summary>
		/// Gets the user for the specified user name.
		/// </summary>
		/// <param name="userName">The user name.</param>
		public T this[string userName] {
			get {
				// A missing name and a stored null both give null rather than an exception.
				if (!users.TryGetValue(userName, out tjqxw user) || user is null) return null;
				// A stored entry that is already a T is returned as is; otherwise the subclass
				// wraps it.
				if (user as T is { } wrapper) return wrapper;
				// Look-up goes through the subclass for entries that are not T, so each read may
				// return a new wrapper.
				return xjcus(user);
			}
		}

		/// <summary>
		/// Determines whether <see cref="T:lwble.xgndk`1" /> contains a user with the specified user name.
		/// </summary>
		/// <param name="userName">The user name.</param>
		public bool ewjkw(string userName) => userName is not null && users.ContainsKey(userName);

		/// <summary>
		/// Determines whether <see cref="T:lwble.xgndk`1" /> contains a specific user.
		/// </summary>
		/// <param name="user">The user.</param>
		public bool Contains(T user) => user is not null && users.TryGetValue(user.dipbm, out tjqxw val) && (object)user.ciovc() == val;

		/// <summary>
		/// Copies the elements of the <see cref="T:lwble.xgndk`1" /> to an <see cref="T:System.Array" />, starting at a particular <see cref="T:System.Array" /> index.
		/// </summary>
		/// <param name="array">
		/// The one-dimensional <see cref="T:System.Array" /> that is the destination of the elements copied from <see cref="T:lwble.xgndk`1" />. The <see cref="T:System.Array" /> must have zero-based indexing.
		/// </param>
		/// <param name="arrayIndex">The zero-based index in <paramref name="array" /> at which copying begins.</param>
		void ICollection<T>.CopyTo(T[] array, int arrayIndex) {
			List<T> wrapped = new List<T>(users.Count);
			foreach (tjqxw user in users.Values) wrapped.Add(user as T ?? (user is null ? null : xjcus(user)));
			wrapped.CopyTo(array, arrayIndex);
		}

		/// <summary>Gets the number of users contained in the <see cref="T:lwble.xgndk`1" />.</summary>
		public int Count => users.Count;

		/// <summary>
		/// The collection is always writable through ICollection.
		/// </summary>
		bool ICollection<T>.IsReadOnly => false;

		/// <summary>
		/// Removes a user with the specified user name from <see cref="T:lwble.xgndk`1" />.
		/// </summary>
		/// <param name="userName">The user name.</param>
		/// <exception cref="ArgumentNullException">The <paramref name="userName" /> is <see langword="null" />.</exception>
		public bool qjjoh(string userName) {
			// Null is rejected here so callers get ArgumentNullException instead of a
			// dictionary-specific error.
			if (userName is null) throw new ArgumentNullException(cf.cu(24428));
			return users.Remove(userName);
		}

		/// <summary>
		/// Removes a user from the <see cref="T:lwble.xgndk`1" />.
		/// </summary>
		/// <param name="user">The user.</param>
		/// <returns><see langword="true" /> if user is successfully found and removed; otherwise, <see langword="false" />.</returns>
		/// <exception cref="ArgumentNullException">The <paramref name="user" /> is <see langword="null" />.</exception>
		public bool Remove(T user) {
			if (user is null) throw new ArgumentNullException(cf.cu(248));
			// The same reference check as Contains, so a different object with the same name is
			// not removed.
			if (!users.TryGetValue(user.dipbm, out tjqxw val) || (object)user.ciovc() != val) return false;

			// The entry is removed only after the reference check above has passed.
			users.Remove(user.dipbm);
			return true;
		}

		/// <summary>
		/// Returns an enumerator that iterates through the <see cref="T:lwble.xgndk`1"/>.
		/// </summary>
		/// <returns>An <see cref="T:System.Collections.Generic.IEnumerator`1"/> that can be used to iterate through the collection.</returns>
		public IEnumerator<T> GetEnumerator() => new Enumerator(this);

		/// <summary>
		/// Returns an enumerator that iterates through the <see cref="T:lwble.xgndk`1"/>.
		/// </summary>
		/// <returns>An <see cref="T:System.Collections.Generic.IEnumerator`1"/> that can be used to iterate through the collection.</returns>
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

		/// <summary>
		/// An enumerator of the parent collection.
		/// </summary>
		private class Enumerator : IEnumerator<T> {
			/// <summary>
			/// The parent is kept so that entries which are not T can be wrapped while enumerating.
			/// </summary>
			private readonly xgndk<T> owner;
			private readonly IEnumerator<tjqxw> inner;

			public Enumerator(xgndk<T> parent) {
				owner = parent;
				inner = owner.users.Values.GetEnumerator();
			}

			/// <summary>
			/// Each entry that is not a T is passed through the parent's wrapper method on every
			/// read.
			/// </summary>
			T IEnumerator<T>.Current
				=> inner.Current as T ?? owner.xjcus(inner.Current);

			void IDisposable.Dispose() => inner.Dispose();

			/// <summary>
			/// The non-generic Current returns the raw stored entry, without wrapping.
			/// </summary>
			object IEnumerator.Current => inner.Current;

			bool IEnumerator.MoveNext() => inner.MoveNext();

			void IEnumerator.Reset() {
				inner.Reset();
			}
		}
	}
}
