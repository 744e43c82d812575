/*
 * Serves one SCP command over the session's file system. It checks the -t, -f, -p, -d and -r
 * options and the single path argument, then either acts as the sink, reading C, D, E and T
 * control lines and file data from the client, or as the source, walking files and directories and
 * writing the same lines back. Both modes share currentPath, depth, the 8192-byte buffer and the
 * pending time fields. Every step is a line or data block answered by a one-byte status, so reads
 * and writes must alternate in protocol order: 0 acknowledges, 1 reports a problem the transfer
 * continues past, and 2 ends it.
 */
using System;

namespace aymjo
{
	internal class ipimh : ucbxk
	{

		private readonly jpgys fileSystem;
		private readonly dwxmd pathHelper;

		/// <summary>
		/// Two characters supplied by the path helper; IsValidName refuses any received name that
		/// contains either of them.
		/// </summary>
		private readonly char[] invalidNameChars;
		private readonly char[] wildcardChars;

		private string targetArgument;
		private string currentPath;
		private string fileMask;
		/// <summary>
		/// Set in non-recursive sink mode when the path names a file: its last component, with
		/// currentPath moved to the parent.
		/// </summary>
		private string targetFileName;
		/// <summary>
		/// True once recursive sink mode has created the target directory itself; the first D line
		/// then maps onto it as ".".
		/// </summary>
		private bool targetCreated;

		private readonly byte[] buffer;
		private int depth;
		/// <summary>
		/// Sink mode: the currentPath in force before each D, restored by the matching E.
		/// </summary>
		private readonly System.Collections.Generic.Stack<string> parentPaths = new System.Collections.Generic.Stack<string>();
		private readonly kwpia arguments;
		/// <summary>
		/// hasTimes marks that a T line's times are waiting for the next received file, which
		/// consumes them.
		/// </summary>
		private bool preserveTimes, targetIsDirectory, recursive, hasTimes;
		private DateTime modificationTime, accessTime;
		/// <summary>
		/// Set when SSH_CLIENT starts with WinSCP; times are then shifted an hour in daylight
		/// saving time, forward when received and back when sent.
		/// </summary>
		private bool isWinScp;

		public ipimh(jerjl session, kwpia args) : base(session)
		{
			fileSystem = session.apdyz;
			pathHelper = fileSystem.tmiuu();
			currentPath = session.lqeba;
			buffer = new byte[8192];
			arguments = args;
			session.hgjgd.TryGetValue("SSH_CLIENT", out var obj);
			if (obj != null && obj.StartsWith("WinSCP"))
			{
				isWinScp = true;
			}
			invalidNameChars = new[]
			{
				pathHelper.eeypb,
				pathHelper.wmweg
			};
			wildcardChars = new[]
			{
				'?',
				'*'
			};
		}

		/// <summary>
		/// Checks one name component from the client. Null, empty, "..", anything zzgof flags, or a
		/// name holding invalidNameChars fails; "." passes only with allowDot, which D lines use.
		/// </summary>
		private bool IsValidName(string name, bool allowDot)
		{
			if (name == null || name.Length == 0)
			{
				return false;
			}
			if (name == ".")
			{
				return allowDot;
			}
			if (name == "..")
			{
				return false;
			}
			if (pathHelper.zzgof(name))
			{
				return false;
			}
			return name.IndexOfAny(invalidNameChars) < 0;
		}

		/// <summary>
		/// Validates options and path, then hands off to RunSink or RunSource. Each early rejection
		/// calls kakzl(1) and sends a fatal status; an unexpected exception goes to ndorv and is
		/// reported as an internal error.
		/// </summary>
		protected override void tuaxp()
		{
			try
			{
				bool isSink = arguments.fmjkx("t") != null;
				bool isSource = arguments.fmjkx("f") != null;
				preserveTimes = (arguments.fmjkx("p") != null);
				targetIsDirectory = (arguments.fmjkx("d") != null);
				recursive = (arguments.fmjkx("r") != null);
				// Exactly one of -t (receive into the server) and -f (send from the server) must
				// be given.
				if (isSink == isSource)
				{
					kakzl(1);
					if (isSink)
					{
						SendStatus(2, null, "Cannot act both as the source and the sink.");
					}
					else
					{
						SendStatus(2, null, "Client mode is not currently supported.");
					}
					return;
				}
				if (arguments.wbtgd.Count > 1)
				{
					kakzl(1);
					SendStatus(2, null, "More than one target or source specified.");
					return;
				}
				if (arguments.wbtgd.Count == 0)
				{
					kakzl(1);
					SendStatus(2, null, "No target or source specified.");
					return;
				}
				string text = arguments.wbtgd[0];
				if (pathHelper.zzgof(text))
				{
					kakzl(1);
					SendStatus(2, null, "Invalid path.");
					return;
				}
				targetArgument = text;
				currentPath = pathHelper.papzq(currentPath, text);
				if (isSink)
				{
					godus item = fileSystem.nzndc(currentPath);
					if (!recursive)
					{
						// Missing path without -r: "docs/new.txt" gives targetFileName "new.txt"
						// and currentPath ".../docs", which must be an existing directory. A
						// trailing "/", "/." or "/.." names a directory, so that fails.
						if (item == null)
						{
							if (targetArgument.EndsWith("/", StringComparison.Ordinal) || targetArgument.EndsWith("/.", StringComparison.Ordinal) || targetArgument.EndsWith("/..", StringComparison.Ordinal))
							{
								kakzl(1);
								SendStatus(2, targetArgument, "Is a directory.");
								return;
							}
							targetFileName = pathHelper.hicsp(currentPath);
							currentPath = pathHelper.papzq(currentPath, "..");
							item = fileSystem.nzndc(currentPath);
							if (item == null)
							{
								kakzl(1);
								SendStatus(2, targetArgument, "No such file or directory.");
								return;
							}
							if (item.bqeol != Rebex.IO.ItemType.Directory)
							{
								kakzl(1);
								SendStatus(2, targetArgument, "Not a directory.");
								return;
							}
						}
						else if (item.bqeol != Rebex.IO.ItemType.Directory)
						{
							// An existing file as target is refused with -d; otherwise the upload
							// is stored under its name in its parent directory.
							if (targetIsDirectory)
							{
								kakzl(1);
								SendStatus(2, targetArgument, "Not a directory.");
								return;
							}
							targetFileName = pathHelper.hicsp(currentPath);
							currentPath = pathHelper.papzq(currentPath, "..");
						}
					}
					else
					{
						// With -r a missing target is created as a directory unless -d required it
						// to exist; an existing file is refused.
						if (item == null)
						{
							if (targetIsDirectory)
							{
								kakzl(1);
								SendStatus(2, targetArgument, "No such file or directory.");
								return;
							}
							try
							{
								fileSystem.luwwd(currentPath);
								targetCreated = true;
							}
							catch (vkudl ex)
							{
								kakzl(1);
								SendStatus(2, targetArgument, ex.Message);
								return;
							}
						}
						else if (item.bqeol != Rebex.IO.ItemType.Directory)
						{
							kakzl(1);
							SendStatus(2, targetArgument, "Target is a file.");
							return;
						}
					}
					RunSink();
					return;
				}
				// Keeping the trailing "/." makes SendItem announce the directory as "." rather
				// than by its own name.
				if (text.EndsWith("/.") || text.EndsWith("/./"))
				{
					currentPath += "/.";
				}
				int num = currentPath.LastIndexOfAny(wildcardChars);
				if (num >= 0)
				{
					num = currentPath.LastIndexOf('/');
					fileMask = currentPath.Substring(num + 1);
					currentPath = currentPath.Substring(0, num);
					targetIsDirectory = true;
				}
				else
				{
					fileMask = null;
				}
				RunSource();
			}
			catch (Exception ex)
			{
				ndorv(ex);
				kakzl(1);
				SendStatus(2, null, "Internal server error.");
			}
		}

		private void RunSink()
		{
			SendStatus(0, null, null);
			while (true)
			{
				string text = qhqlb();
				if (text == null || !ProcessSinkLine(text))
				{
					break;
				}
			}
		}

		/// <summary>
		/// Splits "C0644 1234 a b" into {"0644", "1234", "a b"}: four characters after the letter,
		/// a space at index 5, the length up to the next space, then the rest as the name. An empty
		/// or missing length field yields null after a fatal status.
		/// </summary>
		private string[] ParseCommand(string line)
		{
			if (line.Length < 6 || line[5] != ' ')
			{
				SendStatus(2, null, "Invalid command.");
				return null;
			}
			int num3 = line.IndexOf(' ', 6);
			if (num3 <= 6)
			{
				SendStatus(2, null, "Invalid length.");
				return null;
			}
			return new[]
			{
				line.Substring(1, 4),
				line.Substring(6, num3 - 6),
				line.Substring(num3 + 1)
			};
		}

		/// <summary>
		/// Returns whether to keep reading. Per-item problems send status 1 and return true;
		/// malformed lines send status 2 and return false. text holds the path in use so a vkudl
		/// failure is reported against it.
		/// </summary>
		private bool ProcessSinkLine(string line)
		{
			if (line.Length == 0)
			{
				SendStatus(2, null, "Invalid line received.");
				return false;
			}
			char c = line[0];
			string[] array;
			string text = currentPath;
			try
			{
				switch (c)
				{
				case 'C':
				{
					array = ParseCommand(line);
					if (array == null)
					{
						return false;
					}
					// The mode field is not used; only the length and name are.
					long length;
					if (!long.TryParse(array[1], out length) || length < 0L)
					{
						SendStatus(2, null, "Invalid file length.");
						return false;
					}
					string text2 = array[2];
					if (!IsValidName(text2, false))
					{
						SendStatus(1, text2, "Invalid file name.");
						return true;
					}
					// A single-file upload to a named file takes the name chosen in tuaxp instead
					// of the client's.
					if (depth == 0 && !recursive && targetFileName != null)
					{
						text2 = targetFileName;
					}
					text = pathHelper.papzq(currentPath, text2);
					godus item = fileSystem.nzndc(text);
					if (item != null && item.bqeol != Rebex.IO.ItemType.File)
					{
						SendStatus(1, text, "Cannot create a file because a directory with an identical name already exists.");
						return true;
					}
					return ReceiveFile(text, length);
				}
				case 'D':
				{
					array = ParseCommand(line);
					if (array == null)
					{
						return false;
					}
					string text2 = array[2];
					if (!IsValidName(text2, true))
					{
						SendStatus(1, text2, "Invalid directory name.");
						return true;
					}
					if (text2 == "..")
					{
						SendStatus(1, text2, "Unexpected directory name.");
						return true;
					}
					// The first directory maps onto a target this command created ("."), or goes
					// under targetFileName when one is set.
					if (depth == 0)
					{
						if (recursive && targetCreated)
						{
							text2 = ".";
						}
						else if (targetFileName != null)
						{
							text2 = targetFileName + "/" + text2;
						}
					}
					text = pathHelper.papzq(currentPath, text2);
					godus item2 = fileSystem.nzndc(text);
					if (item2 == null)
					{
						fileSystem.luwwd(text);
					}
					else if (item2.bqeol != Rebex.IO.ItemType.Directory)
					{
						SendStatus(1, text, "A file with an identical name already exists.");
						return true;
					}
					// The old path is saved for the matching E, and status 0 asks the client for
					// the directory's contents.
					parentPaths.Push(currentPath);
					currentPath = text;
					depth++;
					SendStatus(0, null, null);
					return true;
				}
				// At depth 0 no D is open, so E ends the session loop after acknowledging.
				case 'E':
					SendStatus(0, null, null);
					if (depth == 0)
					{
						return false;
					}
					if (depth > 0)
					{
						currentPath = parentPaths.Pop();
					}
					depth--;
					return true;
				case 'T':
				{
					// "T<mtime> 0 <atime> 0" minus its letter must split into exactly four fields;
					// fields 0 and 2 hold the times.
					array = line.Substring(1).Split(new[]
					{
						' '
					});
					if (array.Length != 4)
					{
						SendStatus(2, null, "Invalid number of arguments.");
						return false;
					}
					if (!nnwla.vdcyw(array[0], out modificationTime) || !nnwla.vdcyw(array[2], out accessTime))
					{
						SendStatus(2, null, "Invalid time.");
						return false;
					}
					if (isWinScp)
					{
						if (modificationTime.ToLocalTime().IsDaylightSavingTime())
						{
							modificationTime = modificationTime.AddHours(1.0);
						}
						if (accessTime.ToLocalTime().IsDaylightSavingTime())
						{
							accessTime = accessTime.AddHours(1.0);
						}
					}
					hasTimes = true;
					SendStatus(0, null, null);
					return true;
				}
				}
				SendStatus(1, null, "Unsupported SCP command.");
				return true;
			}
			catch (vkudl ex)
			{
				SendStatus(1, text, ex.Message);
				return true;
			}
		}

		/// <summary>
		/// Copies exactly length bytes from the input in pieces of at most 8192, so 20000 bytes
		/// arrive as 8192, 8192 and 3616. Input ending early returns false with no status. A single
		/// zero byte must follow the data.
		/// </summary>
		private bool ReceiveFile(string path, long length)
		{
			ssnce stream = fileSystem.ruyvs(path, ktcge.foyrt, somoe.oiihh);
			try
			{
				SendStatus(0, null, null);
				while (length > 0L)
				{
					int i = (int)Math.Min(length, buffer.Length);
					i = xhcql.Read(buffer, 0, i);
					if (i == 0)
					{
						return false;
					}
					stream.ulsmg(buffer, 0, i);
					length -= i;
				}
				((trddv)stream).agcap(true);
				// Once agcap(true) has run, clearing the reference keeps the finally block from
				// calling agcap(false) on it.
				stream = null;
				if (hasTimes)
				{
					// Pending T times are applied after the file is closed, then cleared so later
					// files don't get them.
					fileSystem.tiyiu(path, new godus(null, null, null, null, null, modificationTime, accessTime));
					hasTimes = false;
				}
				if (xhcql.ReadByte() != 0)
				{
					SendStatus(2, null, "Zero byte expected.");
					return false;
				}
				SendStatus(0, null, null);
				return true;
			}
			catch (vkudl ex)
			{
				SendStatus(2, path, ex.Message);
				return false;
			}
			finally
			{
				if (stream != null)
				{
					((trddv)stream).agcap(false);
				}
			}
		}

		/// <summary>
		/// Waits for the client's first zero byte before sending. A nonzero reply at any later step
		/// arrives as ScpSinkException and ends the whole transfer here.
		/// </summary>
		private void RunSource()
		{
			try
			{
				ReadAck();
				godus item;
				try
				{
					item = fileSystem.nzndc(currentPath);
				}
				catch (vkudl ex)
				{
					SendStatus(2, currentPath, ex.Message);
					return;
				}
				if (item == null)
				{
					SendStatus(2, currentPath, "No such file or directory.");
					return;
				}
				// With -d or a wildcard a non-directory is sent as one file, so both flags are
				// cleared; otherwise anything but a file needs -r.
				if (targetIsDirectory)
				{
					if (item.bqeol != Rebex.IO.ItemType.Directory)
					{
						targetIsDirectory = false;
						recursive = false;
					}
				}
				else if (item.bqeol != Rebex.IO.ItemType.File && !recursive)
				{
					SendStatus(2, currentPath, "Not a regular file.");
					return;
				}
				SendItem(item, currentPath, fileMask, fileMask != null);
			}
			catch (ScpSinkException ex2)
			{
				ndorv(ex2);
			}
		}

		/// <summary>
		/// Returns false to stop the walk after a failure. Empty names, "." and "..", and types
		/// other than file or directory are skipped; a directory is wrapped in D0700 and E lines
		/// unless contentsOnly.
		/// </summary>
		private bool SendItem(godus item, string path, string mask, bool contentsOnly)
		{
			try
			{
				string name = item.nleld;
				if (name.Length == 0)
				{
					return true;
				}
				if (name[0] == '.' && (name.Length == 1 || name == ".."))
				{
					return true;
				}
				Rebex.IO.ItemType type = item.bqeol;
				if (type == Rebex.IO.ItemType.File)
				{
					return SendFile(item, path);
				}
				if (type != Rebex.IO.ItemType.Directory)
				{
					return true;
				}
				if (!contentsOnly)
				{
					string directoryName = path.EndsWith("/.") ? "." : name;
					depth++;
					this.uwkfx("D0700 0 {0}", new object[]
					{
						directoryName
					});
					ReadAck();
				}
				if (mask == null)
				{
					mask = "*";
				}
				// Without -r a directory's contents are listed only when a mask selected them;
				// otherwise only the D and E lines are sent.
				if (recursive || contentsOnly)
				{
					// Children matching the mask ("*" by default) recurse with no mask, so nested
					// directories send their own D and E; any child with a bit of 1028 set in
					// aolzs is skipped.
					zmfow list = fileSystem.hmade(path, mask);
					try
					{
						godus child;
						while ((child = list.kspuc()) != null)
						{
							if (((int)child.aolzs & 1028) == 0 && !this.SendItem(child, pathHelper.papzq(path, child.nleld), null, false))
							{
								return false;
							}
						}
					}
					finally
					{
						((trddv)list).agcap(true);
					}
				}
				if (!contentsOnly)
				{
					this.uwkfx("E");
					ReadAck();
					depth--;
				}
				return true;
			}
			catch (vkudl ex)
			{
				SendStatus(2, path, ex.Message);
				return false;
			}
		}

		/// <summary>
		/// With -p a T line carrying the item's times goes first. The C line announces mode 0700
		/// and item.cklqy bytes, and exactly that many follow, then a zero byte.
		/// </summary>
		private bool SendFile(godus item, string path)
		{
			try
			{
				if (preserveTimes)
				{
					modificationTime = item.zmsdf;
					accessTime = item.oukyq;
					if (isWinScp)
					{
						if (modificationTime.ToLocalTime().IsDaylightSavingTime())
						{
							modificationTime = modificationTime.AddHours(-1.0);
						}
						if (accessTime.ToLocalTime().IsDaylightSavingTime())
						{
							accessTime = accessTime.AddHours(-1.0);
						}
					}
					this.uwkfx("T{0} 0 {1} 0", new object[]
					{
						nnwla.sxxar(modificationTime),
						nnwla.sxxar(accessTime)
					});
					ReadAck();
				}
				long remaining;
				ssnce stream = fileSystem.ruyvs(path, ktcge.ryltk, somoe.diyjh);
				bool success = false;
				try
				{
					remaining = item.cklqy;
					this.uwkfx("C0700 {0} {1}", new object[]
					{
						remaining,
						item.nleld
					});
					ReadAck();
					while (remaining > 0L)
					{
						this.ttook();
						int i = (int)Math.Min(remaining, buffer.Length);
						i = stream.fejqu(buffer, 0, i);
						// A zero read means the file is shorter than its recorded length; the
						// shortfall is padded below.
						if (i == 0)
						{
							break;
						}
						hytiy.Write(buffer, 0, i);
						remaining -= i;
					}
					success = true;
				}
				finally
				{
					((trddv)stream).agcap(success);
				}
				// The client counts bytes, so the rest is sent as zeros: a recorded 10000 with
				// 6000 readable sends 4000 zeros.
				Array.Clear(buffer, 0, buffer.Length);
				while (remaining > 0L)
				{
					this.ttook();
					int i = (int)Math.Min(remaining, buffer.Length);
					hytiy.Write(buffer, 0, i);
					remaining -= i;
				}
				hytiy.WriteByte(0);
				ReadAck();
				return true;
			}
			catch (vkudl ex)
			{
				SendStatus(2, path, ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Anything but 0 is an error; the rest of the client's line becomes the exception message.
		/// </summary>
		private void ReadAck()
		{
			int num=xhcql.ReadByte();
			if (num != 0)
			{
				throw new ScpSinkException("Error " + num + " reported by the SCP sink (" + qhqlb() + ").");
			}
		}

		/// <summary>
		/// Nonzero statuses add "scp: name: message" or "scp: message" with trailing periods
		/// trimmed, e.g. "scp: Invalid path"; a null message becomes "Internal error".
		/// </summary>
		private void SendStatus(byte status, string name, string message)
		{
			hytiy.WriteByte(status);
			if (status == 0)
			{
				return;
			}
			message = (message == null) ? "Internal error" : message.TrimEnd('.');
			if (name != null)
			{
				this.uwkfx("scp: {0}: {1}", new object[]
				{
					name,
					message
				});
			}
			else
			{
				this.uwkfx("scp: {0}", new object[]
				{
					message
				});
			}
		}

		/// <summary>
		/// Not a vkudl, so the vkudl handlers in SendItem and SendFile let it through to RunSource.
		/// </summary>
		private class ScpSinkException : Exception
		{

			public ScpSinkException(string message) : base(message)
			{
			}

		}

	}

}
