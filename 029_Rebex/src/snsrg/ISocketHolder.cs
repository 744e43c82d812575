/*
 * Exposes an ISocket along with an IsAvailable check.
 */
namespace snsrg
{
using Rebex.Net;

internal interface ISocketHolder
{
bool IsAvailable();

ISocket Socket { get; }
}
}
