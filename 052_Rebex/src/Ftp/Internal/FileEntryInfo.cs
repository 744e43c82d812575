namespace Ftp.Internal
{

	/// <summary>
	/// File in a directory listing.
	/// </summary>
	internal class FileEntryInfo
	{
		#region private vars

		/// <summary>
		/// Opaque backing object for the listed file; this class only returns it.
		/// </summary>
		private object _item;
		private string _fileName;
		private string _filePath;
		/// <summary>
		/// Length is stored as given, including for directories.
		/// </summary>
		private long _length;
		private bool _isDirectory;

		#endregion

		#region public properties

		/// <summary>
		/// Gets file item.
		/// </summary>
		public object Item
		{
			get { return _item; }
		}

		/// <summary>
		/// Gets file name.
		/// </summary>
		public string FileName
		{
			get { return _fileName; }
		}

		/// <summary>
		/// Gets file path.
		/// </summary>
		public string FilePath
		{
			get { return _filePath; }
		}

		/// <summary>
		/// Gets file length.
		/// </summary>
		public long Length
		{
			get { return _length; }
		}

		/// <summary>
		/// Gets whether this item refers to a directory.
		/// </summary>
		public bool IsDirectory
		{
			get { return _isDirectory; }
		}

		#endregion

		#region public constructors

		/// <summary>
		/// Shorthand for a plain file: path is null and IsDirectory is false.
		/// </summary>
		public FileEntryInfo(object item, string fileName, long length)
			: this(item, fileName, null, length, false)
		{
		}

		public FileEntryInfo(object item, string fileName, string filePath, long length, bool isDirectory)
		{
			this._item = item;
			this._fileName = fileName;
			this._filePath = filePath;
			this._isDirectory = isDirectory;
			this._length = length;
		}

		#endregion
	}
}
