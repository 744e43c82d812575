/*
 * Receives an IObservableFileSystem through Attach, whose operation events it can then subscribe
 * to.
 */
#nullable disable

namespace euyfk;

internal interface IFileSystemObserver
{
    void Attach(IObservableFileSystem fileSystem);
}
