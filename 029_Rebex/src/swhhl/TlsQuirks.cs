using System;

namespace swhhl
{
	/// <summary>
	/// Some members include the bits of others: VersionMultiple includes VersionRange, and
	/// EllipticCurvesList includes EllipticCurvesLength. Testing HasFlag(VersionRange) is therefore
	/// true for both.
	/// </summary>
	[Flags] 
	internal enum TlsQuirks
	{
		/// <summary>
		/// String termination.
		/// </summary>
		StringTermination = 1 << 0,

		/// <summary>
		/// Rehandshake.
		/// </summary>
		Rehandshake = 1 << 1,

		/// <summary>
		/// Version range.
		/// </summary>
		VersionRange = 1 << 4,

		/// <summary>
		/// Version multiple.
		/// </summary>
		VersionMultiple = 1 << 5 | VersionRange,

		/// <summary>
		/// EllipticCurvesLength only.
		/// </summary>
		EllipticCurvesLength = 1 << 8,

		/// <summary>
		/// EllipticCurvesLength and EllipticCurvesList.
		/// </summary>
		EllipticCurvesList = 1 << 9 | EllipticCurvesLength
	}
}
