/*
 * Declares a class whose only member, a constructor, passes its mirror, mount, drive entry and
 * optional transfer context unchanged to its base.
 */
using System.Collections.Generic;


namespace ojajd
{
	internal class fpsnh : itelv, mgisi, lgcgx, IEnumerable<lgcgx>, System.Collections.IEnumerable
	{
#pragma warning disable IDE0060 // Remove unused parameter
		/// <summary>
		/// Omitting transferContext passes null on to the base constructor.
		/// </summary>
		public fpsnh(mgisi mirror, uhmxg mirrorMount, lgcgx driveEntry, vwtax transferContext = null)
			: base(mirror, mirrorMount, driveEntry, transferContext)
		{
		}
#pragma warning restore IDE0060 // Remove unused parameter
	}
}
