/*
 * Declares a type with no members of its own that relies on its base class and enumerates yubaf
 * items.
 */
using System.Collections.Generic;
using System.Collections;

namespace byizj
{
    internal class mzinn : qrbyp, fdplt, yubaf, System.Collections.Generic.IEnumerable<yubaf>, System.Collections.IEnumerable
    {
        /// <summary>
        /// All arguments go unchanged to the base constructor, and an omitted context is passed as
        /// null.
        /// </summary>
        public mzinn(fdplt source, otezj options, yubaf parent, ijbxw context = null) : base(source, options, parent, context)
        {
        }
    }
}
