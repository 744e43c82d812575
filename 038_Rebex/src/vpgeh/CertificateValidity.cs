/*
 * Certificate verdicts; Valid is 0, so a default-initialized value reads as Valid.
 */
namespace vpgeh
{
	internal enum CertificateValidity
	{
		Valid = 0,

		PossibleTrustedRoot = 1,

		Invalid = 2,
	}
}
