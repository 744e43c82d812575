/*
 * Lets a socket user configure a Socket synchronously or asynchronously and report log entries
 * with an optional exception.
 */
using System;
using System.Net.Sockets;
using System.Threading.Tasks;
using Rebex;

namespace rpolm
{
    internal interface ISocketHandler
    {
        void ConfigureSocket(Socket socket);
        /// <summary>
        /// Returns a ValueTask, so each returned value should be awaited only once.
        /// </summary>
        ValueTask ConfigureSocketAsync(Socket socket);
        void Log(LogLevel level, string message, Exception ex);
    }
}
