namespace Rebex.Net
{
	/// <summary>
	/// Specifies where the offset for a page in paged queries is measured from.
	/// </summary>
	public enum EwsIndexOrigin
	{
		/// <summary>
		/// Offset is measured from the beginning of the items. If offset is 0, the results are returned from the first item.
		/// </summary>
		Beginning = 0,

		/// <summary>
		/// Offset is measured from the end of the items. If offset is 0, the results are returned from the last item.
		/// </summary>
		End = 1,
	}
}
