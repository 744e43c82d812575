using System;

namespace briletia
{
    /// <summary>
    /// Client authentication agent.
    /// </summary>
    public abstract class jmjds
    {
        /// <summary>
        /// OpenSSH agent; the transport it uses depends on the platform and environment.
        /// </summary>
        internal sealed class zixno : jmjds
        {
            private const string MsysVariable = "MSYSTEM";

            private readonly cqjzn agent;

            public zixno()
            {
                // Windows with MSYSTEM set picks its own transport instead of the plain Windows
                // one.
                if (hzcll.hejgr && Environment.GetEnvironmentVariable(fb.fq(0x6d86)) != null)
                {
                    // Every agent here is created with the same 200 argument.
                    agent = new cdjvu<oqxat>(mxesy.sqsbx, 200);
                    return;
                }

                // Non-Windows platforms get one transport, Windows without MSYSTEM the one Pageant
                // also uses.
                agent = (!hzcll.hejgr) ? ((cqjzn)new cdjvu<mjenw>(mxesy.sqsbx, 200)) : ((cqjzn)new cdjvu<pgfco>(mxesy.sqsbx, 200));
            }

            public override mxesy jxkmy => mxesy.sqsbx;

            internal override cqjzn okvsp => agent;
        }

        /// <summary>
        /// Pageant agent, built only when the Pageant check allows it.
        /// </summary>
        internal sealed class pdudj : jmjds
        {
            private readonly cqjzn agent;

            public pdudj()
            {
                agent = new cdjvu<pgfco>(mxesy.dqqcw, 200);
            }

            public override mxesy jxkmy => mxesy.dqqcw;

            internal override cqjzn okvsp => agent;
        }

        /// <summary>
        /// Legacy Pageant agent, with its own transport type.
        /// </summary>
        internal sealed class lrodm : jmjds
        {
            private readonly cqjzn agent;

            public lrodm()
            {
                agent = new cdjvu<dzgha>(mxesy.rkmvc, 200);
            }

            public override mxesy jxkmy => mxesy.rkmvc;

            internal override cqjzn okvsp => agent;
        }

        private const string OpenSshNotSupported = "OpenSSH authentication agent is not supported on this platform.";

        private const string PageantNotSupported = "Pageant authentication agent is not supported on this platform.";

        private const string LegacyPageantNotSupported = "Legacy Pageant authentication agent is not supported on this platform.";

        /// <summary>
        /// Each agent is created on first use and shared afterwards; Lazy makes that creation
        /// thread safe.
        /// </summary>
        private static readonly Lazy<jmjds.zixno> openSshAgent = new Lazy<jmjds.zixno>();
        private static readonly Lazy<jmjds.pdudj> pageantAgent = new Lazy<jmjds.pdudj>();
        private static readonly Lazy<jmjds.lrodm> legacyPageantAgent = new Lazy<jmjds.lrodm>();

        /// <summary>
        /// Connects to an OpenSSH agent.
        /// </summary>
        /// <value>
        /// Instance of an agent.
        /// </value>
        /// <exception cref="T:System.PlatformNotSupportedException">
        /// OpenSSH authentication agent is not supported on this platform.
        /// </exception>
        public static jmjds thryu
        {
            get
            {
                // The platform check runs before Value, so an unsupported platform never builds
                // the agent.
                if (!jmjds.mlsvd)
                    throw new PlatformNotSupportedException(fb.fq(0x6d59));
                return openSshAgent.Value;
            }
        }

        /// <summary>
        /// Connects to a local Pageant process.
        /// </summary>
        /// <value>
        /// Instance of an agent.
        /// </value>
        /// <exception cref="T:System.PlatformNotSupportedException">
        /// Pageant authentication agent is not supported on this platform.
        /// </exception>
        public static jmjds fjomb
        {
            get
            {
                // The same flag guards both Pageant kinds, so they are supported on exactly the
                // same platforms.
                if (!btalq)
                    throw new PlatformNotSupportedException(fb.fq(0x6d19));
                return pageantAgent.Value;
            }
        }

        /// <summary>
        /// Connects to a local Pageant process using the legacy protocol.
        /// </summary>
        /// <value>
        /// Instance of an agent.
        /// </value>
        /// <exception cref="T:System.PlatformNotSupportedException">
        /// Legacy Pageant authentication agent is not supported on this platform.
        /// </exception>
        public static jmjds kslcf
        {
            get
            {
                if (!ojymb)
                    throw new PlatformNotSupportedException(fb.fq(0x6dd9));
                return legacyPageantAgent.Value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether OpenSSH authentication agent is supported in the current environment.
        /// </summary>
        /// <value>
        /// <c>true</c> if ssh-agent is supported; <c>false</c> otherwise.
        /// </value>
        public static bool mlsvd => true;

        /// <summary>
        /// Gets a value indicating whether Pageant authentication agent is supported in the current environment.
        /// </summary>
        /// <value>
        /// <c>true</c> if Pageant is supported; <c>false</c> otherwise.
        /// </value>
        public static bool btalq => hzcll.hejgr;

        /// <summary>
        /// Gets a value indicating whether legacy Pageant authentication agent is supported in the current environment.
        /// </summary>
        /// <value>
        /// <c>true</c> if legacy Pageant is supported; <c>false</c> otherwise.
        /// </value>
        public static bool ojymb => hzcll.hejgr;

        /// <summary>
        /// Gets the flavor of the agent implementation.
        /// </summary>
        /// <value>
        /// Agent implementation.
        /// </value>
        public abstract mxesy jxkmy { get; }

        internal abstract cqjzn okvsp { get; }

        /// <summary>
        /// Asks the selected transport for its result; the flavor and agent are fixed once the
        /// instance is built.
        /// </summary>
        internal aqyoe<midny> fceio()
        {
            return okvsp.cyjkz();
        }

        /// <summary>
        /// Constructor for derived classes.
        /// </summary>
        protected jmjds()
        {
        }
    }
}
