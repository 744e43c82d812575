using System.Threading.Tasks;

namespace sjqkt;

/// <summary>
/// SendAsync takes an untyped object. CompleteAsync completes as a ValueTask.
/// </summary>
internal interface IAsyncSink
{
	Task SendAsync(object item);

	ValueTask CompleteAsync();
}
