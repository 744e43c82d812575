/*
 * Builds and parses the body of the Certificate handshake message. The body is a 3-byte total
 * length followed by certificates, each with its own 3-byte length prefix. One constructor decodes
 * received bytes into a list of raw certificate blobs. The other fills the list from a
 * CertificateChain through liulo.qxkte. Both constructors set certificatesLength, which flnrh uses
 * for the size and osboy writes as the length field, so the buffer passed to osboy must hold flnrh
 * bytes from offset. GetCertificateChain turns the stored blobs back into Certificate objects.
 */
using System;
using System.Collections.Generic;
using Rebex.Net;
using Rebex.Security.Certificates;

namespace Rebex.Net
{
	/// <summary>
	///  Provides methods for Certificate message and reading certificate list.
	///  Represents Certificate message.
	/// </summary>
	internal class TlsCertificateMessage : mflin
	{
		/// <summary>
		/// Raw certificate entries in message order; each element's tcgck is used as its byte
		/// length when sizing and writing.
		/// </summary>
		private List<lpinh<byte>> certificates;
		private int certificatesLength;
		
		public override int flnrh {
			// The 4 bytes before the content plus the 3-byte list length, so a message with no
			// certificates is 7 bytes.
			get { return certificatesLength + 7; }
		}
		
		public override void osboy(byte[] buffer, int offset)
		{
			base.osboy(buffer, offset);
			offset += 4;
			// The length is 24-bit big-endian, so a 258-byte list is written as 0x00 0x01 0x02.
			buffer[offset]	 = (byte) ((certificatesLength >> 16) & 0xff);
			buffer[offset + 1] = (byte) ((certificatesLength >> 8) & 0xff);
			buffer[offset + 2] = (byte) ((certificatesLength) & 0xff);
			offset += 3;
			for (int index = 0; index < certificates.Count; index++) {
				lpinh<byte> certificate = certificates[index];
				buffer[offset]	 = (byte) ((certificate.tcgck >> 16) & 0xff);
				buffer[offset + 1] = (byte) ((certificate.tcgck >> 8) & 0xff);
				buffer[offset + 2] = (byte) ((certificate.tcgck) & 0xff);
				offset += 3;
				// ikteo is given a view of buffer starting at offset, and the offset then advances
				// past tcgck bytes.
				certificate.ikteo(new lpinh<byte>(buffer, offset));
				offset = offset + certificate.tcgck;
			}
		}
		
		public CertificateChain GetCertificateChain()
		{
			// An empty list gives null rather than an empty chain.
			if (certificates.Count == 0)
				return null;
			CertificateChain chain = new CertificateChain();
			using (List<lpinh<byte>>.Enumerator enumerator = certificates.GetEnumerator()) {
				while (enumerator.MoveNext()) {
					lpinh<byte> data = enumerator.Current;
					Certificate certificate = new Certificate(data.cokdh());
					chain.Add(certificate);
				}
			}
			return chain;
		}
		
		public TlsCertificateMessage(byte[] buffer, int offset, int count) : base(bqbjr.Certificate)
		{
			int position = offset + 4;
			if (offset + count < position + 3)
				throw new TlsException(hiirt.DecodeError, yvbhm.qjjot("Invalid {0} message.", (object) "Certificate"));
			int length = (buffer[position] * 65536 + buffer[position + 1] * 256 + buffer[position + 2]);
			certificatesLength = length;
			position += 3;
			// Entries are read until this end, and each one must fit both before it and within
			// offset + count, or a DecodeError is thrown.
			int end = position + length;
			certificates = new List<lpinh<byte>>();
			while (true) {
				if (position >= end)
					return;
				if (offset + count < position + 3)
					throw new TlsException(hiirt.DecodeError, yvbhm.qjjot("Invalid {0} message.", (object) "Certificate"));
				length = (buffer[position] * 65536 + buffer[position + 1] * 256 + buffer[position + 2]);
				if (offset + count < position + 3 + length || end < position + 3 + length) {
					throw new TlsException(hiirt.DecodeError, yvbhm.qjjot("Invalid {0} message.", (object) "Certificate"));
				}
				byte[] data = new byte[length];
				Array.Copy(buffer, position + 3, data, 0, length);
				certificates.Add(new lpinh<byte>(data));
				position = position + (3 + length);
			}
		}

		public TlsCertificateMessage(CertificateChain chain, TlsParameters parameters)
			 : base(bqbjr.Certificate)
		{
			certificates = new List<lpinh<byte>>();
			if (chain != null && chain.LeafCertificate != null) {
				liulo builder = new liulo();
				try {
					lpinh<qfuoa> items = builder.qxkte(chain, parameters.lshsn);
					using (lpinh<qfuoa>.ffcgb enumerator = items.jvzzb()) {
						while (enumerator.MoveNext()) {
							qfuoa item = enumerator.Current;
							certificates.Add(item.nqarv);
						}
					}
				} finally {
					if (builder != null)
						((IDisposable) builder).Dispose();
				}
			}
			// Each entry costs its 3-byte prefix plus its data, so two certificates of 1000 and
			// 800 bytes give 1806.
			certificatesLength = 0;
			for (int index = 0; index < certificates.Count; index++) {
				certificatesLength += 3 + certificates[index].tcgck;
			}
		}
	}
}
