/*
 * File system contract for opening items and streams, creating, deleting, moving and copying, and
 * reading volume data. GetItemInfo and SetItemInfo both use tzygj, so info that is read can be
 * passed back.
 */
namespace xmsdr
{
    internal interface IFileSystemProvider
    {
        ginda OpenItem(string path, string name);
        sacop OpenStream(string path, eumtd mode, jzmnu access);
        void CreateDirectory(string path);
        void DeleteFile(string path);
        void DeleteDirectory(string path);
        tzygj GetItemInfo(string path);
        void SetItemInfo(string path, tzygj info);
        void Move(string sourcePath, string targetPath);
        void Copy(string sourcePath, string targetPath);
        xgaon GetVolumeInfo();
    }
}
