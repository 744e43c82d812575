/*
 * Minimal socket surface: settable Timeout, Poll in microseconds, Receive, Send and Close.
 */
namespace tjfzh
{
	internal interface ISocketChannel
	{
		int Timeout { get; set; }
		bool Poll(int microSeconds);

		int Receive(byte[] buffer, int offset, int count);
		int Send(byte[] buffer, int offset, int count);
		void Close();
	}
}
