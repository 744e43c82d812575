using Rebex.Common;

namespace algut;

/// <summary>
/// Two integer states, 0 and 1; default(ozxxr) is jjfpx.
/// </summary>
internal enum ozxxr : int
{
	jjfpx = 0,
	wsdpv = 1
}
