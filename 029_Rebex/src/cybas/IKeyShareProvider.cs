/*
 * Declares creating one key share and computing shared secrets from many.
 */
namespace cybas;

using System;
using Rebex.Net;

internal interface IKeyShareProvider : IDisposable
{
    bxsyl CreateKeyShare(ectxr p0, xkhtp p1, rgjur p2);
    dmral<mznyq> ComputeSharedSecrets(dmral<bxsyl> p0, opxuh<byte> p1, hngdy p2);
}
