using System;
using Rebex.Net.Servers;
using Rebex.Net.Servers.Core;

namespace ynitz;

/// <summary>
/// Event arguments for file system operation permission events.
/// </summary>
public class FileOperationEventArgs : EventArgs
{
    private readonly dqhyj _session;

    private readonly dudap _user;

    private readonly kqivi _path;

    private readonly FileSystemOperation _operations;

    private readonly FileServerAction _action;

    private bool _isAllowed;

    /// <summary>
    /// Gets the session object associated with session operation.
    /// </summary>
    public dqhyj Session => _session;

    /// <summary>
    /// Gets the file or directory name of the item being acted upon.
    /// </summary>
    /// <value>The name of the file or directory.</value>
    public string Name => _path.wdnuf;

    /// <summary>
    /// Gets the full path of the item being acted upon.
    /// </summary>
    /// <value>The full path of the file or directory.</value>
    public string FullPath => _path.julwm;

    /// <summary>
    /// Gets a user object associated with session operation.
    /// </summary>
    public dudap User => _user;

    internal bool IsAllowed => _isAllowed;

    /// <summary>
    /// Gets the type of action to perform.
    /// </summary>
    public FileServerAction Action => _action;

    /// <summary>
    /// Gets the type of file system operation which will be done.
    /// </summary>
    public FileSystemOperation Operations => _operations;

    internal FileOperationEventArgs(dqhyj session, dudap user, kqivi path, FileSystemOperation operations, FileServerAction action)
    {
        _session = session;
        _user = user;
        _path = path;
        // Operations start out permitted, so handlers only need to act to deny.
        _isAllowed = true;
        _operations = operations;
        _action = action;
    }

    /// <summary>
    /// Specifies that all operations are permitted.
    /// </summary>
    public void AllowAll()
    {
        _isAllowed = true;
    }

    /// <summary>
    /// Specifies that only selected operations are permitted.
    /// </summary>
    public void Allow(FileSystemOperation operations)
    {
        // The result is allowed only if every requested operation is among those passed in; for
        // example, requesting Read|Write and allowing Read gives false.
        _isAllowed = (~(long)operations & (long)_operations) == 0;
    }

    /// <summary>
    /// Specifies that no operations are permitted.
    /// </summary>
    public void DenyAll()
    {
        _isAllowed = false;
    }

    /// <summary>
    /// Specifies that the selected operations are not permitted.
    /// </summary>
    public void Deny(FileSystemOperation operations)
    {
        // The result is denied if any requested operation is among those passed in; each call
        // replaces the previous result and does not combine with it.
        _isAllowed = (operations & _operations) == 0;
    }
}
