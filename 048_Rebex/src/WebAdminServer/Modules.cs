/*
 * Builds the web admin API from dependency-injection services and supplies a predicate over log
 * entry types. The factory resolves a ServerContext and a WebConfiguration from an
 * IServiceProvider and hands both to WebAdminApiModule.Create. The filter is an FSharpFunc that
 * compares a LogType's integer value with a stored number.
 */
namespace WebAdminServer {
using System;
using System.Runtime;
using Microsoft.FSharp.Core;

using Operators = Microsoft.FSharp.Core.Operators;

internal static class ServiceFactories {

[Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
[System.Serializable]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet=System.Runtime.InteropServices.CharSet.Auto)]
[System.Runtime.CompilerServices.SpecialName]
internal static class WebAdminApiFactory {
    internal static global::WebAdminServer.WebAdminApi
      Create(global::System.IServiceProvider serviceProvider) {
        global::WebAdminServer.ServerContext context;
        // GetService yields null when the service is not registered, and that value is passed on
        // as is.
        context = ((global::WebAdminServer.ServerContext)(Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions.GetService<global::WebAdminServer.ServerContext>(serviceProvider)));
        global::Rebex.SftpServer.WebConfig.WebConfiguration configuration;
        configuration = ((global::Rebex.SftpServer.WebConfig.WebConfiguration)(Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions.GetService<global::Rebex.SftpServer.WebConfig.WebConfiguration>(serviceProvider)));
        return global::WebAdminServer.WebAdminApiModule.Create(context,configuration);
      }
  }
}
}

namespace WebAdminServer {

using System;
using System.Runtime;
using Microsoft.FSharp.Core;

using Operators = Microsoft.FSharp.Core.Operators;

internal static class LogFilters {
  [System.Serializable]
  internal sealed class LogTypeEquals : global::Microsoft.FSharp.Core.FSharpFunc<global::Rebex.DorviFen.Shared.LogType, bool> {
    /// <summary>
    /// Public and mutable, so changing it after construction changes what Invoke accepts.
    /// </summary>
    public int logType;
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      internal LogTypeEquals (int value) {
      this.logType = value;
    }
    public override bool Invoke(global::Rebex.DorviFen.Shared.LogType t) {
      global::Rebex.DorviFen.Shared.LogType entryType;
      entryType = ((global::Rebex.DorviFen.Shared.LogType)(t));
      // Matching is by underlying integer: a logType of 2 matches any LogType whose value is 2,
      // named or not.
      int entryValue = ((int)(entryType ));
      return entryValue == this.logType;
    }
  }
}
}
