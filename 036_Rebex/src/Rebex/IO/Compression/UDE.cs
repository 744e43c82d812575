namespace Rebex.IO.Compression {
	using System;
	using System.IO;
	using System.Collections.Generic;

	/// <summary>
	/// [Internal] Comparer of ArchiveItems. It uses a specialized IComparer&lt;T&gt; which can then access directly the properties of type T.
	/// </summary>
	internal class UDE<T> : IComparer<ArchiveItem> where T : ArchiveItem {
		/// <summary>
		/// Creates a new instance.
		/// </summary>
		/// <param name="comparer">The generic comparer.</param>
		public UDE(IComparer<T> comparer) {
			this.comparer = comparer;
		}

		/// <summary>
		/// Compares the items.
		/// </summary>
		/// <param name="x">Item to compare.</param>
		/// <param name="y">Item to compare.</param>
		/// <returns>Result of the comparison.</returns>
		public int Compare(ArchiveItem x, ArchiveItem y) {
			// Both casts throw InvalidCastException if an item is not a T. Null items are passed
			// on to the wrapped comparer.
			return comparer.Compare((T) x, (T) y);
		}

		private IComparer<T> comparer;
	}

	/// <summary>
	/// [Internal] Comparer for ArchiveItem instances. This comparer is used to sort the content of folders, when a user does not set his own IComparer&lt;ArchiveItem&gt;.
	/// </summary>
	internal class KDE : IComparer<ArchiveItem> {
		/// <summary>
		/// Creates a new instance. Should not be used directly, as this class is a singleton. Use the <see cref="Instance"/> property instead.
		/// </summary>
		public KDE() {

		}

		/// <summary>
		/// Gets a singleton instance of the comparer for the default sorting mode.
		/// </summary>
		internal static KDE Instance {
			get {
				// Created lazily without locking. KDE keeps no per-instance state, so any instance
				// gives the same ordering.
				if (instance == null) {
					instance = new KDE();
				}
				return instance;
			}
		}

		/// <summary>
		/// Compares two items of the same type by name, otherwise by their type.
		/// </summary>
		int IComparer<ArchiveItem>.Compare(ArchiveItem x, ArchiveItem y) {
			if (x.ItemType == y.ItemType) {
				// Names compare with the current culture, so the order of same-type items can
				// differ between threads with different cultures.
				return string.Compare(x.Name, y.Name, StringComparison.CurrentCulture);
			}
			// Higher importance sorts first: Directory, File, Link, Other, Unknown.
			return Comparer<int>.Default.Compare(GetImportanceLevel(y.ItemType), GetImportanceLevel(x.ItemType));
		}

		private int GetImportanceLevel(ArchiveItemType itemType) {
			switch (itemType) {
				case ArchiveItemType.Directory: return SORTING_IMPORTANCE_DIRECTORY;
				case ArchiveItemType.File: return SORTING_IMPORTANCE_FILE;
				case ArchiveItemType.Link: return SORTING_IMPORTANCE_LINK;
				case ArchiveItemType.Other: return SORTING_IMPORTANCE_OTHER;
				case ArchiveItemType.Unknown: return SORTING_IMPORTANCE_UNKNOWN;
				// Values outside the listed members rank the same as Other.
				default: return SORTING_IMPORTANCE_OTHER;
			}
		}

		private static KDE instance;

		private const int SORTING_IMPORTANCE_UNKNOWN = 0;
		private const int SORTING_IMPORTANCE_OTHER = 1;
		private const int SORTING_IMPORTANCE_LINK = 20;
		private const int SORTING_IMPORTANCE_FILE = 30;
		private const int SORTING_IMPORTANCE_DIRECTORY = 40;
	}
}
