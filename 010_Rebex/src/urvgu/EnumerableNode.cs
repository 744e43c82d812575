/*
 * Declares a vkyyx node that can also be enumerated as a sequence of ftgyd items, with all
 * behavior inherited from vkyyx.
 */
using System.Collections.Generic;

namespace urvgu
{
    internal class EnumerableNode : vkyyx, nglrx, ftgyd, IEnumerable<ftgyd>, System.Collections.IEnumerable
    {
        /// <summary>
        /// All arguments, including settings (null when omitted), go unchanged to the base
        /// constructor.
        /// </summary>
        public EnumerableNode(nglrx parent, dlzxw context, ftgyd source, nicrt settings = null)
            : base(parent, context, source, settings)
        { }
    }
}
