/*
 * Serves a stylesheet built per request and connects route setup to the application's endpoint
 * configuration. Two small static wrappers forward calls: one passes the route builder to
 * AppServer.ConfigureEndpoints, the other passes each request to DynamicCss.Render. Render looks
 * up a UICustomization from the request's services, wraps it as an F# option, turns it into a
 * WebPalette, renders that palette to CSS text and writes it to the response.
 */
using WebAdminServer;
#nullable disable annotations
namespace WebAdminServer {
    internal static partial class AppServer {
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Serializable]
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
        internal static class MapEndpointsClosure {
            /// <summary>
            /// Adds nothing of its own: the route builder goes straight to
            /// AppServer.ConfigureEndpoints, so any endpoint setup lives there.
            /// </summary>
            internal static void Invoke(global::Microsoft.AspNetCore.Routing.IEndpointRouteBuilder endpoints) {
                AppServer.ConfigureEndpoints(endpoints);
            }
        }

        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Serializable]
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
        internal static class RenderCssClosure {
            /// <summary>
            /// Returns Render's task unchanged, so the request finishes only when the CSS body has
            /// been written.
            /// </summary>
            internal static global::System.Threading.Tasks.Task Invoke(global::Microsoft.AspNetCore.Http.HttpContext context) {
                return WebAdminServer.DynamicCss.Render(context);
            }
        }
    }

    /// <summary>
    /// Module for dynamic CSS rendering.
    /// Generates WebPalette CSS using instance-specific UICustomization from DI.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
    public static class DynamicCss {
        public static global::System.Threading.Tasks.Task Render(global::Microsoft.AspNetCore.Http.HttpContext context) {
            global::Microsoft.FSharp.Core.FSharpOption<global::Rebex.DorviFen.Common.Data.UICustomization> customizationOption;
            // GetService yields null when no UICustomization is registered in the request scope,
            // and the cast lets that null through.
            global::Rebex.DorviFen.Common.Data.UICustomization customization = (global::Rebex.DorviFen.Common.Data.UICustomization)((global::System.IServiceProvider)context.RequestServices).GetService(typeof(global::Rebex.DorviFen.Common.Data.UICustomization));
            global::Microsoft.FSharp.Core.FSharpOption<global::Rebex.DorviFen.Common.Data.UICustomization> option;
            // Null becomes the F# None value and a found instance becomes Some, so
            // FromCustomization gets an option rather than a bare reference.
            if (customization == null) {
                option = null;
            }
            else {
                option = global::Microsoft.FSharp.Core.FSharpOption<global::Rebex.DorviFen.Common.Data.UICustomization>.Some(customization);
            }
            customizationOption = option;
            WebAdminServer.Palette.WebPalette palette = WebAdminServer.Palette.WebPalette.FromCustomization(customizationOption);
            global::System.String css = WebAdminServer.Palette.RenderCss(palette);
            // Sets the content type before any body is written, because response headers go out
            // once the body starts.
            context.Response.ContentType = "text/css";
            global::Microsoft.AspNetCore.Http.HttpResponse response = context.Response;
            global::System.String body = css;
            global::System.Threading.CancellationToken cancellationToken;
            cancellationToken = default(global::System.Threading.CancellationToken);
            // Writes the CSS as UTF-8 using a default token, so this call has no cancellation of
            // its own.
            return global::Microsoft.AspNetCore.Http.HttpResponseWritingExtensions.WriteAsync(response, body, cancellationToken);
        }
    }
}
