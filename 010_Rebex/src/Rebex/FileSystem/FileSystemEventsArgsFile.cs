/*
 * Event arguments for file operations that a handler may alter before they run: opening for read
 * or write, creating, enumerating and setting a length. Each constructor keeps the incoming tuple
 * and exposes its values as properties, converting eylkk paths to aevng through uvppb.uliuy. One
 * property per class has a public setter that calls SetCanceled. After that, the base
 * XPlainModelEvent calls the XToNative override, which rebuilds a tuple shaped like the incoming
 * one with the edited value substituted. A handler that sets nothing therefore yields null native
 * data, and calling Cancel has the same effect as a setter but with the values unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Rebex.FileSystem;

#region Open read file

public class OpenReadFileEventArgs : FileSystemEventArgs
{
    #region Construction

	/// <summary>
	/// Item1 is the file path and Item2 the read options; only Options can be edited.
	/// </summary>
	internal OpenReadFileEventArgs(Tuple<eylkk, dgklh> original)
	{
	    if (original == null)
	    {
	        throw new ArgumentNullException($"{nameof(original)}");
	    }

        _original = original;
        Path = uvppb.uliuy<aevng>(original.Item1);
        _options = original.Item2;
	}

    #endregion

    public aevng Path
    {
        get { return _path; }
        private set { _path = value; }
    }

    public dgklh Options
    {
        get { return _options; }
        set
        {
            _options = value;
            SetCanceled();
        }
    }

    #region Overrides of FileSystemArgsEvent

    /// <summary>
    /// Reuses the original unconverted path in Item1, so the native tuple differs from the incoming
    /// one only in Options.
    /// </summary>
    internal override XPlainModelEventData XToNative()
    {
        return XPlainModelEventData.FromValue(Tuple.Create(_original.Item1, Options));
    }

    #endregion

    #region Private fields

    private readonly Tuple<eylkk, dgklh> _original;
    private dgklh _options;
    private aevng _path;

    #endregion
}

public class OpenReadFileRedirectEventArgs : FileSystemEventArgs
{
    #region Construction

    /// <summary>
    /// Item2 is kept as Options; RedirectPath starts null, and only a handler's assignment supplies
    /// one.
    /// </summary>
    internal OpenReadFileRedirectEventArgs(Tuple<eylkk, dgklh> original)
    {
        _original = original;
        Options = _original.Item2;
        Path = uvppb.uliuy<aevng>(original.Item1);
        _redirectPath = null;
    }

    #endregion

    public object Path
    {
        get { return _path; }
        private set { _path = value; }
    }

    public dgklh Options
    {
        get { return _options; }
        private set { _options = value; }
    }

    public aevng RedirectPath
    {
        get { return _redirectPath; }
        set
        {
            _redirectPath = value;
            SetCanceled();
        }
    }

    #region Overrides of FileSystemArgsEvent

    /// <summary>
    /// The native tuple carries the redirect path converted by tpfoy.cdcdg together with the
    /// original options; it is requested only once IsCancelable is set, normally by the
    /// RedirectPath setter.
    /// </summary>
    internal override XPlainModelEventData XToNative()
    {
        return XPlainModelEventData.FromValue(Tuple.Create(tpfoy.cdcdg(RedirectPath), _original.Item2));
    }

    #endregion

    #region Private fields

    private readonly Tuple<eylkk, dgklh> _original;
    private aevng _redirectPath;
    private object _path;
    private dgklh _options;

    #endregion
}

#endregion

#region Enumerate files

public class EnumerateFilesEventArgs : FileSystemEventArgs
{
    #region Construction

    /// <summary>
    /// Item1 is the directory path, Item2 the options and Item3 the masks, which may be null.
    /// </summary>
    internal EnumerateFilesEventArgs(Tuple<eylkk, yfuhu, IEnumerable<eylkk>> originalTuple)
    {
        if (originalTuple == null)
        {
            throw new ArgumentNullException($"{nameof(originalTuple)}");
        }

        _originalTuple = originalTuple;
        Path = uvppb.uliuy<aevng>(originalTuple.Item1);
        Options = originalTuple.Item2;
        // Select is deferred, so the masks are converted each time Masks is enumerated, not here;
        // a null Item3 leaves Masks null.
        _masks = originalTuple.Item3 == null ? null : originalTuple.Item3.Select(i => uvppb.uliuy<aevng>(i));
    }

    #endregion

    public yfuhu Options
    {
        get { return _options; }
        private set { _options = value; }
    }

    public aevng Path
    {
        get { return _path; }
        private set { _path = value; }
    }

    public IEnumerable<aevng> Masks
    {
        get { return _masks; }
        // Replacing the masks marks the event canceled, so the new set reaches the native side.
        set
        {
            _masks = value;
            SetCanceled();
        }
    }

    #region Overrides of FileSystemArgsEvent

    internal override XPlainModelEventData XToNative()
    {
        // The masks are mapped back through tpfoy.cdcdg lazily; the path and options come
        // unchanged from the original tuple.
        return XPlainModelEventData.FromValue(Tuple.Create(_originalTuple.Item1, _originalTuple.Item2, _masks.Select(m => tpfoy.cdcdg(m))));
    }

    #endregion

    #region Private data

    private readonly Tuple<eylkk, yfuhu, IEnumerable<eylkk>> _originalTuple;
    private IEnumerable<aevng> _masks;
    private yfuhu _options;
    private aevng _path;

    #endregion
}

#endregion

#region Open write file

public class OpenWriteFileEventArgs : FileSystemEventArgs
{
    #region Construction
    
    /// <summary>
    /// Item1 is the path, Item2 the access mode and Item3 the create mode; only CreateMode can be
    /// edited.
    /// </summary>
    internal OpenWriteFileEventArgs(Tuple<eylkk, tvxss, rkuth> original)
    {
        if (original == null)
        {
            throw new ArgumentNullException($"{nameof(original)}");
        }

        _original = original;
        Path = uvppb.uliuy<aevng>(original.Item1);
        AccessMode = original.Item2;
        _createMode = original.Item3;
    }

    #endregion

    public tvxss AccessMode
    {
        get { return _accessMode; }
        private set { _accessMode = value; }
    }

    public aevng Path
    {
        get { return _path; }
        private set { _path = value; }
    }
    
    public rkuth CreateMode
    {
        get { return _createMode; }
        set
        {
            _createMode = value;
            SetCanceled();
        }
    }

    #region Overrides of FileSystemArgsEvent

    internal override XPlainModelEventData XToNative()
    {
        // Keeps the original path and access mode and substitutes the current CreateMode.
        return XPlainModelEventData.FromValue(Tuple.Create(_original.Item1, _original.Item2, CreateMode));
    }

    #endregion

    #region Private fields

    private readonly Tuple<eylkk, tvxss, rkuth> _original;
    private rkuth _createMode;
    private tvxss _accessMode;
    private aevng _path;

    #endregion
}

public class OpenWriteFileRedirectEventArgs : FileSystemEventArgs
{
    #region Construction

    /// <summary>
    /// Follows the same pattern as OpenReadFileRedirectEventArgs, with a create mode in place of
    /// read options.
    /// </summary>
    internal OpenWriteFileRedirectEventArgs(Tuple<eylkk, rkuth> original)
    {
        _original = original;
        CreateMode = _original.Item2;
        Path = uvppb.uliuy<aevng>(original.Item1);
        _redirectPath = null;
    }

    #endregion

    public aevng Path
    {
        get { return _path; }
        private set { _path = value; }
    }

    public rkuth CreateMode
    {
        get { return _createMode; }
        private set { _createMode = value; }
    }

    public aevng RedirectPath
    {
        get { return _redirectPath; }
        set
        {
            _redirectPath = value;
            SetCanceled();
        }
    }

    #region Overrides of FileSystemArgsEvent

    /// <summary>
    /// Pairs the converted redirect path with the original create mode.
    /// </summary>
    internal override XPlainModelEventData XToNative()
    {
        return XPlainModelEventData.FromValue(Tuple.Create(tpfoy.cdcdg(RedirectPath), _original.Item2));
    }

    #endregion

    #region Private fields

    private readonly Tuple<eylkk, rkuth> _original;
    private aevng _redirectPath;
    private aevng _path;
    private rkuth _createMode;

    #endregion
}

#endregion

#region Create file

public class CreateFileRedirectEventArgs : FileSystemEventArgs
{
    #region Construction

    /// <summary>
    /// The original create mode is kept read-only, and RedirectPath starts null until a handler
    /// sets it.
    /// </summary>
    internal CreateFileRedirectEventArgs(Tuple<eylkk, rkuth> original)
    {
        _original = original;
        CreateMode = _original.Item2;
        Path = uvppb.uliuy<aevng>(original.Item1);
        _redirectPath = null;
    }

    #endregion

    public aevng Path
    {
        get { return _path; }
        private set { _path = value; }
    }

    public rkuth CreateMode
    {
        get { return _createMode; }
        private set { _createMode = value; }
    }

    public aevng RedirectPath
    {
        get { return _redirectPath; }
        set
        {
            _redirectPath = value;
            SetCanceled();
        }
    }

    #region Overrides of FileSystemArgsEvent

    internal override XPlainModelEventData XToNative()
    {
        // Pairs the converted redirect path with the original create mode, so only the target
        // location can change.
        return XPlainModelEventData.FromValue(Tuple.Create(tpfoy.cdcdg(RedirectPath), _original.Item2));
    }

    #endregion

    #region Private fields

    private readonly Tuple<eylkk, rkuth> _original;
    private aevng _redirectPath;
    private aevng _path;
    private rkuth _createMode;

    #endregion
}

#endregion

#region Truncate file

public class SetFileLengthEventArgs : FileSystemEventArgs
{
    #region Construction

    /// <summary>
    /// Item1 is the file path and Item2 the requested length. For example, setting Length to 0
    /// makes XToNative return the original path paired with 0.
    /// </summary>
    internal SetFileLengthEventArgs(Tuple<eylkk, long> original)
    {
        if (original == null)
        {
            throw new ArgumentNullException($"{nameof(original)}");
        }

        _original = original;
        Path = uvppb.uliuy<aevng>(original.Item1);
        _length = original.Item2;
    }

    #endregion

	public aevng Path
	{
	    get { return _path; }
	    private set { _path = value; }
	}

    public long Length
	{
	    get { return _length; }
	    set
        {
            _length = value;
            SetCanceled();
        }
	}

    #region Overrides of FileSystemArgsEvent

    internal override XPlainModelEventData XToNative()
    {
        return XPlainModelEventData.FromValue(Tuple.Create(_original.Item1, Length));
    }
    
    #endregion

    #region Private fields

    private readonly Tuple<eylkk, long> _original;
    private long _length;
    private aevng _path;

    #endregion
}

#endregion
