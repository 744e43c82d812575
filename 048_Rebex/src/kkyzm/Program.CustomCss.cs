/*
 * Gives a static handler that forwards the HTTP context to hnbxg.caqkv, which writes the CSS
 * response.
 */
using Microsoft.AspNetCore.Http;

namespace kkyzm {
    internal static partial class gpmbz {
        internal static class CustomCss {
            internal static global::System.Threading.Tasks.Task Handle(global::Microsoft.AspNetCore.Http.HttpContext p0)
                => global::kkyzm.hnbxg.caqkv(p0);
        }
    }
}
