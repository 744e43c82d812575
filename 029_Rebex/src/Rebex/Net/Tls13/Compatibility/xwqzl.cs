/*
 * Builds pipeline callbacks that feed handshake records to one shared gezad. As soon as the gezad
 * reports a negotiated version, the output is replaced with the mkwdn from ChangeCipherSpec. uifeb
 * handles one xfdmg per call, and lhrsy walks the messages inside a jugcv. Both callbacks pass the
 * output through unchanged until then, and after completion every record is ignored.
 */
using System;

namespace Rebex.Net.Tls13.Compatibility
{
    internal static class xwqzl
    {
        public static Func<xyeyp<xfdmg>, npjsp, zzinr, enist<npjsp, xyeyp<xfdmg>>> uifeb(gezad state)
        {
            if (state == null)
            {
                throw new ArgumentNullException(nameof(state));
            }

            // The incoming npjsp is ignored, and every path, CreateResult included, returns
            // npjsp.ugjnu.
            return (output, _, context) =>
            {
                if (!OnClientHelloMessageReceived(output.gvqyq, state))
                {
                    return smkhe.mvtoh<xyeyp<xfdmg>, npjsp>(npjsp.ugjnu, output);
                }

                return CreateResult<xfdmg>(state, context);
            };
        }

        public static Func<xyeyp<jugcv>, npjsp, zzinr, enist<npjsp, xyeyp<jugcv>>> lhrsy(gezad state)
        {
            if (state == null)
            {
                throw new ArgumentNullException(nameof(state));
            }

            return (output, _, context) =>
            {
                // Messages whose hztou is set are skipped. Processing stops at the first message
                // that completes negotiation, so later messages in the same jugcv never reach
                // nwark.
                var enumerator = output.gvqyq.vvsaj.pagvq();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        var message = enumerator.Current.uubty;

                        if (!message.hztou && OnClientHelloMessageReceived(message, state))
                        {
                            return CreateResult<jugcv>(state, context);
                        }
                    }
                }
                finally
                {
                    // Disposing here covers the early return from inside the loop as well as any
                    // exception.
                    enumerator.Dispose();
                }

                return smkhe.mvtoh<xyeyp<jugcv>, npjsp>(npjsp.ugjnu, output);
            };
        }

        /// <summary>
        /// Returns true only for the record that first makes ProtocolYetNegotiated true.
        /// ChangeCipherSpec then sets IsCompleted, and the first check turns away every later
        /// record before nwark runs.
        /// </summary>
        private static bool OnClientHelloMessageReceived(xfdmg record, gezad state)
        {
            // Ignore messages once the result was created
            if (state.IsCompleted)
            {
                return false;
            }

            // Notify our state manager that a handshake message was received
            state.nwark(record);

            if (!state.ProtocolYetNegotiated)
            {
                return false;
            }

            return true;
        }

        private static enist<npjsp, xyeyp<TR>> CreateResult<TR>(gezad state, zzinr context)
        {
            // If molit is not a wcfsy, result is null and goes to ChangeCipherSpec as null.
            wcfsy result = context.molit as wcfsy;

            // ChangeCipherSpec marks the state completed and clears its records, so it runs
            // exactly once, here.
            xyeyp<TR> io = fgxhb.uzdza<TR>(state.ChangeCipherSpec(result));

            return smkhe.mvtoh<xyeyp<TR>, npjsp>(npjsp.ugjnu, io);
        }
    }
}
