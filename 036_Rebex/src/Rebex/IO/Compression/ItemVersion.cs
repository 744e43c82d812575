namespace Rebex.IO.Compression
{
	/// <summary>
	/// Specifies, which version of the item will be returned by methods obtaining item.
	/// </summary>
	public enum ItemVersion
	{
		/// <summary>
		/// Return version as is in the archive on hard drive.
		/// </summary>
		Actual = 0,

		/// <summary>
		/// Return version with latest modifications, even future that was not yet written on hard drive.
		/// </summary>
		Latest = 1
	}
}
