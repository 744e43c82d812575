namespace Rebex.IO.Compression
{
	/// <summary>
	/// Specifies how item times are interpreted.
	/// </summary>
	public enum ItemTimeKind
	{
		/// <summary>
		/// Local time.
		/// </summary>
		Local = 0,

		/// <summary>
		/// Universal time.
		/// </summary>
		Utc = 1
	}
}
