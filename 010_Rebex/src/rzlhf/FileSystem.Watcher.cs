/*
 * Declares a node type that enumerates yjusw items and adds nothing beyond its jlajm base.
 */
using Rebex.IO;

namespace rzlhf
{
	internal class ContainerNode : jlajm, goigr, yjusw, System.Collections.Generic.IEnumerable<yjusw>, System.Collections.IEnumerable
	{
		/// <summary>
		/// Forwards all arguments unchanged to the base constructor; options defaults to null when
		/// omitted.
		/// </summary>
		public ContainerNode(goigr parent, xikkd context, yjusw node, wbmkb options = null) : base(parent, context, node, options)
		{
		}
	}
}
