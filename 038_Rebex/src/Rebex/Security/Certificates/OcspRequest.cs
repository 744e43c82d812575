/*
 * Builds and parses DER-encoded OCSP requests. Building from cert ids creates a TbsOcspRequest and
 * encodes it at once into tbsRequestData, and Write emits those stored bytes. Later edits through
 * Requests or Extensions therefore do not change the output. Parsing goes through DerReader, which
 * calls CheckTag, then CreateChild for each element, then EndRead on each object. The outer
 * request keeps the to-be-signed part as raw bytes and decodes them in EndRead. The nested types
 * read their own children directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;

namespace Rebex.Security.Certificates
{
	/// <summary>
	/// OCSP request.
	/// </summary>
	public class OcspRequest : IDerType
	{
		/// <summary>
		/// Holds the exact to-be-signed encoding, either produced at construction or read from
		/// input, so Write reproduces it byte for byte.
		/// </summary>
		private DerRawData tbsRequestData;
		private TbsOcspRequest tbsRequest;
		private OcspSignature signature;

		/// <summary>
		/// Gets the value indicating whether the request is signed.
		/// </summary>
		public bool IsSigned
		{
			// Only CreateChild sets signature, so a request built by a constructor is never
			// signed.
			get { return signature != null; }
		}

		/// <summary>
		/// Gets the list of single requests.
		/// </summary>
		public OcspRequestList Requests
		{
			// tbsRequest is set by the array constructor or by EndRead during Load.
			get { return tbsRequest.Requests; }
		}

		/// <summary>
		/// Gets the request extensions.
		/// </summary>
		public OcspExtensionCollection Extensions
		{
			get { return tbsRequest.Extensions; }
		}

		/// <summary>
		/// Used by Load, which fills the fields through the reader callbacks.
		/// </summary>
		public OcspRequest()
		{
		}

		/// <summary>
		/// Creates a request for a single certificate.
		/// </summary>
		public OcspRequest(OcspCertId certId, params OcspExtension[] extensions)
			: this(new OcspCertId[] { certId }, extensions)
		{
		}

		/// <summary>
		/// Creates a request for the given certificates.
		/// </summary>
		public OcspRequest(OcspCertId[] certIds, params OcspExtension[] extensions)
		{
			// A null or empty array is rejected here; null elements inside the array are not
			// checked.
			if (certIds == null || certIds.Length == 0)
				throw new ArgumentException(StringTable.Get(648), StringTable.Get(684));

			// Passing null as the requestor name means no requestor element is written.
			tbsRequest = new TbsOcspRequest(null, certIds, extensions);
			tbsRequestData = new DerRawData(DerWriter.Encode(tbsRequest));
		}

		void IDerType.CheckTag(Asn1Type type, bool constructed, int tag)
		{
			DerReader.CheckType(Asn1Type.Sequence, type, constructed);
		}

		/// <summary>
		/// Tag 0 captures the first element as raw bytes; 65536 is the tag this code pairs with
		/// DerExplicit number 0, here the optional signature.
		/// </summary>
		IDerType IDerType.CreateChild(Asn1Type type, bool constructed, int tag)
		{
			switch (tag)
			{
				case 0:
					tbsRequestData = new DerRawData();
					return tbsRequestData;
				case 65536:
					signature = new OcspSignature();
					return new DerExplicit(signature, 0);
				default:
					return null;
			}
		}

		void IDerType.EndRead()
		{
			if (tbsRequestData == null)
				throw new CryptographicException(StringTable.Get(676));

			// Decoding waits until the whole outer sequence has been read, so tbsRequestData holds
			// its complete bytes.
			tbsRequest = new TbsOcspRequest();
			DerReader.Decode(tbsRequest, tbsRequestData.Data);
		}

		void IDerType.ReadContent(byte[] buffer, int offset, int count)
		{
		}

		void IDerType.Write(DerWriter writer)
		{
			if (signature == null)
			{
				writer.WriteSequence(new IDerType[] { tbsRequestData });
				return;
			}

			writer.WriteSequence(new IDerType[] { tbsRequestData, new DerExplicit(signature, 0) });
		}

		/// <summary>
		/// Loads a request from a stream.
		/// </summary>
		public static OcspRequest Load(Stream input)
		{
			// The DerReader is written to as a stream. Parse errors are not caught here and
			// propagate to the caller.
			var request = new OcspRequest();
			using (var reader = new DerReader(request))
			{
				input.CopyTo(reader);
			}
			return request;
		}
	}

	/// <summary>
	/// The to-be-signed part of an OCSP request.
	/// </summary>
	internal class TbsOcspRequest : IDerType
	{
		/// <summary>
		/// A version equal to this value is omitted when writing.
		/// </summary>
		private const int Version1 = 0;

		/// <summary>
		/// Set only when reading input; a constructed request writes no version.
		/// </summary>
		private DerInteger version;
		private GeneralName requestorName;
		private OcspRequestList requests;
		private OcspExtensionCollection extensions;

		public OcspRequestList Requests
		{
			get { return requests; }
		}

		public OcspExtensionCollection Extensions
		{
			get
			{
				// Lazily creates an empty, finished collection, so the getter never returns null.
				if (extensions == null)
					extensions = OcspExtensionCollection.Create(Array.Empty<OcspExtension>());
				return extensions;
			}
		}

		internal TbsOcspRequest()
		{
		}

		/// <summary>
		/// Creates one OcspSingleRequest per cert id, in the given order.
		/// </summary>
		public TbsOcspRequest(GeneralName requestorName, OcspCertId[] certIds, params OcspExtension[] extensions)
		{
			this.requestorName = requestorName;
			requests = new OcspRequestList();
			foreach (var certId in certIds)
				requests.Add(new OcspSingleRequest(certId));

			// An empty extensions array leaves the field null, so no extensions element is
			// encoded.
			if (extensions != null && extensions.Length != 0)
				this.extensions = OcspExtensionCollection.Create(extensions);
		}

		void IDerType.CheckTag(Asn1Type type, bool constructed, int tag)
		{
			DerReader.CheckType(Asn1Type.Sequence, type, constructed);
		}

		/// <summary>
		/// Tags 65536, 65537 and 65538 are paired with DerExplicit numbers 0, 1 and 2; tag 0 is the
		/// request list.
		/// </summary>
		IDerType IDerType.CreateChild(Asn1Type type, bool constructed, int tag)
		{
			switch (tag)
			{
				case 65536:
					version = new DerInteger();
					return new DerExplicit(version, 0);
				case 65537:
					requestorName = new GeneralName();
					return new DerExplicit(requestorName, 1);
				case 0:
					requests = new OcspRequestList();
					return requests;
				case 65538:
					extensions = new OcspExtensionCollection();
					return new DerExplicit(extensions, 2);
				default:
					return null;
			}
		}

		void IDerType.EndRead()
		{
			// The request list is mandatory; version, requestor name and extensions may be absent.
			if (requests == null)
				throw new CryptographicException(StringTable.Get(767));

			if (extensions != null)
				extensions.Finish();
		}

		void IDerType.ReadContent(byte[] buffer, int offset, int count)
		{
		}

		/// <summary>
		/// Writes optional parts only when they carry data. Example: one cert id and no extensions
		/// encodes a sequence holding only the request list.
		/// </summary>
		void IDerType.Write(DerWriter writer)
		{
			var items = new List<IDerType>();
			if (version != null && version.ToInt32() != Version1)
				items.Add(new DerExplicit(version, 0));

			if (requestorName != null)
				items.Add(new DerExplicit(requestorName, 1));

			items.Add(requests);

			if (extensions != null && extensions.Count > 0)
				items.Add(new DerExplicit(extensions, 2));

			writer.WriteSequence(items);
		}
	}

	/// <summary>
	/// Optional signature of an OCSP request.
	/// </summary>
	internal class OcspSignature : IDerType
	{
		private DerAlgorithmIdentifier algorithm;
		private DerBitString signature;
		private CertificateCollection certificates;

		internal OcspSignature()
		{
		}

		/// <summary>
		/// Only the parameterless constructor exists, so instances come only from parsed input.
		/// </summary>
		void IDerType.CheckTag(Asn1Type type, bool constructed, int tag)
		{
			DerReader.CheckType(Asn1Type.Sequence, type, constructed);
		}

		IDerType IDerType.CreateChild(Asn1Type type, bool constructed, int tag)
		{
			switch (tag)
			{
				case 0:
					algorithm = new DerAlgorithmIdentifier();
					return algorithm;
				case 1:
					signature = new DerBitString();
					return signature;
				case 65536:
					certificates = new CertificateCollection(false);
					return new DerExplicit(certificates, 0);
				default:
					return null;
			}
		}

		/// <summary>
		/// Algorithm and signature are required; the certificate list is optional.
		/// </summary>
		void IDerType.EndRead()
		{
			if (algorithm == null)
				throw new CryptographicException(StringTable.Get(537));

			if (signature == null)
				throw new CryptographicException(StringTable.Get(556));
		}

		void IDerType.ReadContent(byte[] buffer, int offset, int count)
		{
		}

		void IDerType.Write(DerWriter writer)
		{
			// An empty certificate collection is treated like a missing one and is not encoded.
			if (certificates == null || certificates.Count == 0)
			{
				writer.WriteSequence(new IDerType[] { algorithm, signature });
				return;
			}

			writer.WriteSequence(new IDerType[] { algorithm, signature, new DerExplicit(certificates, 0) });
		}
	}

	/// <summary>
	/// List of single OCSP requests.
	/// </summary>
	public class OcspRequestList : DerCollection<OcspSingleRequest>, IDerType
	{
		public OcspRequestList() : base(Asn1Type.Sequence)
		{
		}

		/// <summary>
		/// Every child, whatever its tag, becomes a new OcspSingleRequest appended in read order.
		/// </summary>
		IDerType IDerType.CreateChild(Asn1Type type, bool constructed, int tag)
		{
			var request = new OcspSingleRequest();
			Items.Add(request);
			return request;
		}
	}

	/// <summary>
	/// Single OCSP request for one certificate.
	/// </summary>
	public class OcspSingleRequest : IDerType
	{
		private OcspCertId certId;
		private OcspExtensionCollection extensions;

		/// <summary>
		/// Gets the identifier of the requested certificate.
		/// </summary>
		public OcspCertId CertId
		{
			get { return certId; }
		}

		/// <summary>
		/// Gets the extensions of this single request.
		/// </summary>
		public OcspExtensionCollection Extensions
		{
			// Same lazy empty collection as the request-level extensions.
			get
			{
				if (extensions == null)
					extensions = OcspExtensionCollection.Create(Array.Empty<OcspExtension>());
				return extensions;
			}
		}

		internal OcspSingleRequest()
		{
		}

		public OcspSingleRequest(OcspCertId certId)
		{
			this.certId = certId;
		}

		void IDerType.CheckTag(Asn1Type type, bool constructed, int tag)
		{
			DerReader.CheckType(Asn1Type.Sequence, type, constructed);
		}

		IDerType IDerType.CreateChild(Asn1Type type, bool constructed, int tag)
		{
			switch (tag)
			{
				case 0:
					certId = new OcspCertId();
					return certId;
				case 65536:
					extensions = new OcspExtensionCollection();
					return new DerExplicit(extensions, 0);
				default:
					return null;
			}
		}

		void IDerType.EndRead()
		{
			// The cert id is required; extensions are optional and are finished after reading.
			if (certId == null)
				throw new CryptographicException(StringTable.Get(584));

			if (extensions != null)
				extensions.Finish();
		}

		void IDerType.ReadContent(byte[] buffer, int offset, int count)
		{
		}

		void IDerType.Write(DerWriter writer)
		{
			// Extensions are written only when non-empty, wrapped in DerExplicit number 0.
			if (extensions == null || extensions.Count == 0)
			{
				writer.WriteSequence(new IDerType[] { certId });
				return;
			}

			writer.WriteSequence(new IDerType[] { certId, new DerExplicit(extensions, 0) });
		}
	}
}
