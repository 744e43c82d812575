using System;
using Rebex.Net.Servers;
using Rebex.Net.Servers.Core;

namespace ynitz;

/// <summary>
/// Event arguments for file transfer events.
/// </summary>
public class FileTransferEventArgs : EventArgs
{
    private readonly dqhyj _session;

    private readonly dudap _user;

    private readonly kqivi _path;

    private readonly long _bytesTransferred;

    private readonly bool _hasFailed;

    /// <summary>
    /// Gets the session object associated with transfer operation.
    /// </summary>
    public dqhyj Session => _session;

    /// <summary>
    /// Gets the file or directory name of the file being transferred.
    /// </summary>
    /// <value>The name of the file or directory.</value>
    public string Name => _path.wdnuf;

    /// <summary>
    /// Gets the full path of the file being transferred.
    /// </summary>
    /// <value>The full path of the file or directory.</value>
    public string FullPath => _path.julwm;

    /// <summary>
    /// Gets a user object associated with transfer operation.
    /// </summary>
    public dudap User => _user;

    /// <summary>
    /// Gets number of bytes transferred.
    /// </summary>
    public long BytesTransferred => _bytesTransferred;

    /// <summary>
    /// Gets a value indicating whether this transfer has failed.
    /// </summary>
    public bool HasFailed => _hasFailed;

    /// <summary>
    /// The values are fixed when the transfer ends and cannot be changed by handlers.
    /// </summary>
    internal FileTransferEventArgs(dqhyj session, dudap user, kqivi path, long bytesTransferred, bool hasFailed)
    {
        _session = session;
        _user = user;
        _path = path;
        // The byte count is kept even for failed transfers, so it can be less than the file size.
        _bytesTransferred = bytesTransferred;
        _hasFailed = hasFailed;
    }
}
