using System;
using System.Diagnostics.CodeAnalysis;
using System.Net;

namespace Rebex.SftpServer.Config;

/// <summary>
/// Basic set of properties used to do a socket connection.
/// </summary>
public class TcpEndpoint
{
    /// <summary>
    /// The attribute only informs nullability analysis; the null check below still throws at run
    /// time.
    /// </summary>
    public TcpEndpoint([DisallowNull] EndPoint endpoint, bool scp, bool sftp)
    {
        EndPoint = endpoint ?? throw new ArgumentNullException(nameof(endpoint));
        SupportsSftp = sftp;
        SupportsScp = scp;
    }

    public EndPoint EndPoint { get; }
    public bool SupportsSftp { get; }
    public bool SupportsScp { get; }
}
