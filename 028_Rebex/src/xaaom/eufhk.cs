/*
 * Runs one shell file command against the session's virtual file system and ends with an exit
 * code. The commands are ls or dir, rm, mv, cp, mkdir, rmdir and passwd. iknws picks the method by
 * command name. Expected problems set errorMessage and exitCode, while exceptions thrown inside a
 * command become a message with code 127. Operands are resolved against the session's current path
 * with vbxxp. SplitPattern turns a wildcard in the last path segment into a directory plus a
 * pattern for enumeration through jchyh. RemoveItem serves rm and also clears an existing
 * destination for cp and mv.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Rebex.IO;

namespace xaaom
{
    internal class eufhk : jyrdz
    {
        private readonly mitdg session;
        private readonly string commandName;
        private readonly lzphq arguments;
        private readonly xdrhy server;
        private readonly string currentPath;
        private readonly xwcpb fileSystem;
        /// <summary>
        /// Set by a failing command method. iknws prints it and, if exitCode is still 0, replaces
        /// that 0 with 127.
        /// </summary>
        private string errorMessage;
        /// <summary>
        /// Stays 0 on success. Usage and lookup errors set it to 1, and exceptions or a message
        /// left without a code end as 127.
        /// </summary>
        private int exitCode;
        private static readonly char[] WildcardChars = new char[] { '*', '?' };
        private readonly rqhth pathHelper;
        private readonly char[] separators;

        private string SplitPattern(string path, out string pattern)
        {
            int lastSeparator = path.LastIndexOfAny(separators);
            // IndexOfAny returns -1 when no wildcard follows the last separator, and -1 is never
            // above lastSeparator, which is at least -1. Any hit lies past the separator, so this
            // one test covers both outcomes.
            if (path.IndexOfAny(WildcardChars, lastSeparator + 1) <= lastSeparator)
            {
                pattern = null;
                return path;
            }
            pattern = path[(lastSeparator + 1)..];
            path = path[..lastSeparator];

            return path;
        }

        public eufhk(mitdg session, xdrhy server, string commandName, lzphq arguments) : base(session)
        {
            this.session = session;
            this.commandName = commandName;
            this.arguments = arguments;
            this.server = server;
            // The current path, file system and path helper are copied once here, so resolution
            // for this command uses the values from construction time.
            currentPath = session.pmgqk;
            fileSystem = session.uixnm;
            pathHelper = fileSystem.kkkhw();
            // The helper reports two separator characters. When they are equal only one is kept,
            // so trimming and searching use the distinct set.
            if (pathHelper.xhkzn == pathHelper.ebjqn)
            {
                separators = new char[] { pathHelper.xhkzn };
            }
            else
            {
                separators = new char[] { pathHelper.xhkzn, pathHelper.ebjqn };
            }
        }

        /// <summary>
        /// Unknown command names fall through the switch without a message and exit with 0.
        /// </summary>
        protected override void iknws()
        {
            try
            {
                switch (commandName)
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
                // Trailing dots, spaces and newlines are trimmed off the exception text before it
                // is wrapped with the command name.
                errorMessage = string.Concat("error in `", commandName, "': ", ex.Message.TrimEnd('.', ' ', '\n'));
                exitCode = 127;
            }

            if (errorMessage != null)
            {
                // The message is written with tkvhv only while xkqyl is false; the exit code is
                // adjusted either way.
                if (!xkqyl)
                {
                    tkvhv("{0}: {1}", commandName, errorMessage);
                }
                // Some paths set only a message and leave exitCode at 0: passwd, and the
                // same-file, into-itself and already-exists cases of cp and mv. This turns them
                // into 127.
                if (exitCode == 0)
                {
                    exitCode = 127;
                }
            }

            upuvo(exitCode);
        }

        private void ChangePassword()
        {
            errorMessage = "Password changing not supported yet.";
        }

        private void MakeDirectories()
        {
            // -p or --parents switches to creating each missing ancestor; biyap is checked for
            // both spellings.
            bool parents = arguments.biyap.Contains("p") || arguments.biyap.Contains("parents");
            foreach (string n in arguments.xbbrh)
            {
                string path = pathHelper.vbxxp(currentPath, n);
                // Trailing separators are trimmed so "a/b/" names the same directory as "a/b". A
                // path made only of separators becomes empty and is skipped.
                path = path.TrimEnd(separators);
                if (path.Length == 0)
                {
                    continue;
                }
                if (!parents)
                {
                    // Without -p the directory is created directly, so any failure throws to
                    // iknws, which reports it with code 127.
                    fileSystem.bqnns(path);
                }
                else
                {
                    // k starts at 0 and each search begins at k + 1, so a separator at index 0
                    // never yields an empty prefix. For "/a/b/c" the prefixes are "/a" (k = 2) and
                    // "/a/b" (k = 4). No separator follows, so the full path is created last.
                    int k = 0;
                    while (true)
                    {
                        k = path.IndexOfAny(separators, k + 1);
                        if (k == -1)
                        {
                            CreateDirectoryIfMissing(path);
                            break;
                        }

                        string path2 = path[..k];
                        // Prefixes that already exist are not created again. The final path goes
                        // through CreateDirectoryIfMissing, so an existing directory there is not
                        // an error.
                        if (fileSystem.luygm(path2) == null)
                        {
                            CreateDirectoryIfMissing(path2);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creation failures are ignored only when the path already exists as a directory. Every
        /// other failure reaches the caller.
        /// </summary>
        private void CreateDirectoryIfMissing(string path)
        {
            try
            {
                fileSystem.bqnns(path);
            }
            catch (FilesystemException)
            {
                // The item is looked up only after the create failed. 'throw;' rethrows the
                // original FilesystemException.
                omftc existing = fileSystem.luygm(path);
                if (existing == null || existing.peuxm != ItemType.Directory)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Each operand is resolved and passed to qtgvr in order. The first exception stops the
        /// loop, and directories already removed stay removed.
        /// </summary>
        private void RemoveDirectories()
        {
            foreach (string n in arguments.xbbrh)
            {
                string path = pathHelper.vbxxp(currentPath, n);
                fileSystem.qtgvr(path);
            }
        }

        private void Copy()
        {
            CopyOrMove(move: false);
        }

        private void Move()
        {
            CopyOrMove(move: true);
        }

        /// <summary>
        /// Shared by cp and mv. It picks the target, checks it against the number and kinds of
        /// sources, then copies or moves each source in order. It stops at the first error, and
        /// sources handled before that error stay done.
        /// </summary>
        private void CopyOrMove(bool move)
        {
            // The count is checked before the target is taken out of the operand list, so at least
            // two operands are needed in every form.
            if (arguments.xbbrh.Count < 2)
            {
                errorMessage = "missing operand";
                exitCode = 1;
            }
            else
            {
                string operation = (move ? "move" : "copy");

                // With -t the first operand becomes the target. With --target-directory the target
                // is that option's value. Otherwise the last operand is taken, so "cp a b dir"
                // copies a and b into "dir".
                string targetPath = arguments.xzxgm("target-directory");
                if (arguments.xzxgm("t") != null)
                {
                    // Giving both -t and --target-directory is rejected with exit code 1.
                    if (targetPath != null)
                    {
                        errorMessage = "duplicate target";
                        exitCode = 1;
                        return;
                    }

                    targetPath = arguments.xbbrh[0];
                    arguments.xbbrh.RemoveAt(0);
                }
                else if (targetPath == null)
                {
                    int lastIndex = arguments.xbbrh.Count - 1;
                    targetPath = arguments.xbbrh[lastIndex];
                    arguments.xbbrh.RemoveAt(lastIndex);
                }

                bool verbose = arguments.xzxgm("v") != null || arguments.xzxgm("verbose") != null;
                bool force = arguments.xzxgm("f") != null || arguments.xzxgm("force") != null;
                bool interactive = arguments.xzxgm("i") != null || arguments.xzxgm("interactive") != null;

                // The unresolved text is kept for the same-file and into-itself messages, which
                // echo the operand as typed.
                string targetArgument = targetPath;
                targetPath = pathHelper.vbxxp(currentPath, targetPath);
                omftc targetItem = fileSystem.luygm(targetPath);
                // Several sources need an existing directory as target. A single source may target
                // a missing path, which then becomes its new name.
                if (arguments.xbbrh.Count > 1 && (targetItem == null || targetItem.peuxm != ItemType.Directory))
                {
                    errorMessage = qugru.jzdrp("cannot {0}: Target `{1}' is not a directory", operation, targetPath);
                    exitCode = 1;
                    return;
                }

                // An existing target that is neither a file nor a directory is refused, and the
                // message gives its item type in lower case.
                if (targetItem != null && targetItem.peuxm != ItemType.Directory && targetItem.peuxm != ItemType.File)
                {
                    errorMessage = qugru.mumuv("cannot {0}: Target `{1}' is {2}", operation, targetPath, targetItem.peuxm.ToString().ToLowerInvariant());
                    exitCode = 1;
                    return;
                }

                for (int i = 0; i < arguments.xbbrh.Count; i++)
                {
                    string text = arguments.xbbrh[i];
                    string sourcePath = pathHelper.vbxxp(currentPath, text);
                    omftc sourceItem = fileSystem.luygm(sourcePath);
                    if (sourceItem == null)
                    {
                        errorMessage = qugru.jzdrp("cannot {0} `{1}': No such file or directory", operation, sourcePath);
                        exitCode = 1;
                        return;
                    }

                    // The destination starts as the target itself. It becomes target plus the
                    // source's jgykk when the target is an existing directory.
                    string destinationPath = targetPath;
                    switch (sourceItem.peuxm)
                    {
                        case ItemType.File:
                            if (targetItem != null && targetItem.peuxm == ItemType.Directory)
                            {
                                destinationPath = pathHelper.vbxxp(targetPath, sourceItem.jgykk);
                            }
                            // This case sets only the message, so iknws ends with 127. The
                            // operation string fills {0}, which this format does not use.
                            if (sourcePath == destinationPath)
                            {
                                errorMessage = qugru.mumuv("`{1}' and `{2}' are the same file", operation, text, targetArgument);
                                return;
                            }
                            break;
                        case ItemType.Directory:
                            // A directory may go into an existing directory, as a child named
                            // after the source, or to a missing path. Onto an existing file it is
                            // refused.
                            if (targetItem != null)
                            {
                                if (targetItem.peuxm != ItemType.Directory)
                                {
                                    errorMessage = qugru.jzdrp("cannot {0} `{1}': Target is a file", operation, sourcePath);
                                    exitCode = 1;
                                    return;
                                }
                                destinationPath = pathHelper.vbxxp(targetPath, sourceItem.jgykk);
                            }
                            // Also refuses when the source is the target itself. For "mv d d" with
                            // d an existing directory, the destination is d/d and the source
                            // equals the target.
                            if (sourcePath == destinationPath || sourcePath == targetPath)
                            {
                                errorMessage = qugru.mumuv("cannot {0} a directory `{1}' into itself `{2}'", operation, text, targetArgument);
                                return;
                            }
                            break;
                        default:
                            errorMessage = qugru.mumuv("cannot {0} `{1}': Is {2}", operation, sourcePath, sourceItem.peuxm.ToString().ToLowerInvariant());
                            exitCode = 1;
                            return;
                    }

                    // A false result has already set errorMessage. Breaking ends the command,
                    // since nothing follows the loop.
                    if (!CheckTarget(operation, sourcePath, destinationPath, verbose, force, interactive))
                    {
                        break;
                    }
                    if (move)
                    {
                        // exvri moves and xdauc copies. They run only after CheckTarget found the
                        // destination free or cleared it.
                        fileSystem.exvri(sourcePath, destinationPath);
                    }
                    else
                    {
                        fileSystem.xdauc(sourcePath, destinationPath);
                    }
                    if (verbose)
                    {
                        tkvhv(qugru.mumuv("`{1}' -> `{2}'", operation, sourcePath, destinationPath));
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when the destination is free. An existing destination is refused unless -f
        /// is given without -i. With -f it is removed through RemoveItem with force and recursion
        /// on, so an existing directory goes with all its contents.
        /// </summary>
        private bool CheckTarget(string operation, string sourcePath, string targetPath, bool verbose, bool force, bool interactive)
        {
            omftc targetInfo = fileSystem.luygm(targetPath);
            if (targetInfo == null)
            {
                return true;
            }
            if (interactive || !force)
            {
                errorMessage = qugru.mumuv("cannot {0} `{1}': Target `{2}' already exists", operation, sourcePath, targetPath);
                return false;
            }

            return RemoveItem(targetPath, targetInfo, verbose, true, true);
        }

        private void Remove()
        {
            bool verbose = arguments.xzxgm("v") != null || arguments.xzxgm("verbose") != null;
            bool force = arguments.xzxgm("f") != null || arguments.xzxgm("force") != null;
            // -r, -R or --recursive allow directories, and -f makes a missing path count as
            // success. Operands are removed in order, and the first failure sets exit code 1 and
            // stops.
            bool recursive = arguments.xzxgm("r") != null || arguments.xzxgm("R") != null || arguments.xzxgm("recursive") != null;
            if (arguments.xbbrh.Count == 0)
            {
                errorMessage = "missing operand";
                exitCode = 1;
            }
            else
            {
                foreach (string n in arguments.xbbrh)
                {
                    string path = pathHelper.vbxxp(currentPath, n);
                    if (!RemoveItem(path, null, verbose, force, recursive))
                    {
                        exitCode = 1;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Removes one path, which may end in a wildcard pattern. A caller that already has the
        /// entry passes it as item, which skips the luygm lookup. Returns false after setting
        /// errorMessage. Returns true on success, and also for a missing path under force.
        /// </summary>
        private bool RemoveItem(string path, omftc item, bool verbose, bool force, bool recursive)
        {
            path = SplitPattern(path, out string pattern);
            if (pattern != null)
            {
                omftc firstDirectory = null;
                // Each match other than "." and ".." is removed by a recursive call given its
                // entry. Without -r, matched directories are not removed and only the first one is
                // remembered.
                iulev entries = fileSystem.jchyh(path, pattern);
                try
                {
                    while (true)
                    {
                        omftc entry = entries.mnncw();
                        if (entry == null)
                        {
                            break;
                        }
                        string n = entry.jgykk;
                        if (n != "." && n != "..")
                        {
                            if (!recursive && entry.peuxm == ItemType.Directory)
                            {
                                if (firstDirectory == null)
                                {
                                    firstDirectory = entry;
                                }
                            }
                            else
                            {
                                string entryPath = pathHelper.vbxxp(path, n);
                                if (!RemoveItem(entryPath, entry, verbose, force, recursive))
                                {
                                    // The early return still runs the finally below, which calls
                                    // vbnpr on the enumeration.
                                    return false;
                                }
                            }
                        }
                    }
                }
                finally
                {
                    ((ljcep)entries).vbnpr(true);
                }
                // Without -r, a matched directory makes the whole call fail. It goes with item set
                // to that directory into the checks below, where a plain directory hits the
                // non-recursive error. Files matched earlier were already removed by then.
                if (recursive || firstDirectory == null)
                {
                    return true;
                }
                path = pathHelper.vbxxp(path, "../" + firstDirectory.jgykk);
                item = firstDirectory;
            }
            if (item == null)
            {
                item = fileSystem.luygm(path);
            }
            if (item == null)
            {
                // With force, a missing path counts as removed, so rm -f on a missing name
                // succeeds.
                if (force)
                    return true;
                errorMessage = "cannot remove `" + path + "': No such file or directory";
                return false;
            }
            // Reparse points and read-only items are refused even with -f.
            if ((item.lhxyv & FilesystemItemAttributes.ReparsePoint) != 0)
            {
                errorMessage = "cannot remove `" + path + "': Is a reparse point";
                return false;
            }
            if ((item.lhxyv & FilesystemItemAttributes.ReadOnly) != 0)
            {
                errorMessage = "cannot remove `" + path + "': Is read-only";
                return false;
            }
            switch (item.peuxm)
            {
                case ItemType.File:
                    fileSystem.bsxyr(path);
                    if (verbose)
                    {
                        tkvhv("removed `" + path + "'");
                    }
                    break;
                case ItemType.Directory:
                    {
                        if (!recursive)
                        {
                            errorMessage = "cannot remove `" + path + "': Is a directory";
                            return false;
                        }
                        // Builds the path, a separator and "*", so the recursive call takes the
                        // wildcard branch and empties the directory first. qtgvr then removes the
                        // emptied directory. Each nested level repeats this, so stack depth grows
                        // with the depth of the tree.
                        string contentPattern = pathHelper.vbxxp(path, "") + pathHelper.xhkzn + "*";
                        if (!RemoveItem(contentPattern, null, verbose, force, recursive))
                        {
                            return false;
                        }
                        fileSystem.qtgvr(path);
                        if (verbose)
                        {
                            tkvhv("removed `" + path + "'");
                        }
                        break;
                    }
                default:
                    errorMessage = "cannot remove `" + path + "': Is " + item.peuxm.ToString().ToLowerInvariant();
                    return false;
            }

            return true;
        }

        private void List()
        {
            session.qcnkj.TryGetValue("SSH_CLIENT", out string text);
            // The WinSCP flag from the session's SSH_CLIENT value and the detail level are passed
            // to zlphc.crdoq, which formats each line.
            bool winScp = text != null && text.StartsWith("WinSCP", StringComparison.Ordinal);
            // The level is 2 for --full-time, 1 for -l and 0 otherwise; --full-time wins if both
            // are given.
            int detailLevel = 0;
            if (arguments.xzxgm("full-time") != null)
            {
                detailLevel = 2;
            }
            else if (arguments.xzxgm("l") != null)
            {
                detailLevel = 1;
            }
            IEnumerable<string> enumerable;
            if (arguments.xbbrh.Count == 0)
            {
                enumerable = new string[] { currentPath };
            }
            else
            {
                enumerable = arguments.xbbrh;
            }

            // One timestamp is taken for the whole listing, so every line is formatted against the
            // same current time.
            DateTime now = DateTime.Now;
            StringBuilder stringBuilder = new StringBuilder();
            foreach (string argument in enumerable)
            {
                string path = pathHelper.vbxxp(currentPath, argument);
                path = SplitPattern(path, out string pattern);
                // Without a pattern, a missing path is skipped silently and a non-directory prints
                // one line for itself. A directory is listed as if "*" had been given.
                if (pattern == null)
                {
                    omftc item = fileSystem.luygm(path);
                    if (item == null)
                    {
                        continue;
                    }
                    if (item.peuxm != ItemType.Directory)
                    {
                        // The builder is reused; setting Length to 0 clears it for each line.
                        stringBuilder.Length = 0;
                        zlphc.crdoq(stringBuilder, item, now, winScp, server, detailLevel);
                        stringBuilder.Append('\n');
                        sxpyq(stringBuilder.ToString());
                        continue;
                    }

                    pattern = "*";
                }

                iulev entries = fileSystem.jchyh(path, pattern);
                try
                {
                    while (true)
                    {
                        omftc entry = entries.mnncw();
                        if (entry == null)
                        {
                            break;
                        }
                        // At level 0 the "." and ".." entries are hidden; -l and --full-time show
                        // them.
                        if (detailLevel == 0)
                        {
                            string n = entry.jgykk;
                            if (n == "." || n == "..")
                            {
                                continue;
                            }
                        }
                        stringBuilder.Length = 0;
                        zlphc.crdoq(stringBuilder, entry, now, winScp, server, detailLevel);
                        stringBuilder.Append('\n');
                        sxpyq(stringBuilder.ToString());
                    }
                }
                finally
                {
                    ((ljcep)entries).vbnpr(true);
                }
            }
        }
    }
}
