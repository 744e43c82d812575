// Written from its callers (CommandReader, FtpSession): the exception tests they call stand nowhere in the build.
using System;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Peltalor;

internal static class ExceptionExtensions
{
    /// <summary>
    /// Whether the exception is a cancellation (of a task or an operation).
    /// </summary>
    public static bool IsCancel(this Exception that)
    {
        return that is OperationCanceledException || that is TaskCanceledException;
    }

    /// <summary>
    /// Whether the exception is a timeout.
    /// </summary>
    public static bool IsTimeout(this Exception that)
    {
        return that is TimeoutException || that is SocketException socketException && socketException.SocketErrorCode == SocketError.TimedOut;
    }

    /// <summary>
    /// The first exception of the type in the chain of inner exceptions, or null.
    /// </summary>
    public static TException FindException<TException>(this Exception that) where TException : Exception
    {
        for (Exception e = that; e != null; e = e.InnerException)
        {
            if (e is TException found)
                return found;
        }
        return null;
    }
}
