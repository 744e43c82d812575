/*
 * Contract exposing two utgwc-wrapped socket properties, one an ISocket and one a System socket.
 */
using System.Net.Sockets;
using Rebex.Net;

namespace telvetec;

interface ytaxb
{
	utgwc<ISocket> knyfo { get; }
	utgwc<Socket> tcuux { get; }
}
