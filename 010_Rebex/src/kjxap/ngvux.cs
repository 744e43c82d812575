/*
 * Declares ngvux, which adds no members; its omsxy enumeration must come from members inherited
 * through thary.
 */
using System.Collections.Generic;

namespace kjxap
{
    internal class ngvux : thary, trmuw, omsxy, IEnumerable<omsxy>, System.Collections.IEnumerable
    {

        /// <summary>
        /// The token argument may be omitted, defaulting to null, and every argument goes unchanged
        /// to the base constructor.
        /// </summary>
        public ngvux(
            trmuw context,
            ekred solution,
            omsxy parent,
            xjqnb token = null)
            : base(
                context,
                solution,
                parent,
                token)
        {
        }
    }
}
