/*
 * Builds and parses a TLS Certificate handshake message whose body is a 3-byte big-endian list
 * length followed by certificates, each with its own 3-byte length prefix. One constructor parses
 * received bytes, checking every length against the message bounds. The other takes a certificate
 * chain's raw data and totals the list length. ksgko then writes into a buffer sized from lqiqn,
 * and ppzss rebuilds a chain from the stored entries.
 */
using System;
using System.Collections.Generic;

namespace jikdl {
	internal class tyozo : afatb {
		private List<eqzhb<byte>> certificates;

		private int certificatesLength;

		/// <summary>
		/// Seven extra bytes: the four written by the base class before the body, plus the 3-byte
		/// list length.
		/// </summary>
		public override int lqiqn => certificatesLength + 7;

		public override void ksgko(byte[] buffer, int offset)
		{
			base.ksgko(buffer, offset);
			offset += 4;
			// Big-endian 24-bit length, e.g. 1000 becomes 0x00 0x03 0xE8.
			buffer[offset] = (byte)((certificatesLength >> 16) & 0xFF);
			buffer[offset + 1] = (byte)((certificatesLength >> 8) & 0xFF);
			buffer[offset + 2] = (byte)(certificatesLength & 0xFF);
			offset += 3;
			for(int i = 0; i < certificates.Count; i++) {
				eqzhb<byte> eqzhb2 = certificates[i];
				buffer[offset] = (byte)((eqzhb2.vzzbs >> 16) & 0xFF);
				buffer[offset + 1] = (byte)((eqzhb2.vzzbs >> 8) & 0xFF);
				buffer[offset + 2] = (byte)(eqzhb2.vzzbs & 0xFF);
				offset += 3;
				eqzhb2.gzsew(new eqzhb<byte>(buffer, offset));
				offset += eqzhb2.vzzbs;
			}
		}

		public Rebex.Security.Certificates.CertificateChain ppzss()
		{
			// An empty list yields null rather than an empty chain.
			if(certificates.Count == 0) {
				return null;
			}
			Rebex.Security.Certificates.CertificateChain certificateChain = new Rebex.Security.Certificates.CertificateChain();
			foreach(eqzhb<byte> item in certificates) {
				Rebex.Security.Certificates.Certificate value = new Rebex.Security.Certificates.Certificate(item.tjjze());
				certificateChain.Add(value);
			}
			return certificateChain;
		}

		public tyozo(byte[] buffer, int offset, int length) : base(pkjue.Certificate)
		{
			// Skips the 4 bytes before the body, and the list length itself must fit within offset
			// + length.
			int num = offset + 4;
			if(offset + length < num + 3) {
				throw new Rebex.Net.TlsException(gmuqo.DecodeError, wzqcp.bgyir("Invalid {0} message.", new object[1] { "Certificate" }));
			}
			int num2 = buffer[num] * 65536 + buffer[num + 1] * 256 + buffer[num + 2];
			certificatesLength = num2;
			num += 3;
			int num3 = num + num2;
			certificates = new List<eqzhb<byte>>();
			while(true) {
				if(num >= num3) {
					break;
				}
				// Each entry's prefix and its body must both lie within offset + length, or a
				// DecodeError is thrown.
				if(offset + length < num + 3) {
					throw new Rebex.Net.TlsException(gmuqo.DecodeError, wzqcp.bgyir("Invalid {0} message.", new object[1] { "Certificate" }));
				}
				num2 = buffer[num] * 65536 + buffer[num + 1] * 256 + buffer[num + 2];
				if(offset + length < num + 3 + num2) {
					throw new Rebex.Net.TlsException(gmuqo.DecodeError, wzqcp.bgyir("Invalid {0} message.", new object[1] { "Certificate" }));
				}
				byte[] array = new byte[num2];
				Array.Copy(buffer, num + 3, array, 0, num2);
				certificates.Add(new eqzhb<byte>(array));
				num += 3 + num2;
			}
		}

		public tyozo(Rebex.Security.Certificates.CertificateChain chain, Rebex.Net.TlsParameters parameters) : base(pkjue.Certificate)
		{
			certificates = new List<eqzhb<byte>>();
			// A null chain or one with no leaf yields an empty list, so only the 3-byte list
			// length is written.
			if(chain != null && chain.LeafCertificate != null) {
				foreach(Rebex.Security.Certificates.Certificate item in chain) {
					certificates.Add((eqzhb<byte>)item.GetRawCertData());
				}
			}
			certificatesLength = 0;
			for(int i = 0; i < certificates.Count; i++) {
				// Each entry adds its 3-byte prefix to its data length, e.g. two 500-byte
				// certificates give 1006.
				certificatesLength += 3 + certificates[i].vzzbs;
			}
		}
	}
}
