/*
 * Runs the server side of an SCP transfer inside a shell session. The -t, -f, -p, -d and -r
 * switches pick receiving (sink) or sending (source), timestamp preservation, directory targets
 * and recursion, and exactly one path argument is required. The inherited run entry point
 * validates the path and then hands off to RunSink or RunSource. RunSink reads T, D, C and E
 * records line by line, writes received bytes into the file system, and answers each record with a
 * status byte through SendResponse. RunSource walks a file or directory tree and emits the same
 * records, waiting for the sink's acknowledgement after each one. Both directions share
 * currentPath, depth, the 8192-byte buffer and the stored modification and access times.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Rebex.IO;


namespace xaaom {
	/// <summary>
	/// Represents SCP process running in a shell.
	/// </summary>
	internal class gvody : jyrdz {
		/// <summary>
		/// Directory entries whose attribute bits overlap this mask are not sent in source mode.
		/// </summary>
		private const int SkippedAttributesMask = 1028;

		private readonly xwcpb fileSystem;
		private readonly rqhth pathHelper;

		/// <summary>
		/// Filled from two characters of the path helper; a received name that contains any of them
		/// is rejected by IsValidName.
		/// </summary>
		private readonly char[] invalidNameChars;
		private readonly char[] wildcardChars;

		private string relativePath; // path as given on the command line
		private string currentPath; // absolute path
		private string fileMask; // source mode: file mask
		private string targetName; // sink mode: name of the target file or directory
		private bool targetCreated; // recursive sink mode: target directory was created

		private readonly byte[] buffer;
		/// <summary>
		/// Nesting level of D records. It is 0 at the top of the transfer, and in sink mode an E
		/// record at depth 0 ends the session.
		/// </summary>
		private int depth;
		private readonly Stack<string> parentPaths = new Stack<string>(); // sink mode: paths to restore on 'E'

		private readonly lzphq commandLine;

		private bool preserve; // preserve mode
		private bool directoryMode; // directory mode
		private bool recursive; // recursive mode
		private bool timesReceived; // times received
		/// <summary>
		/// Times from the last T record, applied to the next received file. In source mode these
		/// fields instead hold the times of the file currently being sent.
		/// </summary>
		private DateTime modificationTime;
		private DateTime accessTime;

		/// <summary>
		/// Set when the SSH_CLIENT value starts with a particular client prefix. It turns on a
		/// one-hour timestamp shift during daylight saving time, added on receive and subtracted on
		/// send.
		/// </summary>
		private bool isWinScp; // WinSCP hack


		/// <summary>
		/// Rejects null or empty names and "..". "." passes only when allowCurrent is true, which
		/// the D record allows and the C record does not. Names for which pathHelper.hijpt is true,
		/// or that contain any invalidNameChars, are also rejected.
		/// </summary>
		private bool IsValidName(string name, bool allowCurrent) {
			if (name == null || name.Length == 0) {
				return false;
			}

			if (name == ".") {
				return allowCurrent;
			}

			if (name == "..") {
				return false;
			}

			if (pathHelper.hijpt(name)) {
				return false;
			}

			if (name.IndexOfAny(invalidNameChars) >= 0) {
				return false;
			}

			return true;
		}

		/// <summary>
		/// Starts from the core's current directory (core.pmgqk); a relative command-line path is
		/// resolved against it later.
		/// </summary>
		public gvody(mitdg core, lzphq arguments) : base(core) {
			fileSystem = core.uixnm;
			pathHelper = fileSystem.kkkhw();

			currentPath = core.pmgqk;

			buffer = new byte[8192];
			commandLine = arguments;


			// Only a present, non-null value starting with the prefix sets the flag; a missing
			// variable leaves it false.
			if (core.qcnkj.TryGetValue("SSH_CLIENT", out string client)) {
				if (client != null) {
					if (client.StartsWith("WinSCP", StringComparison.Ordinal)) {
						isWinScp = true;
					}
				}
			}

			invalidNameChars = new char[] {pathHelper.xhkzn, pathHelper.ebjqn};
			wildcardChars = new char[] {'?', '*'};
		}

		/// <summary>
		/// Parses switches and resolves the target path, then runs the chosen mode. Every early
		/// exit sets exit code 1 and sends a fatal response with code 2.
		/// </summary>
		protected override void iknws() {
			try {
				bool sinkMode = commandLine.xzxgm("t") != null;
				bool sourceMode = commandLine.xzxgm("f") != null;

				preserve = commandLine.xzxgm("p") != null;
				directoryMode = commandLine.xzxgm("d") != null;
				recursive = commandLine.xzxgm("r") != null;

				// True both when neither -t nor -f is given and when both are given; the two
				// messages below tell these cases apart.
				if (sinkMode == sourceMode) {
					upuvo(1);

					if (!sinkMode) {
						SendResponse(2, null, "Client mode is not currently supported.");
					}
					else {
						SendResponse(2, null, "Cannot act both as the source and the sink.");
					}
					
					return;
				}

				if (commandLine.xbbrh.Count > 1) {
					upuvo(1);

					SendResponse(2, null, "More than one target or source specified.");

					return;
				}

				if (commandLine.xbbrh.Count == 0) {
					upuvo(1);

					SendResponse(2, null, "No target or source specified.");

					return;
				}

				string path = commandLine.xbbrh[0];

				// A path for which pathHelper.hijpt is true is refused before it is combined with
				// the current directory.
				if (pathHelper.hijpt(path)) {
					upuvo(1);

					SendResponse(2, null, "Invalid path.");

					return;
				}

				relativePath = path; // relative

				// Makes the path absolute; relativePath keeps the form the client typed for use in
				// error messages.
				currentPath = pathHelper.vbxxp(currentPath, path);

				if (sinkMode) {
					omftc item = fileSystem.luygm(currentPath);

					if (!recursive) {
						if (item == null) {
							// A missing target written like a directory ("x/", "x/." or "x/..")
							// can't be created as a file.
							if (relativePath.EndsWith("/", StringComparison.Ordinal) || relativePath.EndsWith("/.", StringComparison.Ordinal) || relativePath.EndsWith("/..", StringComparison.Ordinal)) {
								upuvo(1);

								SendResponse(2, relativePath, "Is a directory.");

								return;
							}

							// Example: for "docs/new.txt" that doesn't exist, targetName becomes
							// "new.txt" and currentPath moves to the parent "docs", which must
							// exist and be a directory.
							targetName = pathHelper.hjbls(currentPath);

							currentPath = pathHelper.vbxxp(currentPath, "..");

							item = fileSystem.luygm(currentPath);

							if (item == null) {
								upuvo(1);

								SendResponse(2, relativePath, "No such file or directory.");

								return;
							}
							else {
								if (item.peuxm != ItemType.Directory) {
									upuvo(1);

									SendResponse(2, relativePath, "Not a directory.");

									return;
								}
							}
						}
						else if (item.peuxm != ItemType.Directory) {
							// An existing file can only be overwritten as a single-file target;
							// with -d a directory was demanded.
							if (directoryMode) {
								upuvo(1);

								SendResponse(2, relativePath, "Not a directory.");

								return;
							}

							targetName = pathHelper.hjbls(currentPath);

							currentPath = pathHelper.vbxxp(currentPath, "..");
						}
					}
					else {
						if (item == null) {
							if (directoryMode) {
								upuvo(1);

								SendResponse(2, relativePath, "No such file or directory.");

								return;
							}

							// A missing recursive target is created here. targetCreated then makes
							// the first top-level D record map onto this directory instead of
							// creating a subdirectory.
							try {
								fileSystem.bqnns(currentPath);

								targetCreated = true;
							}
							catch (FilesystemException error) {
								upuvo(1);

								SendResponse(2, relativePath, error.Message);

								return;
							}
						}
						else {
							if (item.peuxm != ItemType.Directory) {
								upuvo(1);

								SendResponse(2, relativePath, "Target is a file.");

								return;
							}
						}
					}

					RunSink();
				}
				else {
					// The resolved path loses a trailing "/.", so it is appended back; SendItem
					// then announces the directory as "." and the sink writes into its target.
					if (path.EndsWith("/.", StringComparison.Ordinal) || path.EndsWith("/./", StringComparison.Ordinal)) {
						currentPath += "/.";
					}

					int index = currentPath.LastIndexOfAny(wildcardChars);

					if (index >= 0) {
						index = currentPath.LastIndexOf('/');

						fileMask = currentPath.Substring(index + 1);

						currentPath = currentPath.Substring(0, index);

						directoryMode = true;
					}
					else {
						fileMask = null;
					}

					RunSource();
				}

				// Normal completion returns here, so the internal-error response below runs only
				// after an exception.
				return;
			}
			catch (Exception error) {
				ukkll(error);
			}

			upuvo(1);

			SendResponse(2, null, "Internal server error.");
		}

		/// <summary>
		/// The initial zero byte tells the source it may start sending records.
		/// </summary>
		private void RunSink() {
			SendResponse(0, null, null);

			// process commands until the end of input or a fatal error

			string command;

			// Stops at end of input (a null line) or when ProcessCommand returns false.
			do {
				command = dkncs();
			}
			while (command != null && ProcessCommand(command));
		}

		/// <summary>
		/// Splits "C0644 123 name" into "0644", "123" and "name". Character 5 must be a space, and
		/// a second space must follow at least one size character.
		/// </summary>
		private string[] ParseCommand(string command) {
			if (command.Length < 6 || command[5] != ' ') {
				SendResponse(2, null, "Invalid command.");
				return null;
			}

			// A result of -1 (no second space) or 6 (an empty size field) counts as an invalid
			// length.
			int index = command.IndexOf(' ', 6);
			if (index <= 6) {
				SendResponse(2, null, "Invalid length.");
				return null;
			}

			string[] array = new string[3];
			array[0] = command.Substring(1, 4);
			array[1] = command.Substring(6, index - 6);
			array[2] = command.Substring(index + 1);

			return array;
		}
		
		/// <summary>
		/// Returns true to keep reading and false to end the session. Per-item problems get code 1
		/// and continue, while protocol errors get code 2 and stop.
		/// </summary>
		private bool ProcessCommand(string command) {
			if (command.Length == 0) {
				SendResponse(2, null, "Invalid line received.");
				return false;
			}

			char commandType = command[0];

			string[] arguments;
			string path = currentPath;

			try {
				switch (commandType) {
					case 'T': {
						// Example: "T1600000000 0 1600000001 0" splits into four fields:
						// modification seconds, microseconds, access seconds, microseconds.
						arguments = command.Substring(1).Split(' ');

						if (arguments.Length != 4) {
							SendResponse(2, null, "Invalid number of arguments.");
							return false;
						}

						// 0 - mtime
						// 1 - mtime usec
						// 2 - atime
						// 3 - atime usec

						if (!zgcod.TryParse(arguments[0], out modificationTime) || !zgcod.TryParse(arguments[2], out accessTime)) {
							SendResponse(2, null, "Invalid time.");
							return false;
						}

						// Received times are shifted one hour forward when they fall in local
						// daylight saving time.
						if (isWinScp) {
							if (modificationTime.ToLocalTime().IsDaylightSavingTime()) {
								modificationTime = modificationTime.AddHours(1);
							}
							
							if (accessTime.ToLocalTime().IsDaylightSavingTime()) {
								accessTime = accessTime.AddHours(1);
							}
						}

						timesReceived = true;

						SendResponse(0, null, null);

						return true;
					}
					case 'D': {
						arguments = ParseCommand(command);
						if (arguments == null) {
							return false;
						}

						// 0 - directory mode
						// 1 - size
						// 2 - file name with path

						string name = arguments[2];

						if (!IsValidName(name, true)) {
							SendResponse(1, name, "Invalid directory name.");
							return true;
						}

						if (name == "..") {
							SendResponse(1, name, "Unexpected directory name.");
							return true;
						}

						// At top level, a recursive transfer into a directory created by iknws
						// maps the first directory onto that directory itself. A single-file
						// target name is instead used as a prefix.
						if (depth == 0) {
							if (recursive && targetCreated) {
								name = ".";
							}
							else if (targetName != null) {
								name = targetName + "/" + name;
							}
						}

						path = pathHelper.vbxxp(currentPath, name);

						omftc item = fileSystem.luygm(path);

						if (item == null) {
							fileSystem.bqnns(path);
						}
						else {
							if (item.peuxm != ItemType.Directory) {
								SendResponse(1, path, "A file with an identical name already exists.");
								return true;
							}
						}

						// The parent is saved so the matching E record can return to it.
						parentPaths.Push(currentPath);

						currentPath = path;

						depth++;

						SendResponse(0, null, null);

						return true;
					}

					case 'C': {
						arguments = ParseCommand(command);
						if (arguments == null) {
							return false;
						}

						// 0 - file mode
						// 1 - size
						// 2 - file name

						long length;

						// A negative or unparsable size is fatal, because the following data bytes
						// can't be framed without it.
						if (!long.TryParse(arguments[1], out length) || length < 0) {
							SendResponse(2, null, "Invalid file length.");
							return false;
						}

						// server: validate filepath
						string name = arguments[2];

						if (!IsValidName(name, false)) {
							SendResponse(1, name, "Invalid file name.");
							return true;
						}

						// For a non-recursive transfer to a named file, the incoming name is
						// replaced. Example: "scp -t docs/new.txt" stores "C0644 5 a.txt" as
						// docs/new.txt.
						if (depth == 0 && !recursive && targetName != null) {
							name = targetName;
						}

						path = pathHelper.vbxxp(currentPath, name);

						omftc item = fileSystem.luygm(path);

						// An existing directory blocks the file. An existing file is overwritten
						// by ReceiveFile.
						if (item != null && item.peuxm != ItemType.File) {
							SendResponse(1, path, "Cannot create a file because a directory with an identical name already exists.");
							return true;
						}

						return ReceiveFile(path, length);
					}
					// The acknowledgement is sent before the depth check, so the final E at depth
					// 0 is still acknowledged before the loop ends.
					case 'E': {
						SendResponse(0, null, null);

						if (depth == 0) {
							return false;
						}

						if (depth > 0) {
							currentPath = parentPaths.Pop();
						}

						depth--;

						return true;
					}
				}

				// Unknown record letters get a warning, and the session continues.
				SendResponse(1, null, "Unsupported SCP command.");
			}
			catch (FilesystemException error) {
				SendResponse(1, path, error.Message);
			}

			return true;
		}

		/// <summary>
		/// Opens or overwrites the file, acknowledges the C record, then copies exactly length
		/// bytes from input. It returns false when input ends early or the file system fails.
		/// </summary>
		private bool ReceiveFile(string path, long length) {
			utqvl file = fileSystem.xiywg(path, ixgva.Write, uqopn.CreateOrOverwrite);

			try {
				SendResponse(0, null, null);

				while (length > 0L) {
					// Each chunk is at most the buffer size. Example: 20000 bytes are read as
					// 8192, 8192 and 3616.
					int count = (int)Math.Min(length, (long)buffer.Length);

					// A read of 0 bytes means the stream ended before all length bytes arrived.
					count = dgykl.Read(buffer, 0, count);

					if (count <= 0) {
						return false;
					}

					file.qaqll(buffer, 0, count);

					length -= count;
				}

				// Commits the file. Clearing the local reference keeps the finally block from also
				// calling vbnpr(false).
				file.vbnpr(true);

				file = null;

				// Times from a preceding T record apply only to this file, so the flag is cleared
				// afterwards.
				if (timesReceived) {
					fileSystem.muysv(path, new omftc(default(ItemType?), default(ytwru?), null, default(long?), default(DateTime?), modificationTime, accessTime));

					timesReceived = false;
				}

				// The source ends each file's data with a zero byte; anything else, including end
				// of input, is fatal.
				if (dgykl.ReadByte() != 0) {
					SendResponse(2, null, "Zero byte expected.");
					return false;
				}

				SendResponse(0, null, null);

				return true;
			}
			catch (FilesystemException error) {
				SendResponse(2, path, error.Message);

				return false;
			}
			finally {
				if (file != null) {
					file.vbnpr(false);
				}
			}
		}

		/// <summary>
		/// Waits for the sink's initial zero byte before sending anything. A non-zero status ends
		/// the run through ScpSinkException.
		/// </summary>
		private void RunSource() {
			try {
				ReadAck();

				omftc item;

				try {
					item = fileSystem.luygm(currentPath);
				}
				catch (FilesystemException error) {
					SendResponse(2, currentPath, error.Message);
					return;
				}

				if (item == null) {
					SendResponse(2, currentPath, "No such file or directory.");
					return;
				}

				// A -d or wildcard path that resolves to a plain file is sent as a single file,
				// with recursion turned off.
				if (directoryMode) {
					if (item.peuxm != ItemType.Directory) {
						directoryMode = false;

						recursive = false;
					}
				}
				else {
					if (item.peuxm != ItemType.File && !recursive) {
						SendResponse(2, currentPath, "Not a regular file.");
						return;
					}
				}

				// With a mask, only the directory's matching contents are sent, not the directory
				// record itself.
				SendItem(item, currentPath, fileMask, fileMask != null);
			}
			catch (ScpSinkException error) {
				ukkll(error);
			}
		}

		/// <summary>
		/// Sends one file or directory tree and returns false when the transfer must stop. A false
		/// from a nested item stops the whole walk.
		/// </summary>
		private bool SendItem(omftc item, string path, string mask, bool contentsOnly) {
			try {
				// Entries with an empty name, "." or ".." are skipped without sending anything.
				if (item.jgykk.Length == 0) {
					return true;
				}

				if (item.jgykk[0] == '.') {
					if (item.jgykk.Length == 1) {
						return true;
					}
					
					if (item.jgykk == "..") {
						return true;
					}
				}
				
				switch (item.peuxm) {
					case ItemType.File: {
						return SendFile(item, path);
					}

					case ItemType.Directory: {
						if (!contentsOnly) {
							// A path ending in "/." is announced as "." so the sink writes into
							// its current target directory.
							string name = path.EndsWith("/.", StringComparison.Ordinal) ? "." : item.jgykk;

							depth++;

							tkvhv("D0700 0 {0}", name);

							ReadAck();
						}

						if (mask == null) {
							mask = "*";
						}

						// Without -r, a directory that isn't sent contents-only is announced as an
						// empty D/E pair.
						if (recursive || contentsOnly) {
							iulev items = fileSystem.jchyh(path, mask);

							try {
								while (true) {
									item = items.mnncw();
									if (item == null) {
										break;
									}
									// Children are enumerated with a null mask and are never
									// contents-only, so every child directory gets its own D and E
									// records.
									if (((int)item.lhxyv & SkippedAttributesMask) == 0 && !SendItem(item, pathHelper.vbxxp(path, item.jgykk), null, false)) {
										return false;
									}
								}
							}
							finally {
								items.vbnpr(true);
							}
						}

						if (!contentsOnly) {
							tkvhv("E");
							ReadAck();
							depth--;
						}

						break;
					}
				}

				return true;
			}
			catch (FilesystemException error) {
				SendResponse(2, path, error.Message);
				return false;
			}
		}

		/// <summary>
		/// Sends an optional T record, then a C record with the size taken from the item, then the
		/// data, then a zero byte, and waits for an acknowledgement after each step.
		/// </summary>
		private bool SendFile(omftc item, string path) {
			try {
				if (preserve) {
					modificationTime = item.uhgax;
					accessTime = item.gkqze;

					// This is the reverse of the receive-side shift, subtracting one hour for
					// daylight saving time.
					if (isWinScp) {
						if (modificationTime.ToLocalTime().IsDaylightSavingTime()) {
							modificationTime = modificationTime.AddHours(-1);
						}

						if (accessTime.ToLocalTime().IsDaylightSavingTime()) {
							accessTime = accessTime.AddHours(-1);
						}
					}

					tkvhv("T{0} 0 {1} 0", zgcod.ToSecondsNonNegative(modificationTime), zgcod.ToSecondsNonNegative(accessTime));
					ReadAck();
				}

				long remaining;

				utqvl file = fileSystem.xiywg(path, ixgva.Read, uqopn.OpenIfExists);

				bool success = false;

				try {
					remaining = item.edeue;

					tkvhv("C0700 {0} {1}", remaining, item.jgykk);

					ReadAck();

					while (remaining > 0L) {
						// Checked once per chunk, so a shutdown request can interrupt a long
						// transfer.
						kelid();

						int count = (int)Math.Min(remaining, buffer.Length);

						count = file.vnznq(buffer, 0, count);
						
						// If the file yields fewer bytes than announced, the loop stops and the
						// rest is padded below.
						if (count == 0) {
							break;
						}

						jiqrg.Write(buffer, 0, count);

						remaining -= count;
					}

					success = true;
				}
				finally {
					file.vbnpr(success);
				}

				// The buffer is cleared so the padding is zeros rather than leftover file data.
				// The sink always gets exactly the announced number of bytes.
				Array.Clear(buffer, 0, buffer.Length);
				
				while (remaining > 0L) {
					kelid();

					int count = (int)Math.Min(remaining, buffer.Length);

					jiqrg.Write(buffer, 0, count);

					remaining -= count;
				}

				jiqrg.WriteByte(0);

				ReadAck();

				return true;
			}
			catch (FilesystemException error) {
				SendResponse(2, path, error.Message);

				return false;
			}
		}

		/// <summary>
		/// Any byte other than zero, including -1 at end of input, reads the sink's message line
		/// and throws.
		/// </summary>
		private void ReadAck() {
			int status = dgykl.ReadByte();

			if (status != 0) {
				string message = dkncs();
				throw new ScpSinkException(qugru.jzdrp("Error {0} reported by the SCP sink ({1}).", status, message));
			}
		}

		/// <summary>
		/// Writes the status byte. For non-zero codes it also writes "scp: path: message" with
		/// trailing periods removed, for example "scp: dir/: Is a directory".
		/// </summary>
		private void SendResponse(byte code, string path, string message) {
			jiqrg.WriteByte(code);

			if (code != 0) {
				if (message == null) {
					message = "Internal error";
				}
				else {
					message = message.TrimEnd(new char[] { '.' });
				}

				if (path != null) {
					tkvhv("scp: {0}: {1}", path, message);
				}
				else {
					tkvhv("scp: {0}", message);
				}
			}
		}

		private class ScpSinkException : Exception {
			public ScpSinkException(string message) : base(message) {
			}
		}
	}
}
