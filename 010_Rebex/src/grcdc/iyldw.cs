using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace grcdc
{
	/// <summary>
	/// Exposes static methods for functions related to a directory.
	/// </summary>
	public static class iyldw
	{
		#region Error messages

		internal const string nowez = "Cannot find the directory on the path '{0}'.";
		const int RootSegmentCount = 1;
		const string EntryAlreadyExistsMessage = "Cannot create a directory because '{0}' entry already exists.";
		const string SameDirectoriesMessage = "Arguments 'sourceDirName' and 'destDirName' must be different.";
		const string DirectoryNotEmptyMessage = "Cannot delete non-empty directory '{0}'.";

		#endregion
		
		#region Fields

		static readonly ecrjh fileSystem = oxsqv.rpkjd;

		static readonly Func<xtecu, string> getEntryName = entry => entry.ppwcu;

		static readonly Func<jwudm, IEnumerable<xtecu>> directories =
			dir => jrrff.vdezs(dir).Cast<xtecu>();

		/// <summary>
		/// Recursive listings are lazy and concatenated depth-first: the direct children come
		/// first, then each subtree in the order vdezs yields it. Each level calls vdezs twice, so
		/// the tree is read twice per directory.
		/// </summary>
		static readonly Func<jwudm, IEnumerable<xtecu>> directoriesRecursive =
			dir => jrrff.vdezs(dir).Cast<xtecu>().Concat(jrrff.vdezs(dir).SelectMany(subDir => directoriesRecursive(subDir)));

		static readonly Func<jwudm, IEnumerable<xtecu>> files =
			dir => jrrff.kwzxz(dir).Cast<xtecu>();

		static readonly Func<jwudm, IEnumerable<xtecu>> filesRecursive =
			dir => jrrff.kwzxz(dir).Cast<xtecu>().Concat(jrrff.vdezs(dir).SelectMany(subDir => filesRecursive(subDir)));

		/// <summary>
		/// Entries marked kccut are dropped from both files and directories here. In the recursive
		/// form below, only files are filtered, so marked directories still appear in recursive
		/// results.
		/// </summary>
		static readonly Func<jwudm, IEnumerable<xtecu>> entries =
			dir => jrrff.vdezs(dir).Cast<xtecu>().Concat(jrrff.kwzxz(dir).Cast<xtecu>()).Where(entry => !entry.kccut);

		static readonly Func<jwudm, IEnumerable<xtecu>> entriesRecursive =
			dir => jrrff.vdezs(dir).Cast<xtecu>().Concat(
				jrrff.kwzxz(dir).Cast<xtecu>().Where(entry => !entry.kccut)
					.Concat(jrrff.vdezs(dir).SelectMany(subDir => entriesRecursive(subDir))));

		#endregion
		
		#region Methods

		/// <summary>
		/// Creates all directories and subdirectories in the specified path unless they already exist.
		/// </summary>
		/// <param name="path">The directory path to create.</param>
		/// <returns>An object that represents the directory at the specified path.</returns>
		/// <exception cref="ArgumentException"><paramref name="path"/> is an empty string (""),
		/// contains only white spaces, or contains one or more of the invalid characters defined in GetInvalidPathChars.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="path"/> is <see langword="null"/>.</exception>
		/// <exception cref="System.Security.SecurityException">The caller does not have the required permission.</exception>
		/// <exception cref="IOException">An entry that is not a directory already exists on the path.</exception>
		public static fcolf nkxvl(string path)
		{
			try
			{
				string normalizedPath = tpxuw.qkchj(path);
				rnuzv.gxcbt(normalizedPath);

				// An existing entry at the path is acceptable only if it resolves to a directory.
				// Anything else raises IOException with the path as the caller gave it, not the
				// normalized form.
				if (fileSystem.fqrhg(normalizedPath))
				{
					jwudm? existing = gcpax.fzzbu(fileSystem, normalizedPath);
					if (existing == null)
						throw new IOException(xtexa.pygjj(EntryAlreadyExistsMessage, path));

					return new fcolf(AdjustPath(existing, normalizedPath));
				}

				// The creation path is taken only when nothing exists at the full path. The result
				// gets the same path adjustment as an existing directory.
				return new fcolf(AdjustPath(CreateDirectoryPath(normalizedPath), normalizedPath));
			}
			catch (fzvds exc)
			{
				// Every public method rethrows fzvds through hekse. Other exception types pass
				// through unchanged.
				throw exc.hekse();
			}
		}

		/// <summary>
		/// Deletes an empty directory.
		/// </summary>
		/// <param name="path">Path to the empty directory to remove.</param>
		/// <exception cref="ArgumentException"><paramref name="path"/> is an empty string (""),
		/// contains only white spaces, or contains one or more of the invalid characters defined in GetInvalidPathChars.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="path"/> is <see langword="null"/>.</exception>
		/// <exception cref="DirectoryNotFoundException">The directory does not exist.</exception>
		/// <exception cref="IOException">The directory is not empty or the path does not refer to a directory.</exception>
		/// <exception cref="System.Security.SecurityException">The caller does not have the required permission.</exception>
		public static void vvkgd(string path)
		{
			try
			{
				DeleteDirectory(tpxuw.qkchj(path), true);
			}
			catch (fzvds exc)
			{
				throw exc.hekse();
			}
		}

		/// <summary>
		/// Deletes the specified directory and, if indicated, its content.
		/// </summary>
		/// <param name="path">The path to the directory being deleted.</param>
		/// <param name="recursive">If <see langword="true"/>, the directory is removed together with its content;
		/// otherwise, an <see cref="IOException"/> is thrown when the directory is not empty.</param>
		/// <exception cref="ArgumentException"><paramref name="path"/> is an empty string (""),
		/// contains only white spaces, or contains one or more of the invalid characters defined in GetInvalidPathChars.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="path"/> is <see langword="null"/>.</exception>
		/// <exception cref="DirectoryNotFoundException">The specified path does not exist.</exception>
		/// <exception cref="IOException">The path does not refer to a directory, or the directory is not empty
		/// and <paramref name="recursive"/> is <see langword="false"/>.</exception>
		/// <exception cref="System.Security.SecurityException">The caller does not have the required permission.</exception>
		public static void ovxyj(string path, bool recursive)
		{
			try
			{
				DeleteDirectory(tpxuw.qkchj(path), !recursive);
			}
			catch (fzvds exc)
			{
				throw exc.hekse();
			}
		}

		/// <summary>
		/// Returns the path of the directories in the given directory.
		/// </summary>
		/// <param name="dirPath">The path to the directory whose subdirectories paths will be returned.</param>
		/// <returns>An <see cref="T:IEnumerable{string}"/> structure that contains the paths of the subdirectories in the specified directory.</returns>
		/// <exception cref="ArgumentException"><paramref name="dirPath"/> is an empty string (""),
		/// contains only white spaces, or contains one or more of the invalid characters defined in GetInvalidPathChars.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="dirPath"/> is <see langword="null"/>.</exception>
		/// <exception cref="DirectoryNotFoundException">The directory does not exist.</exception>
		/// <exception cref="System.Security.SecurityException">The caller does not have the required permission.</exception>
		public static IEnumerable<string> bgakh(string dirPath)
		{
			try
			{
				// The null pattern is later treated as the catch-all "*". The null-forgiving
				// operator only silences the nullable warning on the non-nullable parameter.
				return wrtcy(tpxuw.qkchj(dirPath), null!);
			}
			catch (fzvds exc)
			{
				throw exc.hekse();
			}
		}

		/// <summary>
		/// Returns an enumerable collection of directory paths that match a search pattern in the given directory.
		/// </summary>
		/// <param name="dirPath">The path of the searched directory.</param>
		/// <param name="searchPattern">The search pattern. Pattern can contain characters * or ? for any filename part.
		/// For example, "C*" will return subdirectories "C", "CC", "Cx". "C*sh" will return "Cash", "Cache", "Crash".
		/// Character "*" may be omitted. That is, "Crash" is equal to "C*sh". Using one or more '?' wildcards instead of
		/// '*' wildcard specifies exactly the number of filename characters exclusive dotted extension.
		/// If a caller omits the search pattern, or, if the user passes <see langword="null"/> reference,
		/// will be the search pattern treated as "*" (the '*' catch-all wildcard).</param>
		/// <returns>An <see cref="IEnumerable{string}"/> structure that contains the paths of the subdirectories
		/// in the specified directory.</returns>
		/// <exception cref="ArgumentException"><paramref name="dirPath"/> is an empty string (""),
		/// contains only white spaces, or contains one or more of the invalid characters defined in GetInvalidPathChars.
		/// <para> OR </para>
		/// Search pattern is empty string, consists of white space only, contains wrongfully located wildcards or
		/// contains invalid characters (for example, the POSIX standard reserves character '/').</exception>
		/// <exception cref="ArgumentNullException"><paramref name="dirPath"/> is <see langword="null"/>.</exception>
		/// <exception cref="DirectoryNotFoundException">The directory does not exist.</exception>
		/// <exception cref="System.Security.SecurityException">The caller does not have the required permission.</exception>
		public static IEnumerable<string> wrtcy(string dirPath, string searchPattern)
		{
			try
			{
				return EnumerateEntries(tpxuw.qkchj(dirPath), searchPattern, directories);
			}
			catch (fzvds exc)
			{
				throw exc.hekse();
			}
		}

		/// <summary>
		/// Returns an enumerable collection of directory paths that match a search pattern in the specified
		/// directory and subdirectories, optionally.
		/// </summary>
		/// <param name="dirPath">The path to the searched directory. This path does not result in case-sensitive when
		/// matching the search pattern.</param>
		/// <param name="searchPattern">The search pattern. Pattern can contain characters * or ? for any filename part.
		/// For example, "C*" will return subdirectories "C", "CC", "Cx". "C*sh" will return "Cash", "Cache", "Crash".
		/// Character "*" may be omitted. That is, "Crash" is equal to "C*sh". Using one or more '?' wildcards instead of
		/// '*' wildcard specifies exactly the number of filename characters exclusive dotted extension.
		/// If a caller omits the search pattern, or, if the user passes <see langword="null"/> reference,
		/// will be the search pattern treated as "*" (the '*' catch-all wildcard).</param>
		/// <param name="searchOption">One of the <see cref="T:SearchOption"/> values that specifies whether the search
		/// operation should only include the current directory or all subdirectories.</param>
		/// <returns>An <see cref="T:IEnumerable{string}"/> structure that contains the paths of the subdirectories
		/// in the specified directory and subdirectories, if specified.</returns>
		/// <exception cref="ArgumentException"><paramref name="dirPath"/> is an empty string (""),
		/// contains only white spaces, or contains one or more of the invalid characters defined in GetInvalidPathChars.
		/// <para> OR </para>
		/// Search pattern is empty string, consists of white space only, contains wrongfully located wildcards or
		/// contains invalid characters (for example, the POSIX standard reserves character '/').</exception>
		/// <exception cref="ArgumentNullException"><paramref name="dirPath"/> is <see langword="null"/>.</exception>
		/// <exception cref="DirectoryNotFoundException">The directory does not exist.</exception>
		/// <exception cref="System.Security.SecurityException">The caller does not have the required permission.</exception>
		public static IEnumerable<string> gnlyh(string dirPath, string searchPattern, SearchOption searchOption)
		{
			try
			{
				dirPath = tpxuw.qkchj(dirPath);
				// Any SearchOption other than TopDirectoryOnly, including values outside the enum,
				// takes the recursive branch.
				switch (searchOption)
				{
					case SearchOption.TopDirectoryOnly:
						return wrtcy(dirPath, searchPattern);
					default:
						return EnumerateEntries(dirPath, searchPattern, directoriesRecursive);
				}
			}
			catch (fzvds exc)
			{
				throw exc.hekse();
			}
		}

		/// <summary>
		/// Returns the paths of the files in the given directory.
		/// </summary>
		/// <param name="dirPath">The directory path to retrieve the files of.</param>
		/// <returns>An <see cref="IEnumerable{string}"/> structure that contains the paths of the files in the specified directory.</returns>
		/// <exception cref="ArgumentException"><paramref name="dirPath"/> is an empty string (""),
		/// contains only white spaces, or contains one or more of the invalid characters defined in GetInvalidPathChars.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="dirPath"/> is <see langword="null"/>.</exception>
		/// <exception cref="DirectoryNotFoundException">The directory does not exist.</exception>
		/// <exception cref="System.Security.SecurityException">The caller does not have the required permission.</exception>
		public static IEnumerable<string> bglkf(string dirPath)
		{
			try
			{
				return pkole(tpxuw.qkchj(dirPath), null!);
			}
			catch (fzvds exc)
			{
				throw exc.hekse();
			}
		}

		/// <summary>
		/// Returns an enumerable collection of file paths that match a search pattern in the given directory.
		/// </summary>
		/// <param name="dirPath">The path of the searched directory. This path does not result in case-sensitive when matching the search pattern.</param>
		/// <param name="searchPattern">The search pattern. Pattern can contain characters * or ? for any filename part.
		/// For example, "C*" will return files "C", "Cool.txt" or "Cool.html". "C*?sh" will return "Cash", "Cache", "Crash"
		/// and so on. Character "*" may be omitted.
		/// That is, "Crash" is equal to "C*sh". Using one or more '?' wildcards instead of '*' wildcard
		/// specifies exactly the number of filename characters exclusive dotted extension.
		/// If a caller omits the search pattern, or, if the user passes <see langword="null"/> reference,
		/// will be the search pattern treated as "*" (the '*' catch-all wildcard).</param>
		/// <returns>An <see cref="IEnumerable{string}"/> structure that contains the paths of the files in the specified directory.</returns>
		/// <exception cref="ArgumentException"><paramref name="dirPath"/> is an empty string (""),
		/// contains only white spaces, or contains one or more of the invalid characters defined in GetInvalidPathChars.
		/// <para> OR </para>
		/// Search pattern is empty string, consists of white space only, contains wrongfully located wildcards
		/// or contains invalid characters (for example, the POSIX standard reserves character '/').</exception>
		/// <exception cref="ArgumentNullException"><paramref name="dirPath"/> is <see langword="null"/>.</exception>
		/// <exception cref="DirectoryNotFoundException">The directory does not exist.</exception>
		/// <exception cref="System.Security.SecurityException">The caller does not have the required permission.</exception>
		public static IEnumerable<string> pkole(string dirPath, string searchPattern)
		{
			try
			{
				return EnumerateEntries(tpxuw.qkchj(dirPath), searchPattern, files);
			}
			catch (fzvds exc)
			{
				throw exc.hekse();
			}
		}

		/// <summary>
		/// Returns an enumerable collection of file paths that match a search pattern in the specified directory, using
		/// a value to determine whether to search subdirectories.
		/// </summary>
		/// <param name="dirPath">The path to the searched directory. This path does not result in case-sensitive when
		/// matching the search pattern.</param>
		/// <param name="searchPattern">The search pattern. Pattern can contain characters * or ? for any filename part.
		/// For example, "C*" will return files "C", "Cool.txt" or "Cool.html". "C*?sh" will return "Cash", "Cache",
		/// "Crash" and so on. Character "*" may be omitted. That is, "Crash" is equal to "C*sh". Using one or more '?'
		/// wildcards instead of '*' wildcard specifies exactly the number of filename characters exclusive dotted extension.
		/// If a caller omits the search pattern, or, if the user passes <see langword="null"/> reference,
		/// will be the search pattern treated as "*" (the '*' catch-all wildcard).</param>
		/// <param name="searchOption">One of the <see cref="T:SearchOption"/> values that specifies whether the search
		/// operation should include only the current directory or all subdirectories.</param>
		/// <returns>An <see cref="T:IEnumerable{string}"/> structure that contains the paths of the files in the specified
		/// directory and subdirectories, if specified.</returns>
		/// <exception cref="ArgumentException"><paramref name="dirPath"/> is an empty string (""),
		/// contains only white spaces, or contains one or more of the invalid characters defined in GetInvalidPathChars.
		/// <para> OR </para>
		/// Search pattern is empty string, consists of white space only, contains wrongfully located wildcards
		/// or contains invalid characters (for example, the POSIX standard reserves character '/').</exception>
		/// <exception cref="ArgumentNullException"><paramref name="dirPath"/> is <see langword="null"/>.</exception>
		/// <exception cref="DirectoryNotFoundException">The directory does not exist.</exception>
		/// <exception cref="System.Security.SecurityException">The caller does not have the required permission.</exception>
		public static IEnumerable<string> dzoli(string dirPath, string searchPattern, SearchOption searchOption)
		{
			try
			{
				dirPath = tpxuw.qkchj(dirPath);
				switch (searchOption)
				{
					case SearchOption.TopDirectoryOnly:
						return pkole(dirPath, searchPattern);
					default:
						return EnumerateEntries(dirPath, searchPattern, filesRecursive);
				}
			}
			catch (fzvds exc)
			{
				throw exc.hekse();
			}
		}

		/// <summary>
		/// Returns the paths of the file system entries in a specified directory.
		/// </summary>
		/// <param name="dirPath">The directory path which entries will be returned.</param>
		/// <returns>An <see cref="T:IEnumerable{string}"/> structure that contains the paths of the file system
		/// entries in the specified directory.</returns>
		/// <exception cref="ArgumentException"><paramref name="dirPath"/> is an empty string (""),
		/// contains only white spaces, or contains one or more of the invalid characters defined in GetInvalidPathChars.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="dirPath"/> is <see langword="null"/>.</exception>
		/// <exception cref="DirectoryNotFoundException">The directory does not exist.</exception>
		/// <exception cref="System.Security.SecurityException">The caller does not have the required permission.</exception>
		public static IEnumerable<string> dtpht(string dirPath)
		{
			try
			{
				return milvz(tpxuw.qkchj(dirPath), null!);
			}
			catch (fzvds exc)
			{
				throw exc.hekse();
			}
		}

		/// <summary>
		/// Returns an enumerable collection of file system entry paths that match a search pattern in a specified
		/// directory. Entry can be a file or a directory.
		/// </summary>
		/// <param name="dirPath">The path of the searched directory. This path does not result in case-sensitive
		/// when matching the search pattern.</param>
		/// <param name="searchPattern">The search pattern. Pattern can contain characters * or ? for any filename part.
		/// For example, "C*" will return files "C", "Cool.txt" or directories "C", "CC", "Cx". "C*sh" will return "Cash",
		/// "Cache", "Crash". Character "*" may be omitted. That is, "Crash" is equal to "C*sh". Using one or more '?'
		/// wildcards instead of '*' wildcard specifies exactly the number of filename characters exclusive dotted extension.
		/// If a caller omits the search pattern, or, if the user passes <see langword="null"/> reference,
		/// will be the search pattern treated as "*" (the '*' catch-all wildcard).</param>
		/// <returns>An <see cref="T:IEnumerable{string}"/> structure that contains the paths of the file system entries
		/// that match the specified search pattern.</returns>
		/// <exception cref="ArgumentException"><paramref name="dirPath"/> is an empty string (""),
		/// contains only white spaces, or contains one or more of the invalid characters defined in GetInvalidPathChars.
		/// <para> OR </para>
		/// Search pattern is empty string, consists of white space only, contains wrongfully located wildcards
		/// or contains invalid characters (for example, the POSIX standard reserves character '/').</exception>
		/// <exception cref="ArgumentNullException"><paramref name="dirPath"/> is <see langword="null"/>.</exception>
		/// <exception cref="DirectoryNotFoundException">The directory does not exist.</exception>
		/// <exception cref="System.Security.SecurityException">The caller does not have the required permission.</exception>
		public static IEnumerable<string> milvz(string dirPath, string searchPattern)
		{
			try
			{
				return EnumerateEntries(tpxuw.qkchj(dirPath), searchPattern, entries);
			}
			catch (fzvds exc)
			{
				throw exc.hekse();
			}
		}

		/// <summary>
		/// Returns an enumerable collection of file system entry paths that match the search pattern in the specified
		/// directory, using a value to determine whether to search subdirectories. Entry can be a file or a directory.
		/// </summary>
		/// <param name="dirPath">The path of the searched directory. This path does not result in case-sensitive when
		/// matching the search pattern.</param>
		/// <param name="searchPattern">The search pattern. Pattern can contain characters * or ? for any filename part.
		/// For example, "C*" will return files "C", "Cool.txt" or directories "C", "CC", "Cx". "C*sh" will return "Cash",
		/// "Cache", "Crash". Character "*" may be omitted. That is, "Crash" is equal to "C*sh". Using one or more '?'
		/// wildcards instead of '*' wildcard specifies exactly the number of filename characters exclusive dotted extension.
		/// If a caller omits the search pattern, or, if the user passes <see langword="null"/> reference,
		/// will be the search pattern treated as "*" (the '*' catch-all wildcard).</param>
		/// <param name="searchOption">One of the <see cref="T:SearchOption"/> values that specifies whether the search
		/// operation should include only the current directory or all subdirectories.</param>
		/// <returns>An <see cref="T:IEnumerable{string}"/> structure that contains the paths of the files in the specified
		/// directory and subdirectories, if specified.</returns>
		/// <exception cref="ArgumentException"><paramref name="dirPath"/> is an empty string (""),
		/// contains only white spaces, or contains one or more of the invalid characters defined in GetInvalidPathChars.
		/// <para> OR </para>
		/// Search pattern is empty string, consists of white space only, contains wrongfully located wildcards
		/// or contains invalid characters (for example, the POSIX standard reserves character '/').</exception>
		/// <exception cref="ArgumentNullException"><paramref name="dirPath"/> is <see langword="null"/>.</exception>
		/// <exception cref="DirectoryNotFoundException">The directory does not exist.</exception>
		/// <exception cref="System.Security.SecurityException">The caller does not have the required permission.</exception>
		public static IEnumerable<string> ckwyk(string dirPath, string searchPattern, SearchOption searchOption)
		{
			try
			{
				dirPath = tpxuw.qkchj(dirPath);
				switch (searchOption)
				{
					case SearchOption.TopDirectoryOnly:
						return milvz(dirPath, searchPattern);
					default:
						return EnumerateEntries(dirPath, searchPattern, entriesRecursive);
				}
			}
			catch (fzvds exc)
			{
				throw exc.hekse();
			}
		}

		/// <summary>
		/// Determines whether the given path refers to an existing directory entry.
		/// </summary>
		/// <param name="dirPath">The directory path to test.</param>
		/// <returns><see langword="true"/> if the path refers to an existing directory entry; <see langword="false"/>
		/// if the path is invalid, or if it does not exist, if the file exist, but is not a directory entry
		/// or if any error (such as permission) occurs.</returns>
		public static bool tzljx(string dirPath)
		{
			try
			{
				string normalizedPath = tpxuw.qkchj(dirPath);
				using (wptlx lck = wptlx.qyiwz())
				{
					// The lock from wptlx.qyiwz is held only for the lookup and the cytuh read,
					// and is released when the using block ends.
					jwudm? entry = gcpax.fzzbu(fileSystem, normalizedPath);
					if (entry is null)
						return false;

					return entry.cytuh;
				}
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Returns the creation date and time of the specified directory.
		/// </summary>
		/// <param name="dirPath">The directory path to get creation date and time for.</param>
		/// <returns>A <see cref="T:DateTime"/> structure set to the creation date and time for the specified directory,
		/// expressed as the local time.</returns>
		/// <exception cref="ArgumentException"><paramref name="dirPath"/> is an empty string (""),
		/// contains only white spaces, or contains one or more of the invalid characters defined in GetInvalidPathChars.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="dirPath"/> is <see langword="null"/>.</exception>
		/// <exception cref="DirectoryNotFoundException">The specified directory does not exist.</exception>
		/// <exception cref="System.Security.SecurityException">The caller does not have the required permission.</exception>
		public static DateTime ycpdc(string dirPath)
		{
			try
			{
				return rnuzv.jxwiy(tpxuw.qkchj(dirPath));
			}
			catch (fzvds exc)
			{
				throw exc.hekse();
			}
		}

		/// <summary>
		/// Returns the creation date and time of the specified directory in the Coordinated Universal Time.
		/// </summary>
		/// <param name="dirPath">The directory path to get creation date and time for.</param>
		/// <returns>A <see cref="T:DateTime"/> structure set to the creation date and time for
		/// the specified directory, expressed as the UTC time.</returns>
		/// <exception cref="ArgumentException"><paramref name="dirPath"/> is an empty string (""),
		/// contains only white spaces, or contains one or more of the invalid characters defined in GetInvalidPathChars.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="dirPath"/> is <see langword="null"/>.</exception>
		/// <exception cref="DirectoryNotFoundException">The specified directory does not exist.</exception>
		/// <exception cref="System.Security.SecurityException">The caller does not have the required permission.</exception>
		public static DateTime naoju(string dirPath)
		{
			try
			{
				return rnuzv.utxhl(tpxuw.qkchj(dirPath));
			}
			catch (fzvds exc)
			{
				throw exc.hekse();
			}
		}

		/// <summary>
		/// Returns the date and time the specified directory was last time written to.
		/// </summary>
		/// <param name="dirPath">The directory path to get last write date and time for.</param>
		/// <returns>A <see cref="T:DateTime"/> structure set to the date and time that the specified directory was
		/// last time written to, expressed as the local time.</returns>
		/// <exception cref="ArgumentException"><paramref name="dirPath"/> is an empty string (""),
		/// contains only white spaces, or contains one or more of the invalid characters defined in GetInvalidPathChars.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="dirPath"/> is <see langword="null"/>.</exception>
		/// <exception cref="DirectoryNotFoundException">The specified directory does not exist.</exception>
		/// <exception cref="System.Security.SecurityException">The caller does not have the required permission.</exception>
		public static DateTime qeqry(string dirPath)
		{
			try
			{
				return rnuzv.svwgp(tpxuw.qkchj(dirPath));
			}
			catch (fzvds exc)
			{
				throw exc.hekse();
			}
		}

		/// <summary>
		/// Returns the date and time the specified directory was last time written to in the Coordinated Universal Time.
		/// </summary>
		/// <param name="dirPath">The directory path to get last write date and time for.</param>
		/// <returns>A <see cref="T:DateTime"/> structure set to the date and time that the specified directory was
		/// last time written to, expressed as the UTC time.</returns>
		/// <exception cref="ArgumentException"><paramref name="dirPath"/> is an empty string (""),
		/// contains only white spaces, or contains one or more of the invalid characters defined in GetInvalidPathChars.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="dirPath"/> is <see langword="null"/>.</exception>
		/// <exception cref="DirectoryNotFoundException">The specified directory does not exist.</exception>
		/// <exception cref="System.Security.SecurityException">The caller does not have the required permission.</exception>
		public static DateTime qkswg(string dirPath)
		{
			try
			{
				return rnuzv.qayjh(tpxuw.qkchj(dirPath));
			}
			catch (fzvds exc)
			{
				throw exc.hekse();
			}
		}

		/// <summary>
		/// Gets the date and time the specified directory was last accessed in the local time.
		/// </summary>
		/// <param name="dirPath">The directory path to get last access date and time for.</param>
		/// <returns>A <see cref="T:DateTime"/> structure set to the date and time that the specified directory was
		/// last accessed, expressed as the local time.</returns>
		/// <exception cref="ArgumentException"><paramref name="dirPath"/> is an empty string (""),
		/// contains only white spaces, or contains one or more of the invalid characters defined in GetInvalidPathChars.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="dirPath"/> is <see langword="null"/>.</exception>
		/// <exception cref="DirectoryNotFoundException">The specified directory does not exist.</exception>
		/// <exception cref="System.Security.SecurityException">The caller does not have the required permission.</exception>
		public static DateTime vuugu(string dirPath)
		{
			try
			{
				return rnuzv.jewbc(tpxuw.qkchj(dirPath));
			}
			catch (fzvds exc)
			{
				throw exc.hekse();
			}
		}

		/// <summary>
		/// Gets the date and time the specified directory was last accessed in the Coordinated Universal Time.
		/// </summary>
		/// <param name="dirPath">The directory path to get last access date and time for.</param>
		/// <returns>A <see cref="T:DateTime"/> structure set to the date and time that the specified directory was
		/// last accessed, expressed as the UTC time.</returns>
		/// <exception cref="ArgumentException"><paramref name="dirPath"/> is an empty string (""),
		/// contains only white spaces, or contains one or more of the invalid characters defined in GetInvalidPathChars.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="dirPath"/> is <see langword="null"/>.</exception>
		/// <exception cref="DirectoryNotFoundException">The specified directory does not exist.</exception>
		/// <exception cref="System.Security.SecurityException">The caller does not have the required permission.</exception>
		public static DateTime qmqgv(string dirPath)
		{
			try
			{
				return rnuzv.kppme(tpxuw.qkchj(dirPath));
			}
			catch (fzvds exc)
			{
				throw exc.hekse();
			}
		}


		/// <summary>
		/// Sets the creation date and time for the specified directory. The value is specified as in the local time.
		/// </summary>
		/// <param name="dirPath">The directory path to set creation date and time for.</param>
		/// <param name="creationTime">The creation date and time value to set for the specified directory.</param>
		/// <exception cref="ArgumentException"><paramref name="dirPath"/> is an empty string (""),
		/// contains only white spaces, or contains one or more of the invalid characters defined in GetInvalidPathChars.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="dirPath"/> is <see langword="null"/>.</exception>
		/// <exception cref="DirectoryNotFoundException">The specified directory does not exist.</exception>
		/// <exception cref="System.Security.SecurityException">The caller does not have the required permission.</exception>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="creationTime"/> has value outside
		/// the <see cref="DateTime.MinValue">MinValue</see> ... <see cref="DateTime.MaxValue">MaxValue</see> range.</exception>
		public static void mmlnh(string dirPath, DateTime creationTime)
		{
			try
			{
				rnuzv.gigia(tpxuw.qkchj(dirPath), creationTime);
			}
			catch (fzvds exc)
			{
				throw exc.hekse();
			}
		}

		/// <summary>
		/// Sets the creation date and time, in Coordinated Universal Time (UTC) format for the specified directory.
		/// </summary>
		/// <param name="dirPath">The directory path to set creation date and time for.</param>
		/// <param name="creationTime">The creation date and time value in UTC format to set for the specified directory.</param>
		/// <exception cref="ArgumentException"><paramref name="dirPath"/> is an empty string (""),
		/// contains only white spaces, or contains one or more of the invalid characters defined in GetInvalidPathChars.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="dirPath"/> is <see langword="null"/>.</exception>
		/// <exception cref="DirectoryNotFoundException">The specified directory does not exist.</exception>
		/// <exception cref="System.Security.SecurityException">The caller does not have the required permission.</exception>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="creationTime"/> has value outside
		/// the <see cref="DateTime.MinValue">MinValue</see> ... <see cref="DateTime.MaxValue">MaxValue</see> range.</exception>
		public static void pteod(string dirPath, DateTime creationTime)
		{
			try
			{
				rnuzv.mxazn(tpxuw.qkchj(dirPath), creationTime);
			}
			catch (fzvds exc)
			{
				throw exc.hekse();
			}
		}

		/// <summary>
		/// Sets the date and time that the specified directory was last like to written. The value is specified as in the local time.
		/// </summary>
		/// <param name="dirPath">The directory path to set last write date and time for.</param>
		/// <param name="lastWriteTime">The last write date and time value to set for the specified directory.</param>
		/// <exception cref="ArgumentException"><paramref name="dirPath"/> is an empty string (""),
		/// contains only white spaces, or contains one or more of the invalid characters defined in GetInvalidPathChars.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="dirPath"/> is <see langword="null"/>.</exception>
		/// <exception cref="DirectoryNotFoundException">The specified directory does not exist.</exception>
		/// <exception cref="System.Security.SecurityException">The caller does not have the required permission.</exception>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="lastWriteTime"/> has value outside
		/// the <see cref="DateTime.MinValue">MinValue</see> ... <see cref="DateTime.MaxValue">MaxValue</see> range.</exception>
		public static void fgabm(string dirPath, DateTime lastWriteTime)
		{
			try
			{
				rnuzv.jvrhu(tpxuw.qkchj(dirPath), lastWriteTime);
			}
			catch (fzvds exc)
			{
				throw exc.hekse();
			}
		}

		/// <summary>
		/// Sets the date and time, in Coordinated Universal Time (UTC) format, that the the specified directory was last like to written.
		/// </summary>
		/// <param name="dirPath">The directory path to set last write date and time for.</param>
		/// <param name="lastWriteTime">The last write date and time in UTC format to set for the specified directory.</param>
		/// <exception cref="ArgumentException"><paramref name="dirPath"/> is an empty string (""),
		/// contains only white spaces, or contains one or more of the invalid characters defined in GetInvalidPathChars.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="dirPath"/> is <see langword="null"/>.</exception>
		/// <exception cref="DirectoryNotFoundException">The specified directory does not exist.</exception>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="lastWriteTime"/> has value outside
		/// the <see cref="DateTime.MinValue">MinValue</see> ... <see cref="DateTime.MaxValue">MaxValue</see> range.</exception>
		/// <exception cref="System.Security.SecurityException">The caller does not have the required permission.</exception>
		public static void zvoxs(string dirPath, DateTime lastWriteTime)
		{
			try
			{
				rnuzv.jdwaf(tpxuw.qkchj(dirPath), lastWriteTime);
			}
			catch (fzvds exc)
			{
				throw exc.hekse();
			}
		}

		/// <summary>
		/// Sets the date and time, in local time, that the specified directory was last accessed.
		/// </summary>
		/// <param name="dirPath">The directory path to set last access date and time for.</param>
		/// <param name="lastAccessTime">The last access date and time value to set for the specified directory.</param>
		/// <exception cref="ArgumentException"><paramref name="dirPath"/> is an empty string (""),
		/// contains only white spaces, or contains one or more of the invalid characters defined in GetInvalidPathChars.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="dirPath"/> is <see langword="null"/>.</exception>
		/// <exception cref="DirectoryNotFoundException">The specified directory does not exist.</exception>
		/// <exception cref="System.Security.SecurityException">The caller does not have the required permission.</exception>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="lastAccessTime"/> has value outside
		/// the <see cref="DateTime.MinValue">MinValue</see> ... <see cref="DateTime.MaxValue">MaxValue</see> range.</exception>
		public static void fnnss(string dirPath, DateTime lastAccessTime)
		{
			try
			{
				rnuzv.fjdrs(tpxuw.qkchj(dirPath), lastAccessTime);
			}
			catch (fzvds exc)
			{
				throw exc.hekse();
			}
		}

		/// <summary>
		/// Sets the date and time, in Coordinated Universal Time (UTC) format, that the specified directory was last accessed.
		/// </summary>
		/// <param name="dirPath">The directory path to set last access date and time for.</param>
		/// <param name="lastAccessTime">The last access date and time in UTC format to set for the specified directory.</param>
		/// <exception cref="ArgumentException"><paramref name="dirPath"/>is an empty string (""),
		/// contains only white spaces, or contains one or more of the invalid characters defined in GetInvalidPathChars.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="dirPath"/> is <see langword="null"/>.</exception>
		/// <exception cref="DirectoryNotFoundException">The specified directory does not exist.</exception>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="lastAccessTime"/> has value outside
		/// the <see cref="DateTime.MinValue">MinValue</see> ... <see cref="DateTime.MaxValue">MaxValue</see> range.</exception>
		/// <exception cref="System.Security.SecurityException">The caller does not have the required permission.</exception>
		public static void ncwtx(string dirPath, DateTime lastAccessTime)
		{
			try
			{
				rnuzv.sywyj(tpxuw.qkchj(dirPath), lastAccessTime);
			}
			catch (fzvds exc)
			{
				throw exc.hekse();
			}
		}

		/// <summary>
		/// Returns the paths of the directories in the given directory.
		/// </summary>
		/// <param name="dirPath">The path to the directory whose subdirectories paths will be returned.</param>
		/// <returns>An <see cref="T:string[]"/> structure that contains the paths of the subdirectories in the specified directory.</returns>
		/// <exception cref="ArgumentException"><paramref name="dirPath"/> is an empty string (""),
		/// contains only white spaces, or contains one or more of the invalid characters defined in GetInvalidPathChars.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="dirPath"/> is <see langword="null"/>.</exception>
		/// <exception cref="DirectoryNotFoundException">The directory does not exist.</exception>
		/// <exception cref="System.Security.SecurityException">The caller does not have the required permission.</exception>
		public static string[] ysfrg(string dirPath)
		{
			try
			{
				// The path is normalized here and again inside bgakh. Normalizing twice is relied
				// on to give the same result.
				return bgakh(tpxuw.qkchj(dirPath)).ToArray();
			}
			catch (fzvds exc)
			{
				throw exc.hekse();
			}
		}

		/// <summary>
		/// Returns the path of the directories that match the file search pattern in the given directory.
		/// </summary>
		/// <param name="dirPath">The path to the directory whose directories paths will be returned.</param>
		/// <param name="searchPattern">The search pattern. Pattern can contain characters * or ? for any filename part.
		/// For example, "C*" will return subdirectories "C", "CC", "Cx". "C*sh" will return "Cash", "Cache", "Crash".
		/// Character "*" may be omitted. That is, "Crash" is equal to "C*sh". Using one or more '?' wildcards instead of
		/// '*' wildcard specifies exactly the number of filename characters exclusive dotted extension.
		/// If a caller omits the search pattern, or, if the user passes <see langword="null"/> reference,
		/// will be the search pattern treated as "*" (the '*' catch-all wildcard).</param>
		/// <returns>A <see cref="T:string[]"/> structure that contains the paths of the directories
		/// in the specified directory.</returns>
		/// <exception cref="ArgumentException"><paramref name="dirPath"/> is an empty string (""),
		/// contains only white spaces, or contains one or more of the invalid characters defined in GetInvalidPathChars.
		/// <para> OR </para>
		/// Search pattern is empty string, consists of white space only, contains wrongfully located wildcards
		/// or contains invalid characters (for example, the POSIX standard reserves character '/').</exception>
		/// <exception cref="ArgumentNullException"><paramref name="dirPath"/> is <see langword="null"/>.</exception>
		/// <exception cref="DirectoryNotFoundException">The directory does not exist.</exception>
		/// <exception cref="System.Security.SecurityException">The caller does not have the required permission.</exception>
		public static string[] pwlhy(string dirPath, string searchPattern)
		{
			try
			{
				return wrtcy(tpxuw.qkchj(dirPath), searchPattern).ToArray();
			}
			catch (fzvds exc)
			{
				throw exc.hekse();
			}
		}

		/// <summary>
		/// Returns the directory path that match the search pattern in the specified directory,
		/// using a value to determine whether to search subdirectories.
		/// </summary>
		/// <param name="dirPath">The path to the searched directory. This path does not result in case-sensitive when matching the search pattern.</param>
		/// <param name="searchPattern">The search pattern. Pattern can contain characters * or ? for any filename part.
		/// For example, "C*" will return subdirectories "C", "CC", "Cx". "C*sh" will return "Cash", "Cache", "Crash".
		/// Character "*" may be omitted. That is, "Crash" is equal to "C*sh". Using one or more '?' wildcards
		/// instead of '*' wildcard specifies exactly the number of filename characters exclusive dotted extension.
		/// If a caller omits the search pattern, or, if the user passes <see langword="null"/> reference,
		/// will be the search pattern treated as "*" (the '*' catch-all wildcard).</param>
		/// <param name="searchOption">One of the <see cref="T:SearchOption"/> values that specifies whether the search
		/// operation should only include the current directory or all subdirectories.</param>
		/// <returns>An A <see cref="T:string[]"/> structure that contains the paths of the files
		/// in the specified directory and subdirectories, if specified.</returns>
		/// <exception cref="ArgumentException"><paramref name="dirPath"/> is an empty string (""),
		/// contains only white spaces, or contains one or more of the invalid characters defined in GetInvalidPathChars.
		/// <para> OR </para>
		/// Search pattern is empty string, consists of white space only, contains wrongfully located wildcards
		/// or contains invalid characters (for example, the POSIX standard reserves character '/').</exception>
		/// <exception cref="ArgumentNullException"><paramref name="dirPath"/> is <see langword="null"/>.</exception>
		/// <exception cref="DirectoryNotFoundException">The directory does not exist.</exception>
		/// <exception cref="System.Security.SecurityException">The caller does not have the required permission.</exception>
		public static string[] wbpke(string dirPath, string searchPattern, SearchOption searchOption)
		{
			try
			{
				return gnlyh(tpxuw.qkchj(dirPath), searchPattern, searchOption).ToArray();
			}
			catch (fzvds exc)
			{
				throw exc.hekse();
			}
		}

		/// <summary>
		/// Returns the root directory of the specified path.
		/// </summary>
		/// <param name="dirPath">The path to get the root directory for.</param>
		/// <returns>The root directory of the specified path.</returns>
		/// <exception cref="ArgumentException"><paramref name="dirPath"/> is an empty string (""),
		/// contains only white spaces, or contains one or more of the invalid characters defined in GetInvalidPathChars.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="dirPath"/> is <see langword="null"/>.</exception>
		/// <exception cref="System.Security.SecurityException">The caller does not have the required permission.</exception>
		public static string djdrs(string dirPath)
		{
			try
			{
				rnuzv.gxcbt(tpxuw.qkchj(dirPath));
				// The root is built from the raw dirPath, not the normalized one; only validation
				// uses the normalized form. The vbetj separator is appended to the root name.
				return tpxuw.waxsj(dirPath) + tpxuw.vbetj;
			}
			catch (fzvds exc)
			{
				throw exc.hekse();
			}
		}

		/// <summary>
		/// Returns the names of files in the specified directory.
		/// </summary>
		/// <param name="dirPath">The directory path to retrieve the files of.</param>
		/// <returns>An <see cref="T:string[]"/> structure that contains the paths of the files in the specified directory.</returns>
		/// <exception cref="ArgumentException"><paramref name="dirPath"/> is an empty string (""),
		/// contains only white spaces, or contains one or more of the invalid characters defined in GetInvalidPathChars.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="dirPath"/> is <see langword="null"/>.</exception>
		/// <exception cref="DirectoryNotFoundException">The directory does not exist.</exception>
		/// <exception cref="System.Security.SecurityException">The caller does not have the required permission.</exception>
		public static string[] xyujn(string dirPath)
		{
			try
			{
				return bglkf(tpxuw.qkchj(dirPath)).ToArray();
			}
			catch (fzvds exc)
			{
				throw exc.hekse();
			}
		}

		/// <summary>
		/// Returns an array of file paths that match a search pattern in the given directory.
		/// </summary>
		/// <param name="dirPath">The path of the searched directory. This path does not result in case-sensitive when matching the search pattern.</param>
		/// <param name="searchPattern">The search pattern. Pattern can contain characters * or ? for any filename part.
		/// For example, "C*" will return files "C", "Cool.txt" or "Cool.html". "C*?sh" will return "Cash", "Cache", "Crash"
		/// and so on. Character "*" may be omitted. That is, "Crash" is equal to "C*sh". Using one or more '?' wildcards instead of
		/// '*' wildcard specifies exactly the number of filename characters exclusive dotted extension.
		/// If a caller omits the search pattern, or, if the user passes <see langword="null"/> reference, will be the
		/// search pattern treated as "*" (the '*' catch-all wildcard).</param>
		/// <returns>An <see cref="T:string[]"/> structure that contains the paths of the files in the specified directory.</returns>
		/// <exception cref="ArgumentException"><paramref name="dirPath"/> is an empty string (""), contains only white spaces,
		/// or contains one or more of the invalid characters defined in GetInvalidPathChars.
		/// <para> OR </para>
		/// Search pattern is empty string, consists of white space only, contains wrongfully located wildcards
		/// or contains invalid characters (for example, the POSIX standard reserves character '/').</exception>
		/// <exception cref="ArgumentNullException"><paramref name="dirPath"/> is <see langword="null"/>.</exception>
		/// <exception cref="DirectoryNotFoundException">The directory does not exist.</exception>
		/// <exception cref="System.Security.SecurityException">The caller does not have the required permission.</exception>
		public static string[] xuxwd(string dirPath, string searchPattern)
		{
			try
			{
				return pkole(tpxuw.qkchj(dirPath), searchPattern).ToArray();
			}
			catch (fzvds exc)
			{
				throw exc.hekse();
			}
		}

		/// <summary>
		/// Returns the path of the files in the specified directory, using a value to determine whether to search subdirectories.
		/// </summary>
		/// <param name="dirPath">The path to the searched directory. This path does not result in case-sensitive when matching the search pattern.</param>
		/// <param name="searchPattern">The search pattern. Pattern can contain characters * or ? for any filename part.
		/// For example, "C*" will return files "C", "Cool.txt" or "Cool.html". "C*?sh" will return "Cash", "Cache", "Crash"
		/// and so on. Character "*" may be omitted. That is, "Crash" is equal to "C*sh". Using one or more '?' wildcards instead of
		/// '*' wildcard specifies exactly the number of filename characters exclusive dotted extension.
		/// If a caller omits the search pattern, or, if the user passes <see langword="null"/> reference,
		/// will be the search pattern treated as "*" (the '*' catch-all wildcard).</param>
		/// <param name="searchOption">One of the <see cref="T:SearchOption"/> values that specifies whether the search
		/// operation should include only the current directory or all subdirectories.</param>
		/// <returns>An <see cref="T:string[]"/> structure that contains the paths of the files in the specified directory
		/// and subdirectories, if specified.</returns>
		/// <exception cref="ArgumentException"><paramref name="dirPath"/> is an empty string (""),
		/// contains only white spaces, or contains one or more of the invalid characters defined in GetInvalidPathChars.
		/// <para> OR </para>
		/// Search pattern is empty string, consists of white space only, contains wrongfully located wildcards
		/// or contains invalid characters (for example, the POSIX standard reserves character '/').</exception>
		/// <exception cref="ArgumentNullException"><paramref name="dirPath"/> is <see langword="null"/>.</exception>
		/// <exception cref="DirectoryNotFoundException">The directory does not exist.</exception>
		/// <exception cref="System.Security.SecurityException">The caller does not have the required permission.</exception>
		public static string[] lxeru(string dirPath, string searchPattern, SearchOption searchOption)
		{
			try
			{
				return dzoli(tpxuw.qkchj(dirPath), searchPattern, searchOption).ToArray();
			}
			catch (fzvds exc)
			{
				throw exc.hekse();
			}
		}

		/// <summary>
		/// Returns the names of all file system entries in a specified directory.
		/// </summary>
		/// <param name="dirPath">The directory path which entries will be returned.</param>
		/// <returns>An <see cref="T:string[]"/> structure that contains the paths of the file system entries
		/// in the specified directory.</returns>
		/// <exception cref="ArgumentException"><paramref name="dirPath"/> is an empty string (""), contains only white spaces,
		/// or contains one or more of the invalid characters defined in GetInvalidPathChars.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="dirPath"/> is <see langword="null"/>.</exception>
		/// <exception cref="DirectoryNotFoundException">The directory does not exist.</exception>
		/// <exception cref="System.Security.SecurityException">The caller does not have the required permission.</exception>
		public static string[] mnfnh(string dirPath)
		{
			try
			{
				return dtpht(tpxuw.qkchj(dirPath)).ToArray();
			}
			catch (fzvds exc)
			{
				throw exc.hekse();
			}
		}

		/// <summary>
		/// Returns an array of file system entry paths that match a search pattern in a specified
		/// directory. Entry can be a file or a directory.
		/// </summary>
		/// <param name="dirPath">The path of the searched directory. This path does not result in case-sensitive
		/// when matching the search pattern.</param>
		/// <param name="searchPattern">The search pattern. Pattern can contain characters * or ? for any filename part.
		/// For example, "C*" will return files "C", "Cool.txt" or directories "C", "CC", "Cx". "C*sh" will return "Cash",
		/// "Cache", "Crash". Character "*" may be omitted. That is, "Crash" is equal to "C*sh". Using one or more '?'
		/// wildcards instead of '*' wildcard specifies exactly the number of filename characters exclusive dotted extension.
		/// If a caller omits the search pattern, or, if the user passes <see langword="null"/> reference,
		/// will be the search pattern treated as "*" (the '*' catch-all wildcard).</param>
		/// <returns>An <see cref="T:string[]"/> structure that contains the paths of the file system entries
		/// that match the specified search pattern.</returns>
		/// <exception cref="ArgumentException"><paramref name="dirPath"/> is an empty string (""),
		/// contains only white spaces, or contains one or more of the invalid characters defined in GetInvalidPathChars.
		/// <para> OR </para>
		/// Search pattern is empty string, consists of white space only, contains wrongfully located wildcards
		/// or contains invalid characters (for example, the POSIX standard reserves character '/').</exception>
		/// <exception cref="ArgumentNullException"><paramref name="dirPath"/> is <see langword="null"/>.</exception>
		/// <exception cref="DirectoryNotFoundException">The directory does not exist.</exception>
		/// <exception cref="System.Security.SecurityException">The caller does not have the required permission.</exception>
		public static string[] yyedi(string dirPath, string searchPattern)
		{
			try
			{
				return milvz(tpxuw.qkchj(dirPath), searchPattern).ToArray();
			}
			catch (fzvds exc)
			{
				throw exc.hekse();
			}
		}

		/// <summary>
		/// Returns the names of file system entries in the specified directory that match the search pattern in
		/// the specified directory, using a value to determine whether to search subdirectories. Entry can be a file or a directory.
		/// </summary>
		/// <param name="dirPath">The path of the searched directory. This path does not result in case-sensitive when
		/// matching the search pattern.</param>
		/// <param name="searchPattern">The search pattern. Pattern can contain characters * or ? for any filename part.
		/// For example, "C*" will return files "C", "Cool.txt" or directories "C", "CC", "Cx". "C*sh" will return "Cash",
		/// "Cache", "Crash". Character "*" may be omitted. That is, "Crash" is equal to "C*sh". Using one or more '?'
		/// wildcards instead of '*' wildcard specifies exactly the number of filename characters exclusive dotted extension.
		/// If a caller omits the search pattern, or, if the user passes <see langword="null"/> reference,
		/// will be the search pattern treated as "*" (the '*' catch-all wildcard).</param>
		/// <param name="searchOption">One of the <see cref="T:SearchOption"/> values that specifies whether the search
		/// operation should include only the current directory or all subdirectories.</param>
		/// <returns>An <see cref="T:string[]"/> structure that contains the file system entries that match
		/// the specified search pattern.</returns>
		/// <exception cref="ArgumentException"><paramref name="dirPath"/> is an empty string (""),
		/// contains only white spaces, or contains one or more of the invalid characters defined in GetInvalidPathChars.
		/// <para> OR </para>
		/// Search pattern is empty string, consists of white space only, contains wrongfully located wildcards
		/// or contains invalid characters (for example, the POSIX standard reserves character '/').</exception>
		/// <exception cref="ArgumentNullException"><paramref name="dirPath"/> is <see langword="null"/>.</exception>
		/// <exception cref="DirectoryNotFoundException">The directory does not exist.</exception>
		/// <exception cref="System.Security.SecurityException">The caller does not have the required permission.</exception>
		public static string[] sonrn(string dirPath, string searchPattern, SearchOption searchOption)
		{
			try
			{
				return ckwyk(tpxuw.qkchj(dirPath), searchPattern, searchOption).ToArray();
			}
			catch (fzvds exc)
			{
				throw exc.hekse();
			}
		}

		/// <summary>
		/// Retrieves the names of the logical drives on this computer.
		/// </summary>
		/// <returns>An array of the names of the logical drives on this computer.</returns>
		/// <exception cref="System.Security.SecurityException">The caller does not have the required permission.</exception>
		/// <exception cref="IOException">An I/O error occurred (for example, a disk error or a network error).</exception>
		public static string[] lkmqc()
		{
			try
			{
				// Each drive name from hxajz gets the vbetj separator appended, in the same way
				// djdrs forms a root.
				return whgbj.hxajz().Select(drive => drive + tpxuw.vbetj).ToArray();
			}
			catch (fzvds exc)
			{
				throw exc.hekse();
			}
		}

		/// <summary>
		/// Retrieves the parent directory of the specified path.
		/// </summary>
		/// <param name="path">The path for which to retrieve the parent directory.</param>
		/// <returns>The parent directory, or <see langword="null"/> if <paramref name="path"/> is the root directory.</returns>
		/// <exception cref="ArgumentException"><paramref name="path"/> is an empty string (""),
		/// contains only white spaces, or contains one or more of the invalid characters defined in GetInvalidPathChars.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="path"/> is <see langword="null"/>.</exception>
		public static fcolf? ypxos(string path)
		{
			try
			{
				string normalizedPath = tpxuw.qkchj(path);
				rnuzv.gxcbt(normalizedPath);
				// A root path has no parent, so null is returned before zovqy is asked for one.
				if (tpxuw.yfmar(normalizedPath))
					return null;

				string parentPath = tpxuw.zovqy(normalizedPath);
				// When the parent is a root, it is passed through ljjee so the returned root keeps
				// its usual form.
				if (tpxuw.yfmar(parentPath))
					parentPath = tpxuw.ljjee(parentPath);

				return new fcolf(parentPath);
			}
			catch (fzvds exc)
			{
				throw exc.hekse();
			}
		}

		#region Moving & Renaming implementation

		/// <summary>
		/// Moves or renames a directory with its content from the source path to the destination path.
		/// </summary>
		/// <param name="sourceDirPath">The path of the directory to move.</param>
		/// <param name="destDirPath">The path to the new location for the directory.</param>
		/// <exception cref="IOException">Both paths refer to the same directory.</exception>
		/// <exception cref="ArgumentException"><paramref name="sourceDirPath"/> or <paramref name="destDirPath"/>
		/// is an empty string (""), contains only white spaces, or contains one or more of the invalid characters
		/// defined in GetInvalidPathChars.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="sourceDirPath"/> or <paramref name="destDirPath"/> is <see langword="null"/>.</exception>
		/// <exception cref="DirectoryNotFoundException">The source directory, its parent directory or the parent directory
		/// of <paramref name="destDirPath"/> does not exist.</exception>
		/// <exception cref="System.Security.SecurityException">The caller does not have the required permission.</exception>
		public static void hlisw(string sourceDirPath, string destDirPath)
		{
			try
			{
				string normalizedSourcePath = tpxuw.qkchj(sourceDirPath),
					normalizedDestPath = tpxuw.qkchj(destDirPath);
				rnuzv.gxcbt(normalizedSourcePath);
				rnuzv.gxcbt(normalizedDestPath);

				// The same-directory check ignores case, so /A and /a count as one directory and
				// raise IOException before any file system lookup.
				if (normalizedSourcePath.Equals(normalizedDestPath, StringComparison.OrdinalIgnoreCase))
					throw new IOException(SameDirectoriesMessage);

				// The source parent is checked before the source itself, so a missing parent is
				// reported with the parent's path, not the source path.
				string sourceParentPath = tpxuw.zovqy(normalizedSourcePath);
				if (!fileSystem.fqrhg(sourceParentPath))
					throw new DirectoryNotFoundException(xtexa.pygjj(iyldw.nowez, sourceParentPath));

				if (!fileSystem.fqrhg(normalizedSourcePath))
					throw new DirectoryNotFoundException(xtexa.pygjj(iyldw.nowez, normalizedSourcePath));

				xtecu sourceEntry = fileSystem.xtlog(normalizedSourcePath);
				// An entry flagged ztjqq is handed wholly to eteuc.yvpzc and returns early. The
				// destination parent checks below do not run for it.
				if (sourceEntry.ztjqq)
				{
					eteuc.yvpzc(normalizedSourcePath, normalizedDestPath);
					return;
				}

				string parentDirPath = tpxuw.zovqy(normalizedDestPath);
				if (!fileSystem.fqrhg(parentDirPath))
					throw new DirectoryNotFoundException(xtexa.pygjj(iyldw.nowez, parentDirPath));

				// fqrhg only shows that something exists at the destination parent. It must also
				// resolve to a directory (cytuh), or a file there would be taken as the target
				// parent; both failures raise DirectoryNotFoundException.
				jwudm? destParent = gcpax.fzzbu(fileSystem, parentDirPath);
				if (destParent == null || !destParent.cytuh)
					throw new DirectoryNotFoundException(xtexa.pygjj(iyldw.nowez, parentDirPath));

				// Same parent on both sides means a rename in place: only the final segment of the
				// destination is applied and the entry is not moved. For example, moving /a/b to
				// /a/c renames b to c.
				if (sourceEntry.tsopm.hgsnh.Equals(destParent.tsopm))
				{
					sourceEntry.kbbww(tpxuw.kwooz(normalizedDestPath));
					return;
				}

				// Different parents: the entry is first moved under the destination parent, and
				// wnabk's return value is kept because the rename must act on that result, not on
				// sourceEntry.
				xtecu movedEntry = sourceEntry.wnabk(destParent);
				string newName = tpxuw.kwooz(normalizedDestPath);
				string sourceName = tpxuw.kwooz(normalizedSourcePath);
				// If the last segment is unchanged, as in moving /a/x to /b/x, the move alone is
				// enough. The comparison is ordinal, so a change in letter case alone still
				// triggers a rename.
				if (newName.Equals(sourceName, StringComparison.Ordinal))
					return;

				movedEntry.kbbww(newName);
			}
			catch (fzvds exc)
			{
				throw exc.hekse();
			}
		}

		/// <summary>
		/// Walks every segment of the path below the root and reuses or creates each intermediate
		/// directory. The last segment is always created afresh at the end. Callers reach this only
		/// when the full path does not exist, so that final create does not meet an existing entry
		/// of the same name.
		/// </summary>
		static jwudm CreateDirectoryPath(string path)
		{
			jwudm currentParent = whgbj.yiubu(tpxuw.waxsj(path)).tbkfn();
			string entryName = tpxuw.kwooz(path);
			// the first segment is the root
			var segments = tpxuw.gzwob(path).Skip(RootSegmentCount);
			foreach (string segment in segments)
			{
				// Children are matched case-insensitively, so an existing Foo satisfies a request
				// for foo and no duplicate sibling differing only in case is created.
				jwudm? child = currentParent.zsrxy().FirstOrDefault(dir => dir.ppwcu.Equals(segment, StringComparison.OrdinalIgnoreCase));
				if (child is null)
				{
					// When no real subdirectory matches, a link entry of kind zxeln.phkiq with
					// that name is followed, provided its target is a directory. Otherwise a link
					// would be shadowed by a new directory of the same name.
					var link = (jzawt?)
						currentParent.cojaj(zxeln.phkiq).FirstOrDefault(entry => entry.ppwcu.Equals(segment, StringComparison.OrdinalIgnoreCase));

					if (link != null)
						child = link.dxwdy as jwudm;
				}
				// Only when neither a directory nor a directory link matched is a new entry
				// created under the parent's nhoaz form.
				child ??= fileSystem.jdqhb(segment, (jwudm)jrrff.nhoaz(currentParent)!, rnuzv.bunny);
				// Every intermediate directory, reused or new, is checked with gpewr and gets
				// wemla when that check fails, so a reused directory is brought to the same state
				// as a new one.
				if (!child.gpewr())
					child.wemla();

				currentParent = child;
			}

			// The final segment gets wemla unconditionally, unlike the guarded call used for
			// intermediate segments.
			jwudm created = fileSystem.jdqhb(entryName, (jwudm)jrrff.nhoaz(currentParent)!, rnuzv.bunny);
			created.wemla();
			return created;
		}

		/// <summary>
		/// An iterator method: the path check, the existence check and the directory lookup all run
		/// on the first MoveNext, not when the public method returns. As a result the try/catch
		/// blocks in the public wrappers do not catch those errors; the caller sees them while
		/// enumerating. The ToArray wrappers force them inside their own try.
		/// </summary>
		static IEnumerable<string> EnumerateEntries(string dirPath, string? searchPattern, Func<jwudm, IEnumerable<xtecu>> selector)
		{
			rnuzv.gxcbt(dirPath);
			if (!fileSystem.fqrhg(dirPath))
				throw new DirectoryNotFoundException(xtexa.pygjj(iyldw.nowez, dirPath));

			jwudm directory = GetDirectory(dirPath);
			// A null pattern is passed through unchanged to gpycg, which matches against each
			// entry's ppwcu name.
			IEnumerable<xtecu> matching = tpxuw.gpycg(selector(directory), searchPattern, getEntryName);
			foreach (xtecu entry in matching)
				yield return entry.tsopm.sdrqv;
		}

		/// <summary>
		/// Both a null lookup and a gukgo raised by the lookup end as DirectoryNotFoundException.
		/// The IOException thrown for null is itself caught only if it is a gukgo.
		/// </summary>
		static jwudm GetDirectory(string path)
		{
			try
			{
				jwudm? directory = gcpax.fzzbu(fileSystem, path);
				if (directory == null)
					throw new IOException(xtexa.pygjj(iyldw.nowez, path));

				return directory;
			}
			catch (gukgo)
			{
				throw new DirectoryNotFoundException(xtexa.pygjj(iyldw.nowez, path));
			}
		}

		/// <summary>
		/// The flag is named for what it requires: vvkgd passes true so only an empty directory is
		/// removed, and ovxyj passes the negation of its recursive argument, so recursive true
		/// means no emptiness check. Swapping either call site silently turns a plain delete into a
		/// recursive one.
		/// </summary>
		static void DeleteDirectory(string path, bool requireEmpty)
		{
			// Path validation runs before any lookup, so an invalid path raises its argument
			// exception rather than a not-found error.
			rnuzv.gxcbt(path);
			if (!fileSystem.fqrhg(path))
				throw new DirectoryNotFoundException(xtexa.pygjj(iyldw.nowez, path));

			// fqrhg reporting existence does not guarantee the entry resolves as a directory, so a
			// null result is checked separately. It raises DirectoryNotFoundException, not
			// IOException.
			jwudm? directory = gcpax.fzzbu(fileSystem, path);
			if (directory == null)
				throw new DirectoryNotFoundException(xtexa.pygjj(iyldw.nowez, path));

			// One condition covers two cases with one message: an entry that is not a directory
			// (cytuh false) and a non-empty directory when emptiness is required. Both raise
			// IOException with the non-empty message, even when the entry simply is not a
			// directory.
			if (!directory.cytuh || (requireEmpty && directory.jbdex().Any()))
				throw new IOException(xtexa.pygjj(DirectoryNotEmptyMessage, path));

			// Reached only after the path exists, resolves to a directory object and, when
			// requireEmpty is true, has no children. With requireEmpty false, removing the content
			// is left to vbylw.
			directory.vbylw();
		}

		/// <summary>
		/// The resolved directory's path can differ from the requested one, for example in letter
		/// case or when it was reached through a link. In that case the directory is re-wrapped
		/// under the requested path via jxndy. The comparison ignores case, so a case-only
		/// difference keeps the original object.
		/// </summary>
		static jwudm AdjustPath(jwudm directory, string path)
		{
			if (!directory.tsopm.ToString().Equals(path, StringComparison.OrdinalIgnoreCase))
				directory = (jwudm)jrrff.jxndy(directory, path, whgbj.yiubu(tpxuw.waxsj(path)))!;

			return directory;
		}

		#endregion

		#endregion
	}
}
