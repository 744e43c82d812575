/*
 * Turns the registered UICustomization, or none if it is absent, into a palette and then CSS text,
 * written as a text/css response.
 */
using Microsoft.AspNetCore.Http;
using Rebex.DorviFen.Common.Data;
using FSharpOption = Microsoft.FSharp.Core.FSharpOption<Rebex.DorviFen.Common.Data.UICustomization>;

namespace WebAdminHost {
  public static class UiCustomizationCss {
    public static System.Threading.Tasks.Task WriteCss(HttpContext ctx) {
      var uiCust = (UICustomization)ctx.RequestServices.GetService(typeof(UICustomization));
      // F# represents None as null, so a missing service becomes None rather than Some(null).
      var uiCustFSharpOpt = uiCust == null ? null : FSharpOption.Some(uiCust);

      var ui = lhkqd.WebPalette.nphbr(uiCustFSharpOpt);
      var uiCss = lhkqd.ukitv(ui);
      ctx.Response.ContentType = "text/css";
      return ctx.Response.WriteAsync(uiCss);
    }
  }
}
