/*
 * Static helpers that check path arguments and read or change a node's creation, last-access and
 * last-write times through the shared opener in the static field. Every getter and setter first
 * runs ValidatePath, then asks the opener whether the path exists and opens its node. Reads take
 * the UTC value from the node's time info, and the non-Utc getters convert it to local time.
 * Writes convert to UTC and pass a node with updated time info to SetNode.
 */
using System;
using System.IO;

namespace Rebex.IO.FileSystem {
	internal static class PathHelper {
		/// <summary>
		/// Reads return this for a missing path: zero ticks of Windows file time, in UTC.
		/// </summary>
		public static readonly DateTime MinTime = DateTime.FromFileTimeUtc(0);

		private static readonly INodeOpener opener = NodeOperations.systemOpener;

		/// <summary>
		/// Null throws ArgumentNullException; an empty or whitespace-only path throws
		/// ArgumentException.
		/// </summary>
		public static void ValidatePath(string path) {
			if (path == null)
				throw new ArgumentNullException("path");

			if (path.Trim().Equals(String.Empty))
				throw new ArgumentException("path");
		}

		public static DateTime GetCreateTime(string path) {
			return GetTime(path, node => node.timeInfo.CreationTime).ToLocalTime();
		}

		public static DateTime GetCreateTimeUtc(string path) {
			return GetTime(path, node => node.timeInfo.CreationTime);
		}

		public static DateTime GetLastAccessTime(string path) {
			return GetTime(path, node => node.timeInfo.LastAccessTime).ToLocalTime();
		}

		public static DateTime GetLastAccessTimeUtc(string path) {
			return GetTime(path, node => node.timeInfo.LastAccessTime);
		}

		public static DateTime GetLastWriteTime(string path) {
			return GetTime(path, node => node.timeInfo.LastWriteTime).ToLocalTime();
		}

		public static DateTime GetLastWriteTimeUtc(string path) {
			return GetTime(path, node => node.timeInfo.LastWriteTime);
		}

		public static void SetCreateTime(string path, DateTime value) {
			SetTime(path, node => node.SetNode(node.timeInfo.WithCreateTime(value.ToUniversalTime())));
		}

		public static void SetCreateTimeUtc(string path, DateTime value) {
			// An Unspecified value is marked as UTC, so the ToUniversalTime call in SetCreateTime
			// leaves it as it is instead of treating it as local; Utc and Local values pass
			// through unchanged.
			SetCreateTime(path, value.Kind == DateTimeKind.Unspecified ? DateTime.SpecifyKind(value, DateTimeKind.Utc) : value);
		}

		public static void SetLastAccessTime(string path, DateTime value) {
			SetTime(path, node => node.SetNode(node.timeInfo.WithLastAccessTime(value.ToUniversalTime())));
		}

		public static void SetLastAccessTimeUtc(string path, DateTime value) {
			SetLastAccessTime(path, value.Kind == DateTimeKind.Unspecified ? DateTime.SpecifyKind(value, DateTimeKind.Utc) : value);
		}

		public static void SetLastWriteTime(string path, DateTime value) {
			SetTime(path, node => node.SetNode(node.timeInfo.WithLastWriteTime(value.ToUniversalTime())));
		}

		public static void SetLastWriteTimeUtc(string path, DateTime value) {
			SetLastWriteTime(path, value.Kind == DateTimeKind.Unspecified ? DateTime.SpecifyKind(value, DateTimeKind.Utc) : value);
		}

		private static DateTime GetTime(string path, Func<FileSystemNode, DateTime> getter) {
			ValidatePath(path);

			// Reads of a missing path do not throw, unlike SetTime, which throws
			// FileNotFoundException.
			if (!opener.Exist((FileSystemPath)path))
				return PathHelper.MinTime;

			var node = opener.Open((FileSystemPath)path);
			if (node == null)
				return PathHelper.MinTime;

			return getter(node);
		}

		private static void SetTime(string path, Action<FileSystemNode> setter) {
			ValidatePath(path);

			if (!opener.Exist((FileSystemPath)path))
				throw new FileNotFoundException();

			var node = opener.Open((FileSystemPath)path);
			setter(node);
		}
	}
}
