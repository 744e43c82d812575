/*
 * Serves a stylesheet over HTTP. It looks up an optional UICustomization from the request's
 * services and passes it to mtend.WebPalette.greos to get a palette. mtend.wqckv renders that
 * palette to CSS text, which is written as a text/css response.
 */
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Rebex.DorviFen.Common.Data;

namespace nemkh
{
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
    public static class CustomCss
    {
        public static global::System.Threading.Tasks.Task WriteStylesheet(global::Microsoft.AspNetCore.Http.HttpContext context)
        {
            // GetService returns null when no UICustomization is registered, and the pattern match
            // then yields null, which F# treats as None, so greos receives an empty option rather
            // than a null value.
            global::Microsoft.FSharp.Core.FSharpOption<global::Rebex.DorviFen.Common.Data.UICustomization> gUicustomization = ((global::Rebex.DorviFen.Common.Data.UICustomization)context.RequestServices.GetService(typeof(global::Rebex.DorviFen.Common.Data.UICustomization)) is global::Rebex.DorviFen.Common.Data.UICustomization x && x != null ? (global::Microsoft.FSharp.Core.FSharpOption<global::Rebex.DorviFen.Common.Data.UICustomization>)new global::Microsoft.FSharp.Core.FSharpOption<global::Rebex.DorviFen.Common.Data.UICustomization>(x) : null);
            mtend.WebPalette palette = mtend.WebPalette.greos(gUicustomization);
            string gCss = mtend.wqckv(palette);
            // The content type must be set before WriteAsync starts the body, because headers are
            // sent with the first bytes.
            context.Response.ContentType = "text/css";
            string body = gCss;
            
            CancellationToken cancellationToken = default(System.Threading.CancellationToken);
            return global::Microsoft.AspNetCore.Http.HttpResponseWritingExtensions.WriteAsync(
                context.Response, body, cancellationToken);
        }
    }
}
