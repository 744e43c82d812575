/*
 * Declares the internal contracts through which transport, stream and encoding code talk to each
 * other; nothing here has a body. IChannel and its stream and context variants share Close(abort)
 * and an Attach taking an xmljt. IAsyncClosable repeats that Attach beside a close that returns
 * yuwob. Reading and writing come in a blocking buffer, offset and count form, and in asynchronous
 * forms that return rfkjr<int> or yuwob and take an isjdh token. The rest covers socket polling,
 * nested element encoding, named property access, a concurrent collection and linking of peers.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace alvodor {
    internal interface IChannel {
        void Close(bool abort);
        void Attach(xmljt context);
    }

    internal interface IStreamChannel : IChannel {
        int Read(byte[] buffer, int offset, int count);
        void Write(byte[] buffer, int offset, int count);
        /// <summary>
        /// Seek takes the origin before the offset, the reverse of System.IO.Stream.Seek, so
        /// arguments copied in Stream order will not compile here.
        /// </summary>
        long Seek(SeekOriginKind origin, long offset);
        void Flush();
    }

    internal interface IContextChannel : IChannel {
        xmljt GetContext();
    }

    internal interface IAsyncClosable {
        void Attach(xmljt context);
        yuwob CloseAsync(bool abort);
    }

    internal interface IAsyncSegmentProcessor<T> {
        yuwob ProcessAsync(Func<ArraySegment<T>, object, yuwob> callback, object state);
    }

    internal interface IAsyncReader : zxefo, IDisposable, grlhf {
        rfkjr<int> ReadAsync(ArraySegment<byte> segment);
        yuwob ShutdownAsync();
    }

    internal interface IAsyncWriter {
        bool CanWrite {
            get;
        }
        yuwob WriteAsync(byte[] buffer, int offset, int count, isjdh cancellationToken);
    }

    internal interface IAsyncReadable {
        bool CanRead {
            get;
        }
        rfkjr<int> ReadAsync(byte[] buffer, int offset, int count, isjdh cancellationToken);
    }

    internal interface ISocketChannel {
        int Timeout {
            get;
            set;
        }
        /// <summary>
        /// Poll takes its own timeout argument, separate from the Timeout property above.
        /// </summary>
        bool Poll(int timeout);
        int Receive(byte[] buffer, int offset, int count);
        int Send(byte[] buffer, int offset, int count);
        void Close();
    }

    internal interface IEncoderWriter {
        /// <summary>
        /// Begin receives a tag, a constructed flag and a length, content then goes through Write,
        /// and End closes the element; BeginNested instead returns an IEncoderWriter for a child
        /// element.
        /// </summary>
        void Begin(myupp tag, bool constructed, int length);
        IEncoderWriter BeginNested(myupp tag, bool constructed, int length);
        void Write(byte[] buffer, int offset, int count);
        void End();
        void WriteNode(nhnbd node);
    }

    internal interface IPropertyStore {
        object GetValue(string name);
        void SetValue(string name, object value);
    }

    /// <summary>
    /// Declares the same members as
    /// System.Collections.Concurrent.IProducerConsumerCollection&lt;T&gt;; TryAdd and TryTake
    /// report success through their bool result rather than by a return value of the item.
    /// </summary>
    internal interface IConcurrentCollection<T> : IEnumerable<T>, ICollection, IEnumerable {
        void CopyTo(T[] array, int index);
        bool TryAdd(T item);
        bool TryTake(out T item);
        T[] ToArray();
    }

    internal interface IContextProvider {
        lryul Context {
            get;
        }
    }

    internal interface ICallbackRegistry : axaum {
        void Register(Action callback);
    }

    internal interface ILinkable {
        void Detach();
        void Link(ILinkable other);
    }
}
