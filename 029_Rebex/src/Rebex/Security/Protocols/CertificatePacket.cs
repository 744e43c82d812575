/*
 * Handles the TLS Certificate handshake message. It either parses the message from received bytes
 * or builds it from a local chain, and it can write the message back out. Both constructors fill
 * the same entry list and set messageLength. Length and WritePacket rely on messageLength
 * equalling each entry's size plus three bytes. GetCertificateChain turns the stored encodings
 * into Certificate objects in list order.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

using Rebex.Net;
using AlertDescription = global::Rebex.Net.Tls13.AlertProtocol.AlertDescription;

namespace Rebex.Security.Protocols
{
    internal class CertificatePacket : Packet
	{
		public override int Length
		{
			get
			{
				// Adds the 4 header bytes and the 3-byte list length. For entries of 500 and 300
				// bytes, messageLength is 503 + 303 = 806 and Length is 813.
				return messageLength + 7;
			}
		}

		/// <summary>
		/// Encoded certificates in wire order, without their length prefixes.
		/// </summary>
		private List<ArraySegment<byte>> certificateData;
		/// <summary>
		/// Size of the certificate list body, excluding the 3 bytes that hold this value.
		/// </summary>
		private int messageLength;

		public override void WritePacket(byte[] packet, int offset)
		{
			base.WritePacket(packet, offset);

			// 7: message type + length + length of certificates
			offset += 4;
			// Writes the list length as 24-bit big-endian; the buffer must hold Length bytes from
			// offset.
			packet[offset] = (byte)((messageLength >> 16) & 0xFF);
			packet[offset + 1] = (byte)((messageLength >> 8) & 0xFF);
			packet[offset + 2] = (byte)(messageLength & 0xFF);
			offset += 3;

			for (int i = 0; i < certificateData.Count; i++)
			{
				ArraySegment<byte> certData = certificateData[i];
				packet[offset] = (byte)((certData.Count >> 16) & 0xFF);
				packet[offset + 1] = (byte)((certData.Count >> 8) & 0xFF);
				packet[offset + 2] = (byte)(certData.Count & 0xFF);
				offset += 3;

				certData.CopyTo(new ArraySegment<byte>(packet, offset, certData.Count));
				offset += (int)certData.Count;
			}
		}

		public CertificateChain GetCertificateChain()
		{
			// An empty list yields null rather than an empty chain.
			if (certificateData.Count == 0)
				return null;

			var chain = new CertificateChain();
			foreach (ArraySegment<byte> certData in certificateData)
			{
				var certificate = new Certificate(certData.ToArray());
				chain.Add(certificate);
			}

			return chain;
		}

		public CertificatePacket(byte[] packet, int offset, int length)
		: base(HandshakeType.Certificate)
		{
			// Skips the 4-byte header; every bounds check compares against offset + length, the
			// end of this message.
			int position = offset + 4;

			// 7: message type + length + length of certificate
			if (offset + length < position + 3)
				throw new AlertException(AlertDescription.DecodeError, Resources.GetString("Invalid {0} message.", "Certificate"));

			int certLength = (packet[position] << 16) + (packet[position + 1] << 8) + packet[position + 2];
			messageLength = certLength;
			position += 3;

			int endPosition = position + certLength;
			certificateData = new List<ArraySegment<byte>>();

			while (position < endPosition)
			{
				if (offset + length < position + 3)
					throw new AlertException(AlertDescription.DecodeError, Resources.GetString("Invalid {0} message.", "Certificate"));

				certLength = (packet[position] << 16) + (packet[position + 1] << 8) + packet[position + 2];

				// An entry must fit both in the received bytes and inside the declared list,
				// otherwise a DecodeError alert is raised.
				if (offset + length < position + 3 + certLength
					|| endPosition < position + 3 + certLength)
					throw new AlertException(AlertDescription.DecodeError, Resources.GetString("Invalid {0} message.", "Certificate"));

				var data = new byte[certLength];
				// Each certificate gets its own array, so stored entries do not share the caller's
				// buffer.
				Array.Copy(packet, position + 3, data, 0, certLength);

				certificateData.Add(new ArraySegment<byte>(data));

				position += 3 + certLength;
			}
		}

		public CertificatePacket(CertificateChain chain, CryptoService cryptoService)
		: base(HandshakeType.Certificate)
		{
			certificateData = new List<ArraySegment<byte>>();

			// With no chain or leaf, the list stays empty, messageLength is 0 and Length is 7.
			if (chain != null && chain.LeafCertificate != null)
			{
				using (var dn = new DistinguishedNameValidator())
				{
					foreach (var entry in dn.ParseCertificates(chain, cryptoService.ValidationCertificates))
					{
						certificateData.Add(entry.RawData);
					}
				}
			}

			// Sums 3 + size per entry, matching what WritePacket emits.
			messageLength = 0;
			for (int i = 0; i < certificateData.Count; i++)
				messageLength += 3 + certificateData[i].Count;
		}
	}
}
