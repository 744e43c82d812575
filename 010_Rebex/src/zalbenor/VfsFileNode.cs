/*
 * Represents a file node: it passes zwnbw.Files and a bind flag of false to the aavgf base, and
 * qyjeu copies it under a new parent.
 */
namespace zalbenor
{
    /// <summary>
    /// Represents a file in a file system tree structure.
    /// </summary>
    internal class VfsFileNode : aavgf, bswza, jevfl
    {
        public VfsFileNode(string key, yabdk parent = null, fgqyg provider = null, mrmha userProperty = null, betnd subtreeModCounter = null, object callerData = null) : base(key, zwnbw.Files, parent, provider, userProperty, false, subtreeModCounter, callerData)
        {
        }

        /// <summary>
        /// The copy reuses oqusw, dswij, fwuys, efrgs and fenqx; only the parent changes.
        /// </summary>
        protected override bswza qyjeu(yabdk parent)
        {
            return new VfsFileNode(oqusw, parent, dswij, fwuys, efrgs, fenqx);
        }
    }
}
