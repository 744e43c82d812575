/*
 * Seals a record with a nonce made of the salt followed by the sequence number. The record is laid
 * out as header, that 8-byte explicit nonce, ciphertext and 16-byte tag.
 */
using System;

namespace tvxml
{
    internal class eutuz : zohib
    {
        private readonly yvvcx cipher;
        private long sequenceNumber;
        public eutuz(yvvcx aead, byte[] salt)
            : base(salt)
        {
            cipher = aead;
        }
        public override int djkuf(byte[] record, int length)
        {
            auwxi.vxtdi(additionalDataBytes, 0, sequenceNumber);
            sequenceNumber++;
            Array.Copy(record, 0, additionalDataBytes, 8, 5);
            Array.Copy(additionalDataBytes, 0, nonceBytes, 4, 8);
            var plainText = new mepqk<byte>(record, 5, length - 5);
            var cipherText = new mepqk<byte>(record, 8 + 5, plainText.nmlyf);
            var tag = new mepqk<byte>(record, 8 + 5 + plainText.nmlyf, 16);
            var c = cipher.quiuk(plainText, cipherText, nonce, tag, additionalData);
            // If quiuk returns 100, c becomes 129 and the header holds 124.
            c += 16;
            c += 8 + 5;
            record[3] = (byte)((c - 5) >> 8);
            record[4] = (byte)(c - 5);
            // The explicit nonce is written only after the call, because bytes 5 to 12 were still
            // plaintext input.
            Array.Copy(additionalDataBytes, 0, record, 5, 8);
            return c;
        }
        public override void nhuts()
        {
            cipher.Dispose();
        }
    }
}
