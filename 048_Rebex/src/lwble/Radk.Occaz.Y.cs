/*
 * Connects ASP.NET Core to the palette code: PaletteRequest forwards each request's HttpContext to
 * PaletteEndpoint.GetProfilePalette, and RouteSetup hands an endpoint route builder to
 * RouteHandlers.rhxgi.
 */
#pragma warning disable 1591

namespace lwble {
  internal static partial class RouteHandlers {
    
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
    [global::System.Serializable]
    internal static class PaletteRequest {
      internal static global::System.Threading.Tasks.Task Handle(global::Microsoft.AspNetCore.Http.HttpContext context) {
        // The task is returned without being awaited, so the response is only complete once the
        // caller awaits it.
        return global::lwble.PaletteEndpoint.GetProfilePalette(context);
      }
    }
    
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
    [global::System.Serializable]
    internal static class RouteSetup {
      internal static void Configure(global::Microsoft.AspNetCore.Routing.IEndpointRouteBuilder endpoints) {
          RouteHandlers.rhxgi(endpoints);
      }
    }
  }
}

#pragma warning restore 1591
