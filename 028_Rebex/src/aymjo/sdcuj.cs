/*
 * Runs shell-style file commands (ls/dir, rm, mv, cp, mkdir, rmdir, passwd) against the file
 * system taken from the session. tuaxp picks a handler by command name. Handlers mostly report
 * failure by setting errorMessage and exitCode rather than throwing. tuaxp then passes any message
 * to uwkfx together with the command name and hands the exit code to kakzl. Operands are resolved
 * against the session's current directory through the path helper. SplitMask splits a wildcard
 * last segment off so rm and ls can enumerate matching entries. cp and mv reuse RemoveItem to
 * clear an existing destination when forced.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using Rebex.IO;

namespace aymjo
{
	internal class sdcuj
		: ucbxk
	{
		private readonly jerjl context;
		private readonly string commandName;
		private readonly kwpia arguments;
		private readonly aqixt listingOptions;
		private readonly string currentDirectory;

		private readonly jpgys fileSystem;
		private readonly dwxmd pathHelper;

		/// <summary>
		/// Stays null while the command succeeds; tuaxp checks it after the handler returns to
		/// decide whether to print an error.
		/// </summary>
		private string errorMessage;
		/// <summary>
		/// Zero unless a handler or tuaxp sets it; tuaxp raises it to 127 when a message exists
		/// without a code.
		/// </summary>
		private int exitCode;

		/// <summary>
		/// Holds one character, or two when the helper's two separator characters differ; it is
		/// used for splitting masks, trimming and finding parent prefixes.
		/// </summary>
		private readonly char[] separators;

		#region child builtins

		private string SplitMask(string path, out string mask)
		{
			int separatorIndex = path.LastIndexOfAny(separators);

			if (path.IndexOfAny(Wildcards, (separatorIndex + 1)) <= separatorIndex)
			{
				mask = null;
				return path;
			}

			mask = path.Substring((separatorIndex + 1));

			path = path.Substring(0, separatorIndex);

			return path;
		}

		public sdcuj(jerjl session, string command, kwpia commandArguments)
			: base(session)
		{
			this.context = session;

			this.commandName = command;

			this.arguments = commandArguments;

			this.listingOptions = session.kyzrd;

			this.currentDirectory = session.lqeba;

			this.fileSystem = session.apdyz;

			this.pathHelper = this.fileSystem.tmiuu();

			// When both separator characters are equal, only one copy is kept.
			this.separators = (this.pathHelper.eeypb == this.pathHelper.wmweg) ? new char[] { this.pathHelper.eeypb } : new char[] { this.pathHelper.eeypb, this.pathHelper.wmweg };
		}

		/// <summary>
		/// A command name not matched by the switch does nothing and ends with exit code 0.
		/// </summary>
		protected override void tuaxp()
		{
			try
			{
				string command = this.commandName;

				switch (command)
				{
					case "ls":
					case "dir":
						this.List();
						break;
					case "rm":
						this.Remove();
						break;
					case "mv":
						this.Move();
						break;
					case "cp":
						this.Copy();
						break;
					case "mkdir":
						this.MakeDirectories();
						break;
					case "rmdir":
						this.RemoveDirectories();
						break;
					case "passwd":
						this.ChangePassword();
						break;
				}
			}
			catch (Exception e)
			{
				// Trailing spaces, newlines and periods are stripped from the exception text, so
				// "Access denied." becomes "Access denied".
				this.errorMessage = ("error in `" + this.commandName + "': " + e.Message.TrimEnd(' ', '\n', '.'));
				this.exitCode = 127;
			}

			if(this.errorMessage != null)
			{
				this.uwkfx("{0}: {1}", new object[]
				{
					this.commandName, this.errorMessage
				});

				// A handler that sets only a message, such as the "same file" case in CopyOrMove,
				// still ends with a non-zero code.
				if (this.exitCode == 0)
				{
					this.exitCode = 127;
				}
			}

			this.kakzl(this.exitCode);
		}

		private void ChangePassword()
		{
			this.errorMessage = "Password changing not supported yet.";
		}

		/// <summary>
		/// Without -p/--parents each operand is created directly, and any failure propagates to the
		/// catch in tuaxp.
		/// </summary>
		private void MakeDirectories()
		{
			bool createParents = (this.arguments.jnyzs.Contains("p") || this.arguments.jnyzs.Contains("parents"));

			foreach (string operand in this.arguments.wbtgd)
			{
				string path = this.pathHelper.papzq(this.currentDirectory, operand);

				// Trimming lets "/a/b/" be handled as "/a/b"; an operand made only of separators
				// becomes empty and is skipped.
				path = path.TrimEnd(this.separators);

				if (path.Length == 0)
				{
					continue;
				}

				if(!createParents)
				{
					this.fileSystem.luwwd(path);

					continue;
				}

				// The search starts at index+1, so a separator at position 0 is never treated as a
				// split point. For "/a/b/c" the prefixes visited are "/a", then "/a/b", and
				// finally the full path is created.
				int index = 0;

				while (true)
				{
					index = path.IndexOfAny(this.separators, (index + 1));

					if(index == -1)
					{
						this.CreateDirectoryIfMissing(path);
						break;
					}

					string parent = path.Substring(0, index);

					// A prefix that already exists is passed over without a create call.
					if(this.fileSystem.nzndc(parent) != null)
					{
						continue;
					}

					this.CreateDirectoryIfMissing(parent);
				}
			}
		}

		/// <summary>
		/// Only a vkudl error with code FileAlreadyExists is absorbed; every other error is
		/// rethrown to the caller.
		/// </summary>
		private void CreateDirectoryIfMissing(string path)
		{
			try
			{
				this.fileSystem.luwwd(path);
			}
			catch (vkudl error)
			{
				if (error.mvxne != zuewr.FileAlreadyExists)
					throw;
			}
		}

		private void RemoveDirectories()
		{
			foreach (string operand in this.arguments.wbtgd)
			{
				string path = this.pathHelper.papzq(this.currentDirectory, operand);

				this.fileSystem.ixaiq(path);
			}
		}

		private void Copy()
		{
			this.CopyOrMove(false);
		}

		private void Move()
		{
			this.CopyOrMove(true);
		}

		/// <summary>
		/// With -t, the first operand becomes the target. With --target-directory, the option value
		/// is the target. Giving both is an error. Otherwise the last operand is removed and used
		/// as the target, so at least two operands are required up front.
		/// </summary>
		private void CopyOrMove(bool move)
		{
			int count = this.arguments.wbtgd.Count;
			int minimum = 2;

			if(count < minimum)
			{
				this.errorMessage = "missing operand";
				this.exitCode = 1;
				return;
			}

			string action = move ? "move" : "copy";

			string target = this.arguments.fmjkx("target-directory");

			if (this.arguments.fmjkx("t") != null)
			{
				if (target != null)
				{
					this.errorMessage = "duplicate target";
					this.exitCode = 1;
					return;
				}

				target = this.arguments.wbtgd[0];
				this.arguments.wbtgd.RemoveAt(0);
			}

			if(target == null)
			{
				int last = (this.arguments.wbtgd.Count - 1);

				target = this.arguments.wbtgd[last];
				this.arguments.wbtgd.RemoveAt(last);
			}

			bool verbose = (this.arguments.fmjkx("v") != null || this.arguments.fmjkx("verbose") != null);
			bool force = (this.arguments.fmjkx("f") != null || this.arguments.fmjkx("force") != null);
			bool interactive = (this.arguments.fmjkx("i") != null || this.arguments.fmjkx("interactive") != null);

			string originalTarget;

			originalTarget = target;

			target = this.pathHelper.papzq(this.currentDirectory, target);

			godus targetItem = this.fileSystem.nzndc(target);

			// The count is taken after the target has been removed from the operand list. Several
			// sources therefore need an existing directory target.
			if(this.arguments.wbtgd.Count > 1)
			{
				if (targetItem == null || targetItem.bqeol != ItemType.Directory)
				{
					this.errorMessage = yvbhm.fpssw("cannot {0}: Target `{1}' is not a directory", action, target);
					this.exitCode = 1;
					return;
				}
			}

			// An existing target that is neither a file nor a directory is rejected for any number
			// of sources.
			if (targetItem != null && targetItem.bqeol != ItemType.Directory && targetItem.bqeol != ItemType.File)
			{
				this.errorMessage = yvbhm.ezcuh("cannot {0}: Target `{1}' is {2}", action, target, targetItem.bqeol.ToString().ToLower(CultureInfo.InvariantCulture));
				this.exitCode = 1;
				return;
			}

			foreach (string source in this.arguments.wbtgd)
			{
				string sourcePath = this.pathHelper.papzq(this.currentDirectory, source);

				godus sourceItem = this.fileSystem.nzndc(sourcePath);

				// A missing source stops the loop, and any sources before it have already been
				// processed.
				if (sourceItem == null)
				{
					this.errorMessage = yvbhm.fpssw("cannot {0} `{1}': No such file or directory", action, sourcePath);
					this.exitCode = 1;

					break;
				}

				string destination = target;

				switch (sourceItem.bqeol)
				{
					case ItemType.File:
					{
						// A file copied or moved into an existing directory keeps its own name
						// under that directory.
						if (targetItem != null && targetItem.bqeol == ItemType.Directory)
						{
							destination = this.pathHelper.papzq(target, sourceItem.nleld);
						}

						if (sourcePath == destination)
						{
							// The format uses only {1} and {2}, so the action passed as {0} does
							// not appear in the text.
							this.errorMessage = yvbhm.ezcuh("`{1}' and `{2}' are the same file", action, source, originalTarget);
							return;
						}
					}
					break;
					case ItemType.Directory:
					{
						// A directory source placed into an existing directory goes beneath it
						// under its own name. An existing file as target is refused.
						if (targetItem != null)
						{
							if (targetItem.bqeol != ItemType.Directory)
							{
								this.errorMessage = yvbhm.fpssw("cannot {0} `{1}': Target is a file", action, sourcePath);
								this.exitCode = 1;
								return;
							}

							destination = this.pathHelper.papzq(target, sourceItem.nleld);
						}

						// A directory source is also refused when it is the target itself.
						if ((sourcePath == destination) || sourcePath == target)
						{
							this.errorMessage = yvbhm.ezcuh("cannot {0} a directory `{1}' into itself `{2}'", action, source, originalTarget);
							return;
						}
					}
					break;
					default:
					{
						this.errorMessage = yvbhm.ezcuh("cannot {0} `{1}': Is {2}", action, sourcePath, sourceItem.bqeol.ToString().ToLower(CultureInfo.InvariantCulture));
						this.exitCode = 1;
						return;
					}
				}

				// A false result ends processing of the remaining sources with errorMessage
				// already set.
				if (!this.PrepareTarget(action, sourcePath, destination, verbose, force, interactive))
				{
					break;
				}

				if (move)
				{
					this.fileSystem.vysca(sourcePath, destination);
				}
				else
				{
					this.fileSystem.dncym(sourcePath, destination);
				}

				if(verbose)
				{
					this.uwkfx(yvbhm.ezcuh("`{1}' -> `{2}'", action, sourcePath, destination), Array.Empty<object>());
				}
			}
		}

		/// <summary>
		/// A destination that does not exist needs no preparation. If it exists, -i blocks it even
		/// when -f is also given. Only -f without -i removes it, recursively and with force,
		/// through RemoveItem.
		/// </summary>
		private bool PrepareTarget(string action, string sourcePath, string destination, bool verbose, bool force, bool interactive)
		{
			godus existing = this.fileSystem.nzndc(destination);

			if (existing == null)
			{
				return true;
			}

			if (interactive || !force)
			{
				this.errorMessage = yvbhm.ezcuh("cannot {0} `{1}': Target `{2}' already exists", action, sourcePath, destination);
				return false;
			}

			return this.RemoveItem(destination, existing, verbose, true, true);
		}

		private void Remove()
		{
			bool verbose = (this.arguments.fmjkx("v") != null || this.arguments.fmjkx("verbose") != null);
			bool force = (this.arguments.fmjkx("f") != null || this.arguments.fmjkx("force") != null);
			// -r, -R and --recursive are equivalent.
			bool recursive = (this.arguments.fmjkx("r") != null || this.arguments.fmjkx("R") != null || this.arguments.fmjkx("recursive") != null);

			if (this.arguments.wbtgd.Count == 0)
			{
				this.errorMessage = "missing operand";
				this.exitCode = 1;
				return;
			}

			foreach (string operand in this.arguments.wbtgd)
			{
				string path = this.pathHelper.papzq(this.currentDirectory, operand);

				// Processing stops at the first operand that fails, and the exit code becomes 1.
				if (!this.RemoveItem(path, null, verbose, force, recursive))
				{
					this.exitCode = 1;
					break;
				}
			}
		}

		/// <summary>
		/// The caller may pass the already looked-up item to avoid a second nzndc call; null makes
		/// the method look it up.
		/// </summary>
		private bool RemoveItem(string path, godus item, bool verbose, bool force, bool recursive)
		{
			string mask;

			path = this.SplitMask(path, out mask);

			if (mask != null)
			{
				godus firstFile = null;

				// Each match except "." and ".." is removed by re-entering this method with its
				// full path and entry.
				zmfow listing = this.fileSystem.hmade(path, mask);

				try
				{
					while (true)
					{
						godus entry = listing.kspuc();

						if (entry == null)
						{
							break;
						}

						string name = entry.nleld;

						if ((name == ".") || (name == ".."))
						{
							continue;
						}

						// Without recursive, matching directories are skipped and the first one is
						// noted, so it is reported with "Is a directory" after the files are removed.
						if (!recursive && entry.bqeol == ItemType.Directory)
						{
							if (firstFile == null)
							{
								firstFile = entry;
							}

							continue;
						}

						string entryPath = this.pathHelper.papzq(path, name);

						if (!this.RemoveItem(entryPath, entry, verbose, force, recursive))
						{
							return false;
						}
					}
				}
				finally
				{
					((trddv)listing).agcap(true);
				}

				// In recursive mode, or when no directory matched, the masked removal is complete.
				// Otherwise the first skipped directory continues below, where the non-recursive
				// Directory case sets the "Is a directory" error.
				if (recursive || firstFile == null)
				{
					return true;
				}

				path = this.pathHelper.papzq(path, firstFile.nleld);

				item = firstFile;
			}

			if (item == null)
			{
				item = this.fileSystem.nzndc(path);
			}

			// With force, a missing item counts as success, so rm -f on absent paths does not
			// fail.
			if (item == null)
			{
				if (force)
					return true;
				this.errorMessage = ("cannot remove `" + path + "': No such file or directory");
				return false;
			}

			// Reparse points and read-only items are refused even when force is set.
			if ((item.aolzs & zomoz.ReparsePoint) == zomoz.ReparsePoint)
			{
				this.errorMessage = ("cannot remove `" + path + "': Is a reparse point");
				return false;
			}

			if ((item.aolzs & zomoz.ReadOnly) == zomoz.ReadOnly)
			{
				this.errorMessage = ("cannot remove `" + path + "': Is read-only");
				return false;
			}

			switch (item.bqeol)
			{
				case ItemType.File:
				{
					this.fileSystem.rwwpk(path);

					if (verbose)
					{
						this.uwkfx("removed `" + path + "'", Array.Empty<object>());
					}
				}
				break;
				case ItemType.Directory:
				{
					if (!recursive)
					{
						this.errorMessage = ("cannot remove `" + path + "': Is a directory");
						return false;
					}

					// Appending the primary separator and "*" makes the recursive call take the
					// mask branch. That call empties the directory, and ixaiq then removes the
					// directory itself.
					string contents = this.pathHelper.papzq(path, "");

					contents += (this.pathHelper.eeypb.ToString() + "*");

					if (!this.RemoveItem(contents, null, verbose, force, recursive))
					{
						return false;
					}

					this.fileSystem.ixaiq(path);

					if (verbose)
					{
						this.uwkfx("removed `" + path + "'", Array.Empty<object>());
					}
				}
				break;
				default:
				{
					this.errorMessage = ("cannot remove `" + path + "': Is " + item.bqeol.ToString().ToLower(CultureInfo.InvariantCulture));
					return false;
				}
			}

			return true;
		}

		private void List()
		{
			// A session value under "SSH_CLIENT" that starts with "WinSCP" is passed to the line
			// formatter as a flag.
			bool isWinScp = false;

			string client;

			if (this.context.hgjgd.TryGetValue("SSH_CLIENT", out client))
			{
				if (client != null)
				{
					if (client.StartsWith("WinSCP"))
					{
						isWinScp = true;
					}
				}
			}

			// 0 is the short format, 1 comes from -l, and 2 from --full-time; --full-time wins
			// when both are given.
			int format = 0;

			if (this.arguments.fmjkx("full-time") != null)
			{
				format = 2;
			}
			else if (this.arguments.fmjkx("l") != null)
			{
				format = 1;
			}

			IEnumerable<string> operands;

			if (this.arguments.wbtgd.Count == 0)
			{
				operands = new string[] { this.currentDirectory };
			}
			else
			{
				operands = this.arguments.wbtgd;
			}

			// Captured once, so every line in this listing is formatted against the same current
			// time.
			DateTime now = DateTime.Now;

			StringBuilder line = new StringBuilder();

			foreach (string operand in operands)
			{
				string path = this.pathHelper.papzq(this.currentDirectory, operand);

				string mask;

				path = this.SplitMask(path, out mask);

				if (mask == null)
				{
					godus item = this.fileSystem.nzndc(path);

					// A missing path is skipped silently, with no error message or exit code.
					if (item == null)
					{
						continue;
					}

					if (item.bqeol != ItemType.Directory)
					{
						line.Length = 0;

						uoref.kryjl(line, item, now, isWinScp, this.listingOptions, format);

						line.Append('\n');

						this.hohic(line.ToString(), Array.Empty<object>());

						continue;
					}

					// A directory named without a mask is listed as all of its entries.
					mask = "*";
				}

				zmfow listing = this.fileSystem.hmade(path, mask);

				try
				{
					while (true)
					{
						godus entry = listing.kspuc();

						if (entry == null)
						{
							break;
						}

						// "." and ".." are hidden only in the short format.
						if (format == 0)
						{
							string name = entry.nleld;

							if (name == ".")
							{
								continue;
							}

							if (name == "..")
							{
								continue;
							}
						}

						// The builder is reused, so it is cleared before each entry is formatted.
						line.Length = 0;

						uoref.kryjl(line, entry, now, isWinScp, this.listingOptions, format);

						line.Append('\n');

						this.hohic(line.ToString(), Array.Empty<object>());
					}
				}
				finally
				{
					((trddv)listing).agcap(true);
				}
			}
		}

		#endregion

		/// <summary>
		/// Only '*' and '?' mark a path segment as a mask.
		/// </summary>
		private static readonly char[] Wildcards = new char[] { '*', '?' };
	}
}
