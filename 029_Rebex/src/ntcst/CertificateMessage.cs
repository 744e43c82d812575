using System;
using System.Collections.Generic;
using Rebex.Net;

namespace ntcst
{
	/// <summary>
	/// Represents a 'Certificate' message.
	/// </summary>
	class CertificateMessage : ifbyw
	{
		public override int dnzol
		{ 
			// Size is the 4-byte handshake header, the 3-byte list length, then the list. For
			// example, entries of 100 and 200 bytes give 103 + 203 = 306 list bytes and 313 in
			// total.
			get { return certificatesLength + 4 + 3; }
		}

		List<fdobv<byte>> certificates;
		int certificatesLength;
        
		/// <summary>
		/// Serializes object.
		/// </summary>
		/// <param name="buffer">Target buffer</param>
		/// <param name="startIndex">Starting index in the target buffer.</param>
		public override void ysgeg(byte[] buffer, int startIndex)
		{
			base.ysgeg(buffer, startIndex);
			startIndex += 4;

			buffer[startIndex] = (byte)((certificatesLength >> 16) & 0xff);
			buffer[startIndex + 1] = (byte)((certificatesLength >> 8) & 0xff);
			buffer[startIndex + 2] = (byte)(certificatesLength & 0xff);
			startIndex += 3;

			for (int i = 0; i < certificates.Count; i++)
			{
				fdobv<byte> cert = certificates[i];
				buffer[startIndex] = (byte)((cert.giwle >> 16) & 0xff);
				buffer[startIndex + 1] = (byte)((cert.giwle >> 8) & 0xff);
				buffer[startIndex + 2] = (byte)(cert.giwle & 0xff);
				startIndex += 3;

				cert.vlakb(new fdobv<byte>(buffer, startIndex));
                startIndex += cert.giwle;
			}
		}

		public rdvpu GetCertificateChain() {
            // An empty list gives null, not an empty chain.
            if (certificates.Count == 0) {
                return null;
            }

            rdvpu chain = new();
            foreach (fdobv<byte> cert in certificates) {
                cosor icert = new(cert.xexfe());
                chain.ufqgb(icert);
            }

			return chain;
        }

		/// <summary>
		/// Initializes object.
		/// </summary>
		/// <param name="buffer">Buffer with data.</param>
		/// <param name="startIndex">Starting index of data in the buffer.</param>
		/// <param name="length">Data length.</param>
		public CertificateMessage(byte[] buffer, int startIndex, int length)
			: base(HandshakeType.Certificate)
		{
			int limit = startIndex + 4;
			// The 4-byte header and the 3-byte list length must lie inside the data, or the
			// message is rejected.
			if (startIndex + length < (limit + 3))
			{
				throw new TlsException(diueo.DecodeError, iifix.pwsfm("Invalid {0} message.", "Certificate"));
			}

			// The list length is 24-bit big-endian, so bytes 00 01 2C read as 300.
			int total = (buffer[limit] << 16) + (buffer[limit + 1] << 8) + buffer[limit + 2];
			certificatesLength = total;
			limit += 3;

			int end = limit + total;
			certificates = new List<fdobv<byte>>();

			while (limit < end)
			{
				if (startIndex + length < (limit + 3))
				{
					throw new TlsException(diueo.DecodeError, iifix.pwsfm("Invalid {0} message.", "Certificate"));
				}

				int len = (buffer[limit] << 16) + (buffer[limit + 1] << 8) + buffer[limit + 2];
				// Each entry's 3-byte length and its body must both fit within the data and the
				// declared list, or the message is rejected.
				if (startIndex + length < (limit + 3 + len) || end < (limit + 3 + len))
				{
					throw new TlsException(diueo.DecodeError, iifix.pwsfm("Invalid {0} message.", "Certificate"));
				}
				byte[] b = new byte[len];
				Array.Copy(buffer, limit + 3, b, 0, len);
				certificates.Add(new fdobv<byte>(b));

				limit += (len + 3);
			}
		}

		/// <summary>
        /// Initializes object.
        /// </summary>
        /// <param name="chain">Certificate chain to process.</param>
        /// <param name="parameters">TLS parameters.</param>
		public CertificateMessage(rdvpu chain, TlsParameters parameters)
			: base(HandshakeType.Certificate)
		{
			certificates = new List<fdobv<byte>>();
			// A null chain leaves the list empty, so the message carries a zero list length.
			if (chain != null && chain.dyybz != null) {
				using var exporter = new bwncu();
				using var enumerator = exporter.caqor(chain, parameters.ChainExportMode).bwhjg();
				while (enumerator.MoveNext()) {
					var cert = enumerator.Current;
					certificates.Add(cert.kvhzt);
				}
			}
			certificatesLength = 0;
			for (int i = 0; i < certificates.Count; i++)
			{
				// Each entry counts its 3-byte length prefix, matching what ysgeg writes.
				certificatesLength += 3 + certificates[i].giwle;
			}
		}

	}
}
