/*
 * Disposable sink that accepts writes from a region of a byte array.
 */
namespace tzguv;

using System;

internal interface IDataSink : esuxx, IDisposable
{
    void Write(byte[] buffer, int offset, int count);
}
