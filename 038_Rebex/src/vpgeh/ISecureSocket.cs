/*
 * Socket contract with a settable timeout, polling, and send and receive over an offset and count
 * within a buffer.
 */
namespace vpgeh
{
	internal interface ISecureSocket
	{
		int Timeout { get; set; }

		bool Poll(int timeout);

		int Receive(byte[] buffer, int offset, int count);
		int Send(byte[] buffer, int offset, int count);
		void Close();
	}
}
