// Written from its callers (OcspResponse.cs, OcspResponseData.cs): no member of it is called, so it keeps its DER encoding.
using przdo;

namespace Rebex.Security.Cryptography.X509Certificates;

/// <summary>
/// The responseExtensions of OCSP response data (a SEQUENCE of extensions), kept as its whole
/// encoding.
/// </summary>
public class OcspResponseExtensions : mklxp
{
	internal OcspResponseExtensions()
	{
	}

	public OcspResponseExtensions(byte[] encoded) : base(encoded)
	{
	}
}
