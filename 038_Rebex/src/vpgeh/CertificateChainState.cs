/*
 * Named chain-building stages; the default value 0 matches no member.
 */
namespace vpgeh
{
	internal enum CertificateChainState
	{
		NotBuilt = -1,

		Built = 1,

		Valid = 2,
	}
}
