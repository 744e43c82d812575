/*
 * Orders archive items first by a rank for their type, with directories before files, files before
 * links, other types next and Unknown last; items of equal type order by tgzmw under
 * current-culture rules. rjwgb creates one shared instance on first use. Two nested adapters let a
 * typed or a non-generic comparer sort ArchiveItem lists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Rebex.IO.Compression;

namespace idwzl
{
	internal class qpkut : IComparer<ArchiveItem>
	{
		private static qpkut instance;

		internal static qpkut rjwgb => instance ?? (instance = new qpkut());

		int IComparer<ArchiveItem>.Compare(ArchiveItem x, ArchiveItem y)
		{
			if (x.ItemType == y.ItemType)
			{
				return string.Compare(x.tgzmw, y.tgzmw, StringComparison.CurrentCulture);
			}
			// A directory against a file compares 10 with 20 and gives a negative result, so the
			// directory sorts first. Two different types that both fall into the default rank
			// compare as equal.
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
				return 99;
			}
		}

		internal class rupwl<T0> : IComparer<ArchiveItem> where T0 : ArchiveItem
		{
			private IComparer<T0> comparer;

			public rupwl(IComparer<T0> comparer)
			{
				this.comparer = comparer;
			}

			public int Compare(ArchiveItem x, ArchiveItem y)
			{
				// The casts throw InvalidCastException if either item is not a T0.
				return comparer.Compare((T0)x, (T0)y);
			}
		}

		internal class hnckw : IComparer<ArchiveItem>
		{
			private IComparer comparer;

			public hnckw(IComparer comparer)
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
