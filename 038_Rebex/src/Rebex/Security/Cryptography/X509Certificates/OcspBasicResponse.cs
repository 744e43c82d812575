// Written from its callers (OcspResponse.cs, OcspResponseParser.cs, ResponseBytes.cs), on przdo's ASN.1 codec.
using System;
using System.Security.Cryptography;
using przdo;
using Rebex.Security.Certificates;
using CertificateSigner = przdo.nkvkv;

namespace Rebex.Security.Cryptography.X509Certificates;

/// <summary>
/// BasicOCSPResponse: the signed response data, its signature algorithm and signature, and the
/// optional [0] certificates of the responder.
/// </summary>
internal class OcspBasicResponse : xhzls
{
	private mklxp _rawResponseData;

	private OcspResponseData _responseData;

	private ltose _signatureAlgorithm;

	private zvujo _signature;

	private CertificateCollection _certificates;

	public OcspResponseData ResponseData => _responseData;

	public ltose SignatureAlgorithm => _signatureAlgorithm;

	public CertificateCollection Certificates => _certificates;

	internal OcspBasicResponse()
	{
	}

	public OcspBasicResponse(CertificateSigner signer, DistinguishedName responder, DateTime producedAt, OcspResponseExtensions extensions, OcspSingleResponse[] responses)
	{
		// The response data is encoded once; those exact bytes are signed and kept.
		_responseData = new OcspResponseData(responder, producedAt, extensions, responses);
		byte[] encoded = qiytt.dznqq(_responseData);
		_rawResponseData = new mklxp(encoded);
		_signatureAlgorithm = signer.uuzei;
		_signature = new zvujo(signer.kneuw(encoded), 0);
	}

	/// <summary>
	/// Checks the response signature with the certificate's key, over the response data bytes as
	/// received, with the hash named by the response's signature algorithm.
	/// </summary>
	public bool VerifyData(vvfjp certificate)
	{
		SignatureParameters parameters = new SignatureParameters();
		parameters.Format = SignatureFormat.Pkcs;
		parameters.HashAlgorithm = _signatureAlgorithm.qltju(true);
		return certificate.snsho(_rawResponseData.jkawh, _signature.qgelj, parameters);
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
			_rawResponseData = new mklxp();
			return _rawResponseData;
		case 1:
			_signatureAlgorithm = new ltose();
			return _signatureAlgorithm;
		case 2:
			_signature = new zvujo();
			return _signature;
		// The explicit [0] wrapper holding the optional certificates.
		case 65536:
			_certificates = new CertificateCollection(false);
			return new wvjhr(_certificates, 0);
		default:
			return null;
		}
	}

	void xhzls.vszwr(byte[] buffer, int offset, int count)
	{
	}

	void xhzls.qqtyr()
	{
		if (_rawResponseData == null)
		{
			throw new CryptographicException(az.br(431));
		}

		if (_signatureAlgorithm == null)
		{
			throw new CryptographicException(az.br(464));
		}

		if (_signature == null)
		{
			throw new CryptographicException(az.br(15));
		}

		// The response data is parsed from the captured bytes that the signature covers.
		_responseData = new OcspResponseData();
		fcgca.bktbh(_responseData, _rawResponseData.jkawh);
	}

	void xhzls.xshbp(qiytt writer)
	{
		if (_certificates == null || _certificates.Count == 0)
		{
			writer.upmga(_rawResponseData, _signatureAlgorithm, _signature);
			return;
		}

		writer.upmga(_rawResponseData, _signatureAlgorithm, _signature, new wvjhr(_certificates, 0));
	}
}
