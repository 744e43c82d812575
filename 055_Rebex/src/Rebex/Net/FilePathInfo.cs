/*
 * Holds a name, an optional path, a length and a directory flag for one entry; the fields are set
 * only by the constructors and exposed through get-only properties.
 */
namespace Rebex.Net
{
	internal class FilePathInfo
	{
		private string _fileName;
		private string _filePath;
		private long _length;
		private bool _isDirectory;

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
		/// This form leaves FilePath null and IsDirectory false.
		/// </summary>
		public FilePathInfo(string fileName, long length)
			: this(fileName, null, length, false)
		{
		}

		public FilePathInfo(string fileName, string filePath, long length, bool isDirectory)
		{
			_fileName = fileName;
			_filePath = filePath;
			_isDirectory = isDirectory;
			_length = length;
		}
	}
}
