/*
 * Declares a class with no members of its own beyond a constructor that forwards all arguments to
 * its base.
 */
using mokme;

namespace mokme;

internal class LocalMonitorDisk : mzfkg, hyjhd, landu, System.Collections.Generic.IEnumerable<landu>, System.Collections.IEnumerable
{
	/// <summary>
	/// Omitting options passes null to the base constructor.
	/// </summary>
	public LocalMonitorDisk(hyjhd owner, tbjao settings, landu parent, szzgo options = null)
		: base(owner, settings, parent, options)
	{
	}
}
