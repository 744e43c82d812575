/*
 * Builds and parses two TLS handshake messages: a CertificateRequest carrying accepted certificate
 * type bytes, an optional list of 16-bit signature algorithm codes and a list of CA distinguished
 * names, and a ServerHelloDone with no body. Each message reports its encoded size through dnzol
 * so a caller can size a buffer, then ysgeg writes into it from pos. The first four bytes go to
 * the base ysgeg and are skipped here. Signature algorithms are written and read only when the
 * version value is at least 0x0303.
 */
namespace ntcst
{
	using Rebex.Net;
	using System;
	using System.Collections.Generic;

	internal class qshxx : ifbyw
	{
		/// <summary>
		/// Alert code passed with every parse failure in the decoding constructor.
		/// </summary>
		private const diueo DecodeError = (diueo)50;

		byte[] certificateTypes;
		ushort[] signatureAlgorithms;
		mwefz[] certificateAuthorities;
		public mwefz[] ssdgl
		{
			get { return this.certificateAuthorities; }
		}

		public override int dnzol
		{
			get
			{
				// Starts at 4 to cover the bytes left to the base ysgeg. Example with version
				// 0x0303, the two default certificate types and no CAs: 4 + 3 + 14 + 2 = 23.
				int len = 4;

				// cert_types
				len += 1 + this.certificateTypes.Length;

				// supported_signature_algorithms
				if (this.signatureAlgorithms != null)
				{
					len += 2 + (this.signatureAlgorithms.Length * 2);
				}

				// cas
				len += 2;
				for (int i = 0; i < this.certificateAuthorities.Length; i++)
				{
					// Each name is encoded here and again in ysgeg, plus its two-byte length
					// prefix.
					len += this.certificateAuthorities[i].mrkxl().Length + 2;
				}

				return len;
			}
		}

		public override void ysgeg(byte[] data, int pos)
		{
			base.ysgeg(data, pos);

			pos += 4;
			// A single length byte, so the type list must stay under 256 entries.
			data[pos] = (byte)this.certificateTypes.Length;
			pos++;
			this.certificateTypes.CopyTo(data, pos);
			pos += this.certificateTypes.Length;

			if (this.signatureAlgorithms != null)
			{
				int supported_signature_algorithms_len = this.signatureAlgorithms.Length * 2;
				data[pos] = (byte)((supported_signature_algorithms_len >> 8) & 0xff);
				data[pos + 1] = (byte)(supported_signature_algorithms_len & 0xff);
				pos += 2;
				for (int i = 0; i < this.signatureAlgorithms.Length; i++)
				{
					data[pos] = (byte)(this.signatureAlgorithms[i] >> 8);
					data[pos + 1] = (byte)(this.signatureAlgorithms[i] & 0xff);
					pos += 2;
				}
			}

			// encode list of CA Distinguished Names
			const int cas_len_pos = 2;
			// The CA list's total length is only known after the names are written, so two bytes
			// are reserved here and filled after the loop.
			pos += 2;
			int this_pos = pos;
			for (int i = 0; i < this.certificateAuthorities.Length; i++)
			{
				byte[] dn = this.certificateAuthorities[i].mrkxl();

				data[pos] = (byte)((dn.Length >> 8) & 0xff);
				data[pos + 1] = (byte)(dn.Length & 0xff);
				pos += 2;
				dn.CopyTo(data, pos);
				pos += dn.Length;
			}
			// pos now holds the list's byte count: names of 10 and 20 bytes give 2+10+2+20 = 34,
			// written big-endian as 0x00, 0x22.
			pos -= this_pos;
			data[this_pos - cas_len_pos] = (byte)((pos >> 8) & 0xff);
			data[this_pos - cas_len_pos + 1] = (byte)(pos & 0xff);
		}

		public qshxx(mwefz[] cas, njazk version) : base(HandshakeType.CertificateRequest)
		{
			this.certificateAuthorities = cas;
			this.certificateTypes = new byte[] { 1, 2 };
			// Below this version signatureAlgorithms stays null, which makes dnzol and ysgeg omit
			// the field entirely.
			if ((int)version >= 0x0303)
			{
				this.signatureAlgorithms = new ushort[] { 
				0x0101, 0x0201, 0x0401, 0x0501, 0x0601, 0x0202
			 };
			}
		}

		public qshxx(byte[] data, int pos, int length, njazk version) : base(HandshakeType.CertificateRequest)
		{
			// end is fixed before skipping the header, so length must include those four bytes.
			int end = pos + length;
			pos += 4;

			if (end < pos + 1)
			{
				throw new TlsException(DecodeError, iifix.pwsfm("Invalid {0} message.", "CertificateRequest"));
			}
			int cert_types_len = data[pos];
			pos++;

			if (end < pos + cert_types_len)
			{
				throw new TlsException(DecodeError, iifix.pwsfm("Invalid {0} message.", "CertificateRequest"));
			}
			this.certificateTypes = new byte[cert_types_len];
			Array.Copy(data, pos, this.certificateTypes, 0, cert_types_len);
			pos += cert_types_len;

			if ((int)version >= 0x0303)
			{
				if (end < pos + 2)
				{
					throw new TlsException(DecodeError, iifix.pwsfm("Invalid {0} message.", "CertificateRequest"));
				}
				cert_types_len = (data[pos] << 8) + data[pos + 1];
				pos += 2;

				// Entries are two bytes each, so an odd length is rejected. cert_types_len is
				// reused for every length field in this constructor.
				if (end < pos + cert_types_len || ((cert_types_len & 1) != 0))
				{
					throw new TlsException(DecodeError, iifix.pwsfm("Invalid {0} message.", "CertificateRequest"));
				}
				cert_types_len /= 2;

				this.signatureAlgorithms = new ushort[cert_types_len];
				for (int i = 0; i < cert_types_len; i++)
				{
					this.signatureAlgorithms[i] = (ushort)((data[pos] << 8) + data[pos + 1]);
					pos += 2;
				}
			}

			if (end < pos + 2)
			{
				throw new TlsException(DecodeError, iifix.pwsfm("Invalid {0} message.", "CertificateRequest"));
			}
			cert_types_len = (data[pos] << 8) + data[pos + 1];
			pos += 2;

			// parse list of CAs
			int cas_end = pos + cert_types_len;
			List<mwefz> cas = new List<mwefz>();
			// Each name's prefix and body are checked against end before copying. An empty list
			// yields an empty array.
			while (pos < cas_end)
			{
				if (end < pos + 2)
				{
					throw new TlsException(DecodeError, iifix.pwsfm("Invalid {0} message.", "CertificateRequest"));
				}
				cert_types_len = (data[pos] << 8) + data[pos + 1];

				if (end < pos + 2 + cert_types_len)
				{
					throw new TlsException(DecodeError, iifix.pwsfm("Invalid {0} message.", "CertificateRequest"));
				}
				byte[] dn = new byte[cert_types_len];
				Array.Copy(data, pos + 2, dn, 0, cert_types_len);
				mwefz ca = new mwefz(dn);
				cas.Add(ca);

				pos += 2 + cert_types_len;
			}
			this.certificateAuthorities = cas.ToArray();
		}
	}

	internal class odpql : ifbyw
	{
		public override int dnzol
		{
			get { return 4; } // 0-length message
		}

		public override void ysgeg(byte[] data, int pos)
		{
			base.ysgeg(data, pos);
		}

		/// <summary>
		/// The message has no body, so the arguments are not read.
		/// </summary>
		public odpql(byte[] data, int pos, int length)
			: base(HandshakeType.ServerHelloDone)
		{
		}

		public odpql()
			: base(HandshakeType.ServerHelloDone)
		{
		}
	}
}
