/*
 * Transport channel whose host, port and timeout are set by Configure. Open, Start, Write, Flush
 * and Close return tasks, and Opened and Closed expose tasks of their own.
 */
using System;
using Rebex.Net;
using uasit = System.Threading.Tasks.Task;

namespace idwzl
{

	internal interface ITransportChannel : dfofa
	{
		string HostName { get; }
		int Port { get; }
		void Configure(string hostName, int port, int timeout);
		int Timeout { get; }
		Type ChannelType { get; }
		uasit Opened { get; }
		uasit Closed { get; }
		uasit Open(hapfl endpoint, string target);
		uasit Start();
		uasit Write(supgy<byte> data);
		uasit Flush();
		uasit Close();
	}
}
