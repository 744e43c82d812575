using System;

namespace ntcst
{
    /// <summary>
    /// Represents an SSH authentication agent.
    /// </summary>
    public abstract class PageantRaw
    {
        private const string msg_not_supported_linux = "OpenSSH authentication agent is not supported on this platform.";
        private const string msg_not_supported_win = "Pageant authentication agent is not supported on this platform.";
        private const string msg_not_supported = "Legacy Pageant authentication agent is not supported on this platform.";

        /// <summary>
        /// Each agent is built only once, on first use. The default Lazy mode lets a single thread
        /// run the constructor even under concurrent access.
        /// </summary>
        private static readonly Lazy<OpenSshAgent> currentOpenSsh = new Lazy<OpenSshAgent>();
        private static readonly Lazy<PageantAgent> currentPageant = new Lazy<PageantAgent>();
        private static readonly Lazy<LegacyPageantAgent> currentLegacyPageant = new Lazy<LegacyPageantAgent>();

        /// <summary>
        /// Gets the kind of the agent.
        /// </summary>
        public abstract rxdib Kind { get; }

        internal abstract awzha InternalAgent { get; }

        /// <summary>
        /// Each call goes to the inner agent again, and nothing is cached here.
        /// </summary>
        internal vwwcz<eikfa> GetIdentities()
        {
            return InternalAgent.tfdip();
        }

        /// <summary>
        /// Gets a <see cref="PageantRaw"/> object representing the current OpenSSH agent.
        /// </summary>
        /// <exception cref="PlatformNotSupportedException"><see cref="OpenSshSupported"/> is <see langword="false"/> on the current platform.</exception>
        public static PageantRaw CurrentOpenSsh
        {
            get
            {
                // The support check runs before Value, so an agent is never constructed on a
                // platform that lacks it.
                if (!OpenSshSupported)
                    throw new PlatformNotSupportedException(msg_not_supported_linux);
                return currentOpenSsh.Value;
            }
        }

        /// <summary>
        /// Gets a <see cref="PageantRaw"/> object representing the Pageant agent.
        /// </summary>
        /// <exception cref="PlatformNotSupportedException"><see cref="PageantSupported"/> is <see langword="false"/> on the current platform.</exception>
        public static PageantRaw CurrentPageant
        {
            get
            {
                // Pageant and legacy Pageant test the same flag, so either both are available or
                // neither is.
                if (!PageantSupported)
                    throw new PlatformNotSupportedException(msg_not_supported_win);
                return currentPageant.Value;
            }
        }

        /// <summary>
        /// Gets a <see cref="PageantRaw"/> object representing the legacy Pageant agent.
        /// </summary>
        /// <exception cref="PlatformNotSupportedException"><see cref="LegacyPageantSupported"/> is <see langword="false"/> on the current platform.</exception>
        public static PageantRaw CurrentLegacyPageant
        {
            get
            {
                if (!LegacyPageantSupported)
                    throw new PlatformNotSupportedException(msg_not_supported);
                return currentLegacyPageant.Value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether OpenSSH agent authentication is supported on the current platform.
        /// </summary>
        public static bool OpenSshSupported => true;

        /// <summary>
        /// Gets a value indicating whether Pageant authentication is supported on the current platform.
        /// </summary>
        public static bool PageantSupported => bcvww.pnjbe;

        /// <summary>
        /// Gets a value indicating whether legacy Pageant authentication is supported on the current platform.
        /// </summary>
        public static bool LegacyPageantSupported => bcvww.pnjbe;

        /// <summary>
        /// The constructor is protected, but InternalAgent is internal abstract. Only this assembly
        /// can therefore provide concrete agents.
        /// </summary>
        protected PageantRaw()
        {
        }

        #region helper classes

        internal sealed class OpenSshAgent : PageantRaw
        {
            private readonly awzha _inner;

            public OpenSshAgent()
            {
                 // OpenSSH is always reported as supported, so the transport type is chosen here.
                 // It uses jzoyu when bcvww.pnjbe is false and the same xtzgh type as Pageant when
                 // it is true.
                 if (!bcvww.pnjbe)
                    _inner = new xrspa<jzoyu>(rxdib.rysyo, 200);
                 else
                    _inner = new xrspa<xtzgh>(rxdib.rysyo, 200);
            }

            /// <summary>
            /// This must equal the rxdib value passed to xrspa in the constructor. The other two
            /// agents follow the same rule.
            /// </summary>
            public override rxdib Kind => rxdib.rysyo;

            internal override awzha InternalAgent => _inner;
        }

        internal sealed class PageantAgent : PageantRaw
        {
            private readonly awzha _inner;

            public PageantAgent()
            {
                _inner = new xrspa<xtzgh>(rxdib.zigkp, 200);
            }

            public override rxdib Kind => rxdib.zigkp;

            internal override awzha InternalAgent => _inner;
        }

        internal sealed class LegacyPageantAgent : PageantRaw
        {
            private readonly awzha _inner;

            public LegacyPageantAgent()
            {
                _inner = new xrspa<tavuh>(rxdib.apjrr, 200);
            }

            public override rxdib Kind => rxdib.apjrr;

            internal override awzha InternalAgent => _inner;
        }

        #endregion
    }
}
