namespace kdbmv {
	using System;
	using System.Collections.Generic;
	using Rebex.IO.Compression;

	/// <summary>
	/// ArchiveItem comparer.
	/// </summary>
	internal class ArchiveItemComparer : IComparer<ArchiveItem> {

		private static ArchiveItemComparer instance;

		/// <summary>
		/// Lazy creation is not locked, so concurrent first calls may build separate instances. The
		/// comparer is stateless, so this has no effect on results.
		/// </summary>
		internal static ArchiveItemComparer Instance {
			get {
				if (instance == null) {
					instance = new ArchiveItemComparer();
				}
				return instance;
			}
		}

		/// <summary>
		/// Compares two ArchiveItems by value.
		/// </summary>
		int IComparer<ArchiveItem>.Compare(ArchiveItem x, ArchiveItem y) {

			// first sort by item type
			if (x.ItemType != y.ItemType) {
				// Sort order is directories, then files, then links, then any other type, with
				// Unknown last.
				return Comparer<int>.Default.Compare(GetTypeOrder(x.ItemType), GetTypeOrder(y.ItemType));
			}

			// if the types are the same return String.Compare result
			return String.Compare(x.gcmhr, y.gcmhr, StringComparison.CurrentCulture);
		}

		private int GetTypeOrder(ArchiveItemType value) {
			switch(value) {
				case ArchiveItemType.Directory: return 10;
				case ArchiveItemType.File: return 20;
				case ArchiveItemType.Link: return 30;
				case ArchiveItemType.Unknown: return 100;
				// Types without a rank of their own sort before Unknown but after links.
				default: return 99;
			}
		}


		/// <summary>
		/// Wraper for IComparer(T0) into IComparer(ArchiveItem).
		/// </summary>
		internal class GenericComparerWrapper<T0> : IComparer<ArchiveItem> where T0 : ArchiveItem {
			private IComparer<T0> comparer;

			public GenericComparerWrapper(IComparer<T0> comparer) {
				this.comparer = comparer;
			}

			public int Compare(ArchiveItem x, ArchiveItem y) {
				// Both items must be T0 or this cast throws InvalidCastException.
				return comparer.Compare((T0)x, (T0)y);
			}
		}

		/// <summary>
		/// Wraper for IComparer into IComparer(ArchiveItem).
		/// </summary>
		internal class NonGenericComparerWrapper : IComparer<ArchiveItem> {
			private System.Collections.IComparer comparer;

			public NonGenericComparerWrapper(System.Collections.IComparer comparer) {
				this.comparer = comparer;
			}

			public int Compare(ArchiveItem x, ArchiveItem y) {
				return comparer.Compare(x, y);
			}
		}

	}
}
