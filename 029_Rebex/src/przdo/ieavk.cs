/*
 * Represents an extension of any rwvrz type built from a type, raw data and a side. Both overrides
 * throw NotImplementedException naming mmlfm, so an instance can be held but never sized or
 * written.
 */
using System;
using Rebex;

namespace przdo
{
    internal class ieavk : uucuq
    {
        private const string UnknownExtensionMessage = "Could not process unknown extension {0}.";

        public ieavk(rwvrz type, ArrayView<byte> data, nqscu side)
            : base(type, data, side)
        {
        }

        protected override void yioia(snwfy writer)
        {
            throw new NotImplementedException(roihn.ihwnc(gp.he(37822), (object)mmlfm));
        }

        protected override ushort nnwlm()
        {
            throw new NotImplementedException(roihn.ihwnc(gp.he(37822), (object)mmlfm));
        }
    }
}
