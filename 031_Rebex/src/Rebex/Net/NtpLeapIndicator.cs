namespace Rebex.Net
{
	/// <summary>
	/// Represents NTP leap indicator.
	/// </summary>
	/// <seealso cref="Ntp"/>
	public enum NtpLeapIndicator
	{
		/// <summary>
		/// Normal adjustment to the time in UTC.
		/// </summary>
		NoLeap,

		/// <summary>
		/// An extra second to be inserted into the UTC time-scale.
		/// </summary>
		OneSecondMore,

		/// <summary>
		/// This value was previously used to delete one second from the UTC time-scale, but it is now obsolete.
		/// </summary>
		OneSecondLess,

		/// <summary>
		/// Clock unsynchronized.
		/// </summary>
		AlarmCondition
	}
}
