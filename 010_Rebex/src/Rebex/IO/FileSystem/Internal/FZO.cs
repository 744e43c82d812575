/*
 * Holds one read/write flag, IsReadOnlyMountCapableFileSystem, which is false on every newly
 * constructed instance.
 */
namespace Rebex.IO.FileSystem.Internal
{
    internal class FZO
    {
        private bool isReadOnlyMountCapableFileSystem;
        public FZO()
        {
            IsReadOnlyMountCapableFileSystem = false;
        }
        public bool IsReadOnlyMountCapableFileSystem {get{return isReadOnlyMountCapableFileSystem;}set{isReadOnlyMountCapableFileSystem=value;}}
    }
}
