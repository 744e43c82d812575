/*
 * Orders archive entries for writing, first by item type rank and then by normalized path within
 * one type; two adapters let a caller's typed or non-generic comparer sort the same entry lists.
 */
using ArchiveItemType = Rebex.IO.Compression.ArchiveItemType;
using System;
using System.Collections;
using System.Collections.Generic;

namespace gxmkg
{
	/// <summary>
	/// Comparer for entries, sorts entries by type suitable for inserting in the ZIP file.
	/// </summary>
	internal class icrgl : IComparer<blszz>
	{
		private static icrgl instance;

		/// <summary>
		/// Created on first read and reused afterwards; the comparer has no instance fields, so one
		/// shared instance serves every caller.
		/// </summary>
		internal static icrgl Default
		{
			get
			{
				if (instance == null)
					instance = new icrgl();
				return instance;
			}
		}

		int IComparer<blszz>.Compare(blszz x, blszz y)
		{
			// For the same type, paths compare with the current culture, so the order can differ
			// between cultures.
			if (x.xyzzk == y.xyzzk)
				return string.Compare(x.NormalizedPath, y.NormalizedPath, StringComparison.CurrentCulture);

			// For different types the rank decides: a Directory (10) sorts before a File (20),
			// which sorts before a Link (30).
			return Comparer<int>.Default.Compare(GetTypeRank(x.xyzzk), GetTypeRank(y.xyzzk));
		}

		private int GetTypeRank(ArchiveItemType type)
		{
			switch (type)
			{
				case ArchiveItemType.Directory:
					return 10;
				case ArchiveItemType.File:
					return 20;
				case ArchiveItemType.Link:
					return 30;
				// Values without a rank of their own take 99, before the rank-100 type.
				default:
					return 99;
				case ArchiveItemType.Unknown:
					return 100;
			}
		}

		/// <summary>
		/// Casts both entries to T0, so sorting a list that holds an entry of another subtype
		/// throws InvalidCastException.
		/// </summary>
		internal class TypedComparerAdapter<T0> : IComparer<blszz> where T0 : blszz
		{
			private IComparer<T0> innerComparer;

			public TypedComparerAdapter(IComparer<T0> comparer)
			{
				innerComparer = comparer;
			}

			public int Compare(blszz x, blszz y)
			{
				return innerComparer.Compare((T0)x, (T0)y);
			}
		}

		internal class NonGenericComparerAdapter : IComparer<blszz>
		{
			private IComparer innerComparer;
		
			public NonGenericComparerAdapter(IComparer comparer)
			{
				innerComparer = comparer;
			}
		
			public int Compare(blszz x, blszz y)
			{
				return innerComparer.Compare(x, y);
			}
		}
	}
}
