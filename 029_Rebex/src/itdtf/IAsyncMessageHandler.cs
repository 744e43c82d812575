/*
 * Contract for handling one ucdiv message asynchronously through a returned Task.
 */
using System.Threading.Tasks;

namespace itdtf
{
    internal interface IAsyncMessageHandler
    {
        Task HandleAsync(ucdiv message);
    }
}
