// Written from its callers (OcspResponse.cs), on przdo's ASN.1 codec.
using System.Security.Cryptography;
using przdo;

namespace Rebex.Security.Cryptography.X509Certificates;

/// <summary>
/// ResponseBytes of an OCSP response: the response type (only id-pkix-ocsp-basic is taken) and
/// the DER-encoded basic response inside an octet string.
/// </summary>
internal class ResponseBytes : xhzls
{
	private const string BasicResponseType = "1.3.6.1.5.5.7.48.1.1";

	private gqlkt _responseType;

	private iwlcz _response;

	private OcspBasicResponse _basicResponse;

	public OcspBasicResponse Response => _basicResponse;

	internal ResponseBytes()
	{
	}

	public ResponseBytes(OcspBasicResponse response)
	{
		_responseType = new gqlkt(BasicResponseType);
		_basicResponse = response;
		_response = new iwlcz(qiytt.dznqq(response));
	}

	void xhzls.egoam(ydwri tag, bool isConstructed, int length)
	{
		fcgca.jkthr(ydwri.ghauf, tag, isConstructed);
	}

	xhzls xhzls.rledk(ydwri tag, bool isConstructed, int index)
	{
		switch (index)
		{
		case 0:
			_responseType = new gqlkt();
			return _responseType;
		case 1:
			_response = new iwlcz();
			return _response;
		default:
			return null;
		}
	}

	void xhzls.vszwr(byte[] buffer, int offset, int count)
	{
	}

	void xhzls.qqtyr()
	{
		if (_responseType == null)
		{
			throw new CryptographicException("ResponseType not found in ResponseBytes.");
		}

		if (_response == null)
		{
			throw new CryptographicException("Response not found in ResponseBytes.");
		}

		if (_responseType.ToString() != BasicResponseType)
		{
			throw new CryptographicException("Unsupported OCSP response type: " + _responseType + ".");
		}

		_basicResponse = new OcspBasicResponse();
		fcgca.bktbh(_basicResponse, _response.ihtaf);
	}

	void xhzls.xshbp(qiytt writer)
	{
		writer.upmga(_responseType, _response);
	}
}
