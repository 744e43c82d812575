/*
 * Builds and reads a TLS Certificate handshake message, which holds a 24-bit chain length followed
 * by each certificate as a 24-bit length plus its raw bytes. One constructor parses a received
 * buffer and the other collects the raw data of a local chain. Both fill the certificate list and
 * the total size that Length and GetData use to serialize. GetCertificates turns the list back
 * into a chain object.
 */
using System;
using System.Collections.Generic;

namespace Rebex.Net
{
	internal class Certificate : LayerProtocolPacket
	{
		private List<Rebex.ByteArray> m_rawCertificates;
		/// <summary>
		/// Byte count of the chain body, with each certificate counted with its 3-byte length
		/// prefix, so one 256-byte certificate gives 259.
		/// </summary>
		private int m_totalCertSize;

		public override int Length
		{
			get
			{
				// Adds the four bytes GetData leaves to the base class and the 3-byte chain
				// length, so a 259-byte body gives 266.
				return m_totalCertSize + 7;
			}
		}

		public override void GetData(byte[] buf, int index)
		{
			base.GetData(buf, index);
			// Skips the bytes the base class writes, so the chain length lands right after them.
			index += 4;

			// put certificate chain length
			buf[index] = (byte)((m_totalCertSize >> 16) & 0xFF);
			// Big-endian 24 bits, so 259 is written as 00 01 03.
			buf[index + 1] = (byte)((m_totalCertSize >> 8) & 0xFF);
			buf[index + 2] = (byte)(m_totalCertSize & 0xFF);
			index += 3;

			// put certificates
			for (int i = 0; i < m_rawCertificates.Count; i++)
			{
				Rebex.ByteArray certData = m_rawCertificates[i];

				// put cert length
				buf[index] = (byte)((certData.Length >> 16) & 0xFF);
				buf[index + 1] = (byte)((certData.Length >> 8) & 0xFF);
				buf[index + 2] = (byte)(certData.Length & 0xFF);
				index += 3;

				// put cert
				certData.CopyTo(new ByteArray(buf, index));
				index += certData.Length;
			}
		}

		public Rebex.Security.Certificates.CertificateChain GetCertificates()
		{
			// An empty list, from a zero chain length or a chain with no leaf, yields null rather
			// than an empty chain.
			if (m_rawCertificates.Count == 0)
				return null;

			Rebex.Security.Certificates.CertificateChain newChain = new Rebex.Security.Certificates.CertificateChain();
			foreach (Rebex.ByteArray rawData in m_rawCertificates)
			{
				Rebex.Security.Certificates.Certificate cert = new Rebex.Security.Certificates.Certificate(rawData.ToArray());
				newChain.Add(cert);
			}

			return newChain;
		}

		public Certificate(byte[] buf, int index, int length)
			: base(LayerProtocolPacketType.Certificate)
		{
			// skip type
			int pos = index + 4;

			// read cert chain length
			if (index + length < pos + 3)
				throw new TlsException(TlsAlert.DecodeError, String.Format("Invalid {0} message.", "Certificate"));
			int certChainLength = buf[pos] * 65536 + buf[pos + 1] * 256 + buf[pos + 2];
			m_totalCertSize = certChainLength;
			pos += 3;
			int certChainEnd = pos + certChainLength;

			// read certificates
			m_rawCertificates = new List<Rebex.ByteArray>();
			while (pos < certChainEnd)
			{
				// read cert length
				if (index + length < pos + 3)
					throw new TlsException(TlsAlert.DecodeError, String.Format("Invalid {0} message.", "Certificate"));
				int certLength = buf[pos] * 65536 + buf[pos + 1] * 256 + buf[pos + 2];
				// Each certificate must fit inside both the message and the declared chain, so an
				// inconsistent length raises DecodeError before anything is copied.
				if (index + length < pos + 3 + certLength || certChainEnd < pos + 3 + certLength)
					throw new TlsException(TlsAlert.DecodeError, String.Format("Invalid {0} message.", "Certificate"));
				byte[] certData = new byte[certLength];
				Array.Copy(buf, pos + 3, certData, 0, certLength);
				m_rawCertificates.Add(new Rebex.ByteArray(certData));

				pos += 3 + certLength;
			}
		}

		public Certificate(Rebex.Security.Certificates.CertificateChain certificateChain, TlsParameters tlsParameters)
			: base(LayerProtocolPacketType.Certificate)
		{
			m_rawCertificates = new List<Rebex.ByteArray>();
			// A null chain or one with no leaf gives an empty message with total size 0, so Length
			// is 7.
			if (certificateChain != null && certificateChain.LeafCertificate != null)
			{
				foreach (Rebex.Security.Certificates.Certificate certificate in certificateChain)
				{
					m_rawCertificates.Add((Rebex.ByteArray)certificate.GetRawCertData());
				}
			}

			// compute total lenght of block data
			m_totalCertSize = 0;
			for (int i = 0; i < m_rawCertificates.Count; i++)
			{
				m_totalCertSize += m_rawCertificates[i].Length + 3;
			}
		}
	}
}
