/*
 * Exposes a held Rebex socket and a check of whether it is connected.
 */
namespace swhhl
{
    /// <exclude/>
    internal interface ISocketHolder
    {
        bool IsConnected();
        Rebex.Net.ISocket Socket { get; }

    }
}
