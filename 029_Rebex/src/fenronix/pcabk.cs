/*
 * Disposable contract exposing a wsqyu, two byte buffers and a zycpj factory method.
 */
using System;

namespace fenronix
{
    internal interface pcabk : IDisposable
    {
        wsqyu pasth { get; }

        zycpj qpoou();

        xmfen<byte> jtmgr { get; }

        xmfen<byte> boyjb { get; }
    }
}
