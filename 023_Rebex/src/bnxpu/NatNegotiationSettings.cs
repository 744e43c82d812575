/*
 * Holds mutable options for a NAT negotiation: four on/off switches for a DNS server and three
 * kinds of STUN binding, a primary and a secondary tobnb value, and an internal flag to skip NAT
 * traversal. Each property is a plain get/set over a backing field with no validation, so any
 * combination of values can be set.
 */
namespace bnxpu
{
    internal class NatNegotiationSettings
    {
        public bool UseDnsServer
        {
            get => useDnsServer;
            set => useDnsServer = value;
        }
        private bool useDnsServer = false;
        public bool UsePrimaryStunBinding
        {
            get => usePrimaryStunBinding;
            set => usePrimaryStunBinding = value;
        }
        private bool usePrimaryStunBinding = true;
        public bool UseSecondaryStunBinding
        {
            get => useSecondaryStunBinding;
            set => useSecondaryStunBinding = value;
        }
        private bool useSecondaryStunBinding = true;
        public bool UseExtendedStunBinding
        {
            get => useExtendedStunBinding;
            set => useExtendedStunBinding = value;
        }
        private bool useExtendedStunBinding = false;
        /// <summary>
        /// No check keeps PrimaryProtocol and SecondaryProtocol apart, so both may hold the same
        /// tobnb value.
        /// </summary>
        public tobnb PrimaryProtocol
        {
            get => primaryProtocol;
            set => primaryProtocol = value;
        }
        private tobnb primaryProtocol = tobnb.vwzvj;
        public tobnb SecondaryProtocol
        {
            get => secondaryProtocol;
            set => secondaryProtocol = value;
        }
        private tobnb secondaryProtocol = tobnb.gdrft;
        /// <summary>
        /// Internal, so code outside the assembly cannot set it; it defaults to false.
        /// </summary>
        internal bool SkipNatTraversal
        {
            get => skipNatTraversal;
            set => skipNatTraversal = value;
        }
        private bool skipNatTraversal = false;
        /// <summary>
        /// Assigns the same defaults as the field initializers: primary and secondary STUN on, DNS
        /// and extended STUN off, protocols vwzvj and gdrft.
        /// </summary>
        internal NatNegotiationSettings()
        {
            UsePrimaryStunBinding = true;
            UseSecondaryStunBinding = true;
            PrimaryProtocol = tobnb.vwzvj;
            SecondaryProtocol = tobnb.gdrft;
        }
    }
}
