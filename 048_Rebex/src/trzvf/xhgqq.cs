/*
 * Two static wrappers pass calls straight through: gkegw hands a route builder to bjrpm, and rehyu
 * hands an HTTP context to the stylesheet handler xjrwf.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.FSharp.Core;
using Rebex.DorviFen.Common.Data;
using static trzvf.wiulu;
using System.Runtime;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Routing.Patterns;
using Microsoft.AspNetCore.Routing;
using System;
using System.Threading.Tasks;

namespace trzvf {
  internal static partial class xhgqq {
    [Serializable, CompilationMapping(SourceConstructFlags.Closure)]
    internal static class gwdet {

      internal static void gkegw(IEndpointRouteBuilder p0) => bjrpm(p0);
    }

    [Serializable, CompilationMapping(SourceConstructFlags.Closure)]
    internal static class wuwdg {

      /// <summary>
      /// The write task from xjrwf is returned unawaited, so the request finishes when that task
      /// does.
      /// </summary>
      internal static Task rehyu(HttpContext p0) => xjrwf(p0);
    }
  }
}
