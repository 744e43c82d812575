/*
 * Declares a logger that is bound to a Socket through SetSocket and then takes messages, each with
 * a LogLevel and an Exception.
 */
using System;
using System.CodeDom.Compiler;
using System.Net.Sockets;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using Rebex;
using Rebex.Net;

namespace Rebex.Net
{
	internal interface ISocketLogger
	{
		void SetSocket(Socket socket);

		void Log(LogLevel level, string message, Exception error);
	}
}
