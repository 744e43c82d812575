/*
 * Builds a yewkl service from a dependency-injection container by resolving tmobw and
 * WebConfiguration, then passing both to cxjqh.puufq.
 */
using System;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.FSharp.Core;
using Serilog;
using System.Runtime.CompilerServices;

namespace vfnfd;

static class ServiceFactories
{
    [CompilationMapping(SourceConstructFlags.Closure)]
    [System.Serializable]
    internal static class WebAdminServiceFactory
    {
        internal static yewkl Create(IServiceProvider provider)
        {
            // GetService returns null for an unregistered type, so either argument passed to puufq
            // may be null.
            tmobw c = ServiceProviderServiceExtensions.GetService<tmobw>(provider);
            Rebex.SftpServer.WebConfig.WebConfiguration e = ServiceProviderServiceExtensions.GetService<Rebex.SftpServer.WebConfig.WebConfiguration>(provider);
            return cxjqh.puufq(c, e);
        }
    }
}
