/*
 * Declares a wmsfo subclass that also enumerates xgjtt items, adding no members of its own.
 */
using System.Collections;
using System.Collections.Generic;

namespace vjveh {
    class eqszt : wmsfo, kjreq, xgjtt, IEnumerable<xgjtt>, IEnumerable
    {
        /// <summary>
        /// All four arguments pass unchanged to the base; filter defaults to null.
        /// </summary>
        public eqszt(kjreq stream, tgczr listeners, xgjtt @object, huvcy filter = null) : base(stream, listeners, @object, filter)
        {
        }
    }
}
