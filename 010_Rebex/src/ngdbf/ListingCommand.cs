/*
 * Declares a command type with no members of its own besides a constructor forwarding to xhvsa.
 */
using System.Collections;
using System.Collections.Generic;

namespace ngdbf {
    internal class ListingCommand : xhvsa, wvaui, jxsla, IEnumerable<jxsla>, IEnumerable {

        /// <summary>
        /// Omitted options pass null; every argument goes to the base constructor unchanged.
        /// </summary>
        public ListingCommand(wvaui parent, uehqv sequence, jxsla item, jqera options = null) : base(parent, sequence, item, options) { }
    }
}
