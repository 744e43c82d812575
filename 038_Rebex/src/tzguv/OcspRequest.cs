/*
 * Models a request that is either built from certificate IDs or read from encoded bytes. Building
 * encodes an OcspTbsRequest at once and keeps the result in a jqlpp. Reading captures the tag-0
 * child as a raw jqlpp and decodes it into tbsRequest only in hkgcg, which is what RequestList and
 * Extensions read. Writing always emits the stored encoding, followed by the signature when one
 * was read.
 */
using System.IO;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace tzguv
{
	public class OcspRequest : xlbgj
	{
		private jqlpp encodedTbsRequest;

		private OcspTbsRequest tbsRequest;

		private OcspSignature signature;

		public const int NonceLength = 32;

		public bool IsSigned => signature != null;

		public OcspRequestEntryCollection RequestList => tbsRequest.RequestList;

		public OcspExtensionCollection Extensions => tbsRequest.Extensions;

		public OcspRequest()
		{
		}

		public OcspRequest(qcazz certId, params OcspExtension[] extensions)
			: this(new qcazz[1]
			{
				certId
			}, extensions)
		{
		}

		public OcspRequest(qcazz[] certIds, params OcspExtension[] extensions)
		{
			// A null array and a zero-length array are both rejected; null elements inside the
			// array are not checked here.
			if (certIds == null || certIds.Length == 0)
			{
				throw new System.ArgumentException("Collection cannot be empty.", "certIds");
			}
			tbsRequest = new OcspTbsRequest(null, certIds, extensions);
			// wgofq writes encodedTbsRequest, not tbsRequest, so the encoding taken here is the
			// one that gets written.
			encodedTbsRequest = new jqlpp(nlmwj.iuimf(tbsRequest));
		}

		void xlbgj.nilog(xkjxt tagClass, bool isConstructed, int tag)
		{
			tsujt.xjvyx(xkjxt.fcdgo, tagClass, isConstructed);
		}

		xlbgj xlbgj.ecuha(xkjxt tagClass, bool isConstructed, int tag)
		{
			switch (tag)
			{
			case 0:
				encodedTbsRequest = new jqlpp();
				return encodedTbsRequest;
			case 65536:
				signature = new OcspSignature();
				return new wmozy(signature, 0);
			default:
				return null;
			}
		}

		void xlbgj.hkgcg()
		{
			// Throws when no tag-0 child was seen; otherwise the captured qnrnb bytes are decoded
			// into a fresh OcspTbsRequest.
			if (encodedTbsRequest == null)
			{
				throw new CryptographicException("TBSRequest not found in OcspRequest.");
			}
			tbsRequest = new OcspTbsRequest();
			tsujt.oofeq(tbsRequest, encodedTbsRequest.qnrnb);
		}

		void xlbgj.bgiyw(byte[] buffer, int offset, int count)
		{
		}

		void xlbgj.wgofq(nlmwj writer)
		{
			if (signature == null)
			{
				writer.bybgd(encodedTbsRequest);
			}
			else
			{
				writer.bybgd(encodedTbsRequest, new wmozy(signature, 0));
			}
		}

		public static OcspRequest Load(Stream input)
		{
			// Copies the whole input into a tsujt stream built around the new request, and returns
			// the request after that stream is disposed.
			OcspRequest request = new OcspRequest();
			using (tsujt destination = new tsujt(request))
			{
				input.CopyTo(destination);
			}
			return request;
		}

		public static byte[] GenerateNonce()
		{
			// Produces NonceLength (32) bytes from tmqlb.nlwfr; the result can be passed to
			// OcspExtension.CreateNonce.
			return tmqlb.nlwfr(NonceLength);
		}
	}
}
