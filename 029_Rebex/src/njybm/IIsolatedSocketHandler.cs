/*
 * Closes an isolated socket either synchronously or asynchronously, and writes trace messages
 * about it, with an optional exception.
 */
using System;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace njybm
{
	internal interface IIsolatedSocketHandler
	{
		void IsolatedSocketClose(Socket streamImpl);

		ValueTask IsolatedSocketCloseAsync(Socket streamImpl);

		void TraceIsolatedSocket(Rebex.LogLevel level, string format, Exception e);
	}
}
