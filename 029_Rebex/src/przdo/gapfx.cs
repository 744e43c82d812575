namespace przdo
{
    using System;

    /// <summary>
    /// Abstraction of communication with SSH key agent.
    /// </summary>
    public abstract class gapfx
    {
        private const string openSshNotSupportedMessage = "OpenSSH authentication agent is not supported on this platform.";
        private const string pageantNotSupportedMessage = "Pageant authentication agent is not supported on this platform.";
        private const string legacyPageantNotSupportedMessage = "Legacy Pageant authentication agent is not supported on this platform.";

        /// <summary>
        /// Each Lazy builds its agent on first use and then returns that same instance for the
        /// whole process. The default Lazy constructor makes creation thread-safe.
        /// </summary>
        private static readonly Lazy<wlwwm> openSshAgent = new Lazy<wlwwm>();
        private static readonly Lazy<kgoxp> pageantAgent = new Lazy<kgoxp>();
        private static readonly Lazy<dzvcy> legacyPageantAgent = new Lazy<dzvcy>();

        protected gapfx()
        {
        }

        /// <summary>
        /// Gets the type of this agent.
        /// </summary>
        public abstract zbesc vcdcm { get; }

        internal abstract ydjpg xbwbz { get; }

        internal vtjyj<yxfeb> cdirr()
        {
            // Each call goes through the agent client; this class keeps nothing between calls.
            return this.xbwbz.skdzj();
        }

        /// <summary>
        /// Gets default implementation of <see cref="gapfx"/> for OpenSSH authentication agent.
        /// </summary>
        public static gapfx nzbxy
        {
            get
            {
                // hkesp always returns true, so this check never throws as the code stands.
                if (!hkesp)
                    throw new PlatformNotSupportedException(gp.he(5395));
                return openSshAgent.Value;
            }
        }

        /// <summary>
        /// Gets default implementation of <see cref="gapfx"/> for Pageant authentication agent.
        /// </summary>
        public static gapfx hfjkt
        {
            get
            {
                // Checking first keeps an unsupported platform from ever constructing the Pageant
                // agent.
                if (!gqluu)
                    throw new PlatformNotSupportedException(gp.he(5459));
                return pageantAgent.Value;
            }
        }

        /// <summary>
        /// Gets default implementation of <see cref="gapfx"/> for legacy Pageant authentication agent.
        /// </summary>
        public static gapfx jgory
        {
            get
            {
                // The check uses the same condition as gqluu, so both Pageant variants are
                // available together or not at all.
                if (!xdiuz)
                    throw new PlatformNotSupportedException(gp.he(2707));
                return legacyPageantAgent.Value;
            }
        }

        /// <summary>
        /// Determines whether OpenSSH authentication agent is supported on current platform.
        /// </summary>
        /// <value><c>true</c> if OpenSSH authentication agent is supported; otherwise, <c>false</c>.</value>
        public static bool hkesp
        {
            get { return true; }
        }

        /// <summary>
        /// Determines whether Pageant authentication agent is supported on current platform.
        /// </summary>
        /// <value><c>true</c> if Pageant authentication agent is supported; otherwise, <c>false</c>.</value>
        public static bool gqluu
        {
            get { return xrpcj.eypsd; }
        }

        /// <summary>
        /// Determines whether legacy Pageant authentication agent is supported on current platform.
        /// </summary>
        /// <value><c>true</c> if legacy Pageant authentication agent is supported; otherwise, <c>false</c>.</value>
        public static bool xdiuz
        {
            get { return xrpcj.eypsd; }
        }

        /// <summary>
        /// Represents default implementation of <see cref="gapfx"/> for OpenSSH authentication agent.
        /// </summary>
        internal sealed class wlwwm : gapfx
        {
            private readonly ydjpg agentClient;

            public wlwwm()
            {
                // The client type is picked by the same platform flag that gates Pageant, so the
                // OpenSSH agent uses a different client type on each side of that flag.
                if (!xrpcj.eypsd)
                    this.agentClient = new jjeba<xsevy>(zbesc.lsotz, 200);
                else
                    this.agentClient = new jjeba<zdxni>(zbesc.lsotz, 200);
            }

            public override zbesc vcdcm
            {
                get { return zbesc.lsotz; }
            }

            internal override ydjpg xbwbz
            {
                get { return this.agentClient; }
            }
        }

        /// <summary>
        /// Represents default implementation of <see cref="gapfx"/> for Pageant authentication agent.
        /// </summary>
        internal sealed class kgoxp : gapfx
        {
            private readonly ydjpg agentClient;

            public kgoxp()
            {
                // Unlike wlwwm, this uses zdxni unconditionally; the guard in hfjkt is what keeps
                // it off unsupported platforms.
                this.agentClient = new jjeba<zdxni>(zbesc.hguss, 200);
            }

            public override zbesc vcdcm
            {
                get { return zbesc.hguss; }
            }

            internal override ydjpg xbwbz
            {
                get { return this.agentClient; }
            }
        }

        /// <summary>
        /// Represents default implementation of <see cref="gapfx"/> for legacy Pageant authentication agent.
        /// </summary>
        internal sealed class dzvcy : gapfx
        {
            private readonly ydjpg agentClient;

            public dzvcy()
            {
                // This agent uses its own client type, ayuge, and is kept apart from the newer
                // Pageant agent.
                this.agentClient = new jjeba<ayuge>(zbesc.kxkry, 200);
            }

            public override zbesc vcdcm
            {
                get { return zbesc.kxkry; }
            }

            internal override ydjpg xbwbz
            {
                get { return this.agentClient; }
            }
        }
    }
}
