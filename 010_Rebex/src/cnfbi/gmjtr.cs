/*
 * Declares a class whose only member is a constructor that forwards to gfjmk.
 */
using System.Collections;
using System.Collections.Generic;

namespace cnfbi
{
	internal class gmjtr : gfjmk, aelzb, ihhpn, IEnumerable<ihhpn>, IEnumerable
	{
		/// <summary>
		/// All four arguments go unchanged to the base constructor; options defaults to null.
		/// </summary>
		public gmjtr(aelzb owner, ookkb context, ihhpn source, ttmiq options = null)
			: base(owner, context, source, options)
		{
		}
	}
}
