/*
 * Defines the records built while walking directory trees. File and directory entries link each
 * found item to the DirectoryOperationPath it came from. Enumerator records hold a directory still
 * to be visited, plus a marked path used to spot repeated reparse-point segments. The remaining
 * types wrap failures, carry the chosen reaction to an error, and give a common shape to item
 * details from either protocol.
 */
using System;

namespace Rebex.Net
{
	/// <summary>
	/// Subclass constructors fix IsFile, so callers can tell files from directories without type
	/// checks.
	/// </summary>
	internal abstract class DirectoryOperationEntry
	{
		protected bool _isFile;
		protected DirectoryOperationPath _element;

		private string _sourcePath;
		private string _fileName;

		public bool IsFile
		{
			get { return _isFile; }
		}

		public DirectoryOperationPath Element
		{
			get { return _element; }
		}

		public string SourcePath
		{
			get { return _sourcePath; }
		}

		public string FileName
		{
			get { return _fileName; }
		}

		protected DirectoryOperationEntry(
			DirectoryOperationPath element,
			string sourcePath,
			string fileName,
			bool isFile)
		{
			_isFile = isFile;
			_element = element;
			_sourcePath = sourcePath;
			_fileName = fileName;
		}
	}

	// Holds file object and its properties
	internal class DirectoryOperationEntryFile : DirectoryOperationEntry
	{
		/// <summary>
		/// Protocol-specific listing object, kept untyped so both transfer kinds can share this
		/// class.
		/// </summary>
		private object _item;
		private long _length;

		public object Item
		{
			get { return _item; }
		}

		public long Length
		{
			get { return _length; }
		}

		public DirectoryOperationEntryFile(
			object item,
			DirectoryOperationPath element,
			string sourcePath,
			string fileName,
			long length) : base(element, sourcePath, fileName, true)
		{
			_item = item;
			_length = length;
		}
	}

	// Holds directory obejcts
	internal class DirectoryOperationEntryDirectory : DirectoryOperationEntry
	{
		public DirectoryOperationEntryDirectory(
			DirectoryOperationPath element,
			string sourcePath,
			string fileName) : base(element, sourcePath, fileName, false)
		{ }
	}

	// Holds directory enumerating files
	internal class DirectoryOperationEntryEnumerator
	{
		// used for reparsePoint detection
		private const char ReparsePointMark = '\uFFFF';
		private const string ReparsePointMarkString = "\uFFFF";

		// directory properties
		private DirectoryOperationPath _element;
		private string _path;
		private string _name;
		private string _markedPath;
		private bool _isLink;
		private bool _isRoot;

		public string Name
		{
			get { return _name; }
		}

		public DirectoryOperationPath Element
		{
			get { return _element; }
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

		public bool IsRoot
		{
			get { return _isRoot; }
		}

		/// <summary>
		/// Shortcut for a directory that is not the root of the walk; isRoot is passed as false.
		/// </summary>
		public DirectoryOperationEntryEnumerator(
			DirectoryOperationPath element,
			string path,
			string name,
			string markedPath,
			bool isLink) : this(element, path, name, markedPath, isLink, false)
		{ }

		public DirectoryOperationEntryEnumerator(
			DirectoryOperationPath element,
			string path,
			string name,
			string markedPath,
			bool isLink,
			bool isRoot)
		{
			_element = element;
			_path = path;
			_name = name;
			_markedPath = markedPath;
			_isLink = isLink;
			_isRoot = isRoot;
		}

		// mark tail part of the path
		public void MarkTail(char[] delimiters)
		{
			if(_markedPath == null) {
				_markedPath = _path.TrimEnd(delimiters) + ReparsePointMark;
			} else {
				_markedPath = _markedPath.TrimEnd(delimiters);
				if(!_markedPath.EndsWith(ReparsePointMarkString, StringComparison.OrdinalIgnoreCase)) {
					_markedPath += ReparsePointMark;
				}
			}
		}

		// check whether there is a reparse point (MarkedPath tagging) found
		public bool HasReparsePointMarker(char[] delimiters)
		{
			int lastDelimiterPos = _markedPath.LastIndexOfAny(delimiters);
			// A last delimiter missing or at index 0 leaves no earlier segment to compare with.
			if(lastDelimiterPos <= 0) {
				return false;
			}

			string tail2 = _markedPath.Substring(lastDelimiterPos);
			string front2 = _markedPath.Substring(0, lastDelimiterPos);
			int fDelimiterPos = front2.LastIndexOf(tail2, StringComparison.Ordinal);
			if(fDelimiterPos <= 0) {
				return false;
			}

			string front    = front2.Substring(fDelimiterPos);
			string tailShft = front2.Substring(0, fDelimiterPos);
			int lastDelimiterPosShft = tailShft.LastIndexOf(tail2, StringComparison.Ordinal);
			if(lastDelimiterPosShft < 0) {
				return false;
			}

			string tailShftp    = tailShft.Substring(lastDelimiterPosShft);

			return (front == tailShftp);
		}
	}

	// Holds inner exception and informs DirectoryTransfer class user
	internal class DirectoryOperationException : Exception
	{
		/// <summary>
		/// Reuses the inner exception's message, so the wrapper reads the same as the original
		/// failure.
		/// </summary>
		public DirectoryOperationException(Exception inner) :
			this(inner.Message, inner)
		{ }

		public DirectoryOperationException(string message, Exception inner) :
			base(message, inner)
		{ }
	}

	/// <summary>
	/// Event data for one failure. PossibleActions limits what a handler may choose, Action starts
	/// as the default passed in and can be overwritten, and NewName lets the handler supply another
	/// name.
	/// </summary>
	internal class DirectoryOperationExceptionCallback : EventArgs
	{
		private Exception _exception;
		private DirectoryOperationExceptionHandling _possibleActions;
		private DirectoryOperationExceptionHandling _action;
		private string _newName;

		public Exception Exception
		{
			get { return _exception; }
		}

		public DirectoryOperationExceptionHandling PossibleActions
		{
			get { return _possibleActions; }
		}

		public DirectoryOperationExceptionHandling Action
		{
			get { return _action; }
			set { _action = value; }
		}

		public string NewName
		{
			get { return _newName; }
			set { _newName = value; }
		}

		internal DirectoryOperationExceptionCallback(
			Exception e,
			DirectoryOperationExceptionHandling action,
			DirectoryOperationExceptionHandling possibleActions)
		{
			_exception = e;
			_action = action;
			_possibleActions = possibleActions;
		}
	}

	// Starnded class for FileInfo and DirectoryInfo properties (usable in
	// both *operations* as a cross-class wrapper for FTP/SFTPItemInfo.
	internal class DirectoryOperationItemInfo
	{
		/// <summary>
		/// Protocol-specific object behind these values; the other fields are copies taken when the
		/// instance is built, and no setter changes them later.
		/// </summary>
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
		}

		public string Name
		{
			get { return _name; }
		}

		public string Path
		{
			get { return _path; }
		}

		public bool IsReparsePoint
		{
			get { return _isReparsePoint; }
		}

		public bool IsFile
		{
			get { return _isFile; }
		}

		public bool IsDirectory
		{
			get { return _isDirectory; }
		}

		public long Length
		{
			get { return _length; }
		}

		public DateTime LastModified
		{
			get { return _lastModified; }
		}

		public DirectoryOperationItemInfo(
			object item,
			string name,
			string path,
			bool isReparsePoint,
			bool isFile,
			bool isDirectory,
			long length,
			DateTime lastModified)
		{
			_item = item;
			_name = name;
			_path = path;
			_isReparsePoint = isReparsePoint;
			_isFile = isFile;
			_isDirectory = isDirectory;
			_length = length;
			_lastModified = lastModified;
		}
	}
}
