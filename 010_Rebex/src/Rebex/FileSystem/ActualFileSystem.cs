using System;
using System.IO;

namespace Rebex.FileSystem
{
	/// <summary>
	/// Helper for reading and changing the times of virtual file system entries.
	/// Paths are checked for the expected virtual path format before use.
	/// </summary>
    internal static class ActualFileSystem
    {
        /// <summary>
        /// Message used when a path is not in the supported format.
        /// </summary>
        public const string PathFormatErrorMessage = "The path '{0}' is not supported. Expected path in format: 'virtual_drive_name:/myDir_1/myDir_2/myDir_n/myFile.ext'.\r\nThe 'virtual_drive_name' part of the path can be obtained using the call: 'myVfsProvider.GetRootVDirectoryInfo().FullName'.";

        /// <summary>
        /// Minimal file time value.
        /// </summary>
        public static readonly DateTime MinFileTime = DateTime.FromFileTimeUtc(0);

        /// <summary>
        /// Resolver used to look up entries by path.
        /// </summary>
        private static readonly VfsPathResolver PathResolver = VfsContext.Resolver;

        /// <summary>
        /// Shared default options.
        /// </summary>
        public static readonly VfsOptions DefaultOptions = new VfsOptions();

	    /// <summary>
	    /// Gets the file creation date and time.
	    /// </summary>
	    /// <param name="path">The path to the file.</param>
	    /// <returns>The <see cref="System.DateTime"/> when path was last created.</returns>
	    public static DateTime GetFileCreationTime(string path)
	    {
		    // Stored times are kept in UTC, so the local variants convert on the way out. For a
		    // missing entry this converts MinFileTime too, so callers see file time zero shifted
		    // by their zone offset.
		    return GetSomeTimeFor(path, delegate(VfsNode fileSystemInfo) { return fileSystemInfo.TimeInfo.CreationTime; }).ToLocalTime();
	    }

        /// <summary>
        /// Gets the file creation date and time in UTC format.
        /// </summary>
        /// <param name="path">The path to the file.</param>
        /// <returns>The <see cref="System.DateTime"/> when path was last created.</returns>
        public static DateTime GetFileCreationTimeUtc(string path)
        {
            // Returns the stored value unchanged, in the same UTC form that the setters write.
            return GetSomeTimeFor(path, delegate(VfsNode fileSystemInfo) { return fileSystemInfo.TimeInfo.CreationTime; });
        }

        /// <summary>
        /// Gets the date and time that the specified file or directory was last accessed.
        /// </summary>
        /// <param name="path">The path to the file.</param>
        /// <returns>The <see cref="System.DateTime"/> when path was last accessed.</returns>
        public static DateTime GetLastFileAccessTime(string path)
        {
            return GetSomeTimeFor(path, delegate(VfsNode fileSystemInfo) { return fileSystemInfo.TimeInfo.LastAccessTime; }).ToLocalTime();
        }

        /// <summary>
        /// Gets the date and time that the specified file or directory was last accessed in UTC format.
        /// </summary>
        /// <param name="path">The path to the file.</param>
        /// <returns>The <see cref="System.DateTime"/> when path was last accessed.</returns>
        public static DateTime GetLastFileAccessTimeUtc(string path)
        {
            return GetSomeTimeFor(path, delegate(VfsNode fileSystemInfo) { return fileSystemInfo.TimeInfo.LastAccessTime; });
        }

        /// <summary>
        /// Gets the date and time that the specified file or directory was last written to.
        /// </summary>
        /// <param name="path">The path to the file.</param>
        /// <returns>The <see cref="System.DateTime"/> when path was last written to.</returns>
        public static DateTime GetLastFileWriteTime(string path)
        {
            return GetSomeTimeFor(path, delegate(VfsNode fileSystemInfo) { return fileSystemInfo.TimeInfo.LastWriteTime; }).ToLocalTime();
        }

        /// <summary>
        /// Gets the date and time that the specified file or directory was last written to in UTC format.
        /// </summary>
        /// <param name="path">The path to the file.</param>
        /// <returns>The <see cref="System.DateTime"/> when path was last written to.</returns>
        public static DateTime GetLastFileWriteTimeUtc(string path)
        {
            return GetSomeTimeFor(path, delegate(VfsNode fileSystemInfo) { return fileSystemInfo.TimeInfo.LastWriteTime; });
        }

	    /// <summary>
	    /// Sets the date and time the file was created.
	    /// </summary>
	    /// <param name="path">The path to the file.</param>
	    /// <param name="val">The date and time that the file was created.</param>
	    public static void SetFileCreationTime(string path, DateTime val)
	    {
		    // The value is converted to UTC before it is stored. A DateTime of Unspecified kind is
		    // treated as local by ToUniversalTime. SetTimeInfo receives a new time record from
		    // WithCreateTime rather than having the current one changed in place.
		    SetSomeTimeFor(path, delegate(VfsNode fileSystemInfo) { fileSystemInfo.SetTimeInfo(fileSystemInfo.TimeInfo.WithCreateTime(val.ToUniversalTime())); });
	    }

        /// <summary>
        /// Sets the date and time the file was created in UTC format.
        /// </summary>
        /// <param name="path">The path to the file.</param>
        /// <param name="val">The date and time that the file was created.</param>
        public static void SetFileCreationTimeUtc(string path, DateTime val)
        {
            SetFileCreationTime(path, val.Kind == DateTimeKind.Unspecified ? DateTime.SpecifyKind(val, DateTimeKind.Utc) : val);
        }

        /// <summary>
        /// Sets the date and time that the specified file or directory was last accessed.
        /// </summary>
        /// <param name="path">The path to the file.</param>
        /// <param name="val">The date and time that the file was last accessed.</param>
        public static void SetLastFileAccessTime(string path, DateTime val)
        {
            // Same pattern as the creation-time setter: convert to UTC, build a new time record,
            // then store it with SetTimeInfo.
            SetSomeTimeFor(path, delegate(VfsNode fileSystemInfo) { fileSystemInfo.SetTimeInfo(fileSystemInfo.TimeInfo.WithLastAccessTime(val.ToUniversalTime())); });
        }

        /// <summary>
        /// Sets the date and time that the specified file or directory was last accessed in UTC format.
        /// </summary>
        /// <param name="path">The path to the file.</param>
        /// <param name="val">The date and time that the file was last accessed.</param>
        public static void SetLastFileAccessTimeUtc(string path, DateTime val)
        {
            SetLastFileAccessTime(path, val.Kind == DateTimeKind.Unspecified ? DateTime.SpecifyKind(val, DateTimeKind.Utc) : val);
        }

        /// <summary>
        /// Sets the date and time that the specified file or directory was last written to.
        /// </summary>
        /// <param name="path">The path to the file.</param>
        /// <param name="val">The date and time that the file was last written to.</param>
        public static void SetLastFileWriteTime(string path, DateTime val)
        {
            // Same pattern as the creation-time setter: convert to UTC, build a new time record,
            // then store it with SetTimeInfo.
            SetSomeTimeFor(path, delegate(VfsNode fileSystemInfo) { fileSystemInfo.SetTimeInfo(fileSystemInfo.TimeInfo.WithLastWriteTime(val.ToUniversalTime())); });
        }

        /// <summary>
        /// Sets the date and time that the specified file or directory was last written to in UTC format.
        /// </summary>
        /// <param name="path">The path to the file.</param>
        /// <param name="val">The date and time that the file was last written to.</param>
        public static void SetLastFileWriteTimeUtc(string path, DateTime val)
        {
            SetLastFileWriteTime(path, val.Kind == DateTimeKind.Unspecified ? DateTime.SpecifyKind(val, DateTimeKind.Utc) : val);
        }

        /// <summary>Checks a file or directory path for null, emptiness and the supported format.</summary>
        /// <param name="path">A file or directory path.</param>
        public static void CheckPath(string path)
	    {
		    // The null test must come before Trim, or a null path would fail with
		    // NullReferenceException instead of ArgumentNullException.
		    if (path == null)
			    ThrowPathNullException();

		    // A path of only whitespace counts as empty and is rejected before the format check.
		    if (path.Trim().Equals(string.Empty))
			    ThrowPathEmptyException();

            // The format check runs only on a non-blank path. The exception message shows the
            // expected drive-prefixed form.
            if (!PathHelper.IsValidPath(path))
				ThrowPathFormatException(path);
      }

	    /// <summary>
	    /// Gets the "some" related time for the file or directory entry
	    /// </summary>
	    /// <param name="path">The path to the file or directory.</param>
	    /// <param name="func">The func delegate that will be invoked when the entry is found.</param>
	    /// <returns>The date and time</returns>
        private static DateTime GetSomeTimeFor(string path, Selector<VfsNode, DateTime> func)
	    {
		    // Validation throws before any lookup, so a malformed path never reaches the resolver.
		    CheckPath(path);
            // A missing entry is not an error for reads. It yields MinFileTime, which is file time
            // zero in UTC, where the setters would throw instead.
            return !((IVfsNodeLookup)PathResolver).Exists((VfsPath)path) ? MinFileTime : GetSomeTimeCore(path, func);
	    }

        /// <summary>
        /// Gets the "some" related time for the file or directory entry
        /// </summary>
        /// <param name="path">The path to the file or directory.</param>
        /// <param name="func">The func delegate that will be invoked when the entry is found.</param>
        /// <returns>The date and time</returns>
        private static DateTime GetSomeTimeCore(string path, Selector<VfsNode, DateTime> func)
        {
            // The node is fetched separately from the Exists check above.
            var fsInfo = ((IVfsNodeLookup)PathResolver).GetNode((VfsPath)path);
            // A null lookup result is handled the same way as a missing entry, so the selector
            // never receives null.
            return null != fsInfo ? func(fsInfo) : MinFileTime;
        }

	    /// <summary>
	    /// Sets the "some" related time for the file or directory entry
	    /// </summary>
	    /// <param name="path">The path to the file or directory.</param>
        /// <param name="action">The action.</param>
	    private static void SetSomeTimeFor(string path, Action<VfsNode> action)
	    {
		    // Paths are validated the same way as for reads, so format errors surface before
		    // existence errors.
		    CheckPath(path);

		    // Unlike reads, a change to an entry that does not exist throws rather than being
		    // silently ignored.
		    if (!((IVfsNodeLookup)PathResolver).Exists((VfsPath)path))
			    throw new FileNotFoundException(StringHelper.Format("Cannot find the file on the path '{0}'.", path));

		    var fileSystemInfo = ((IVfsNodeLookup)PathResolver).GetNode((VfsPath)path);
		    // The action performs the write itself, replacing the whole time record on the node.
		    action(fileSystemInfo);
	    }


	    private static void ThrowPathEmptyException()
	    {
		    // Raised for empty or whitespace-only paths, as distinct from the null case.
		    throw new ArgumentException("path");
	    }

	    private static void ThrowPathNullException()
	    {
		    throw new ArgumentNullException("path");
	    }

	    private static void ThrowPathFormatException(string path)
	    {
		    // The offending path is inserted into the {0} placeholder of PathFormatErrorMessage.
		    throw new NotSupportedException(StringHelper.Format(PathFormatErrorMessage, path));
	    }
    }
}
