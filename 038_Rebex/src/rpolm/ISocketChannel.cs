/*
 * Socket-style channel with a Timeout, Poll, buffer-based Receive and Send returning int counts,
 * and Close.
 */
namespace rpolm
{
	internal interface ISocketChannel
	{
		int Timeout { get; set; }
		bool Poll(int timeout);
		int Receive(byte[] buffer, int offset, int count);
		int Send(byte[] buffer, int offset, int count);
		void Close();
	}
}
