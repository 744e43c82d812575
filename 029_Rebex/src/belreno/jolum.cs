/*
 * Disposable; extends rvsry and lzcoy with iqvxw, which takes a weezw message.
 */
using System;
using System.Net.Sockets;

namespace belreno
{
    interface jolum : rvsry, lzcoy, IDisposable
    {
        void iqvxw(weezw message);
    }
}
