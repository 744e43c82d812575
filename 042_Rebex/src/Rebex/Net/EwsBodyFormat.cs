namespace Rebex.Net
{
	/// <summary>
	/// Specifies an <see cref="EwsItem"/> body format.
	/// </summary>
	public enum EwsBodyFormat
	{
		/// <summary>
		/// Text format.
		/// </summary>
		Text = 0,

		/// <summary>
		/// HTML format.
		/// </summary>
		Html = 1,
	}
}
