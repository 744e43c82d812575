namespace Rebex.Net
{
	/// <summary>
	/// Represents the transfer state of the <see cref="Scp"/> object.
	/// </summary>
	public enum ScpTransferState : int
	{
		/// <summary>
		/// None.
		/// </summary>
		None,
		/// <summary>
		/// Uploading.
		/// </summary>
		Uploading,
		/// <summary>
		/// Downloading.
		/// </summary>
		Downloading,
	}
}
