namespace ioqcn
{
	using System;

	/// <summary>
	/// Encapsulates parameters for paging of results that can be returned from EWS web service.
	/// </summary>
	/// <threadsafety static="true" instance="false"/>
	/// <preliminary/>
	internal class IndexedPageView : Rebex.Net.EwsPageView
	{
		/// <summary>
		/// Offset and base point are converted once and reused by every copy.
		/// </summary>
		private int offset;

		private ooxex basePoint;

		/// <summary>
		/// Copies offset and origin but takes a new count, for shrinking the page.
		/// </summary>
		internal IndexedPageView(IndexedPageView original, int newCount)
			: base(newCount)
		{
			this.offset = original.offset;
			this.basePoint = original.basePoint;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="IndexedPageView"/> class using the specified offset, count and base point.
		/// </summary>
		/// <param name="offset">Offset of first item to retrieve.</param>
		/// <param name="count">Max number of items to retrieve.</param>
		/// <param name="basePoint">Origin of the offset.</param>
		/// <exception cref="ArgumentOutOfRangeException">Argument is out of range of valid values.</exception>
		public IndexedPageView(int offset, int count, Rebex.Net.EwsIndexOrigin basePoint)
			: base(count)
		{
			this.offset = offset;
			// Converts early, so an invalid origin fails in the constructor, not when the request
			// is built.
			this.basePoint = EwsEnumUtilities.ToBasePoint(basePoint);
		}

		/// <inheritdoc/>
		internal override roemc plebd()
		{
			// Count is not set here; only origin and offset.
			return new fujzy { svbou = basePoint, lrfkc = offset };
		}
	}
}
