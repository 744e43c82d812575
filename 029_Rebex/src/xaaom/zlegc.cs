/*
 * Disposable; qgecu checks a byte buffer, and vegow returns a boolean.
 */
using System;

namespace xaaom
{
    internal interface zlegc : IDisposable
    {
        bool qgecu(pwmph<byte> data);
        bool vegow();
    }
}
