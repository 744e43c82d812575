/*
 * Serves a stylesheet: the handler looks up an optional UICustomization service, passes it as an
 * F# option to ahmuo.WebPalette.ibpvg, renders the result with ahmuo.mskku and writes it as
 * text/css. The nested classes expose the handler and route mapping through Invoke methods.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.FSharp.Core;
using Rebex.DorviFen.WA.Server.Impl;

namespace hpetd
{
public static class igzia
{
  public static Task ljwfj(HttpContext ctx)
  {
    var svc = ctx.RequestServices.GetService(typeof (global::Rebex.DorviFen.Common.Data.UICustomization))
      as global::Rebex.DorviFen.Common.Data.UICustomization;

    // An unregistered service stays null, which F# treats as None.
    var ui = svc == null ? null : FSharpOption<global::Rebex.DorviFen.Common.Data.UICustomization>.Some(svc);
    var highlights = ahmuo.WebPalette.ibpvg(ui);
    string css = ahmuo.mskku(highlights);

    ctx.Response.ContentType = "text/css";
    return ctx.Response.WriteAsync(css);
  }
}

internal static partial class fjcge
{
  internal static class CustomCssHandler
  {
    internal static Task Invoke(HttpContext _argPipe_) => igzia.ljwfj(_argPipe_);
  }

  internal static class RouteMapper
  {
    internal static void Invoke(IEndpointRouteBuilder _argPipe_) => fjcge.pyiqh(_argPipe_);
  }
}
}
