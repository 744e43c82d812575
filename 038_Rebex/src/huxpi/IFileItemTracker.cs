/*
 * Tracks when file system items start and complete, and filters items and path strings.
 */
namespace huxpi;
internal interface IFileItemTracker
{
void OnItemStarted(Rebex.IO.FileSystemItem item);
void OnItemCompleted(Rebex.IO.FileSystemItem item);
bool IsItemAccepted(Rebex.IO.FileSystemItem item);
bool IsPathAccepted(string path);
}
