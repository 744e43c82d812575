using System;
using System.Collections.Generic;

namespace Rebex.IO.Compression {
	/// <summary>
	/// Provides a default comparer for file system archive contents, it sorts them by type first then by path.
	/// </summary>
	internal class DefaultItemComparer : IComparer<ArchiveItem> {
		private static DefaultItemComparer _default;

		/// <summary>
		/// Initializes the comparer.
		/// </summary>
		public DefaultItemComparer() {
		}

		/// <summary>
		/// A comparer that sorts given objects in label-alphabetical order (directories first).
		/// </summary>
		internal static DefaultItemComparer Default {
			// Lazy creation without locking; two threads may each build an instance, which does no
			// harm because the comparer has no state.
			get {
				if (DefaultItemComparer._default == null) {
					DefaultItemComparer._default = new DefaultItemComparer();
				}

				return DefaultItemComparer._default;
			}
		}


		/// <summary>
		/// 	<para>Compares two objects and returns a value indicating whether one is less than, equal to, or greater than the other.</para>
		/// 	<para>See: http://msdn.microsoft.com/en-us/library/system.collections.generic.comparer@2.aspx.</para>
		/// </summary>
		/// <param name="x">First object to compare.</param>
		/// <param name="y">Second object to compare.</param>
		/// <returns>Less than zero if <paramref name="x"/> is less than <paramref name="y"/>. Zero if <paramref name="x"/> equals <paramref name="y"/>. Greater than zero if <paramref name="x"/> is greater than <paramref name="y"/>.</returns>
		int IComparer<ArchiveItem>.Compare(ArchiveItem x, ArchiveItem y) {
			// Items of the same type are ordered by path in the current culture, so the order can
			// vary between cultures.
			if (x.ItemType == y.ItemType) {
				// type is the same, compare on path
				return string.Compare(x.I, y.I, StringComparison.CurrentCulture);
			}

			// compare by type, directories first
			return Comparer<int>.Default.Compare(_CalculateZIndex(y.ItemType), _CalculateZIndex(x.ItemType));
		}


		/// <summary>
		/// Returns the sort rank of an item type: Directory 40, File 30, Link 20, Unknown 0, and 1
		/// for any other value.
		/// </summary>
		private int _CalculateZIndex(ArchiveItemType type) {
			switch (type) {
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
