/*
 * Creates wtfbv instances for a kyrnp side, either from a gjqoe message and key list or from an
 * ompdb source, and tests a gjqoe.
 */
using System;
using Rebex.Security.Cryptography;

namespace fenronix
{
    internal interface zzjqd : IDisposable
    {
        wtfbv ijcmd(kyrnp whoseSecret, gjqoe message, pdhfa<AsymmetricKeyAlgorithm> keys);

        wtfbv ajlqj(kyrnp whoseSecret, ompdb source);

        bool nhluc(gjqoe msg);
    }
}
