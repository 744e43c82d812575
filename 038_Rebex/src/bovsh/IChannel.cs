/*
 * A channel with a settable timeout that is opened, used for byte reads and writes, and then
 * closed.
 */
using System.Threading;

namespace bovsh
{
	internal interface IChannel
	{
		int Timeout { get; set; }

		bool Open(int openTimeout);

		int Read(byte[] buffer, int offset, int count);

		int Write(byte[] buffer, int offset, int count);

		void Close();
	}
}
