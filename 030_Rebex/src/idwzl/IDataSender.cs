/*
 * Contract for sending text, bytes or single chars, with Flush and connection and busy checks.
 */
namespace idwzl
{
	internal interface IDataSender
	{
		bool IsConnected { get; }

		bool IsBusy { get; }

		void SendText(string text);

		void SendData(byte[] data, int index, int count);

		void SendChar(int chr);
        void Flush();
	}
}
