using System.Collections.Generic;

namespace Rebex.IO.Compression {
	/// <summary>
	/// Used to compare <see cref="ArchiveItem"/>, supports comparing of derived classes.
	/// </summary>
	internal class DerivedItemComparer<T> : IComparer<ArchiveItem> where T : ArchiveItem {
		/// <summary>
		/// The wrapped comparer only sees items of type T; Compare throws InvalidCastException if
		/// an item of another type is passed.
		/// </summary>
		private IComparer<T> _comparer;

		/// <summary>
		/// Initializes the comparer.
		/// </summary>
		public DerivedItemComparer(IComparer<T> comparer) {
			this._comparer = comparer;
		}


		/// <summary>
		/// 	<para>Compares two objects and returns a value indicating whether one is less than, equal to, or greater than the other.</para>
		/// 	<para>See: http://msdn.microsoft.com/en-us/library/system.collections.generic.comparer@2.aspx.</para>
		/// </summary>
		/// <param name="x">First object to compare.</param>
		/// <param name="y">Second object to compare.</param>
		/// <returns>Less than zero if <paramref name="x"/> is less than <paramref name="y"/>. Zero if <paramref name="x"/> equals <paramref name="y"/>. Greater than zero if <paramref name="x"/> is greater than <paramref name="y"/>.</returns>
		public int Compare(ArchiveItem x, ArchiveItem y) {
			// Both casts run before the wrapped comparer, so mixing ArchiveItem types fails here
			// rather than inside it.
			return _comparer.Compare((T)x, (T)y);
		}
	}
}
