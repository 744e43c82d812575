/*
 * Encodes and decodes a TLS Certificate handshake body. The body is a 3-byte total length followed
 * by entries, each a 3-byte length and then DER bytes. One constructor parses received bytes into
 * a copy per certificate. The other takes the entry data that CertificateService builds from a
 * local chain. Both set _len to the byte size of the entry list, which Length and CopyTo rely on,
 * and ToCertificateChain turns the stored entries back into Certificate objects.
 */
using System;
using System.Collections.Generic;
using Rebex.Net.Tls13.CryptoServices;
using Rebex.Utils;
using Rebex.Security.Certificates;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using AlertDescription = global::Rebex.Net.Tls13.AlertProtocol.AlertDescription;

namespace Rebex.Net
{
	/// <summary>
	/// Certificate message.
	/// </summary>
	internal class HandshakeCertificate: Handshake
	{
		/// <summary>
		/// DER bytes of each certificate, kept in the order they appear in the message.
		/// </summary>
		List<ArrayView<byte>> _chain;
		/// <summary>
		/// Byte size of the entry list, counting each entry's 3-byte length prefix.
		/// </summary>
		int _len;

		public override int Length
		{
			get
			{
				// Adds the 4 bytes skipped after the base part and the 3-byte list length, so an
				// empty chain yields 7.
				return _len + 7;
			}
		}

		public override void CopyTo(byte[] array, int index)
		{
			base.CopyTo(array, index);

			// Skips the 4 bytes past the base part before writing the big-endian 24-bit list
			// length.
			index += 4;

			array[index+0] = (byte)((_len >> 16) & 0xFF);
			array[index+1] = (byte)((_len >>  8) & 0xFF);
			array[index+2] = (byte)((_len      ) & 0xFF);

			index += 3;

			for (int i = 0; i < _chain.Count; i++)
			{
				var derCertificate = _chain[i];

				array[index + 0] = (byte)((derCertificate.Count >> 16) & 0xFF);
				array[index + 1] = (byte)((derCertificate.Count >> 8) & 0xFF);
				array[index + 2] = (byte)((derCertificate.Count >> 0) & 0xFF);
			
				index += 3;

				derCertificate.CopyTo(new ArrayView<byte>(array, index));

				index += derCertificate.Count;
			}
		}

		public CertificateChain ToCertificateChain()
		{
			// An empty message yields null rather than an empty chain.
			if (_chain.Count == 0)
			{
				return null;
			}

			CertificateChain chain = new CertificateChain();

			foreach (var certChain in _chain)
			{
				Certificate cert = new Certificate(certChain.AsArray());

				chain.Add(cert);
			}
		
			return chain;
		}

		public HandshakeCertificate(byte[] buffer, int offset, int length)
			: base(HandshakeType.Certificate)
		{
			int pos = offset + 4;

			// The 4 header bytes and the 3-byte list length must fit within the given length, or
			// the message is rejected as a decode error.
			if (offset + length < pos + 3)
			{
				throw new TlsException(AlertDescription.DecodeError,
					StringUtil.Format("Invalid {0} message.", "Certificate"));
			}

			// length
			int len = (buffer[pos + 0] << 16) | (buffer[pos + 1] << 8) | buffer[pos + 2];

			_len = len;

			pos += 3;

			int endPos = pos + len;

			_chain = new List<ArrayView<byte>>();

			while (pos < endPos)
			{
				if (offset + length < pos + 3)
				{
					throw new TlsException(AlertDescription.DecodeError,
						StringUtil.Format("Invalid {0} message.", "Certificate"));
				}

				len = (buffer[pos + 0] << 16) | (buffer[pos + 1] << 8) | buffer[pos + 2];

				// Each entry must fit inside both the buffer slice and the declared list length.
				if (offset + length < pos + 3 + len || endPos < pos + 3 + len)
				{
					throw new TlsException(AlertDescription.DecodeError,
						StringUtil.Format("Invalid {0} message.", "Certificate"));
				}

				// the certificate itself
				byte[] cert = new byte[len];
				Array.Copy(buffer, pos + 3, cert, 0, len);
				_chain.Add(new ArrayView<byte>(cert));

				pos += 3 + len;
			}
		}

		public HandshakeCertificate(CertificateChain chain, TlsParameters parameters)
			: base(HandshakeType.Certificate)
		{
			_chain = new List<ArrayView<byte>>();

			if (chain != null && chain.LeafCertificate != null)
			{
				using (var certSrv = new CertificateService())
				{
					ArrayView<CertificateEntry> certificateList = certSrv.CreateCertificateList(chain, parameters.ChainExportMode);

					foreach (var entry in certificateList)
						_chain.Add(entry.CertData);
				}
			}

			_len = 0;

			// we would like to reuse this object when sending the packet,
			// so let us cache the Length now
			for (int i = 0; i < _chain.Count; i++)
			{
				// For example, certificates of 100 and 200 bytes give 103 + 203 = 306, so Length
				// is 313.
				_len += 3 + _chain[i].Count;
			}
		}
	}
}
