// Written from its callers (the SFTP subsystem LFM, the shell and SCP commands, and the DAM wrapper,
// through the file system interface MPA/SPA): no file declares a file system over a local folder.
// The user's virtual root is the folder; the paths seen by the client are '/'-separated below it.
// Further folders can be mounted at virtual paths (a user's path mappings): the longest mapped path wins.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Enumeration;
using System.Linq;
using Rebex.IO;

namespace Rebex.Net.Servers.Providers
{
	internal class LocalFolderFileSystem : SPA
	{
		private sealed class FileHandle : BPA
		{
			public readonly FileStream Stream;

			public FileHandle(FileStream stream)
			{
				Stream = stream;
			}
		}

		private sealed class DirectoryHandle : BPA
		{
			public readonly IEnumerator<JPA> Items;

			public DirectoryHandle(IEnumerator<JPA> items)
			{
				Items = items;
			}
		}

		/// <summary>
		/// The mounted folders by virtual path ('/'-separated, normalized), the longest path first.
		/// </summary>
		private readonly KeyValuePair<string, string>[] mounts;

		private readonly PPA pathInfo;

		public LocalFolderFileSystem(string rootPath)
			: this(new[] { new KeyValuePair<string, string>("/", rootPath) })
		{
		}

		/// <summary>
		/// Local folders mounted at virtual paths; without a "/" mount the root holds only the mounts.
		/// </summary>
		public LocalFolderFileSystem(IEnumerable<KeyValuePair<string, string>> mappings)
		{
			mounts = mappings
				.Select(m => new KeyValuePair<string, string>(Normalize(m.Key), Path.TrimEndingDirectorySeparator(Path.GetFullPath(m.Value))))
				.OrderByDescending(m => m.Key.Length)
				.ToArray();

			// '/' separates the client's path elements, so only the host's own separator (and the
			// drive colon) are refused besides NUL.
			char[] invalid = Path.DirectorySeparatorChar == '/' ? new char[] { '\0' } : new char[] { '\0', Path.DirectorySeparatorChar, ':' };
			pathInfo = new PPA('/', '/', invalid);
		}

		/// <summary>
		/// Resolves "." and ".." in a '/'-separated path; ".." at the root stays at the root.
		/// </summary>
		private static string Normalize(string path)
		{
			List<string> parts = new List<string>();
			foreach (string part in path.Split('/'))
			{
				if (part.Length == 0 || part == ".")
					continue;
				if (part == "..")
				{
					if (parts.Count > 0)
						parts.RemoveAt(parts.Count - 1);
					continue;
				}
				parts.Add(part);
			}
			return "/" + string.Join("/", parts);
		}

		private static bool IsBelow(string path, string directory)
		{
			return directory == "/" || path.StartsWith(directory + "/", StringComparison.Ordinal);
		}

		/// <summary>
		/// The local path under the mount holding the path; null where no mount holds it.
		/// </summary>
		private string LocalPath(string path)
		{
			path = Normalize(path);
			foreach (KeyValuePair<string, string> mount in mounts)
			{
				if (path == mount.Key)
					return mount.Value;
				if (IsBelow(path, mount.Key))
					return Path.Join(mount.Value, path.Substring(mount.Key.Length).TrimStart('/').Replace('/', Path.DirectorySeparatorChar));
			}
			return null;
		}

		private bool IsMountPoint(string path)
		{
			path = Normalize(path);
			return mounts.Any(m => m.Key == path);
		}

		/// <summary>
		/// The names of the mounts (or of the folders leading to them) right below a directory.
		/// </summary>
		private IEnumerable<string> MountNamesBelow(string path)
		{
			return mounts
				.Where(m => m.Key != path && IsBelow(m.Key, path))
				.Select(m => m.Key.Substring(path.Length).TrimStart('/').Split('/')[0])
				.Distinct();
		}

		/// <summary>
		/// A directory's items: the local ones, and the mounts below it in place of a local item of the same name.
		/// </summary>
		private IEnumerable<JPA> List(string path, string localPath, string filter)
		{
			HashSet<string> mounted = new HashSet<string>(MountNamesBelow(path).Where(name => FileSystemName.MatchesSimpleExpression(filter, name, OperatingSystem.IsWindows())));
			foreach (string name in mounted)
			{
				JPA item = ((MPA)this).MD(path == "/" ? "/" + name : path + "/" + name);
				if (item != null)
					yield return item;
			}
			if (localPath == null || !Directory.Exists(localPath))
				yield break;
			foreach (FileSystemInfo info in new DirectoryInfo(localPath).EnumerateFileSystemInfos(filter))
			{
				if (!mounted.Contains(info.Name))
					yield return ToItem(info, info.Name);
			}
		}

		/// <summary>
		/// Host errors as file system errors with the status LFM and the commands map to replies.
		/// </summary>
		private static Exception Fail(Exception error)
		{
			if (error is FileNotFoundException || error is DirectoryNotFoundException)
				return new NPA(QPA.A, "No such file or directory.");
			if (error is UnauthorizedAccessException)
				return new NPA(QPA.M, "Access denied.");
			if (error is IOException)
				return new NPA(QPA.I, error.Message, error.HResult);
			return error;
		}

		private static FileSystemInfo GetInfo(string localPath)
		{
			if (File.Exists(localPath))
				return new FileInfo(localPath);
			if (Directory.Exists(localPath))
				return new DirectoryInfo(localPath);
			return null;
		}

		private static JPA ToItem(FileSystemInfo info, string name)
		{
			bool isDirectory = (info.Attributes & FileAttributes.Directory) != 0;
			TPA attributes = (TPA)((int)info.Attributes & (int)TPA.U);
			long length = isDirectory ? 0 : ((FileInfo)info).Length;
			return new JPA(isDirectory ? CPA.Directory : CPA.File, attributes, name, length,
				info.LastAccessTimeUtc, info.LastWriteTimeUtc, info.CreationTimeUtc);
		}

		private static DateTime ToUtc(DateTime time)
		{
			return time.Kind == DateTimeKind.Local ? time.ToUniversalTime() : DateTime.SpecifyKind(time, DateTimeKind.Utc);
		}

		/// <summary>
		/// Sets the times present in the item info; the creation time only where the host keeps one.
		/// </summary>
		private static void SetTimes(FileSystemInfo target, JPA info)
		{
			WPA present = info.L;
			if ((present & WPA.V) != 0)
				target.LastAccessTimeUtc = ToUtc(info.Q);
			if ((present & WPA.R) != 0)
				target.LastWriteTimeUtc = ToUtc(info.Z);
			if ((present & WPA.U) != 0 && OperatingSystem.IsWindows())
				target.CreationTimeUtc = ToUtc(info.N);
		}

		BPA MPA.O(string path, string filter)
		{
			path = Normalize(path);
			string localPath = LocalPath(path);
			if (!Directory.Exists(localPath) && !MountNamesBelow(path).Any())
				throw new NPA(QPA.A, "No such directory.");
			try
			{
				return new DirectoryHandle(List(path, localPath, filter).GetEnumerator());
			}
			catch (Exception ex)
			{
				throw Fail(ex);
			}
		}

		BPA MPA.C(string path, StorageMode mode, HPA access)
		{
			string localPath = LocalPath(path);
			if (localPath == null)
				throw new NPA(QPA.M, "Access denied.");
			if (Directory.Exists(localPath))
				throw new NPA(QPA.M, "Is a directory.");
			if (mode == StorageMode.CreateNew && File.Exists(localPath))
				throw new NPA(QPA.C, "File already exists.");

			FileAccess fileAccess = (access & HPA.A) == HPA.A ? FileAccess.ReadWrite : (access & HPA.D) != 0 ? FileAccess.Write : FileAccess.Read;
			try
			{
				return new FileHandle(new FileStream(localPath, (FileMode)mode, fileAccess, FileShare.ReadWrite));
			}
			catch (Exception ex)
			{
				throw Fail(ex);
			}
		}

		void MPA.T(BPA handle)
		{
			if (handle is FileHandle file)
				file.Stream.Dispose();
			else if (handle is DirectoryHandle directory)
				directory.Items.Dispose();
		}

		void SPA.T(BPA handle, bool notify)
		{
			((MPA)this).T(handle);
		}

		JPA MPA.J(BPA handle)
		{
			DirectoryHandle directory = handle as DirectoryHandle;
			if (directory == null)
				throw new NPA(QPA.V, "Invalid handle.");
			try
			{
				if (!directory.Items.MoveNext())
					return null;
				return directory.Items.Current;
			}
			catch (Exception ex)
			{
				throw Fail(ex);
			}
		}

		private static FileStream GetStream(BPA handle)
		{
			FileHandle file = handle as FileHandle;
			if (file == null)
				throw new NPA(QPA.V, "Invalid handle.");
			return file.Stream;
		}

		int MPA.Q(BPA handle, byte[] buffer, int offset, int count)
		{
			FileStream stream = GetStream(handle);
			try
			{
				return stream.Read(buffer, offset, count);
			}
			catch (Exception ex)
			{
				throw Fail(ex);
			}
		}

		void MPA.N(BPA handle, byte[] buffer, int offset, int count)
		{
			FileStream stream = GetStream(handle);
			try
			{
				stream.Write(buffer, offset, count);
			}
			catch (Exception ex)
			{
				throw Fail(ex);
			}
		}

		long MPA.Z(BPA handle, StorageSeekOrigin origin, long offset)
		{
			FileStream stream = GetStream(handle);
			try
			{
				return stream.Seek(offset, (SeekOrigin)origin);
			}
			catch (Exception ex)
			{
				throw Fail(ex);
			}
		}

		void MPA.DD(string path)
		{
			string localPath = LocalPath(path);
			if (localPath == null || IsMountPoint(path))
				throw new NPA(QPA.M, "Access denied.");
			if (File.Exists(localPath) || Directory.Exists(localPath))
				throw new NPA(QPA.C, "Item already exists.");
			if (!Directory.Exists(Path.GetDirectoryName(localPath)))
				throw new NPA(QPA.A, "No such directory.");
			try
			{
				Directory.CreateDirectory(localPath);
			}
			catch (Exception ex)
			{
				throw Fail(ex);
			}
		}

		void MPA.FD(string path)
		{
			string localPath = LocalPath(path);
			if (localPath == null || IsMountPoint(path))
				throw new NPA(QPA.M, "Access denied.");
			if (!Directory.Exists(localPath))
				throw new NPA(QPA.A, "No such directory.");
			try
			{
				Directory.Delete(localPath, false);
			}
			catch (Exception ex)
			{
				throw Fail(ex);
			}
		}

		void MPA.AD(string path)
		{
			string localPath = LocalPath(path);
			if (localPath == null || !File.Exists(localPath))
				throw new NPA(QPA.A, "No such file.");
			try
			{
				File.Delete(localPath);
			}
			catch (Exception ex)
			{
				throw Fail(ex);
			}
		}

		/// <summary>
		/// Null when nothing stands at the path.
		/// </summary>
		JPA MPA.MD(string path)
		{
			path = Normalize(path);
			string name = path == "/" ? "/" : path.Substring(path.LastIndexOf('/') + 1);
			string localPath = LocalPath(path);
			FileSystemInfo info = localPath == null ? null : GetInfo(localPath);
			if (info == null)
			{
				// A folder leading to a mount stands as an empty directory.
				if (MountNamesBelow(path).Any())
					return new JPA(CPA.Directory, null, name, 0, null, null, null);
				return null;
			}
			return ToItem(info, name);
		}

		void MPA.SD(BPA handle, JPA info)
		{
			FileStream stream = GetStream(handle);
			try
			{
				if ((info.L & WPA.M) != 0)
					stream.SetLength(info.J);
				if ((info.L & (WPA.V | WPA.R | WPA.U)) != 0)
				{
					stream.Flush();
					SetTimes(new FileInfo(stream.Name), info);
				}
			}
			catch (Exception ex)
			{
				throw Fail(ex);
			}
		}

		void MPA.SD(string path, JPA info)
		{
			string localPath = LocalPath(path);
			FileSystemInfo target = localPath == null ? null : GetInfo(localPath);
			if (target == null)
				throw new NPA(QPA.A, "No such file or directory.");
			try
			{
				if ((info.L & WPA.M) != 0 && target is FileInfo file)
				{
					using (FileStream stream = file.Open(FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
						stream.SetLength(info.J);
				}
				SetTimes(target, info);
			}
			catch (Exception ex)
			{
				throw Fail(ex);
			}
		}

		void MPA.VD(string path, string newPath)
		{
			string source = LocalPath(path);
			string target = LocalPath(newPath);
			if (source == null || target == null || IsMountPoint(path) || IsMountPoint(newPath))
				throw new NPA(QPA.M, "Access denied.");
			if (File.Exists(target) || Directory.Exists(target))
				throw new NPA(QPA.C, "Target already exists.");
			try
			{
				if (Directory.Exists(source))
					Directory.Move(source, target);
				else if (File.Exists(source))
					File.Move(source, target);
				else
					throw new NPA(QPA.A, "No such file or directory.");
			}
			catch (Exception ex)
			{
				throw Fail(ex);
			}
		}

		PPA MPA.RD()
		{
			return pathInfo;
		}

		string MPA.UD(string path)
		{
			return Normalize(path);
		}

		/// <summary>
		/// Joins a name to a directory path; a name starting with '/' stands from the root.
		/// </summary>
		string MPA.XD(string path, string name)
		{
			if (name.StartsWith("/", StringComparison.Ordinal))
				return Normalize(name);
			return Normalize(path + "/" + name);
		}
	}
}
