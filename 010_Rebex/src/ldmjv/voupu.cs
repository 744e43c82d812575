/*
 * Declares a nripc subtype that enumerates qwxnz items and adds nothing beyond a forwarding
 * constructor.
 */
using System.Collections.Generic;

namespace ldmjv
{
    internal class voupu : nripc, zgajx, qwxnz, IEnumerable<qwxnz>, System.Collections.IEnumerable
    {
        /// <summary>
        /// When options is omitted, null is what goes to the base.
        /// </summary>
        public voupu(zgajx owner, fpzgq provider, qwxnz node, rlidh options = null) : base(owner, provider, node, options)
        {
        }
    }
}
