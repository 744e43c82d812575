/*
 * Takes a Socket synchronously or a proxy socket asynchronously; dsoaz takes an hsbyq state, a
 * reason and an exception.
 */
using System.Net.Sockets;
using System.Threading.Tasks;

namespace belreno
{
    interface owvjg
    {
        void lqjpm(Socket socket);

        ValueTask pczqm(Socket proxySocket);

        void dsoaz(hsbyq state, string reason, System.Exception error);
    }
}
