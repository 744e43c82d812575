/*
 * Adds no members of its own; ncqet supplies every interface member, including enumeration of
 * cfiid values.
 */
using System.Security.Cryptography;
using System.Collections.Generic;

namespace blqzs
{
    internal class egzlv : ncqet, oflbj, cfiid, System.Collections.Generic.IEnumerable<cfiid>, System.Collections.IEnumerable
    {
        /// <summary>
        /// Passes all arguments to ncqet unchanged; omitted options arrive there as null.
        /// </summary>
        public egzlv(oflbj parent, mpdpg provider, cfiid node, lopqy options = null) : base(parent, provider, node, options)
        {}
    }
}
