/*
 * Holds an OCSP response status and an optional response body, and converts between them and DER.
 * The object is built either directly from a status (plus a basic response), or empty and then
 * filled by a DER reader through the IDerSerializable members. During parsing, rledk hands the
 * reader a child object for the status and another for the tag-0 response bytes, and qqtyr then
 * checks what was read. ToByteArray passes the object to the DER writer, which calls xshbp to emit
 * the status and, when present, the tagged body.
 */
using System;
using System.Security.Cryptography;
using Rebex.Security.Certificates;
using IDerSerializable = przdo.xhzls;
using UniversalClass = przdo.ydwri;
using DerReader = przdo.fcgca;
using DerWriter = przdo.qiytt;
using StrictTaggedObject = przdo.wvjhr;
using EnumeratedObject = przdo.okmzr;
using OcspResponseStatus = Rebex.Security.Certificates.Ocsp.OcspResponseStatus;
using Certificate = przdo.vvfjp;
using CertificateSigner = przdo.nkvkv;

namespace Rebex.Security.Cryptography.X509Certificates;

public partial class OcspResponse : IDerSerializable
{
	/// <summary>
	/// Set by the constructors, or derived from _root once parsing ends.
	/// </summary>
	private OcspResponseStatus _responseStatus;

	private EnumeratedObject _root;

	/// <summary>
	/// Stays null when there is no body, and a Success status requires it to be set.
	/// </summary>
	private ResponseBytes _responseBytes;

	/// <summary>
	/// Used when parsing: every field stays empty until the DER reader fills it.
	/// </summary>
	internal OcspResponse()
	{
	}

	internal OcspResponse(OcspResponseStatus responseStatus)
	{
		_responseStatus = responseStatus;
		_root = new EnumeratedObject((int)responseStatus);
	}

	internal OcspResponse(OcspResponseStatus responseStatus, OcspBasicResponse response)
	{
		// Only Success needs a body, so any other status with a null response is accepted and
		// leaves _responseBytes null.
		if (responseStatus == OcspResponseStatus.Success && response == null)
		{
			throw new ArgumentException("OcspResponse cannot be null if OcspResponseStatus.Success was specified.", "response");
		}

		_responseStatus = responseStatus;
		_root = new EnumeratedObject((int)responseStatus);
		if (response != null)
		{
			_responseBytes = new ResponseBytes(response);
		}
	}

	/// <summary>
	/// Builds the basic response first and then chains to the internal constructor, so the
	/// Success-without-body check still applies.
	/// </summary>
	public OcspResponse(OcspResponseStatus responseStatus, Certificate signerCertificate, DateTime producedAt, OcspResponseExtensions extensions, params OcspSingleResponse[] responses) : this(responseStatus, GetResponse(signerCertificate, producedAt, extensions, responses))
	{
	}

	private static OcspBasicResponse GetResponse(Certificate signerCertificate, DateTime producedAt, OcspResponseExtensions extensions, OcspSingleResponse[] responses)
	{
		return new OcspBasicResponse(new CertificateSigner(signerCertificate, Rebex.Security.Certificates.SignatureHashAlgorithm.SHA1), signerCertificate.yxket(), producedAt, extensions, responses);
	}

	public byte[] ToByteArray()
	{
		return DerWriter.dznqq(this);
	}

	void IDerSerializable.egoam(UniversalClass header, bool mode, int depth)
	{
		DerReader.jkthr(UniversalClass.ghauf, header, mode);
	}

	IDerSerializable IDerSerializable.rledk(UniversalClass header, bool mode, int depth)
	{
		// The depth selects which child the reader fills: 0 is the status and 65536 is the body
		// wrapped with tag 0. Any other depth gets null.
		switch (depth)
		{
		case 0:
			_root = new EnumeratedObject();
			return _root;
		case 65536:
			_responseBytes = new ResponseBytes();
			return new StrictTaggedObject(_responseBytes, 0);
		default:
			return null;
		}
	}

	void IDerSerializable.qqtyr()
	{
		if (_root == null)
		{
			throw new CryptographicException("OcspResponseStatus not found in OcspResponse.");
		}

		// A status with no value maps to -1 instead of throwing here, and because -1 is not
		// Success no body is demanded.
		_responseStatus = (OcspResponseStatus)(_root.kbhay ?? (-1));
		if (_responseStatus == OcspResponseStatus.Success && _responseBytes == null)
		{
			throw new CryptographicException("ResponseBytes not found in OcspResponse.");
		}
	}

	void IDerSerializable.vszwr(byte[] buffer, int index, int length)
	{
	}

	void IDerSerializable.xshbp(DerWriter child)
	{
		// Without a body only the status is written, so the encoding has no tag-0 element.
		if (_responseBytes == null)
		{
			child.upmga(_root);
			return;
		}

		child.upmga(_root, new StrictTaggedObject(_responseBytes, 0));
	}
}
