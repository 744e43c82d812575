/*
 * Serializes any handshake message by handing it to a serializer chosen by message type. The
 * constructor keeps the given type-to-lshyp map and caches ten of its entries in fields. The
 * dictionary indexer throws KeyNotFoundException if any of those ten types is absent. nlwlp
 * rejects null and any message whose ehsep is true, then switches on the header type. The ten
 * known types go to their cached serializer, and any other type falls back to a dictionary lookup,
 * which throws KeyNotFoundException when no serializer is registered for it.
 */
using System.Collections.Generic;

namespace aymjo
{
	/// <summary>
	/// Represents an universal handshake serializer.
	/// </summary>
	internal class iiuhw : lshyp
	{
		private readonly Dictionary<lfflc, lshyp> _serializers;
		private readonly lshyp _serializerCertificateRequest;
		private readonly lshyp _serializerCertificate;
		private readonly lshyp _serializerCertificateVerify;
		private readonly lshyp _serializerClientHello;
		private readonly lshyp _serializerEncryptedExtensions;
		private readonly lshyp _serializerEndOfEarlyData;
		private readonly lshyp _serializerFinished;
		private readonly lshyp _serializerKeyUpdate;
		private readonly lshyp _serializerNewSessionTicket;
		private readonly lshyp _serializerServerHello;
		public iiuhw(Dictionary<lfflc, lshyp> p0)
		{
			this._serializers = p0;
			this._serializerCertificateRequest = this._serializers[lfflc.dkdky];
			this._serializerCertificate = this._serializers[lfflc.vkibc];
			this._serializerCertificateVerify = this._serializers[lfflc.oxodp];
			this._serializerClientHello = this._serializers[lfflc.nxhmr];
			this._serializerEncryptedExtensions = this._serializers[lfflc.chubh];
			this._serializerEndOfEarlyData = this._serializers[lfflc.okwbp];
			this._serializerFinished = this._serializers[lfflc.hkffh];
			this._serializerKeyUpdate = this._serializers[lfflc.bzycx];
			this._serializerNewSessionTicket = this._serializers[lfflc.swllr];
			this._serializerServerHello = this._serializers[lfflc.eqfyq];
		}

		/// <summary>
		/// Serializes the message to the byte array.
		/// </summary>
		public lpinh<byte> nlwlp(devum p0)
		{
			if (p0 == null)
			{
				throw new System.ArgumentNullException("messsage");
			}
			// Messages with ehsep true, such as cstgi and ghquf, are refused here with
			// ArgumentException.
			if (p0.ehsep)
			{
				throw new System.ArgumentException("message");
			}
			// The type comes from the header in wborn, not from the runtime class. If the two
			// disagree, the message reaches another type's serializer, and a kshel-based
			// serializer then rejects it because its exact type check fails.
			lfflc fdapw = p0.wborn.fdapw;
			switch (fdapw)
			{
			case lfflc.chubh:
				return this._serializerEncryptedExtensions.nlwlp(p0);
			case lfflc.eqfyq:
				return this._serializerServerHello.nlwlp(p0);
			case lfflc.hkffh:
				return this._serializerFinished.nlwlp(p0);
			case lfflc.nxhmr:
				return this._serializerClientHello.nlwlp(p0);
			case lfflc.okwbp:
				return this._serializerEndOfEarlyData.nlwlp(p0);
			case lfflc.swllr:
				return this._serializerNewSessionTicket.nlwlp(p0);
			case lfflc.vkibc:
				return this._serializerCertificate.nlwlp(p0);
			case lfflc.dkdky:
				return this._serializerCertificateRequest.nlwlp(p0);
			case lfflc.oxodp:
				return this._serializerCertificateVerify.nlwlp(p0);
			case lfflc.bzycx:
				return this._serializerKeyUpdate.nlwlp(p0);
			default:
				return this._serializers[p0.wborn.fdapw].nlwlp(p0);
			}
		}
	}
}
