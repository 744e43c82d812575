/*
 * Subclass of oidcr that is also typed as an enumerable of ucmkl items.
 */
using System.Collections.Generic;

namespace pndmn
{
	internal class hiwxg : oidcr, exxxn, ucmkl, System.Collections.Generic.IEnumerable<ucmkl>, System.Collections.IEnumerable
	{
		/// <summary>
		/// Forwards every argument, with buffer defaulting to null, unchanged to the base
		/// constructor.
		/// </summary>
		public hiwxg(exxxn parent, xsuzb file, ucmkl path, wtkcy buffer = null) : base(parent, file, path, buffer)
		{

		}
	}
}
