/*
 * Defines a VfsTmpFile subtype that also implements IVfsDirectory; it adds no members of its own
 * beyond a constructor that passes its arguments through.
 */
namespace Rebex.FileSystem.MemoryVfs {
    // Plus
    using Rebex.FileSystem;

    internal class VfsTmpDir : VfsTmpFile, IVfsFile, IVfsDirectory {

        // CONSTRUCTORS ********************************************************

        // POUBLIC
        public VfsTmpDir(IVfsFile vfsFile, VfsPath aliasPath, IVfsDirectory aliasParent, IVfsProvider vfsProvider = null)
            : base(vfsFile, aliasPath, aliasParent, vfsProvider) {
        }
    }
}
