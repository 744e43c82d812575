/*
 * Receives each newly created system socket and log messages that carry a level and an exception.
 */
using Rebex.Net;
using System.Net.Sockets;

using System;

namespace giecv
{
internal interface ISocketObserver
{
	void OnSocketCreated(Socket socket);
	void Log(Rebex.LogLevel level, string message, Exception error);
}
}
