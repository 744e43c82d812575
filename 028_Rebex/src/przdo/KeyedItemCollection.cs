using System;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace przdo
{
	/// <summary>
	/// Abstract base class for type-safe collections with string key of items.
	/// </summary>
	/// <typeparam name="T">Collected item type.</typeparam>
	public abstract class KeyedItemCollection<T> : ICollection<T>, IEnumerable<T> where T : gdwvs
	{
		// -> hashtable.
		readonly IDictionary<string, gdwvs> items;

		// -> converter.
		internal abstract T ConvertItem(gdwvs item);


		// user (internal) ctor.
		internal KeyedItemCollection(IDictionary<string, gdwvs> dictionary)
		{
			// The dictionary is kept, not copied, so whoever passes it in shares its contents with
			// this collection.
			items = dictionary;
		}

		/// <summary>
		/// Add user to collection.
		/// </summary>
		/// <remarks>
		/// The collection contains reference to the specified user; changes made to user will affect the stored one.
		/// </remarks>
		/// <param name="user">User to add.</param>
		/// <exception cref="ArgumentNullException"/>
		/// <exception cref="InvalidOperationException"/>
		/// <exception cref="NotSupportedException"/>
		public void Add(T user)
		{
			if (user == null) throw new ArgumentNullException("user");
			// The stored key is the item's lrapz value, so changing lrapz after adding leaves the
			// item under its old key.
			if (items.ContainsKey(user.lrapz)) throw new InvalidOperationException("User is already in collection.");

			// Duplicates are rejected above, so Add on the dictionary cannot throw for an existing
			// key here.
			items.Add(user.lrapz, user);
		}

		/// <summary>
		/// Completely clear user collection.
		/// </summary>
		/// <exception cref="NotSupportedException"/>
		public void Clear()
		{
			items.Clear();
		}

		/// <summary>
		/// Item with specified key from the list.
		/// </summary>
		/// <param name="userName">User key to get.</param>
		/// <returns>Item with specified key or null if such item is not in collection.</returns>
		public T this[string userName]
		{
			get
			{
				gdwvs user;
				// A key present with a null value reads the same as a missing key.
				if (!items.TryGetValue(userName, out user) || user == null) return null;

				// Items stored as another gdwvs type are converted on each read, so two reads may
				// return different objects.
				return user as T ?? ConvertItem(user);
			}
		}

		/// <summary>
		/// Return if user exist in collection.
		/// </summary>
		/// <param name="userName">User key to get.</param>
		/// <returns>True if user <paramref name="userName"/> is in collection.</returns>
		public bool ContainsKey(string userName)
		{
			// The guard is needed because dictionary lookups throw on a null key.
			if (userName == null) return false;

			return items.ContainsKey(userName);
		}

		/// <summary>
		/// Return if user is in collection.
		/// </summary>
		/// <param name="user">User.</param>
		/// <returns>True if user is in collection.</returns>
		public bool Contains(T user)
		{
			if (user == null) return false;

			gdwvs item;
			if (!items.TryGetValue(user.lrapz, out item)) return false;

			// Membership is decided by reference, not by key: a different object with the same key
			// does not count as contained.
			return ReferenceEquals(user.hownz(), item);
		}

		/// <exception cref="ArrayTypeMismatchException"/>
		void ICollection<T>.CopyTo(T[] array, int arrayIndex)
		{
			((ICollection<gdwvs>)items.Values).CopyTo(array, arrayIndex);
		}

		/// <summary>
		/// Return count of items in the collection.
		/// </summary>
		public int Count
		{
			get { return items.Count; }
		}

		bool ICollection<T>.IsReadOnly
		{
			get { return false; }
		}

		/// <summary>
		/// Removes the user with specified key from the collection.
		/// </summary>
		/// <param name="userName">User key to remove.</param>
		/// <returns><b>True</b> if user was successfully removed; otherwise, <b>false</b>.</returns>
		/// <exception cref="ArgumentNullException"/>
		/// <exception cref="NotSupportedException"/>
		public bool RemoveKey(string userName)
		{
			// Unlike ContainsKey, which answers false for null, removal by a null key throws.
			if (userName == null) throw new ArgumentNullException(nameof(userName));

			return items.Remove(userName);
		}

		/// <summary>
		/// Removes specified user from the collection.
		/// </summary>
		/// <param name="user">User to remove.</param>
		/// <returns><b>True</b> if user was successfully removed; otherwise, <b>false</b>.</returns>
		/// <exception cref="ArgumentNullException"/>
		/// <exception cref="NotSupportedException"/>
		public bool Remove(T user)
		{
			if (user == null) throw new ArgumentNullException(nameof(user));

			gdwvs item;
			if (!items.TryGetValue(user.lrapz, out item)) return false;

			// Only the exact stored instance is removed; another item that shares the key leaves
			// the entry in place.
			if (!ReferenceEquals(user.hownz(), item)) return false;

			items.Remove(user.lrapz);

			return true;
		}

		/// <inheritdoc />
		public IEnumerator<T> GetEnumerator()
		{
			return new Enumerator(this);
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		/// <summary>
		/// Enumerator for the collection.
		/// </summary>
		private class Enumerator : IEnumerator<T>
		{
			private readonly KeyedItemCollection<T> owner;
			private readonly IEnumerator<gdwvs> inner;

			public Enumerator(KeyedItemCollection<T> collection)
			{
				owner = collection;
				inner = owner.items.Values.GetEnumerator();
			}

			T IEnumerator<T>.Current
			{
				// Conversion happens per access, which matches the indexer's behaviour for items
				// not already of type T.
				get { return (inner.Current as T) ?? owner.ConvertItem(inner.Current); }
			}

			void IDisposable.Dispose()
			{
				inner.Dispose();
			}

			object System.Collections.IEnumerator.Current
			{
				// The non-generic Current returns the raw stored item without conversion, so it
				// can differ from the generic Current.
				get { return inner.Current; }
			}

			bool System.Collections.IEnumerator.MoveNext()
			{
				return inner.MoveNext();
			}

			void System.Collections.IEnumerator.Reset()
			{
				inner.Reset();
			}

		}
	}
}
