/*
 * Builds and parses the TLS Certificate handshake message, whose body is a 24-bit list length
 * followed by certificates, each prefixed with its own 24-bit length. One constructor decodes
 * received bytes into separately copied arrays, and the other encodes a local chain. Both leave
 * certificatesLength equal to the list's byte size, which Length and Write rely on.
 * GetCertificateChain rebuilds a chain in stored order.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace axqwa
{
	internal class CertificateMessage : HandshakeMessage
	{
		private List<BufferSegment<byte>> certificates;

		/// <summary>
		/// Byte size of the certificate list, including each entry's 3-byte length prefix; entries
		/// of 500 and 300 bytes give 503 + 303 = 806.
		/// </summary>
		private int certificatesLength;

		/// <summary>
		/// Adds the 4-byte handshake header and the 3-byte list length, so 806 gives 813.
		/// </summary>
		public override int Length => certificatesLength + 7;

		/// <summary>
		/// The buffer needs Length bytes free from offset; the base writes the 4-byte header first.
		/// </summary>
		public override void Write(byte[] buffer, int offset)
		{
			base.Write(buffer, offset);
			offset += 4;
			// 24-bit big-endian, most significant byte first.
			buffer[offset] = (byte)(certificatesLength >> 16 & 0xFF);
			buffer[offset + 1] = (byte)(certificatesLength >> 8 & 0xFF);
			buffer[offset + 2] = (byte)(certificatesLength & 0xFF);
			offset += 3;
			for (int i = 0; i < certificates.Count; i++)
			{
				BufferSegment<byte> certificate = certificates[i];
				buffer[offset] = (byte)(certificate.Count >> 16 & 0xFF);
				buffer[offset + 1] = (byte)(certificate.Count >> 8 & 0xFF);
				buffer[offset + 2] = (byte)(certificate.Count & 0xFF);
				offset += 3;
				certificate.CopyTo(new BufferSegment<byte>(buffer, offset));
				offset += certificate.Count;
			}
		}

		public CertificateChain GetCertificateChain()
		{
			// An empty list yields null rather than an empty chain.
			if (certificates.Count == 0)
			{
				return null;
			}
			CertificateChain certificateChain = new CertificateChain();
			foreach (BufferSegment<byte> item in certificates)
			{
				Certificate value = new Certificate(item.ToArray());
				certificateChain.Add(value);
			}
			return certificateChain;
		}

		public CertificateMessage(byte[] buffer, int offset, int count)
			: base(HandshakeType.Certificate)
		{
			// Skips the 4-byte handshake header; the check ensures the 3-byte list length is
			// readable.
			int position = offset + 4;
			if (offset + count < position + 3)
			{
				throw new TlsException(AlertDescription.DecodeError, StringHelper.Format("Invalid {0} message.", (object)"Certificate"));
			}
			// Big-endian 24-bit read: bytes 00 03 26 give 3*256 + 38 = 806.
			int length = buffer[position] * 65536 + buffer[position + 1] * 256 + buffer[position + 2];
			certificatesLength = length;
			position += 3;
			int end = position + length;
			certificates = new List<BufferSegment<byte>>();
			while (position < end)
			{
				if (offset + count < position + 3)
				{
					throw new TlsException(AlertDescription.DecodeError, StringHelper.Format("Invalid {0} message.", (object)"Certificate"));
				}
				length = buffer[position] * 65536 + buffer[position + 1] * 256 + buffer[position + 2];
				// The certificate body must fit within offset + count and within the list before it
				// is copied.
				if (offset + count < position + 3 + length || end < position + 3 + length)
				{
					throw new TlsException(AlertDescription.DecodeError, StringHelper.Format("Invalid {0} message.", (object)"Certificate"));
				}
				byte[] array = new byte[length];
				Array.Copy(buffer, position + 3, array, 0, length);
				certificates.Add(new BufferSegment<byte>(array));
				position += 3 + length;
			}
		}

		public CertificateMessage(CertificateChain chain, TlsParameters parameters)
			: base(HandshakeType.Certificate)
		{
			certificates = new List<BufferSegment<byte>>();
			// No chain or no leaf leaves the list empty, so Length is 7.
			if (chain != null && chain.LeafCertificate != null)
			{
				using (CertificateChainEncoder encoder = new CertificateChainEncoder())
				{
					foreach (EncodedCertificate item in encoder.Encode(chain, parameters.ChainOptions))
					{
						certificates.Add(item.Data);
					}
				}
			}
			certificatesLength = 0;
			for (int i = 0; i < certificates.Count; i++)
			{
				certificatesLength += 3 + certificates[i].Count;
			}
		}
	}
}
