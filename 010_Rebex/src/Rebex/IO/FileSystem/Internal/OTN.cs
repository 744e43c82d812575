/*
 * Extension that throws on a null node, then hands the stream to ON.N with node.MM() and null
 * content.
 */
namespace Rebex.IO.FileSystem.Internal
{
	internal static class OTN
	{
		internal static System.IO.Stream N(this System.IO.Stream stream, Rebex.IO.FileSystem.NodeBase node)
		{
			if (node == null){
				throw new System.ArgumentNullException("node");
			}
			return ON.N(stream, node.MM(), (Rebex.IO.FileSystem.NodeContent)null);
		}
	}
}
