/*
 * Creates a service watch delegate for the named service.
 */
namespace Rebex.SftpServer.Cli;

public delegate IWatchServiceDelegate WatchServiceDelegateFactory(string serviceName);
