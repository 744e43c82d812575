/*
 * Sets cicxt info and closes, with a flag choosing whether to commit.
 */
namespace ojdnq;
internal interface IFileSystemEntryUpdater
{
    void Close(bool commit);
    void SetInfo(cicxt info);
}
