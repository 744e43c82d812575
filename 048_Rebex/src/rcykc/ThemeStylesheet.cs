/*
 * Serves a stylesheet built from the optional UICustomization service: the service becomes an F#
 * option, cvbzj.WebPalette.wkgpp turns it into a palette, and cvbzj.bmivn renders that palette as
 * CSS text.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.FSharp.Core;
using Rebex.DorviFen.Common.Data;

namespace rcykc;

[global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
public static class ThemeStylesheet
{
    public static global::System.Threading.Tasks.Task WriteCss(global::Microsoft.AspNetCore.Http.HttpContext httpContext)
    {
	UICustomization customization = (UICustomization?)httpContext.RequestServices.GetService(typeof(UICustomization));
	// A missing service becomes null, which F# reads as None; a registered one becomes Some.
	FSharpOption<UICustomization> customizationOption = customization == null ? null : FSharpOption<UICustomization>.Some(customization);
	cvbzj.WebPalette palette = cvbzj.WebPalette.wkgpp(customizationOption);
	string css = cvbzj.bmivn(palette);
	// The content type has to be set before WriteAsync starts the response, because headers can no
	// longer change after that.
	httpContext.Response.ContentType = "text/css";

	return httpContext.Response.WriteAsync(css);
    }
}
