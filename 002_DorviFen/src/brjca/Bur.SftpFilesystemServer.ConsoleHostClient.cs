/*
 * Starts a host process for a console session by picking one of three launchers from the request
 * settings. pvwod and bnomh are convenience layers: they pack loose arguments into a yadtl and
 * adapt callbacks before calling jvrdc, and bnomh also bundles the result with its input pipe and
 * an output draterior.
 */
using System;
using System.Threading.Tasks;

namespace brjca
{
    public static class hckge
    {
        /// <summary>Spawns Host</summary>
        public static async Task<krcgr> jvrdc(yadtl p0)
        {
            if (p0 == null) throw new ArgumentNullException(g.w(19555));
            var hasFramework = p0.rsbwy != null;
            // Impersonation is used only when a framework name is also set; impersonation data
            // without a framework name falls through to bfzws.doqlu.
            var impersonated = p0.rjxko != null && hasFramework;
            if (impersonated)
            {
                return await yxlyr.rewtb(p0).ConfigureAwait(false);
            }
            if (hasFramework)
            {
                return aphrw.davod(p0);
            }
            return bfzws.doqlu(p0);
        }

        public static Task<krcgr> pvwod(string frameworkName, short terminalWidth, short terminalHeight, qcsko impersonationData, string cliArguments, string cliToken, Action<qoakk> terminateCallback) => jvrdc(new yadtl { guvkp = cliArguments, rjxko = impersonationData, sdnzt = terminateCallback, rfwpf = cliToken, azssc = terminalWidth, qlqey = terminalHeight, rsbwy = frameworkName });
        public static async Task<znzme> bnomh(string frameworkName, short terminalWidth, short terminalHeight, qcsko impersonationData, dledh terminateCallback, string cliArguments, string cliToken)
        {
            // The dledh callback is adapted to Action<qoakk> by casting each exit code to int.
            var result = await pvwod(frameworkName, terminalWidth, terminalHeight, impersonationData, cliArguments, cliToken, exitCode => terminateCallback.jukgw((int)exitCode)).ConfigureAwait(false);
            // The terminate callback is also given to the output draterior.
            return new znzme(result, result.yjidw, osege.rhchb(result.rxhbl, terminateCallback));
        }
    }
}
