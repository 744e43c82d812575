/*
 * Message handler exposing the capql response and an integer status code.
 */
namespace gnyis;

interface IResponseHandler : IMessageHandler
{
	capql Response { get; }
	int StatusCode { get; }
}
