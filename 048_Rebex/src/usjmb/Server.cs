/*
 * Serves a stylesheet built from the optional UI customization registered with the request's
 * services. A handler wrapper forwards each HTTP context to PaletteCss.Handle, which turns the
 * customization into a WebPalette, renders it as text and writes it as text/css. A second wrapper
 * passes an endpoint route builder to tvroi.mdnte. Neither wrapper holds state.
 */
namespace usjmb
{
    internal static partial class tvroi
    {
        [global::Microsoft.FSharp.Core.CompilationMapping((global::Microsoft.FSharp.Core.SourceConstructFlags)6)]
        [global::System.Serializable]
        internal static class PaletteCssHandler
        {
            internal static global::System.Threading.Tasks.Task Invoke(global::Microsoft.AspNetCore.Http.HttpContext _arg1)
            {
                return global::usjmb.PaletteCss.Handle(_arg1);
            }
        }

        [global::Microsoft.FSharp.Core.CompilationMapping((global::Microsoft.FSharp.Core.SourceConstructFlags)6)]
        [global::System.Serializable]
        internal static class EndpointConfigurator
        {
            internal static void Invoke(global::Microsoft.AspNetCore.Routing.IEndpointRouteBuilder _arg1)
            {
                global::usjmb.tvroi.mdnte(_arg1);
            }
        }
    }

    [global::Microsoft.FSharp.Core.CompilationMapping((global::Microsoft.FSharp.Core.SourceConstructFlags)7)]
    public static class PaletteCss
    {
        public static global::System.Threading.Tasks.Task Handle(global::Microsoft.AspNetCore.Http.HttpContext ctx)
        {
            global::Rebex.DorviFen.Common.Data.UICustomization service = (global::Rebex.DorviFen.Common.Data.UICustomization)((global::System.IServiceProvider)ctx.RequestServices).GetService(typeof(global::Rebex.DorviFen.Common.Data.UICustomization));
            // A missing service becomes null, which FSharpOption uses for None, so usgqm receives
            // None rather than Some null when no customization is registered.
            global::Microsoft.FSharp.Core.FSharpOption<global::Rebex.DorviFen.Common.Data.UICustomization> uicustomization = (object)service == null ? (global::Microsoft.FSharp.Core.FSharpOption<global::Rebex.DorviFen.Common.Data.UICustomization>)null : global::Microsoft.FSharp.Core.FSharpOption<global::Rebex.DorviFen.Common.Data.UICustomization>.Some(service);
            global::qzevr.WebPalette palette = global::qzevr.WebPalette.usgqm(uicustomization);
            string css = global::qzevr.fgfva(palette);
            // The content type is set before writing, since response headers can't change once the
            // body has started.
            ctx.Response.ContentType = "text/css";
            return global::Microsoft.AspNetCore.Http.HttpResponseWritingExtensions.WriteAsync(ctx.Response, css, default(global::System.Threading.CancellationToken));
        }
    }
}
