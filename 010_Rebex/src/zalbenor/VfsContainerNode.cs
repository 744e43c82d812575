using System;
using System.Collections.Generic;

namespace zalbenor
{
    /// <summary>
    /// Represents a node holding child nodes in a file system tree structure.
    /// </summary>
    internal class VfsContainerNode : aavgf, bswza, yabdk
    {
        /// <summary>
        ///  Error message used when node has existing parent.
        /// </summary>
        public const string ExistingParentMessage = "The node already has an existing parent  - ";

        /// <summary>
        /// Initializes a new instance of the <see cref="VfsContainerNode"/> class.
        /// </summary>
        /// <param name="key">New node key.</param>
        /// <param name="parent">Optional parent node.</param>
        /// <param name="provider">Optional provider from which get node properties.</param>
        /// <param name="userProperty">Optional user property.</param>
        /// <param name="bindRequired">Optional bind requirement indication.</param>
        /// <param name="subtreeModCounter">The subtree modification counter.</param>
        /// <param name="callerData">Optional caller data.</param>
        public VfsContainerNode(string key, yabdk parent = null, fgqyg provider = null, mrmha userProperty = null, bool bindRequired = false, betnd subtreeModCounter = null, object callerData = null) : base(key, zwnbw.Both, parent, provider, userProperty, bindRequired, subtreeModCounter, callerData)
        {
        }

        public IEnumerable<yabdk> xgpqv()
        {
            // Both relationship lists containers together with any other child kinds.
            return dswij.zuvwj<yabdk>(this, zwnbw.Both);
        }

        public IEnumerable<jevfl> enpxi()
        {
            // Only file children are listed.
            return dswij.zuvwj<jevfl>(this, zwnbw.Files);
        }

        public virtual bswza nijsf(bswza newNode)
        {
            if (newNode == null)
            {
                throw new ArgumentNullException(nameof(newNode));
            }

            // A node may be added only while its parent is the shared no-parent sentinel;
            // comparison is by reference, so any other parent, even an equal one, is rejected.
            if (!ReferenceEquals(newNode.mbota, tunho.sxanm))
            {
                // The node's key is appended to the message to identify the offender.
                throw new yoqan(ExistingParentMessage + newNode.oqusw);
            }

            // The provider performs the addition; under a detached provider this only queues it.
            return dswij.gfquc(this, newNode);
        }

        public fgqyg zeghf()
        {
            plgta builder = new plgta();
            // The single Marker instance is passed to the builder so every call uses the same
            // marker object.
            return new papbw(this, builder.Format<Marker>(Marker.Instance));
        }

        /// <summary>
        /// Create a new node and returns it, keeping info from another one.
        /// </summary>
        /// <param name="parent">The optional parent node.</param>
        /// <returns>New node, same as this one.</returns>
        protected override bswza qyjeu(yabdk parent)
        {
            // The copy keeps the key, provider, user property, bind flag, counter and caller data;
            // only the parent changes.
            return new VfsContainerNode(oqusw, parent, dswij, fwuys, tgukk, efrgs, fenqx);
        }

        private class Marker
        {
            public static readonly Marker Instance = new Marker();

            public Marker()
            {
            }
        }
    }
}
