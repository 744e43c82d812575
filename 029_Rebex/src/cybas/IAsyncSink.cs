/*
 * Accepts items asynchronously through SendAsync and declares CompleteAsync to finish.
 */
namespace cybas;
using System.Threading.Tasks;

internal interface IAsyncSink
{
    Task SendAsync(object item);
    ValueTask CompleteAsync();
}
