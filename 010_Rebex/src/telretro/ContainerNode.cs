/*
 * Declares a node type, enumerable as zokjr items, that is built entirely by the ygiiw base
 * constructor.
 */
namespace telretro
{
    internal class ContainerNode : ygiiw, bnune, zokjr, System.Collections.Generic.IEnumerable<zokjr>, System.Collections.IEnumerable
    {
        #region Methods
        /// <summary>
        /// All arguments go to the base unchanged, and options is null when omitted.
        /// </summary>
        public ContainerNode(bnune fileSystem, zymwo nodePath, zokjr parent, zdgfp options = null) : base (fileSystem, nodePath, parent, options)
        {
        }
        #endregion

    } // class
} // namespace
