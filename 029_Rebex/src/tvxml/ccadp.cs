/*
 * Decrypts a record in place after its 5-byte header, strips padding and any explicit IV block,
 * then checks the MAC that follows the plaintext. Bad padding content and a wrong MAC share one
 * flag and raise the same srfco only after the whole MAC has been compared, while transform errors
 * raise wechp instead.
 */
using System;
using System.Security.Cryptography;

namespace tvxml
{
    internal class ccadp : vinrr
    {
        private ICryptoTransform transform;
        private int macSize;
        private bool hasPadding;
        private int blockSize;
        public ccadp(rgdie mac, ICryptoTransform cipher, bool padded, tdlxc context)
            : base(mac, context)
        {
            transform = cipher;
            macSize = mac.HashSize / 8;
            blockSize = transform.InputBlockSize;
            hasPadding = padded;
        }
        public override ICryptoTransform htnnf
        {
            get
            {
                return transform;
            }
        }
        public override int djkuf(byte[] record, int length)
        {
            int end;
            bool fail;
            byte[] expectedMac;
            try
            {
                transform.TransformBlock(record, 5, length - 5, record, 5);
            }
            catch (Exception e)
            {
                throw new srfco(sdaxt.wechp, e);
            }
            end = length - macSize;
            fail = false;
            if (hasPadding)
            {
                // minimum counts the 5-byte header plus, from TLS 1.1 on, one explicit IV block.
                // For example, length 69 with block 16, MAC 20 and last byte 7 gives end 49, then
                // 41 after removing the padding, then 25 after dropping the IV.
                int minimum = 5;
                /* protocol version >= tls 1.1 */
                if (fxame >= vvppg.ehqpx)
                {
                    minimum += blockSize;
                }
                if (end - 1 < minimum)
                {
                    throw new srfco(sdaxt.loham);
                }
                byte padding = record[length - 1];
                // An impossible padding length is only recorded and treated as zero, so the MAC
                // step below still runs.
                if (end - (padding + 1) < minimum)
                {
                    fail = true;
                    padding = 0;
                }
                end -= (padding + 1);
                /* protocol version >= tls 1.0 */
                if (fxame >= vvppg.knfcd)
                {
                    for (int i = end + macSize; i < length; i++)
                    {
                        if (record[i] != padding)
                        {
                            fail = true;
                        }
                    }
                }
                /* protocol version >= tls 1.1 */
                if (fxame >= vvppg.ehqpx)
                {
                    end -= blockSize;
                    // Shifts the data and MAC left over the IV block so the plaintext starts at
                    // offset 5 again.
                    Array.Copy(record, 5 + blockSize, record, 5, end - 5 + macSize);
                }
            }
            // The header must hold the plaintext length before hocif runs, because hocif reads the
            // record from 0 to end, header included.
            record[3] = (byte)((end - 5) >> 8);
            record[4] = (byte)(end - 5);
            expectedMac = hocif(record, 0, end);
            for (int i = 0; i < macSize; i++)
            {
                if (record[end + i] != expectedMac[i])
                {
                    fail = true;
                }
            }
            if (fail)
            {
                throw new srfco(sdaxt.loham);
            }
            kotwz();
            return end;
        }
        public override void nhuts()
        {
            transform.Dispose();
            base.nhuts();
        }
    }
}
