/*
 * Accepts sockets, turns a handled connection into a pndmn.ghamn result, and logs messages with a
 * level and an exception.
 */
namespace pndmn {
    using Rebex;
    using Rebex.Net;
    using System;
    using System.Net.Sockets;
    internal interface IConnectionAcceptor {
        void Accept( Socket socket);
        pndmn.ghamn HandleConnection( Socket socket);
        void Log(Rebex.LogLevel level,string message,Exception error);
    }
}
