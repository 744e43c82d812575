// ReSharper disable once CheckNamespace
namespace tjfzh
{
	/// <summary>
	/// Response hash availability.
	/// </summary>
	internal enum HashAvailability
	{
		/// <summary>
		/// Verified (2) ranks above Available (1).
		/// </summary>
		NotAvailable = 0,
		Available = 1,
		Verified = 2,
	}
}
