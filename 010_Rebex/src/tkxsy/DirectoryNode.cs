/*
 * Declares a node type that adds no members, so all its behaviour comes from the base class ayatm.
 */
namespace tkxsy
{
	internal class DirectoryNode : ayatm, xlwyc, pujvb, System.Collections.Generic.IEnumerable<pujvb>, System.Collections.IEnumerable
	{
		/// <summary>
		/// Forwards every argument unchanged to the base; options is null when the caller omits it.
		/// </summary>
		public DirectoryNode(xlwyc parent, ropmu provider, pujvb node, rwjne options = null) : base(parent, provider, node, options) { }
	}
}
