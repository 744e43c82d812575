namespace Rebex.IO.FileSystem.IO
{
	using System;
	using System.IO;
	using Rebex.IO.FileSystem.Internal;

	/// <summary>
	/// Reads and sets the timestamps of files and directories.
	/// </summary>
	internal static class FileSystemObject
	{
		/// <summary>
		/// Our epoch.
		/// </summary>
		public static readonly DateTime DateTimeEpoch = DateTime.FromFileTimeUtc(0);

		/// <summary>
		/// an instance of I/O endpoint that will be used
		/// </summary>
		private static readonly IVirtualFileSystem fileSystem;

		/// <summary>
		/// Static constructor.
		/// </summary>
		static FileSystemObject()
		{
			// Timestamps are read and written on the same shared virtual file system that File
			// uses.
			fileSystem = FileSystemManager.VirtualFileSystem;
		}

		/// <summary>
		/// Check the input of the critical methods.
		/// </summary>
		/// <param name="path">The path to check.</param>
		public static void CheckPath(string path)
		{
			if (path == null)
			{
				throw new ArgumentNullException("path");
			}

			// Whitespace-only paths are rejected like empty ones, for example "   ".
			if (path.Trim().Equals(string.Empty))
			{
				throw new ArgumentException("path");
			}
		}

		/// <summary>
		/// Gets the creation time of the specified file or directory, expressed in local time.
		/// </summary>
		/// <param name="path">The path.</param>
		/// <returns>System.DateTime.</returns>
		public static DateTime GetCreationTime(string path)
		{
			// Stored times are UTC and converted to local time only when read.
			return GetTime(path, n => n.FileSystemNode.CreationTime).ToLocalTime();
		}

		/// <summary>
		/// Gets the creation time of the specified file or directory, expressed in UTC.
		/// </summary>
		/// <param name="path">The path.</param>
		/// <returns>System.DateTime.</returns>
		public static DateTime GetCreationTimeUtc(string path)
		{
			return GetTime(path, n => n.FileSystemNode.CreationTime);
		}

		/// <summary>
		/// Gets the last access time of the specified file or directory.
		/// </summary>
		/// <param name="path">The path.</param>
		/// <returns>System.DateTime.</returns>
		public static DateTime GetLastAccessTime(string path)
		{
			return GetTime(path, n => n.FileSystemNode.LastAccessTime).ToLocalTime();
		}

		/// <summary>
		/// Gets the last access time of the specified file or directory, expressed in UTC.
		/// </summary>
		/// <param name="path">The path.</param>
		/// <returns>System.DateTime.</returns>
		public static DateTime GetLastAccessTimeUtc(string path)
		{
			return GetTime(path, n => n.FileSystemNode.LastAccessTime);
		}

		/// <summary>
		/// Gets the last write time of the specified file or directory.
		/// </summary>
		/// <param name="path">The path.</param>
		/// <returns>System.DateTime.</returns>
		public static DateTime GetLastWriteTime(string path)
		{
			return GetTime(path, n => n.FileSystemNode.LastWriteTime).ToLocalTime();
		}

		/// <summary>
		/// Gets the last write time of the specified file or directory, expressed in UTC.
		/// </summary>
		/// <param name="path">The path.</param>
		/// <returns>System.DateTime.</returns>
		public static DateTime GetLastWriteTimeUtc(string path)
		{
			return GetTime(path, n => n.FileSystemNode.LastWriteTime);
		}

		/// <summary>
		/// Sets the creation time, expressed in local time.
		/// </summary>
		/// <param name="path">The path.</param>
		/// <param name="val">The new creation time.</param>
		public static void SetCreationTime(string path, DateTime val)
		{
			// Local input is converted to UTC before it is stored.
			SetTime(path, n => n.Inherit(n.FileSystemNode.WithCreateTime(val.ToUniversalTime())));
		}

		/// <summary>
		/// Sets the creation time, expressed in UTC.
		/// </summary>
		/// <param name="path">The path.</param>
		/// <param name="val">The new creation time, UTC.</param>
		public static void SetCreationTimeUtc(string path, DateTime val)
		{
			// ToUniversalTime leaves a value of kind Utc unchanged, so the Utc setters can reuse
			// the local ones. A value of kind Unspecified is first marked as Utc so it is not shifted.
			SetCreationTime(path, val.Kind == DateTimeKind.Unspecified ? DateTime.SpecifyKind(val, DateTimeKind.Utc) : val);
		}

		/// <summary>
		/// Sets the last access time, expressed in local time.
		/// </summary>
		/// <param name="path">The path.</param>
		/// <param name="val">The new last access time.</param>
		public static void SetLastAccessTime(string path, DateTime val)
		{
			SetTime(path, n => n.Inherit(n.FileSystemNode.WithLastAccessTime(val.ToUniversalTime())));
		}

		/// <summary>
		/// Sets the last access time, expressed in UTC.
		/// </summary>
		/// <param name="path">The path.</param>
		/// <param name="val">The new last access time, UTC.</param>
		public static void SetLastAccessTimeUtc(string path, DateTime val)
		{
			SetLastAccessTime(path, val.Kind == DateTimeKind.Unspecified ? DateTime.SpecifyKind(val, DateTimeKind.Utc) : val);
		}

		/// <summary>
		/// Sets the last write time, expressed in local time.
		/// </summary>
		/// <param name="path">The path.</param>
		/// <param name="val">The new last write time.</param>
		public static void SetLastWriteTime(string path, DateTime val)
		{
			SetTime(path, n => n.Inherit(n.FileSystemNode.WithLastWriteTime(val.ToUniversalTime())));
		}

		/// <summary>
		/// Sets the last write time, expressed in UTC.
		/// </summary>
		/// <param name="path">The path.</param>
		/// <param name="val">The new last write time, UTC.</param>
		public static void SetLastWriteTimeUtc(string path, DateTime val)
		{
			SetLastWriteTime(path, val.Kind == DateTimeKind.Unspecified ? DateTime.SpecifyKind(val, DateTimeKind.Utc) : val);
		}

		/// <summary>
		/// Returns the timestamp selected by the specified getter, or the epoch if the node does not exist.
		/// </summary>
		/// <param name="path">The path.</param>
		/// <param name="getter">Selects the timestamp of the node.</param>
		/// <returns>System.DateTime.</returns>
		private static DateTime GetTime(string path, Func<FSNode, DateTime> getter)
		{
			CheckPath(path);
			// A missing path gives the epoch value instead of throwing, unlike SetTime.
			if (!fileSystem.NodeExists(FSPath.FromExternalUri(path)))
			{
				// The epoch is file time zero in UTC, the start of the year 1601.
				return DateTimeEpoch;
			}

			var node = fileSystem.Resolve(FSPath.FromExternalUri(path));
			
			if (node != null)
			{
				return getter(node);
			}

			// otherwise
			return DateTimeEpoch;
		}

		/// <summary>
		/// Sets the time.
		/// </summary>
		/// <param name="path">The path.</param>
		/// <param name="setter">Applies the new time to the node.</param>
		private static void SetTime(string path, Action<FSNode> setter)
		{
			CheckPath(path);

			if (!fileSystem.NodeExists(FSPath.FromExternalUri(path)))
			{
				// Setting a time on a missing path throws, unlike the getters, which return the
				// epoch.
				throw new FileNotFoundException();
			}

			var node = fileSystem.Resolve(FSPath.FromExternalUri(path));

			setter(node);
		}
	}
}
