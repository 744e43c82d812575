/*
 * Disposable. It takes hash chunks through rzylu and gives a bool through wjvln.
 */
using Rebex.Net;

namespace ityul
{
    internal interface hugqc : System.IDisposable
    {
        bool rzylu(pwext<byte> hashChunk);

        bool wjvln();
    }
}
