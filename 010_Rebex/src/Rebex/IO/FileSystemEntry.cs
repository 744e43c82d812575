using System.Collections;
using System.Collections.Generic;

namespace Rebex.IO
{
	/// <summary>
	/// Represents a filesystem entry.
	/// </summary>
	internal class FileSystemEntry : znxkg, vhqqv, qofjw, IEnumerable<qofjw>, IEnumerable
    {
		/// <summary>
		/// Initializes a new instance of the FileSystemEntry class.
		/// </summary>
		public FileSystemEntry(vhqqv fs, gkaxy directory, qofjw path, nhepj fileInfo = null)
			: base(fs, directory, path, fileInfo)
		{
		}
	}
}
