/*
 * Event arguments for directory creation, renaming, existence checks, copying and attribute
 * changes. RenameFileEventArgs and ExistsEventArgs are notifications with read-only values. The
 * others derive from FileSystemEventArgs: a public setter calls SetCanceled, and the XToNative
 * override then rebuilds the native tuple with the edited value. Paths are converted to aevng
 * through uvppb.uliuy on the way in and back through tpfoy.cdcdg on the way out.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Rebex.FileSystem;

#region Create directory

public class CreateDirectoryEventArgs : FileSystemEventArgs
{
    #region Construction
    
    /// <summary>
    /// Item1 is the directory name and Item2 its path; RedirectPath starts null.
    /// </summary>
    internal CreateDirectoryEventArgs(Tuple<string, eylkk> original)
    {
        if (original == null)
        {
            throw new ArgumentNullException($"{nameof(original)}");
        }

        _original = original;
        NewPath = uvppb.uliuy<aevng>(original.Item2);
        Name = original.Item1;
        _redirectPath = null;
    }

    /// <summary>
    /// Builds the tuple from original.ppzwq and the path itself, then runs the main constructor.
    /// </summary>
    internal CreateDirectoryEventArgs(eylkk original)
        : this(Tuple.Create(original.ppzwq, original))
    {
    }
    
    #endregion

    public string Name
	{
	    get { return _name; }
	    private set { _name = value; }
	}

    public aevng NewPath
    {
        get { return _newPath; }
        private set { _newPath = value; }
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
    /// Sends the name with the converted redirect path; NewPath, the requested location, is not
    /// part of the native data.
    /// </summary>
    internal override XPlainModelEventData XToNative()
    {
        return XPlainModelEventData.FromValue(Tuple.Create(Name, tpfoy.cdcdg(RedirectPath)));
    }

    #endregion

    #region Private fields

    private readonly Tuple<string, eylkk> _original;
    private aevng _redirectPath;
    private aevng _newPath;
    private string _name;

    #endregion
}

#endregion

#region Rename file

public class RenameFileEventArgs : FileSystemNotificationEventArgs
{
    #region Construction

    /// <summary>
    /// Item1 is the former path and Item2 the new one; both are converted once and cannot be
    /// changed afterwards.
    /// </summary>
    internal RenameFileEventArgs(Tuple<eylkk, eylkk> original)
    {
        if (original == null)
        {
            throw new ArgumentNullException($"{nameof(original)}");
        }

        _original = original;
        _formerPath = uvppb.uliuy<aevng>(original.Item1);
        _newPath = uvppb.uliuy<aevng>(original.Item2);
    }
    
    #endregion

    public aevng FormerPath
    {
        get { return _formerPath; }
    }

    public aevng NewPath
    {
        get { return _newPath; }
    }

    #region Private fields

    private readonly Tuple<eylkk, eylkk> _original;
    private readonly aevng _newPath;
    private readonly aevng _formerPath;

    #endregion
}

#endregion

#region Exists

public class ExistsEventArgs : FileSystemNotificationEventArgs
{
    /// <summary>
    /// Item1 becomes Name, and Item2, once converted, becomes Path.
    /// </summary>
    internal ExistsEventArgs(Tuple<string, eylkk> original)
    {
        _original = original;
        Path = uvppb.uliuy<aevng>(original.Item2);
        Name = original.Item1;
    }

    public string Name
    {
        get { return _name; }
        private set { _name = value; }
    }

    public aevng Path
    {
        get { return _path; }
        private set { _path = value; }
    }

    #region Private fields

    private Tuple<string, eylkk> _original;
    private string _name;
    private aevng _path;

    #endregion
}

#endregion

#region Copy node

public class CopyNodeEventArgs : FileSystemEventArgs
{
    #region Construction

    /// <summary>
    /// Item1 is the node to copy and Item2 the target path; only the target can be edited.
    /// </summary>
    internal CopyNodeEventArgs(Tuple<htuzc, eylkk> originalValue)
    {
        if (originalValue == null)
        {
            throw new ArgumentNullException($"{nameof(originalValue)}");
        }

        _originalValue = originalValue;
        _targetPath = uvppb.uliuy<aevng>(originalValue.Item2);
    }

    #endregion

    public vsxci Node
    {
        // Converts through dsyrm on every read, so each repeated read calls it again.
        get { return _originalValue.Item1.dsyrm(); }
    }

    public aevng TargetPath
    {
        get { return _targetPath; }
        set
        {
            _targetPath = value;
            SetCanceled();
        }
    }

    #region Overrides of FileSystemArgsEvent

    internal override XPlainModelEventData XToNative()
    {
        // The node goes back as the original htuzc value; only the target path is converted back.
        return XPlainModelEventData.FromValue(Tuple.Create(_originalValue.Item1, tpfoy.cdcdg(TargetPath)));
    }

    #endregion

    #region Private fields

    private readonly Tuple<htuzc, eylkk> _originalValue;
    private aevng _targetPath;

    #endregion
}

public class CopyNodesEventArgs : FileSystemEventArgs
{
    #region Construction

    internal CopyNodesEventArgs(Tuple<IEnumerable<htuzc>, IEnumerable<eylkk>> originalTuple)
    {
        if (originalTuple == null)
        {
            throw new ArgumentNullException($"{nameof(originalTuple)}");
        }

        _originalTuple = originalTuple;
        // ToArray converts all target paths once, here, unlike Nodes, whose getter projects the
        // source again on every call. A null Item2 leaves TargetPaths null.
        _targetPaths = originalTuple.Item2 == null ? null : originalTuple.Item2.Select(i => uvppb.uliuy<aevng>(i)).ToArray();
    }

    #endregion

    public IEnumerable<vsxci> Nodes
    {
        get { return _originalTuple.Item1.Select(n => n.dsyrm()); }
    }

    public IEnumerable<aevng> TargetPaths
    {
        get { return _targetPaths; }
        set
        {
            _targetPaths = value;
            SetCanceled();
        }
    }

    #region Overrides of FileSystemArgsEvent

    internal override XPlainModelEventData XToNative()
    {
        // Returns the original node sequence with the target paths mapped back lazily through
        // tpfoy.cdcdg.
        return XPlainModelEventData.FromValue(Tuple.Create(_originalTuple.Item1, _targetPaths.Select(p => tpfoy.cdcdg(p))));
    }

    #endregion

    #region Private data

    private readonly Tuple<IEnumerable<htuzc>, IEnumerable<eylkk>> _originalTuple;
    private IEnumerable<aevng> _targetPaths;

    #endregion
}

#endregion

#region Attributes

public class SetAttributesEventArgs : FileSystemEventArgs
{
    #region Construction

    /// <summary>
    /// Item1 is the path and Item2 the attributes; only Attributes can be edited.
    /// </summary>
    internal SetAttributesEventArgs(Tuple<eylkk, twjaa> original)
	{
	    if (original == null)
	    {
            throw new ArgumentNullException($"{nameof(original)}");
        }

        _original = original;
        Path = uvppb.uliuy<aevng>(original.Item1);
        _attributes = original.Item2;
	}

    #endregion

    public aevng Path
    {
        get { return _path; }
        private set { _path = value; }
    }

    public twjaa Attributes
	{
	    get { return _attributes; }
	    set
        {
            _attributes = value;
            SetCanceled();
        }
	}

    #region Overrides of FileSystemArgsEvent

    internal override XPlainModelEventData XToNative()
    {
        // Keeps the original unconverted path and substitutes the current attributes.
        return XPlainModelEventData.FromValue(Tuple.Create(_original.Item1, Attributes));
    }

    #endregion

    #region Private fields

    private readonly Tuple<eylkk, twjaa> _original;
    private twjaa _attributes;
    private aevng _path;

    #endregion
}

public class SetAttributesRedirectEventArgs : FileSystemEventArgs
{
    #region Construction

    /// <summary>
    /// As in the other redirect arguments, the attributes are fixed, and RedirectPath starts null
    /// until a handler sets it.
    /// </summary>
    internal SetAttributesRedirectEventArgs(Tuple<eylkk, twjaa> original)
    {
        _original = original;
        Attributes = _original.Item2;
        Path = uvppb.uliuy<aevng>(original.Item1);
        _redirectPath = null;
    }

    #endregion

    public aevng Path
    {
        get { return _path; }
        private set { _path = value; }
    }

    public twjaa Attributes
    {
        get { return _attributes; }
        private set { _attributes = value; }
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
        // Pairs the converted redirect path with the original attributes.
        return XPlainModelEventData.FromValue(Tuple.Create(tpfoy.cdcdg(RedirectPath), _original.Item2));
    }

    #endregion

    #region Private fields

    private readonly Tuple<eylkk, twjaa> _original;
    private aevng _redirectPath;
    private aevng _path;
    private twjaa _attributes;

    #endregion
}

#endregion
