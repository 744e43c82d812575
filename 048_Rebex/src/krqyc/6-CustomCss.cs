/*
 * Serves a stylesheet built from the optional UI customization in the request's services. The
 * service is resolved, wrapped as an F# option, turned into a palette, rendered to CSS text and
 * written as the response. The nested classes only forward to CustomCss.HandleRequest and
 * jttjp.fsxpa.
 */
using System;
using krqyc;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.Features;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace krqyc
{
  internal static partial class jttjp
  {
    internal static class CustomCssHandler
    {
      internal static System.Threading.Tasks.Task Invoke(Microsoft.AspNetCore.Http.HttpContext ctx) => CustomCss.HandleRequest(ctx);
    }

    internal static class EndpointMapper
    {
      internal static void Invoke(Microsoft.AspNetCore.Routing.IEndpointRouteBuilder _arg1) => jttjp.fsxpa(_arg1);
    }
  }

  public static class CustomCss
  {
    public static System.Threading.Tasks.Task HandleRequest(Microsoft.AspNetCore.Http.HttpContext ctx)
    {
      Rebex.DorviFen.Common.Data.UICustomization service = (Rebex.DorviFen.Common.Data.UICustomization)((System.IServiceProvider)ctx.RequestServices).GetService(typeof(Rebex.DorviFen.Common.Data.UICustomization));
      // A missing service becomes a null option, which F# reads as None, so the palette is still
      // built without a customization.
      Microsoft.FSharp.Core.FSharpOption<Rebex.DorviFen.Common.Data.UICustomization> customization = (object)service == null ? null : Microsoft.FSharp.Core.FSharpOption<Rebex.DorviFen.Common.Data.UICustomization>.Some(service);

      var palette = vaygc.WebPalette.nkdcm(customization);

      string css = vaygc.bzgdz(palette);

      // This is set before writing because headers go out once the body starts.
      ctx.Response.ContentType = "text/css";

      return ctx.Response.WriteAsync(css);
    }
  }
}
