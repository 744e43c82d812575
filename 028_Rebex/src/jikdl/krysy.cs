/*
 * Runs shell-style file commands against an abstract file system: listing, removing, copying,
 * moving, making and removing directories, with password change only reporting that it is
 * unsupported. The constructor takes the shell's options, current directory, file system and that
 * file system's path helper, and the overridden entry method picks a command by name. Each command
 * resolves its operands against the current directory with paths.qmidw and records failures in the
 * shared errorMessage and exitCode fields. The entry method then prints any message and ends the
 * command with the exit code. Wildcard operands are split into a directory and a mask by
 * SplitMask, and recursive removal reuses that mask path.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Rebex.IO;

namespace jikdl
{
	/// <summary>
	/// ls, dir, rm, mv, cp, mkdir, rmdir, passwd
	/// </summary>
	internal class krysy : yveju
	{
		private readonly zngkf shell;
		private readonly string command;
		private readonly veecw arguments;

		private readonly wzrpy options;
		private readonly string currentDirectory;
		private readonly entur fileSystem;
		private readonly stobb paths;

		/// <summary>
		/// When a command leaves this non-null, the entry method prints it and makes sure the exit
		/// code is nonzero.
		/// </summary>
		private string errorMessage;
		private int exitCode;

		/// <summary>
		/// Holds one separator when the path helper's two separator characters are equal, otherwise
		/// both.
		/// </summary>
		private readonly char[] separators;

		private static readonly char[] wildcards = new char[] { '*', '?' };

		/// <summary>
		/// Treats the last segment as a mask only when it holds '*' or '?'. For example,
		/// "/home/a*.txt" yields path "/home" and mask "a*.txt", while "/home/docs" yields that
		/// same path and a null mask.
		/// </summary>
		private string SplitMask(string path, out string mask)
		{
			int startIndex = path.LastIndexOfAny(separators);

			// The search starts after the last separator, so wildcards in earlier segments never
			// make a mask; a result of -1 also fails the check below.
			int i = path.IndexOfAny(wildcards, startIndex + 1);
			if (i <= startIndex)
			{
				mask = null;
				return path;
			}
			mask = path.Substring(startIndex + 1);
			// When the only separator is the leading one, "/" is kept as the directory instead of
			// an empty string.
			path = path.Substring(0, startIndex == 0 ? 1 : startIndex);
			return path;
		}

		public krysy(zngkf shell, string command, veecw arguments)
			: base(shell)
		{
			this.shell = shell;
			this.command = command;
			this.arguments = arguments;

			this.options = shell.lktia;
			this.currentDirectory = shell.sfmbe;
			this.fileSystem = shell.efrnt;
			this.paths = fileSystem.eksiv();

			if (paths.xnuhg == paths.ijgxp) this.separators = new char[] { paths.xnuhg };
			else this.separators = new char[] { paths.xnuhg, paths.ijgxp };
		}

		protected override void uqeqy()
		{
			try
			{
				switch (command)
				{
					case "ls":
					case "dir":
						List();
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
						MakeDirectories();
						break;
					case "rmdir":
						RemoveDirectories();
						break;
					case "passwd":
						ChangePassword();
						break;
				}
			}
			catch (Exception ex)
			{
				// Any exception a command lets through becomes the message, with trailing spaces,
				// newlines and periods trimmed, and exit code 127.
				errorMessage = "error in `" + command + "': " + ex.Message.TrimEnd(' ', '\n', '.');
				exitCode = 127;
			}

			if (errorMessage != null)
			{
				zokxj("{0}: {1}", new object[] { command, errorMessage });
				// Some paths set only errorMessage, such as ChangePassword, the same-file case in
				// CopyOrMove and a refused overwrite in CheckTarget, so they end with 127 here.
				if (exitCode == 0) exitCode = 127;
			}
			rocwe(exitCode);
		}

		private void ChangePassword()
		{
			errorMessage = "Password changing not supported yet.";
		}

		private void MakeDirectories()
		{
			// With -p or --parents, missing ancestors are created and an existing final directory
			// is not an error.
			bool parents = arguments.pytjq.Contains("p") || arguments.pytjq.Contains("parents");

			foreach (string argument in arguments.mwqxj)
			{
				string path = paths.qmidw(currentDirectory, argument);
				// Trailing separators are stripped so the last segment is the new directory; an
				// operand made only of separators becomes empty and is skipped.
				path = path.TrimEnd(separators);
				if (path.Length == 0) continue;

				if (!parents)
				{
					// Without parents, any failure, including an existing directory, goes up to
					// the entry method as an exception.
					fileSystem.jbdfc(path);
					continue;
				}

				// The search starts at index 1, so a leading root separator never yields an empty
				// parent. For "/a/b/c" the loop creates "/a" and "/a/b" if missing, then "/a/b/c".
				int startIndex = 0;
				while (true)
				{
					startIndex = path.IndexOfAny(separators, startIndex + 1);
					if (startIndex == -1)
					{
						TryCreateDirectory(path);
						break;
					}

					string parent = path.Substring(0, startIndex);
					ixjsh existing = fileSystem.wwjrj(parent);
					if (existing == null)
					{
						TryCreateDirectory(parent);
					}
				}
			}
		}

		private void TryCreateDirectory(string path)
		{
			try
			{
				fileSystem.jbdfc(path);
			}
			catch (knpnf e)
			{
				// Only an already-exists failure is ignored; every other file system error is
				// thrown again.
				if (e.ykdwb != xqwts.AlreadyExists)
				{
					throw;
				}
			}
		}

		private void RemoveDirectories()
		{
			foreach (string argument in arguments.mwqxj)
			{
				string path = paths.qmidw(currentDirectory, argument);
				fileSystem.vpwux(path);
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

		private void CopyOrMove(bool move)
		{
			// Two operands are needed before a target option can take one of them.
			int count = arguments.mwqxj.Count;
			if (count < 2)
			{
				errorMessage = "missing operand";
				exitCode = 1;
				return;
			}

			string operation = move ? "move" : "copy";

			string target = arguments.kqiry("target-directory");
			// With the t option present, the first operand becomes the target; using it together
			// with --target-directory is an error.
			if (arguments.kqiry("t") != null)
			{
				if (target != null)
				{
					errorMessage = "duplicate target";
					exitCode = 1;
					return;
				}
				target = arguments.mwqxj[0];
				arguments.mwqxj.RemoveAt(0);
			}

			// With no target option, the last operand is the target, as with cp and mv.
			if (target == null)
			{
				int index = arguments.mwqxj.Count - 1;
				target = arguments.mwqxj[index];
				arguments.mwqxj.RemoveAt(index);
			}

			bool verbose = arguments.kqiry("v") != null || arguments.kqiry("verbose") != null;
			bool force = arguments.kqiry("f") != null || arguments.kqiry("force") != null;
			bool interactive = arguments.kqiry("i") != null || arguments.kqiry("interactive") != null;

			string targetArgument = target;
			target = paths.qmidw(currentDirectory, target);
			ixjsh targetItem = fileSystem.wwjrj(target);
			// Several sources can only go into an existing directory.
			if (arguments.mwqxj.Count > 1)
			{
				if (targetItem == null || targetItem.mgphz != ItemType.Directory)
				{
					errorMessage = wzqcp.bgyir("cannot {0}: Target `{1}' is not a directory", new object[]
					{
						operation,
						target
					});
					exitCode = 1;
					return;
				}
			}

			if (targetItem != null && targetItem.mgphz != ItemType.Directory && targetItem.mgphz != ItemType.File)
			{
				errorMessage = wzqcp.bgyir("cannot {0}: Target `{1}' is {2}", new object[]
				{
					operation,
					target,
					targetItem.mgphz.ToString().ToLower(CultureInfo.InvariantCulture)
				});
				exitCode = 1;
				return;
			}

			// Sources are handled in order, and the first failure stops the rest; earlier copies
			// or moves are not undone.
			foreach (string sourceArgument in arguments.mwqxj)
			{
				string sourcePath = paths.qmidw(currentDirectory, sourceArgument);
				ixjsh sourceItem = fileSystem.wwjrj(sourcePath);

				if (sourceItem == null)
				{
					errorMessage = wzqcp.bgyir("cannot {0} `{1}': No such file or directory", new object[]
					{
						operation,
						sourcePath
					});
					exitCode = 1;
					return;
				}

				string destination = target;
				switch (sourceItem.mgphz)
				{
					case ItemType.File:
						if (targetItem != null && targetItem.mgphz == ItemType.Directory)
						{
							// A file going into an existing directory keeps its name, e.g. "a.txt"
							// into "/dst" gives "/dst/a.txt".
							destination = paths.qmidw(target, sourceItem.zukiv);
						}
						if (sourcePath == destination)
						{
							errorMessage = wzqcp.bgyir("`{1}' and `{2}' are the same file", new object[]
							{
								operation,
								sourceArgument,
								targetArgument
							});
							return;
						}
						break;

					case ItemType.Directory:
						// A directory into an existing directory is nested under its own name;
						// when the target does not exist, the target path itself becomes the
						// destination.
						if (targetItem != null)
						{
							if (targetItem.mgphz != ItemType.Directory)
							{
								errorMessage = wzqcp.bgyir("cannot {0} `{1}': Target is a file", new object[]
								{
									operation,
									sourcePath
								});
								exitCode = 1;
								return;
							}
							destination = paths.qmidw(target, sourceItem.zukiv);
						}
						if (sourcePath == destination || sourcePath == target)
						{
							errorMessage = wzqcp.bgyir("cannot {0} a directory `{1}' into itself `{2}'", new object[]
							{
								operation,
								sourceArgument,
								targetArgument
							});
							return;
						}
						break;

					default:
						errorMessage = wzqcp.bgyir("cannot {0} `{1}': Is {2}", new object[]
						{
							operation,
							sourcePath,
							sourceItem.mgphz.ToString().ToLower(CultureInfo.InvariantCulture)
						});
						exitCode = 1;
						return;
				}

				// When CheckTarget refuses, errorMessage is already set and the entry method turns
				// the exit code into 127.
				if (!CheckTarget(operation, sourcePath, destination, verbose, force, interactive))
				{
					return;
				}
				if (move)
				{
					fileSystem.vltkv(sourcePath, destination);
				}
				else
				{
					fileSystem.fdfwd(sourcePath, destination);
				}
				if (verbose)
				{
					zokxj(wzqcp.bgyir("`{1}' -> `{2}'", new object[]
					{
						operation,
						sourcePath,
						destination
					}), new object[0]);
				}
			}
		}

		/// <summary>
		/// An existing destination is refused unless force is given without interactive. Under
		/// force, it is removed first, and that removal's success becomes the result.
		/// </summary>
		private bool CheckTarget(string operation, string sourcePath, string destination, bool verbose, bool force, bool interactive)
		{
			ixjsh existing = fileSystem.wwjrj(destination);
			if (existing != null)
			{
				if (interactive || !force)
				{
					errorMessage = wzqcp.bgyir("cannot {0} `{1}': Target `{2}' already exists", new object[]
					{
						operation,
						sourcePath,
						destination
					});
					return false;
				}
				// Force and recursive are both passed so an existing directory tree is removed
				// entirely.
				return RemoveItem(destination, existing, verbose, true, true);
			}
			return true;
		}

		private void Remove()
		{
			bool verbose = arguments.kqiry("v") != null || arguments.kqiry("verbose") != null;
			bool force = arguments.kqiry("f") != null || arguments.kqiry("force") != null;
			// -r, -R or --recursive allow directories to be removed together with their contents.
			bool recursive = arguments.kqiry("r") != null || arguments.kqiry("R") != null || arguments.kqiry("recursive") != null;

			if (arguments.mwqxj.Count == 0)
			{
				errorMessage = "missing operand";
				exitCode = 1;
				return;
			}

			foreach (string argument in arguments.mwqxj)
			{
				string path = paths.qmidw(currentDirectory, argument);
				// The first failed operand sets exit code 1 and leaves later operands untouched.
				if (!RemoveItem(path, null, verbose, force, recursive))
				{
					exitCode = 1;
					return;
				}
			}
		}

		/// <summary>
		/// A caller that already has the item may pass it to skip a lookup. With a mask, each match
		/// is removed by recursion. Without recursive, matching directories are skipped, and the
		/// first one is then reported as an error.
		/// </summary>
		private bool RemoveItem(string path, ixjsh item, bool verbose, bool force, bool recursive)
		{
			string mask;
			path = SplitMask(path, out mask);

			if (mask != null)
			{
				ixjsh firstDirectory = null;
				ohlca entries = fileSystem.hrxtk(path, mask);
				// The enumeration is closed in the finally block even when a nested removal
				// returns early.
				try
				{
					while (true)
					{
						ixjsh entry = entries.dicvi();
						if (entry == null)
						{
							break;
						}
						string name = entry.zukiv;
						// The "." and ".." entries are skipped so removal never climbs to the
						// parent or loops on the directory itself.
						if (name == "." || name == "..")
						{
							continue;
						}
						if (!recursive && entry.mgphz == ItemType.Directory)
						{
							if (firstDirectory == null)
							{
								firstDirectory = entry;
							}
						}
						else
						{
							string entryPath = paths.qmidw(path, name);
							if (!RemoveItem(entryPath, entry, verbose, force, recursive))
							{
								return false;
							}
						}
					}
				}
				finally
				{
					((doplg)entries).wcuht(true);
				}
				// All matches are handled, or no directory was skipped, so the mask removal
				// succeeds.
				if (recursive || firstDirectory == null)
				{
					return true;
				}
				path = paths.qmidw(path, "../" + firstDirectory.zukiv);
				// The first skipped directory becomes the item, so the non-recursive check below
				// reports it as a directory.
				item = firstDirectory;
			}
			if (item == null)
			{
				item = fileSystem.wwjrj(path);
			}
			if (item == null)
			{
				// Under force, a missing item counts as removed.
				if (force)
					return true;
				this.errorMessage = "cannot remove `" + path + "': No such file or directory";
				return false;
			}

			// Reparse points and read-only items are refused even with force, which keeps removal
			// from following links.
			if ((item.updii & FileAttributes.ReparsePoint) != 0)
			{
				this.errorMessage = "cannot remove `" + path + "': Is a reparse point";
				return false;
			}

			if ((item.updii & FileAttributes.ReadOnly) != 0)
			{
				this.errorMessage = "cannot remove `" + path + "': Is read-only";
				return false;
			}

			switch (item.mgphz)
			{
				case ItemType.File:
					fileSystem.ushvj(path);
					if (verbose)
					{
						zokxj("removed `" + path + "'", new object[0]);
					}
					return true;

				case ItemType.Directory:
					{
						if (!recursive)
						{
							this.errorMessage = "cannot remove `" + path + "': Is a directory";
							return false;
						}
						string contents = paths.qmidw(path, "");
						contents = contents + paths.xnuhg + "*";
						if (!RemoveItem(contents, null, verbose, force, recursive))
						{
							return false;
						}
						fileSystem.vpwux(path);
						if (verbose)
						{
							zokxj("removed `" + path + "'", new object[0]);
						}
						return true;
					}
				default:
					this.errorMessage = "cannot remove `" + path + "': Is " + item.mgphz.ToString().ToLower(CultureInfo.InvariantCulture);
					return false;
			}
		}

		private void List()
		{
			string clientName;
			// The silent flag comes from a prefix check on the SSH_CLIENT value and is passed to
			// the line formatter.
			bool isSilent = this.shell.jlwga.TryGetValue("SSH_CLIENT", out clientName) && clientName != null && clientName.StartsWith("WinSCP");
			// Format 0 is short, -l gives 1, and --full-time gives 2 and takes priority over -l.
			int format = 0;
			if (arguments.kqiry("full-time") != null)
			{
				format = 2;
			}
			else if (arguments.kqiry("l") != null)
			{
				format = 1;
			}

			// With no operands, only the current directory is listed.
			IEnumerable<string> enumerable =
			(arguments.mwqxj.Count == 0) ? new string[]
			{
				this.currentDirectory
			} : arguments.mwqxj;

			// The time is read once, so every line is formatted against the same moment.
			DateTime updated = DateTime.Now;
			StringBuilder builder = new StringBuilder();
			foreach (string argument in enumerable)
			{
				string fullPath = paths.qmidw(this.currentDirectory, argument);
				string mask;
				string directory = this.SplitMask(fullPath, out mask);
				if (mask == null)
				{
					ixjsh item = this.fileSystem.wwjrj(directory);
					if (item == null)
					{
						// Missing paths are skipped without any message.
						continue;
					}
					// A non-directory operand prints as one line, like a single entry.
					if (item.mgphz != ItemType.Directory)
					{
						builder.Length = 0;
						aoxry.qrews(builder, item, updated, isSilent, this.options.aslmu, format);
						builder.Append('\n');
						this.bxqfa(builder.ToString(), new object[0]);
						continue;
					}
					else
					{
						mask = "*";
					}
				}
				ohlca entries = this.fileSystem.hrxtk(directory, mask);
				try
				{
					while (true)
					{
						ixjsh entry = entries.dicvi();
						if (entry == null)
						{
							break;
						}
						// The "." and ".." entries are hidden only in the short format; long
						// formats show them.
						if (format == 0)
						{
							string name;
							if ((name = entry.zukiv) != null && (name == "." || name == ".."))
							{
								continue;
							}
						}
						builder.Length = 0;
						aoxry.qrews(builder, entry, updated, isSilent, this.options.aslmu, format);
						builder.Append('\n');
						this.bxqfa(builder.ToString(), new object[0]);
					}
				}
				finally
				{
					((doplg)entries).wcuht(true);
				}
			}
		}
	}
}
