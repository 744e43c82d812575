/*
 * Trust levels ordered from Unknown 0 to Trusted 3.
 */
using Rebex.Security.Certificates;

namespace ccwsx
{
	internal enum TrustLevel : int { Unknown = 0, Untrusted = 1, Partial = 2, Trusted = 3 }
}
