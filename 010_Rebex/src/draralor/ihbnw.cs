/*
 * A file alias: a file node exposed under an alias path, with all behaviour inherited from kbwxy.
 */
namespace draralor
{
    using Rebex.IO.FileSystem;

    internal class ihbnw : kbwxy, xnque
    {
        public ihbnw(xnque vfsFile, dxtkw aliasPath, mjaeq aliasParent, vnyuc vfsProvider = null) : base(vfsFile, aliasPath, aliasParent, vfsProvider)
        {
        }
    }
}
