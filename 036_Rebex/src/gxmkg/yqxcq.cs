using System;
using System.Collections;
using System.Collections.Generic;

namespace gxmkg
{
	/// <summary>
	/// Entry list with a name index; order comes from the list and name lookups use the dictionary,
	/// which honours the case-sensitivity setting.
	/// </summary>
	internal class yqxcq : IList<blszz>
	{
		internal yqxcq()
		{
			jinfz = new List<blszz>();
			formv = new Dictionary<string, blszz>(new juvyd(xvlki));
		}

		internal yqxcq(int capacity)
		{
			jinfz = new List<blszz>(capacity);
			formv = new Dictionary<string, blszz>(capacity, new juvyd(xvlki));
		}

		internal yqxcq(IEnumerable<blszz> values) : this()
		{
			jrnsk(values);
		}

		internal yqxcq(blszz value) : this(1)
		{
			btchu(value);
		}

		internal IList<blszz> yxanq
		{
			get { return jinfz; }
		}

		/// <summary>
		/// Gets or sets value indicating whether the collection is case sensitive. The collection must be empty.
		/// </summary>
		internal bool lwfcb
		{
			get { return xvlki; }
			// The comparer is changed in place, so existing keys would hash differently; for that
			// reason the collection must be empty.
			set
			{
				if (jinfz.Count > 0)
					throw new InvalidOperationException("The operation can be performed on empty collection only.");

				xvlki = value;
				((juvyd)formv.Comparer).ikmrs(value);
			}
		}

		/// <inheritdoc />
		public int Count
		{
			get { return jinfz.Count; }
		}

		/// <inheritdoc />
		public bool IsReadOnly
		{
			// Reports read-only to outside callers through the interface; changes are made only
			// through the internal methods.
			get { return true; }
		}

		public void kkmwe()
		{
			// Default sort: by entry type rank, then by name using the current culture.
			jinfz.Sort(icrgl.xzlqj);
		}

		public void ucdtg(IComparer<blszz> comparer)
		{
			if (comparer == null)
				jinfz.Sort(icrgl.xzlqj);
			else
				jinfz.Sort(comparer);
		}

		/// <summary>
		/// A non-generic comparer is wrapped so List.Sort can use it.
		/// </summary>
		public void mvpga(IComparer comparer)
		{
			if (comparer == null)
				jinfz.Sort(icrgl.xzlqj);
			else
				jinfz.Sort(new icrgl.ipwtu(comparer));
		}

		#region IList<Entry> members

		int IList<blszz>.IndexOf(blszz value)
		{
			return jinfz.IndexOf(value);
		}

		void IList<blszz>.Insert(int index, blszz value)
		{
			throw new NotSupportedException("Collection is read-only.");
		}

		void IList<blszz>.RemoveAt(int index)
		{
			throw new NotSupportedException("Collection is read-only.");
		}

		blszz IList<blszz>.this[int index]
		{
			get { return jinfz[index]; }
			set { throw new NotSupportedException("Collection is read-only."); }
		}

		#endregion

		#region ICollection<Entry> members

		void ICollection<blszz>.Add(blszz value)
		{
			throw new NotSupportedException("Collection is read-only.");
		}

		void ICollection<blszz>.Clear()
		{
			throw new NotSupportedException("Collection is read-only.");
		}

		bool ICollection<blszz>.Contains(blszz value)
		{
			return jinfz.Contains(value);
		}

		void ICollection<blszz>.CopyTo(blszz[] array, int arrayIndex)
		{
			jinfz.CopyTo(array, arrayIndex);
		}

		bool ICollection<blszz>.Remove(blszz value)
		{
			throw new NotSupportedException("Collection is read-only.");
		}

		#endregion

		#region IEnumerable<Entry> members

		IEnumerator<blszz> IEnumerable<blszz>.GetEnumerator()
		{
			return jinfz.GetEnumerator();
		}

		#endregion

		#region IEnumerable members

		IEnumerator IEnumerable.GetEnumerator()
		{
			return jinfz.GetEnumerator();
		}

		#endregion

		internal blszz kkccq(string name)
		{
			blszz retVal;
			if (formv.TryGetValue(name, out retVal))
				return retVal;

			return null;
		}

		/// <summary>
		/// On a duplicate name the first entry stays indexed while the list still holds both
		/// entries.
		/// </summary>
		private void rsqjs(blszz value)
		{
			if (formv.ContainsKey(value.ywuyd))
				return;

			formv.Add(value.ywuyd, value);
		}

		internal void btchu(blszz value)
		{
			jinfz.Add(value);
			rsqjs(value);
		}

		internal void jrnsk(IEnumerable<blszz> values)
		{
			// The values are enumerated twice, once for the list and once for the index, so a
			// one-shot sequence would leave the index empty.
			jinfz.AddRange(values);
			foreach (blszz entry in values)
				rsqjs(entry);
		}

		/// <summary>
		/// Removing by name can drop the index entry of another entry with the same name, while it
		/// remains in the list.
		/// </summary>
		internal void rxnrp(blszz value)
		{
			jinfz.Remove(value);
			formv.Remove(value.ywuyd);
		}

		internal void ntwmh()
		{
			jinfz.Clear();
			formv.Clear();
		}

		// List of entries.
		private readonly List<blszz> jinfz;

		// Dictionary with entries as values and names as keys.
		private readonly Dictionary<string, blszz> formv;

		private bool xvlki;
	}
}
