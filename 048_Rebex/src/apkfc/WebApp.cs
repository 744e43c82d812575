/*
 * Serves a stylesheet over HTTP. The handler looks up an optional UICustomization from the
 * request's services and passes it as an F# option through gmeez to get text. It then writes that
 * text with a CSS content type. Two nested helper classes forward a request to this handler and a
 * route builder to ncjrx.vdhwz.
 */
using System.Threading.Tasks;

using Microsoft.FSharp.Core;
using Microsoft.AspNetCore.Http;

using Rebex.DorviFen.Common.Data;

using Rebex.DorviFen.WA.Server.Impl;
using Rebex.DorviFen.WA.Server;

using Microsoft.AspNetCore.Routing;

namespace apkfc
{

    [global::Microsoft.FSharp.Core.CompilationMappingAttribute ( ( global::Microsoft.FSharp.Core.SourceConstructFlags ) 7 ) ]
    public static class lrlzz
    {
        /// <summary>
        /// Returns the task that writes the response body, so the response is complete only once
        /// the caller awaits it.
        /// </summary>
        public static Task jktgh (
                                     HttpContext ctx
                                 )
        {
            // If no UICustomization is registered, GetService yields null and so does the option,
            // which F# reads as None; otherwise the option is Some of the service.
            var ux = ctx.RequestServices.GetService ( typeof ( UICustomization ) ) is var rxwvq &&
                     rxwvq != null &&
                     rxwvq is UICustomization u &&
                     u != null ?
                     FSharpOption<UICustomization>.Some ( u ) :
                     null! ;

            var gr = gmeez.WebPalette.nofgb ( ux ) ;
            var kvonh = gmeez.xooit ( gr ) ;

            // The content type is set before writing, since headers can no longer change once the
            // body starts.
            ctx.Response.ContentType = "text/css" ;
            return ctx.Response.WriteAsync ( kvonh ) ;
        }
    }

    internal static partial class ncjrx
    {
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute ( ( global::Microsoft.FSharp.Core.SourceConstructFlags ) 6 ) ]
        [global::System.Serializable ]
        [global::System.Runtime.CompilerServices.SpecialName ]
        [ global::System.Runtime.InteropServices.StructLayout (
              global::System.Runtime.InteropServices.LayoutKind.Auto ,
              CharSet =
                  global::System.Runtime.InteropServices.CharSet.Auto ) ]
        internal static class qycex
        {
            /// <summary>
            /// Forwards the context unchanged to lrlzz.jktgh; the HttpContext-to-Task shape matches
            /// an ASP.NET Core request delegate.
            /// </summary>
            internal static Task cqywb (
                                           HttpContext _arg1
                                       ) =>
                lrlzz.jktgh ( _arg1 ) ;
        }

        [global::Microsoft.FSharp.Core.CompilationMappingAttribute ( ( global::Microsoft.FSharp.Core.SourceConstructFlags ) 6 ) ]
        [global::System.Serializable ]
        [global::System.Runtime.CompilerServices.SpecialName ]
        [ global::System.Runtime.InteropServices.StructLayout (
              global::System.Runtime.InteropServices.LayoutKind.Auto ,
              CharSet =
                  global::System.Runtime.InteropServices.CharSet.Auto ) ]
        internal static class onuyj
        {
            /// <summary>
            /// Forwards the route builder unchanged to ncjrx.vdhwz.
            /// </summary>
            internal static void daoil (
                                           IEndpointRouteBuilder _arg1
                                       ) =>
                ncjrx.vdhwz ( _arg1 ) ;
        }
    }
}
