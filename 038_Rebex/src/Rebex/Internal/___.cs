/*
 * Declares internal contracts and enums with no implementations: an asynchronous queue, by-name
 * member access, providers of key information and of a context, an asynchronous socket, Windows
 * error codes, and small state, mode and flag enums.
 */
namespace Rebex.Internal
{
    internal interface IAsyncQueue<T> : System.IDisposable
    {
        void Enqueue(T item);

        System.Threading.Tasks.Task EnqueueAsync(T item);

        System.Threading.Tasks.Task<T> DequeueAsync(System.Threading.CancellationToken cancellationToken);

        T[] ToArray();
    }

    /// <summary>
    /// Values match the standard Windows system error codes, so a native error number can be cast
    /// directly to this enum.
    /// </summary>
    internal enum Win32Error : int
    {
        
        FileNotFound = 2,
        
        PathNotFound = 3,
        
        AccessDenied = 5,
        
        InvalidHandle = 6,
        
        NoMoreFiles = 18,
        
        Seek = 25,
        
        WriteFault = 29,
        
        ReadFault = 30,
        
        SharingViolation = 32,
        
        HandleDiskFull = 39,
        
        FileExists = 80,
        
        InvalidParameter = 87,
        
        OpenFailed = 110,
        
        DiskFull = 112,
        
        InvalidName = 123,
        
        DirectoryNotEmpty = 145,
        
        AlreadyExists = 183,
        
        FileNameTooLong = 206,
        
        InvalidDirectoryName = 267,
    }

    internal enum OperationState : byte
    {
        
        None,
        
        Pending,
        
        Done,
    }

    internal enum ProcessingMode : int
    {
        Default,
        Alternate,
        Extended,
    }

    internal interface IMemberAccessor
    {
        T GetValue<T>(object target, string name);

        void SetValue<T>(object target, string name, T value);
    }

    internal interface IKeyInfoProvider
    {
        System.Security.Cryptography.CspParameters GetCspParameters();

        Rebex.Security.Cryptography.Pkcs.PublicKeyInfo GetPublicKeyInfo();

        Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo GetPrivateKeyInfo(bool exportable);
    }

    internal enum SelectionMode : int
    {
        First,
        Second,
        Third,
    }

    internal interface IContextProvider
    {
        sacsc Context { get; }
    }

    [System.Flags]
    internal enum OptionFlags : int
    {
        Option1 = 1,
        Option2 = 2,
        Option4 = 4,
        Option32 = 32,
        Option512 = 512,
        Option1024 = 1024,
        /// <summary>
        /// All is the bitwise OR of every named flag: 1+2+4+32+512+1024 = 1575, so masking a value
        /// with All keeps only the defined bits.
        /// </summary>
        All = 1575,
    }

    /// <summary>
    /// Extends xmkka and is disposable both synchronously and asynchronously, so implementers must
    /// supply both Dispose and DisposeAsync.
    /// </summary>
    internal interface IAsyncSocket : xmkka, System.IDisposable, System.IAsyncDisposable
    {
        System.Threading.Tasks.Task<int> SendAsync(System.ArraySegment<byte> data);

        System.Threading.Tasks.Task ShutdownAsync();
    }
}
