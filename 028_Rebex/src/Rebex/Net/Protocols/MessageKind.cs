/*
 * Kinds of protocol message, used by IProtocolContext.GetMessage to pick the message text.
 */
namespace Rebex.Net.Protocols
{
    internal enum MessageKind
    {
        Greeting = 1,
        Farewell = 2,
        CommandNotFound = 3,
        AccessDenied = 4,
        InvalidArgument = 5,
        InternalError = 6,
    }
}
