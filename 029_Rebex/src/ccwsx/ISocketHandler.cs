/*
 * Registers sockets, handles a connection by returning a ksaij, and logs with a level and an
 * exception.
 */
using System;
using System.Net.Sockets;
using Rebex;

namespace ccwsx
{
	internal interface ISocketHandler
	{
		void Register(Socket stream);
		ksaij Handle(Socket connection);
		void Log(LogLevel level, string message, Exception exception);
	}
}
