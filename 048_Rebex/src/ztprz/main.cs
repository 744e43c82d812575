/*
 * Serves a stylesheet over HTTP. The handler looks up an optional UI customization from the
 * request's service container, turns it into a palette, renders that palette to a string and
 * writes it as the response body with a text/css content type. The two static Invoke wrappers pass
 * their argument straight on, one to the stylesheet handler and one to a route setup method.
 */
namespace ztprz {
  using System;
  using Microsoft.AspNetCore.Http;

  internal static partial class Endpoints {
    [System.Serializable]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet=System.Runtime.InteropServices.CharSet.Auto)]
    [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
    [System.Runtime.CompilerServices.SpecialName]
    internal static class PaletteHandler {
      /// <summary>
      /// Returns the write task from gjupn without awaiting it, so the caller awaits the response
      /// write.
      /// </summary>
      internal static global::System.Threading.Tasks.Task Invoke(global::Microsoft.AspNetCore.Http.HttpContext p0) {
        return global::ztprz.nuqzg.gjupn(p0);
      }
    }
    
    [System.Serializable]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet=System.Runtime.InteropServices.CharSet.Auto)]
    [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
    [System.Runtime.CompilerServices.SpecialName]
    internal static class RouteConfigurator {
      internal static void Invoke(global::Microsoft.AspNetCore.Routing.IEndpointRouteBuilder p0) {
        // Passes the route builder on unchanged, so which routes get mapped is decided entirely in
        // fcvcz.
        global::ztprz.Endpoints.fcvcz(p0);
      }
    }
  }
  
  [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Module)]
  public static class nuqzg {
    public static global::System.Threading.Tasks.Task gjupn(global::Microsoft.AspNetCore.Http.HttpContext p0) {
      global::Rebex.DorviFen.Common.Data.UICustomization customization = (global::Rebex.DorviFen.Common.Data.UICustomization)p0.RequestServices.GetService(typeof(global::Rebex.DorviFen.Common.Data.UICustomization));
      // If no customization is registered, GetService yields null, which becomes null here, the F#
      // representation of None, so reioa gets an empty option.
      global::Microsoft.FSharp.Core.FSharpOption<global::Rebex.DorviFen.Common.Data.UICustomization> ui = (object)customization == null ? null : global::Microsoft.FSharp.Core.FSharpOption<global::Rebex.DorviFen.Common.Data.UICustomization>.Some(customization);
      global::zzqho.WebPalette palette = global::zzqho.WebPalette.reioa(ui);
      string f = global::zzqho.tytuo(palette);
      // Set before WriteAsync, because the headers are sent once the body starts.
      p0.Response.ContentType = "text/css";
      global::System.Threading.Tasks.Task t = p0.Response.WriteAsync(f);
      return t;
    }
  }
}
