namespace Rebex.Net
{
	/// <summary>
	/// Specifies socket send and receive behaviors.
	/// </summary>
	public enum SocketFlags
	{
		/// <summary>
		/// Use no flags for this call.
		/// </summary>
		None = 0,

		/// <summary>
		/// Process out-of-band data.
		/// </summary>
		OutOfBand = 1
	}
}
