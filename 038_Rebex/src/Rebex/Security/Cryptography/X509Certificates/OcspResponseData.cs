// Written from its callers (OcspBasicResponse.cs, OcspResponseParser.cs), on przdo's ASN.1 codec.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using przdo;
using DistinguishedName = Rebex.Security.Certificates.DistinguishedName;

namespace Rebex.Security.Cryptography.X509Certificates;

/// <summary>
/// ResponseData of a basic OCSP response: version [0] (default v1, never written), responder id
/// ([1] name or [2] key hash), producedAt, the single responses and the [1] response extensions.
/// </summary>
internal class OcspResponseData : xhzls
{
	private mklxp _version;

	private mklxp _responderId;

	private int _responderTag;

	private lwaal _producedAt;

	private ResponseList _responses;

	private OcspResponseExtensions _extensions;

	internal OcspResponseData()
	{
	}

	public OcspResponseData(DistinguishedName responder, DateTime producedAt, OcspResponseExtensions extensions, OcspSingleResponse[] responses)
	{
		_responderId = new mklxp(responder.ToArray());
		_responderTag = 1;
		_producedAt = new lwaal(producedAt, ydwri.zthhr);
		_responses = new ResponseList();
		if (responses != null)
		{
			_responses.Items.AddRange(responses);
		}

		_extensions = extensions;
	}

	void xhzls.egoam(ydwri tag, bool isConstructed, int length)
	{
		fcgca.jkthr(ydwri.ghauf, tag, isConstructed);
	}

	xhzls xhzls.rledk(ydwri tag, bool isConstructed, int index)
	{
		// Context tags come as 0x10000 plus their number; [1] is the responder's name before
		// producedAt and the extensions after the responses.
		switch (index)
		{
		case 0x10000:
			_version = new mklxp();
			return new wvjhr(_version, 0);
		case 0x10001:
			if (_responderId == null)
			{
				_responderTag = 1;
				_responderId = new mklxp();
				return new wvjhr(_responderId, 1);
			}

			_extensions = new OcspResponseExtensions();
			return new wvjhr(_extensions, 1);
		case 0x10002:
			_responderTag = 2;
			_responderId = new mklxp();
			return new wvjhr(_responderId, 2);
		}

		if (tag == ydwri.zthhr && _producedAt == null)
		{
			_producedAt = new lwaal();
			return _producedAt;
		}

		if (tag == ydwri.ghauf && _responses == null)
		{
			_responses = new ResponseList();
			return _responses;
		}

		return null;
	}

	void xhzls.vszwr(byte[] buffer, int offset, int count)
	{
	}

	void xhzls.qqtyr()
	{
		if (_responderId == null)
		{
			throw new CryptographicException("ResponderID not found in BasicOcspResponse.");
		}

		if (_producedAt == null)
		{
			throw new CryptographicException("ProducedAt not found in BasicOcspResponse.");
		}

		if (_responses == null)
		{
			throw new CryptographicException("Responses not found in BasicOcspResponse.");
		}
	}

	void xhzls.xshbp(qiytt writer)
	{
		xhzls extensions = _extensions == null ? null : new wvjhr(_extensions, 1);
		writer.upmga(new wvjhr(_responderId, _responderTag), _producedAt, _responses, extensions);
	}

	/// <summary>
	/// The SEQUENCE OF SingleResponse.
	/// </summary>
	private class ResponseList : xhzls
	{
		public readonly List<OcspSingleResponse> Items = new List<OcspSingleResponse>();

		public void egoam(ydwri tag, bool isConstructed, int length)
		{
			fcgca.jkthr(ydwri.ghauf, tag, isConstructed);
		}

		public xhzls rledk(ydwri tag, bool isConstructed, int index)
		{
			OcspSingleResponse response = new OcspSingleResponse();
			Items.Add(response);
			return response;
		}

		public void vszwr(byte[] buffer, int offset, int count)
		{
		}

		public void qqtyr()
		{
		}

		public void xshbp(qiytt writer)
		{
			writer.qknqc(Items);
		}
	}
}
