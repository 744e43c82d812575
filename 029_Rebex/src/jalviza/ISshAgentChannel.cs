using System;

namespace jalviza
{
    /// <summary>
    /// Channel to an SSH authentication agent; callers connect before reading or writing and
    /// disconnect when done.
    /// </summary>
    internal interface ISshAgentChannel : IDisposable
    {
        /// <summary>
        /// Connects to an SSH authentication agent.
        /// </summary>
        void Connect(Rebex.Net.SshAuthenticationAgentType agentType, int connectionTimeout);

        /// <summary>
        /// Disconnects from the SSH authentication agent.
        /// </summary>
        void Disconnect();

        /// <summary>
        /// Returns the number of bytes read into the buffer.
        /// </summary>
        int Read(ytqin<byte> buffer);

        int Write(ytqin<byte> buffer);
    }
}
