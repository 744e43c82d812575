/*
 * Gives a static Configure entry point that passes an endpoint route builder straight to
 * gpmbz.pycjf.
 */
using Microsoft.AspNetCore.Routing;

namespace kkyzm {
    internal static partial class gpmbz {
        internal static class WebApp {
            internal static void Configure(global::Microsoft.AspNetCore.Routing.IEndpointRouteBuilder p0)
                => gpmbz.pycjf(p0);
        }
    }
}
