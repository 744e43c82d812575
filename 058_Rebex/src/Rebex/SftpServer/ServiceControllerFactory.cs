/*
 * Creates a service controller for the service with the given name.
 */
namespace Rebex.SftpServer
{
    public delegate IServiceController ServiceControllerFactory(string serviceName);
}
