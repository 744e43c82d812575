/*
 * Carries a message for failures while framing received packets or sending data.
 */
using System;

namespace wvwnv
{
    internal class ChannelException : Exception
    {
        public ChannelException(string message)
            : base(message)
        {
        }
    }
}
