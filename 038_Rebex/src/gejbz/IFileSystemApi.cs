/*
 * Path-based file-system calls: Find with a pattern, Open with a ztvej mode and AccessMode, file
 * and directory creation and deletion, rejtj attributes, rename, links and pqmch info.
 */
namespace gejbz
{
    internal interface IFileSystemApi
    {
        xdvtf Find(string path, string pattern);

        zlhac Open(string path, ztvej mode, AccessMode access);

        void DeleteFile(string path);

        void CreateDirectory(string path);

        void DeleteDirectory(string path);

        rejtj GetAttributes(string path);

        void SetAttributes(string path, rejtj attributes);

        void Rename(string sourcePath, string targetPath);

        void CreateLink(string linkPath, string targetPath);

        pqmch GetInfo();
    }
}
