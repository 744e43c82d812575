namespace Rebex.Net
{
	/// <summary>
	/// Represents possible modes of operation.
	/// </summary>
	/// <seealso cref="Ntp"/>
	public enum NtpMode : byte
	{

		/// <summary>
		/// Symmetric active mode.
		/// </summary>
		SymmetricActive = 1,

		/// <summary>
		/// Symmetric passive mode.
		/// </summary>
		SymmetricPassive = 2,

		/// <summary>
		/// Client mode.
		/// </summary>
		Client = 3,

		/// <summary>
		/// Server mode.
		/// </summary>
		Server = 4,

		/// <summary>
		/// Broadcast mode.
		/// </summary>
		Broadcast = 5

	}
}
