/*
 * Symmetric-cipher contract with key and IV byte arrays, an int size, the legal KeySizes, four
 * ICryptoTransform factories (two of them taking rgbKey and rgbIV) and two void calls.
 */
using System.Security.Cryptography;

namespace huxpi
{
    internal interface ajlre
    {
        byte[] lgylw { get; set; }
        byte[] cxsvu { get; set; }
        int wsxld { get; set; }
        KeySizes[] qbxey { get; }
        ICryptoTransform fgoig();
        ICryptoTransform udxky(byte[] rgbKey, byte[] rgbIV);
        ICryptoTransform ramml();
        ICryptoTransform vuxtt(byte[] rgbKey, byte[] rgbIV);
        void evdat();
        void hybre();
    }
}
