/*
 * Holds data for a file-system model. OperationEventArgs carries the outcome of processing one
 * item, and its Action and NewName can be set by whoever receives it. FileSystemEntry and
 * FileEntry hold listing data, and ReparsePointPath keeps a path tagged with a sentinel mark so
 * that repeated segments can be detected. The classes share no state. NormalizeMarkedPath must run
 * before HasDuplicateTailSegment, which reads MarkedPath without a null check.
 */
using System;
using System.IO;

namespace FileSystemModel
{
	/// <summary>
	/// Describes an action to take when processing an item.
	/// </summary>
	internal class OperationEventArgs : EventArgs
	{
		private Exception _exception;
		/// <summary>
		/// Set only by the constructor, while Action stays settable afterwards.
		/// </summary>
		private FileAction _possibleActions;
		private FileAction _action;
		private string _newName;

		/// <summary>
		/// Gets the exception that occurred while processing an item, or null if it was not the reason of event.
		/// </summary>
		public Exception Exception
		{
			get { return _exception; }
		}

		/// <summary>
		/// Gets a value that indicates actions that can be taken.
		/// </summary>
		public FileAction PossibleActions
		{
			get { return _possibleActions; }
		}

		/// <summary>
		/// Gets or sets action to take for processing of an item.
		/// </summary>
		public FileAction Action
		{
			get { return _action; }
			set { _action = value; }
		}

		/// <summary>
		/// Gets or sets an alternative item name for processing of an item.
		/// </summary>
		public string NewName
		{
			get { return _newName; }
			set { _newName = value; }
		}

		/// <summary>
		/// Initializes a new instance of the class.
		/// </summary>
		internal OperationEventArgs(Exception exception, FileAction action, FileAction possibleActions)
		{
			this._exception = exception;
			this._action = action;
			this._possibleActions = possibleActions;
		}
	}

	/// <summary>
	/// Mutable listing record; Item is untyped, so callers cast it back to whatever source object
	/// they stored.
	/// </summary>
	internal class FileSystemEntry
	{
		private object _item;
		private string _name;
		private string _path;
		private bool _isReparsePoint;
		private bool _isFile;
		private bool _isDirectory;
		private long _length;
		private DateTime _lastModified;

		public object Item
		{
			get { return _item; }
			set { _item = value; }
		}

		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}

		public string Path
		{
			get { return _path; }
			set { _path = value; }
		}

		public bool IsReparsePoint
		{
			get { return _isReparsePoint; }
			set { _isReparsePoint = value; }
		}

		public bool IsFile
		{
			get { return _isFile; }
			set { _isFile = value; }
		}

		public bool IsDirectory
		{
			get { return _isDirectory; }
			set { _isDirectory = value; }
		}

		public long Length
		{
			get { return _length; }
			set { _length = value; }
		}

		public DateTime LastModified
		{
			get { return _lastModified; }
			set { _lastModified = value; }
		}

		public FileSystemEntry(object item, string name, string path, bool isReparsePoint, bool isFile, bool isDirectory, long length, DateTime lastModified)
		{
			this._item = item;
			this._name = name;
			this._path = path;
			this._isReparsePoint = isReparsePoint;
			this._isFile = isFile;
			this._isDirectory = isDirectory;
			this._length = length;
			this._lastModified = lastModified;
		}
	}

	/// <summary>
	/// Read-only counterpart to FileSystemEntry; every value is fixed at construction.
	/// </summary>
	internal class FileEntry
	{
		private object _item;
		private string _fileName;
		private string _filePath;
		private long _length;
		private bool _isDirectory;

		public object Item
		{
			get { return _item; }
		}

		public string FileName
		{
			get { return _fileName; }
		}

		public string FilePath
		{
			get { return _filePath; }
		}

		public long Length
		{
			get { return _length; }
		}

		public bool IsDirectory
		{
			get { return _isDirectory; }
		}

		/// <summary>
		/// Shorthand for a plain file: FilePath becomes null and IsDirectory false.
		/// </summary>
		public FileEntry(object item, string fileName, long length) : this(item, fileName, null, length, false)
		{
		}

		public FileEntry(object item, string fileName, string filePath, long length, bool isDirectory)
		{
			this._item = item;
			this._fileName = fileName;
			this._filePath = filePath;
			this._isDirectory = isDirectory;
			this._length = length;
		}
	}

	/// <summary>
	/// Path of an item with reparse point marks.
	/// </summary>
	internal class ReparsePointPath
	{
		/// <summary>
		/// The char form is used for appending and the string form for the EndsWith check.
		/// </summary>
		private const char ReparsePointMark = (char)0xFFFF;
		private const string ReparsePointMarkString = "\xFFFF";
		private string _name;
		private string _path;
		/// <summary>
		/// Null until NormalizeMarkedPath builds it from Path.
		/// </summary>
		private string _markedPath;
		private bool _isLink;

		public string Name
		{
			get { return _name; }
		}

		public string Path
		{
			get { return _path; }
		}

		public string MarkedPath
		{
			get { return _markedPath; }
		}

		public bool IsLink
		{
			get { return _isLink; }
		}

		public ReparsePointPath(string name, string path, string markedPath, bool isLink)
		{
			this._name = name;
			this._path = path;
			this._markedPath = markedPath;
			this._isLink = isLink;
		}

		/// <summary>
		/// Leaves MarkedPath free of trailing separators and ending with the mark; e.g. Path
		/// "/a/b/" with separator '/' gives "/a/b" followed by the mark. Path must be non-null when
		/// MarkedPath is still null.
		/// </summary>
		public void NormalizeMarkedPath(char[] separators)
		{
			if (_markedPath == null)
			{
				_markedPath = _path.TrimEnd(separators) + ReparsePointMark;
			}
			else
			{
				// Trimming comes first so that a mark followed by a separator is recognised rather
				// than marked a second time.
				_markedPath = _markedPath.TrimEnd(separators);
				if (!_markedPath.EndsWith(ReparsePointMarkString))
				{
					_markedPath = _markedPath + ReparsePointMark;
				}
			}
		}

		/// <summary>
		/// Reports whether the part before the last segment ends with a block that starts with that
		/// segment and appears twice in a row. For example, "/a/b/a/b/a" gives tail "/a" and head
		/// "/a/b/a/b"; the blocks "/a/b" (from index 4) and "/a/b" (from index 0) match, so the
		/// result is true.
		/// </summary>
		public bool HasDuplicateTailSegment(char[] separators)
		{
			int lastSeparator = _markedPath.LastIndexOfAny(separators);
			// No separator, or only one at index 0, leaves no earlier segment to compare.
			if (lastSeparator <= 0) return false;
			// The tail keeps its leading separator and any trailing mark, so both must match too.
			string tail = _markedPath.Substring(lastSeparator);
			string head = _markedPath.Substring(0, lastSeparator);
			int secondIndex = head.LastIndexOf(tail);
			// A match at index 0 counts as not found here, but the third occurrence may start at
			// index 0.
			if (secondIndex <= 0) return false;
			string lastRepeat = head.Substring(secondIndex);
			string rest = head.Substring(0, secondIndex);
			int thirdIndex = rest.LastIndexOf(tail);
			if (thirdIndex < 0) return false;
			string previousRepeat = rest.Substring(thirdIndex);
			return lastRepeat == previousRepeat;
		}
	}
}
