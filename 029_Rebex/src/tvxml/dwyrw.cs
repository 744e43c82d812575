/*
 * Opens a record that carries a 16-byte trailing tag. The nonce is the fixed IV with its last
 * eight bytes XORed by the sequence number, and the additional data is that number followed by the
 * header. Decryption happens in place and the method returns the end of the plaintext.
 */
using System;

namespace tvxml
{
    internal class dwyrw : apflv
    {
        private readonly wqdrb cipher;
        private long sequenceNumber;
        public dwyrw(wqdrb aead, byte[] iv)
            : base(iv)
        {
            cipher = aead;
        }
        public override int djkuf(byte[] record, int length)
        {
            var tagBuffer = new mepqk<byte>(record, length - 16, 16);
            length -= 16;
            // The header is cut to the plaintext length before it is copied into the additional
            // data. For example, length 137 leaves 121 and writes 116.
            record[3] = (byte)((length - 5) >> 8);
            record[4] = (byte)(length - 5);
            Array.Copy(record, 0, additionalDataBytes, 8, 5);
            auwxi.vxtdi(additionalDataBytes, 0, sequenceNumber);
            sequenceNumber++;
            fixedIv.CopyTo(nonceBytes, 0);
            for (int i = 0; i < 8; i++)
            {
                nonceBytes[i + 4] ^= additionalDataBytes[i];
            }
            try
            {
                var cipherText = new mepqk<byte>(record, 5, length - 5);
                var plainText = new mepqk<byte>(record, 5, cipherText.nmlyf);
                var c = cipher.oetcm(cipherText, plainText, nonce, tagBuffer, additionalData);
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
