namespace Rebex.Net
{
	/// <summary>
	/// Constants that describe type of transferred data.
	/// </summary>
	public enum FtpTransferType
	{
		/// <summary>
		/// Standard ASCII text.
		/// </summary>
		Ascii = 0,

		/// <summary>
		/// Binary data.
		/// </summary>
		Binary = 1
	}
}
