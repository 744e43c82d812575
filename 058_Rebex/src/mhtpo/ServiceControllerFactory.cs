/*
 * Delegate that creates a service controller for the named service.
 */
namespace mhtpo {
    public delegate IServiceController ServiceControllerFactory(string serviceName);
}
