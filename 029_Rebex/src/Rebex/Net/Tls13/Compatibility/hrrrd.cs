/*
 * Supplies two handshake hooks. The first is a factory for a callback that logs the arrival of
 * ChangeCipherSpec and passes the context's molit on as a wcfsy in state npjsp.ugjnu. The second
 * is a predicate over a node output.
 */
using System;

namespace Rebex.Net.Tls13.Compatibility
{
    internal static class hrrrd
    {
        public static Func<noeyl, npjsp, zzinr, enist<npjsp, xyeyp<wcfsy>>> ovwbu(rsjzl log)
        {
            if (log == null)
            {
                throw new System.ArgumentNullException(nameof(log));
            }

            return (_, state, context) =>
            {
                log.bezyd(LogLevel.Info, "TLS", "CipherSpec:ChangeCipherSpec was received.");
                // If molit is not a wcfsy, the as-cast hands null to fgxhb.nrbbv.
                return smkhe.mvtoh<xyeyp<wcfsy>, npjsp>(npjsp.ugjnu, fgxhb.nrbbv<wcfsy>(context.molit as wcfsy));
            };
        }

        /// <summary>
        /// True only when output.uiqfy holds and the value has sodvv ecxqi.pqbxs and tcspv
        /// hdsed.holbi. The context is not read.
        /// </summary>
        public static bool lqcvu(xyeyp<noeyl> output, zzinr context)
        {
            return output.uiqfy && output.gvqyq.sodvv == ecxqi.pqbxs && output.gvqyq.tcspv == hdsed.holbi;
        }
    }
}
