/*
 * Node enumerable as xhsin items; its enumeration members are inherited from base class tnnit.
 */
using System.Collections.Generic;

namespace ralridex
{
	internal class ContainerNode : tnnit, rkara, xhsin, IEnumerable<xhsin>, System.Collections.IEnumerable
	{
		/// <summary>
		/// Forwards every argument unchanged to tnnit; options may be omitted, passing null.
		/// </summary>
		public ContainerNode(rkara parent, umqog provider, xhsin source, xrfuq options = null)
			: base(parent, provider, source, options)
		{
		}
	}
}
