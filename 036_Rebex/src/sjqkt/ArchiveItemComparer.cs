/*
 * Sorts archive items by type and then by name. Directories come first, then files, then links,
 * then any other type, with Unknown last. Items of the same type are ordered by pflxw using
 * current-culture string comparison. A shared instance is created on first access. Two nested
 * adapters let a typed or a non-generic comparer be used where an IComparer of ArchiveItem is
 * needed.
 */
using System.Collections.Generic;
using Rebex.IO.Compression;

namespace sjqkt
{
	internal class ArchiveItemComparer : IComparer<ArchiveItem>
	{
		private static ArchiveItemComparer instance;

		internal static ArchiveItemComparer Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new ArchiveItemComparer();
				}
				return instance;
			}
		}

		int IComparer<ArchiveItem>.Compare(ArchiveItem x, ArchiveItem y)
		{
			if (x.ItemType == y.ItemType)
			{
				return string.Compare(x.pflxw, y.pflxw, global::System.StringComparison.CurrentCulture);
			}
			return Comparer<int>.Default.Compare(GetTypeOrder(x.ItemType), GetTypeOrder(y.ItemType));
		}

		private int GetTypeOrder(ArchiveItemType itemType)
		{
			switch (itemType)
			{
			case ArchiveItemType.Directory:
				return 10;
			case ArchiveItemType.File:
				return 20;
			case ArchiveItemType.Link:
				return 30;
			case ArchiveItemType.Unknown:
				return 100;
			default:
				// A type not listed ranks 99, so it sorts after links but still ahead of Unknown
				// (100).
				return 99;
			}
		}

		internal class TypedComparer<T> : IComparer<ArchiveItem> where T : ArchiveItem
		{
			private IComparer<T> comparer;

			public TypedComparer(IComparer<T> comparer)
			{
				this.comparer = comparer;
			}

			public int Compare(ArchiveItem x, ArchiveItem y)
			{
				// Both items must be of type T, or the cast throws InvalidCastException.
				return comparer.Compare((T)x, (T)y);
			}
		}

		internal class NonGenericComparer : IComparer<ArchiveItem>
		{
			private global::System.Collections.IComparer comparer;

			public NonGenericComparer(global::System.Collections.IComparer comparer)
			{
				this.comparer = comparer;
			}

			public int Compare(ArchiveItem x, ArchiveItem y)
			{
				return comparer.Compare(x, y);
			}
		}
	}
}
