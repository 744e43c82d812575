using Rebex.IO.FileSystem.Internal;
namespace Rebex.IO.FileSystem.Internal
{
	/// <summary>
	/// Defines a lightweight overlay over given file.
	/// </summary>
	internal class FileOverlayNode : WVN, FN, HN, global::System.Collections.Generic.IEnumerable<HN>, global::System.Collections.IEnumerable
	{
		/// <summary>
		/// Adds no state; every argument goes unchanged to the base constructor, options defaulting
		/// to null.
		/// </summary>
		public FileOverlayNode(FN file, RN owner, HN parent, IN options = null) : base(file, owner, parent, options)
		{
		}
	}
}
