/*
 * Declares a node class with no members of its own except a constructor that passes every argument
 * to its base.
 */
using System.Collections;
using System.Collections.Generic;

namespace vhsdr
{
	/// <summary>
	/// The enumeration of ichos children must come from wnrpw, since no GetEnumerator is declared
	/// here.
	/// </summary>
	internal class kdyit : wnrpw, jpmcz, ichos, IEnumerable<ichos>, IEnumerable
	{
#pragma warning disable 1591 // undocumented

		// Constructor
		public kdyit(jpmcz parent, cvvbd context, ichos node, gcwyr settings = null) : base(parent, context, node, settings)
		{
		}
	}
}
