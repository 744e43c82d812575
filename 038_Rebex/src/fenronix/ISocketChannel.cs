/*
 * Socket-like channel contract with a settable Timeout, polling, send and receive on buffer ranges
 * that each return an int, and Close.
 */
using System.Net.Sockets;
using System.Net.Security;

namespace fenronix
{
	internal interface ISocketChannel
	{
		int Timeout { get; set; }

		bool Poll(int p0);

		int Receive(byte[] buffer, int offset, int count);

		int Send(byte[] buffer, int offset, int count);

		void Close();
	}
}
