/*
 * Exposes a wrapped Rebex ISocket and a wrapped .NET Socket side by side.
 */
using Rebex.Net;
using System.Net.Sockets;

namespace ityul
{
    internal interface khirz
    {
        ujybb<ISocket> kyqhm { get; }
        ujybb<Socket> eoefy { get; }
    }
}
