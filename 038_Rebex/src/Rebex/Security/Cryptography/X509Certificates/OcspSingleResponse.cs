// Written from its callers (OcspResponse.cs, OcspResponseData.cs): no member of it is called, so it keeps its DER encoding.
using przdo;

namespace Rebex.Security.Cryptography.X509Certificates;

/// <summary>
/// One SingleResponse of an OCSP response (certificate id, status, update times, extensions),
/// kept as its whole encoding.
/// </summary>
public class OcspSingleResponse : mklxp
{
	internal OcspSingleResponse()
	{
	}

	public OcspSingleResponse(byte[] encoded) : base(encoded)
	{
	}
}
