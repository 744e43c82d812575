/*
 * Serves CSS generated from a color palette. It looks up an optional UICustomization service from
 * the request's services, derives a palette from it, renders that palette to CSS and writes it as
 * a text/css response.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.FSharp.Core;
using Rebex.DorviFen.Common.Data;

namespace blqzs
{
  public static class bhoez
  {
    //------------------------------------------------------------------------------------
    public static Task axrwa(HttpContext context)
    {
      UICustomization customization = (UICustomization)context.RequestServices.GetService(typeof(UICustomization));
      // A missing service yields null, which F# treats as None, so the palette is built for the
      // no-customization case.
      FSharpOption<UICustomization> customizationOption = customization == null ? null : FSharpOption<UICustomization>.Some(customization);
      jnhvz.WebPalette colorPalette = jnhvz.WebPalette.cgddl(customizationOption);
      string css = jnhvz.kqpqg(colorPalette);
      context.Response.ContentType = "text/css";
      return context.Response.WriteAsync(css);
    }
    //------------------------------------------------------------------------------------
  }
}
