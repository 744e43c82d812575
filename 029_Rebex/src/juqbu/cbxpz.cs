/*
 * Disposable base exposing an elmhp, two byte sequences, and yvoto, which returns a movxq.
 */
using System;

namespace juqbu
{
    interface cbxpz :
        IDisposable
    {
        elmhp jzzrs { get; }
        movxq yvoto();
        zwdyg<byte> qvjzf { get; }
        zwdyg<byte> ikbap { get; }
    }
}
