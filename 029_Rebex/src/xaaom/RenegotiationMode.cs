/*
 * Renegotiation policy; Disabled is zero and therefore the default.
 */
using xaaom;

namespace xaaom
{
	internal enum RenegotiationMode : int
	{
		Disabled = 0,
		Allowed = 1,
		Required = 2,
	}
}
