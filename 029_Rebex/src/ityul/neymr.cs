/*
 * A disposable hash object. It takes data through bwark, exposes ssubm values and its
 * HashingAlgorithmId, and returns another neymr from lqfmz.
 */
namespace ityul
{
    using Rebex.Security.Cryptography;
    using System;

    internal interface neymr : IDisposable
    {
        ssubm zcirx { get; }

        HashingAlgorithmId xjcao { get; }

        bwguh wrfib { get; }

        void bwark(pwext<byte> data);

        ssubm aazig { get; }

        neymr lqfmz();
    }
}
