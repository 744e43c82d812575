using System.Collections.Generic;

namespace aymjo
{
	/// <summary>
	/// Represents an universal handshake deserializer.
	/// </summary>
	/// <remarks>
	/// <para>
	/// Handshake deserializer deserializes binary data to the structures.
	/// </para>
	/// <para>
	/// This class implements the basic deserialization. The <see cref="M:gobbx{T}.ovgoh(cjvbo,wxlnz)"/>
	/// method is responsible for client and server hello extensions, since they are
	/// almost equal. Subclasses may override this method to deserialize extensions
	/// differently.
	/// </para>
	/// </remarks>
	internal class roghq : gobbx<devum>
	{
		/// <summary>
		/// Every type in the switch below must be present in this dictionary. The constructor
		/// indexes each one and throws on a missing key.
		/// </summary>
		private readonly Dictionary<lfflc, jatrl> _deserializers;
		private readonly jatrl _deserializerCertificate;
		private readonly jatrl _deserializerCertificateRequest;
		private readonly jatrl _deserializerCertificateVerify;
		private readonly jatrl _deserializerClientHello;
		private readonly jatrl _deserializerEncryptedExtensions;
		private readonly jatrl _deserializerEndOfEarlyData;
		private readonly jatrl _deserializerNewSessionTicket;
		private readonly jatrl _deserializerKeyUpdate;
		private readonly jatrl _deserializerServerHello;
		private readonly jatrl _deserializerFinished;

		public roghq(Dictionary<lfflc, jatrl> p0, ekcul p1, pqnpt p2) : base(p1, p2)
		{
			if (p0 == null)
			{
				throw new System.ArgumentNullException("deserializers");
			}
			this._deserializers = p0;
			this._deserializerCertificate = this._deserializers[lfflc.vkibc];
			this._deserializerCertificateRequest = this._deserializers[lfflc.dkdky];
			this._deserializerCertificateVerify = this._deserializers[lfflc.oxodp];
			this._deserializerClientHello = this._deserializers[lfflc.nxhmr];
			this._deserializerEncryptedExtensions = this._deserializers[lfflc.chubh];
			this._deserializerEndOfEarlyData = this._deserializers[lfflc.okwbp];
			this._deserializerKeyUpdate = this._deserializers[lfflc.bzycx];
			this._deserializerNewSessionTicket = this._deserializers[lfflc.swllr];
			this._deserializerServerHello = this._deserializers[lfflc.eqfyq];
			this._deserializerFinished = this._deserializers[lfflc.hkffh];
		}

		/// <summary>
		/// Deserializes the binary data to the specific handshake message.
		/// </summary>
		/// <param name="p0">The binary data to parse.</param>
		/// <param name="p1">The handshake message header.</param>
		/// <returns>Returns the instance of the handshake message which corresponds to the specified type.</returns>
		protected override devum wonnz(cjvbo p0, wxlnz p1)
		{
			lfflc fdapw = p1.fdapw;
			switch (fdapw)
			{
			case lfflc.chubh:
				return this._deserializerEncryptedExtensions.durqb(p0, p1);
			case lfflc.eqfyq:
				return this._deserializerServerHello.durqb(p0, p1);
			case lfflc.hkffh:
				return this._deserializerFinished.durqb(p0, p1);
			case lfflc.nxhmr:
				return this._deserializerClientHello.durqb(p0, p1);
			case lfflc.okwbp:
				return this._deserializerEndOfEarlyData.durqb(p0, p1);
			case lfflc.swllr:
				return this._deserializerNewSessionTicket.durqb(p0, p1);
			case lfflc.vkibc:
				return this._deserializerCertificate.durqb(p0, p1);
			case lfflc.dkdky:
				return this._deserializerCertificateRequest.durqb(p0, p1);
			case lfflc.oxodp:
				return this._deserializerCertificateVerify.durqb(p0, p1);
			case lfflc.bzycx:
				return this._deserializerKeyUpdate.durqb(p0, p1);
			// Types not cached in a field fall back to the dictionary. A type with no entry throws
			// KeyNotFoundException.
			default:
				return this._deserializers[p1.fdapw].durqb(p0, p1);
			}
		}
	}
}
