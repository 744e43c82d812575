/*
 * Builds a WAAPIv2 instance from a dependency-injection service provider by resolving a Serilog
 * logger and the WebConfiguration from it and passing both to createWAAPIv2, which does the actual
 * construction.
 */
using System;
using Microsoft.Extensions.DependencyInjection;
using Rebex.SftpServer.WebConfig;
namespace Rebex.DorviFen.WA.Server
{
  internal static class ServiceFactories
  {
    [System.Serializable]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto), System.Runtime.CompilerServices.SpecialName]
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
    internal static class AdminApiFactory
    {
      internal static Rebex.DorviFen.WA.Server.Impl.Remoting.WAAPIv2 Create(global::System.IServiceProvider serviceProvider)
      {
        // GetService returns null instead of throwing when a service isn't registered, so either
        // argument handed to createWAAPIv2 may be null.
        Serilog.ILogger logger = Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions.GetService<Serilog.ILogger>(serviceProvider);
        global::Rebex.SftpServer.WebConfig.WebConfiguration webConfiguration = Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions.GetService<global::Rebex.SftpServer.WebConfig.WebConfiguration>(serviceProvider);

        return Rebex.DorviFen.WA.Server.Impl.Remoting.createWAAPIv2(logger, webConfiguration);
      }
    }
  }
}
