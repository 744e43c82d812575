/*
 * Declares an internal node type that enumerates yojge items and builds itself entirely through
 * its mbqkc base.
 */
#region Using directives
using System.Collections.Generic;
#endregion

// ReSharper disable All

namespace chfvc
{
	internal class ContainerNode : mbqkc, jezqv, yojge, IEnumerable<yojge>
	{
		/// <summary>
		/// All four arguments go unchanged to the base constructor, and options is null when
		/// omitted.
		/// </summary>
		public ContainerNode(jezqv parent, hvpof provider, yojge source, kwcbp options = null) : base(parent, provider, source, options) { }
	}
}
