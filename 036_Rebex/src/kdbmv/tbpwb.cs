/*
 * Reads a data descriptor, made of the CRC and then the compressed and uncompressed sizes, from
 * just after an entry's data. Where the next local or central header signature appears decides
 * whether the descriptor has its optional signature and whether the sizes are 32 or 64 bits. It
 * reads six or seven 32-bit values ahead and gives back the ones it does not use.
 */
using Rebex.IO.Compression;
namespace kdbmv
{
    internal class tbpwb
    {
        public readonly uint kdbpt;
        public readonly long bqoro;
        public readonly long hmmhv;
        public tbpwb(uwwnz stream, bool isZip64)
        {
            int last = -1;
            uint[] values = new uint[8];
            values[++last] = stream.kbusm();
            values[++last] = stream.kbusm();
            values[++last] = stream.kbusm();
            values[++last] = stream.kbusm();
            values[++last] = stream.kbusm();
            values[++last] = stream.kbusm();
            int index = 0;
            // 0x08074b50 is the descriptor signature; when it is present, one more value is read
            // so every layout still fits.
            if (values[0] == 0x8074b50)
            {
                values[++last] = stream.kbusm();
                index++;
            }
            // The assumed layout is checked against where the next header lies. For example, with
            // isZip64 and a signature, values[6] should be a header. If values[5] is one instead,
            // there is no signature; if values[4], the sizes are 32-bit; if values[3], both.
            if (isZip64)
            {
                if (!IsHeaderSignature(values[index + 5]))
                {
                    if (IsHeaderSignature(values[index + 4]))
                        index = 0;
                    else if (IsHeaderSignature(values[index + 3]))
                        isZip64 = false;
                    else if (IsHeaderSignature(values[index + 2]))
                    {
                        index = 0;
                        isZip64 = false;
                    }
                }
            }
            else
            {
                if (!IsHeaderSignature(values[index + 3]))
                {
                    if (IsHeaderSignature(values[index + 2]))
                        index = 0;
                    else if (IsHeaderSignature(values[index + 5]))
                        isZip64 = true;
                    else if (IsHeaderSignature(values[index + 4]))
                    {
                        index = 0;
                        isZip64 = true;
                    }
                }
            }
            kdbpt = values[index++];
            if (isZip64)
            {
                bqoro = xbdkj.ncskd(values[index++], values[index++]);
                hmmhv = xbdkj.ncskd(values[index++], values[index++]);
            }
            else
            {
                bqoro = values[index++];
                hmmhv = values[index++];
            }
            // Read-ahead values beyond the descriptor are handed back through ylyli, last first.
            for (int i = last; i >= index; i--)
            stream.ylyli(values[i]);
        }
        private static bool IsHeaderSignature(uint value) { return value == 0x4034b50 || value == 0x2014b50; }
    }
}
