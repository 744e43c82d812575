/*
 * Runs the server end of an SCP transfer over the command's input and output streams. PG reads the
 * options, where exactly one of -t (sink, receive) or -f (source, send) must be given, plus -p, -d
 * and -r. It resolves the single path argument against the starting directory and then runs either
 * RunSink or RunSource. The sink reads C, D, E and T control lines and writes files and folders.
 * The source walks the file system and writes the same kind of lines, waiting for a zero
 * acknowledgement byte after each one. Both sides share currentPath, the parentPaths stack,
 * directoryDepth, the pending times and the 8192-byte buffer. Every reply goes through SendStatus,
 * where status 0 means success, 1 is a warning after which the transfer goes on, and 2 is a fatal
 * error.
 */
using System;
using Rebex.IO;

namespace Rebex.Commands
{
	internal class IIN : YIN
	{
		private readonly Rebex.IO.U fileSystem;

		private readonly BN pathHelper;

		private readonly char[] separatorChars;

		private readonly char[] invalidPathChars;

		/// <summary>
		/// If either character appears in the source path, the last path segment is taken as a mask
		/// and only the matching entries are sent.
		/// </summary>
		private readonly char[] wildcardChars = new char[]
		{
			'?',
			'*'
		};

		/// <summary>
		/// Starts as the context's directory. A D line moves it into the new subfolder and an E
		/// line restores the previous value from parentPaths.
		/// </summary>
		private string currentPath;

		private string fileMask;

		private readonly byte[] buffer;

		/// <summary>
		/// Counts the D lines that have not yet been closed by an E line. In the sink, an E line
		/// that arrives at depth 0 ends the session.
		/// </summary>
		private int directoryDepth;
		private readonly System.Collections.Generic.Stack<string> parentPaths = new System.Collections.Generic.Stack<string>();

		private readonly OIN options;

		private bool preserveTimes;

		private bool targetIsDirectory;

		private bool recursive;

		/// <summary>
		/// Set by a T line and cleared once the next received file has had those times applied, so
		/// the times apply to exactly one file.
		/// </summary>
		private bool hasPendingTimes;

		private DateTime modifiedTime;

		private DateTime accessTime;

		/// <summary>
		/// Set in the constructor when the client's SSH_CLIENT value starts with the checked
		/// prefix. It turns on a one-hour daylight-saving shift of transfer times in both
		/// directions.
		/// </summary>
		private bool isWinScp;

		public IIN(ZIN context, OIN options) : base(context)
		{
			this.fileSystem = context.CZ;
			this.pathHelper = this.fileSystem.RE();
			this.currentPath = context.TZ;
			this.buffer = new byte[8192];
			this.options = options;
			string value;
			// TryGetValue leaves value null when the key is absent, and that case is handled by
			// the null check below.
			context.VZ.TryGetValue("SSH_CLIENT", out value);
			if (value != null && value.StartsWith("WinSCP"))
			{
				this.isWinScp = true;
			}
			this.separatorChars = new char[]
			{
				this.pathHelper.DirectorySeparatorChar,
				this.pathHelper.AltDirectorySeparatorChar
			};
			this.invalidPathChars = this.pathHelper.L();
		}

		/// <summary>
		/// Accepts only a single path segment, so a received name cannot leave the current folder.
		/// Null, empty, "..", names with separators and names with invalid characters are rejected.
		/// "." passes only when allowCurrent is true, which is the case for directory lines.
		/// </summary>
		private bool IsValidName(string name, bool allowCurrent)
		{
			if (name == null || name.Length == 0)
			{
				return false;
			}
			if (name == ".")
			{
				return allowCurrent;
			}
			if (name == "..")
			{
				return false;
			}
			if (name.IndexOfAny(this.invalidPathChars) >= 0)
			{
				return false;
			}
			if (name.IndexOfAny(this.separatorChars) >= 0)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Entry point run on the process thread. Every error path sets exit code 1 and sends
		/// status 2. Any unexpected exception is logged and reported as a generic error.
		/// </summary>
		protected override void PG()
		{
			try
			{
				bool flag = this.options.B("t") != null;
				bool flag2 = this.options.B("f") != null;
				this.preserveTimes = (this.options.B("p") != null);
				this.targetIsDirectory = (this.options.B("d") != null);
				this.recursive = (this.options.B("r") != null);
				// This is true when neither -t nor -f is set, or when both are set.
				if (flag == flag2)
				{
					this.GG(1);
					if (!flag)
					{
						this.SendStatus(2, null, "Client mode is not currently supported.");
					}
					else
					{
						this.SendStatus(2, null, "Cannot act both as the source and the sink.");
					}
				}
				else
				{
					if (this.options.O.Count > 1)
					{
						this.GG(1);
						this.SendStatus(2, null, "More than one target or source specified.");
					}
					else if (this.options.O.Count == 0)
					{
						this.GG(1);
						this.SendStatus(2, null, "No target or source specified.");
					}
					else
					{
						string text = this.options.O[0];
						if (text.IndexOfAny(this.invalidPathChars) >= 0)
						{
							this.GG(1);
							this.SendStatus(2, null, "Invalid path.");
						}
						else
						{
							// The argument is resolved against the starting directory, so relative
							// and absolute arguments both end up as a full path.
							this.currentPath = this.pathHelper.C(this.currentPath, text);
							if (flag)
							{
								Rebex.IO.VG vg;
								// A target without a trailing '/' that is not an existing directory
								// is treated as a file name, so its parent folder becomes the target.
								if (!text.EndsWith("/"))
								{
									// In sink mode this looks up the full target path, which
									// becomes the current directory after the adjustment above. A
									// missing directory is created, and an existing file is
									// rejected.
									vg = this.fileSystem.DE(this.currentPath);
									if (vg == null || vg.J != DG.DIRECTORY)
									{
										this.currentPath = this.pathHelper.C(this.currentPath, "..");
									}
								}
								vg = this.fileSystem.DE(this.currentPath);
								if (vg == null)
								{
									try
									{
										this.fileSystem.AE(this.currentPath);
									}
									catch (JG ex)
									{
										this.GG(1);
										this.SendStatus(2, this.currentPath, ex.Message);
										return;
									}
								}
								else if (vg.J != DG.DIRECTORY)
								{
									this.GG(1);
									this.SendStatus(2, null, "Target is a file.");
									return;
								}
								this.RunSink();
							}
							else
							{
								// A trailing "/." is appended again after the path is resolved.
								// SendItem then names the top directory "." instead of using its
								// real name.
								if (text.EndsWith("/.") || text.EndsWith("/./"))
								{
									this.currentPath += "/.";
								}
								int num = this.currentPath.LastIndexOfAny(this.wildcardChars);
								if (num >= 0)
								{
									num = this.currentPath.LastIndexOf('/');
									this.fileMask = this.currentPath.Substring(num + 1);
									this.currentPath = this.currentPath.Substring(0, num);
									this.targetIsDirectory = true;
								}
								else
								{
									this.fileMask = null;
								}
								this.RunSource();
							}
						}
					}
				}
			}
			catch (Exception ex2)
			{
				this.HG(ex2);
				this.GG(1);
				this.SendStatus(2, null, "Internal server error.");
			}
		}

		/// <summary>
		/// The first 0 byte tells the source to start sending. The loop ends when the input stream
		/// ends or when a handler returns false.
		/// </summary>
		private void RunSink()
		{
			this.SendStatus(0, null, null);
			bool flag;
			do
			{
				string text = this.LG();
				if (text == null)
				{
					return;
				}
				flag = this.ProcessSinkLine(text);
			}
			while (flag);
		}

		/// <summary>
		/// Splits a header of the form "Xmmmm length name". For "C0644 1234 a.txt" the space at
		/// index 5 is found, the next space is at 10, and the result is ["0644", "1234", "a.txt"].
		/// The mode field is returned, but the callers use only the length and the name.
		/// </summary>
		private string[] ParseHeader(string line)
		{
			if (line.Length < 6 || line[5] != ' ')
			{
				this.SendStatus(2, null, "Invalid command.");
				return null;
			}
			int num = line.IndexOf(' ', 6);
			if (num <= 6)
			{
				this.SendStatus(2, null, "Invalid length.");
				return null;
			}
			return new string[]
			{
				line.Substring(1, 4), 
				line.Substring(6, num - 6), 
				line.Substring(num + 1)
			};
		}

		/// <summary>
		/// Returns whether the sink should keep reading. Errors reported with status 1 keep the
		/// session going, and errors reported with status 2 end it. A JG exception from the file
		/// system is reported against the path being handled, and the session goes on.
		/// </summary>
		private bool ProcessSinkLine(string line)
		{
			if (line.Length == 0)
			{
				this.SendStatus(2, null, "Invalid line received.");
				return false;
			}
			char c = line[0];
			string[] array;
			string text = this.currentPath;
			try
			{
				char c2 = c;
				if (c2 == 'C')
				{
					array = this.ParseHeader(line);
					if (array == null)
					{
						return false;
					}
					long num;
					if (!long.TryParse(array[1], out num) || num < 0L)
					{
						this.SendStatus(2, null, "Invalid file length.");
						return false;
					}
					string text2 = array[2];
					if (!this.IsValidName(text2, false))
					{
						this.SendStatus(1, text2, "Invalid file name.");
						return true;
					}
					text = this.pathHelper.C(this.currentPath, text2);
					Rebex.IO.VG vg = this.fileSystem.DE(text);
					// An existing entry that is not a file blocks the upload, but the session
					// continues.
					if (vg != null && vg.J != DG.FILE)
					{
						this.SendStatus(1, text, "Cannot create a file because a directory with an identical name already exists.");
						return true;
					}
					return this.ReceiveFile(text, num);
				}
				else if (c2 == 'D')
				{
					array = this.ParseHeader(line);
					if (array == null)
					{
						return false;
					}
					string text2 = array[2];
					if (!this.IsValidName(text2, true))
					{
						this.SendStatus(1, text2, "Invalid directory name.");
						return true;
					}
					text = this.pathHelper.C(this.currentPath, text2);
					Rebex.IO.VG vg2 = this.fileSystem.DE(text);
					if (vg2 == null)
					{
						this.fileSystem.AE(text);
					}
					else if (vg2.J != DG.DIRECTORY)
					{
						this.SendStatus(1, text, "A file with an identical name already exists.");
						return true;
					}
					// The parent is saved so that the matching E line can return to it.
					this.parentPaths.Push(this.currentPath);
					this.currentPath = text;
					this.directoryDepth++;
					this.SendStatus(0, null, null);
					return true;
				}
				else if (c2 == 'E')
				{
					// The E line is acknowledged first. At depth 0 it closes the transfer itself,
					// so false stops RunSink.
					this.SendStatus(0, null, null);
					if (this.directoryDepth == 0)
					{
						return false;
					}
					if (this.directoryDepth > 0)
					{
						this.currentPath = this.parentPaths.Pop();
					}
					this.directoryDepth--;
					return true;
				}
				else
				{
					if (c2 == 'T')
					{
						// Expects "mtime 0 atime 0" after the T, which is four space-separated
						// fields. The first and third fields are converted by JIN.I.
						string[] array2 = line.Substring(1).Split(new char[]
						{
							' '
						});
						if (array2.Length != 4)
						{
							this.SendStatus(2, null, "Invalid number of arguments.");
							return false;
						}
						if (!JIN.I(array2[0], out this.modifiedTime) || !JIN.I(array2[2], out this.accessTime))
						{
							this.SendStatus(2, null, "Invalid time.");
							return false;
						}
						// Adds an hour to each time that falls in daylight-saving time locally.
						// SendFile subtracts the same hour when sending.
						if (this.isWinScp)
						{
							if (this.modifiedTime.ToLocalTime().IsDaylightSavingTime())
							{
								this.modifiedTime = this.modifiedTime.AddHours(1.0);
							}
							if (this.accessTime.ToLocalTime().IsDaylightSavingTime())
							{
								this.accessTime = this.accessTime.AddHours(1.0);
							}
						}
						this.hasPendingTimes = true;
						this.SendStatus(0, null, null);
						return true;
					}
					this.SendStatus(1, null, "Unsupported SCP command.");
					return true;
				}
			}
			catch (JG ex)
			{
				this.SendStatus(1, text, ex.Message);
			}
			return true;
		}

		/// <summary>
		/// Acknowledges the header, then copies exactly length bytes from the input in chunks of at
		/// most 8192. For example, 20000 bytes arrive as 8192, 8192 and 3616. If the input ends
		/// early, false is returned and the finally block calls UE(false) on the file. After a
		/// complete copy, any pending times are applied and a single 0 byte is required from the
		/// source before the final acknowledgement.
		/// </summary>
		private bool ReceiveFile(string path, long length)
		{
			Rebex.IO.L l = this.fileSystem.WE(path, Rebex.IO.AG.CREATED, Rebex.IO.LG.WRITE);
			try
			{
				this.SendStatus(0, null, null);
				while (length > 0L)
				{
					int num = (int)Math.Min(length, (long)this.buffer.Length);
					num = this.MG.Read(this.buffer, 0, num);
					if (num == 0)
					{
						return false;
					}
					l.XE(this.buffer, 0, num);
					length -= (long)num;
				}
				((Rebex.IO.Q)l).UE(true);
				l = null;
				if (this.hasPendingTimes)
				{
					this.fileSystem.CE(path, new Rebex.IO.VG(default(DG?), default(CG?), null, default(long?), default(DateTime?), this.modifiedTime, this.accessTime));
					this.hasPendingTimes = false;
				}
				int num2 = this.MG.ReadByte();
				if (num2 != 0)
				{
					this.SendStatus(2, null, "Zero byte expected.");
					return false;
				}
				this.SendStatus(0, null, null);
				return true;
			}
			catch (JG ex)
			{
				this.SendStatus(2, path, ex.Message);
				return false;
			}
			finally
			{
				if (l != null)
				{
					((Rebex.IO.Q)l).UE(false);
				}
			}
		}

		/// <summary>
		/// Waits for the sink's first 0 byte. A non-zero acknowledgement at any point in the walk
		/// surfaces as ScpSinkException, which is only logged here.
		/// </summary>
		private void RunSource()
		{
			try
			{
				this.ReadAck();
				Rebex.IO.VG vg;
				try
				{
					vg = this.fileSystem.DE(this.currentPath);
				}
				catch (JG ex)
				{
					this.SendStatus(2, this.currentPath, ex.Message);
					return;
				}
				if (vg == null)
				{
					this.SendStatus(2, this.currentPath, "No such file or directory.");
					return;
				}
				// With -d, a path that is not a directory falls back to sending a single item, and
				// recursion is turned off.
				if (this.targetIsDirectory)
				{
					if (vg.J != DG.DIRECTORY)
					{
						this.targetIsDirectory = false;
						this.recursive = false;
					}
				}
				else if (vg.J != DG.FILE && !this.recursive)
				{
					this.SendStatus(2, this.currentPath, "Not a regular file.");
					return;
				}
				// When a mask is set, only the matching entries are sent, without an enclosing D/E
				// pair.
				this.SendItem(vg, this.currentPath, this.fileMask, this.fileMask != null);
			}
			catch (ScpSinkException ex2)
			{
				this.HG(ex2);
			}
		}

		/// <summary>
		/// Returns false to abort the whole walk. Empty names, "." and ".." are skipped. A
		/// directory is sent as "D0700 0 name", followed by its entries if -r or a mask applies,
		/// and then "E". Each line waits for an acknowledgement.
		/// </summary>
		private bool SendItem(Rebex.IO.VG item, string path, string mask, bool contentsOnly)
		{
			try
			{
				if (item.PE.Length == 0)
				{
					return true;
				}
				if (item.PE[0] == '.' && (item.PE.Length == 1 || item.PE == ".."))
				{
					return true;
				}
				switch (item.J)
				{
				case DG.FILE:
					return this.SendFile(item, path);
				case DG.DIRECTORY:
					if (!contentsOnly)
					{
						string text = (path.EndsWith("/.") ? "." : item.PE);
						this.directoryDepth++;
						this.DZ("D0700 0 {0}", new object[]
						{
							text
						});
						this.ReadAck();
					}
					if (mask == null)
					{
						mask = "*";
					}
					// Without -r and without a mask, a directory is sent as an empty D/E pair.
					if (this.recursive || contentsOnly)
					{
						Rebex.IO.PG pg = this.fileSystem.QE(path, mask);
						try
						{
							while ((item = pg.KE()) != null)
							{
								// Entries flagged LINK or INVALID are skipped. Child entries
								// always use the default mask and get their own D/E pair.
								if ((item.B & (XYU.LINK | XYU.INVALID)) == XYU.DEFAULT && !this.SendItem(item, this.pathHelper.C(path, item.PE), null, false))
								{
									return false;
								}
							}
						}
						finally
						{
							((Rebex.IO.Q)pg).UE(true);
						}
					}
					if (!contentsOnly)
					{
						this.DZ("E", new object[0]);
						this.ReadAck();
						this.directoryDepth--;
					}
					return true;
				}
				return true;
			}
			catch (JG ex)
			{
				this.SendStatus(2, path, ex.Message);
			}
			return false;
		}

		/// <summary>
		/// With -p, a T line is sent first. Then comes a "C0700 size name" header, the file bytes,
		/// and a closing 0 byte. Each line and the closing byte wait for an acknowledgement. FG is
		/// checked before every chunk so that a shutdown stops the transfer.
		/// </summary>
		private bool SendFile(Rebex.IO.VG item, string path)
		{
			try
			{
				if (this.preserveTimes)
				{
					this.modifiedTime = item.GE;
					this.accessTime = item.NE;
					if (this.isWinScp)
					{
						if (this.modifiedTime.ToLocalTime().IsDaylightSavingTime())
						{
							this.modifiedTime = this.modifiedTime.AddHours(-1.0);
						}
						if (this.accessTime.ToLocalTime().IsDaylightSavingTime())
						{
							this.accessTime = this.accessTime.AddHours(-1.0);
						}
					}
					this.DZ("T{0} 0 {1} 0", new object[]
					{
						JIN.Q(this.modifiedTime),
						JIN.Q(this.accessTime)
					});
					this.ReadAck();
				}
				Rebex.IO.L l = this.fileSystem.WE(path, Rebex.IO.AG.READ, Rebex.IO.LG.DEFAULT);
				bool flag = false;
				long num;
				try
				{
					// The size comes from the directory entry taken earlier, and that number is
					// what the header announces.
					num = item.EE;
					this.DZ("C0700 {0} {1}", new object[]
					{
						num,
						item.PE
					});
					this.ReadAck();
					while (num > 0L)
					{
						this.FG();
						int num2 = (int)Math.Min(num, (long)this.buffer.Length);
						num2 = l.HE(this.buffer, 0, num2);
						if (num2 == 0)
						{
							break;
						}
						this.YG.Write(this.buffer, 0, num2);
						num -= (long)num2;
					}
					flag = true;
				}
				finally
				{
					((Rebex.IO.Q)l).UE(flag);
				}
				// If the file has shrunk since it was listed, the rest of the announced size is
				// sent as zero bytes so the stream stays in step with the header. For example, a
				// 10000-byte announcement with 6000 bytes read sends 4000 zeros.
				Array.Clear(this.buffer, 0, this.buffer.Length);
				while (num > 0L)
				{
					this.FG();
					int num3 = (int)Math.Min(num, (long)this.buffer.Length);
					this.YG.Write(this.buffer, 0, num3);
					num -= (long)num3;
				}
				this.YG.WriteByte(0);
				this.ReadAck();
			}
			catch (JG ex)
			{
				this.SendStatus(2, path, ex.Message);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Any non-zero byte is followed by a message line from the sink, and both are put into the
		/// exception.
		/// </summary>
		private void ReadAck()
		{
			int num = this.MG.ReadByte();
			if (num != 0)
			{
				string text = this.LG();
				throw new ScpSinkException(string.Format("Error {0} reported by the SCP sink ({1}).", num, text));
			}
		}

		/// <summary>
		/// Writes the status byte. A non-zero status also writes a line such as "scp: a.txt:
		/// Invalid file name", with trailing periods trimmed. A null message becomes "Internal
		/// error".
		/// </summary>
		private void SendStatus(byte status, string path, string message)
		{
			this.YG.WriteByte(status);
			if (status != 0)
			{
				if (message == null)
				{
					message = "Internal error";
				}
				else
				{
					message = message.TrimEnd(new char[]
					{
						'.'
					});
				}
				if (path != null)
				{
					this.DZ("scp: {0}: {1}", new object[]
					{
						path,
						message
					});
					return;
				}
				this.DZ("scp: {0}", new object[]
				{
					message
				});
			}
		}

		/// <summary>
		/// Marks errors that the receiving side reported back. RunSource catches them and logs
		/// them.
		/// </summary>
		private class ScpSinkException : Exception
		{
			public ScpSinkException(string message) : base(message)
			{
			}
		}
	}
}
