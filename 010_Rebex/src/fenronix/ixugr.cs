/*
 * Defines a class whose only own member is a constructor forwarding to its base.
 */
using System.Collections;
using System.Collections.Generic;

namespace fenronix
{
    class ixugr : ehcie, fvtum, grrup, IEnumerable<grrup>, IEnumerable {
        /// <summary>
        /// Passes all four arguments unchanged to the base constructor; settings defaults to null.
        /// </summary>
        public ixugr(fvtum owner, agwhl context, grrup parent, dexjs settings = null) : base(owner, context, parent, settings) {}
    }
}
