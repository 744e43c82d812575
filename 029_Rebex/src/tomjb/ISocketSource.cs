/*
 * Supplies a Rebex ISocket together with an IsReady check.
 */
namespace tomjb;

internal interface ISocketSource
{
    bool IsReady();
    Rebex.Net.ISocket Socket { get; }
}
