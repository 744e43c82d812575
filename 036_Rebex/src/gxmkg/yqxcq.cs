/*
 * Entry collection for an archive that keeps entries in a list, in add or sort order, plus a name
 * index keyed by each entry's NormalizedPath. The public list interface is read-only. Changes go
 * through AddEntry, AddEntries, RemoveEntry and ClearEntries, which update both stores. The index
 * uses a juvyd comparer that ignores case until CaseSensitive is set, which is allowed only while
 * the collection is empty. Sorting reorders the list only and leaves the index untouched.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace gxmkg
{
	internal class yqxcq : IList<blszz>
	{
		internal yqxcq()
		{
			entries = new List<blszz>();
			// caseSensitive is still false at this point, so a new collection matches names
			// ignoring case.
			entriesByName = new Dictionary<string, blszz>(new juvyd(caseSensitive));
		}

		internal yqxcq(int capacity)
		{
			entries = new List<blszz>(capacity);
			entriesByName = new Dictionary<string, blszz>(capacity, new juvyd(caseSensitive));
		}

		internal yqxcq(IEnumerable<blszz> values) : this()
		{
			AddEntries(values);
		}

		internal yqxcq(blszz value) : this(1)
		{
			AddEntry(value);
		}

		internal IList<blszz> Entries
		{
			get { return entries; }
		}

		/// <summary>
		/// Gets or sets value indicating whether the collection is case sensitive. The collection must be empty.
		/// </summary>
		internal bool CaseSensitive
		{
			get { return caseSensitive; }
			set
			{
				// Changing the comparer while keys exist would leave them hashed under the old
				// rule and lookups could miss, so the switch is allowed only on an empty
				// collection.
				if (entries.Count > 0)
					throw new InvalidOperationException("The operation can be performed on empty collection only.");

				caseSensitive = value;
				((juvyd)entriesByName.Comparer).ikmrs(value);
			}
		}

		/// <inheritdoc />
		public int Count
		{
			get { return entries.Count; }
		}

		/// <inheritdoc />
		public bool IsReadOnly
		{
			get { return true; }
		}

		public void Sort()
		{
			entries.Sort(icrgl.Default);
		}

		public void Sort(IComparer<blszz> comparer)
		{
			if (comparer == null)
				entries.Sort(icrgl.Default);
			else
				entries.Sort(comparer);
		}

		public void Sort(IComparer comparer)
		{
			// A null comparer of either kind falls back to the type-then-path order of
			// icrgl.Default.
			if (comparer == null)
				entries.Sort(icrgl.Default);
			else
				entries.Sort(new icrgl.NonGenericComparerAdapter(comparer));
		}

		#region IList<Entry> members

		int IList<blszz>.IndexOf(blszz value)
		{
			return entries.IndexOf(value);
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
			get { return entries[index]; }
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
			return entries.Contains(value);
		}

		void ICollection<blszz>.CopyTo(blszz[] array, int arrayIndex)
		{
			entries.CopyTo(array, arrayIndex);
		}

		bool ICollection<blszz>.Remove(blszz value)
		{
			throw new NotSupportedException("Collection is read-only.");
		}

		#endregion

		#region IEnumerable<Entry> members

		IEnumerator<blszz> IEnumerable<blszz>.GetEnumerator()
		{
			return entries.GetEnumerator();
		}

		#endregion

		#region IEnumerable members

		IEnumerator IEnumerable.GetEnumerator()
		{
			return entries.GetEnumerator();
		}

		#endregion

		internal blszz FindByName(string name)
		{
			blszz retVal;
			// Returns null when no entry has that name; matching follows the current case rule.
			if (entriesByName.TryGetValue(name, out retVal))
				return retVal;

			return null;
		}

		private void AddToIndex(blszz value)
		{
			// With duplicate paths, the list keeps every entry but the index keeps only the first
			// one added, so FindByName returns that first entry.
			if (entriesByName.ContainsKey(value.NormalizedPath))
				return;

			entriesByName.Add(value.NormalizedPath, value);
		}

		internal void AddEntry(blszz value)
		{
			entries.Add(value);
			AddToIndex(value);
		}

		internal void AddEntries(IEnumerable<blszz> values)
		{
			entries.AddRange(values);
			foreach (blszz entry in values)
				AddToIndex(entry);
		}

		internal void RemoveEntry(blszz value)
		{
			// Removes the first list item equal to value, and the index key for its path.
			entries.Remove(value);
			entriesByName.Remove(value.NormalizedPath);
		}

		internal void ClearEntries()
		{
			entries.Clear();
			entriesByName.Clear();
		}

		// List of entries.
		private readonly List<blszz> entries;

		// Dictionary with entries as values and names as keys.
		private readonly Dictionary<string, blszz> entriesByName;

		private bool caseSensitive;
	}
}
