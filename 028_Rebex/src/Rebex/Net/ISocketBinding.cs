/*
 * Receives a Socket through Attach, and log entries with a level, a message and an exception
 * through Log.
 */
using System;
using System.Net.Sockets;

namespace Rebex.Net
{
	// Interface for socket stream.
	internal interface ISocketBinding
	{
		void Attach(Socket socket);

		void Log(LogLevel level, string message, Exception error);
	}
}
