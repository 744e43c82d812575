namespace Rebex.Net
{
	/// <summary>
	/// Specifies the format to load the item in.
	/// </summary>
	public enum EwsItemFormat
	{
		/// <summary>
		/// MIME format.
		/// </summary>
		Mime = 0,

		/// <summary>
		/// XML format.
		/// </summary>
		Xml = 1,

		/// <summary>
		/// Native item.
		/// </summary>
		Native = 2,
	}
}
