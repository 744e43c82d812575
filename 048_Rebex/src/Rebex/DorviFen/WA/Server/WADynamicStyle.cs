using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.FSharp.Core;
using Rebex.DorviFen.Common.Data;

namespace Rebex.DorviFen.WA.Server
{
    [CompilationMapping(SourceConstructFlags.Module)]
    public static class WADynamicStyle
    {
        /// <summary>
        /// Writes to the response a dynamic CSS style, based on both the default style and the (optionally present) UI customization.
        /// </summary>
        public static Task Write(HttpContext context)
        {
            // prepare the palette
            UICustomization service = (UICustomization)context.RequestServices.GetService(typeof(UICustomization));
            FSharpOption<UICustomization> customization;
            // GetService returns null when no UI customization is registered; that case becomes an
            // F# None (null) so the palette falls back to the default look.
            if ((object)service == null)
            {
                customization = null;
            }
            else
            {
                // A registered customization is wrapped as Some, which tells WebPalette.Create to
                // adjust the default colours with it.
                customization = FSharpOption<UICustomization>.Some(service);
            }

            WebStyle.WebPalette palette = WebStyle.WebPalette.Create(customization);

            // produce the stylesheet itself, i.e. the contents of the CSS file
            string content = WebStyle.Content(palette);

            // The content type is set before writing, because headers can no longer change once
            // the body starts.
            context.Response.ContentType = "text/css";
            // No cancellation token is passed, so the write is not cancelled when the client
            // disconnects.
            return context.Response.WriteAsync(content, default(CancellationToken));
        }
    }
}
