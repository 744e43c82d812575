/*
 * Declares phase and category codes, a version code packed into a ushort, and interfaces for
 * asynchronous seekable streams and segment readers. It also declares a factory that builds
 * readers, writers, transforms and native operations from a key plus options.
 */
using System;

namespace idwzl {
    internal enum PhaseKind : int {
        Phase0 = 0,
        Phase1 = 1,
        Phase2 = 2,
    }

    internal enum VersionCode : ushort {
        None = 0,
        /// <summary>
        /// The high byte holds the major number and the low byte the minor one: 256 is 0x0100 for
        /// 1.0 and 259 is 0x0103 for 1.3. Versions therefore order correctly when compared as plain
        /// integers.
        /// </summary>
        Version1_0 = 256,
        Version1_1 = 257,
        Version1_2 = 258,
        Version1_3 = 259,
        Version1_4 = 260,
    }

    internal enum Category : int {
        Category0 = 0,
        Category1 = 1,
        /// <summary>
        /// Values 2 and 7 through 14 have no name, so a cast from an arbitrary int can produce an
        /// unnamed Category.
        /// </summary>
        Category3 = 3,
        Category4 = 4,
        Category5 = 5,
        Category6 = 6,
        Category15 = 15,
    }

    internal interface IAsyncByteStream : mpret {
        long Seek(SeekOriginKind origin, long offset);
        uybxl<int> ReadAsync(byte[] buffer, int offset, int count);
        uasit WriteAsync(byte[] buffer, int offset, int count);
        uasit FlushAsync();
    }

    internal interface IOperationFactory {
        jvsur CreateReader(byte[] key, davmp options);
        IDataSink CreateWriter(byte[] key, davmp options);
        aetzk CreateTransform(byte[] key, davmp options);
        INativeOperation CreateNativeOperation(byte[] key, davmp options);
    }

    internal interface ISegmentReader : mxpya, IDisposable, dfofa {
        uybxl<int> Read(ArraySegment<byte> segment);
    }

    [Flags]
    internal enum ExtraFlags {
        None = 0,

        Enabled = 1,
    }
}
