/*
 * A delegate that yields an IServiceActionProvider for a given service name.
 */
namespace przdo;

public delegate IServiceActionProvider ServiceActionProviderFactory(string serviceName);
