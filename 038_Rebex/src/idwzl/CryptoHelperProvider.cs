/*
 * Declares contracts for item queues with synchronous and asynchronous adding and cancellable
 * taking, for signing and verifying, for observer subscription, for tracking file system items by
 * item or by path, and for renting and returning pooled buffers. The alias at the top lets
 * TakeAsync take a CancellationToken under a short name.
 */
using hyohg = System.Threading.CancellationToken;
using Rebex.IO;
using System;

namespace idwzl {
    internal interface IItemQueue<T> : IDisposable {
        void Add(T item);
        uasit AddAsync(T item);
        uybxl<T> TakeAsync(hyohg token);
        T[] ToArray();
    }

    internal interface ISignatureProvider {
        bool IsSupported(mfvgm parameters);
        byte[] Sign(byte[] data, mfvgm parameters);
        bool Verify(byte[] data, byte[] signature, mfvgm parameters);
    }

    internal interface ISigner {
        byte[] Sign(byte[] data, mfvgm parameters);
        bool Verify(byte[] data, byte[] signature, mfvgm parameters);
    }

    internal interface ISubscriptionSource<T> {
        IDisposable Subscribe(dcomy<T> observer);
    }

    internal interface IItemTracker {
        void Add(FileSystemItem item);
        void Remove(FileSystemItem item);
        bool Contains(FileSystemItem item);
        bool ContainsPath(string path);
    }

    internal interface IBufferPool<T> {
        ynkee<T> Rent(int size);
        void Return(ynkee<T> buffer);
        T[] RentArray(int size);
        void ReturnArray(T[] array);
    }

    /// <summary>
    /// Off is 0, so default(Switch) is Off.
    /// </summary>
    internal enum Switch : int {
        Off = 0,
        On = 1,
    }
}
