/*
 * Declares an eobdp subclass that enumerates aqekz items, inheriting every interface member from
 * its base.
 */
using System.Collections;
using System.Collections.Generic;

namespace juwep
{
    internal class iujdb : eobdp, plmvl, aqekz, System.Collections.Generic.IEnumerable<aqekz>, System.Collections.IEnumerable
    {
        /// <summary>
        /// Forwards all arguments unchanged to eobdp; filteredItems is null when omitted.
        /// </summary>
        public iujdb(plmvl owner, jegsc fsInfos, aqekz par, bpisc filteredItems = null)
            : base(owner, fsInfos, par, filteredItems)
        {
        }
    }
}
