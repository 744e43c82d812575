/*
 * Holds one file system item's name, path, kind flags, length, last-modified time and an untyped
 * Item object. Every property can be set freely after construction, and none is validated. IsFile,
 * IsDirectory and IsReparsePoint can therefore be set in any combination.
 */
using System;

namespace Ftp.Internal
{
	/// <summary>
	/// Item in a file system.
	/// </summary>
	internal class FileSystemEntry
	{
		#region private vars

		/// <summary>
		/// Typed as object and never inspected here; whatever the caller stored is returned
		/// unchanged.
		/// </summary>
		private object _item;

		private string _name;
		private string _path;

		private bool _isReparsePoint;
		private bool _isFile;
		private bool _isDirectory;

		private long _length;
		private DateTime _lastModified;

		#endregion

		#region public properties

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

		#endregion

		#region public constructor

		/// <summary>
		/// Creates new instance of <see cref="FileSystemEntry"/> class.
		/// </summary>
		public FileSystemEntry(object item, string name, string path, bool isReparsePoint, bool isFile, bool isDirectory, long length, DateTime lastModified)
		{
			// Each argument is copied straight into its field with no checks, so a null name or
			// path stays null.
			this._item = item;
			this._name = name;
			this._path = path;
			this._isReparsePoint = isReparsePoint;
			this._isFile = isFile;
			this._isDirectory = isDirectory;
			this._length = length;
			this._lastModified = lastModified;
		}

		#endregion
	}
}
