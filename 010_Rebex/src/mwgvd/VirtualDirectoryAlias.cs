/*
 * Declares an alias type that is enumerable over lnymk items, with construction left entirely to
 * its base class.
 */
using System.Collections;
using System.Collections.Generic;

namespace mwgvd
{
    class VirtualDirectoryAlias : leetu, jwgsi, lnymk, IEnumerable<lnymk>, IEnumerable
    {
        /// <summary>
        /// Passes all four arguments unchanged to the base constructor; if vfsProvider is omitted,
        /// null is passed.
        /// </summary>
        public VirtualDirectoryAlias(jwgsi vfsFile, lokcq aliasPath, lnymk aliasParent, rapcc vfsProvider = null)
                : base(vfsFile, aliasPath, aliasParent, vfsProvider)
        {
        }
    }
}
