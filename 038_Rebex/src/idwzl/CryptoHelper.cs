/*
 * Collects shared enumerations, small structures, a callback delegate and interfaces for reading
 * and writing byte streams, creating keys, running native operations and feeding data into sinks.
 * The flag enumerations combine by bitwise OR, and several declare ready-made combinations of
 * their single bits. ArrayView overlays three array fields at one memory offset. NativeResult
 * carries status codes in which Ok is 1.
 */
using Rebex.Security.Cryptography.Pkcs;
using System;
using System.Runtime.InteropServices;

namespace idwzl {
    [Flags]
    internal enum ComponentFlags : int {
        None = 0,
        Flag1 = 1,
        Flag2 = 2,
        Flag4 = 4,
        Flag8 = 8,
        Flag16 = 16,
        /// <summary>
        /// All is 31, the OR of 1, 2, 4, 8 and 16, so (value &amp; All) == All holds only when all
        /// five flags are set.
        /// </summary>
        All = 31
    }

    internal enum StepKind : int {
        Step0 = 0,
        Step1 = 1,
        Step2 = 2,
        Step3 = 3,
        Step4 = 4
    }

    internal enum StageKind : int {
        Stage0,
        Stage1,
        Stage2
    }

    internal enum SeekOriginKind : int {
        Begin,
        Current,
        End
    }

    [Flags]
    internal enum FeatureFlags : int {
        Bit0 = 1,
        Bit1 = 2,
        Bit2 = 4,
        Bit3 = 8,
        Bit4 = 16,
        Bit5 = 32,
        Bit6 = 64,
        Bit7 = 128,
        Bit8 = 256,
        Bit9 = 512,
        Bit10 = 1024,
        Bit15 = 32768,
        /// <summary>
        /// Each combined member is an OR of single bits: 33 is Bit0|Bit5 (1+32), 65 is Bit0|Bit6,
        /// 97 is Bit0|Bit5|Bit6, 193 is Bit0|Bit6|Bit7 (1+64+128), and 1052 is Bit2|Bit3|Bit4|Bit10
        /// (4+8+16+1024).
        /// </summary>
        Combined33 = 33,
        Combined65 = 65,
        Combined97 = 97,
        Combined193 = 193,
        Combined1052 = 1052
    }

    /// <summary>
    /// All three fields sit at offset 0, so they hold one and the same reference. Assigning a byte
    /// array to Bytes makes UInt64s and UInt32s refer to that same object, typed as a different
    /// array.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    internal struct ArrayView {
        [FieldOffset(0)]
        public byte[] Bytes;

        [FieldOffset(0)]
        public ulong[] UInt64s;

        [FieldOffset(0)]
        public uint[] UInt32s;
    }

    /// <summary>
    /// Ok is 1 rather than 0, so a success test must compare with Ok, not with zero. NotSupported
    /// is 12 although it is listed last, and several values in the range have no name.
    /// </summary>
    internal enum NativeResult : int {
        Undefined = -4,
        UnknownError = -3,
        UnsupportedEncoding = -2,
        InvalidLock = -1,
        Ok = 1,
        InsufficientStorage = 2,
        Shrinking = 3,
        StreamLimit = 4,
        InvalidAlgorithm = 5,
        SourceBlockError = 6,
        EepromError = 10,
        InvalidSpecTag = 16,
        ResourceShortage = 17,
        Unimplemented = 19,
        IllegalBitLength = 20,
        Ungenerated = 22,
        UnknownArchitecture = 23,
        InvalidClass = 24,
        NullArgument = 25,
        InvalidArgument = 26,
        InvalidKey = 27,
        UnsupportedOperation = 28,
        IntegerOverflow = 30,
        NotSupported = 12
    }

    /// <summary>
    /// Receives a slice of an existing array and returns an int; ArraySegment refers to the
    /// underlying array, so the slice is handed over without copying the bytes.
    /// </summary>
    internal delegate int SegmentCallback<T>(ArraySegment<T> segment);

    internal enum ModeKind : int {
        Mode0 = 0,
        Mode1 = 1,
        Mode2 = 2
    }

    [Flags]
    internal enum OptionFlags : int {
        Option1 = 1,
        Option2 = 2,
        Option4 = 4,
        Option8 = 8,
        Option16 = 16,
        Option32 = 32,
        Option64 = 64,
        /// <summary>
        /// Standard is 111, which is 64+32+8+4+2+1, so it sets every option except Option16.
        /// </summary>
        Standard = 111
    }

    internal enum StateKind : int {
        State0 = 0,
        State1 = 1,
        State2 = 2
    }

    internal struct NamedBuffers {
        public string Name;
        public byte[] Data1;
        public byte[] Data2;
        public byte[] Data3;
    }

    internal struct NamedFlag {
        public string Name;
        public bool Enabled;
    }

    internal enum ResultKind {
        Result0 = 0,
        Result1 = 1,
        Result2 = 2
    }

    /// <summary>
    /// Seek takes the origin before the offset, the reverse of System.IO.Stream.Seek, so arguments
    /// must be passed in this order.
    /// </summary>
    internal interface IByteStream : klxfn {
        int Read(byte[] buffer, int offset, int count);
        void Write(byte[] buffer, int offset, int count);
        long Seek(SeekOriginKind origin, long offset);
        void Flush();
    }

    internal interface IServiceSource {
        TInterface GetService<TInterface>() where TInterface : class;
    }

    internal interface IKeyFactory {
        ilooo Create();
        ilooo FromPrivateKey(PrivateKeyInfo privateKey);
        ilooo FromPublicKey(PublicKeyInfo publicKey);
    }

    internal interface INativeOperation : IDisposable {
        int Execute(supgy<byte> first, supgy<byte> second, supgy<byte> third, supgy<byte> fourth, supgy<byte> fifth);
    }

    internal interface IDataSink : fgwre, IDisposable {
        void Update(byte[] buffer, int offset, int count);
    }
}
