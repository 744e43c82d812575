/*
 * Socket hook: configure a socket synchronously or through a ValueTask, and log messages with
 * level and optional exception.
 */
using Rebex;
using System;
using System.Net.Sockets;
using System.Threading.Tasks;


namespace xaaom;

internal interface ISocketHandler
{
    void ConfigureSocket(Socket socket);

    ValueTask ConfigureSocketAsync(Socket socket);

    void Log(LogLevel level, string message, Exception error);
}
