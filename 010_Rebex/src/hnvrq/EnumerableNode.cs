/*
 * Marks an idacy node as enumerable over ccifx items; idacy must supply every interface member.
 */
using System.Collections.Generic;

namespace hnvrq {
    internal class EnumerableNode : idacy, spqwq, ccifx, IEnumerable<ccifx>, System.Collections.IEnumerable {
        /// <summary>
        /// Forwards all four arguments, including an omitted settings as null, unchanged to the
        /// idacy constructor.
        /// </summary>
        public EnumerableNode(spqwq owner, fsmyz info, ccifx inner, smnus settings = null)
            : base(owner, info, inner, settings) {

        }
     }
}
