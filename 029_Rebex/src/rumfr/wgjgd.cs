using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;

namespace rumfr
{
	/// <summary>
	/// Values run from 23 to 29; no member is zero, so an unset field holds an unnamed value.
	/// </summary>
	internal enum wgjgd : int
	{
		sayrv = 23, afpku = 24, ewpin = 25, vqdkg = 26, kmrrw = 27, svgtb = 28, edhib = 29
	}
}
