/*
 * Single asynchronous entry point for handling one bxmna message; IHandshakeStage, IHelloHandler
 * and IResponseHandler extend it.
 */
using System.Threading.Tasks;

using Rebex.IO;

namespace gnyis;

interface IMessageHandler
{
	Task HandleAsync(bxmna message);
}
