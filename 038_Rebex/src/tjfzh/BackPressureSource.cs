// ReSharper disable once CheckNamespace
namespace tjfzh
{
	/// <summary>
	/// The kind of data (endpoint) that is causing back pressure (denies additional data reception).
	/// </summary>
	internal enum BackPressureSource
	{
		/// <summary>
		/// The actual application buffer (user read buffer)/User reading.
		/// </summary>
		UserRead = 0,

		/// <summary>
		/// Application data (cache direct feed)/Written data of an outgoing transfer, this data will be, eventually, wrapped in a frame.
		/// </summary>
		ApplicationData = 1,

		/// <summary>
		/// Covers any source that is neither the user read buffer nor outgoing application data.
		/// </summary>
		Other = 2,
	}
}
