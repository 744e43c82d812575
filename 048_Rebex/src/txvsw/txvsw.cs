/*
 * Serves a stylesheet built from the optional UICustomization service: the handler resolves it per
 * request, wraps it as an F# option, turns it into a palette with baged.WebPalette.buaan, renders
 * that to text with baged.iuaqk and writes it as CSS. The nested static classes hold delegates
 * that forward to the route-registration function and to this handler.
 */
using System;
using System.Threading.Tasks;
using Microsoft.FSharp.Core;
namespace txvsw {
  [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Module)]
  public static class pkzfe {
      public static Task ozslw(Microsoft.AspNetCore.Http.HttpContext context) {
          // The service may not be registered, so GetService can return null; the request still
          // succeeds and the palette is built from None.
          var service = ((System.IServiceProvider)(context.RequestServices)).GetService(typeof(Rebex.DorviFen.Common.Data.UICustomization));
          FSharpOption<Rebex.DorviFen.Common.Data.UICustomization> customization;
          if ((service != null)) {
              customization = Microsoft.FSharp.Core.FSharpOption<Rebex.DorviFen.Common.Data.UICustomization>.Some(((Rebex.DorviFen.Common.Data.UICustomization)(service)));
            } else {
              // In F#, a null FSharpOption is None, so downstream code sees no customization.
              customization = null;
            }
          var cust = customization;
          var pal = baged.WebPalette.buaan(cust);
          var css = baged.iuaqk(pal);
          // Set before writing, because headers are sent once the body starts.
          context.Response.ContentType = "text/css";
          return Microsoft.AspNetCore.Http.HttpResponseWritingExtensions.WriteAsync(context.Response, css, new System.Threading.CancellationToken());
        }
  }
}
namespace txvsw {
  internal static partial class vyetj {
      [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Closure), System.Serializable, System.Runtime.CompilerServices.SpecialName, System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet=System.Runtime.InteropServices.CharSet.Auto)]
      internal static class kdaog {
          /// <summary>
          /// Only forwards endpoint registration to frmnv.
          /// </summary>
          internal static void yfbxm(Microsoft.AspNetCore.Routing.IEndpointRouteBuilder endpoints) => txvsw.vyetj.frmnv(endpoints);
      }
      [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Closure), System.Serializable, System.Runtime.CompilerServices.SpecialName, System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet=System.Runtime.InteropServices.CharSet.Auto)]
      internal static class qqpft {
          /// <summary>
          /// Wraps ozslw so it fits a request-delegate shape.
          /// </summary>
          internal static System.Threading.Tasks.Task wmggw(Microsoft.AspNetCore.Http.HttpContext context) => txvsw.pkzfe.ozslw(context);
      }
  }
}
