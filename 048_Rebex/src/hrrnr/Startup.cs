/*
 * Writes a stylesheet built from the request's UI customization service into the response, while
 * the wrapper classes only pass their arguments to worker methods.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.FSharp.Core;
using Rebex.DorviFen.Common.Data;
using System.Threading;
using System.Threading.Tasks;

namespace hrrnr {
static partial class wipdc {

internal static class PaletteStylesheet {
internal static Task ServePaletteCss(HttpContext p0){
{
return siwkm.djorj(p0);
}}
}

internal static class EndpointRoutes {
internal static void MapEndpoints(IEndpointRouteBuilder p0){
{
wipdc.yhqqp(p0);
}}
}

}

public static class siwkm {

public static Task djorj(HttpContext p0){
{
var customization = (UICustomization) p0.RequestServices.GetService(typeof(UICustomization));
// A missing UICustomization service becomes null, which F# treats as None, so the palette is built
// without customization.
var palette = onisf.WebPalette.timsb(customization!=null?FSharpOption<UICustomization>.Some(customization):null);
var paletteCSS = onisf.vvzly(palette);
// The content type must be set before WriteAsync starts the response body.
p0.Response.ContentType = "text/css";
return p0.Response.WriteAsync(paletteCSS, default(CancellationToken));
}}

}}
