/*
 * File system abstraction for listing, opening, creating and deleting, renaming, copying and
 * querying capabilities. GetInfo returns the same haujl type that SetInfo accepts.
 */
namespace tvxml
{
    internal interface IFileSystem
    {
        getel GetItems(string path, string pattern);
        ywroz OpenFile(string path, FileOpenMode mode, bcifc access);
        void CreateDirectory(string path);
        void DeleteDirectory(string path);
        void DeleteFile(string path);
        haujl GetInfo(string path);
        void SetInfo(string path, haujl info);
        void Rename(string sourcePath, string targetPath);
        void Copy(string sourcePath, string targetPath);
        gacvg GetCapabilities();
    }
}
