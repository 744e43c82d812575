/*
 * Supplies a factory for the dependency injection container. It takes the ServerContext and
 * WebConfiguration from the service provider and passes both to WebConfigServiceModule.Create,
 * which builds the WebConfigService.
 */
using System;

namespace Rebex.DorviFen.WA.Server
{
    internal static class ServiceRegistration
    {
        [System.Serializable]
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        internal static class WebConfigServiceFactory
        {
            internal static Rebex.DorviFen.WA.Server.WebConfigService Create(System.IServiceProvider p0)
            {
                Rebex.DorviFen.WA.Server.ServerContext c;
                // GetService returns null instead of throwing when a type is not registered, so a
                // missing registration reaches Create as null.
                c = Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions.GetService<Rebex.DorviFen.WA.Server.ServerContext>(p0);
                Rebex.SftpServer.WebConfig.WebConfiguration e;
                e = Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions.GetService<Rebex.SftpServer.WebConfig.WebConfiguration>(p0);
                return Rebex.DorviFen.WA.Server.WebConfigServiceModule.Create(c, e);
            }
        }
    }
}
