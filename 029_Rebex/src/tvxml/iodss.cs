/*
 * Opens a record laid out as header, 8-byte explicit nonce, ciphertext and 16-byte tag. The nonce
 * is the salt plus those explicit bytes, and the sequence number goes only into the additional
 * data. The plaintext is written back at offset 5, eight bytes ahead of the ciphertext.
 */
using System;

namespace tvxml
{
    internal class iodss : zohib
    {
        private readonly wqdrb cipher;
        private long sequenceNumber;
        public iodss(wqdrb aead, byte[] salt)
            : base(salt)
        {
            cipher = aead;
        }
        public override int djkuf(byte[] record, int length)
        {
            var authenticationTag = new mepqk<byte>(record, length - 16, 16);
            Array.Copy(record, 5, nonceBytes, 4, 8);
            // For example, length 129 drops to 105, and the header is rewritten to 100 before it
            // is copied into the additional data.
            length -= 8 + 16;
            record[3] = (byte)((length - 5) >> 8);
            record[4] = (byte)(length - 5);
            Array.Copy(record, 0, additionalDataBytes, 8, 5);
            auwxi.vxtdi(additionalDataBytes, 0, sequenceNumber);
            sequenceNumber++;
            try
            {
                var cipherText = new mepqk<byte>(record, 8 + 5, length - 5);
                var plainText = new mepqk<byte>(record, 5, cipherText.nmlyf);
                var c = cipher.oetcm(cipherText, plainText, nonce, authenticationTag, additionalData);
                return c + 5;
            }
            catch (Exception e)
            {
                throw new srfco(sdaxt.wechp, e);
            }
        }
        public override void nhuts()
        {
            cipher.Dispose();
        }
    }
}
