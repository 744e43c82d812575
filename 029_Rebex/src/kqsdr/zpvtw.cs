/*
 * An internal, disposable contract that names a HashingAlgorithmId, takes byte data through dfffs,
 * exposes two jzfah values and a jabpt, and yields another zpvtw from exsrk.
 */
using Rebex.Security.Cryptography;
using System;

namespace kqsdr
{
    interface zpvtw : IDisposable
    {
        jzfah
            fdtrr
        { get; }

        HashingAlgorithmId
            gtdst
        { get; }

        jabpt
            ndlrl
        { get; }

        void
            dfffs(
            fuitu<byte>
                data);

        jzfah
            belqf
        { get; }

        zpvtw
            exsrk();
    }
}
