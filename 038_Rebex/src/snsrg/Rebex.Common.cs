/*
 * Declares shared contracts for the snsrg namespace. These cover file-system providers and
 * directory nodes, cipher and transform factories, private-key import and export, async streams,
 * readers and queues, and a binary reader. Generic delegates, constants, numbered enums and one
 * explicit-layout struct complete the set. No method here has a body, so behaviour comes from the
 * implementing types. IFileSystemProviderCore composes INodeLookup, so one provider both resolves
 * bizle paths to qcbrc nodes and acts on those nodes. ICipherFactory hands out
 * IAuthenticatedCipher instances, and IReusableTransformEngine extends ITransformEngine.
 */
namespace snsrg {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Rebex;
    using Rebex.IO.FileSystem;
    using Rebex.Security.Cryptography;
    using Rebex.Security.Cryptography.Pkcs;

    /// <summary>
    /// Most operations come in two forms, one taking a qcbrc node and one taking a bizle path, as
    /// with Delete and DeleteAtPath. GetPath maps a node back to its bizle. Every mutating member
    /// returns a qcbrc, and moves have four variants covering node or path on each side.
    /// </summary>
    internal interface IFileSystemProviderCore : lwmrr, ivmdc, System.IDisposable, INodeLookup
    {
        string Name
        {
            get;
        }

        diswj Options
        {
            get;
        }

        object Tag { get; set; }

        qcbrc CreateDirectory(qcbrc p0, qcbrc p1);
        qcbrc CreateDirectoryAtPath(bizle p0, qcbrc p1);
        qcbrc Rename(qcbrc p0, string p1);
        qcbrc RenameAtPath(bizle p0, string p1);
        qcbrc CreateFile(qcbrc p0, qcbrc p1);
        qcbrc MoveToPath(qcbrc p0, bizle p1);
        qcbrc MoveFromPath(bizle p0, qcbrc p1);
        qcbrc Move(qcbrc p0, qcbrc p1);
        qcbrc MoveByPaths(bizle p0, bizle p1);
        qcbrc CreateFileAtPath(bizle p0, qcbrc p1);
        /// <summary>
        /// The argument order is the reverse of CreateFileAtPath: here the node comes first and the
        /// bizle second.
        /// </summary>
        qcbrc CreateFileInPath(qcbrc p0, bizle p1);
        qcbrc Delete(qcbrc p0);
        qcbrc DeleteAtPath(bizle p0);
        Rebex.IO.FileSystem.NodeContent GetContentAtPath(bizle p0, Rebex.IO.FileSystem.NodeContentParameters p1);
        Rebex.IO.FileSystem.NodeContent GetContent(qcbrc p0, Rebex.IO.FileSystem.NodeContentParameters p1);
        qcbrc SaveContentAtPath(bizle p0, Rebex.IO.FileSystem.NodeContent p1);
        qcbrc SaveContent(qcbrc p0, Rebex.IO.FileSystem.NodeContent p1);
        qcbrc SetAttributes(qcbrc p0, Rebex.IO.FileSystem.NodeAttributes p1);
        qcbrc SetAttributesAtPath(bizle p0, Rebex.IO.FileSystem.NodeAttributes p1);
        long GetLength(qcbrc p0);
        long GetLengthAtPath(bizle p0);
        Rebex.IO.FileSystem.NodeAttributes GetAttributes(qcbrc p0);
        Rebex.IO.FileSystem.NodeAttributes GetAttributesAtPath(bizle p0);
        Rebex.IO.FileSystem.NodeTimeInfo GetTimeInfo(qcbrc p0);
        Rebex.IO.FileSystem.NodeTimeInfo GetTimeInfoAtPath(bizle p0);
        qcbrc SetTimeInfo(qcbrc p0, Rebex.IO.FileSystem.NodeTimeInfo p1);
        qcbrc SetTimeInfoAtPath(bizle p0, Rebex.IO.FileSystem.NodeTimeInfo p1);
        /// <summary>
        /// TNode must be a reference type implementing qcbrc; p1 defaults to NodeType.All, so
        /// omitting it requests every node type.
        /// </summary>
        System.Collections.Generic.IEnumerable<TNode> GetChildren<TNode>(qcbrc p0, Rebex.IO.FileSystem.NodeType p1 = Rebex.IO.FileSystem.NodeType.All) where TNode : class, qcbrc;
        System.Collections.Generic.IEnumerable<TNode> GetChildrenAtPath<TNode>(bizle p0, Rebex.IO.FileSystem.NodeType p1 = Rebex.IO.FileSystem.NodeType.All) where TNode : class, qcbrc;
        bizle GetPath(qcbrc p0);
    }
    
    /// <summary>
    /// Values 2 and 7 through 14 have no member, so casting those integers yields an unnamed
    /// CodeKind.
    /// </summary>
    internal enum CodeKind
    {
        None = 0,
        One = 1,
        Three = 3,
        Four = 4,
        Five = 5,
        Six = 6,
        Fifteen = 15
    }
    
    /// <summary>
    /// All four factories take the same key bytes and ahvwq pair. Of their return types, only
    /// IAuthenticatedCipher is shown to be IDisposable.
    /// </summary>
    internal interface ICipherFactory
    {
        aebac CreateEncryptor(byte[] p0, ahvwq p1);
        dlbug CreateDecryptor(byte[] p0, ahvwq p1);
        iprze CreateTransform(byte[] p0, ahvwq p1);
        IAuthenticatedCipher CreateAuthenticatedCipher(byte[] p0, ahvwq p1);
    }
    
    internal interface ITransformEngine
    {
        agajf Algorithm
        {
            get;
        }

        void Initialize(byte[] p0, int p1, int p2, qhalg p3);
        int Transform(byte[] p0, int p1, int p2);
        int GetBlockSize();
    }
    
    internal interface IKeyConsumer
    {
        void ImportKey(upeyw p0);
    }
    
    internal static class Limits
    {
        internal const int Lower = 15;
        internal const int Upper = 16;
    }
    
    /// <summary>
    /// Export turns a upeyw into a PrivateKeyInfo, but import returns fvqqx rather than upeyw, so a
    /// round trip does not give back the same type.
    /// </summary>
    internal interface IPrivateKeyFormatter
    {
        Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo ExportPrivateKey(upeyw p0, string p1);
        fvqqx ImportPrivateKey(Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo p0, string p1);
    }
    
    /// <summary>
    /// No member has value 0, so default(AlgorithmKind) is unnamed; 5, 12 and 13 are also gaps.
    /// </summary>
    internal enum AlgorithmKind
    {
        Kind1 = 1,
        Kind2 = 2,
        Kind3 = 3,
        Kind4 = 4,
        Kind6 = 6,
        Kind7 = 7,
        Kind8 = 8,
        Kind9 = 9,
        Kind10 = 10,
        Kind11 = 11,
        Kind14 = 14,
        Kind15 = 15,
        Kind16 = 16
    }
    
    /// <summary>
    /// Add and AddAsync both insert, and TakeAsync takes an xupvm and yields an isnhw&lt;T0&gt;.
    /// The queue is IDisposable, so whoever creates it must dispose it.
    /// </summary>
    internal interface IAsyncQueue<T0> : System.IDisposable
    {
        void Add(T0 p0);
        sfpwa AddAsync(T0 p0);
        isnhw<T0> TakeAsync(xupvm p0);
        T0[] ToArray();
    }
    
    /// <summary>
    /// Members run from 1 to 5 with no zero member, so an unassigned field of this type holds an
    /// unnamed 0.
    /// </summary>
    internal enum OperationMode
    {
        Mode1 = 1,
        Mode2 = 2,
        Mode3 = 3,
        Mode4 = 4,
        Mode5 = 5
    }
    
    /// <summary>
    /// Flags combine with bitwise OR: 1|2|4|8 = 15 covers every named flag, though no member names
    /// that union.
    /// </summary>
    [System.FlagsAttribute()]
    internal enum StateFlags
    {
        None = 0,
        Flag1 = 1,
        Flag2 = 2,
        Flag4 = 4,
        Flag8 = 8
    }
    
    /// <summary>
    /// It declares GetEnumerator without deriving from IEnumerable, so foreach works over it
    /// through the compiler's pattern lookup, but LINQ and other IEnumerable consumers cannot take
    /// it directly.
    /// </summary>
    internal interface IReadOnlyPropertyDictionary
    {
        object this[string key] {
            get;
        }

        System.Collections.Generic.ICollection<string> Keys
        {
            get;
        }

        System.Collections.Generic.ICollection<object> Values
        {
            get;
        }

        bool ContainsKey(string p0);
        System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<string, object>> GetEnumerator();
    }
    
    internal interface IPropertyProvider
    {
        IReadOnlyPropertyDictionary Properties
        {
            get;
        }
    }
    
    /// <summary>
    /// Same values as SelectionState but a separate type, so converting between the two needs an
    /// explicit cast.
    /// </summary>
    internal enum TriState
    {
        None = 0,
        First = 1,
        Second = 2
    }
    
    internal interface IAsyncStream : dhwgv
    {
        long CopyTo(ekcvi p0, long p1);
        isnhw<int> ReadAsync(byte[] p0, int p1, int p2);
        sfpwa WriteAsync(byte[] p0, int p1, int p2);
        sfpwa FlushAsync();
    }
    
    internal interface IIdentifiedHash
    {
        Rebex.Security.Cryptography.Pkcs.AlgorithmIdentifier Algorithm
        {
            get;
        }

        byte[] ComputeHash(byte[] p0);
    }
    
    /// <summary>
    /// Five-argument counterpart of Func, with the result type last in the type parameter list.
    /// </summary>
    internal delegate T5 Function5<T0, T1, T2, T3, T4, T5>(T0 arg1, T1 arg2, T2 arg3, T3 arg4, T4 arg5);
    
    internal enum SelectionState
    {
        None = 0,
        First = 1,
        Second = 2
    }
    
    internal delegate void Procedure4<T0, T1, T2, T3>(T0 arg1, T1 arg2, T2 arg3, T3 arg4);
    
    /// <summary>
    /// Members run consecutively from 1 to 27 with no zero member, so default(MessageKind) is
    /// unnamed.
    /// </summary>
    internal enum MessageKind
    {
        Kind1 = 1,
        Kind2 = 2,
        Kind3 = 3,
        Kind4 = 4,
        Kind5 = 5,
        Kind6 = 6,
        Kind7 = 7,
        Kind8 = 8,
        Kind9 = 9,
        Kind10 = 10,
        Kind11 = 11,
        Kind12 = 12,
        Kind13 = 13,
        Kind14 = 14,
        Kind15 = 15,
        Kind16 = 16,
        Kind17 = 17,
        Kind18 = 18,
        Kind19 = 19,
        Kind20 = 20,
        Kind21 = 21,
        Kind22 = 22,
        Kind23 = 23,
        Kind24 = 24,
        Kind25 = 25,
        Kind26 = 26,
        Kind27 = 27
    }
    
    internal interface IObserverCore<T0>
    {
        void OnCompleted();
        void OnError(System.Exception p0);
        void OnNext(T0 p0);
    }
    
    /// <summary>
    /// Length and GetByte use long positions, while ToArray returns a single byte[].
    /// </summary>
    internal interface IByteSource
    {
        byte[] ToArray();
        void WriteTo(System.IO.Stream p0);
        byte GetByte(long p0);

        long Length
        {
            get;
        }
    }
    
    /// <summary>
    /// Takes an ArraySegment and reports an int. SegmentReader has the same shape, and
    /// AsyncSegmentReader wraps the int in isnhw.
    /// </summary>
    internal delegate int SegmentWriter<T0>(System.ArraySegment<T0> segment);
    
    /// <summary>
    /// Process takes five ookce&lt;byte&gt; arguments and returns an int. Instances come from
    /// ICipherFactory.CreateAuthenticatedCipher and must be disposed.
    /// </summary>
    internal interface IAuthenticatedCipher : System.IDisposable
    {
        int Process(ookce<byte> p0, ookce<byte> p1, ookce<byte> p2, ookce<byte> p3, ookce<byte> p4);
    }
    
    /// <summary>
    /// Mirrors IAsyncReader: one capability flag plus one method whose last argument is an xupvm.
    /// </summary>
    internal interface IAsyncWriter
    {
        bool SupportsAsyncWrite
        {
            get;
        }

        sfpwa WriteAsync(byte[] buffer, int offset, int count, xupvm cancellationToken);
    }
    
    /// <summary>
    /// Extends qcbrc and enumerates child qcbrc nodes. Parent and GetRoot walk upward, while
    /// GetFiles and GetDirectories return idurv.
    /// </summary>
    internal interface IDirectoryNode : qcbrc, System.Collections.Generic.IEnumerable<qcbrc>, System.Collections.IEnumerable
    {
        qcbrc Parent
        {
            get;
        }

        qcbrc GetRoot();
        idurv GetFiles();
        idurv GetDirectories();
    }
    
    internal interface IAsyncReader
    {
        bool SupportsAsyncRead
        {
            get;
        }

        isnhw<int> ReadAsync(byte[] p0, int p1, int p2, xupvm p3);
    }
    
    /// <summary>
    /// Lookups come in a plain form returning qcbrc and a generic form returning TNode. Exists
    /// tests a bizle path, while NodeExists tests a node.
    /// </summary>
    internal interface INodeLookup
    {
        System.Collections.Generic.IEnumerable<qcbrc> GetNodes(System.Collections.Generic.IEnumerable<bizle> p0);
        System.Collections.Generic.IEnumerable<TNode> GetTypedNodes<TNode>(System.Collections.Generic.IEnumerable<bizle> p0) where TNode : class, qcbrc;
        qcbrc GetNode(bizle p0);
        TNode GetTypedNode<TNode>(bizle p0) where TNode : class, qcbrc;
        bool Exists(bizle p0);
        bool NodeExists(qcbrc p0);
        adles GetInfo();
    }
    
    internal delegate T2 Function2<T0, T1, T2>(T0 arg1, T1 arg2);
    
    internal delegate int SegmentReader<T0>(System.ArraySegment<T0> segment);
    
    /// <summary>
    /// Adds only CanReuse to ITransformEngine.
    /// </summary>
    internal interface IReusableTransformEngine : ITransformEngine
    {
        bool CanReuse
        {
            get;
        }
    }
    
    /// <summary>
    /// Names the three ML-KEM parameter sets, 512, 768 and 1024.
    /// </summary>
    internal static class MlKemAlgorithmNames
    {
        public const string MlKem512 = "MLKem512";
        public const string MlKem768 = "MLKem768";
        public const string MlKem1024 = "MLKem1024";
    }
    
    internal interface IByteTransform
    {
        byte[] Transform(byte[] p0);
    }
    
    internal delegate T1 Function1<T0, T1>(T0 ta1);
    
    /// <summary>
    /// No zero member, so default(PairKind) is an unnamed 0; ChoiceKind has the same shape.
    /// </summary>
    internal enum PairKind
    {
        First = 1,
        Second = 2
    }

    internal static class DefaultAlgorithms
    {
        /// <summary>
        /// The value is a cast integer, so it resolves to whichever SymmetricKeyAlgorithmId member
        /// has value 7; renumbering that enum changes the default.
        /// </summary>
        public const Rebex.Security.Cryptography.SymmetricKeyAlgorithmId Symmetric = (Rebex.Security.Cryptography.SymmetricKeyAlgorithmId)7;
    }

    /// <summary>
    /// Bits 15 (32768) and 24 (16777216) have no member; every other bit from 0 through 26 is
    /// named.
    /// </summary>
    [System.FlagsAttribute()]
    internal enum OptionFlags
    {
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
        Bit11 = 2048,
        Bit12 = 4096,
        Bit13 = 8192,
        Bit14 = 16384,
        Bit16 = 65536,
        Bit17 = 131072,
        Bit18 = 262144,
        Bit19 = 524288,
        Bit20 = 1048576,
        Bit21 = 2097152,
        Bit22 = 4194304,
        Bit23 = 8388608,
        Bit25 = 33554432,
        Bit26 = 67108864
    }
    
    /// <summary>
    /// Not marked with FlagsAttribute, so ToString prints a combined value as a plain number unless
    /// it equals a member exactly.
    /// </summary>
    internal enum FeatureMask
    {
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
        Bit11 = 2048,
        Bit12 = 4096,
        Bit13 = 8192,
        Bit14 = 16384,
        Bit15 = 32768,
        Bit16 = 65536,
        Bit17 = 131072,
        /// <summary>
        /// CombinedFirst is 0xF000B0: bits 4, 5 and 7 plus bits 20 to 23, which have no single-bit
        /// member here.
        /// </summary>
        CombinedFirst = 15728816,
        /// <summary>
        /// CombinedSecond is 0xF000038: bits 3, 4 and 5 plus bits 24 to 27.
        /// </summary>
        CombinedSecond = 251658296,
        /// <summary>
        /// All is int.MaxValue, bits 0 through 30.
        /// </summary>
        All = 2147483647
    }
    
    internal enum ChoiceKind
    {
        First = 1,
        Second = 2
    }
    
    /// <summary>
    /// All three fields share offset 0, so assigning one makes the others refer to the same array
    /// object. Each view's Length is still the element count of the array as created. For example,
    /// a 16-byte array read through UInt64s reports Length 16 but holds 2 ulongs, so callers
    /// compute counts themselves: bytes/8 for UInt64s, bytes/4 for UInt32s.
    /// </summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Explicit)]
    internal struct ArrayUnion
    {
        [System.Runtime.InteropServices.FieldOffsetAttribute(0)]
        public byte[] Bytes;
        [System.Runtime.InteropServices.FieldOffsetAttribute(0)]
        public ulong[] UInt64s;
        [System.Runtime.InteropServices.FieldOffsetAttribute(0)]
        public uint[] UInt32s;
    }
    
    internal delegate isnhw<int> AsyncSegmentReader<T0>(System.ArraySegment<T0> segment);
    
    /// <summary>
    /// Length and Position are int, so the reader addresses at most int.MaxValue bytes.
    /// ReadSegment, ReadBlobSegment, ReadMpintSegment and ReadInto return ookce&lt;byte&gt; instead
    /// of a new array.
    /// </summary>
    internal interface IBinaryDataReader : System.IDisposable
    {
        int Length
        {
            get;
        }

        int Position
        {
            get;set;
        }

        void Skip(int p0);
        byte ReadByte();
        void Read(byte[] p0, int p1, int p2);
        byte[] ReadBytes(int p0);
        ookce<byte> ReadSegment(int p0);
        byte[] ReadRemaining();
        bool ReadBoolean();
        long ReadInt64();
        ulong ReadUInt64();
        int ReadInt32();
        uint ReadUInt32();
        short ReadInt16();
        ushort ReadUInt16();
        byte[] ReadBlob();
        string ReadString();
        string ReadUtf8String();
        string[] ReadNameList();
        byte[] ReadMpint();
        string ReadAsciiString();
        ookce<byte> ReadBlobSegment();
        ookce<byte> ReadMpintSegment();
        ookce<byte> ReadInto(ookce<byte> p0);
    }
    
    /// <summary>
    /// Off is 0, so an unassigned SwitchState reads as Off.
    /// </summary>
    internal enum SwitchState
    {
        Off = 0,
        On = 1
    }
    
    /// <summary>
    /// All is 31, the OR of the five named flags (1+2+4+8+16).
    /// </summary>
    [System.FlagsAttribute()]
    internal enum PartFlags
    {
        None = 0,
        Flag1 = 1,
        Flag2 = 2,
        Flag4 = 4,
        Flag8 = 8,
        Flag16 = 16,
        All = 31
    }
    
    /// <summary>
    /// Zero is None here and in StageKind, so a default-initialized value reads as None.
    /// </summary>
    internal enum LevelKind
    {
        None = 0,
        First = 1,
        Second = 2,
    }
    
    internal enum StageKind
    {
        None = 0,
        First = 1,
        Second = 2,
        Third = 3,
    }
}
