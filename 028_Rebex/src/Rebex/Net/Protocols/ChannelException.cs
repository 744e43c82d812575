using System;

namespace Rebex.Net.Protocols
{
    /// <summary>
    /// Channel Exception.
    /// </summary>
    internal class ChannelException : System.Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ChannelException"/> class
        /// with the message.
        /// </summary>
        /// <param name="message">Message about exception.</param>
        public ChannelException(string message)
            : base(message)
        {

        }
    }
}
