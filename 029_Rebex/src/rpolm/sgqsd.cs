using System;
using System.Net.Sockets;
using System.Threading.Tasks;
using Rebex;

namespace rpolm
{
    internal interface sgqsd
    {
        void rkvgi(Socket socket);
        ValueTask dbncp(Socket socket);
        void kygcq(LogLevel level, string message, Exception ex);
    }
}
