namespace Rebex.Net
{
	/// <summary>
	/// Specifies the search scope of a request.
	/// </summary>
	public enum EwsTraversalScope
	{
		/// <summary>
		/// The search is restricted to the contents of the target folder.
		/// </summary>
		Shallow = 0,

		/// <summary>
		/// The search extends to subfolders of the target folder.
		/// </summary>
		Deep = 1,
	}
}
