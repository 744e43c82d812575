// Written from its callers (LocalItemCollection; przdo's irwdu and DirectoryEntryCollection call the same engine under
// hidden names): the ordered item list behind a local item collection, with its path lookups, masks and sorting.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using PlatformUtils = hlyiy.PlatformUtils;

namespace Rebex.IO.Tracking
{
	/// <summary>
	/// The collection that owns a list engine: the engine has items checked by it before they are stored.
	/// </summary>
	internal interface ILocalInfoCollection
	{
		void ValidateItem(LocalInfo value);

		void AddItem(LocalInfo value);

		bool RemoveItem(LocalInfo value);

		bool ContainsPath(string path);
	}

	/// <summary>
	/// Ordered list of local items. Paths are looked up without regard to case, so an equivalent
	/// path finds the item even where the owner's exact index does not.
	/// </summary>
	internal sealed class LocalInfoListEngine : IEnumerable
	{
		/// <summary>
		/// Path separators: a mask names items within a directory, never a path.
		/// </summary>
		internal static readonly char[] MaskMatchIgnoreChars = { '/', '\\' };

		private readonly List<LocalInfo> list = new List<LocalInfo>();
		private readonly ILocalInfoCollection owner;

		public LocalInfoListEngine(ILocalInfoCollection owner)
		{
			this.owner = owner;
		}

		public ILocalInfoCollection Owner => owner;

		public object InnerList => list;

		public int Count => list.Count;

		public bool ReadOnly { get; set; }

		public bool IsReadOnly => ReadOnly;

		public LocalInfo this[int index] => list[index];

		/// <summary>
		/// The item with an equivalent path, or null.
		/// </summary>
		public LocalInfo this[string path]
		{
			get
			{
				int index = IndexOf(path);
				return index < 0 ? null : list[index];
			}
		}

		public void Add(LocalInfo item)
		{
			CheckWritable();
			owner.ValidateItem(item);
			list.Add(item);
		}

		public void Insert(int index, LocalInfo item)
		{
			CheckWritable();
			owner.ValidateItem(item);
			list.Insert(index, item);
		}

		public bool Contains(LocalInfo item) => list.Contains(item);

		public bool ContainsPath(string path) => IndexOf(path) >= 0;

		public void CopyTo(LocalInfo[] array, int index) => list.CopyTo(array, index);

		public bool Remove(LocalInfo item)
		{
			CheckWritable();
			return list.Remove(item);
		}

		/// <summary>
		/// Removes the item with an equivalent path; the removed item (or null) is handed back.
		/// </summary>
		public bool RemoveAt(string path, out LocalInfo item)
		{
			CheckWritable();
			int index = IndexOf(path);
			if (index < 0)
			{
				item = null;
				return false;
			}
			item = list[index];
			list.RemoveAt(index);
			return true;
		}

		public LocalInfo RemoveAt(int index)
		{
			CheckWritable();
			LocalInfo item = list[index];
			list.RemoveAt(index);
			return item;
		}

		public void Clear()
		{
			CheckWritable();
			list.Clear();
		}

		/// <summary>
		/// Total length of the files in the list (directories have no content length).
		/// </summary>
		public long TotalContentLength()
		{
			long total = 0;
			foreach (LocalInfo item in list)
			{
				if (item.IsFile)
					total += item.ContentLength;
			}
			return total;
		}

		/// <summary>
		/// Paths that the regular expression matches.
		/// </summary>
		public string[] GetPaths(Regex regExp)
		{
			var paths = new List<string>();
			foreach (LocalInfo item in list)
			{
				if (regExp.IsMatch(item.Path))
					paths.Add(item.Path);
			}
			return paths.ToArray();
		}

		/// <summary>
		/// Paths of the items whose name matches the mask: all of them when recursive, otherwise
		/// only those at the top of the list's tree.
		/// </summary>
		public string[] GetPaths(string searchPattern, bool recursive)
		{
			Regex mask = PlatformUtils.WildcardToRegex(searchPattern, true);
			var paths = new List<string>();
			foreach (LocalInfo item in list)
			{
				if (!recursive && item.Path.IndexOfAny(MaskMatchIgnoreChars) >= 0)
					continue;
				if (mask.IsMatch(item.Name))
					paths.Add(item.Path);
			}
			return paths.ToArray();
		}

		/// <summary>
		/// Paths that the wildcard pattern matches as a whole path.
		/// </summary>
		public string[] GetPaths(string searchPattern)
		{
			if (searchPattern == null)
				throw new ArgumentNullException("searchPattern");
			return GetPaths(PlatformUtils.WildcardToRegex(searchPattern, true));
		}

		/// <summary>
		/// Sorts by path, without regard to case.
		/// </summary>
		public void Sort()
		{
			list.Sort((a, b) => StringComparer.OrdinalIgnoreCase.Compare(a.Path, b.Path));
		}

		public void Sort(IComparer comparer)
		{
			Sort(0, list.Count, comparer);
		}

		public void Sort(int index, int count, IComparer comparer)
		{
			if (comparer == null)
				throw new ArgumentNullException("comparer");
			list.Sort(index, count, Comparer<LocalInfo>.Create((a, b) => comparer.Compare(a, b)));
		}

		public IEnumerator GetEnumerator() => list.GetEnumerator();

		private int IndexOf(string path)
		{
			return list.FindIndex(item => string.Equals(item.Path, path, StringComparison.OrdinalIgnoreCase));
		}

		private void CheckWritable()
		{
			if (ReadOnly)
				throw new NotSupportedException("Collection is read-only.");
		}
	}

	/// <summary>
	/// The list form of a local item collection: it stands for the collection's engine, and casts
	/// back to the collection that owns it.
	/// </summary>
	public class CompatibleArrayList
	{
		internal CompatibleArrayList(LocalInfoListEngine engine)
		{
			Engine = engine;
		}

		internal LocalInfoListEngine Engine { get; }
	}
}
