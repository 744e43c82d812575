/*
 * Exposes two static Invoke methods that can be passed where a delegate is expected. One answers
 * an HTTP request with the palette stylesheet. The other adds routes to an endpoint route builder.
 * Neither holds state, and each forwards its single argument unchanged.
 */
using System;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Rebex.DorviFen.Common.Data;
using Rebex.DorviFen.WA.Server.Impl;

namespace Rebex.DorviFen.WA.Server
{
  internal static partial class Endpoints
  {
    [global::System.Serializable, global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto), global::System.Runtime.CompilerServices.SpecialName, global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
    internal static class PaletteCssClosure
    {
      /// <summary>
      /// Has the RequestDelegate shape (HttpContext in, Task out), so it can act as a route's
      /// handler. The returned task completes once the CSS has been written.
      /// </summary>
      internal static global::System.Threading.Tasks.Task Invoke(global::Microsoft.AspNetCore.Http.HttpContext context)
      {
        return global::Rebex.DorviFen.WA.Server.PaletteCssHandler.WriteCss(context);
      }
    }

    [global::System.Serializable, global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto), global::System.Runtime.CompilerServices.SpecialName, global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
    internal static class EndpointsClosure
    {
      /// <summary>
      /// Returns nothing, so its only effect is whatever MapEndpoints adds to the passed builder.
      /// </summary>
      internal static void Invoke(global::Microsoft.AspNetCore.Routing.IEndpointRouteBuilder endpoints)
      {
        global::Rebex.DorviFen.WA.Server.Endpoints.MapEndpoints(endpoints);
      }
    }
  }
}
