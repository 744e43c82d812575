/*
 * A list of path pattern sets, which can be seeded with one set at construction.
 */
using System.Collections.Generic;
using FileSet = przdo.PathPatternSet;

namespace Options
{
 internal class FileSetCollection : List<FileSet>
	{
		public FileSetCollection()
		{
		}

		public FileSetCollection(FileSet initialSet)
		{
			Add(initialSet);
		}
	}

}
