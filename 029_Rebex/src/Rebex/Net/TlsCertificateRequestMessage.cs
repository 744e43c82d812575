/*
 * Builds and parses the CertificateRequest handshake message. The message holds a 1-byte-counted
 * list of certificate type bytes, an optional 2-byte-counted list of 16-bit signature algorithm
 * codes, and a 2-byte-counted list of distinguished names, each with its own 2-byte length. The
 * building constructor fixes the types and, for protocol values at or above 771, the algorithm
 * list. The parsing constructor reads the same layout and throws a DecodeError TlsException
 * whenever a field would run past offset + count. flnrh must match exactly what osboy writes.
 */
using System;
using System.Collections.Generic;
using Rebex.Security.Certificates;

namespace Rebex.Net
{
	/// <summary>
	///  Represents CertificateRequest message.
	/// </summary>
	internal class TlsCertificateRequestMessage : mflin
	{
		/// <summary>
		/// One byte per entry, with a one-byte count prefix.
		/// </summary>
		byte[] certificateTypes;
		/// <summary>
		/// Null when the protocol is below 771; the algorithm block is then neither sized nor
		/// written, which matches the parser reading it only at or above 771.
		/// </summary>
		ushort[] signatureAlgorithms;
		DistinguishedName[] certificateAuthorities;

		public DistinguishedName[] CertificateAuthorities {
			get { return certificateAuthorities; }
		}

		public override int flnrh {
			get {
				// For example, the building constructor at 771 or above with no authorities gives
				// 4 + 1 + 2 + 2 + 12 + 2 = 23 bytes.
				int length = 4 		// handshake record
					+ 1 		// certificate_types length
					+ certificateTypes.Length;
				if (signatureAlgorithms != null) {
					length += 2 	// signature_algorithms length
						+ signatureAlgorithms.Length * 2;
				}
				length += 2; // certificate_authorities length
				for (int index = 0; index < certificateAuthorities.Length; index++) {
					// Each name is serialized here and again in osboy, and both must give the same
					// length or the buffer size will be wrong.
					length +=  certificateAuthorities[index].ToArray().Length + 2;
				}
				return length;
			}
		}

		public override void osboy(byte[] buffer, int offset)
		{
			base.osboy(buffer, offset); // assign header (handshake record header, type, length)
			offset += 4;			// move position to content

			// write available client certificate types
			buffer[offset] = (byte) certificateTypes.Length;
			offset++;
			certificateTypes.CopyTo(buffer, offset);
			offset += certificateTypes.Length;
			int length, index;
			if (signatureAlgorithms != null) {
				// write available signature algorithms (TLS 1.2 and higher)
				length = signatureAlgorithms.Length * 2;
				buffer[offset] = (byte) ((length >> 8) & 0xff);
				buffer[offset + 1] = (byte) (length & 0xff);
				offset += 2;
				for (index = 0; index < signatureAlgorithms.Length; index++) {
					// Each code is written high byte first, so 0x0401 becomes 0x04 0x01.
					buffer[offset] = (byte) (signatureAlgorithms[index] >> 8);
					buffer[offset + 1] = (byte) (signatureAlgorithms[index] & 0xff);
					offset += 2;
				}
			}
			// write certificate authorities
			offset += 2;	// move position behind length (to be filled later)
			// Keeps the start of the names so their total length can be filled into the two bytes
			// just skipped.
			index = offset;
			for (int i = 0; i < certificateAuthorities.Length; i++) {
				byte[] certAuthorityByteArray = certificateAuthorities[i].ToArray();
				buffer[offset] = (byte) ((certAuthorityByteArray.Length >> 8) & 0xff);
				buffer[offset + 1] =  (byte) (certAuthorityByteArray.Length & 0xff);
				offset += 2;
				certAuthorityByteArray.CopyTo(buffer, offset);
				offset += certAuthorityByteArray.Length;
			}
            // write length of certificates authorities content
			offset = offset - index;
			buffer[index - 2] = (byte) ((offset >> 8) & 0xff);
            buffer[index - 1] = (byte) (offset & 0xff);
		}

		public TlsCertificateRequestMessage(
			DistinguishedName[] authorities,
			TlsProtocol protocol
			)
			: base(bqbjr.CertificateRequest)
		{
			// The array is stored as given, and flnrh and osboy read its elements later.
			certificateAuthorities = authorities;
			certificateTypes = new byte[] {1, 2}; // rsa_sign, dss_sign
			if((int) protocol >= (int) 771) {
				signatureAlgorithms = new ushort[] {
					0x0101,	    // (Md5, Rsa)
					0x0201,	    // (Sha1, Rsa)
					0x0401,	    // (Sha256, Rsa)
					0x0501,	    // (Sha384, Rsa)
					0x0601,	    // (Sha512, Rsa)
					0x0202,     // (Sha1, Dsa)
				};
			}
		}

		public TlsCertificateRequestMessage(
			byte[] buffer,
			int offset,
			int count,
			TlsProtocol protocol) : base(bqbjr.CertificateRequest)
		{
			int position = offset + 4; // skip HandshakeType and length
			if (offset + count < position + 1)
				throw new Rebex.Net.TlsException(hiirt.DecodeError, yvbhm.qjjot("Invalid {0} message.", (object) "CertificateRequest"));

			// read client certificate types
			int length = buffer[position];
			position++;
			// A zero count is accepted and gives an empty type array.
			if (offset + count < position + length)
				throw new Rebex.Net.TlsException(hiirt.DecodeError, yvbhm.qjjot("Invalid {0} message.", (object)"CertificateRequest"));
			certificateTypes = new byte[length];
			Array.Copy(buffer, position, certificateTypes, 0, length);
			position += length;
			// read available signature/hash algorithms
			int i;
			List<DistinguishedName> distinguishedNames;
			if((int) protocol >= (int) 771) {
				if (offset + count < position + 2)
					throw new Rebex.Net.TlsException(hiirt.DecodeError, yvbhm.qjjot("Invalid {0} message.", (object)"CertificateRequest"));
				length = buffer[position] * 256 + buffer[position + 1];
				position = position + 2;
				// The length counts bytes of 2-byte codes, so an odd value is rejected.
				if (offset + count < position + length || (length & 1) != 0)
					throw new Rebex.Net.TlsException(hiirt.DecodeError, yvbhm.qjjot("Invalid {0} message.", (object) "CertificateRequest"));
				length /= 2;
				signatureAlgorithms = new ushort[length];
				for (i = 0; i < length; i++) {
					signatureAlgorithms[i] = (ushort) ((buffer[position] * 256) + buffer[position + 1]);
					position += 2;
				}
			}
			// read certificate authorities
			if (offset + count < position + 2)
				throw new Rebex.Net.TlsException(hiirt.DecodeError, yvbhm.qjjot("Invalid {0} message.", (object)"CertificateRequest"));
			length = buffer[position] * 256 + buffer[position + 1]; position = position + 2;
			// i is reused as the end of the authorities block; each name is also checked against
			// offset + count on its own.
			i = position + length; // end position
			distinguishedNames = new List<DistinguishedName>();
			while (position < i) {
				if (offset + count < position + 2)
					throw new Rebex.Net.TlsException(hiirt.DecodeError, yvbhm.qjjot("Invalid {0} message.", (object)"CertificateRequest"));
				length = buffer[position] * 256 + buffer[position + 1];
				if (offset + count < position + 2 + length)
					throw new Rebex.Net.TlsException(hiirt.DecodeError, yvbhm.qjjot("Invalid {0} message.", (object)"CertificateRequest"));
				byte[] bytes = new byte[length];
				Array.Copy(buffer, position + 2, bytes, 0, length);
				// DistinguishedName is built from the raw bytes copied out of the entry.
				DistinguishedName certificateAuthority = new DistinguishedName(bytes);
				distinguishedNames.Add(certificateAuthority);
				position = position + 2 + length;
			}
			// An empty authorities block gives an empty array rather than null.
			certificateAuthorities = distinguishedNames.ToArray();
		}
	}
}
