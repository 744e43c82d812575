using System.Threading.Tasks;

namespace Peltalor.Commands;

/// <summary>
/// State of a session's data transfer.
/// </summary>
internal class DataTransfer
{
    public DataMode Mode;
    public DataEndpoint? Endpoint;
    public long RestartOffset;
    public bool Protected;
    public RepresentationType Representation;
    public Connection? DataConnection;
    public Task<ChannelResult>? PendingChannel;

    /// <summary>
    /// These three are set together by Start and cleared together by Reset, so they always describe
    /// the same transfer.
    /// </summary>
    Task<TransferResult>? transfer;
    TransferOperation operation;
    string? item;

    public int ItemCount;

    /// <summary>
    /// Gets the running transfer.
    /// </summary>
    public Task<TransferResult>? Transfer
    {
        get => transfer;
        private set => transfer = value;
    }

    /// <summary>
    /// Gets the current operation.
    /// </summary>
    public TransferOperation Operation
    {
        get => operation;
        private set => operation = value;
    }

    /// <summary>
    /// Gets the transferred item.
    /// </summary>
    public string? Item
    {
        get => item;
        private set => item = value;
    }

    /// <summary>
    /// Mode and Representation start at their defaults. The other fields are zero or null until the
    /// session sets them.
    /// </summary>
    public DataTransfer()
    {
        Mode = DataMode.Default;
        Representation = RepresentationTypes.Default;
    }

    /// <summary>
    /// Starts tracking a transfer.
    /// </summary>
    public void Start(TransferOperation operation, Task<TransferResult> transfer, string item)
    {
        Operation = operation;
        Transfer = transfer;
        Item = item;
    }

    /// <summary>
    /// Clears the transfer state.
    /// </summary>
    public void Reset()
    {
        Operation = TransferOperation.None;
        Transfer = null;
        Item = null;
        ItemCount = 0;
    }
}
