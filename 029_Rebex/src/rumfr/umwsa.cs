using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;

namespace rumfr
{
	/// <summary>
	/// Three public values, 0 to 2; yuxwm is the default.
	/// </summary>
	public enum umwsa : int
	{
		yuxwm = 0, cbbtj = 1, ckzkx = 2
	}
}
