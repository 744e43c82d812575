namespace tjfzh
{
    using Rebex.Security.Cryptography;
    using System;
    using System.Collections;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;

    internal interface IVirtualFileSystem :
        qpzfu,
        System.IDisposable,
        INodeResolver,
        INodeLookup
    {
        #region Obecné

        string Name { get; }

        ftmse Options { get; }

        object Tag { get; set; }

        #endregion

        #region VirtualFolder mutace

        taidp CreateChild(taidp parent, taidp child);

        taidp CreateChildAtPath(hxxvb parentPath, taidp child);

        taidp Rename(taidp node, string newName);

        taidp RenameAtPath(hxxvb path, string newName);

        taidp Move(taidp node, taidp target);

        taidp MoveToPath(taidp node, hxxvb targetPath);

        taidp MoveFromPath(hxxvb path, taidp target);

        taidp Copy(taidp source, taidp target);

        taidp CopyPaths(hxxvb sourcePath, hxxvb targetPath);

        taidp CopyFromPath(hxxvb sourcePath, taidp target);

        taidp CopyToPath(taidp source, hxxvb targetPath);

        taidp Delete(taidp node);

        taidp DeleteAtPath(hxxvb path);

        #endregion

        #region VirtualFolder obsah souboru

        Rebex.IO.FileSystem.NodeContent GetContentAtPath(hxxvb path, Rebex.IO.FileSystem.NodeContentParameters parameters);

        Rebex.IO.FileSystem.NodeContent GetContent(taidp node, Rebex.IO.FileSystem.NodeContentParameters parameters);

        taidp SaveContentAtPath(hxxvb path, Rebex.IO.FileSystem.NodeContent content);

        taidp SaveContent(taidp node, Rebex.IO.FileSystem.NodeContent content);

        taidp SetAttributes(taidp node, Rebex.IO.FileSystem.NodeAttributes attributes);

        taidp SetAttributesAtPath(hxxvb path, Rebex.IO.FileSystem.NodeAttributes attributes);

        long GetLength(taidp node);

        long GetLengthAtPath(hxxvb path);

        Rebex.IO.FileSystem.NodeAttributes GetAttributes(taidp node);

        Rebex.IO.FileSystem.NodeAttributes GetAttributesAtPath(hxxvb path);

        Rebex.IO.FileSystem.NodeTimeInfo GetTimeInfo(taidp node);

        Rebex.IO.FileSystem.NodeTimeInfo GetTimeInfoAtPath(hxxvb path);

        taidp SetTimeInfo(taidp node, Rebex.IO.FileSystem.NodeTimeInfo timeInfo);

        taidp SetTimeInfoAtPath(hxxvb path, Rebex.IO.FileSystem.NodeTimeInfo timeInfo);

        #endregion

        #region VirtualFolder obsah složky

        IEnumerable<TNode> GetChildren<TNode>(taidp node, Rebex.IO.FileSystem.NodeType nodeType =
            Rebex.IO.FileSystem.NodeType.All)
            where TNode : class, taidp;

        IEnumerable<TNode> GetChildrenAtPath<TNode>(hxxvb path, Rebex.IO.FileSystem.NodeType nodeType =
            Rebex.IO.FileSystem.NodeType.All)
            where TNode : class, taidp;

        hxxvb GetPath(taidp node);

        #endregion
    }

    internal enum Stage :
    byte
    {
        Initial,

        Intermediate,

        Final,
    }

    internal static class SymmetricKeyAlgorithmIds
    {
        public const SymmetricKeyAlgorithmId Custom = (SymmetricKeyAlgorithmId)7;
    }

    internal static class MLKemAlgorithmNames
    {
        public const string MLKem512 = "MLKem512";

        public const string MLKem768 = "MLKem768";

        public const string MLKem1024 = "MLKem1024";
    }

    internal enum Perspective :
    int
    {
        Primary = 1,

        Secondary = 2,
    }

    internal static class Limits
    {
        internal const int DefaultCount = 15;

        internal const int MaximumCount = 16;
    }

    internal interface IBufferEncryptor :
        System.IDisposable
    {
        int Encrypt(zuogi<byte> nonce, zuogi<byte> input, zuogi<byte> output, zuogi<byte> associatedData, zuogi<byte> tag);
    }

    internal interface IBufferDecryptor :
        System.IDisposable
    {
        int Decrypt(zuogi<byte> nonce, zuogi<byte> input, zuogi<byte> output, zuogi<byte> associatedData, zuogi<byte> tag);
    }

    internal interface ISegmentPool<T>
    {
        wvltc<T> Rent(int size);
        void Return(wvltc<T> item);
        T[] RentArray(int size);
        void ReturnArray(T[] item);
    }

    internal interface IAsyncQueue<T> :
        System.IDisposable
    {
        void Enqueue(T item);
        System.Threading.Tasks.Task EnqueueAsync(T item);
        System.Threading.Tasks.Task<T> DequeueAsync(System.Threading.CancellationToken cancellationToken);
        T[] ToArray();
    }

    internal interface INodeResolver
    {
        jmwyp ResolveParent(string path, IDirectoryNode directory, cvttn options);

        telmr ResolveFile(string path, IDirectoryNode directory, cvttn options);

        IDirectoryNode ResolveDirectory(string path, IDirectoryNode directory, cvttn options);
    }

    internal enum OutputMode :
    int
    {
        Default,
        Extended,
    }

    internal enum FormatCode :
    int
    {
        Unknown,

        Format1 = 1162040064,

        Format2 = 1162038016,

        Format3 = 1162036304,

        Format4 = 1162036310,

        Format5 = 1162038096,

        Format6 = 1162038102,

        Format7 = 1162036224,

        Format8 = 4539211,
    }

    internal enum StatusValue :
    ushort
    {
        None = 0,

        Code256 = 256,

        Code257 = 257,

        Code258 = 258,

        Code259 = 259,

        Code260 = 260,
    }

    [System.Flags]
    internal enum FeatureFlags :
    int
    {
        Flag1 = 1,

        Flag2 = 2,

        Flag4 = 4,

        Flag8 = 8,

        Flag16 = 16,

        Flag32 = 32,

        Flag64 = 64,

        All = Flag1 | Flag2 | Flag4 | Flag8 | Flag32 | Flag64,
    }

    internal interface IBufferPool<T>
    {
        jwmql<T> Rent(int size);
        void Return(jwmql<T> item);
        T[] RentArray(int size);
        void ReturnArray(T[] item);
    }

    internal enum NodeRole :
    int
    {
        First,

        Second,

        Third,
    }

    internal enum EncodingMethod :
    int
    {
        Basic,

        Standard,

        Advanced,
    }

    internal interface ITaskCompleter<T>
    {
        bool TrySetResult(T result, System.Threading.Tasks.TaskCompletionSource<T> completionSource);
        void SetResult(T result, System.Threading.Tasks.TaskCompletionSource<T> completionSource);
        bool TrySetExceptions(System.Collections.Generic.IEnumerable<System.Exception> exceptions, System.Threading.Tasks.TaskCompletionSource<T> completionSource);
        bool TrySetException(System.Exception exception, System.Threading.Tasks.TaskCompletionSource<T> completionSource);
        void SetExceptions(System.Collections.Generic.IEnumerable<System.Exception> exceptions, System.Threading.Tasks.TaskCompletionSource<T> completionSource);
        void SetException(System.Exception exception, System.Threading.Tasks.TaskCompletionSource<T> completionSource);
        bool TrySetCanceled(System.Threading.Tasks.TaskCompletionSource<T> completionSource);
        void SetCanceled(System.Threading.Tasks.TaskCompletionSource<T> completionSource);
    }

    internal interface IStateListener
    {
        void SetState(bool value);
        void Notify(sgqlc item);
    }

    internal interface INodeLookup
    {
        IEnumerable<taidp> GetNodes(IEnumerable<hxxvb> paths);

        IEnumerable<TNode> GetTypedNodes<TNode>(IEnumerable<hxxvb> paths)
            where TNode : class, taidp;

        taidp GetNode(hxxvb path);

        TNode GetTypedNode<TNode>(hxxvb path)
            where TNode : class, taidp;

        bool ExistsAtPath(hxxvb path);

        bool Exists(taidp node);

        IDirectoryNode GetRoot();
    }

    internal static class AsymmetricKeyAlgorithmIds
    {
        public const AsymmetricKeyAlgorithmId First = (AsymmetricKeyAlgorithmId)9;

        public const AsymmetricKeyAlgorithmId Second = (AsymmetricKeyAlgorithmId)10;
    }

    internal interface ISegmentSource<T>
    {
        System.Threading.Tasks.Task ProcessAsync(System.Func<System.ArraySegment<T>, object, System.Threading.Tasks.Task> handler, object state);
    }

    internal interface IKeyAlgorithmInfo
    {
        string Name { get; }

        AsymmetricKeyAlgorithmId AlgorithmId { get; }

        int KeySize { get; }
    }

    internal interface IServiceLocator
    {
        TInterface GetInterface<TInterface>()
            where TInterface : class;
    }

    internal interface IDirectoryNode :
        taidp,
        IEnumerable<taidp>
    {
        IEnumerable<IDirectoryNode> GetDirectories();
        IEnumerable<telmr> GetFiles();
        taidp FindChild(taidp node);
        IVirtualFileSystem GetFileSystem();
    }

    internal enum ResultCode :
    int
    {
        MinusFour = -4,

        MinusThree = -3,

        MinusTwo = -2,

        MinusOne = -1,

        Code1 = 1,

        Code2 = 2,

        Code3 = 3,

        Code4 = 4,

        Code5 = 5,

        Code6 = 6,

        Code10 = 10,

        Code16 = 16,

        Code17 = 17,

        Code19 = 19,

        Code20 = 20,

        Code22 = 22,

        Code23 = 23,

        Code24 = 24,

        Code25 = 25,

        Code26 = 26,

        Code27 = 27,

        Code28 = 28,

        Code30 = 30,

        Code12 = 12,
    }

    internal interface IAvailability
    {
        bool IsAvailable { get; }
    }

    internal delegate TResult Transform<TInput, TResult>(TInput input);

    internal interface IBinaryDataReader :
        System.IDisposable
    {
        int Length { get; }
        int Position { get; set; }
        void Skip(int count);
        byte ReadByte();
        void Read(byte[] buffer, int offset, int count);
        byte[] ReadBytes(int count);
        zuogi<byte> ReadSpan(int count);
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
        string ReadAsciiString();
        string[] ReadNameList();
        byte[] ReadBigInteger();
        string ReadUtf8String();
        zuogi<byte> ReadBlobSpan();
        zuogi<byte> ReadBigIntegerSpan();
        zuogi<byte> ReadInto(zuogi<byte> buffer);
    }

    internal static class HashingAlgorithmIds
    {
        public const HashingAlgorithmId First = (HashingAlgorithmId)9;
    }
}
