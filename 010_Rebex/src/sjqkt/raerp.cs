using System;

namespace sjqkt {
    /// <summary>
    /// Forwards name generation to the given generator, by default the global one.
    /// </summary>
    internal class raerp : vlcpe {

        private readonly vlcpe generator;

        public raerp() : this(nictg.cbdgf) {
        }

        public raerp(vlcpe globalProtocolNameGenerator) {
            if (globalProtocolNameGenerator == null) {
                throw new ArgumentNullException($"globalProtocolNameGenerator");
            }
            this.generator = globalProtocolNameGenerator;
        }

        public string sjxap<TA>(TA value) {
            return this.generator.sjxap<TA>(value);
        }
    }
}
