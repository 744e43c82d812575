/*
 * Declares the OCSP certificate-status values and the response-status codes. Response status has
 * no value 4, so casting 4 gives an unnamed member.
 */
using Rebex.Security.Certificates;
using Rebex.Security.Certificates.Ocsp;
// ReSharper disable ArrangeThisQualifier


namespace Rebex.Security.Certificates.Ocsp
{
	[System.Reflection.Obfuscation(Exclude = true)]
	internal enum OcspCertStatusValue : int
	{
		Good = 0,
		Revoked = 1,
		Unknown = 2,
	}

	[System.Reflection.Obfuscation(Exclude = true)]
	public enum OcspResponseStatus : int
	{
		Success = 0,
		MalformedRequest = 1,
		InternalError = 2,
		TryLater = 3,
		SigRequired = 5,
		Unauthorized = 6,
	}
}
