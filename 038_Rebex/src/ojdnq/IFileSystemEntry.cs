/*
 * File system entry whose cicxt info can be read as well as set and committed.
 */
namespace ojdnq;
internal interface IFileSystemEntry : IFileSystemEntryUpdater
{
    cicxt GetInfo();
}
