/*
 * Exception type with no message or extra data of its own.
 */
using System;
using Rebex;
using Rebex.Net;

namespace FtpBridge
{
    internal class FtpControlChannelException : Exception
    {
        public FtpControlChannelException()
        {
        }
    }
}
