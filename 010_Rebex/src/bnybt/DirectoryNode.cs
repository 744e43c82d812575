/*
 * Declares a node type, enumerable as ldgnu, whose only member forwards its arguments to the mjyql
 * base constructor.
 */
namespace bnybt
{
    internal class DirectoryNode : mjyql, ejdzk, ldgnu, System.Collections.Generic.IEnumerable<ldgnu>, System.Collections.IEnumerable
    {
        /// <summary>
        /// The options argument may be omitted, so the base receives null.
        /// </summary>
        public DirectoryNode(ejdzk parentDirectory, hsfkm fileSystem, ldgnu entry, dfwpd options = null) : base(parentDirectory, fileSystem, entry, options)
        {

        }
    }
}
