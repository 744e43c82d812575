/*
 * File system reached by string paths, covering opening of entries and files, directory and file
 * management, and metadata carried as cicxt, the same type IFileSystemEntry reads and writes.
 */
using Rebex;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
namespace ojdnq;
internal interface IFileSystemProvider
{
    /// <summary>
    /// An entry is opened from a path and a name passed apart.
    /// </summary>
    IFileSystemEntry OpenEntry(string path, string name);
    yxtfx OpenFile(string path, FileOpenMode mode, vgbwi access);
    void CreateDirectory(string path);
    void DeleteDirectory(string path);
    void DeleteFile(string path);
    cicxt GetItemInfo(string path);
    void SetItemInfo(string path, cicxt info);
    void Rename(string sourcePath, string targetPath);
    void Copy(string sourcePath, string targetPath);
    mlchi GetVolumeInfo();
}
