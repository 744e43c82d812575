/*
 * Declares a connection to an SSH authentication agent with span-based read and write.
 */
namespace cybas;

using System;
using Rebex.Net;

internal interface ISshAgentConnection : IDisposable
{
    void Connect(SshAuthenticationAgentType p0, int p1);
    void Disconnect();
    int Read(opxuh<byte> p0);
    int Write(opxuh<byte> p0);
}
