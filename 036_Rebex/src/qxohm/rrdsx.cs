using System.Net.Sockets;
using System.Net.Security;

namespace qxohm
{
    // represents a data descriptor following the file data
    internal class rrdsx
    {
        public readonly uint xtdqv;
        public readonly long gjxcl;
        public readonly long ohlkd;

        /// <summary>
        /// Reads six 32-bit words, plus one more if a descriptor signature starts them. That covers
        /// a ZIP64 descriptor followed by the next header signature, used to confirm the layout.
        /// </summary>
        public rrdsx(mipyd stream, bool isZip64)
        {
            // read uint32 elements from stream
            int idx = -1;
            uint[] data = new uint[8];

            data[++idx] = stream.tgqno();
            data[++idx] = stream.tgqno();
            data[++idx] = stream.tgqno();
            data[++idx] = stream.tgqno();
            data[++idx] = stream.tgqno();
            data[++idx] = stream.tgqno();

            int start = 0;

            // when a data descriptor signature is present, skip it first

            if (data[0] == 0x08074b50U)
            {
                data[++idx] = stream.tgqno();
                start++;
            }

            // based on whether this is a zip64 data descriptor or not, read the rest
            // of the descriptor after also checking for malformed header variations.

            if (isZip64)
            {
                // presumably a zip64 descriptor

                if (!IsHeaderSignature(data[start + 5]))
                {
                    // no hdr signature here

                    if (IsHeaderSignature(data[start + 4]))
                    {
                        // The next header sits one word earlier than expected, which fits the case
                        // where the first word was a CRC equal to the signature value rather than
                        // a signature.
                        start = 0;
                    }
                    else if (IsHeaderSignature(data[start + 3]))
                    {
                        // probably not zip64, use normal descriptor
                        isZip64 = false;
                    }
                    else if (IsHeaderSignature(data[start + 2]))
                    {
                        // probably not zip64, use normal descriptor
                        start = 0;
                        isZip64 = false;
                    }
                }
            }
            else
            {
                // presumably a normal descriptor

                if (!IsHeaderSignature(data[start + 3]))
                {
                    // no hdr signature here

                    if (IsHeaderSignature(data[start + 2]))
                    {
                        start = 0;
                    }
                    else if (IsHeaderSignature(data[start + 5]))
                    {
                        // seems like a zip64 descriptor; try to use it
                        isZip64 = true;
                    }
                    else if (IsHeaderSignature(data[start + 4]))
                    {
                        // seems like a zip64 descriptor with a field missing;
                        // try to use it
                        start = 0;
                        isZip64 = true;
                    }
                }
            }

            // read out the values
            xtdqv = data[start++];

            if (isZip64)
            {
                // 64-bit compressed and uncompressed sizes

                gjxcl = jfvhr.zyfsu(data[start++], data[start++]);
                ohlkd = jfvhr.zyfsu(data[start++], data[start++]);
            }
            else
            {
                // 32-bit compressed and uncompressed sizes

                gjxcl = data[start++];
                ohlkd = data[start++];
            }

            // push back the elements read beyond the descriptor

            for (int i = idx; i >= start; i--)
            {
                stream.pablk(data[i]);
            }
        }

        private static bool IsHeaderSignature(uint header)
        {
            // is uint32 one of the central directory or local header signatures?
            return (header == 0x04034b50U) || (header == 0x02014b50U);
        }
    }
}
