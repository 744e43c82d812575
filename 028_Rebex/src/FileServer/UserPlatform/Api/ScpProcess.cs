/*
 * Serves the server side of an SCP transfer over the process streams. `Main` reads the -t
 * (receive), -f (send), -p, -d and -r options and one relative path, checks that path against the
 * overlay filesystem and then runs `StartSink` or `StartSource`. The sink reads T, D, C and E
 * command lines and answers each with a status byte from `SendControlStatement`; D and E move
 * `curDir` down and back through `parentDirs`. The source waits for the peer's zero byte, then
 * `SendFileWithProperties` walks files and folders, writing T, D, C and E lines plus file data,
 * and waits for a reply byte after each one through `ReceiveResponse`.
 */
using System;
using System.IO;

using Rebex.IO;
using FileServer.ServerComponents;
using FileServer.UserPlatform.AbstractionLayers.Filesystem;

namespace FileServer.UserPlatform.Api
{
	/// <summary>
	/// Represents a process started by the SCP command.
	/// </summary>
	class ScpProcess : ProcessBase
	{
		readonly IOverlayFilesystem fs;
		readonly IPathHandler pathHandler;
		/// <summary>
		/// Both directory separators, so a name sent by the peer cannot contain a path.
		/// </summary>
		readonly char[] invalidNameChars;
		readonly char[] globChars;

		/// <summary>
		/// The path argument as given; used in error messages and in the trailing-slash checks.
		/// </summary>
		string scpSource;
		/// <summary>
		/// The last path segment split off from `curDir`: in the sink, the name the incoming file
		/// or top directory gets; in the source, a glob pattern to list.
		/// </summary>
		string dirWindows;
		/// <summary>
		/// Starts as the working directory joined with the argument; in the sink, each D and E
		/// moves it down and back.
		/// </summary>
		string curDir;
		bool scpRecursive;

		/// <summary>
		/// 8192-byte buffer used by both the receive and send copy loops.
		/// </summary>
		readonly byte[] buffer;
		/// <summary>
		/// Depth of open D commands; in the sink, an E at depth 0 ends the session.
		/// </summary>
		int dirLevel;
		readonly System.Collections.Generic.Stack<string> parentDirs = new System.Collections.Generic.Stack<string>();
		readonly ScpLikeArguments arguments;
		bool sinkMode;
		bool sourceMode;
		bool timestamp;
		bool directory;
		/// <summary>
		/// Set when a recursive sink created its missing target, so the top-level D is mapped to
		/// "." and its contents land directly in that folder.
		/// </summary>
		bool emptyDirCreated;
		DateTime lastWriteTimeUtc;
		DateTime lastAccessTimeUtc;
		/// <summary>
		/// One-shot flag: times from the last T line are applied only to the next received file.
		/// </summary>
		bool setTimeStamp;
		/// <summary>
		/// Set for WinSCP clients: received times gain an hour and sent times lose one when they
		/// fall in local daylight saving time.
		/// </summary>
		readonly bool fixDaylightSaving;

		/// <summary>
		/// Checks a single name sent by the peer: "." is accepted only for directories, while
		/// empty, "..", absolute names and names with a separator are rejected. For example, "a/b"
		/// fails.
		/// </summary>
		bool IsValid(string fileName, bool isDirectory)
		{
			if (fileName == null || fileName.Length == 0)
				return false;

			if (fileName == ".")
				return isDirectory;

			if (fileName == "..")
				return false;

			if (pathHandler.IsAbsolutePath(fileName))
				return false;

			if (fileName.IndexOfAny(invalidNameChars) >= 0)
				return false;

			return true;
		}

		public ScpProcess(IProcessEnvironment env, ScpLikeArguments arguments) : base(env)
		{
			fs = env.Filesystem;
			pathHandler = fs.GetPathHandler();
			curDir = env.WorkingDirectory;
			buffer = new byte[8192];
			this.arguments = arguments;

			// detect WinSCP according to the SSH_CLIENT variable value starting with "WinSCP"
			string sshClient;
			// `TryGetValue` leaves `sshClient` null when the variable is missing.
			env.Variables.TryGetValue("SSH_CLIENT", out sshClient);
			if (sshClient != null &&
				sshClient.StartsWith("WinSCP", StringComparison.Ordinal))
			{
				this.fixDaylightSaving = true;
			}

			this.invalidNameChars = new[] { pathHandler.WindowsDirectorySeparator, pathHandler.UnixDirectorySeparator };
			this.globChars = new[] { '?', '*' };
		}

		/// <summary>
		/// Runs the process.
		/// </summary>
		protected override void Main()
		{
			// parse arguments and sanitize paths
			try
			{
				sinkMode = arguments.GetOption("t") != null;
				sourceMode = arguments.GetOption("f") != null;
				timestamp = arguments.GetOption("p") != null;
				directory = arguments.GetOption("d") != null;
				scpRecursive = arguments.GetOption("r") != null;

				// Exactly one of -t and -f is needed; both off means client mode, both on is a
				// conflict.
				if (sinkMode == sourceMode) // false false or true true
				{
					SetExitCode(1);
					if (!sinkMode)
						SendControlStatement(2, null, "Client mode is not currently supported.");
					else
						SendControlStatement(2, null, "Cannot act both as the source and the sink.");
					return;
				}

				if (arguments.TargetsAndSources.Count > 1)
				{
					SetExitCode(1);
					SendControlStatement(2, null, "More than one target or source specified.");
					return;
				}

				if (arguments.TargetsAndSources.Count == 0)
				{
					SetExitCode(1);
					SendControlStatement(2, null, "No target or source specified.");
					return;
				}

				string arg0 = arguments.TargetsAndSources[0];
				// Only relative paths are accepted; they are resolved against the working
				// directory.
				if (pathHandler.IsAbsolutePath(arg0))
				{
					SetExitCode(1);
					SendControlStatement(2, null, "Invalid path.");
					return;
				}
				scpSource = arg0;
				curDir = pathHandler.Combine(curDir, arg0);

				if (sinkMode == true)
				{
					var fileEntry = fs.GetFileEntry(curDir);
					if (!scpRecursive)
					{
						// Without -r, a missing target is a new file name in an existing folder:
						// "docs/new.txt" gives `dirWindows` "new.txt" and `curDir` its parent,
						// which must exist and be a folder. A path ending in a slash form names a
						// folder, so it fails.
						if (fileEntry == null)
						{
							// if target is not a directory
							if (scpSource.EndsWith("/", StringComparison.Ordinal) ||
								scpSource.EndsWith("/.", StringComparison.Ordinal) ||
								scpSource.EndsWith("/..", StringComparison.Ordinal))
							{
								SetExitCode(1);
								SendControlStatement(2, scpSource, "Is a directory.");
								return;
							}

							dirWindows = pathHandler.GetFileName(curDir);
							curDir = pathHandler.Combine(curDir, "..");
							fileEntry = fs.GetFileEntry(curDir);
							if (fileEntry == null)
							{
								SetExitCode(1);
								SendControlStatement(2, scpSource, "No such file or directory.");
								return;
							}
							if (fileEntry.ItemType != ItemType.Directory)
							{
								SetExitCode(1);
								SendControlStatement(2, scpSource, "Not a directory.");
								return;
							}
						}
						else if (fileEntry.ItemType != ItemType.Directory)
						{
							if (directory == true)
							{
								SetExitCode(1);
								SendControlStatement(2, scpSource, "Not a directory.");
								return;
							}

							dirWindows = pathHandler.GetFileName(curDir);
							curDir = pathHandler.Combine(curDir, "..");
						}
					}

					// target is a directory
					else
					{
						// With -r, a missing target folder is created unless -d requires it to
						// exist.
						if (fileEntry == null)
						{
							if (directory == true)
							{
								SetExitCode(1);
								SendControlStatement(2, scpSource, "No such file or directory.");
								return;
							}

							try
							{
								fs.CreateDirectory(curDir);
								emptyDirCreated = true;
							}
							catch (FilesystemException ex)
							{
								SetExitCode(1);
								SendControlStatement(2, scpSource, ex.Message);
								return;
							}
						}
						else if (fileEntry.ItemType != ItemType.Directory)
						{
							SetExitCode(1);
							SendControlStatement(2, scpSource, "Target is a file.");
							return;
						}
					}
					StartSink();
				}
				else
				{
					// The "/." suffix is added again so that `SendFileWithProperties` names the
					// top folder "." in its D line.
					if (arg0.EndsWith("/.", StringComparison.Ordinal) || arg0.EndsWith("/./", StringComparison.Ordinal))
						curDir += "/.";

					int firstGlobPos = curDir.LastIndexOfAny(globChars);
					if (firstGlobPos >= 0)
					{
						firstGlobPos = curDir.LastIndexOf('/');
						dirWindows = curDir.Substring(firstGlobPos + 1);
						curDir = curDir.Substring(0, firstGlobPos);
						directory = true;
					}
					else
					{
						dirWindows = null;
					}
					StartSource();
				}
			}
			catch (Exception ex)
			{
				// Any other failure is reported and sent to the peer as a fatal status.
				ReportException(ex);
				SetExitCode(1);
				SendControlStatement(2, null, "Internal server error.");
			}
		}

		void StartSink()
		{
			// The first zero byte tells the peer to start sending commands.
			SendControlStatement(0, null, null); // OK
			string line;
			do
			{
				// command
				line = ReadString();
				// Null means the input ended before the peer finished.
				if (line == null)
					return; // abnormal disconnect
			} while (ReadCommand(line));
		}

		/// <summary>
		/// Splits "Cmmmm length name": "C0644 12 a.txt" gives ["0644","12","a.txt"]; a missing
		/// space at index 5 or an empty length is rejected with status 2.
		/// </summary>
		string[] ParseCommand(string line)
		{
			if ((line.Length < 6) || (line[5] != ' '))
			{
				SendControlStatement(2, null, "Invalid command.");
				return null;
			}

			var idx = line.IndexOf(' ', 6);
			if (idx <= 6)
			{
				SendControlStatement(2, null, "Invalid length.");
				return null;
			}

			var args = new[]
			{
				line.Substring(1, 4), // mode
				line.Substring(6, idx - 6), // length
				line.Substring(idx + 1), // file name
			};
			return args;
		}

		/// <summary>
		/// Handles one sink command line; returning true keeps `StartSink` reading, and false ends
		/// it. Status 1 rejects the item but keeps the session going.
		/// </summary>
		bool ReadCommand(string line)
		{
			if (line.Length == 0)
			{
				SendControlStatement(2, null, "Invalid line received.");
				return false;
			}

			char command = line[0];
			string[] commandArgs;
			string path = curDir;
			string fileName;
			FileEntry target;
			long length;
			try
			{
				switch (command)
				{
					case 'T': // time
						{
							// Expects "T<mtime> 0 <atime> 0"; only the first and third fields are
							// parsed.
							var args = line.Substring(1).Split(' ');
							if (args.Length != 4)
							{
								SendControlStatement(2, null, "Invalid number of arguments.");
								return false;
							}

							if (!ScpUtils.TryParseTime(args[0], out lastWriteTimeUtc) ||
								!ScpUtils.TryParseTime(args[2], out lastAccessTimeUtc))
							{
								SendControlStatement(2, null, "Invalid time.");
								return false;
							}

							if (fixDaylightSaving)
							{
								if (lastWriteTimeUtc.ToLocalTime().IsDaylightSavingTime())
									lastWriteTimeUtc = lastWriteTimeUtc.AddHours(1);
								if (lastAccessTimeUtc.ToLocalTime().IsDaylightSavingTime())
									lastAccessTimeUtc = lastAccessTimeUtc.AddHours(1);
							}

							setTimeStamp = true;
							SendControlStatement(0, null, null); // OK
							return true;
						}
					case 'D':
						commandArgs = ParseCommand(line);
						if (commandArgs == null)
							return false;

						fileName = commandArgs[2];
						if (!IsValid(fileName, true))
						{
							SendControlStatement(1, fileName, "Invalid directory name.");
							return true;
						}
						else if (fileName == "..")
						{
							SendControlStatement(1, fileName, "Unexpected directory name.");
							return true;
						}

						// Top-level D names are mapped: "." when -r created the target, or under
						// `dirWindows` when the target folder was missing.
						if (dirLevel == 0)
						{
							if (scpRecursive && emptyDirCreated) // target is already a directory
								fileName = ".";
							else if (dirWindows != null) // target is a file, to be overwritten
								fileName = dirWindows + "/" + fileName;
						}
						path = pathHandler.Combine(curDir, fileName);

						target = fs.GetFileEntry(path);
						if (target == null) // item not found
							fs.CreateDirectory(path);
						else if (target.ItemType != ItemType.Directory)
						{ // item found, not a directory
							SendControlStatement(1, path, "A file with an identical name already exists.");
							return true;
						}
						// The old folder is saved so that the matching E can return to it.
						parentDirs.Push(curDir);
						curDir = path;
						dirLevel++;
						SendControlStatement(0, null, null); // OK
						return true;

					case 'C':
						commandArgs = ParseCommand(line);
						if (commandArgs == null)
							return false;

						try
						{
							length = long.Parse(commandArgs[1]);
						}
						catch
						{
							// Any parse failure, like a negative value, is rejected below as an
							// invalid length.
							length = -1;
						}

						// length
						if (length < 0)
						{
							SendControlStatement(2, null, "Invalid file length.");
							return false;
						}

						fileName = commandArgs[2];
						if (!IsValid(fileName, false))
						{
							SendControlStatement(1, fileName, "Invalid file name.");
							return true;
						}

						// A non-recursive copy to a named target stores the data under that name
						// instead of the name sent.
						if (dirLevel == 0 && !scpRecursive && dirWindows != null)
							fileName = dirWindows;

						path = pathHandler.Combine(curDir, fileName);

						target = fs.GetFileEntry(path);
						if (target != null && target.ItemType != ItemType.File)
						{
							SendControlStatement(1, path, "Cannot create a file because a directory with an identical name already exists.");
							return true;
						}

						// start the transfer
						return ReceiveFile(path, length);

					case 'E':
						SendControlStatement(0, null, null); // OK

						// An E with no open D ends the session after the OK byte.
						if (dirLevel == 0)
							return false;

						// After each 'E' the current folder goes back to the one its 'D' came in, to
						// match the D/E nesting.
						if (dirLevel > 0)
							curDir = parentDirs.Pop();
						dirLevel--;

						return true;
					default:
						SendControlStatement(1, null, "Unsupported SCP command.");
						return true;
				}
			}
			catch (FilesystemException ex)
			{
				// Filesystem errors on one item become a status 1 reply, and the session goes on.
				SendControlStatement(1, path, ex.Message);
				return true;
			}
		}

		bool ReceiveFile(string path, long length)
		{
			// The file is opened before the OK byte, so an open failure is reported instead of
			// accepting the data.
			var targetStream = fs.Open(path, CreationMode.Create, AccessFlags.Write);
			try
			{
				// all seems to be ok, let source send the file
				SendControlStatement(0, null, null); // OK

				int bytesToRead;

				while (length > 0)
				{
					bytesToRead = (int)Math.Min(length, buffer.Length);
					bytesToRead = InputStream.Read(buffer, 0, bytesToRead);
					// A read of 0 means the input ended early; `finally` then closes the file with
					// false.
					if (bytesToRead == 0)
						return false; // abnormal disconnect

					targetStream.Write(buffer, 0, bytesToRead);
					length -= bytesToRead;
				}
				// Cleared after a successful close so that `finally` does not close the stream
				// again.
				targetStream.Close(true);
				targetStream = null; // success

				if (setTimeStamp)
				{
					fs.SetFileTime(path, new FileEntry(null, null, null, null, null, lastWriteTimeUtc, lastAccessTimeUtc));
					setTimeStamp = false;
				}

				// The peer ends each file's data with one zero byte.
				int result = InputStream.ReadByte();
				if (result != 0)
				{
					SendControlStatement(2, null, "Zero byte expected.");
					return false;
				}

				SendControlStatement(0, null, null); // OK

				return true;
			}
			catch (FilesystemException ex)
			{
				SendControlStatement(2, path, ex.Message);
				return false;
			}
			finally
			{
				if (targetStream != null)
					targetStream.Close(false);
			}
		}

		void StartSource()
		{
			try
			{
				// Waits for the peer's first zero byte before sending anything.
				ReceiveResponse();

				FileEntry sourceEntry;
				try
				{
					sourceEntry = fs.GetFileEntry(curDir);
				}
				catch (FilesystemException ex)
				{
					SendControlStatement(2, curDir, ex.Message);
					return;
				}

				if (sourceEntry == null)
				{
					SendControlStatement(2, curDir, "No such file or directory.");
					return;
				}

				// With -d, a path that is not a folder is sent as a single file, without
				// recursion.
				if (directory == true) // -d specified
				{
					if (sourceEntry.ItemType != ItemType.Directory)
					{ // not a directory
						directory = false;
						scpRecursive = false;
					}
				}
				else // not options, normal file or empty directory expected
				{
					// Without -d, a folder is only sent when -r is given.
					if (sourceEntry.ItemType != ItemType.File && !scpRecursive)
					{
						SendControlStatement(2, curDir, "Not a regular file.");
						return;
					}
				}

				// In glob mode (`force`) the base folder gets no D/E lines of its own; only its
				// matching entries are sent.
				SendFileWithProperties(sourceEntry, curDir, dirWindows, dirWindows != null);
			}
			catch (CancelException exc)
			{
				ReportException(exc);
			}
		}

		bool SendFileWithProperties(FileEntry file, string parent, string name, bool force)
		{
			try
			{
				// Empty names, "." and ".." are skipped and count as success.
				if (file.Name.Length == 0)
					return true;
				else if (file.Name[0] == '.')
				{
					if (file.Name.Length == 1)
						return true;
					else if (file.Name == "..")
						return true;
				}

				switch (file.ItemType)
				{
					case ItemType.File:
						return SendFile(file, parent);
					case ItemType.Directory:

						if (!force)
						{
							string dir;
							if (parent.EndsWith("/.", StringComparison.Ordinal))
								dir = ".";
							else
								dir = file.Name;

							dirLevel++;
							// Folders are always announced with mode 0700 and length 0, then the
							// peer's reply is awaited.
							WriteLine("D0700 0 {0}", dir);
							ReceiveResponse();
						}

						if (name == null)
							name = "*";

						// Contents are listed with -r or in glob mode; every child is sent with
						// `force` off, so a matched subfolder without -r is sent as an empty D/E
						// pair.
						if (scpRecursive || force)
						{
							var list = fs.CreateEnumerator(parent, name);
							try
							{
								FileEntry entry;
								while (true)
								{
									entry = list.GetNext();
									if (entry == null) break;
									// Entries marked Virtual or System are skipped.
									if ((entry.Attributes & (FileEntryAttributes.Virtual | FileEntryAttributes.System)) != 0)
										continue;
									if (!SendFileWithProperties(entry, pathHandler.Combine(parent, entry.Name), null,
										false))
									{
										return false;
									}
								}
							}
							finally
							{
								list.Close(true);
							}
						}

						if (!force)
						{
							WriteLine("E");
							ReceiveResponse();
							dirLevel--;
						}
						return true;
					default:
						break;
				}
				return true;
			}
			catch (FilesystemException exc)
			{
				SendControlStatement(2, parent, exc.Message);
				return false;
			}
		}

		/// <summary>
		/// `path` is the file's own full path, as built by the caller.
		/// </summary>
		bool SendFile(FileEntry file, string path)
		{

			try
			{
				if (timestamp)
				{

					lastAccessTimeUtc = file.LastAccessTime;
					lastWriteTimeUtc = file.LastWriteTime;

					DateTime local_time;

					if (fixDaylightSaving)
					{
						local_time = lastAccessTimeUtc.ToLocalTime();
						if (local_time.IsDaylightSavingTime())
							lastAccessTimeUtc = lastAccessTimeUtc.AddHours(-1);

						local_time = lastWriteTimeUtc.ToLocalTime();
						if (local_time.IsDaylightSavingTime())
							lastWriteTimeUtc = lastWriteTimeUtc.AddHours(-1);
					}

					// With -p, a T line with the times goes before the C line, and the peer's
					// reply is awaited.
					WriteLine("T{0} 0 {1} 0",
						ScpUtils.FormatTime(lastWriteTimeUtc),
						ScpUtils.FormatTime(lastAccessTimeUtc));
					ReceiveResponse();
				}

				bool success = false;
				long file_length;
				var source = fs.Open(path, CreationMode.Open, AccessFlags.Read);
				try
				{
					// The length is taken from the entry before reading; if the file turns out
					// shorter, the rest is sent as zero bytes so the peer still gets the announced
					// count.
					file_length = file.FileLength;

					WriteLine("C0700 {0} {1}", file_length, file.Name);
					ReceiveResponse();

					int readBytes;

					while (file_length > 0)
					{
						ThrowIfClosed();
						readBytes = (int)Math.Min(file_length, buffer.Length);
						readBytes = source.Read(buffer, 0, readBytes);
						if (readBytes == 0)
							break; // EOF
						OutputStream.Write(buffer, 0, readBytes);
						file_length -= readBytes;
					}
					success = true;
				}
				finally
				{
					// The source is closed with `success` false if reading or writing threw.
					source.Close(success);
				}

				// write rest with zeros
				Array.Clear(buffer, 0, buffer.Length);
				int buffLen;

				while (file_length > 0)
				{
					ThrowIfClosed();
					buffLen = (int)Math.Min(file_length, buffer.Length);
					OutputStream.Write(buffer, 0, buffLen);
					file_length -= buffLen;
				}

				// The zero byte ends the data, and the peer's reply is awaited.
				OutputStream.WriteByte(0);
				ReceiveResponse();

				return true;
			}
			catch (FilesystemException exc)
			{
				SendControlStatement(2, path, exc.Message);
				return false;
			}
		}

		/// <summary>
		/// Any reply byte other than 0 is followed by an error text line, which is read and thrown
		/// as `CancelException`; end of input (-1) also ends up here.
		/// </summary>
		void ReceiveResponse()
		{
			int result = InputStream.ReadByte();
			if (result != 0)
			{
				// error
				string error_line = ReadString();
				throw new CancelException(StringUtils.Format("Error {0} reported by the SCP sink ({1}).", result, error_line));
			}
		}

		/// <summary>
		/// Writes a status byte: 0 is sent alone, while 1 and 2 are followed by "scp: path:
		/// message" with trailing periods trimmed. For example, (2, "a", "Not a directory.") sends
		/// 2 and then "scp: a: Not a directory".
		/// </summary>
		private void SendControlStatement(byte type, string path, string line)
		{
			// send 1B command
			OutputStream.WriteByte(type);

			if (type == 0)
				return; // OK

			if (line == null)
				line = "Internal error";
			else
				line = line.TrimEnd('.');

			// send textual error
			if (path != null)
				WriteLine("scp: {0}: {1}", path, line);
			else
				WriteLine("scp: {0}", line);
		}

		/// <summary>
		/// Carries the peer's error text out of a send; `StartSource` catches it and reports it.
		/// </summary>
		private class CancelException : Exception
		{
			public CancelException(string message) : base(message)
			{
			}
		}
	}
}
