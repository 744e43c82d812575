/*
 * Single-method contract: receive one message and handle it asynchronously.
 */
namespace cybas;
using System.Threading.Tasks;

internal interface IMessageHandler
{
    Task HandleAsync(wwtjd p0);
}
