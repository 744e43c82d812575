using System;
using System.Collections.Generic;

namespace Rebex.IO.Compression {
	/// <summary>
	/// Represents the ZipItemCollection exposed to the user.
	/// </summary>
	/// <remarks>
	/// This internal wrapper allows us to internally modify an otherwise
	/// read-only System.Collections.Generic.IList.
	/// </remarks>
	/// <typeparam name="T0">Type of items in the list.</typeparam>
	/// <exclude/>
	internal class TLB<T0> : IList<T0> {
		#region Fields
		/// <summary>
		/// The given list is stored as is, and J adds to it although the wrapper reports
		/// IsReadOnly.
		/// </summary>
		private IList<T0> A;
		#endregion

		#region Constructors
		public TLB() {
			this.A = new List<T0>();
		}

		public TLB(IList<T0> A) {
			this.A = A;
		}
		#endregion

		#region Internal methods
		internal void J(T0 A) {
			this.A.Add(A);
		}
		#endregion

		#region IList Members
		public int Count {
			get { return this.A.Count; }
		}

		public bool IsReadOnly {
			get { return true; }
		}

		public T0 this[int index] {
			get { return this.A[index]; }
			set { throw new NotSupportedException(global::A.IOB.B(11984)); }
		}

		public bool Contains(T0 item) {
			for (int i = 0; i < this.A.Count; ++i) {
				// Matching uses StringComparer.OrdinalIgnoreCase.Equals. For strings, "A.TXT"
				// matches "a.txt"; other items match by their own Equals. IndexOf follows the
				// same rule.
				if (StringComparer.OrdinalIgnoreCase.Equals(this.A[i], item)) return true;
			}
			return false;
		}

		public void CopyTo(T0[] array, int arrayIndex) { this.A.CopyTo(array, arrayIndex); }

		public IEnumerator<T0> GetEnumerator() { return this.A.GetEnumerator(); }

		public int IndexOf(T0 item) {
			for (int i = 0; i < this.A.Count; ++i) {
				if (StringComparer.OrdinalIgnoreCase.Equals(this.A[i], item)) return i;
			}
			return -1;
		}

		#region Not supported methods
		/// <summary>
		/// Every mutator through the interface throws NotSupportedException, so only J can add
		/// items.
		/// </summary>
		void IList<T0>.Insert(int A, T0 B) { throw new NotSupportedException(global::A.IOB.B(11984)); }
		void IList<T0>.RemoveAt(int A) { throw new NotSupportedException(global::A.IOB.B(11984)); }
		void ICollection<T0>.Add(T0 A) { throw new NotSupportedException(global::A.IOB.B(11984)); }
		void ICollection<T0>.Clear() { throw new NotSupportedException(global::A.IOB.B(11984)); }
		bool ICollection<T0>.Remove(T0 A) { throw new NotSupportedException(global::A.IOB.B(11984)); }
		#endregion
		#endregion

		#region IEnumerable Members
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
			return this.A.GetEnumerator();
		}
		#endregion
	}
}
