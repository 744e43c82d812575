// Written from their callers (DataTransfer, ChannelResult, CommandSet and FtpSession): no file declares these types.
using System.Net;

namespace Peltalor.Commands;

/// <summary>
/// An FTP reply that ends a command with an error.
/// </summary>
internal sealed class FtpError
{
    public int Code { get; }
    public string Message { get; }

    public FtpError(int code, string message)
    {
        Code = code;
        Message = message;
    }
}

/// <summary>
/// How the data connection is made: not chosen yet, by the server listening (PASV, EPSV) or by the
/// server connecting to the client (PORT, EPRT).
/// </summary>
internal enum DataMode
{
    Default,
    Passive,
    Active,
}

/// <summary>
/// The address of a data connection: where the server listens (passive) or connects (active).
/// </summary>
internal sealed class DataEndpoint
{
    public IPEndPoint EndPoint { get; }

    public DataEndpoint(IPAddress address, int port)
    {
        EndPoint = new IPEndPoint(address, port);
    }
}

/// <summary>
/// The data representation type set by TYPE (RFC 959 3.1.1): ASCII lines (CRLF on the wire) or an
/// image of the bytes.
/// </summary>
internal enum RepresentationType
{
    Ascii,
    Image,
}

internal static class RepresentationTypes
{
    /// <summary>
    /// RFC 959 5.1: the default type is ASCII Non-print.
    /// </summary>
    public const RepresentationType Default = RepresentationType.Ascii;
}

/// <summary>
/// What a data transfer does.
/// </summary>
internal enum TransferOperation
{
    None,
    Download,
    Upload,
    List,
}

/// <summary>
/// The reply that ends a data transfer, and the bytes moved.
/// </summary>
internal readonly struct TransferResult
{
    public int Code { get; }
    public string Message { get; }
    public long Bytes { get; }

    public TransferResult(int code, string message, long bytes)
    {
        Code = code;
        Message = message;
        Bytes = bytes;
    }
}

/// <summary>
/// The listing formats: LIST (unix-style lines), MLSD (RFC 3659 facts) and NLST (names only).
/// </summary>
internal enum ListFormat
{
    Default,
    Mlsd,
    NameList,
}
