/*
 * Declares a type with no members of its own, whose constructor hands every argument unchanged to
 * its base type.
 */
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq.Expressions;

namespace dgzmg
{
    internal class rrwjl : orsdn, neieu, wcmry, IEnumerable<wcmry>, IEnumerable
    {
        /// <summary>
        /// When settings is omitted, null is passed to the base constructor.
        /// </summary>
        public rrwjl(neieu owner, yghre data, wcmry parent, bewvc settings = null)
          : base(owner, data, parent, settings)
        {
        }
    }
}
