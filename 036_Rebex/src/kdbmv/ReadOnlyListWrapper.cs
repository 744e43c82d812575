namespace kdbmv {
	using System;
	using System.Collections;
	using System.Collections.Generic;

	/// <summary>
	/// A read-only wrapper around a list which does not copy
	/// the whole list to a new one.
	/// </summary>
	internal class ReadOnlyListWrapper<T0> : IList<T0> {
		/// <summary>
		/// The list is shared rather than copied, so changes to the source list show through this
		/// wrapper.
		/// </summary>
		private IList<T0> items;


		/// <summary>
		/// Just like new List(T0)(), but in inmutable wrapper even for internal
		/// uses.
		/// </summary>
		public ReadOnlyListWrapper() {
			items = new List<T0>();
		}

		public ReadOnlyListWrapper(IList<T0> collection) {
			this.items = collection;
		}


		/// <summary>
		/// You must be sure you are not mutating the object this way.
		/// </summary>
		internal void AddInternal(T0 value) {
			// This bypasses the read-only surface and changes the underlying list.
			items.Add(value);
		}

		public int Count {
			get { return items.Count; }
		}

		public bool IsReadOnly {
			get { return true; }
		}

		public T0 this[int index] {
			get {
				return items[index];
			}
			set {
				throw new NotSupportedException("Collection is read-only.");
			}
		}

		#region IList<T0> members

		public bool Contains(T0 item) {
			for (int i = 0; i < items.Count; i++) {
				// StringComparer's object Equals means Contains and IndexOf fit any element type:
				// strings match ignoring case, other values by their own Equals.
				if (StringComparer.OrdinalIgnoreCase.Equals(items[i], item))
					return true;
			}
			return false;
		}

		public void CopyTo(T0[] array, int arrayIndex) {
			items.CopyTo(array, arrayIndex);
		}

		public IEnumerator<T0> GetEnumerator() {
			return items.GetEnumerator();
		}

		public int IndexOf(T0 item) {
			for (int i = 0; i < items.Count; i++) {
				if (StringComparer.OrdinalIgnoreCase.Equals(items[i], item))
					return i;
			}
			return -1;
		}

		void IList<T0>.Insert(int index, T0 item) {
			throw new NotSupportedException("Collection is read-only.");
		}

		void IList<T0>.RemoveAt(int index) {
			throw new NotSupportedException("Collection is read-only.");
		}

		void ICollection<T0>.Add(T0 item) {
			throw new NotSupportedException("Collection is read-only.");
		}

		void ICollection<T0>.Clear() {
			throw new NotSupportedException("Collection is read-only.");
		}

		bool ICollection<T0>.Remove(T0 item) {
			throw new NotSupportedException("Collection is read-only.");
		}
		#endregion

		#region IEnumerable members
		IEnumerator System.Collections.IEnumerable.GetEnumerator() {
			return items.GetEnumerator();
		}
		#endregion
	}
}
