/*
 * Public version codes with the same values as TlsProtocolVersion plus eijdr = 768, for example
 * qknma = 771 = 0x0303.
 */
using Rebex.Common;

namespace algut;

public enum jnglz : int
{
	ldntl = 0,
	eijdr = 768,
	cjhvh = 769,
	jyaoi = 770,
	qknma = 771,
	ldfld = 772
}
