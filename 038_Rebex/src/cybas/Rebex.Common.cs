/*
 * Declares internal contracts used elsewhere in the library: interfaces, enums, a delegate, a
 * constant holder and a data struct, with no executable logic. Several interfaces build on one
 * another. ITagTransform and IAssociatedDataTransform extend IBlockTransform, and
 * IFileSystemProvider extends INodeResolver. Implementations and callers live outside these
 * declarations, so changing a member signature breaks every implementer.
 */
using cybas;
using System;
using System.Buffers;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Rebex;
using Rebex.IO.FileSystem;
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;
using Encoding = System.Text.Encoding;
using NotSupportedException = System.NotSupportedException;
namespace cybas
{
    /// <summary>
    /// String-keyed lookup that exposes no setter, so through this interface callers can only query
    /// keys, values and entries.
    /// </summary>
    internal interface IKeyValueLookup
    {
        object this[string key] { get; }
        ICollection<string> Keys { get; }
        ICollection<object> Values { get; }
        bool ContainsKey(string key);
        IEnumerator<KeyValuePair<string, object>> GetEnumerator();
    }
    /// <summary>
    /// Only the Enabled bit is defined, so a combined value is either None or Enabled.
    /// </summary>
    [Flags]
    internal enum HelperFlags : int
    {
        None = 0,
        Enabled = 1,
    }
    /// <summary>
    /// Offers both blocking and awaitable enqueue, while dequeue is only awaitable and takes a
    /// cancellation token. Because it extends IDisposable, owners should dispose it when done.
    /// </summary>
    internal interface IAsyncQueue<T0> : IDisposable
    {
        void Enqueue(T0 item);
        Task EnqueueAsync(T0 item);
        Task<T0> DequeueAsync(CancellationToken ct);
        T0[] ToArray();
    }
    /// <summary>
    /// Cursor-style reader. Length is fixed from the reader's point of view, and Position is
    /// settable, so callers can rewind or jump before reading again.
    /// </summary>
    internal interface IPacketReader : IDisposable
    {
        int Length { get; }
        int Position { get; set; }
        void Skip(int count);
        byte ReadByte();
        void Read(byte[] data, int offset, int length);
        byte[] ReadBytes(int length);
        opxuh<byte> ReadSegment(int length);
        byte[] ReadToEnd();
        bool ReadBoolean();
        long ReadInt64();
        ulong ReadUInt64();
        int ReadInt32();
        uint ReadUInt32();
        short ReadInt16();
        ushort ReadUInt16();
        byte[] ReadBinaryString();
        string ReadString();
        string ReadAsciiString();
        string[] ReadNameList();
        byte[] ReadMpInt();
        string ReadUtf8String();
        opxuh<byte> ReadBinaryStringSegment();
        opxuh<byte> ReadRemainingSegment();
        /// <summary>
        /// Overload that takes an existing segment, unlike the parameterless
        /// ReadBinaryStringSegment above.
        /// </summary>
        opxuh<byte> ReadBinaryStringSegment(opxuh<byte> buffer);
    }
    /// <summary>
    /// Buffers come in two matched pairs. Return what Rent gave and ReturnArray what RentArray
    /// gave; do not mix the pairs.
    /// </summary>
    internal interface IBufferPool<T0>
    {
        ilrdp<T0> Rent(int size);
        void Return(ilrdp<T0> buffer);
        T0[] RentArray(int size);
        void ReturnArray(T0[] array);
    }
    /// <summary>
    /// Adds GetTag on top of IBlockTransform, writing into the caller's buffer starting at pos and
    /// returning an int.
    /// </summary>
    internal interface ITagTransform : IBlockTransform, IDisposable
    {
        int GetTag(byte[] buffer, int pos);
    }
    [Flags]
    internal enum ProcessingFlags : int
    {
        Flag1 = 1,
        Flag2 = 2,
        Flag4 = 4,
        Flag32 = 32,
        Flag512 = 512,
        Flag1024 = 1024,
        /// <summary>
        /// All is the sum of every listed flag: 1+2+4+32+512+1024 = 1575. Adding a new flag without
        /// updating All leaves it out of All.
        /// </summary>
        All = 1575,
    }
    /// <summary>
    /// IsKeySupported lets a caller test a key before passing it to Sign or Verify.
    /// </summary>
    internal interface ISignatureAlgorithm
    {
        bool IsKeySupported(wyawk publicKey);
        byte[] Sign(byte[] data, wyawk privateKey);
        bool Verify(byte[] data, byte[] signature, wyawk publicKey);
    }
    /// <summary>
    /// The generic overloads are constrained to class and kobms, so implementations can hand back
    /// nodes typed as TNode.
    /// </summary>
    internal interface INodeResolver
    {
        IEnumerable<kobms> GetNodes(IEnumerable<qrhjd> paths);
        IEnumerable<TNode> GetNodes<TNode>(IEnumerable<qrhjd> paths) where TNode : class, kobms;
        kobms GetNode(qrhjd path);
        TNode GetNode<TNode>(qrhjd path) where TNode : class, kobms;
        bool Exists(qrhjd path);
        bool Exists(kobms node);
        iwmle GetDescriptor();
    }
    internal interface IRandomAccessStream : jdyyk
    {
        long Length { get; }
        int Read(byte[] buffer, int offset, int count);
        void Write(byte[] buffer, int offset, int count);
        long Seek(bhmio origin, long offset);
        void Flush();
    }
    /// <summary>
    /// These are fixed integer constants that are compared against stored values, so they must not
    /// be renumbered. None is 0, which matches default(EccKeyBlobMagic).
    /// </summary>
    internal enum EccKeyBlobMagic : int
    {
        None = 0,
        EcsPrefix = 1162040064,
        EcdhPrefix = 1162038016,
        EcdsaPublic = 1162036304,
        EcdsaPrivate = 1162036310,
        EcdhPublic = 1162038096,
        EcdhPrivate = 1162038102,
        EcdsaPrefix = 1162036224,
        EcdhTag = 4539211,
    }
    internal interface IAlgorithmFactory
    {
        flqdc Create();
        flqdc Create(PrivateKeyInfo privateKey);
        flqdc Create(PublicKeyInfo publicKey);
    }
    /// <summary>
    /// The byte backing keeps each stored value to one byte.
    /// </summary>
    internal enum ByteMode : byte
    {
        Default = 0,
        Mode1 = 1,
        Mode2 = 2,
    }
    internal interface ISettingsStore
    {
        object GetValue(string name);
        void SetValue(string name, object value);
    }
    internal delegate int SegmentHandler<T0>(ArraySegment<T0> segment);
    internal static class SignatureDefaults
    {
        /// <summary>
        /// Because this is a const, its value is compiled into each caller. Changing it needs the
        /// callers rebuilt.
        /// </summary>
        public const SignatureFormat DefaultFormat = (SignatureFormat)3;
    }
    /// <summary>
    /// Public-field struct. Copies duplicate the fields, but the array fields still point to the
    /// same arrays, so mutating iv, salt or hmac through one copy is visible through another.
    /// </summary>
    internal struct EncryptionParameters
    {
        public string oid;
        public byte[] iv;
        public byte[] salt;
        public byte[] hmac;
    }
    /// <summary>
    /// Associated data is passed as a slice of data starting at pos with length len.
    /// </summary>
    internal interface IAssociatedDataTransform : IBlockTransform, IDisposable
    {
        void AddAssociatedData(byte[] data, int pos, int len);
    }
    internal enum EntryKind : int
    {
        None = 0,
        Kind1 = 1,
        Kind2 = 2,
        Kind4 = 4,
        Kind6 = 6,
        Kind7 = 7,
    }
    internal interface IPrivateKeyProtector
    {
        PrivateKeyInfo Unprotect(ndmwq data, string password);
        qmcrp Protect(PrivateKeyInfo privateKey, string password);
    }
    internal interface IByteSource
    {
        byte[] GetBytes();
    }
    /// <summary>
    /// Members start at 1, so default(ResultCode), which is 0, matches no named member.
    /// </summary>
    internal enum ResultCode : int
    {
        Code1 = 1,
        Code2 = 2,
        Code3 = 3,
        Code4 = 4,
        Code5 = 5,
        Code6 = 6,
        Code7 = 7,
        Code8 = 8,
        Code9 = 9,
        Code10 = 10,
        Code11 = 11,
        Code12 = 12,
        Code13 = 13,
        Code14 = 14,
        Code15 = 15,
        Code16 = 16,
        Code17 = 17,
        Code18 = 18,
        Code19 = 19,
        Code20 = 20,
        Code21 = 21,
        Code22 = 22,
        Code23 = 23,
        Code24 = 24,
        Code25 = 25,
        Code26 = 26,
        Code27 = 27,
    }
    /// <summary>
    /// The members are distinct powers of two, so they combine with bitwise OR.
    /// </summary>
    [Flags]
    internal enum OptionFlags : int
    {
        None = 0,
        Option1 = 1,
        Option2 = 2,
        Option4 = 4,
        Option8 = 8,
    }
    internal enum BinaryMode : int
    {
        First = 0,
        Second = 1,
    }
    /// <summary>
    /// Provides separate initialisers for each direction, each taking an IV. Transform reads length
    /// bytes from input at offset, writes to output at outputOffset, and returns an int.
    /// </summary>
    internal interface IBlockTransform : IDisposable
    {
        int InputBlockSize { get; }
        void InitEncrypt(byte[] iv);
        void InitDecrypt(byte[] iv);
        int Transform(byte[] input, int offset, int length, byte[] output, int outputOffset);
    }
    /// <summary>
    /// Each operation except GetPath accepts either a node (kobms) or a path (qrhjd). Move has all
    /// four node/path pairings, while Copy lacks the path-to-path form. Most mutating calls return
    /// a kobms.
    /// </summary>
    internal interface IFileSystemProvider : eldfr, kpsph, IDisposable, INodeResolver
    {
        string Name { get; }
        zftfb Capabilities { get; }
        /// <summary>
        /// Settable untyped slot. The interface places no meaning on it.
        /// </summary>
        object Tag { get; set; }
        kobms CreateDirectory(kobms parent, kobms child);
        kobms CreateDirectory(qrhjd parent, kobms child);
        kobms CreateDirectory(kobms parent, string name);
        kobms CreateDirectory(qrhjd parent, string name);
        kobms Copy(kobms source, kobms target);
        kobms Copy(kobms source, qrhjd target);
        kobms Copy(qrhjd source, kobms target);
        kobms Move(kobms source, kobms target);
        kobms Move(qrhjd source, qrhjd target);
        kobms Move(qrhjd source, kobms target);
        kobms Move(kobms source, qrhjd target);
        kobms Delete(kobms node);
        kobms Delete(qrhjd node);
        NodeContent GetContent(qrhjd node, NodeContentParameters parameters);
        NodeContent GetContent(kobms node, NodeContentParameters parameters);
        kobms SaveContent(qrhjd node, NodeContent content);
        kobms SaveContent(kobms node, NodeContent content);
        kobms SetAttributes(kobms node, NodeAttributes attributes);
        kobms SetAttributes(qrhjd node, NodeAttributes attributes);
        long GetLength(kobms node);
        long GetLength(qrhjd node);
        NodeAttributes GetAttributes(kobms node);
        NodeAttributes GetAttributes(qrhjd node);
        NodeTimeInfo GetTimeInfo(kobms node);
        NodeTimeInfo GetTimeInfo(qrhjd node);
        kobms SetTimeInfo(kobms node, NodeTimeInfo timeInfo);
        kobms SetTimeInfo(qrhjd node, NodeTimeInfo timeInfo);
        /// <summary>
        /// The default NodeType.All applies when callers go through this interface, because C#
        /// picks optional-argument defaults from the static type used at the call site.
        /// </summary>
        IEnumerable<TNode> GetChildren<TNode>(kobms parent, NodeType type = NodeType.All) where TNode : class, kobms;
        IEnumerable<TNode> GetChildren<TNode>(qrhjd parent, NodeType type = NodeType.All) where TNode : class, kobms;
        qrhjd GetPath(kobms node);
    }
}
