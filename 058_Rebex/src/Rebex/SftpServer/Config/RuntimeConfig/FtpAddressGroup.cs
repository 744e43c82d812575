/*
 * Record bundling an AddressRangeConstraint with its external address, non-passive bind endpoints,
 * FTP mode and transfer algorithms.
 */
using System.Net;

namespace Rebex.SftpServer.Config.RuntimeConfig;

public record FtpAddressGroup(rzpmm AddressRangeConstraint, IPAddress? ExternalAddress, IPEndPoint[] NonPasvEndpointsToBind, FtpMode Mode, wqmzu[] TransferAlgorithms);
