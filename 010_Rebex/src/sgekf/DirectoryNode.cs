/*
 * Declares a node type enumerable over hdhzu items that adds nothing beyond its alwgk base.
 */
namespace sgekf
{
    class DirectoryNode : alwgk, shxzx, hdhzu, System.Collections.Generic.IEnumerable<hdhzu>, System.Collections.IEnumerable
    {
        /// <summary>
        /// Passes every argument unchanged to the base; omitted attributes arrive there as null.
        /// </summary>
        public DirectoryNode(shxzx fileSystem, ligse path, hdhzu parent, jsvlt attributes = null) : base(fileSystem, path, parent, attributes)
        {
        }
    }
}
