/*
 * A hash that is fed data in pieces through Update over byte ranges; it also implements aizml and
 * must be disposed.
 */
namespace gnyis;
internal interface IIncrementalHash: aizml, System.IDisposable
{
    void Update(byte[] buffer, int offset, int count);
}
