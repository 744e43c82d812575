/*
 * Declares a node type that can be enumerated as a sequence of jhomr items; it adds no members, so
 * sowmx supplies the enumeration.
 */
using System.Collections;
using System.Collections.Generic;


namespace fxdmr {
    internal class EnumerableNode : sowmx, nwnwa, jhomr, IEnumerable<jhomr>, IEnumerable {
        /// <summary>
        /// Forwards all four arguments unchanged to sowmx; callers may omit context, which then
        /// reaches the base as null.
        /// </summary>
        public EnumerableNode(
            nwnwa parent,
            wbbvb settings,
            jhomr source,
            hlbdj context = null
        ) : base(
            parent, 
            settings,
            source,
            context
        ) {
        }
    }
}
