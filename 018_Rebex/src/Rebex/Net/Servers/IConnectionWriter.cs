/*
 * Writes a connection's bytes through a Begin/End asynchronous pair and sends a close notification
 * that completes as a task.
 */
using System;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Rebex.Net.Servers
{
	internal interface IConnectionWriter
	{
		void BeginWrite(byte[] buffer, int index, int count, AsyncCallback callback);
		int EndWrite(IAsyncResult writeResult);
		Task WriteCloseNotify();
	}
}
