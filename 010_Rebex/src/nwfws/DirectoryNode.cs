/*
 * Declares a taidw node that also enumerates taidw items, taking all members except its
 * constructor from eygwj.
 */
namespace nwfws
{
    internal class DirectoryNode : eygwj, bgtla, taidw, System.Collections.Generic.IEnumerable<taidw>, System.Collections.IEnumerable
    {
        /// <summary>
        /// Passes every argument unchanged to the eygwj constructor; attributes is null when the
        /// caller omits it.
        /// </summary>
        public DirectoryNode(bgtla fileSystem, rrjqn name, taidw parent, sxiot attributes = null)
        : base (fileSystem, name, parent, attributes)
        {
        }
    }
}
