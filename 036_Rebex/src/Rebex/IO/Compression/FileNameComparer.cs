using Rebex;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Rebex.IO.Compression
{
	/// <summary>
	/// File name comparer for ZIP files.
	/// </summary>
	/// <remarks>
	/// Full paths are not being compared, only file names are.
	/// </remarks>
	[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
	public class FileNameComparer : IEnumerable<string>
	{
		/// <summary>
		/// Keeps the original strings in insertion order; fileNames maps the bare name to the path
		/// that first claimed it.
		/// </summary>
		private List<string> paths;
		private Dictionary<string, string> fileNames;
		private SearchMode mode; 

		/// <summary>
		/// Initializes a new instance of the <see cref="FileNameComparer"/> class.
		/// </summary>
		public FileNameComparer()
		{
			this.paths = new List<string>();
			// Case-insensitive for any mode, e.g. "a/Readme.txt" and "b/README.TXT" collide.
			this.fileNames = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FileNameComparer"/> class
		/// with specific <see cref="SearchMode"/>.
		/// </summary>
		/// <param name="mode"><see cref="SearchMode"/>.</param>
		public FileNameComparer(SearchMode mode) : this()
		{
			// Mode is stored but not used by AddPath.
			Utils.CheckArgument(mode, "mode");
			this.mode = mode;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FileNameComparer"/> class.
		/// </summary>
		/// <param name="collection">Collection.</param>
		public FileNameComparer(IEnumerable<string> collection)
			: this()
		{
			AddRange(collection);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FileNameComparer"/> class.
		/// </summary>
		/// <param name="sourcePath">Initial item.</param>
		public FileNameComparer(string sourcePath)
			: this()
		{
			if (sourcePath == null)
				throw new ArgumentNullException("sourcePath", "Path cannot be null.");
			AddPath(sourcePath);
		}

		/// <summary>
		/// Gets or sets the search mode <seealso cref="SearchMode"/>.
		/// </summary>
		public SearchMode Mode
		{
			get { return this.mode; }
			set
			{
				Utils.CheckArgument(value, "value");
				this.mode = value; 
			}
		}

		/// <summary>
		/// Get collection of paths used for comparison.
		/// </summary>
		public IList<string> PathList
		{
			// The live list is returned; adding through it skips the duplicate-name check.
			get { return paths; }
		}

		/// <summary>
		/// Gets path used for comparison.
		/// </summary>
		/// <param name="index">Index.</param>
		/// <returns>Path.</returns>
		public string this[int index]
		{
			get { return paths[index];}
		}

		/// <summary>
		/// Add collection of strings.
		/// </summary>
		/// <param name="collection">Collection.</param>
		public void AddRange(IEnumerable<string> collection)
		{
			if (collection == null)
				throw new ArgumentNullException("collection", "Collection cannot be null.");

			foreach (var s in collection)
			{
				AddPath(s);
			}
		}

		/// <summary>
		/// Add one path.
		/// </summary>
		/// <param name="sourcePath">Initial path.</param>
		public void AddPath(string sourcePath)
		{
			if (sourcePath == null)
				throw new ArgumentNullException("sourcePath", "Path cannot be null.");
			// Whitespace-only paths count as empty.
			if (sourcePath.Trim().Length == 0)
				throw new ArgumentException("Path cannot be empty.", "sourcePath");
			// Entries must be literal paths, since only exact file names are compared.
			if (sourcePath.IndexOfAny(ZipPathHelper.WildcardChars) >= 0)
				throw new ArgumentException("Wildcards not supported.", "sourcePath");

			// thread safety
			lock (paths)
			{
				// NormalizePath
				var normalized = ZipPathHelper.Normalize(sourcePath, ZipPathHelper.DefaultScheme, true, false);

				// GetFileName
				string fileName = System.IO.Path.GetFileName(normalized);
				// For a path with no file-name part, e.g. one ending in a separator, the whole
				// normalized path is used as the key.
				if (fileName.Length == 0)
					fileName = normalized;

				// check
				string lastFileName;
				// A name can appear only once even in different folders, e.g. "x/a.txt" then
				// "y/a.txt" throws.
				if (fileNames.TryGetValue(fileName, out lastFileName))
					throw new InvalidOperationException(Misc.Format("Cannot add path ({0}), because file name already added ({1}).", sourcePath, lastFileName));

				// Stores the caller's original path for the duplicate message, not the normalized
				// one.
				fileNames.Add(fileName, sourcePath);
				paths.Add(sourcePath);
			}
		}

		/// <summary>
		/// Converts a list of paths to a <see cref="FileNameComparer"/>.
		/// </summary>
		/// <param name="collection">Collection.</param>
		/// <returns>Converted type.</returns>
		public static implicit operator FileNameComparer(List<string> collection)
		{
			// A null list throws ArgumentNullException in AddRange; a duplicate throws and aborts
			// the conversion.
			return new FileNameComparer(collection);
		}

		/// <summary>
		/// Converts an array of paths to a <see cref="FileNameComparer"/>.
		/// </summary>
		/// <param name="collection">Collection.</param>
		/// <returns>Converted type.</returns>
		public static implicit operator FileNameComparer(string[] collection)
		{
			return new FileNameComparer(collection);
		}

		/// <inheritdoc />
		public IEnumerator<string> GetEnumerator()
		{
			return paths.GetEnumerator();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return paths.GetEnumerator();
		}
	}
}
