using System.Threading;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Http;
using Microsoft.FSharp.Core;
using Rebex.DorviFen.Common.Data;

namespace uvouw
{
    /// <summary>Class containing function for the customization file of CSS.</summary>
    [CompilationMapping(SourceConstructFlags.Module)]
    public static class ghzmz
    {
        /// <summary>Set CSS as the response of the customization file.</summary>
        /// <param name="context">An HTTP context to be used to get services and the response.</param>
        /// <returns>A task that represents the asynchronous operation.</returns>
        public static Task sbpkg(HttpContext context)
        {
            // A missing or wrongly typed service becomes the F# None (null), so the palette falls
            // back to defaults instead of failing.
            var settingsOption = (context.RequestServices.GetService(typeof(UICustomization)) is UICustomization settings) ? FSharpOption<UICustomization>.Some(settings) : null;
            var palette = wazdf.WebPalette.owkul(settingsOption);
            var content = wazdf.vntrd(palette);

            // Set before writing, since the content type cannot change once the body has started.
            context.Response.ContentType = "text/css";
            return context.Response.WriteAsync(content, default(CancellationToken));
        }
    }
}
