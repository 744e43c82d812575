/*
 * Serves a stylesheet by fetching an optional UICustomization from the request services and
 * wrapping it as an F# option. It then builds a palette with pffmr.WebPalette.lqmts, renders it
 * with pffmr.nkxmt and writes the resulting text as text/css.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.FSharp.Core;
using Rebex.DorviFen.Common.Data;

namespace kkyzm
{
    public static class hnbxg
    {
        public static Task caqkv(HttpContext p0)
        {
            FSharpOption<UICustomization> parameter;
            UICustomization tmp;
            tmp = ((((IServiceProvider)p0.RequestServices).GetService(typeof(UICustomization))) as UICustomization);
            FSharpOption<UICustomization> tmp_0;
            // A missing service gives null, which F# reads as None, so the palette is built
            // without a customization.
            if (object.ReferenceEquals(tmp, null))
                tmp_0 = null;
            else
                tmp_0 = FSharpOption<UICustomization>.Some(tmp);
            parameter = tmp_0;
            pffmr.WebPalette wp;
            wp = pffmr.WebPalette.lqmts(parameter);
            string css;
            css = pffmr.nkxmt(wp);
            p0.Response.ContentType = "text/css";
            return p0.Response.WriteAsync(css, default(System.Threading.CancellationToken));
        }
    }
}
