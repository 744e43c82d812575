/*
 * Wraps two functions as static Invoke methods that can be passed where a delegate is expected:
 * one serves the custom-style response for an HttpContext, the other hands an endpoint route
 * builder to MainApp.configureEndpoint. Neither class holds state; each call forwards its argument
 * unchanged and returns whatever the target returns.
 */
using System;
using System.Threading.Tasks;
using Microsoft.FSharp.Core;
using Rebex.DorviFen.Common.Data;
using Rebex.DorviFen.WA.Server.Impl;

namespace Rebex.DorviFen.WA.Server
{
  internal static partial class MainApp
                           {
    [global::System.Serializable]
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
    [global::System.Runtime.CompilerServices.SpecialName]
    internal static class GetCustomStylesClosure
    {
      internal static global::System.Threading.Tasks.Task Invoke(global::Microsoft.AspNetCore.Http.HttpContext context)
      {
        // The Task from Main.getCustomStyles is returned without awaiting, so the caller sees when
        // the CSS write completes and any error it raises.
        return Main.getCustomStyles(context);
      }
    }

    [global::System.Serializable]
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
    [global::System.Runtime.CompilerServices.SpecialName]
    internal static class ConfigureEndpointClosure
    {
      internal static void Invoke(global::Microsoft.AspNetCore.Routing.IEndpointRouteBuilder route)
      {
        MainApp.configureEndpoint(route);
      }
    }
  }
}
