/*
 * Runs one shell-style file command (ls/dir, rm, mv, cp, mkdir, rmdir, passwd) against the
 * connection's file system for the session. dclep picks the handler by the method name. Each
 * handler resolves its operands against the home directory through naming.otxyo. Handlers report
 * failure by setting the shared msg and exitCode fields, which dclep prints and passes to togfx
 * after the handler returns. rm and the forced overwrite in cp/mv share removeCommandProcessItem,
 * which expands a trailing wildcard and recurses into directories.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Rebex.IO;

namespace wvwnv
{
    /// <summary>
    /// Encapsulates a user unix-like command session such as 'ls', 'mkdir' etc.
    /// </summary>
    internal class qdszc : npdep
    {
        readonly pczks con;
        readonly string method;
        /// <summary>
        /// Parsed command line: fkjpd and usezn are read as options and mevru as operands;
        /// copyOrMove removes the target from mevru in place.
        /// </summary>
        readonly wyjvh cmdArgs;

        readonly zruuv cout;
        readonly string homeDir;
        readonly gtqyn fs;
        readonly fkxil naming;

        /// <summary>
        /// Error text set by a handler; when it is non-null, dclep prints it as "method: msg" and
        /// forces a nonzero exit code.
        /// </summary>
        string msg;
        /// <summary>
        /// Stays 0 unless a handler sets it; a msg left with exitCode 0 ends up reported with 127.
        /// </summary>
        int exitCode;

        /// <summary>
        /// Holds both separator characters of the naming scheme, or one when they are equal, so
        /// splitting and trimming accept either separator.
        /// </summary>
        readonly char[] separatorChars;

        private string splitPattern(string path, out string pattern)
        {
            // split path and pattern
            int pos = path.LastIndexOfAny(separatorChars);
            // IndexOfAny returns -1 when nothing is found, and -1 is also <= pos. So both "no
            // wildcard at all" and "wildcard only in directory parts" keep the path whole.
            if (path.IndexOfAny(wildcardMatchers, pos + 1) <= pos)
            {
                pattern = null;
                return path;
            }
            pattern = path.Substring(pos + 1);
            
            path = path.Substring(0, pos);
            return path;
        }

        public qdszc(pczks con, string method, wyjvh args) : base(con)
        {
            this.con = con;
            this.method = method;
            this.cmdArgs = args;

            this.cout = con.sysbt;
            this.homeDir = con.rjcmk;
            this.fs = con.bjzdr;
            this.naming = fs.pdgwf();
            separatorChars = naming.cwmxo == naming.zhwdu
                ? new[] {naming.cwmxo}
                : new[] {naming.cwmxo, naming.zhwdu};
        }

        /// <summary>
        /// A handler's exception becomes a message with exit code 127, so the command ends through
        /// togfx with a code either way. The trim turns "Access denied.\n" into "Access denied".
        /// </summary>
        protected override void dclep()
        {
            try
            {
                switch (method)
                {
                    case "ls":
                    case "dir":
                        dirCommand();
                        break;

                    case "rm":
                        removeCommand();
                        break;

                    case "mv":
                        renameCommand();
                        break;

                    case "cp":
                        copyCommand();
                        break;

                    case "mkdir":
                        mkdirCommand();
                        break;
                        
                    case "rmdir":
                        rmdirCommand();
                        break;

                    case "passwd":
                        changePasswordCommand();
                        break;
                }
            }
            catch (Exception ex)
            {
                msg = "error in `" + method + "': " + ex.Message.TrimEnd(' ', '\n', '.');
                exitCode = 127;
            }

            if (msg != null)
            {
                WriteLine("{0}: {1}", method, msg);
                // Handlers that set msg without an exit code, such as passwd or the "same file"
                // case of cp/mv, end here with 127.
                if (exitCode == 0)
                    exitCode = 127;
            }

            togfx(exitCode);
        }

        /// <summary>
        /// Handles '$ passwd' command.
        /// </summary>
        private void changePasswordCommand()
        {
            // exitCode stays 0, so dclep reports this text with exit code 127.
            msg = "Password changing not supported yet.";
        }

        /// <summary>
        /// Without -p/--parents each operand is created directly; with it, every missing ancestor
        /// is created first.
        /// </summary>
        private void mkdirCommand()
        {
            bool makeParents = cmdArgs.usezn.Contains("p") || cmdArgs.usezn.Contains("parents");
            foreach (string name in cmdArgs.mevru)
            {
                string path = naming.otxyo(homeDir, name);
                // Trailing separators are trimmed so "a/b/" and "a/b" create the same directory; a
                // path made only of separators becomes empty and is skipped.
                path = path.TrimEnd(this.separatorChars);
                if (path.Length == 0)
                    continue;

                if (!makeParents)
                {
                    fs.jgylx(path);
                    continue;
                }

                // The scan starts at pos + 1, so a separator at index 0 is never taken as a
                // prefix. Example "/a/b/c": prefixes "/a" and "/a/b" are checked and created if
                // absent, and the full path is created when pos becomes -1.
                int pos = 0;
                for (;;)
                {
                    pos = path.IndexOfAny(separatorChars, pos + 1);
                    if (pos == -1)
                    {
                        createDirectory(path);
                        break;
                    }
                    string part = path.Substring(0, pos);

                    ifuyx item = fs.wmbxv(part);
                    // Existing prefixes are skipped; continue moves to the next separator, not to
                    // the next operand.
                    if (item != null) continue;
                    createDirectory(part);
                }
            }
        }

        /// <summary>
        /// Creates one directory and ignores only the DirectoryAlreadyExists error code, so -p
        /// succeeds when the final path already exists; other errors propagate to dclep.
        /// </summary>
        private void createDirectory(string part)
        {
            try
            {
                fs.jgylx(part);
            }
            catch (iefxd ex)
            {
                if (ex.njiip != ebqtu.DirectoryAlreadyExists) throw;
            }
        }

        /// <summary>
        /// Each resolved operand goes straight to fs.ynjdj; errors surface through dclep's catch.
        /// </summary>
        private void rmdirCommand()
        {
            foreach (string name in cmdArgs.mevru)
            {
                string text = naming.otxyo(homeDir, name);
                this.fs.ynjdj(text);
            }
        }

        private void copyCommand()
        {
            copyOrMove(false);
        }

        private void renameCommand()
        {
            copyOrMove(true);
        }

        /// <summary>
        /// Shared by cp and mv. moveMode only picks the verb in messages and chooses fs.mezvg or
        /// fs.gikkw. Sources are handled in order, and the first one that fails stops the rest,
        /// leaving earlier ones done.
        /// </summary>
        private void copyOrMove(bool moveMode)
        {
            // Counted before the target is taken out of the list, so there is at least one source
            // afterwards.
            if (cmdArgs.mevru.Count < 2)
            {
                msg = "missing operand";
                exitCode = 1;
                return;
            }
            string word1 = moveMode ? "move" : "copy";

            // mv file target  -or-
            // mv file1 file2 file3 targetdir
            // cp file1 file2 file3 targetdir

            string messageTg = cmdArgs.fkjpd("target-directory");
            // With -t the first operand becomes the target, and combining it with
            // --target-directory is refused. Without either option, the last operand is the
            // target.
            if (cmdArgs.fkjpd("t") != null)
            {
                if (messageTg != null)
                {
                    msg = "duplicate target";
                    exitCode = 1;
                    return;
                }

                messageTg = cmdArgs.mevru[0];
                cmdArgs.mevru.RemoveAt(0);
            }
            if (messageTg == null)
            {
                int last = cmdArgs.mevru.Count - 1;
                messageTg = cmdArgs.mevru[last];
                cmdArgs.mevru.RemoveAt(last);
            }

            bool verbose = cmdArgs.fkjpd("v") != null || cmdArgs.fkjpd("verbose") != null;
            bool force = cmdArgs.fkjpd("f") != null || cmdArgs.fkjpd("force") != null;
            // interactive only makes an existing target an error in clearingOldFile; nothing
            // prompts.
            bool interactive = cmdArgs.fkjpd("i") != null || cmdArgs.fkjpd("interactive") != null;

            // oldPath keeps the target as typed for messages, while messageTg becomes the resolved
            // path.
            string oldPath = messageTg;
            messageTg = naming.otxyo(homeDir, messageTg);
            ifuyx error2Item = fs.wmbxv(messageTg);
            // With more than one source, the target has to be an existing directory.
            if (cmdArgs.mevru.Count > 1)
            {
                // target directory specified

                if (error2Item == null? true: error2Item.owkud != Rebex.IO.ItemType.Directory)
                {
                    msg = qpukl.dhayh("cannot {0}: Target `{1}' is not a directory", word1, messageTg);
                    exitCode = 1;
                    return;
                }
            }
            // An existing target of a type other than file or directory stops the command before
            // any source is handled.
            if (error2Item != null)
            {
                // target has a different type of item than 'directory' and 'file' -> error
                if (error2Item.owkud != Rebex.IO.ItemType.Directory && error2Item.owkud != Rebex.IO.ItemType.File)
                {
                    msg = qpukl.wksiy("cannot {0}: Target `{1}' is {2}", word1, messageTg,
                        error2Item.owkud.ToString().ToLower(CultureInfo.InvariantCulture));
                    exitCode = 1;
                    return;
                }
            }
            string target;
            ifuyx sourceItem;
            foreach (string name in cmdArgs.mevru)
            {
                // copy each parameter to the target

                string source = naming.otxyo(homeDir, name);

                sourceItem = fs.wmbxv(source);
                if (sourceItem == null)
                {
                    msg = qpukl.dhayh("cannot {0} `{1}': No such file or directory", word1, source);
                    exitCode = 1;
                    return;
                }

                // target restarts from the resolved target for each source, because the cases
                // below may append the source's name to it.
                target = messageTg;
                switch (sourceItem.owkud)
                {
                    // A file goes under the target when the target is a directory; otherwise the
                    // target is its new name. Identical resolved paths end with a message but no
                    // exit code, so dclep uses 127.
                    case Rebex.IO.ItemType.File:
                        // copying a file

                        if (error2Item != null && error2Item.owkud == Rebex.IO.ItemType.Directory)
                        {
                            // if target is a directory, copy this file under this directory
                            target = naming.otxyo(messageTg, sourceItem.vangm);
                        }

                        // check that source and target are not the same file
                        if (source == target)
                        {
                            msg = qpukl.wksiy("`{1}' and `{2}' are the same file", word1, name,
                                oldPath);
                            return;
                        }
                        break;

                    // A directory source needs an existing target to be a directory and then lands
                    // under it by name; a missing target becomes the directory's new name.
                    case Rebex.IO.ItemType.Directory:
                        // copying a directory

                        if (error2Item != null)
                        {
                            if (error2Item.owkud != Rebex.IO.ItemType.Directory)
                            {
                                msg = qpukl.dhayh("cannot {0} `{1}': Target is a file", word1, source);
                                exitCode = 1;
                                return;
                            }
                            target = naming.otxyo(messageTg, sourceItem.vangm);
                        }

                        // Only when the source differs from both the final target and the target
                        // directory does break go on to the copy; "cp d d" makes source equal
                        // messageTg and reaches the message below.
                        if (source != target && source != messageTg)
                        {
                            break;
                        }
                        {
                        msg = qpukl.wksiy("cannot {0} a directory `{1}' into itself `{2}'", word1, name, oldPath);
                        return;
                        }
                    default:
                        // not a file nor a directory: irregular file or other bad operation
                        msg = qpukl.wksiy("cannot {0} `{1}': Is {2}", word1, source,
                            sourceItem.owkud.ToString().ToLower(CultureInfo.InvariantCulture));
                        exitCode = 1;
                        return;
                }

                // An existing target is refused unless -f was given without -i; in that case it is
                // removed first, recursively.
                if (!clearingOldFile(word1, source, target,
                    verbose, force, interactive))
                {
                    return;
                }

                if (moveMode)
                {
                    fs.mezvg(source, target);
                }
                else
                {
                    fs.gikkw(source, target);
                }

                if (verbose)
                {
                    WriteLine(qpukl.wksiy("`{1}' -> `{2}'", word1, source, target));
                }
            }
        }

        
        /// <summary>
        /// Find a file on target and attempt to clear it.
        /// </summary>
        /// <param name="verb">Name of the operation (for error messages).</param>
        /// <param name="source">Absolute path of source item.</param>
        /// <param name="target">Absolute path of target item.</param>
        /// <param name="verbose">Verbose mode (-v).</param>
        /// <param name="force">Force mode (-f)</param>
        /// <param name="interactive">Interactive mode (-i).</param>
        /// <returns>true = continue, false = abort</returns>
        private bool clearingOldFile(string verb, string source, string target, bool verbose, bool force, bool interactive)
        {
            // Returns true when nothing exists at target. On a false return msg is set but
            // exitCode is not, so dclep ends with 127.
            var targetItem = fs.wmbxv(target);
            if (targetItem == null)
                return true;

            // target exists
            if (interactive || !force)
            {
                msg = qpukl.wksiy("cannot {0} `{1}': Target `{2}' already exists",
                    verb, source, target);
                return false;
            }


            // forced and non-interactive: remove the existing target

            return removeCommandProcessItem(target,
                targetItem, verbose, true, true /* recursive and forced */ );


        }

        /// <summary>
        /// -v prints each removal, -f treats a missing path as success, and -r/-R/--recursive
        /// allows directories.
        /// </summary>
        private void removeCommand()
        {
            bool verbose = cmdArgs.fkjpd("v") != null || cmdArgs.fkjpd("verbose") != null;
            bool force = cmdArgs.fkjpd("f") != null || cmdArgs.fkjpd("force") != null;
            bool recursive = cmdArgs.fkjpd("r") != null || cmdArgs.fkjpd("R") != null || cmdArgs.fkjpd("recursive") != null;

            if (cmdArgs.mevru.Count == 0)
            {
                msg = "missing operand";
                exitCode = 1;
                return;
            }

            foreach (string name in cmdArgs.mevru)
            {
                string text = naming.otxyo(homeDir, name);

                // The first operand that fails stops the loop with exit code 1; earlier operands
                // stay removed.
                if (!this.removeCommandProcessItem(text, null, verbose, force, recursive))
                {
                    exitCode = 1;
                    return;
                }
            }
        }


        /// <summary>
        /// Removes one path, or every match when its last component holds a wildcard. item may
        /// carry an entry already known from a listing, which avoids a second lookup; null means
        /// look it up.
        /// </summary>
        private bool removeCommandProcessItem(string path, ifuyx item, bool verbose, bool force, bool recursive)
        {
            string remainder;
            path = splitPattern(path, out remainder);
            if (remainder != null)
            {
                ifuyx directory1File = null;
                // Matches are removed while the listing is open, and the search is released with
                // mxnmj(true) in finally even on an early return.
                tkwpt search = fs.ivcdg(path, remainder);
                try
                {
                    ifuyx entry;
                    while ((entry = search.mjncb()) != null)
                    {
                        string path2 = entry.vangm;
                        
                        if (path2 == "." || path2 == "..") continue;

                        // Without recursion, matched directories are not removed; the first one is
                        // kept so an error can be reported after the other matches are gone.
                        if (!recursive && entry.owkud == Rebex.IO.ItemType.Directory)
                        {
                            if (directory1File == null)
                                directory1File = entry;
                        }
                        else
                        {
                            string path_part = naming.otxyo(path, path2);
                            if (!removeCommandProcessItem(path_part, entry, verbose, force, recursive)) return false;
                        }
                        
                    }
                }
                finally
                {
                    ((vtffz)search).mxnmj(true);
                }
                // When a directory was skipped, processing goes on with it as item, and the
                // Directory case below fails with "Is a directory".
                if (recursive || directory1File == null)
                    return true;
                path = naming.otxyo(path, "../" + directory1File.vangm);
                item = directory1File;
            }

            // check properties of target before operation if we didn't already list the directory
            if (item == null)
                item = fs.wmbxv(path);

            // item does not exist
            if (item == null)
            {
                if (force)
                    return true;
                msg = "cannot remove `" + path + "': No such file or directory";
                return false;
            }

            // Reparse points are refused rather than removed.
            if (((int)item.dkcgy & (int)FileAttributes.ReparsePoint) != 0)
            {
                msg = "cannot remove `" + path + "': Is a reparse point";
                return false;
            }
            // Bit 1 is FileAttributes.ReadOnly; read-only items are refused.
            if (((int)item.dkcgy & 1) != (0) /* readonly */ ) {
                msg = "cannot remove `" + path + "': Is read-only";
                return false;
            }
            string text2;
            switch (item.owkud)
            {
                case Rebex.IO.ItemType.File:
                    // 'rm' normally does not remove a directory unless 'rmdir' is used
                    fs.vdhln(path);
                    if (verbose)
                        WriteLine("removed `" + path + "'");
                    break;

                // The contents go first: recursing on the path plus separator plus "*" runs the
                // wildcard branch above. Only then is the emptied directory removed with fs.ynjdj.
                case Rebex.IO.ItemType.Directory:
                    if (!recursive)
                    {
                        msg = "cannot remove `" + path + "': Is a directory";
                        return false;
                    }

                    text2 = naming.otxyo(path, "");

                    text2 += naming.cwmxo + "*";

                    if (!removeCommandProcessItem(text2, null, verbose, force, recursive)) return false;

                    fs.ynjdj(path);
                    if (verbose)
                        WriteLine("removed `" + path + "'");
                    break;
                // Any other item type is refused with its type name.
                default:
                    msg = "cannot remove `" + path + "': Is " + item.owkud.ToString().ToLower(CultureInfo.InvariantCulture);
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Handles '$ ls' and '$ dir' commands.
        /// </summary>
        private void dirCommand()
        {
            // winscpHack is true when the client's SSH_CLIENT value starts with "WinSCP"; it is
            // passed to the line formatter.
            bool winscpHack;
            string winscpVersion;
            con.ffbpx.TryGetValue("SSH_CLIENT", out winscpVersion);
            if (winscpVersion != null && winscpVersion.StartsWith("WinSCP"))
            {
                winscpHack = true;
            }
            else
            {
                winscpHack = false;
            }
            
            // --full-time gives level 2 and takes precedence over -l, which gives 1; level 0 is
            // the short form.
            int level = 0;
            IEnumerable<string> arr;
            if (cmdArgs.fkjpd("full-time") != null)
            {
                level = 2;
            }
            else if (cmdArgs.fkjpd("l") != null)
            {
                level = 1;
            }
            // With no operands the home directory is listed.
            if (cmdArgs.mevru.Count == 0)
            {
                arr = new[] { homeDir };
            }
            else
            {
                arr = cmdArgs.mevru;
            }

            // The time is read once, so every line of this listing is formatted against the same
            // reference time.
            var date2 = DateTime.Now;
            StringBuilder stringBuilder=new StringBuilder();
            foreach (string name in arr)
            {
                string path=naming.otxyo(homeDir, name);
                string pattern;
                path = splitPattern(path, out pattern);
                // Without a wildcard, a missing path is skipped silently, a non-directory prints
                // as one line, and a directory is listed with "*".
                if (pattern == null)
                {
                    ifuyx item = fs.wmbxv(path);
                    if (item == null) continue;
                    if (item.owkud != Rebex.IO.ItemType.Directory)
                    {
                        stringBuilder.Length=0;
                        xosce.okssr(stringBuilder, item, date2, winscpHack, this.cout, level);
                        stringBuilder.Append('\n');
                        Write(stringBuilder.ToString());
                        continue;
                    }
                    pattern = "*";
                }

                var search = fs.ivcdg(path, pattern);
                try
                {
                    ifuyx entry;

                    while ((entry = search.mjncb()) != null)
                    {
                        // The short form hides "." and ".."; the long forms keep them.
                        if (level == 0)
                        {
                            switch (entry.vangm)
                            {
                                case ".": continue;
                                case "..": continue;
                            }
                        }

                        // The builder is cleared and reused for every line.
                        stringBuilder.Length = 0;
                        xosce.okssr(stringBuilder, entry, date2, winscpHack, this.cout, level);
                        stringBuilder.Append('\n');
                        Write(stringBuilder.ToString());
                    }
                }
                finally
                {
                    ((vtffz)search).mxnmj(true);
                }
            }
        }

        /// <summary>
        /// Also read by splitPattern; as a static field it is set before any instance runs.
        /// </summary>
        private static readonly char[] wildcardMatchers = new[] { '*', '?' };
    }
}
