using System;
using System.Collections;
using System.Collections.Generic;

namespace Rebex.IO.Compression {

	/// <summary>
	/// Read-only only through the IList interface; AddInternal still lets library code append, and
	/// the list passed in is shared, not copied.
	/// </summary>
	internal class ReadOnlyItemList<T> : IList<T> {
		private IList<T> _list;

		public ReadOnlyItemList() {
			this._list = new List<T>();
		}


		public ReadOnlyItemList(IList<T> list) {
			this._list = list;
		}


		internal void AddInternal(T item) {
			this._list.Add(item);
		}


		#region IList<T> Members

		public int Count {
			get {
				return this._list.Count;
			}
		}


		public bool IsReadOnly {
			get {
				// read-only
				return true;
			}
		}


		/// <summary>
		/// StringComparer.Equals takes objects and compares two strings case-insensitively.
		/// Elements that are not strings match by their own Equals.
		/// </summary>
		public int IndexOf(T item) {
			for (int i = 0; i < this._list.Count; i++) {
				if (StringComparer.OrdinalIgnoreCase.Equals(this._list[i], item)) {
					return i;
				}
			}
			return -1;
		}


		void IList<T>.Insert(int index, T item) {
			// no, you're not gonna insert into an read-only collection
			throw new NotSupportedException("Collection is read-only.");
		}


		void IList<T>.RemoveAt(int index) {
			// no, we are not gonna remove from an read-only collection
			throw new NotSupportedException("Collection is read-only.");
		}


		public T this[int index] {
			get {
				return this._list[index];
			}
			set {
				// no, we're not gonna setting read-only collections, sorry
				throw new NotSupportedException("Collection is read-only.");
			}
		}

		void ICollection<T>.Add(T item) {
			// no, add to read-only collection
			throw new NotSupportedException("Collection is read-only.");
		}


		void ICollection<T>.Clear() {
			// no-gonna-clear read-only collection
			throw new NotSupportedException("Collection is read-only.");
		}


		/// <summary>
		/// Uses the same case-insensitive matching as IndexOf, so "A.TXT" matches "a.txt".
		/// </summary>
		public bool Contains(T item) {
			for (int i = 0; i < this._list.Count; i++) {
				if (StringComparer.OrdinalIgnoreCase.Equals(this._list[i], item)) {
					return true;
				}
			}
			return false;
		}


		/// <summary>
		/// Copying and enumeration go straight to the wrapped list.
		/// </summary>
		public void CopyTo(T[] array, int arrayIndex) {
			this._list.CopyTo(array, arrayIndex);
		}


		bool ICollection<T>.Remove(T item) {
			// no, we're not gonna remove from readonly collection
			throw new NotSupportedException("Collection is read-only.");
		}


		public IEnumerator<T> GetEnumerator() {
			return this._list.GetEnumerator();
		}


		IEnumerator IEnumerable.GetEnumerator() {
			return this._list.GetEnumerator();
		}

		#endregion

	}
}
