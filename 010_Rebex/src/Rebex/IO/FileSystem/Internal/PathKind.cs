namespace Rebex.IO.FileSystem.Internal
{
	/// <value>
	/// Prefix versus absolute path representation.
	/// </value>
	internal enum PathKind
	{
		/// <value>
		/// Path begins with a prefix (which may or may not be empty).
		/// </value>
		Prefixed,
		/// <value>
		/// Path is absolute (eg. beggining with '/')
		/// </value>
		Absolute,
		/// <value>
		/// Path is anchored to a node.
		/// </value>
		Anchored
	}
}
