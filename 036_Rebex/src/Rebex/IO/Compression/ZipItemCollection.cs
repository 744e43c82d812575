/*
 * Exposes a read-only list of ZIP items over an internal yqxcq store, while internal members let
 * the owning code add, remove, clear and clone entries. Every public or interface member that
 * would change the list throws NotSupportedException. Reads, searches and enumeration go through
 * InnerList and cast entries to ZipItem. Path lookup normalizes the given path with the archive
 * options of the first item before searching by name, and Create and Clone carry the store's
 * case-sensitivity setting.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using Rebex;
using Rebex.IO.Compression;
using gxmkg;

namespace Rebex.IO.Compression
{
	/// <include file='docs.xml' path='fzip/FzipItemCollection/class/*'/>
	public class ZipItemCollection : IList<ZipItem>, IList
	{
		/// <summary>
		/// Backing store: all reads and internal changes are delegated to it.
		/// </summary>
		readonly yqxcq items;

		/// <include file='docs.xml' path='fzip/FzipItemCollection/ctor[@name="default"]/*'/>
		protected internal ZipItemCollection()
		{
			items = new yqxcq(); 
		}

		/// <include file='docs.xml' path='fzip/FzipItemCollection/ctor[@name="capacity"]/*'/>
		protected internal ZipItemCollection(int capacity)
		{
			items = new yqxcq(capacity);
		}

		/// <include file='docs.xml' path='fzip/FzipItemCollection/ctor[@name="ITEM"]/*'/>
		protected internal ZipItemCollection(ZipItem item)
		{
			items = new yqxcq(item);
		}

		/// <summary>Returns underlying <see cref="T:System.Collections.Generic.List`1" />.</summary>
		protected internal IList<blszz> InnerList { get { return items.Entries; } }

		#region Internal
		/// <summary>
		/// Internal factories are the way to set the case-sensitivity setting, because Flag is
		/// private.
		/// </summary>
		internal static ZipItemCollection Create(bool flag)
		{
			return new ZipItemCollection { Flag = flag };
		}

		internal static ZipItemCollection Create(int capacity, bool flag)
		{
			return new ZipItemCollection(capacity) { Flag = flag };
		}

		/// <summary>
		/// Forwards to the store's CaseSensitive setting; Clone reads it so a copy keeps the same
		/// value.
		/// </summary>
		bool Flag {
			get { return items.CaseSensitive; }
			set { items.CaseSensitive = value; }
		}
		#endregion

		/// <include file='docs.xml' path='fzip/FzipItemCollection.Count/*'/>
		public int Count { get { return items.Count; } }

		/// <exclude />
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public bool IsReadOnly { get { return items.IsReadOnly; } }

		#region .NET-model-based Sort() functions

		/// <include file='docs.xml' path='fzip/FzipItemCollection.Sort/overload[@name="ALL"]/*'/>
		public void Sort()
		{
			items.Sort();
		}

		/// <exclude />
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public void Sort(IComparer<blszz> comparer)
		{
			items.Sort(comparer);
		}

		/// <include file='docs.xml' path='fzip/FzipItemCollection.Sort/overload[@name="IComparer"]/*'/>
		public void Sort(IComparer comparer)
		{
			items.Sort(comparer);
		}

		/// <include file='docs.xml' path='fzip/FzipItemCollection.Sort/overload[@name="IComparer&lt;FzipItem&gt;"]/*'/>
		public void Sort(IComparer<ZipItem> comparer)
		{
			// A null comparer falls back to the store's default ordering; otherwise the typed
			// comparer is wrapped in an adapter the store can sort with.
			if (comparer == null) items.Sort();
			else items.Sort(new icrgl.TypedComparerAdapter<ZipItem>(comparer));
		}
		#endregion

		/// <include file='docs.xml' path='fzip/FzipItemCollection.Item/overload[@name="string"]/*'/>
		public ZipItem this[string path] {
			get
			{
				// An empty collection has no item to take archive options from, so the lookup
				// returns null without sanitizing.
				if (Count == 0) return null;
				// The key is sanitized on every call with the options of the archive reached
				// through the first item, so the path is read by that archive's rules.
				string key = kmyje.SanitizePath(this[0].Entry.ArchiveDirectory.Archive.Options, path, false); // slow but less problematic (lifetime, consistency)

				return (ZipItem)items.FindByName(key);
			}
		}

		/// <include file='docs.xml' path='fzip/FzipItemCollection.IndexOf/*'/>
		public int IndexOf(ZipItem item)
		{
			// Uses list semantics on the entries, so an item that is not present gives -1.
			return InnerList.IndexOf(item);
		}

		#region IList<FzipItem>
		/// <include file='docs.xml' path='fzip/FzipItemCollection.Item/overload[@name="int"]/*'/>
		public ZipItem this[int index] { get { return (ZipItem)InnerList[index]; } }

		/// <exclude />
		public bool Contains(ZipItem item) { return InnerList.Contains(item); }

		/// <exclude />
		public void CopyTo(ZipItem[] array, int arrayIndex) { InnerList.CopyTo(array, arrayIndex); }

		/// <exclude />
		public IEnumerator<ZipItem> GetEnumerator() { return InnerList.Cast<ZipItem>().GetEnumerator(); }
		#endregion

		#region Not supported API
		/// <summary>
		/// The mutating interface members are implemented explicitly and throw, so the contents
		/// change only through AddItem, RemoveItem and ClearItems.
		/// </summary>
		void IList<ZipItem>.Insert(int index, ZipItem item) { throw new NotSupportedException("Collection is read-only."); }
		void IList<ZipItem>.RemoveAt(int index) { throw new NotSupportedException("Collection is read-only."); }
		ZipItem IList<ZipItem>.this[int index] {
			get { return (ZipItem)InnerList[index]; } set { throw new NotSupportedException("Collection is read-only."); }
		}
		void ICollection<ZipItem>.Add(ZipItem item) { throw new NotSupportedException("Collection is read-only."); }
		void ICollection<ZipItem>.Clear() { throw new NotSupportedException("Collection is read-only."); }
		bool ICollection<ZipItem>.Remove(ZipItem item) { throw new NotSupportedException("Collection is read-only."); }

		int IList.Add(object value) { throw new NotSupportedException("Collection is read-only."); }
		void IList.Clear() { throw new NotSupportedException("Collection is read-only."); }
		/// <summary>
		/// Non-mutating untyped members pass straight through to the entry list.
		/// </summary>
		bool IList.Contains(object value) { return ((IList)InnerList).Contains(value); }
		int IList.IndexOf(object value) { return ((IList)InnerList).IndexOf(value); }
		void IList.Insert(int index, object value) { throw new NotSupportedException("Collection is read-only."); }
		/// <summary>
		/// Reports a fixed size exactly when the store reports itself read-only.
		/// </summary>
		bool IList.IsFixedSize { get { return IsReadOnly; } }
		void IList.Remove(object value) { throw new NotSupportedException("Collection is read-only."); }
		void IList.RemoveAt(int index) { throw new NotSupportedException("Collection is read-only."); }
		object IList.this[int index] { get { return ((IList)InnerList)[index]; }
									   set { throw new NotSupportedException("Collection is read-only."); } }
		void ICollection.CopyTo(Array array, int index) { ((ICollection)InnerList).CopyTo(array, index); }
		bool ICollection.IsSynchronized { get { return ((ICollection)InnerList).IsSynchronized; } }
		object ICollection.SyncRoot { get { return ((ICollection)InnerList).SyncRoot; } }
		IEnumerator IEnumerable.GetEnumerator() { return InnerList.GetEnumerator(); }
		#endregion

		/// <summary>
		/// Internal mutators used by the owning code; they bypass the read-only public surface.
		/// </summary>
		internal void AddItem(ZipItem item)
		{
			items.AddEntry(item);
		}

		internal void RemoveItem(ZipItem item) { items.RemoveEntry(item); }

		internal void ClearItems()
		{
			items.ClearEntries();
		}

		/// <summary>
		/// Builds a new collection with the same case-sensitivity setting and adds the current
		/// entries to it.
		/// </summary>
		internal ZipItemCollection Clone()
		{
			var copy = Create(Flag);
			copy.items.AddEntries(InnerList); return copy;
		}
	}
}
