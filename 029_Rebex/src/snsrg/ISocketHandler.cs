/*
 * Handles a Socket synchronously or asynchronously, and logs a message at a LogLevel together with
 * an exception.
 */
using System;
using System.Net.Sockets;

using Rebex;

namespace snsrg
{
    internal interface ISocketHandler
    {
        void HandleSocket(Socket socket);

        sfpwa HandleSocketAsync(Socket socket);

        void Log(LogLevel level, string message, Exception error);
    }
}
