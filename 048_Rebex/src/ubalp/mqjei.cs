/*
 * Holds two static wrapper classes, each with a single method that forwards its argument
 * unchanged. One passes an HTTP context to vdpum.iiwdh and returns that method's task. The other
 * hands an endpoint route builder to trjdr.
 */
using Microsoft.FSharp.Core;
using System;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.AspNetCore;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

using Fable.Remoting.Server;
using Fable.Remoting.AspNetCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace ubalp
{
  internal static partial class mqjei
  {
    [CompilationMapping((SourceConstructFlags) 6)]
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [CompilerGenerated]
    internal static class gzshb
    {
      internal static global::System.Threading.Tasks.Task pmpyp(global::Microsoft.AspNetCore.Http.HttpContext p0)
      {
        // The task is returned as is, so the request finishes only when the stylesheet write in
        // vdpum.iiwdh completes.
        return global::ubalp.vdpum.iiwdh(p0);
      }
    }

    [CompilationMapping((SourceConstructFlags) 6)]
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [CompilerGenerated]
    internal static class mehhh
    {
      internal static void vzvig(global::Microsoft.AspNetCore.Routing.IEndpointRouteBuilder p0)
      {
        // Passes the builder straight to trjdr and does no checks of its own.
        mqjei.trjdr(p0);
      }
    }
  }
}
