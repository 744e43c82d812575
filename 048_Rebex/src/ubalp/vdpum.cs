/*
 * Answers an HTTP request with a stylesheet. It looks up an optional UICustomization in the
 * request's services, turns it into a WebPalette, renders the palette to CSS text, and writes that
 * text as the response body with content type text/css. The returned task completes when the write
 * finishes.
 */
using Microsoft.FSharp.Core;
using System.Text.Json.Serialization;
using System.Net.Http;
using Microsoft.AspNetCore;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Routing;
using Microsoft.AspNetCore.Http;
using Fable.Remoting.Server;
using Fable.Remoting.AspNetCore;

using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace ubalp
{
  [global::Microsoft.FSharp.Core.CompilationMapping((global::Microsoft.FSharp.Core.SourceConstructFlags) 7)]
  public static class vdpum
  {
    public static global::System.Threading.Tasks.Task iiwdh(global::Microsoft.AspNetCore.Http.HttpContext p0)
    {
      global::Microsoft.FSharp.Core.FSharpOption<global::Rebex.DorviFen.Common.Data.UICustomization> customization;
      // GetService returns null when no UICustomization is registered, so a missing service does
      // not throw here.
      global::Rebex.DorviFen.Common.Data.UICustomization service = (global::Rebex.DorviFen.Common.Data.UICustomization) p0.RequestServices.GetService(typeof (global::Rebex.DorviFen.Common.Data.UICustomization));
      global::Microsoft.FSharp.Core.FSharpOption<global::Rebex.DorviFen.Common.Data.UICustomization> option;
      // F# represents None as null, so vzjvp gets Some only when a customization is registered and
      // gets None otherwise.
      if (service == null)
        option = (global::Microsoft.FSharp.Core.FSharpOption<global::Rebex.DorviFen.Common.Data.UICustomization>) null;
      else
        option = global::Microsoft.FSharp.Core.FSharpOption<global::Rebex.DorviFen.Common.Data.UICustomization>.Some(service);
      customization = option;
      jqwsw.WebPalette palette = jqwsw.WebPalette.vzjvp(customization);
      string css = jqwsw.reqik(palette);
      // The content type is set before the write, because headers go out once the body starts.
      p0.Response.ContentType = "text/css";
      global::Microsoft.AspNetCore.Http.HttpResponse response = p0.Response;
      string text = css;
      // A default token means this argument never cancels the write.
      global::System.Threading.CancellationToken token = new global::System.Threading.CancellationToken();
      return response.WriteAsync(text, token);
    }
  }
}
