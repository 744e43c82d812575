/*
 * Encodes outgoing SSH packets with an authenticated cipher. msnvo places the payload, and
 * WritePacketHeader writes the 4-byte length, the padding-length byte and the padding. Everything
 * after the length is then encrypted in place, with the length as associated data and a 16-byte
 * tag appended. A 64-bit counter at nonce offset 4 is written before each packet and incremented
 * after it, and it must stay in step with the decoder's.
 */
using System;

namespace ntcst {
    internal class vdslx : fijgp {
        private readonly sbmqp cipher;
        private readonly int blockSize;
        private readonly byte[] nonce;
        private readonly byte[] associatedData;
        private long invocationCounter;
        [owggc]
        private fdobv<byte> nonceSpan;
        [owggc]
        private fdobv<byte> associatedDataSpan;
        
        public vdslx(gejoq p0, sbmqp cipher, byte[] nonce, int? p3) : base(p0, default, p3) {
            this.cipher = cipher;
            // This always evaluates to 16.
            this.blockSize = System.Math.Max(16, 8);
            this.nonce = nonce;
            this.nonceSpan = (fdobv<byte>)nonce;
            this.invocationCounter = dwqyv.crrcf(nonce, 4);
            this.associatedData = new byte[4];
            this.associatedDataSpan = (fdobv<byte>)this.associatedData;
        }
        
        /// <summary>
        /// Returns the total size: 4 header bytes, plus the encrypted block, plus the 16-byte tag.
        /// </summary>
        public override int zgxxt(byte[] payload, int length, byte[] packet) {
            length = this.msnvo(payload, length, packet, 0);
            int paddedLength = this.WritePacketHeader(packet, length);
            dwqyv.zbcgg(this.nonce, 4, this.invocationCounter);
            this.invocationCounter++;
            // The associated data is the plaintext length header, so it is copied before
            // encryption.
            System.Array.Copy((System.Array)packet, 0, (System.Array)this.associatedData, 0, 4);
            fdobv<byte> data = new fdobv<byte>(packet, 4, paddedLength);
            fdobv<byte> tag = new fdobv<byte>(packet, data.htaqr + 4, 16);
            paddedLength = this.cipher.modtz(data, data, this.nonceSpan, tag, this.associatedDataSpan);
            this.eznef();
            return paddedLength + 4 + 16;
        }
        
        private int WritePacketHeader(byte[] packet, int length) {
            // Example: length 20 gives paddedLength 32 and padding 11, so packetLength is 32.
            // Length 28 gives padding 3, which is below the minimum of 4, so paddedLength becomes
            // 48 and padding 19.
            int paddedLength = (length / this.blockSize + 1) * this.blockSize;
            int paddingLength = paddedLength - length - 1;
            if (paddingLength < 4) {
                paddedLength += this.blockSize;
                paddingLength += this.blockSize;
            }
            int packetLength = length + paddingLength + 1;
            // 16777215 is the largest 24-bit value. The decoder rejects a non-zero top length
            // byte, so this keeps that byte zero.
            if (packetLength > 16777215) {
                throw new Rebex.Net.SshException(fkgzs.evpgf, iifix.pwsfm("Attempt to send a packet that is too long - {0} bytes.", (object)packetLength));
            }
            dwqyv.sugbi(packet, 0, packetLength);
            packet[4] = (byte)paddingLength;
            // The padding follows the padding byte at index 4 and the payload at index 5.
            this.sckyu(packet, length + 5, paddingLength);
            return paddedLength;
        }
        
        /// <summary>
        /// Disposes the cipher before the base cleanup.
        /// </summary>
        public override void chkie() {
            ((System.IDisposable)this.cipher).Dispose();
            base.chkie();
        }
    }
}
