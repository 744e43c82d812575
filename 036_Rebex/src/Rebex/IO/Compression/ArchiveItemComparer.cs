/*
 * Orders archive entries by type: directories first, then files, links, any other types, and
 * unknown entries last. Entries of the same type sort by their L value under current-culture
 * string comparison. A shared instance is created on first use of Instance.
 */
using System;
using System.Collections.Generic;

namespace Rebex.IO.Compression
{
	internal class ArchiveItemComparer : IComparer<ArchiveItem>
	{
		private static ArchiveItemComparer instance;

		public ArchiveItemComparer()
			: base()
		{
		}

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

		int System.Collections.Generic.IComparer<Rebex.IO.Compression.ArchiveItem>.Compare(ArchiveItem x, ArchiveItem y)
		{
	        if (x.ItemType == y.ItemType)
            {
                // Because the current culture is used, the order of same-type names can differ
                // between machines.
                return string.Compare(x.L, y.L, StringComparison.CurrentCulture);
            }

            // Entries of different types order only by rank, highest first (directories first),
            // and names are never consulted.
            return Comparer<int>.Default.Compare(GetTypeRank(y.ItemType), GetTypeRank(x.ItemType));
		}

	    /// <summary>
	    /// Example: x is a Directory and y is a File, so Compare(30, 40) is negative and x sorts
	    /// first. Types not listed rank 1, just above Unknown.
	    /// </summary>
	    private int GetTypeRank(ArchiveItemType itemType)
		{
		    switch (itemType)
		    {
		        case ArchiveItemType.Directory:
                    return 40;
                case ArchiveItemType.File:
                    return 30;
                case ArchiveItemType.Link:
                    return 20;
                case ArchiveItemType.Unknown:
		            return 0;
		        default:
		            return 1;
		    }
		}
	}
}
