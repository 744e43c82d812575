/*
 * Holds two static closure classes whose Invoke methods forward their argument unchanged. One
 * passes an HTTP context to PaletteStylesheet.ServeStylesheet, so it can serve as a request
 * delegate. The other passes an endpoint route builder to uyzri.firwr. Neither class keeps state.
 */
using System;
using System.Threading.Tasks;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;


namespace cirmf
{
  internal static partial class uyzri
  {
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
    [global::System.Serializable]
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
    [global::System.Runtime.CompilerServices.SpecialName]
    internal static class StylesheetHandler
    {
      /// <summary>
      /// Returns the task from ServeStylesheet directly instead of awaiting it, so any exception
      /// surfaces through that task.
      /// </summary>
      internal static Task Invoke(Microsoft.AspNetCore.Http.HttpContext context)
      {
        return PaletteStylesheet.ServeStylesheet(context);
      }
    }

    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
    [global::System.Serializable]
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
    [global::System.Runtime.CompilerServices.SpecialName]
    internal static class RouteMapping
    {
      /// <summary>
      /// Adds no logic of its own; every endpoint registration happens inside uyzri.firwr.
      /// </summary>
      internal static void Invoke(Microsoft.AspNetCore.Routing.IEndpointRouteBuilder endpoints)
      {
        uyzri.firwr(endpoints);
      }
    }
  }
}
