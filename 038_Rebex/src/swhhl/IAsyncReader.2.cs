/*
 * Reader contract that combines asynchronous reads into a byte segment with disposal and closing.
 */
namespace swhhl {
    using System;

    internal interface IAsyncReader : edwtk, IDisposable, IAsyncCloseable {
        zeodo<int> ReadAsync(System.ArraySegment<byte> buffer);

    }
}
