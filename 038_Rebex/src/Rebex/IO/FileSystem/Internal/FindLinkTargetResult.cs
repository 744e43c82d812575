// Written from its caller (IVfsLink.TryGetTargetNode/TryGetRealTargetNode): no file declares FindLinkTargetResult,
// and no file reads a member of it, so it has none.
namespace Rebex.IO.FileSystem.Internal
{
	/// <summary>
	/// The outcome of looking up the target of a link node.
	/// </summary>
	internal sealed class FindLinkTargetResult
	{
	}
}
