/*
 * A handler started with RunAsync and halted with Stop. Its Completion yields an int, and it can
 * create RecordReaders.
 */
using System.Threading.Tasks;

namespace Rebex.Net.Internal
{
	internal interface IStreamHandler : IHandler
	{
		StreamInfo Info { get; }
		AwaitableValue<int> Completion { get; }
		Task RunAsync();
		void Stop();
		RecordReader CreateReader();
	}
}
