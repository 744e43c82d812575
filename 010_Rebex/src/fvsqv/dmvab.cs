/*
 * Defines a type whose constructor forwards all arguments unchanged to lrcvs, adding no members.
 */
using System.Collections.Generic;

namespace fvsqv
{
    internal class dmvab : lrcvs, dpmln, apmai, IEnumerable<apmai>
    {
        /// <summary>
        /// Callers may omit filter, in which case the base receives null.
        /// </summary>
        public dmvab(dpmln fs, wqnsv target, apmai defaultItem, idrmb filter = null)
            : base(fs, target, defaultItem, filter)
        {
        }
    }
}
