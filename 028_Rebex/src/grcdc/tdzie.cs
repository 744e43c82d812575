/*
 * Runs the server side of an scp-style copy in either a receiving (sink) or a sending (source)
 * direction, chosen by command-line flags. afqhx checks the flags and the single path argument,
 * resolves that path against the context's current path, and then hands control to RunSink or
 * RunSource. RunSink reads C, D, E and T records line by line and writes files through the
 * context's file system. RunSource walks a file or directory tree and emits the same records. Both
 * directions share currentPath, directoryDepth, the pending times and one 8192-byte buffer, and
 * each step waits for a one-byte status where 0 means success.
 */
using Rebex;
using Rebex.IO;
using System;
using System.Globalization;
using System.IO;

namespace grcdc
{
	internal class tdzie : zvgra
	{
		/// <summary>
		/// Thrown by ReadAcknowledgement when the peer answers with a non-zero status. RunSource
		/// catches it and passes it to pxjxi.
		/// </summary>
		private class ScpException : Exception
		{
			public ScpException(string message)
				: base(message)
			{
			}
		}

		private readonly phvhi fileSystem;

		private readonly emfit pathHelper;

		private readonly char[] invalidNameChars;

		private readonly char[] wildcardChars;

		private string targetArgument;

		private string currentPath;

		private string fileMask;

		private string targetFileName;

		/// <summary>
		/// Set only when a recursive sink had to create its target with weyld. A D record at depth
		/// 0 is then redirected into that new directory instead of creating a subdirectory.
		/// </summary>
		private bool targetDirectoryCreated;

		/// <summary>
		/// Shared by ReceiveFile and SendFile as their transfer buffer. SendFile zeroes it before
		/// padding.
		/// </summary>
		private readonly byte[] buffer;

		/// <summary>
		/// Counts D records entered and not yet closed by E. An E at depth 0 ends the sink loop.
		/// </summary>
		private int directoryDepth;

		private readonly jcyzf commandLine;

		private bool preserveTimes;

		private bool directoryMode;

		private bool recursive;

		/// <summary>
		/// Set by a T record and consumed by the next received file, so the times apply only to
		/// that one file.
		/// </summary>
		private bool timesPending;

		private DateTime lastWriteTime;

		private DateTime lastAccessTime;

		private bool adjustForDaylightSaving;

		/// <summary>
		/// Rejects null or empty names, the name that also means "go up" in the sink, anything for
		/// which mxorp is true, and names containing either separator char from pathHelper. The
		/// allowCurrent flag permits one further constant name, which D accepts and C refuses.
		/// </summary>
		private bool IsValidName(string name, bool allowCurrent)
		{
			if (string.IsNullOrEmpty(name))
			{
				return false;
			}
			if (name == global::cf.cu(31155))
			{
				return allowCurrent;
			}
			if (name == global::cf.cu(31153))
			{
				return false;
			}
			if (pathHelper.mxorp(name))
			{
				return false;
			}
			if (name.IndexOfAny(invalidNameChars) >= 0)
			{
				return false;
			}
			return true;
		}

		public tdzie(fccli context, jcyzf options)
			: base(context)
		{
			fileSystem = context.stxqn;
			pathHelper = fileSystem.knpxa();
			currentPath = context.zxlpt;
			buffer = new byte[8192];
			commandLine = options;
			// The daylight-saving correction is turned on only when the stored client version
			// starts with one specific prefix.
			context.fdzjm.TryGetValue(global::cf.cu(31166), out var clientVersion);
			if (clientVersion != null && clientVersion.StartsWith(global::cf.cu(31043)))
			{
				adjustForDaylightSaving = true;
			}
			invalidNameChars = new char[2] { pathHelper.colts, pathHelper.zsqva };
			wildcardChars = new char[2] { '?', '*' };
		}

		protected override void afqhx()
		{
			try
			{
				// Exactly one of isSink and isSource must be set; the check below refuses both set
				// or neither set.
				bool isSink = commandLine.rfzgu(global::cf.cu(31052)) != null;
				bool isSource = commandLine.rfzgu(global::cf.cu(31050)) != null;
				preserveTimes = commandLine.rfzgu(global::cf.cu(31048)) != null;
				directoryMode = commandLine.rfzgu(global::cf.cu(30821)) != null;
				recursive = commandLine.rfzgu(global::cf.cu(31062)) != null;
				if (isSink == isSource)
				{
					krcft(1);
					if (!isSink)
					{
						SendResponse(2, null, global::cf.cu(31060));
					}
					else
					{
						SendResponse(2, null, global::cf.cu(31100));
					}
					return;
				}
				// Exactly one path argument is accepted, and it must not satisfy mxorp. Every
				// early failure calls krcft(1) and then sends a code-2 response.
				if (commandLine.vpegv.Count > 1)
				{
					krcft(1);
					SendResponse(2, null, global::cf.cu(31008));
					return;
				}
				if (commandLine.vpegv.Count == 0)
				{
					krcft(1);
					SendResponse(2, null, global::cf.cu(31446));
					return;
				}
				string text = commandLine.vpegv[0];
				if (pathHelper.mxorp(text))
				{
					krcft(1);
					SendResponse(2, null, global::cf.cu(31479));
					return;
				}
				targetArgument = text;
				currentPath = pathHelper.byels(currentPath, text);
				// Resolves what the sink writes into. Without recursion, a missing or existing
				// non-directory target is split: its last component becomes targetFileName and
				// currentPath moves to the parent, which must exist and be a directory. With
				// recursion, a missing target is created unless directoryMode is set.
				if (isSink)
				{
					btvtd item = fileSystem.oenvy(currentPath);
					if (!recursive)
					{
						if (item == null)
						{
							if (targetArgument.EndsWith(global::cf.cu(30809), StringComparison.Ordinal) || targetArgument.EndsWith(global::cf.cu(31481), StringComparison.Ordinal) || targetArgument.EndsWith(global::cf.cu(31366), StringComparison.Ordinal))
							{
								krcft(1);
								SendResponse(2, targetArgument, global::cf.cu(31362));
								return;
							}
							targetFileName = pathHelper.jsogc(currentPath);
							currentPath = pathHelper.byels(currentPath, global::cf.cu(31153));
							item = fileSystem.oenvy(currentPath);
							if (item == null)
							{
								krcft(1);
								SendResponse(2, targetArgument, global::cf.cu(31378));
								return;
							}
							if (item.ivqvg != ItemType.Directory)
							{
								krcft(1);
								SendResponse(2, targetArgument, global::cf.cu(31415));
								return;
							}
						}
						else if (item.ivqvg != ItemType.Directory)
						{
							if (directoryMode)
							{
								krcft(1);
								SendResponse(2, targetArgument, global::cf.cu(31415));
								return;
							}
							targetFileName = pathHelper.jsogc(currentPath);
							currentPath = pathHelper.byels(currentPath, global::cf.cu(31153));
						}
					}
					else if (item == null)
					{
						if (directoryMode)
						{
							krcft(1);
							SendResponse(2, targetArgument, global::cf.cu(31378));
							return;
						}
						try
						{
							fileSystem.weyld(currentPath);
							targetDirectoryCreated = true;
						}
						catch (hyazq ex)
						{
							krcft(1);
							SendResponse(2, targetArgument, ex.Message);
							return;
						}
					}
					else if (item.ivqvg != ItemType.Directory)
					{
						krcft(1);
						SendResponse(2, targetArgument, global::cf.cu(31302));
						return;
					}
					RunSink();
				}
				else
				{
					// When the argument ends in either of two constant suffixes, a constant is
					// appended before wildcard detection.
					if (text.EndsWith(global::cf.cu(31481)) || text.EndsWith(global::cf.cu(31316)))
					{
						currentPath += global::cf.cu(31481);
					}
					int num = currentPath.LastIndexOfAny(wildcardChars);
					if (num >= 0)
					{
						num = currentPath.LastIndexOf('/');
						fileMask = currentPath.Substring(num + 1);
						currentPath = currentPath.Substring(0, num);
						directoryMode = true;
					}
					else
					{
						fileMask = null;
					}
					RunSource();
				}
			}
			catch (Exception ex2)
			{
				// Any unexpected exception is passed to pxjxi and reported to the peer as a fatal
				// code-2 response.
				pxjxi(ex2);
				krcft(1);
				SendResponse(2, null, global::cf.cu(31312));
			}
		}

		private void RunSink()
		{
			// The sink speaks first with a zero byte to invite records. It then handles lines
			// until cwqdn returns null or a handler returns false.
			SendResponse(0, null, null);
			while (true)
			{
				string line = cwqdn();
				if (line == null || !ProcessSinkCommand(line))
				{
					break;
				}
			}
		}

		/// <summary>
		/// Splits a C or D header into mode, size and name. For example, "C0644 12 a.txt" has a
		/// space at index 5, and the next space is found at 8. That yields "0644", "12" and
		/// "a.txt". A header with an empty size field fails, because num must exceed 6.
		/// </summary>
		private string[] ParseHeader(string line)
		{
			if (line.Length < 6 || line[5] != ' ')
			{
				SendResponse(2, null, global::cf.cu(31337));
				return null;
			}
			int num = line.IndexOf(' ', 6);
			if (num <= 6)
			{
				SendResponse(2, null, global::cf.cu(31352));
				return null;
			}
			return new string[3]
			{
				line.Substring(1, 4),
				line.Substring(6, num - 6),
				line.Substring(num + 1)
			};
		}

		/// <summary>
		/// Returning false stops RunSink. Code-1 responses skip only the current record and keep
		/// reading, while code-2 responses end the transfer.
		/// </summary>
		private bool ProcessSinkCommand(string line)
		{
			if (line.Length == 0)
			{
				SendResponse(2, null, global::cf.cu(31240));
				return false;
			}
			char c = line[0];
			string path = currentPath;
			try
			{
				switch (c)
				{
				case 'C':
				{
					string[] header = ParseHeader(line);
					if (header == null)
					{
						return false;
					}
					// Negative or unparsable sizes end the session rather than skipping the
					// record.
					if (!long.TryParse(header[1], NumberStyles.Integer, CultureInfo.CurrentCulture, out var length) || length < 0)
					{
						SendResponse(2, null, global::cf.cu(31669));
						return false;
					}
					string text = header[2];
					if (!IsValidName(text, false))
					{
						SendResponse(1, text, global::cf.cu(31552));
						return true;
					}
					// For a non-recursive single-file copy to a named target, the incoming name is
					// replaced by targetFileName. This only happens at the top level.
					if (directoryDepth == 0 && !recursive && targetFileName != null)
					{
						text = targetFileName;
					}
					path = pathHelper.byels(currentPath, text);
					btvtd item = fileSystem.oenvy(path);
					if (item != null && item.ivqvg != ItemType.File)
					{
						SendResponse(1, path, global::cf.cu(31581));
						return true;
					}
					return ReceiveFile(path, length);
				}
				case 'D':
				{
					string[] header = ParseHeader(line);
					if (header == null)
					{
						return false;
					}
					string text = header[2];
					if (!IsValidName(text, true))
					{
						SendResponse(1, text, global::cf.cu(31702));
						return true;
					}
					if (text == global::cf.cu(31153))
					{
						SendResponse(1, text, global::cf.cu(31726));
						return true;
					}
					// At the top level, a recursive copy into a freshly created target uses a
					// constant name instead of the sender's name. If a target file name was split
					// off, the sender's name is prefixed with it.
					if (directoryDepth == 0)
					{
						if (recursive && targetDirectoryCreated)
						{
							text = global::cf.cu(31155);
						}
						else if (targetFileName != null)
						{
							text = targetFileName + global::cf.cu(30809) + text;
						}
					}
					path = pathHelper.byels(currentPath, text);
					btvtd item = fileSystem.oenvy(path);
					if (item == null)
					{
						fileSystem.weyld(path);
					}
					else if (item.ivqvg != ItemType.Directory)
					{
						SendResponse(1, path, global::cf.cu(31619));
						return true;
					}
					// Each D moves currentPath down one level, and the matching E steps it back
					// up.
					currentPath = path;
					directoryDepth++;
					SendResponse(0, null, null);
					return true;
				}
				case 'E':
					SendResponse(0, null, null);
					if (directoryDepth == 0)
					{
						return false;
					}
					if (directoryDepth > 0)
					{
						currentPath = pathHelper.byels(currentPath, global::cf.cu(31153));
					}
					directoryDepth--;
					return true;
				case 'T':
				{
					string[] parts = line.Substring(1).Split(' ', StringSplitOptions.None);
					if (parts.Length != 4)
					{
						SendResponse(2, null, global::cf.cu(31265));
						return false;
					}
					// Only the first and third fields are used, as the write time and access time.
					// A value is rejected if hpnft.itsph cannot parse it.
					if (!hpnft.itsph(parts[0], out lastWriteTime) || !hpnft.itsph(parts[2], out lastAccessTime))
					{
						SendResponse(2, null, global::cf.cu(31684));
						return false;
					}
					// Adds an hour to each time whose local form falls in daylight saving time.
					// For example, 10:00 becomes 11:00. SendFile applies the opposite shift.
					if (adjustForDaylightSaving)
					{
						if (lastWriteTime.ToLocalTime().IsDaylightSavingTime())
						{
							lastWriteTime = lastWriteTime.AddHours(1.0);
						}
						if (lastAccessTime.ToLocalTime().IsDaylightSavingTime())
						{
							lastAccessTime = lastAccessTime.AddHours(1.0);
						}
					}
					timesPending = true;
					SendResponse(0, null, null);
					return true;
				}
				default:
					SendResponse(1, null, global::cf.cu(31533));
					return true;
				}
			}
			catch (hyazq ex)
			{
				SendResponse(1, path, ex.Message);
				return true;
			}
		}

		private bool ReceiveFile(string path, long length)
		{
			// The file is opened and truncated before the zero byte invites the data.
			bdyit file = fileSystem.jtqfd(path, xjbtw.Truncate, chmbc.Write);
			try
			{
				SendResponse(0, null, null);
				while (length > 0)
				{
					// Reads at most one buffer per pass. For example, 20000 bytes arrive as 8192,
					// 8192 and 3616, or in smaller pieces if Read returns less. A zero-byte read
					// means the peer ended early, and the transfer fails.
					int num = (int)Math.Min(length, buffer.Length);
					num = mcupz.Read(buffer, 0, num);
					if (num == 0)
					{
						return false;
					}
					file.rmild(buffer, 0, num);
					length -= num;
				}
				file.nenit(true);
				// Clearing file after nenit(true) keeps the finally block from calling
				// nenit(false) on a completed file.
				file = null;
				if (timesPending)
				{
					fileSystem.bfztg(path, new btvtd(null, null, null, null, null, lastWriteTime, lastAccessTime));
					timesPending = false;
				}
				// After the data, the peer sends one status byte. Anything other than 0 fails the
				// record.
				if (mcupz.ReadByte() != 0)
				{
					SendResponse(2, null, global::cf.cu(31940));
					return false;
				}
				SendResponse(0, null, null);
				return true;
			}
			catch (hyazq ex)
			{
				SendResponse(2, path, ex.Message);
				return false;
			}
			finally
			{
				file?.nenit(false);
			}
		}

		private void RunSource()
		{
			try
			{
				// The source waits for the peer's initial zero byte before sending anything.
				ReadAcknowledgement();
				btvtd item;
				try
				{
					item = fileSystem.oenvy(currentPath);
				}
				catch (hyazq ex)
				{
					SendResponse(2, currentPath, ex.Message);
					return;
				}
				if (item == null)
				{
					SendResponse(2, currentPath, global::cf.cu(31378));
					return;
				}
				// In directoryMode a non-directory item turns off both directoryMode and
				// recursive, so it is sent as a plain file. Outside directoryMode, a directory is
				// refused unless recursive is set.
				if (directoryMode)
				{
					if (item.ivqvg != ItemType.Directory)
					{
						directoryMode = false;
						recursive = false;
					}
				}
				else if (item.ivqvg != ItemType.File && !recursive)
				{
					SendResponse(2, currentPath, global::cf.cu(31952));
					return;
				}
				// With a mask, the directory itself gets no D/E pair, and only its matching
				// entries are sent.
				SendItem(item, currentPath, fileMask, fileMask != null);
			}
			catch (ScpException ex2)
			{
				pxjxi(ex2);
			}
		}

		private bool SendItem(btvtd item, string path, string mask, bool contentsOnly)
		{
			try
			{
				// Empty names, the single-dot name and one further constant name are skipped, and
				// each is counted as success.
				if (item.evgep.Length == 0)
				{
					return true;
				}
				if (item.evgep[0] == '.' && item.evgep.Length == 1)
				{
					return true;
				}
				if (item.evgep == global::cf.cu(31153))
				{
					return true;
				}
				switch (item.ivqvg)
				{
				case ItemType.File:
					return SendFile(item, path);
				case ItemType.Directory:
				{
					if (!contentsOnly)
					{
						string text = (path.EndsWith(global::cf.cu(31481)) ? global::cf.cu(31155) : item.evgep);
						directoryDepth++;
						vndnr(global::cf.cu(31980), text);
						ReadAcknowledgement();
					}
					if (mask == null)
					{
						mask = global::cf.cu(31984);
					}
					if (recursive || contentsOnly)
					{
						iozbx list = fileSystem.iwlju(path, mask);
						try
						{
							while (true)
							{
								item = list.okqzz();
								if (item == null)
								{
									break;
								}
								// Entries whose wauvs has either of the bits in 1028 set are
								// skipped. Any child that fails stops the whole walk.
								if (((int)item.wauvs & 1028) != 0 || SendItem(item, pathHelper.byels(path, item.evgep), null, false))
								{
									continue;
								}
								return false;
							}
						}
						finally
						{
							// The listing is passed to nenit(true) even when the walk returns
							// early.
							list?.nenit(true);
						}
					}
					if (!contentsOnly)
					{
						vndnr(global::cf.cu(31998));
						ReadAcknowledgement();
						directoryDepth--;
					}
					break;
				}
				}
				return true;
			}
			catch (hyazq ex)
			{
				SendResponse(2, path, ex.Message);
				return false;
			}
		}

		private bool SendFile(btvtd item, string path)
		{
			try
			{
				if (preserveTimes)
				{
					lastWriteTime = item.grdaq;
					lastAccessTime = item.hojkr;
					// Mirrors the sink's adjustment by subtracting an hour for times that fall in
					// daylight saving time.
					if (adjustForDaylightSaving)
					{
						if (lastWriteTime.ToLocalTime().IsDaylightSavingTime())
						{
							lastWriteTime = lastWriteTime.AddHours(-1.0);
						}
						if (lastAccessTime.ToLocalTime().IsDaylightSavingTime())
						{
							lastAccessTime = lastAccessTime.AddHours(-1.0);
						}
					}
					vndnr(global::cf.cu(31996), hpnft.dwhmk(lastWriteTime), hpnft.dwhmk(lastAccessTime));
					ReadAcknowledgement();
				}
				bdyit file = fileSystem.jtqfd(path, xjbtw.Open, chmbc.Read);
				bool success = false;
				long remaining;
				try
				{
					remaining = item.crktl;
					// The announced size is item.crktl, taken before reading. The loop sends what
					// the file actually yields, up to that size.
					vndnr(global::cf.cu(31887), remaining, item.evgep);
					ReadAcknowledgement();
					while (remaining > 0)
					{
						cmdyz();
						int count = (int)Math.Min(remaining, buffer.Length);
						count = file.drmqs(buffer, 0, count);
						if (count == 0)
						{
							break;
						}
						xobzy.Write(buffer, 0, count);
						remaining -= count;
					}
					success = true;
				}
				finally
				{
					file?.nenit(success);
				}
				// If the file ended early, the buffer is zeroed and zeros are sent until the
				// announced size is met. This keeps the peer's byte count in step.
				Array.Clear(buffer, 0, buffer.Length);
				while (remaining > 0)
				{
					cmdyz();
					int count = (int)Math.Min(remaining, buffer.Length);
					xobzy.Write(buffer, 0, count);
					remaining -= count;
				}
				// A trailing zero byte marks the end of the data, and the peer must acknowledge
				// it.
				xobzy.WriteByte(0);
				ReadAcknowledgement();
				return true;
			}
			catch (hyazq ex)
			{
				SendResponse(2, path, ex.Message);
				return false;
			}
		}

		private void ReadAcknowledgement()
		{
			// ReadByte returns -1 at the end of the stream, which counts as non-zero. A line is
			// then read as the message before the exception is thrown.
			int num = mcupz.ReadByte();
			if (num != 0)
			{
				string message = cwqdn();
				throw new ScpException(xtexa.jtszp(global::cf.cu(31889), num, message));
			}
		}

		/// <summary>
		/// Code 0 is sent as a single byte with no text. Other codes add a message: a default
		/// constant when none is given, or the given text with trailing periods removed. A path is
		/// added when one is known.
		/// </summary>
		private void SendResponse(byte code, string path, string message)
		{
			Stream stream = xobzy;
			stream.WriteByte(code);
			if (code == 0)
			{
				return;
			}
			if (message == null)
			{
				message = global::cf.cu(31815);
			}
			else
			{
				message = message.TrimEnd('.');
			}
			if (path != null)
			{
				vndnr(global::cf.cu(31816), path, message);
				return;
			}
			vndnr(global::cf.cu(31834), message);
		}
	}
}
