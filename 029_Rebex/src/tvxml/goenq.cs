/*
 * Seals a record in place and puts a 16-byte tag after the payload. The nonce is the fixed IV with
 * its last eight bytes XORed by the sequence number, and the additional data is that number plus
 * the original header.
 */
using System;

namespace tvxml
{
    internal class goenq : apflv
    {
        private readonly yvvcx cipher;
        private long sequenceNumber;
        public goenq(yvvcx aead, byte[] iv)
            : base(iv)
        {
            cipher = aead;
        }
        public override int djkuf(byte[] record, int length)
        {
            auwxi.vxtdi(additionalDataBytes, 0, sequenceNumber);
            sequenceNumber++;
            Array.Copy(record, 0, additionalDataBytes, 8, 5);
            // fixedIv is copied afresh each time because the XOR below changes nonceBytes.
            fixedIv.CopyTo(nonceBytes, 0);
            for (int i = 0; i < 8; i++)
            {
                nonceBytes[i + 4] ^= additionalDataBytes[i];
            }
            var plainText = new mepqk<byte>(record, 5, length - 5);
            var c = cipher.quiuk(plainText, plainText, nonce, tsajv.hrcak(record, 5 + plainText.nmlyf, 16), additionalData);
            c += 16;
            c += 5;
            record[3] = (byte)((c - 5) >> 8);
            record[4] = (byte)(c - 5);
            return c;
        }
        public override void nhuts()
        {
            cipher.Dispose();
        }
    }
}
