/*
 * Wraps internal file system notifications and redirect requests in public event arguments.
 * Notification classes derive from FileSystemNotificationEventArgs and carry only converted values
 * plus a one-way handled flag. Each constructor turns the incoming eylkk path into the public
 * aevng form through uvppb.uliuy. FileRedirectEventArgs and AppendToFileEventArgs derive from
 * FileSystemEventArgs instead: assigning FilePath calls SetCanceled, and only then does the base
 * XPlainModelEvent call XToNative, which converts the chosen path back through tpfoy.cdcdg.
 */
using System;

namespace Rebex.FileSystem;

public abstract class FileSystemNotificationEventArgs : EventArgs
{
    protected FileSystemNotificationEventArgs()
    {
        IsHandled = false;
    }

    /// <summary>
    /// IsHandled starts false and can only be raised by SetHandled; nothing in these classes clears
    /// it again.
    /// </summary>
    public bool IsHandled
    {
        get { return _isHandled; }
        private set { _isHandled = value; }
    }

    public void SetHandled()
    {
        IsHandled = true;
    }

    private bool _isHandled;
}

/// <summary>
/// Base for notifications about a single file; the path is required and is stored only in its
/// converted form.
/// </summary>
public class FileNotificationEventArgs : FileSystemNotificationEventArgs
{
    internal FileNotificationEventArgs(eylkk path)
    {
        if ((object) path == null)
        {
            throw new ArgumentNullException($"{nameof(path)}");
        }

        Path = uvppb.uliuy<aevng>(path);
    }

	public aevng Path
	{
	    get { return _path; }
	    private set { _path = value; }
	}

    private aevng _path;
}

public class FileOpenedEventArgs : FileNotificationEventArgs
{
    /// <summary>
    /// The tuple pairs the file path with its access mode; Item1 is handed to the base constructor,
    /// which rejects a null path.
    /// </summary>
    internal FileOpenedEventArgs(Tuple<eylkk, tvxss> original)
        : base(original.Item1)
    {
        AccessMode = original.Item2;
    }

    public tvxss AccessMode
    {
        get { return _accessMode; }
        private set { _accessMode = value; }
    }

    private tvxss _accessMode;
}

public class FileCreatedEventArgs : FileNotificationEventArgs
{
    internal FileCreatedEventArgs(Tuple<eylkk, rkuth> original)
        : base(original.Item1)
    {
        CreateMode = original.Item2;
    }

    public rkuth CreateMode
    {
        get { return _createMode; }
        private set { _createMode = value; }
    }

    private rkuth _createMode;
}

public class FileOpenedForReadEventArgs : FileNotificationEventArgs
{
    internal FileOpenedForReadEventArgs(Tuple<eylkk, dgklh> original)
        : base(original.Item1)
    {
        Options = original.Item2;
    }

    public dgklh Options
    {
        get { return _options; }
        private set { _options = value; }
    }

    private dgklh _options;
}

public class FileOpenedForWriteEventArgs : FileNotificationEventArgs
{
    internal FileOpenedForWriteEventArgs(Tuple<eylkk, rkuth> original)
        : base(original.Item1)
    {
        CreateMode = original.Item2;
    }

    public rkuth CreateMode
    {
        get { return _createMode; }
        private set { _createMode = value; }
    }

    private rkuth _createMode;
}

public class AttributesSetEventArgs : FileNotificationEventArgs
{
    internal AttributesSetEventArgs(Tuple<eylkk, twjaa> original)
        : base(original.Item1)
    {
        Attributes = original.Item2;
    }

    public twjaa Attributes
    {
        get { return _attributes; }
        private set { _attributes = value; }
    }

    private twjaa _attributes;
}

/// <summary>
/// Lets a handler replace the target file path; the original internal path is kept alongside the
/// editable converted copy.
/// </summary>
public class FileRedirectEventArgs : FileSystemEventArgs
{
    internal FileRedirectEventArgs(eylkk original)
    {
        if ((object) original == null)
        {
            throw new ArgumentNullException($"{nameof(original)}");
        }

        _original = original;
        _filePath = uvppb.uliuy<aevng>(original);
    }

    public aevng FilePath
    {
        get { return _filePath; }
        // Assigning any value, even the same one, marks the event canceled, so XPlainModelEvent
        // then returns this class's XToNative data instead of null.
        set
        {
            _filePath = value;
            SetCanceled();
        }
    }

    #region Overrides of FileSystemArgsEvent

    /// <summary>
    /// Converts the current FilePath back through tpfoy.cdcdg and wraps it in a VfsDataHolder.
    /// </summary>
    internal override XPlainModelEventData XToNative()
    {
        return XPlainModelEventData.FromValue(tpfoy.cdcdg(FilePath));
    }

    #endregion

    #region Private data

    private readonly eylkk _original;
    private aevng _filePath;

    #endregion
}

public class AppendToFileEventArgs : FileRedirectEventArgs
{
    /// <summary>
    /// Item1 is the target file and is handled by the base constructor; Item2 is the buffer path,
    /// exposed read-only as BufferPath.
    /// </summary>
    internal AppendToFileEventArgs(Tuple<eylkk, eylkk> original)
        : base(original.Item1)
    {
        if (original == null)
        {
            throw new ArgumentNullException($"{nameof(original)}");
        }

        _original = original;
        BufferPath = uvppb.uliuy<aevng>(original.Item2);
    }

    public aevng BufferPath
    {
        get { return _bufferPath; }
        private set { _bufferPath = value; }
    }

    #region Overrides of FileSystemArgsEvent

    /// <summary>
    /// Only the target path can change here: the result pairs the converted FilePath with the
    /// untouched original Item2, so BufferPath never flows back.
    /// </summary>
    internal override XPlainModelEventData XToNative()
    {
        return XPlainModelEventData.FromValue(Tuple.Create(tpfoy.cdcdg(FilePath), _original.Item2));
    }

    #endregion

    #region Private data

    private readonly Tuple<eylkk, eylkk> _original;
    private aevng _bufferPath;

    #endregion
}
