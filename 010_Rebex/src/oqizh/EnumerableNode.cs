/*
 * Declares a node type that can be enumerated as aysma items and adds only a constructor.
 */
using System.Collections;
using System.Collections.Generic;
namespace oqizh
{
    internal class EnumerableNode : dbyah, zhycv, aysma, System.Collections.Generic.IEnumerable<aysma>, System.Collections.IEnumerable
    {
        #region Constructor

        /// <summary>
        /// Passes every argument unchanged to the base constructor; options defaults to null.
        /// </summary>
        public EnumerableNode(zhycv owner, frccp context, aysma inner, cpffk options = null) : base(owner, context, inner, options) {}

        #endregion
    }
}
