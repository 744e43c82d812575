/*
 * Declares a node type with no members of its own, enumerable over hyfhw items.
 */
using System.Collections;
using System.Collections.Generic;

namespace llsyw
{
	internal class CompositeNode : pabcp, qvnlv, hyfhw, IEnumerable<hyfhw>, IEnumerable
	{
		/// <summary>
		/// Forwards all arguments unchanged to the base constructor; options is null when omitted.
		/// </summary>
		public CompositeNode(qvnlv parent, bmzff context, hyfhw source, yowwg options = null)
			: base(parent, context, source, options)
		{
		}
	}
}
