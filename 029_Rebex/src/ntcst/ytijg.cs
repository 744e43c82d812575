/*
 * Decodes SSH packets sealed by the matching encoder. qtthd asks for a 4-byte header, bawfx reads
 * the length from it, and cgoxs decrypts in place, checks the padding and extracts the payload.
 * packetLength is -1 while a header is awaited, and the state checks enforce this call order.
 */
using System;

namespace ntcst {
	internal class ytijg : wvdpx {
		private readonly fizio cipher;
		private readonly byte[] nonce;
		private readonly byte[] associatedData;
		private int packetLength;
		private long invocationCounter;
		[owggc]
		private fdobv<byte> nonceSpan;
		[owggc]
		private fdobv<byte> associatedDataSpan;

		public ytijg(gejoq p0, fizio cipher, byte[] nonce, bool p3) : base(p0, default, p3) {
			this.cipher = cipher;
			this.nonce = nonce;
			this.invocationCounter = dwqyv.crrcf(nonce, 4);
			this.associatedData = new byte[4];
			this.packetLength = -1;
			this.nonceSpan = (fdobv<byte>)nonce;
			this.associatedDataSpan = (fdobv<byte>)this.associatedData;
		}

		public override int jsutv {
			get {
				return 4;
			}
		}

		public override int qtthd(byte[] buffer, int offset, int count) {
			if (this.packetLength >= 0) {
				throw new System.InvalidOperationException("Invalid decoder state.");
			}
			return 4;
		}

		public override int bawfx(byte[] buffer, int offset, int count) {
			// The top length byte must be zero, which limits the length to 24 bits. For example,
			// 00 00 01 00 gives length 256 and asks for 276 bytes including the header and tag.
			if (buffer[offset] != 0) {
				throw this.ecjtu();
			}
			int length = buffer[offset + 1] * 65536 + buffer[offset + 2] * 256 + buffer[offset + 3];
			this.packetLength = length;
			return length + 4 + 16;
		}

		public override int cgoxs(System.ArraySegment<byte> packet, out byte[] payload) {
			if (this.packetLength < 0) {
				throw new System.InvalidOperationException("Invalid decoder state.");
			}
			int payloadLength;
			try {
				// The nonce counter advances once per packet, even if decryption then fails.
				dwqyv.zbcgg(this.nonce, 4, this.invocationCounter);
				this.invocationCounter++;
				System.Array.Copy((System.Array)packet.Array, packet.Offset, (System.Array)this.associatedData, 0, 4);
				fdobv<byte> data = new fdobv<byte>(packet.Array, packet.Offset + 4, this.packetLength);
				fdobv<byte> tag = new fdobv<byte>(packet.Array, packet.Offset + 4 + this.packetLength, 16);
				this.cipher.leluu(data, data, this.nonceSpan, tag, this.associatedDataSpan);
				// The padding length is the first decrypted byte. For example, packetLength 32
				// with padding 11 leaves a payload of 20.
				int paddingLength = (int)packet.Array[packet.Offset + 4];
				if (paddingLength < 4) {
					throw this.ecjtu();
				}
				payloadLength = this.packetLength - (int)paddingLength - 1;
				if (payloadLength < 1) {
					throw this.ecjtu();
				}
				// The reset happens only on success. After a failure the state stays set, so a
				// later qtthd call throws.
				this.packetLength = -1;
			}
			catch (Exception ex) {
				throw new Rebex.Net.SshException(fkgzs.qlobc, "Error while decrypting data.", ex);
			}
			this.eznef();
			return this.alprc(packet, out payload, payloadLength);
		}

		public override void chkie() {
			((IDisposable)this.cipher).Dispose();
			base.chkie();
		}
	}
}
