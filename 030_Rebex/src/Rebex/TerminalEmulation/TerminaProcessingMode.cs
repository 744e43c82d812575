/*
 * Lists processing modes kept only for compatibility. The Obsolete attribute with true turns any
 * use into a compile error, not just a warning.
 */
using System.ComponentModel;

namespace Rebex.TerminalEmulation
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	[idwzl.sbqmv(false)]
	[System.Obsolete("TerminaProcessingMode enum has been deprecated and will be removed. Use DataProcessingMode instead.", true)]
	public enum TerminaProcessingMode : int
	{
		None = 0,
		Automatic = 1,
	}
}
