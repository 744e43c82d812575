using System;
using System.Collections.Generic;

namespace Rebex.IO.Compression {

	/// <summary>
	/// Represents a typed IComparer wrapper.
	/// </summary>
	/// <remarks>
	/// This internal wrapper allows us to convert typed IComparers into 
	/// ArchiveItem IComparer.
	/// </remarks>
	/// <typeparam name="T0">Type used for comparison.</typeparam>
	/// <exclude/>
	internal class LLB<T0> : IComparer<ArchiveItem> where T0 : ArchiveItem {
		#region Fields

		private IComparer<T0> A;

		#endregion

		#region Constructors

		public LLB(IComparer<T0> A) {
			this.A = A;
		}

		#endregion

		#region IComparer Members

		/// <summary>
		/// Both items are cast to T0, so an item of another ArchiveItem type throws
		/// InvalidCastException.
		/// </summary>
		public int Compare(ArchiveItem x, ArchiveItem y) {
			return this.A.Compare((T0)x, (T0)y);
		}

		#endregion
	}
}
