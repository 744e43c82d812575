/*
 * A disposable pipe connection with separate input and output streams, asynchronous message
 * reading, and an optional pending message.
 */
using System;
using System.IO.Pipes;
using System.Threading.Tasks;

namespace Rebex.SftpServer
{
	public interface IPipeConnection : IDisposable
	{
		PipeMessage? PendingMessage { get; }

		Task<PipeMessage> ReadMessageAsync();

		PipeStream InputPipe { get; }

		PipeStream OutputPipe { get; }
	}
}
