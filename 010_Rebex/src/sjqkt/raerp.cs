/*
 * IValueFormatter that forwards Format to an inner formatter. By default that is nictg.cbdgf, read
 * when the parameterless constructor runs, and a null inner formatter is rejected at construction.
 */
using System;

namespace sjqkt {
    internal class raerp : IValueFormatter {

        private readonly IValueFormatter generator;

        public raerp() : this(nictg.cbdgf) {
        }

        public raerp(IValueFormatter globalProtocolNameGenerator) {
            if (globalProtocolNameGenerator == null) {
                throw new ArgumentNullException($"globalProtocolNameGenerator");
            }
            this.generator = globalProtocolNameGenerator;
        }

        public string Format<TA>(TA value) {
            return this.generator.Format<TA>(value);
        }
    }
}
