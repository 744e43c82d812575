/*
 * Answers a request with CSS text built from the registered UICustomization service, if one
 * exists.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.FSharp.Core;
using Rebex.DorviFen.Common.Data;

namespace Rebex.DorviFen
{
  public static class CustomPalette
  {
    public static Task Content(HttpContext ctx)
    {
      var uic = (UICustomization) ctx.RequestServices.GetService(typeof(UICustomization));
      // Null stands for F# None, so a missing service is never passed as Some null.
      var optUic = uic is null ? null : FSharpOption<UICustomization>.Some(uic);

      var palette = Serializer.WebPalette.create(optUic);
      var css = Serializer.css(palette);

      ctx.Response.ContentType = "text/css";
      return ctx.Response.WriteAsync(css);
    }
  }
}
