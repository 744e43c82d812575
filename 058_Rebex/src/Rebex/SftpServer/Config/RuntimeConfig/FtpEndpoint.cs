/*
 * Record of one FTP endpoint address with its mode, transfer algorithms, TlsSpec and an optional
 * LinkAdvertising that defaults to null.
 */
using System.Net;

namespace Rebex.SftpServer.Config.RuntimeConfig;

public record FtpEndpoint(EndPoint Address, FtpMode Mode, wqmzu[] TransferAlgorithms, rzpmm TlsSpec, fywcz? LinkAdvertising = null);
