/*
 * Declares DirectoryNode, a vcigc subtype that is enumerable as ttpci items and adds nothing to
 * its base.
 */
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace mjyed
{
    class DirectoryNode : vcigc, gcpxy, ttpci, IEnumerable<ttpci>, IEnumerable
    {
        /// <summary>
        /// Options may be omitted, in which case null is passed on. The base constructor does all
        /// the setup.
        /// </summary>
        public DirectoryNode(gcpxy parent, fbaqs fileSystem, ttpci node, lljrd options = null) : base(parent, fileSystem, node, options)
        {
        }
    }
}
