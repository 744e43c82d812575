/*
 * Declares the shared vocabulary for reaching an SSH authentication agent. A channel is connected
 * for a given agent type within a timeout, then sends and receives raw bytes. A parser turns byte
 * data, or input pulled from a reader, into messages and replies. A socket host configures sockets
 * and receives log entries.
 */
using System;
using System.Net.Sockets;

#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member
#pragma warning disable SA1300

namespace aoeen
{
    internal enum AgentConnectionState
    {
        /// <summary>
        /// Zero makes None the value held by any field of this type that was never assigned.
        /// </summary>
        None = 0,

        Connecting = 1,

        Connected = 2,

        Closed = 3,
    }

    internal enum AgentChannelMode
    {
        /// <summary>
        /// Being zero, Default is what default(AgentChannelMode) and unassigned fields yield.
        /// </summary>
        Default = 0,

        Pipe = 2,

        Socket = 4,
    }
}

namespace aoeen
{
    internal interface IAgentMessageParser
    {
        zhrla<TMessage> ParseMessage<TMessage>(ctfqb<byte> data)
            where TMessage : mbgem;

        zhrla<mbgem> ParseMessage(ctfqb<byte> data);

        zhrla<mbgem> ParseMessage(ctfqb<byte> data, vfqps context);

        zhrla<mbgem> ReadMessage(pfnhh reader, vfqps context);

        zhrla<TMessage> ReadMessage<TMessage>(pfnhh reader, vfqps context)
            where TMessage : mbgem;

        zhrla<mbgem> ParseReply(ctfqb<byte> data);

        zhrla<mbgem> ReadReply(pfnhh reader);

        mbgem ReadMessageValue(pfnhh reader, vfqps context);
    }
}

namespace aoeen
{
    internal interface IAgentChannel : IDisposable
    {
        void Connect(Rebex.Net.SshAuthenticationAgentType agentType, int timeout);

        void Close();

        int Send(ctfqb<byte> buffer);

        int Receive(ctfqb<byte> buffer);
    }

    internal interface ISocketHost
    {
        void ConfigureSocket(Socket socket);

        void Log(Rebex.LogLevel level, string message, Exception error);
    }
}
