/*
 * Encodes and decodes the TLS CertificateRequest message. The message holds three lists:
 * certificate types with a one-byte count, optional two-byte algorithm values, and distinguished
 * names, each with a two-byte length. The sending constructor fixes the types and, from TLS 1.2
 * on, a set of algorithm values. The receiving constructor parses the same layout and reads the
 * algorithm list only for TLS 1.2 or later. A null hashAlgorithms marks that section absent, so
 * Length and WritePacket both skip it. Length and WritePacket sum the same fields and must stay in
 * step.
 */
using System;
using System.Collections.Generic;

using Rebex.Net;
using AlertDescription = global::Rebex.Net.Tls13.AlertProtocol.AlertDescription;
using ProtocolVersion = global::Rebex.Net.Tls13.ProtocolVersion;

namespace Rebex.Security.Protocols
{
    internal class CertificateRequestPacket : Packet
	{
		public override int Length
		{
			get
			{
				// Starts with the 4-byte header. For example, the TLS 1.2 sending constructor with
				// no names gives 4 + (1 + 2) + (2 + 12) + 2 = 23 bytes.
				int length = 4;

				// type of cert. to request
				length += 1 + certificateTypes.Length;

				// signature hash algorithms
				if (hashAlgorithms != null)
				{
					length += 2 + (hashAlgorithms.Length * 2);
				}

				// distinguished names
				length += 2;
				// Each name costs its encoded size plus a 2-byte prefix. GetEncoded runs here and
				// again in WritePacket, so both rely on it returning the same bytes.
				foreach (var dn in distinguishedNames)
				{
					// encoded DN in ASN.1
					length += dn.GetEncoded().Length + 2;
				}

				return length;
			}
		}

		/// <summary>
		/// Type codes; their count must stay at most 255 because it is written in one byte.
		/// </summary>
		private byte[] certificateTypes;
		/// <summary>
		/// Two-byte algorithm values, or null when the message carries no such list.
		/// </summary>
		private ushort[] hashAlgorithms;
		private DistinguishedName[] distinguishedNames;

		public DistinguishedName[] DistinguishedNames { get { return distinguishedNames; } }

		public override void WritePacket(byte[] packet, int offset)
		{
			base.WritePacket(packet, offset);

			// 5: message type + length + length of certificate types
			offset += 4;
			packet[offset] = (byte)certificateTypes.Length;
			offset++;

			certificateTypes.CopyTo(packet, offset);
			offset += certificateTypes.Length;

			if (hashAlgorithms != null)
			{
				// signature algorithms
				int hashLength = hashAlgorithms.Length * 2;
				// The list length counts bytes, which is twice the entry count; the length and
				// each value are written high byte first.
				packet[offset] = (byte)((hashLength >> 8) & 0xFF);
				packet[offset + 1] = (byte)(hashLength & 0xFF);
				offset += 2;

				for (int i = 0; i < hashAlgorithms.Length; i++)
				{
					packet[offset] = (byte)(hashAlgorithms[i] >> 8);
					packet[offset + 1] = (byte)(hashAlgorithms[i] & 0xFF);
					offset += 2;
				}
			}

			// Distinguised names
			// reserve space for the length, it is written at the end
			offset += 2;
			// Marks where the names begin, so the total can be back-filled into the two reserved
			// bytes afterwards. For example, one 50-byte name writes 2 + 50 bytes, so tmoffset is
			// 52 and the prefix is 0x00 0x34.
			int dnStart = offset;

			// DN names
			for (int i = 0; i < distinguishedNames.Length; i++)
			{
				byte[] ders = distinguishedNames[i].GetEncoded();

				// DER encoded name + length of name
				packet[offset] = (byte)((ders.Length >> 8) & 0xFF);
				packet[offset + 1] = (byte)(ders.Length & 0xFF);
				offset += 2;

				ders.CopyTo(packet, offset);
				offset += ders.Length;
			}

			// Distinguished name = actual offset - offset start
			int tmoffset = offset - dnStart;
			packet[dnStart - 2] = (byte)((tmoffset >> 8) & 0xFF);
			packet[dnStart - 1] = (byte)(tmoffset & 0xFF);
		}

		public CertificateRequestPacket(DistinguishedName[] distinguishedNames, ProtocolVersion version)
		: base(HandshakeType.CertificateRequest)
		{
			// The array is stored as given and must not be null, since Length and WritePacket
			// iterate it.
			this.distinguishedNames = distinguishedNames;

			// RSA and DSS
			this.certificateTypes = new byte[] { (byte)CertificateType.Rsa, (byte)CertificateType.Dss };

			// signature hash algorithms are only sent for TLS 1.2
			if (version >= ProtocolVersion.Tls12)
			{
				this.hashAlgorithms = new ushort[] { 0x0101, 0x0201, 0x0401, 0x0501, 0x0601, 0x0202 };
			}
		}

		public CertificateRequestPacket(byte[] packet, int offset, int length, ProtocolVersion version)
		: base(HandshakeType.CertificateRequest)
		{
			// Skips the 4-byte header. Each check below raises a DecodeError alert when the next
			// read would pass offset + length.
			int position = offset + 4;

			// 5: message type + length + length of certificate types
			if (offset + length < position + 1)
				throw new AlertException(AlertDescription.DecodeError, Resources.GetString("Invalid {0} message.", "CertificateRequest"));

			int certTypeLength = packet[position];
			position++;

			if (offset + length < position + certTypeLength)
				throw new AlertException(AlertDescription.DecodeError, Resources.GetString("Invalid {0} message.", "CertificateRequest"));

			this.certificateTypes = new byte[certTypeLength];
			Array.Copy(packet, position, certificateTypes, 0, certTypeLength);
			position += certTypeLength;

			// Signature hash algorithm
			if(version >= ProtocolVersion.Tls12)
			{
				// From TLS 1.2 on the algorithm list must be present; for older versions
				// hashAlgorithms stays null.
				if (offset + length < position + 2)
					throw new AlertException(AlertDescription.DecodeError, Resources.GetString("Invalid {0} message.", "CertificateRequest"));
	
				int hashLength = (packet[position] * 256) + packet[position + 1];
				position += 2;
	
				// The byte length must be even because each value takes two bytes: 6 bytes yield 3
				// values, while 5 bytes are rejected.
				if(offset + length < position + hashLength || (hashLength & 1) != 0)
					throw new AlertException(AlertDescription.DecodeError, Resources.GetString("Invalid {0} message.", "CertificateRequest"));
	
				hashLength = hashLength / 2;
				this.hashAlgorithms = new ushort[hashLength];
				
				for(int i = 0; i < hashLength; i++)
				{
					hashAlgorithms[i] = (ushort)((packet[position] * 256) + packet[position + 1]);
					position += 2;
				}
			}

			// Distinguished names
			if (offset + length < position + 2)
				throw new AlertException(AlertDescription.DecodeError, Resources.GetString("Invalid {0} message.", "CertificateRequest"));

			int distinguishedNamesLength = (packet[position] * 256) + packet[position + 1];
			position += 2;
			// Despite its name, this is where the names list ends; the loop reads until position
			// reaches it, and a length of 0 gives an empty array.
			int distinguishedNamesOffset = position + distinguishedNamesLength;

			var distinguishedNames = new List<DistinguishedName>();
			while (position < distinguishedNamesOffset)
			{
				if (offset + length < position + 2)
					throw new AlertException(AlertDescription.DecodeError, Resources.GetString("Invalid {0} message.", "CertificateRequest"));

				int certLength = (packet[position] << 8) + packet[position + 1];

				// Checks that the name fits in the received bytes before copying it into its own
				// array for DistinguishedName.
				if (offset + length < position + 2 + certLength)
					throw new AlertException(AlertDescription.DecodeError, Resources.GetString("Invalid {0} message.", "CertificateRequest"));

				var der = new byte[certLength];
				Array.Copy(packet, position + 2, der, 0, certLength);

				var dn = new DistinguishedName(der);
				distinguishedNames.Add(dn);

				position += 2 + certLength;
			}

			this.distinguishedNames = distinguishedNames.ToArray();
		}
	}
}
