namespace cnfbi;

/// <summary>
/// Combines znfmt with both IDisposable and IAsyncDisposable, so implementers must provide Dispose
/// and DisposeAsync, and adds two asynchronous methods.
/// </summary>
internal interface zjhwl
    :
    znfmt,
    System.IDisposable,
    System.IAsyncDisposable
{
    /// <summary>
    /// Takes a byte ArraySegment and completes with an int result.
    /// </summary>
    public System.Threading.Tasks.Task<int>
        qlvca(System.ArraySegment<byte> buffer);

    public System.Threading.Tasks.Task lgzcz();
}
