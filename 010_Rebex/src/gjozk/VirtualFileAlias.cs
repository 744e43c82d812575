/*
 * Pairs a file with an alias path and parent; all behaviour comes from the base class.
 */
using System.Collections;
using System.Collections.Generic;

namespace gjozk
{
    internal class VirtualFileAlias : ujbkh, ussgm, vwglv, IEnumerable<vwglv>, IEnumerable
    {
        /// <summary>
        /// When vfsProvider is omitted, the base receives null.
        /// </summary>
        public VirtualFileAlias(ussgm vfsFile, flszt aliasPath, vwglv aliasParent, vybhm vfsProvider = null) : base(vfsFile, aliasPath, aliasParent, vfsProvider)
        {
        }
    }
}
