/*
 * Disposable; sdqwv takes a byte buffer and returns a bool, and xiyjn returns a bool.
 */
using System;

namespace belreno
{
    interface ltuan : IDisposable
    {
        bool sdqwv(mtyfy<byte> message);

        bool xiyjn();
    }
}
