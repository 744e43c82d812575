using System;
using System.Collections.Generic;

using Rebex;

namespace gxmkg
{
	/// <summary>
	/// Read-only list of items that is accessible with an index or key.
	/// </summary>
	internal class laiwh<T0> : IList<T0>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="laiwh{T0}"/> object.
		/// </summary>
		public laiwh()
		{
			lshax = new List<T0>();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="laiwh{T0}"/> object.
		/// </summary>
		public laiwh(IList<T0> entries)
		{
			// Wraps the given list directly without copying, so later changes to it show through
			// this view.
			lshax = entries;
		}

		#region Internal Methods

		internal void nhxpj(T0 entry)
		{
			lshax.Add(entry);
		}

		#endregion

		#region IList<Entry> members

		/// <inheritdoc />
		public int Count
		{
			get { return lshax.Count; }
		}

		/// <inheritdoc />
		public bool IsReadOnly
		{
			get { return true; }
		}

		/// <inheritdoc />
		public T0 this[int index]
		{
			get { return lshax[index]; }
			set { throw new NotSupportedException("Collection is read-only."); }
		}

		/// <inheritdoc />
		public bool Contains(T0 item)
		{
			for (int i = 0; i < lshax.Count; i++)
			{
				// Relies on StringComparer's object Equals: strings match ignoring case, other
				// types by their own Equals.
				if (StringComparer.OrdinalIgnoreCase.Equals(lshax[i], item))
					return true;
			}

			return false;
		}

		/// <inheritdoc />
		public void CopyTo(T0[] array, int arrayIndex)
		{
			lshax.CopyTo(array, arrayIndex);
		}

		/// <inheritdoc />
		public IEnumerator<T0> GetEnumerator()
		{
			return lshax.GetEnumerator();
		}

		/// <inheritdoc />
		public int IndexOf(T0 item)
		{
			for (int i = 0; i < lshax.Count; i++)
			{
				if (StringComparer.OrdinalIgnoreCase.Equals(lshax[i], item))
					return i;
			}

			return -1;
		}

		void IList<T0>.Insert(int index, T0 item)
		{
			throw new NotSupportedException("Collection is read-only.");
		}

		void IList<T0>.RemoveAt(int index)
		{
			throw new NotSupportedException("Collection is read-only.");
		}

		void ICollection<T0>.Add(T0 item)
		{
			throw new NotSupportedException("Collection is read-only.");
		}

		void ICollection<T0>.Clear()
		{
			throw new NotSupportedException("Collection is read-only.");
		}

		bool ICollection<T0>.Remove(T0 item)
		{
			throw new NotSupportedException("Collection is read-only.");
		}

		#endregion

		#region IEnumerable members

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return lshax.GetEnumerator();
		}

		#endregion

		private IList<T0> lshax;
	}
}
