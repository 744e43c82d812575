using System;
using System.Net.Sockets;
using System.Threading.Tasks;
using Rebex;

namespace rpolm
{
    internal interface sgqsd
    {
        void rkvgi(Socket p0);
        ValueTask dbncp(Socket p0);
        void kygcq(LogLevel p0, string p1, Exception p2);
    }
}
