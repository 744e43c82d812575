/*
 * Builds a WebAdapterContext from the server settings provider and web configuration that it pulls
 * from the dependency injection container.
 */
using System;
using Microsoft.Extensions.DependencyInjection;
using Rebex.SftpServer.WebConfig;

namespace Rebex.DorviFen.WA.Server
{
    internal static class ServiceFactories
    {
        internal static WebAdapterContext CreateWebAdapterContext(IServiceProvider services)
        {
            // GetService returns null instead of throwing when a type is not registered, so Create
            // may receive null arguments.
            ServerSettingsProvider settingsProvider = global::Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions.GetService<ServerSettingsProvider>(services);
            global::Rebex.SftpServer.WebConfig.WebConfiguration webConfiguration = global::Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions.GetService<global::Rebex.SftpServer.WebConfig.WebConfiguration>(services);
            return WebAdapterContextFactory.Create(settingsProvider, webConfiguration);
        }
    }
}
