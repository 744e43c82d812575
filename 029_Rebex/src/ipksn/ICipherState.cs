/*
 * Disposable cipher state that exposes its algorithm, key and IV, and creates transforms.
 */
using System;
using Rebex.Net.Tls13;
namespace ipksn {
internal interface ICipherState : IDisposable {
    lnxvk Algorithm { get; }
    hwerr CreateTransform();
    fouyj<byte> Key { get; }
    fouyj<byte> Iv { get; }
}
}
