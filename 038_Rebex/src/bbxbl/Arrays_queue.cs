using System;

namespace bbxbl
{
	/// <summary>
	/// Members are single bits so options can be combined with bitwise OR.
	/// </summary>
	[Flags]
	internal enum AllocationOptions
	{
		Option01 = 0x01,

		Option02 = 0x02,

		Option04 = 0x04,

		Option20 = 0x20,

		Option200 = 0x0200,

		Option400 = 0x0400,

		/// <summary>
		/// Union of every flag above: 0x01|0x02|0x04|0x20|0x200|0x400 = 0x627. Adding a new flag
		/// requires updating this value too.
		/// </summary>
		All = 0x0627,
	}

	internal interface IValueAppender : cdxnt
	{
		laumo Append<T>(laumo target, string name, T value);
	}

	/// <summary>
	/// Defines signature for a function that is able to handle data segments.
	/// </summary>
	/// <typeparam name="T0">The type of items in the segment.</typeparam>
	internal delegate int SegmentHandler<T0>(System.ArraySegment<T0> segment);

	internal interface IAttachable
	{
		void Attach(oqcwz target);
	}
}
