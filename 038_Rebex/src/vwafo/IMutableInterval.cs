#nullable enable
namespace vwafo
{
	/// <summary>
	/// Represents a mutable interval.
	/// </summary>
	internal partial interface IMutableInterval : vwafo.hbeyg, System.Collections.Generic.IEnumerable<hbeyg>, System.Collections.IEnumerable
	{
		/// <summary>
		/// Gets the mutable sub-intervals.
		/// </summary>
		System.Collections.Generic.IEnumerable<vwafo.IMutableInterval> GetMutableSubIntervals();
		/// <summary>
		/// Gets the immutable sub-intervals.
		/// </summary>
		System.Collections.Generic.IEnumerable<vwafo.icilf> GetImmutableSubIntervals();
		/// <summary>
		/// Gets the sub-interval that encloses the specified position.
		/// </summary>
		vwafo.hbeyg? GetEnclosingSubInterval(vwafo.hbeyg position);
		/// <summary>
		/// Creates an immutable snapshot of the current state.
		/// </summary>
		vwafo.wudfa CreateSnapshot();
	}
}
