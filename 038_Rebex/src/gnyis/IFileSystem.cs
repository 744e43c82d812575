/*
 * Path-based file system abstraction in which every operation takes string paths. Directories are
 * listed through a reader filtered by a mask, and files are opened as handles using OpenMode and
 * AccessMode values.
 */
namespace gnyis
{
    internal interface IFileSystem
    {
        IDirectoryReader OpenDirectory(string path, string mask);

        IFileHandle OpenFile(string path, OpenMode mode, AccessMode access);

        void DeleteFile(string path);

        void CreateDirectory(string path);

        void DeleteDirectory(string path);

        uvvga GetInfo(string path);

        void SetInfo(string path, uvvga info);

        void Rename(string oldPath, string newPath);

        void CreateLink(string path, string target);

        lgivx GetVolumeInfo();
    }
}
