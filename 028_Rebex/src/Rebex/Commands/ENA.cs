/*
 * Runs one file-system shell command chosen by name: listing, removal, move and directory creation
 * or removal, while copy and password change only answer with an error. QF dispatches on the name.
 * Each handler reads flags and positional parameters from the CommandLineParser and resolves every
 * path against the current path through _fs.XD before touching the store. Handlers report problems
 * by setting _errorMessage and _ret, and QF turns these into one printed line and a nonzero exit
 * code after the handler returns. SplitPath separates a trailing wildcard component so that
 * RemoveOne and ListDirectory can enumerate matches through _fs.O, _fs.J and _fs.T.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Rebex.IO;

namespace Rebex.Commands
{
	/// <summary>
	/// Executes "ls", "dir", "rm", "mv", "cp", "mkdir", "rmdir" or "passwd" program.
	/// </summary>
	internal class ENA : NNA
	{
		private readonly TNA _context;

		private readonly string _name;
		private readonly CommandLineParser _options;
		private readonly Net.Protocols.HZA _server;

		private readonly string _currentPath;
		private readonly SPA _fs;

		/// <summary>
		/// Set by a handler to report a failure; QF prints it once, prefixed with the command name,
		/// after the handler finishes.
		/// </summary>
		private string _errorMessage;
		/// <summary>
		/// Exit code passed to ZF; it stays 0 on success, and QF raises it to 127 when a message is
		/// set but the handler left it at 0.
		/// </summary>
		private int _ret;

		/// <summary>
		/// Initializes new instance of <see cref="ENA"/> class.
		/// </summary>
		/// <param name="context">Context of executing command. (optional)</param>
		/// <param name="name">Name of the program.</param>
		/// <param name="options">Options.</param>
		public ENA(TNA context, string name, CommandLineParser options)
			: base(context)
		{
			_context = context;
			_name = name;
			_options = options;
			_server = context.BF;
			_currentPath = context.KF;
			_fs = context.GF;

			PPA pathHandling = _fs.RD();
			// When both separators are the same character only one is kept; either way SplitPath
			// treats every listed character as a path separator.
			if (pathHandling.DirectorySeparatorChar == pathHandling.AltDirectorySeparatorChar)
			{
				_splitChars = new[] { pathHandling.DirectorySeparatorChar };
			}
			else
			{
				_splitChars = new[] { pathHandling.DirectorySeparatorChar, pathHandling.AltDirectorySeparatorChar };
			}
		}

		/// <summary>
		/// Only these two characters turn the last path component into a mask; wildcards in earlier
		/// components are left as literal text.
		/// </summary>
		private readonly static char[] _wilcardChars = { '*', '?' };
		private readonly char[] _splitChars;

		private string SplitPath(string path, out string mask)
		{
			var lastSlash = path.LastIndexOfAny(_splitChars);
			var firstWild = path.IndexOfAny(_wilcardChars, lastSlash + 1);

			// IndexOfAny returns -1 when no wildcard follows the last separator, and -1 is never
			// greater than lastSlash, so this test alone detects the no-mask case.
			if (firstWild <= lastSlash)
			{
				mask = null;
				return path;
			}

			mask = path.Substring(lastSlash + 1);
			return path.Substring(0, lastSlash == 0 ? 1 : lastSlash);
		}

		/// <summary>
		/// Main body of program.
		/// </summary>
		protected override void QF()
		{
			// Any exception from a handler replaces its message and forces exit code 127, so a
			// store error surfaces as "error in `name': ..." with trailing spaces, newlines and
			// periods trimmed.
			try
			{
				switch (_name)
				{
					case "ls":
					case "dir":
						ListDirectory();
						break;
					case "rm":
						RemoveItems();
						break;
					case "mv":
						MoveItems();
						break;
					case "cp":
						CopyItems();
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
				_errorMessage = "error in `" + _name + "': " + ex.Message.TrimEnd(' ', '\n', '.');
				_ret = 127;
			}

			// A message set without a code, as ChangePassword leaves it, still ends with 127, so
			// every reported error gives a nonzero exit code.
			if (_errorMessage != null)
			{
				YF("{0}: {1}", _name, _errorMessage);
				if (_ret == 0)
				{
					_ret = 127;
				}
			}
			ZF(_ret);
		}

		private void ChangePassword()
		{
			_errorMessage = "Password changing not supported yet.";
		}

		private void MakeDirectories()
		{
			// Directories are created one at a time; an exception leaves the earlier ones created
			// and skips the later ones, and QF reports it with code 127.
			foreach (string folder in _options.Parameters)
			{
				string path = _fs.XD(_currentPath, folder);

				_fs.DD(path);
			}
		}

		private void RemoveDirectories()
		{
			// Like MakeDirectories, this stops at the first exception, and the directories already
			// removed stay removed.
			foreach (string folder in _options.Parameters)
			{
				string path = _fs.XD(_currentPath, folder);

				// this should fail if directory is not empty
				_fs.FD(path);
			}
		}

		/// <summary>
		/// Implements mv. The destination is the --target-directory value, or the first parameter
		/// when -t is given, or else the last parameter, and every remaining parameter is moved
		/// into or onto it. -v prints each moved source, -f allows replacing an existing
		/// destination, and -i overrides -f so existing destinations are never replaced.
		/// </summary>
		private void MoveItems()
		{
			// Checked before the target is taken out of the list, so at least one source always
			// remains.
			if (_options.Parameters.Count < 2)
			{
				_errorMessage = "missing operand";
				_ret = 1;
				return;
			}

			string target = _options.GetNamedArg("target-directory");
			// -t consumes the first parameter as the target, so it cannot be combined with
			// --target-directory.
			if (_options.GetNamedArg("t") != null)
			{
				if (target != null)
				{
					_errorMessage = "duplicate target";
					_ret = 1;
					return;
				}
				target = _options.Parameters[0];
				_options.Parameters.RemoveAt(0);
			}

			if (target == null)
			{
				int last = _options.Parameters.Count - 1;
				target = _options.Parameters[last];
				_options.Parameters.RemoveAt(last);
			}

			var verbosePrint = _options.GetNamedArg("v") != null || _options.GetNamedArg("verbose") != null;
			var forcePrint = _options.GetNamedArg("f") != null || _options.GetNamedArg("force") != null;
			var interactive = _options.GetNamedArg("i") != null || _options.GetNamedArg("interactive") != null;

			target = _fs.XD(_currentPath, target);
			JPA targetInfo = _fs.MD(target);
			// A null result or the default CPA kind means the target is taken as a new name, which
			// only makes sense for a single source.
			if (targetInfo == null || targetInfo.O == default(CPA))
			{
				if (_options.Parameters.Count > 1)
				{
					_errorMessage = "cannot move multiple items to a single file";
					_ret = 1;
					return;
				}
			}

			foreach (string item in _options.Parameters)
			{
				string sourcePath = _fs.XD(_currentPath, item);
				JPA sourceInfo = _fs.MD(sourcePath);
				if (sourceInfo == null)
				{
					_errorMessage = "cannot move `" + sourcePath + "': No such file or directory";
					_ret = 1;
					return;
				}

				// An existing target of any kind other than a directory is rejected, so moving
				// onto an existing file fails here rather than in PrepareMoveTarget.
				if (targetInfo != null && targetInfo.O != CPA.Directory && targetInfo.O != default(CPA))
				{
					_errorMessage = "cannot move `" + sourcePath + "': Target is " + targetInfo.O.ToString().ToLower(CultureInfo.InvariantCulture);
					_ret = 1;
					return;
				}

				string destination = target;
				// When the target exists (a directory by now), the item keeps its own name inside
				// it; otherwise the target path itself becomes the new name. Example: "mv a.txt
				// docs", with docs a directory, moves the file to docs/a.txt, while "mv a.txt
				// b.txt" with no b.txt renames it.
				switch (sourceInfo.O)
				{
					case CPA.File:
						if (targetInfo != null && targetInfo.O != default(CPA))
						{
							destination = _fs.XD(target, sourceInfo.T);
						}
						// A false result stops the whole command with the message
						// PrepareMoveTarget set; items already moved stay moved.
						if (!PrepareMoveTarget(destination, verbosePrint, forcePrint, interactive))
						{
							return;
						}
						_fs.VD(sourcePath, destination);
						break;

					case CPA.Directory:
						if (targetInfo != null)
						{
							if (targetInfo.O != CPA.Directory)
							{
								_errorMessage = "cannot move `" + sourcePath + "': Target is a file";
								_ret = 1;
								return;
							}
							destination = _fs.XD(target, sourceInfo.T);
						}
						if (!PrepareMoveTarget(destination, verbosePrint, forcePrint, interactive))
						{
							return;
						}
						_fs.VD(sourcePath, destination);
						break;

					// Sources of any other kind stop the command, and the kind name is lowercased
					// with the invariant culture for the message.
					default:
						_errorMessage = "cannot move `" + sourcePath + "': Is " + sourceInfo.O.ToString().ToLower(CultureInfo.InvariantCulture);
						_ret = 1;
						return;
				}

				if (verbosePrint)
				{
					YF("moved `" + sourcePath + "'");
				}
			}
		}

		/// <summary>
		/// Makes sure the move target is free, removing an existing one when forced.
		/// </summary>
		private bool PrepareMoveTarget(string path, bool verbosePrint, bool forcePrint, bool interactive)
		{
			JPA existing = _fs.MD(path);
			if (existing == null)
			{
				return true;
			}

			// Without -f, or with -i, an existing destination is an error; this path leaves _ret
			// at 0, so QF turns the message into code 127.
			if (interactive || !forcePrint)
			{
				_errorMessage = "cannot move `" + path + "': Target already exists";
				return false;
			}

			// With -f the existing entry is removed as RemoveOne would with -r and -f, so an
			// existing directory is deleted with its contents before the move.
			return RemoveOne(path, existing, verbosePrint, true, true);
		}

		private void CopyItems()
		{
			_errorMessage = "copy not supported yet";
			_ret = 127;
		}

		private void RemoveItems()
		{
			var verbosePrint = _options.GetNamedArg("v") != null || _options.GetNamedArg("verbose") != null;
			var forcePrint = _options.GetNamedArg("f") != null || _options.GetNamedArg("force") != null;
			// -r, -R and --recursive are equivalent; -f makes a missing path count as success
			// inside RemoveOne.
			var recursive = _options.GetNamedArg("r") != null || _options.GetNamedArg("R") != null || _options.GetNamedArg("recursive") != null;

			if (_options.Parameters.Count == 0)
			{
				_errorMessage = "missing operand";
				_ret = 1;
				return;
			}

			foreach (string item in _options.Parameters)
			{
				var path = _fs.XD(_currentPath, item);
				// Processing stops at the first failing path; RemoveOne has already set
				// _errorMessage, and _ret 1 becomes the exit code.
				if (!RemoveOne(path, null, verbosePrint, forcePrint, recursive))
				{
					_ret = 1;
					return;
				}
			}
		}

		/// <summary>
		/// Recursively removes element from storage.
		/// </summary>
		/// <param name="path">Path to element to remove.</param>
		/// <param name="linkInfo">File information (may be reparse point).</param>
		/// <param name="verbosePrint"><c>true</c> - each removed file is printed on output.</param>
		/// <param name="forcePrint"><c>true</c> - do not send prompt on output.</param>
		/// <param name="recursive"><c>true</c> - allow recursive deletion (remove folders with content).</param>
		/// <returns><c>true</c> - if delete finished successfuly.</returns>
		private bool RemoveOne(string path, JPA linkInfo, bool verbosePrint, bool forcePrint, bool recursive)
		{
			string mask;
			path = SplitPath(path, out mask);
			// With a mask, every matching entry except . and .. is removed through a recursive
			// call, and the first failure aborts the loop and returns false.
			if (mask != null)
			{
				JPA dirDotLink = null;
				var e = _fs.O(path, mask);
				try
				{
					while (true)
					{
						var fileLink = _fs.J(e);
						if (fileLink == null)
						{
							break;
						}

						var name = fileLink.T;
						if (name == ".")
						{
							continue;
						}
						if (name == "..")
						{
							continue;
						}

						// Without recursion, directories are not descended into. Only the first
						// one seen is remembered, so that after the files are removed the code
						// below can report it as "Is a directory".
						if (!recursive)
						{
							if (fileLink.O == CPA.Directory)
							{
								if (dirDotLink == null)
								{
									dirDotLink = fileLink;
								}
								continue;
							}
						}

						var currentSubPath = _fs.XD(path, name);
						if (!RemoveOne(currentSubPath, fileLink, verbosePrint, forcePrint, recursive))
						{
							return false;
						}
					}
				}
				finally
				{
					// Runs on every exit from the loop, including the early return after a failed
					// removal, so the enumeration from _fs.O is always passed to _fs.T.
					_fs.T(e, true);
				}

				// Succeeds when recursion was on or no directory matched; otherwise it falls
				// through with the remembered directory as linkInfo, which reaches the Directory
				// case and fails.
				if (recursive || dirDotLink == null)
				{
					return true;
				}

				path = _fs.XD(path, "../" + dirDotLink.T);
				linkInfo = dirDotLink;
			}

			// Callers that already hold the entry (the enumeration above and PrepareMoveTarget)
			// pass it in, so the store is queried only for plain paths.
			if (linkInfo == null)
			{
				linkInfo = _fs.MD(path);
			}

			// Under -f a missing path counts as removed, so "rm -f" on an absent name succeeds.
			if (linkInfo == null)
			{
				if (forcePrint)
					return true;
				_errorMessage = "cannot remove `" + path + "': No such file or directory";
				return false;
			}

			// Entries flagged as reparse points or read-only are refused before any deletion,
			// whatever flags were given.
			if ((linkInfo.C & TPA.R) != 0)
			{
				_errorMessage = "cannot remove `" + path + "': Is a reparse point";
				return false;
			}

			if ((linkInfo.C & TPA.I) != 0)
			{
				_errorMessage = "cannot remove `" + path + "': Is read-only";
				return false;
			}

			switch (linkInfo.O)
			{
				case CPA.File:
					_fs.AD(path);
					if (verbosePrint)
					{
						YF("removed `" + path + "'");
					}
					break;

				// Recursive removal first empties the directory by calling RemoveOne on its path
				// with a trailing separator and "*", which takes the mask branch above. Only then
				// is the directory itself removed.
				case CPA.Directory:
					if (!recursive)
					{
						_errorMessage = "cannot remove `" + path + "': Is a directory";
						return false;
					}
					else
					{
						var allFilesMask = _fs.XD(path, "");
						allFilesMask = allFilesMask + _fs.RD().DirectorySeparatorChar + "*";
						if (!RemoveOne(allFilesMask, null, verbosePrint, forcePrint, recursive))
						{
							return false;
						}

						_fs.FD(path);
						if (verbosePrint)
						{
							YF("removed `" + path + "'");
						}
					}
					break;

				default:
					// Other entry kinds cannot be removed; the kind name appears lowercased in the
					// message.
					_errorMessage = "cannot remove `" + path + "': Is " + linkInfo.O.ToString().ToLower(CultureInfo.InvariantCulture);
					return false;
			}
			return true;
		}

		/// <summary>
		/// Implements ls and dir: each argument, or the current path when none is given, is listed
		/// one line per entry. -l selects format 1 and --full-time format 2, and --full-time wins
		/// when both are given.
		/// </summary>
		private void ListDirectory()
		{
			bool isWinSCP;
			string sshClient;
			// An SSH_CLIENT variable beginning with "WinSCP" changes the isWinSCP value passed to
			// AZA.I for every line.
			bool _ = _context.YF.TryGetValue("SSH_CLIENT", out sshClient);
			if (sshClient != null && sshClient.StartsWith("WinSCP"))
			{
				isWinSCP = true;
			}
			else
			{
				isWinSCP = false;
			}

			var listType = 0;
			if (_options.GetNamedArg("full-time") != null)
			{
				listType = 2;
			}
			else if (_options.GetNamedArg("l") != null)
			{
				listType = 1;
			}

			IEnumerable<string> positionalArgs;
			if (_options.Parameters.Count == 0)
			{
				positionalArgs = new[] { _currentPath };
			}
			else
			{
				positionalArgs = _options.Parameters;
			}

			// Read once, so every line of one listing is formatted against the same current time.
			var currentTime = System.DateTime.Now;
			var s = new System.Text.StringBuilder();

			foreach (var arg in positionalArgs)
			{
				var path = _fs.XD(_currentPath, arg);

				string mask;
				path = SplitPath(path, out mask);
				if (mask == null)
				{
					var linkInfo = _fs.MD(path);
					// Arguments that resolve to nothing are skipped without a message and do not
					// change the exit code.
					if (linkInfo == null)
					{
						continue;
					}

					// A single non-directory entry produces one line of its own instead of an
					// enumeration.
					if (linkInfo.O != CPA.Directory)
					{
						s.Length = 0;
						AZA.I(s, linkInfo, currentTime, isWinSCP, _server.Q, listType);
						s.Append('\n');
						KF(s.ToString());
						continue;
					}

					// directory
					mask = "*";
				}

				var e = _fs.O(path, mask);
				try
				{
					while (true)
					{
						var fileLink = _fs.J(e);
						if (fileLink == null)
						{
							break;
						}

						// In the default short format the . and .. entries are hidden; -l and
						// --full-time show them.
						if (listType == 0)
						{
							switch (fileLink.T)
							{
								case ".":
								case "..":
									continue;
							}
						}

						// The builder is cleared and reused for each line, and each line is
						// written as soon as it is built.
						s.Length = 0;
						AZA.I(s, fileLink, currentTime, isWinSCP, _server.Q, listType);
						s.Append('\n');
						KF(s.ToString());
					}
				}
				finally
				{
					_fs.T(e, true);
				}
			}
		}
	}
}
