/*
 * Serves the profile palette as a stylesheet. GetProfilePalette fetches an optional
 * UICustomization from the request's services, builds a palette from it with kxilh, renders that
 * palette to CSS with lyqal and writes the result as text/css.
 */
namespace lwble
{
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
    public static class PaletteEndpoint
    {
        public static global::System.Threading.Tasks.Task GetProfilePalette(global::Microsoft.AspNetCore.Http.HttpContext context)
        {
            var customization = (global::Rebex.DorviFen.Common.Data.UICustomization)context.RequestServices.GetService(typeof(global::Rebex.DorviFen.Common.Data.UICustomization));
            // A missing service becomes null, which is how F# represents None, so kxilh receives
            // None.
            global::Microsoft.FSharp.Core.FSharpOption<global::Rebex.DorviFen.Common.Data.UICustomization> customizationOption =
                customization == null ? null : global::Microsoft.FSharp.Core.FSharpOption<global::Rebex.DorviFen.Common.Data.UICustomization>.Some(customization);
            var palette = global::lwble.orizr.WebPalette.kxilh(customizationOption);
            string css = global::lwble.orizr.lyqal(palette);
            // This is set before writing, because headers go out with the first body bytes.
            context.Response.ContentType = "text/css";
            return global::Microsoft.AspNetCore.Http.HttpResponseWritingExtensions.WriteAsync(context.Response, css, default(global::System.Threading.CancellationToken));
        }
    }
}
