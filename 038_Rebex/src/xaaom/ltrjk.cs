/*
 * Shaped like a symmetric cipher: two settable byte arrays, a settable int and a KeySizes array.
 * It has four ICryptoTransform creators, two of which take key and iv, and two parameterless void
 * methods.
 */
using System.Security.Cryptography;

namespace xaaom;

internal interface ltrjk
{
    byte[] yvliz { get; set; }

    byte[] dqvol { get; set; }

    int owder { get; set; }

    KeySizes[] uawza { get; }

    ICryptoTransform dedop();

    ICryptoTransform acorx(byte[] key, byte[] iv);

    ICryptoTransform zmltp();

    ICryptoTransform tzrty(byte[] key, byte[] iv);

    void zxksc();

    void qzbex();
}
