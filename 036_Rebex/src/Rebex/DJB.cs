using System;

namespace Rebex
{
	internal abstract class DJB
	{
		/// <summary>
		/// Include/Exclude filters.
		/// </summary>
		protected Rebex.IO.FileSet fileSet;

		/// <summary>
		/// Set when the configured path has neither a leading nor a trailing separator.
		/// </summary>
		public bool iOverwritePrefix;

		/// <summary>
		/// Set when the configured path does not denote the working directory.
		/// </summary>
		public bool iOverwriteSubdirectory;

		public string iTraversalPath;

		/// <summary>
		/// Default constructor.
		/// </summary>
		protected DJB(Rebex.IO.FileSet fileSet)
		{
			this.fileSet = fileSet;
		}

		/// <summary>
		/// Only set by the fromOldApi constructor. With that constructor fileSet stays null until
		/// Config runs, so BasePath and Match need Config first.
		/// </summary>
		private bool iFromOldApi;

		/// <summary>
		/// Creates an instance without filters.
		/// </summary>
		/// <param name="fromOldApi"></param>
		protected DJB(bool fromOldApi)
		{
			this.FromOldApi = fromOldApi;
		}

		public bool FromOldApi
		{
			get { return iFromOldApi; }
			private set { iFromOldApi = value; }
		}


		#region public Properties

		/// <summary>
		/// Gets or sets the directory from which path matching will be made.
		/// </summary>
		public string BasePath
		{
			get { return fileSet.BasePath; }
			set { fileSet.BasePath = value; }
		}


		/// <summary>
		/// Gets the list of file paths included/excluded.
		/// </summary>
		/// <seealso cref="BasePath"/>
		public Rebex.IO.FileSet FileSet
		{
			get { return fileSet; }
		}

		#endregion


		/// <summary>
		/// Determines whether the specified <paramref name="path"/> is matched by the filter.
		/// </summary>
		/// <param name="path">Absolute or relative path.</param>
		/// <param name="separators">List of chars which should be used as path separators.</param>
		/// <param name="matchMode">Kind of items to match.</param>
		/// <returns>true if the specified <paramref name="path"/> is matched by the filter; otherwise false.</returns>
		public bool Match(string path, char[] separators, Rebex.IO.FileSetMatchMode matchMode)
		{
			// A path no longer than BasePath is the base directory itself. File-only and
			// directory-only matching accept it, and the combined mode tests the empty relative
			// path.
			if (path.Length <= BasePath.Length)
			{
				switch (matchMode)
				{
					case Rebex.IO.FileSetMatchMode.DirectoryOnly:
						return true;
					case Rebex.IO.FileSetMatchMode.FileOnly:
						return true;
					case Rebex.IO.FileSetMatchMode.DirectoryAndFile:
						return this.fileSet.IsMatch("", matchMode);
					default:
						throw YKB.PC(
							"matchMode", matchMode, "Unsupported value.");
				}
			}

			// trim base path
			string newPath = path.Substring(BasePath.Length).TrimStart(separators);
			// E.g. BasePath "/data" and path "/data/a/b.txt" with '/' give "a/b.txt".
			return this.fileSet.IsMatch(newPath, matchMode);
		}


		/// <summary>
		/// Stores input parameters in the object so methods work in the correct setting.
		/// </summary>
		/// <param name="trimmedPath">The path to configure the filters from.</param>
		/// <param name="traversalMode">The traversal mode.</param>
		/// <param name="transferAction">The transfer action.</param>
		protected void Config(string trimmedPath, Rebex.IO.TraversalMode traversalMode, Rebex.IO.TransferAction transferAction)
		{
			char[] separators = this.GetSeparators(transferAction);
			string inputPath = trimmedPath;
			
			bool startsWithSeparator;
			bool endsWithSeparator;
			// Trims the path and reports whether it had a leading or trailing separator. These
			// flags drive every mode below.
			trimmedPath = CJB.J(
				trimmedPath, 
				separators, 
				transferAction == Rebex.IO.TransferAction.Uploading, 
				out startsWithSeparator, 
				out endsWithSeparator);

			// Match modes take the path as a pattern, so leading or trailing separators are
			// rejected rather than trimmed.
			if(traversalMode == Rebex.IO.TraversalMode.MatchFilesDeep || traversalMode == Rebex.IO.TraversalMode.MatchFilesShallow)
			{
				// verify input values
				if(startsWithSeparator || endsWithSeparator)
				{
					throw new ArgumentException("FileSet cannot contain starting/trailing slashes.", "traversalPath");
				}
			}

			trimmedPath = CJB.D(trimmedPath, "..", ".");
			
			this.fileSet = new Rebex.IO.FileSet(trimmedPath, separators);
			// Wildcards are searched for in the untrimmed input, using the characters in SJB.E.
			int firstIndex = inputPath.IndexOfAny(SJB.E);
			if (firstIndex >= 0)
			{
				int lastSlash = trimmedPath.LastIndexOf(separators[0]);
				// there are wildcards
				string newtraversalPath;
				
				// With no separator the whole path is the pattern and matching starts at an empty
				// base, e.g. "*.txt".
				if (lastSlash < 0)
				{
					newtraversalPath = trimmedPath;
					trimmedPath = "";
				}
				else
				{
					if (firstIndex < lastSlash)
					{
						throw new ArgumentException("Wild-cards in directory part of the path are not supported.", "traversalPath");
					}
					
					newtraversalPath = trimmedPath.Substring(lastSlash + 1);
					
					if (lastSlash == 0)
					{
						trimmedPath = trimmedPath.Substring(0, 1);
					}
					else
					{
						trimmedPath = trimmedPath.Substring(0, lastSlash);
					}
				}
				this.fileSet.BasePath = trimmedPath;
				this.fileSet.Include(newtraversalPath, traversalMode);
				// Non-recursive uploads and downloads through the old API skip empty directories.
				if ((traversalMode == Rebex.IO.TraversalMode.NonRecursive) && FromOldApi && (transferAction == Rebex.IO.TransferAction.Uploading || transferAction == Rebex.IO.TransferAction.Downloading))
				{
					this.fileSet.EmptyDirectoriesIncluded = false;
				}
			}
			else
			{
				// there are no wildcards
				switch (traversalMode)
				{
					case Rebex.IO.TraversalMode.NonRecursive:
						switch (transferAction)
						{
							case Rebex.IO.TransferAction.Uploading:
							case Rebex.IO.TransferAction.Downloading:
								if (FromOldApi)
								{
									// The old API selects only the immediate contents of the
									// directory and skips empty directories.
									this.fileSet.Include(".", Rebex.IO.TraversalMode.NonRecursive);
									this.fileSet.EmptyDirectoriesIncluded = false;
								}
								
								// A bare name such as "docs" sets iOverwritePrefix; "/docs" or
								// "docs/" do not.
								if (!endsWithSeparator && !startsWithSeparator)
								{
									this.iOverwritePrefix = true;
								}
								
								if (!endsWithSeparator)
								{
									// With a trailing separator iOverwriteSubdirectory stays
									// unset. Otherwise it is set unless the path is the working
									// directory.
									this.iOverwriteSubdirectory = !this.IsWorkingDir(trimmedPath, transferAction);
								}
								break;
							case Rebex.IO.TransferAction.Deleting:
								this.iOverwriteSubdirectory = !this.IsWorkingDir(trimmedPath, transferAction) && !endsWithSeparator;
								if (!endsWithSeparator && !startsWithSeparator)
								{
									this.iOverwritePrefix = true;
								}
								break;
							case Rebex.IO.TransferAction.Listing:
								if (FromOldApi)
								{
									this.fileSet.Include(".", Rebex.IO.TraversalMode.NonRecursive);
								}
								else
								{
									// Listing through the new API always sets
									// iOverwriteSubdirectory, even for a trailing separator or the
									// working directory.
									this.iOverwriteSubdirectory = true;
								}

								if (!endsWithSeparator && !startsWithSeparator)
								{
									this.iOverwritePrefix = true;
								}
								break;
							default:
								throw YKB.PC("traverseParam", transferAction, "Unsupported value.");
						}
						
						break;
					
					case Rebex.IO.TraversalMode.Recursive:
						// Recursive mode selects everything under the base path, whatever the
						// action.
						this.fileSet.Include(".", Rebex.IO.TraversalMode.Recursive);
						
						switch (transferAction)
						{
							case Rebex.IO.TransferAction.Uploading:
							case Rebex.IO.TransferAction.Downloading:
								if (!endsWithSeparator && !startsWithSeparator)
								{
									this.iOverwritePrefix = true;
								}
								if (!endsWithSeparator)
								{
									this.iOverwriteSubdirectory = !this.IsWorkingDir(trimmedPath, transferAction);
								}
								break;
							case Rebex.IO.TransferAction.Deleting:
								this.iOverwriteSubdirectory = !this.IsWorkingDir(trimmedPath, transferAction) && !endsWithSeparator;
								if (!endsWithSeparator && !startsWithSeparator)
								{
									this.iOverwritePrefix = true;
								}
								break;
							case Rebex.IO.TransferAction.Listing:
								if (!endsWithSeparator && !startsWithSeparator)
								{
									this.iOverwritePrefix = true;
								}
								break;
							default:
								throw YKB.PC("traverseParam", transferAction, "Unsupported value.");
						}
						break;
						
					case Rebex.IO.TraversalMode.MatchFilesShallow:
					case Rebex.IO.TraversalMode.MatchFilesDeep:
						// Without wildcards the match modes split at the last separator as the
						// wildcard branch does. With no separator the whole path is the pattern.
						int lastSlash = trimmedPath.LastIndexOf(separators[0]);
						if (lastSlash < 0)
						{
							this.fileSet.BasePath = "";
							this.fileSet.Include(trimmedPath, traversalMode);
						}
						else
						{
							if (lastSlash != 0)
							{
								this.fileSet.BasePath = trimmedPath.Substring(0, lastSlash);
								this.fileSet.Include(trimmedPath.Substring(lastSlash + 1), traversalMode);
							}
							else
							{
								this.fileSet.BasePath = trimmedPath.Substring(0, 1);
								this.fileSet.Include(trimmedPath.Substring(lastSlash + 1), traversalMode);
							}
						}
						break;
					default:
						throw YKB.PC("matchMode", traversalMode, "Unsupported value.");
				}
			}
		}
		

		/// <summary>
		/// For uploads, a single SJB.O character or a path equal to its own root after OKB.D counts
		/// as the working directory. Other actions need an exact, case-sensitive match with
		/// RemoteDirectory.
		/// </summary>
		private bool IsWorkingDir(string trimmedPath, Rebex.IO.TransferAction transferAction)
		{
			if (transferAction == Rebex.IO.TransferAction.Uploading)
			{
				if (trimmedPath.Length == 1)
				{
					if (trimmedPath[0] == SJB.O) return true;
				}
				trimmedPath = OKB.D(trimmedPath);
				return trimmedPath == System.IO.Path.GetPathRoot(trimmedPath);
			}
			else
			{
				return trimmedPath == this.RemoteDirectory;
			}
		}

		/// <summary>
		/// Gets separator chars for concrete transfer action.
		/// </summary>
		/// <param name="transferAction"></param>
		/// <returns></returns>
		protected char[] GetSeparators(Rebex.IO.TransferAction transferAction)
		{
			// Uploads use SJB.B and every other action uses the storage separators.
			return transferAction == Rebex.IO.TransferAction.Uploading ? SJB.B : this.SeparatorsInput;
		}
		
		/// <summary>
		/// Input separators for the storage.
		/// </summary>
		protected abstract char[] SeparatorsInput { get; }

		/// <summary>
		/// Gets path to remote directory.
		/// </summary>
		protected abstract string RemoteDirectory { get; }
	}
}
