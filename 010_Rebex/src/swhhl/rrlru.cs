/*
 * Implements cmfxm by forwarding Format to another cmfxm, which is phsnf.zfelz by default. The
 * constructor rejects a null generator.
 */
using System;

namespace swhhl
{
    internal class rrlru : cmfxm
    {
        private readonly cmfxm innerGenerator;

        public rrlru()
            : this(phsnf.zfelz)
        {
        }

        public rrlru(cmfxm globalProtocolNameGenerator)
        {
            if (globalProtocolNameGenerator == null)
            {
                throw new ArgumentNullException(nameof(globalProtocolNameGenerator));
            }

            this.innerGenerator = globalProtocolNameGenerator;
        }

        public string Format<TA>(TA otherFactoryProduct)
        {
            return this.innerGenerator.Format(otherFactoryProduct);
        }
    }
}
