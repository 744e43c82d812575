/*
 * Runs one filesystem command of the virtual shell (ls/dir, rm, mv, cp, mkdir, rmdir or passwd),
 * chosen by the name passed to the constructor. The constructor takes the working directory,
 * filesystem and path helper from the ZIN context, and PG dispatches by name to one private
 * method. Those methods usually report failure by setting errorMessage and exitCode rather than
 * throwing. PG then prints the message, forces a nonzero code and passes it to GG. Wildcard
 * operands are split by SplitPattern and enumerated through fileSystem.QE, both in ls and in the
 * recursive RemovePath.
 */
namespace Rebex.Commands
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Text;
	using Rebex;
	using Rebex.IO;

	# region SHELL Filesystem Commands

	internal class HIN : YIN
	{
		private readonly ZIN context;
		private readonly string commandName;
		private readonly OIN arguments;
		private readonly Rebex.Net.Protocols.WKN server;
		private readonly string currentDirectory;
		private readonly Rebex.IO.U fileSystem;
		private readonly Rebex.IO.BN pathHelper;
		/// <summary>
		/// Set by any step that fails; PG prints it once after the command returns and treats it as
		/// failure even if exitCode is still 0.
		/// </summary>
		private string errorMessage;

		private int exitCode;

		/// <summary>
		/// Holds one or two characters, depending on whether the alternate separator differs from
		/// the main one; SplitPattern uses them to find the last path segment.
		/// </summary>
		private readonly char[] separators;

		public HIN(ZIN filesystem, string name, OIN args)
			: base(filesystem)
		{
			context = filesystem;

			commandName = name;
			arguments = args;

			server = filesystem.OZ;
			currentDirectory = filesystem.TZ;
			fileSystem = filesystem.CZ;
			pathHelper = fileSystem.RE();

			// Keeps a duplicate out of the array when both separators are the same character.
			if (pathHelper.DirectorySeparatorChar == pathHelper.AltDirectorySeparatorChar)
			{
				separators = new char[] { pathHelper.DirectorySeparatorChar };
			}
			else
			{
				separators = new char[] { pathHelper.DirectorySeparatorChar, pathHelper.AltDirectorySeparatorChar };
			}
		}

		private static readonly char[] wildcards = new char[] { '*', '?' };

		private string SplitPattern(string p, out string pattern)
		{
			int pos = p.LastIndexOfAny(separators);
			int ch = p.IndexOfAny(wildcards, pos + 1);

			// The search starts at pos + 1, so wildcards in earlier segments never produce a
			// pattern.
			if (ch <= pos)
			{
				pattern = null;
				return p;
			}

			pattern = p.Substring(pos + 1);
			p = p.Substring(0, pos == 0 ? 1 : pos);

			return p;
		}

		/// <summary>
		/// Any exception from a command becomes an error message with exit code 127. Trailing
		/// spaces, newlines and periods are trimmed from the exception text so it fits the "name:
		/// message" line.
		/// </summary>
		protected override void PG()
		{
			try
			{
				// A name that matches no case runs nothing and leaves the exit code at 0.
				switch (commandName)
				{
					case "ls":
					case "dir":
						ListDirectory();
						break;

					case "rm":
						Remove();
						break;

					case "mv":
						Move();
						break;

					case "cp":
						Copy();
						break;

					case "mkdir":
						MakeDirectory();
						break;

					case "rmdir":
						RemoveDirectory();
						break;

					case "passwd":
						ChangePassword();
						break;
				}
			}
			catch (Exception ex)
			{
				errorMessage = "error in `" + commandName + "': " + ex.Message.TrimEnd(' ', '\n', '.');
				exitCode = 127;
			}

			if (errorMessage != null)
			{
				DZ("{0}: {1}", commandName, errorMessage);

				// Some paths set only errorMessage, such as passwd or the "same file" case; those
				// still end with 127.
				if (exitCode == 0)
				{
					exitCode = 127;
				}
			}

			GG(exitCode);
		}

		/// <summary>
		/// Only sets a message, so passwd always exits 127 through PG.
		/// </summary>
		private void ChangePassword()
		{
			errorMessage = "Password changing not supported yet.";
		}

		/// <summary>
		/// Each operand is resolved against currentDirectory with pathHelper.C and passed to
		/// fileSystem.AE. An exception on any operand stops the rest, and PG reports it.
		/// </summary>
		private void MakeDirectory()
		{
			foreach (string filename in arguments.O)
			{
				string path = pathHelper.C(currentDirectory, filename);
				fileSystem.AE(path);
			}
		}

		private void RemoveDirectory()
		{
			foreach (string filename in arguments.O)
			{
				string path = pathHelper.C(currentDirectory, filename);
				fileSystem.LE(path);
			}
		}

		private void Copy()
		{
			CopyOrMove(false);
		}

		private void Move()
		{
			CopyOrMove(true);
		}

		/// <summary>
		/// Picks the target, validates it, then copies or moves each remaining operand in order,
		/// stopping at the first failure. The target comes from the target-directory option, or
		/// from the first operand with -t, otherwise from the last operand. An operand used as the
		/// target is removed from arguments.O, so only sources remain.
		/// </summary>
		private void CopyOrMove(bool move)
		{
			if (arguments.O.Count < 2)
			{
				errorMessage = "missing operand";
				exitCode = 1;
				return;
			}

			string act = move ? "move" : "copy";

			string target = arguments.B("target-directory");

			// Giving -t together with target-directory is rejected, because both name a target.
			if (arguments.B("t") != null)
			{
				if (target != null)
				{
					errorMessage = "duplicate target";
					exitCode = 1;
					return;
				}
				target = arguments.O[0];
				arguments.O.RemoveAt(0);
			}
			else
			{
				if (target == null)
				{
					int last = arguments.O.Count - 1;
					target = arguments.O[last];
					arguments.O.RemoveAt(last);
				}
			}
	
			bool verbose = arguments.B("v") != null || arguments.B("verbose") != null;
			bool force = arguments.B("f") != null || arguments.B("force") != null;
			bool confirm = arguments.B("i") != null || arguments.B("interactive") != null;

			string target_raw = target;
			target = pathHelper.C(currentDirectory, target);

			VG target_info = fileSystem.DE(target);

			// With several sources the target must already exist as a directory; for example "cp a
			// b c" needs c to be a directory.
			if (arguments.O.Count > 1)
			{
				if (target_info == null || target_info.J != DG.Directory)
				{
					errorMessage = YD.EE("cannot {0}: Target `{1}' is not a directory", act, target);
					exitCode = 1;
					return;
				}
			}
			// An existing target that is neither a file nor a directory is refused.
			if (target_info != null)
			{
				if (target_info.J != DG.Directory && target_info.J != DG.File)
				{
					errorMessage = YD.EE("cannot {0}: Target `{1}' is {2}", act, target, target_info.J.ToString().ToLower(CultureInfo.InvariantCulture));
					exitCode = 1;
					return;
				}
			}

			foreach (string source in arguments.O)
			{
				string sourcePath = pathHelper.C(currentDirectory, source);

				VG sourceInfo = fileSystem.DE(sourcePath);
				if (sourceInfo == null)
				{
					errorMessage = YD.EE("cannot {0} `{1}': No such file or directory", act, sourcePath);
					exitCode = 1;
					return;
				}

				string destination = target;

				switch (sourceInfo.J)
				{
					// A file sent to an existing directory lands inside it under its own name
					// (sourceInfo.PE); otherwise destination is the target itself.
					case DG.File:
						if (target_info != null)
						{
							if (target_info.J == DG.Directory)
							{
								destination = pathHelper.C(target, sourceInfo.PE);
							}
						}
						// Comparing the resolved strings catches cases such as "cp a a", and the
						// command ends without touching the file.
						if (sourcePath == destination)
						{
							errorMessage = YD.EE("`{1}' and `{2}' are the same file", act, source, target_raw);
							return;
						}
						break;

					// A directory may go only into an existing directory or to a new name; an
					// existing file as target is refused.
					case DG.Directory:
						if (target_info != null)
						{
							if (target_info.J != DG.Directory)
							{
								errorMessage = YD.EE("cannot {0} `{1}': Target is a file", act, sourcePath);
								exitCode = 1;
								return;
							}

							destination = pathHelper.C(target, sourceInfo.PE);
						}
						// Also catches a directory named as its own target, such as "mv d d".
						if (sourcePath == destination || sourcePath == target)
						{
							errorMessage = YD.EE("cannot {0} a directory `{1}' into itself `{2}'", act, source, target_raw);
							return;
						}
						break;

					default:
						errorMessage = YD.EE("cannot {0} `{1}': Is {2}", act, sourcePath, sourceInfo.J.ToString().ToLower(CultureInfo.InvariantCulture));
						exitCode = 1;
						return;
				}

				// Returns false, with errorMessage set, when the destination exists and may not be
				// replaced.
				if (!CheckTarget(act, sourcePath, destination, verbose, force, confirm))
				{
					return;
				}

				if (move)
				{
					fileSystem.VE(sourcePath, destination);
				}
				else
				{
					fileSystem.TE(sourcePath, destination);
				}

				if (verbose)
				{
					DZ(YD.EE("`{1}' -> `{2}'", act, sourcePath, destination));
				}
			}
		}

		/// <summary>
		/// An existing destination is replaced only with -f and without -i. It is then removed with
		/// force and recursion, so a whole tree at the destination is deleted before the copy or
		/// move. If that removal fails, its false result and message are passed back.
		/// </summary>
		private bool CheckTarget(string action, string orig, string dest, bool verbose, bool force, bool confirm)
		{
			VG exists = fileSystem.DE(dest);
			if (exists == null)
			{
				return true;
			}

			if (confirm || !force)
			{
				errorMessage = YD.EE("cannot {0} `{1}': Target `{2}' already exists", action, orig, dest);
				return false;
			}

			return RemovePath(dest, exists, verbose, true, true);
		}

		/// <summary>
		/// Each operand is removed in order, and the first failure stops the rest with exit code 1.
		/// </summary>
		private void Remove()
		{
			bool verbose = arguments.B("v") != null || arguments.B("verbose") != null;
			bool force = arguments.B("f") != null || arguments.B("force") != null;
			bool recursive = arguments.B("r") != null || arguments.B("R") != null || arguments.B("recursive") != null;

			if (arguments.O.Count == 0)
			{
				errorMessage = "missing operand";
				exitCode = 1;
				return;
			}

			foreach (string p in arguments.O)
			{
				string path = pathHelper.C(currentDirectory, p);
				if (!RemovePath(path, null, verbose, force, recursive))
				{
					exitCode = 1;
					return;
				}
			}
		}

		/// <summary>
		/// Removes one path, or every match when its last segment has a wildcard, recursing into
		/// directories when recursive is set. A caller that already has the entry passes it as
		/// directoryInfo and skips a lookup. Returns false with errorMessage set at the first entry
		/// it cannot remove.
		/// </summary>
		private bool RemovePath(string path, VG directoryInfo, bool verbose, bool force, bool recursive)
		{
			string pattern;
			path = SplitPattern(path, out pattern);

			if (pattern != null)
			{
				VG firstDirectory = null;
				// The enumerator is released in finally, even when a nested removal returns false
				// early.
				PG enumerator = fileSystem.QE(path, pattern);
				try
				{
					while (true)
					{
						VG child = enumerator.KE();
						if (child == null)
						{
							break;
						}

						string name = child.PE;

						switch (name)
						{
							// Skipping . and .. keeps the recursion from climbing out of, or
							// looping on, the directory.
							case ".":
								continue;

							case "..":
								continue;
						}

						// Without -r, matching directories are not removed. The first one seen is
						// remembered, so an error can be reported for it after the loop.
						if (!recursive)
						{
							if (child.J == DG.Directory)
							{
								if (firstDirectory == null)
								{
									firstDirectory = child;
								}
								continue;
							}
						}

						string childPath = pathHelper.C(path, name);
						if (!RemovePath(childPath, child, verbose, force, recursive))
						{
							return false;
						}
					}
				}
				finally
				{
					enumerator.UE(true);
				}

				// With -r, or when no directory matched, every match has already been handled.
				if (recursive)
				{
					return true;
				}

				if (firstDirectory == null)
				{
					return true;
				}

				// Falls through to the checks below with the remembered directory; since recursive
				// is false, they end in the "Is a directory" error.
				path = pathHelper.C(path, "../" + firstDirectory.PE);
				directoryInfo = firstDirectory;
			}

			if (directoryInfo == null)
			{
				directoryInfo = fileSystem.DE(path);
			}

			// With -f a missing path counts as removed.
			if (directoryInfo == null)
			{
				if (force)
					return true;
				errorMessage = "cannot remove `" + path + "': No such file or directory";
				return false;
			}

			// Reparse points and read-only entries are refused before anything is deleted.
			if ((directoryInfo.B & System.IO.FileAttributes.ReparsePoint) != 0)
			{
				errorMessage = "cannot remove `" + path + "': Is a reparse point";
				return false;
			}

			if ((directoryInfo.B & System.IO.FileAttributes.ReadOnly) != 0)
			{
				errorMessage = "cannot remove `" + path + "': Is read-only";
				return false;
			}

			switch (directoryInfo.J)
			{
				case DG.File:
					{
						fileSystem.OE(path);
						if (verbose)
						{
							DZ("removed `" + path + "'");
						}
						break;
					}

				case DG.Directory:
					{
						if (!recursive)
						{
							errorMessage = "cannot remove `" + path + "': Is a directory";
							return false;
						}

						// Children are removed first by recursing with a "*" pattern under the
						// directory; only then is the emptied directory passed to fileSystem.LE.
						string children = pathHelper.C(path, "");
						children = children + pathHelper.DirectorySeparatorChar + "*";
						if (!RemovePath(children, null, verbose, force, recursive))
						{
							return false;
						}
						fileSystem.LE(path);
						if (verbose)
						{
							DZ("removed `" + path + "'");
						}
						break;
					}

				default:
					{
						errorMessage = "cannot remove `" + path + "': Is " + directoryInfo.J.ToString().ToLower(CultureInfo.InvariantCulture);
						return false;
					}
			}

			return true;
		}

		/// <summary>
		/// Prints one line per entry through RIN.N. The detail level is 0 for names, 1 for -l, or 2
		/// for --full-time, which wins over -l. The WinSCP flag (an SSH_CLIENT value starting with
		/// "WinSCP") and the current time are also passed along. With no operands, the current
		/// directory is listed.
		/// </summary>
		private void ListDirectory()
		{
			bool clientWinscp;
			string clientEnv;

			if (context.VZ.TryGetValue("SSH_CLIENT", out clientEnv))
			{
				clientWinscp = clientEnv.StartsWith("WinSCP");
			}
			else
			{
				clientWinscp = false;
			}

			int detailLevel = 0;
			if (arguments.B("full-time") != null)
			{
				detailLevel = 2;
			}
			else if (arguments.B("l") != null)
			{
				detailLevel = 1;
			}

			IEnumerable<string> paths = arguments.O.Count == 0 ? new string[] { currentDirectory } : (IEnumerable<string>)arguments.O;
			DateTime now = DateTime.Now;
			StringBuilder sb = new StringBuilder();
			foreach (string item in paths)
			{
				string path = pathHelper.C(currentDirectory, item);

				path = SplitPattern(path, out string pattern);

				// A path without a wildcard is skipped silently if it does not exist, printed as a
				// single entry if it is not a directory, and listed with "*" if it is a directory.
				if (pattern == null)
				{
					var dirinfo = fileSystem.DE(path);
					if (dirinfo == null)
					{
						continue;
					}

					if (dirinfo.J != DG.Directory)
					{
						// The builder is reused for each line; setting Length to 0 clears the
						// previous one.
						sb.Length = 0;
						RIN.N(sb, dirinfo, now, clientWinscp, server.GE, detailLevel);
						sb.Append('\n');
						OZ(sb.ToString());
						continue;
					}

					pattern = "*";
				}

				PG enumerator = fileSystem.QE(path, pattern);
				try
				{
					while (true)
					{
						VG child = enumerator.KE();
						if (child == null)
						{
							break;
						}

						// The . and .. entries are hidden only in the short listing; -l and
						// --full-time show them.
						if (detailLevel == 0)
						{
							switch (child.PE)
							{
								case ".":
									continue;

								case "..":
									continue;
							}
						}

						sb.Length = 0;
						RIN.N(sb, child, now, clientWinscp, server.GE, detailLevel);
						sb.Append('\n');
						OZ(sb.ToString());
					}
				}
				finally
				{
					enumerator.UE(true);
				}
			}
		}
	}

	# endregion
}
