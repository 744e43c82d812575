/*
 * Declares a class with no members beyond a constructor, so its behavior comes from its base type.
 */
using System.Collections;
using System.Collections.Generic;


namespace itdtf
{
    class jkpva : vgtbc, zqmhr, rlrlf, System.Collections.Generic.IEnumerable<rlrlf>, System.Collections.IEnumerable
    {
        /// <summary>
        /// Passes every argument unchanged to the base constructor; httpResponse is null when
        /// omitted.
        /// </summary>
        public jkpva(zqmhr context, fxzwd observer, rlrlf owner, gilaw httpResponse = null)
            : base(context, observer, owner, httpResponse)
        {
        }
    }
}
