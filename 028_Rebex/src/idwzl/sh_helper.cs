/*
 * Carries out one file-management shell command (listing, removing, copying or moving, creating or
 * removing directories, and a password stub) against the session's virtual file system, then
 * reports an exit code. The constructor snapshots the session's current directory, file system and
 * path tokens, and every operand is resolved against that snapshot with CombinePath. DoProcess
 * dispatches on the command name, and each handler either writes output directly or leaves a text
 * in message and a code in ret. DoProcess then prints any message and always finishes with
 * outExit, turning a message with code 0 into 127.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Rebex.IO;

namespace idwzl
{
    internal class sh_helper : sh_base
    {
        private readonly Session session;
        private readonly string cmd;
        private readonly CmdLineParser parser;
        private readonly ProtocolServerDetails ps;
        /// <summary>
        /// Current directory copied from the session when the helper is built; operands are
        /// resolved against this value, so a later change to session.Path doesn't affect a running
        /// command.
        /// </summary>
        private readonly string _sh_cur_dir;
        private readonly VirtualFileSystem vfs;
        private readonly VirtualPathCommon tokens;
        /// <summary>
        /// Error text set by a handler; when non-null, DoProcess prints it after the command name
        /// and forces a non-zero exit code.
        /// </summary>
        private string message;
        /// <summary>
        /// Exit code passed to outExit; it stays 0 on success.
        /// </summary>
        private int ret;
        /// <summary>
        /// One or two path separator characters from the file system's tokens; the alternate one is
        /// added only when it differs, so searches don't test the same character twice.
        /// </summary>
        private readonly char[] separators;
        
        /// <summary>
        /// Splits a path into folder and wildcard filter when its last segment contains '*' or '?';
        /// otherwise it returns the path unchanged with a null filter. Only the last segment is
        /// searched, because the wildcard search starts after the last separator. Example:
        /// "/a/b*.txt" gives folder "/a" and filter "b*.txt"; "/x*" has its separator at index 0,
        /// so the folder becomes "/" rather than an empty string.
        /// </summary>
        private string SplitPath(string path, out string filter)
        {
            char[] wildcards = new [] { '*', '?' };
            
            int last_sep = path.LastIndexOfAny(separators);
            int last_wc = path.IndexOfAny(wildcards, last_sep + 1);
            
            // IndexOfAny returns -1 when no wildcard follows the last separator, and -1 is never
            // greater than last_sep, so this catches the no-wildcard case.
            if (last_wc <= last_sep)
            {
                filter = null;
                return path;
            }
            
            filter = path.Substring(last_sep + 1);
            path  = path.Substring(0, last_sep == 0 ? 1 : last_sep);

            return path;
        }
        
        public sh_helper(Session session, ProtocolServerDetails ps, string cmd, CmdLineParser parser) :
            base(session)
        {
            this.session = session;
            this.cmd = cmd;
            this.parser = parser;
            this.ps = ps;
            this._sh_cur_dir = session.Path;
            this.vfs = session.Vfs;
            this.tokens = vfs.GetPathTokens();
            
            if (tokens.PathSeparator == tokens.AltPathSeparator)
                separators = new [] { tokens.PathSeparator };
            else
                separators = new [] { tokens.PathSeparator, tokens.AltPathSeparator };
        }
        
        override protected void DoProcess()
        {
            try
            {
                // A command name not listed here falls through with no message and exits with code
                // 0.
                switch (cmd)
                {
                    case "ls": 
                    case "dir":
                        ls();
                        break;
                    
                    case "rm":
                        rm();
                        break;
                    
                    case "mv":
                        mv();
                        break;
                    
                    case "cp":
                        cp();
                        break;
                    
                    case "mkdir":
                        mkdir();
                        break;

                    case "rmdir":
                        rmdir();
                        break;
                    
                    case "passwd":
                        passwd();
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception from a handler becomes the message, with trailing spaces, newlines
                // and dots trimmed so the text reads as one line after the quoted command name.
                message = "error in `" + cmd + "': " + ex.Message.TrimEnd(' ', '\n', '.');
                ret = 127;
            }
            
            if (message != null)
            {
                // The message is not printed once the base reports a disconnect, but the exit code
                // is still adjusted and sent.
                if (!DisconnectCalled)
                    outRaw("{0}: {1}", cmd, message);
                // Handlers that set message without a code, such as passwd or the same-file case
                // in cpmv, end with 127 here.
                if (ret == 0)
                    ret = 127;
            }
            
            outExit(ret);
        }
        
        private void passwd()
        {
            message = "Password changing not supported yet.";
        }
        
        private void mkdir()
        {
            // The -p and --parents switches are read from Options here, while the other handlers
            // query GetOption.
            bool parents = parser.Options.Contains("p") || parser.Options.Contains("parents");
            string path;
            
            foreach (string param in parser.Params)
            {
                path = tokens.CombinePath(_sh_cur_dir, param);
                // Trailing separators are stripped so "dir/" creates "dir"; an operand that
                // resolves to only separators, such as the root, becomes empty and is skipped.
                path = path.TrimEnd(separators);
                if (path.Length == 0)
                    continue;
                
                if (!parents)
                    vfs.CreateDirectory(path);
                else
                {
                    // Walks the path one separator at a time, creating each missing ancestor, then
                    // the full path. Starting the search at ofs + 1 skips a leading separator, so
                    // the root itself is never created. Example: "/a/b/c" checks "/a" at ofs 2 and
                    // "/a/b" at ofs 4, then creates "/a/b/c" when no separator remains.
                    int ofs = 0;
                    while (true)
                    {
                        ofs = path.IndexOfAny(separators, ofs + 1);
                        if (ofs == -1)
                        {
                            // The full path goes through mkdir_ignore_exists, so with -p an
                            // already existing directory is not an error.
                            mkdir_ignore_exists(path);
                            break;
                        }
                        
                        string subpath = path.Substring(0, ofs);
                        FileSystemItem item = vfs.FindItem(subpath);
                        if (item == null)
                        {
                            mkdir_ignore_exists(subpath);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Creates a directory and swallows only the ItemAlreadyExists status; any other file
        /// system failure still propagates to DoProcess.
        /// </summary>
        private void mkdir_ignore_exists(string path)
        {
            try
            {
                vfs.CreateDirectory(path);
            }
            catch (FilesystemException ex)
            {
                if (ex.Status != FilesystemExceptionStatus.ItemAlreadyExists)
                    throw;
            }
        }
        
        /// <summary>
        /// Deletes each operand in order; the first failure throws, and the remaining operands are
        /// not processed.
        /// </summary>
        private void rmdir()
        {
            string path;

            foreach (string param in parser.Params)
            {
                path = tokens.CombinePath(_sh_cur_dir, param);
                vfs.DeleteDirectory(path);
            }
        }
        
        private void cp()
        {
            cpmv(false);
        }

        private void mv()
        {
            cpmv(true);
        }
        
        /// <summary>
        /// Shared body of cp and mv: picks the target, checks that it fits the sources, then copies
        /// or moves each source in turn. It stops at the first problem, leaving earlier sources
        /// already copied or moved.
        /// </summary>
        private void cpmv(bool move)
        {
            // At least two operands are needed before the target is taken out of the list, so at
            // least one source always remains.
            if (parser.Params.Count < 2)
            {
                message = "missing operand";
                ret = 1;
                return;
            }
            
            string s_cmd = move ? "move" : "copy";
            // The target comes from the target-directory option value, else from the first operand
            // when -t is present, else from the last operand, as in "cp a b dst".
            string target = parser.GetOption("target-directory");
            if (parser.GetOption("t") != null)
            {
                // Giving both target forms is rejected rather than picking one of them.
                if (target != null)
                {
                    message = "duplicate target";
                    ret = 1;
                    return;
                }
                
                target = parser.Params[0];
                parser.Params.RemoveAt(0);
            }

            if (target == null)
            {
                int last = parser.Params.Count - 1;
                target = parser.Params[last];
                parser.Params.RemoveAt(last);
            }
            
            bool verbose = 
                parser.GetOption("v") != null ||
                parser.GetOption("verbose") != null;
                
            bool force = 
                parser.GetOption("f") != null ||
                parser.GetOption("force") != null;

            bool interactive = 
                parser.GetOption("i") != null ||
                parser.GetOption("interactive") != null;

            // The operand as typed is kept for the same-file and into-itself messages, while
            // target becomes the resolved path.
            string orig_target = target;

            target = tokens.CombinePath(_sh_cur_dir, target);            
            FileSystemItem target_item = vfs.FindItem(target);
            
            // With more than one source, the target must be an existing folder, since each source
            // is placed under it by name.
            if (parser.Params.Count > 1)
            {
                if (target_item == null || target_item.ItemType != ItemType.Folder)
                {
                    message = string.Format("cannot {0}: Target `{1}' is not a directory", s_cmd, target);
                    ret = 1;
                    return;
                }
            }
            
            // A target that exists but is neither file nor folder is refused, and its ItemType
            // name appears in lower case in the message.
            if (target_item != null && target_item.ItemType != ItemType.Folder && target_item.ItemType != ItemType.File)
            {
                message = string.Format(
                    "cannot {0}: Target `{1}' is {2}",
                    s_cmd, target, target_item.ItemType.ToString().ToLowerInvariant());
                ret = 1;
                return;
            }
            
            foreach (string src in parser.Params)
            {
                string source = tokens.CombinePath(_sh_cur_dir, src);
                FileSystemItem source_item = vfs.FindItem(source);
                string folder = null;
                if (source_item == null)
                {
                    message = string.Format("cannot {0} `{1}': No such file or directory", s_cmd, source);
                    ret = 1;
                    return;
                }

                // folder is the destination for this source; it starts as the target and becomes
                // target/name when the source goes into an existing folder.
                folder = target;
                switch (source_item.ItemType)
                {
                    case ItemType.File:
                        // A file going into an existing folder keeps its name; otherwise the
                        // target path is the new file name, which may replace an existing file
                        // after the overwrite check.
                        if (target_item != null && target_item.ItemType == ItemType.Folder)
                        {
                            folder = tokens.CombinePath(target, source_item.Name);
                        }
                        
                        // A file onto itself sets message without ret, so DoProcess reports it
                        // with 127.
                        if (source == folder)
                        {
                            message = string.Format("`{1}' and `{2}' are the same file", s_cmd, src, orig_target);
                            return;
                        }
                        break;
                    
                    case ItemType.Folder:
                        // A folder onto an existing folder is nested under it by name, onto an
                        // existing file it is refused, and onto a missing target it takes the
                        // target path as its new name.
                        if (target_item != null)
                        {
                            if (target_item.ItemType != ItemType.Folder)
                            {
                                message = string.Format("cannot {0} `{1}': Target is a file", s_cmd, source);
                                ret = 1;
                                return;
                            }
                            folder = tokens.CombinePath(target, source_item.Name);
                        }
                    
                        // Comparing with both the nested path and the target catches "mv d ."
                        // (nested path equals source) and "mv d d" (target equals source).
                        if (source == folder || source == target)
                        {
                            message = string.Format("cannot {0} a directory `{1}' into itself `{2}'", s_cmd, src, orig_target);
                            return;
                        }
                        break;
                        
                    
                    default:
                        message = string.Format(
                            "cannot {0} `{1}': Is {2}", 
                            s_cmd, source, source_item.ItemType.ToString().ToLowerInvariant());
                        ret = 1;
                        return;
                }
                
                // An existing destination is either refused or removed before the transfer; a
                // refusal stops the whole command.
                if (!VerbousCheckOwerwrite(s_cmd, source, folder, verbose, force, interactive))
                    return;

                if (move)
                    vfs.Move(source,   folder);
                else
                    vfs.Copy(source, folder);
                
                // Verbose output lists each transfer after it completes, as resolved source and
                // destination paths.
                if (verbose)
                {
                    outRaw(string.Format("`{1}' -> `{2}'", s_cmd, source, folder));
                }
            }
        }
        
        /// <summary>
        /// Returns true when dest is free or has been removed. An existing dest is removed only
        /// when force is set without interactive; otherwise message is set and false returned,
        /// leaving ret at 0 so DoProcess ends with 127. Removal runs with force and recursion on,
        /// so an existing folder at dest is deleted with its content.
        /// </summary>
        private bool VerbousCheckOwerwrite(string s_cmd, string source, string dest, bool verbose, bool force, bool interactive)
        {
            // get target item
            FileSystemItem target_item = vfs.FindItem(dest);
            if (target_item == null)
                // target is free, don't worry
                return true;
            
            
            if (interactive || !force)
            {
                // just report error and skip
                message = string.Format("cannot {0} `{1}': Target `{2}' already exists", s_cmd, source, dest);
                return false;
            }

            return RemoveItem(dest, target_item, verbose, true, true);
        }

        /// <summary>
        /// -v prints each removed path, -f treats missing operands as success, and -r, -R or
        /// --recursive allow folders to be removed.
        /// </summary>
        private void rm()
        {
            bool verbose = 
                parser.GetOption("v") != null ||
                parser.GetOption("verbose") != null;
                
            bool force = 
                parser.GetOption("f") != null ||
                parser.GetOption("force") != null;

            bool recursive = 
                parser.GetOption("r") != null ||
                parser.GetOption("R") != null ||
                parser.GetOption("recursive") != null;

            if (parser.Params.Count == 0)
            {
                message = "missing operand";
                ret = 1;
                return;
            }
            
            // Operands are removed in order; the first failure sets code 1 and stops, and earlier
            // removals are not undone.
            foreach (string param in parser.Params)
            {
                string path = tokens.CombinePath(_sh_cur_dir, param);
                if (!RemoveItem(path, null, verbose, force, recursive))
                {
                    ret = 1;
                    return;
                }
            }
        }

        /// <summary>
        /// Removes one path, which may end in a wildcard segment, and returns false with message
        /// set on the first refusal. A caller that already has the item from an enumeration passes
        /// it in to save a lookup; emptying a folder recurses through this same method with a "*"
        /// filter.
        /// </summary>
        private bool RemoveItem(string path, FileSystemItem item, bool verbose, bool force, bool recursive)
        {
            //
            // handle wildcards (*, ?)
            //
            string filter;
            path = SplitPath(path, out filter);
            if (filter != null)
            {
                FileSystemItem dir = null;
                
                // Each matching entry is removed with its already known item; the finally block
                // releases the enumerator even when a failure returns early.
                ItemEnumerator it = vfs.EnumerateItems(path, filter);
                try
                {
                    // remove all subitems (in filter path)
                    FileSystemItem it_item;
                    while ((it_item = it.NextItem()) != null)
                    {
                        string it_name = it_item.Name;
                        if (it_name == "." || it_name == "..")
                        {
                            // skip self and parent
                            continue;
                        }
                        
                        // Without recursion, folders are not removed during the loop; only the
                        // first one is remembered, and after the matching files are gone it is
                        // handled below, where it is refused as a directory.
                        if (!recursive && it_item.ItemType == ItemType.Folder)
                        {
                            // remove directory (at the end, recursive is required)
                            if (dir == null)
                                dir = it_item;

                            continue;
                        }
                        
                        string it_path = tokens.CombinePath(path, it_name);
                        if (!RemoveItem(it_path, it_item, verbose, force, recursive))
                            return false;
                    }
                }
                finally
                {
                    ((IReleasable)it).Release(true);
                }
                
                // Recursive mode has already removed every match, and so has non-recursive mode
                // when no folder matched.
                if (recursive || dir == null)
                    return true;

                // Builds a path from the enumerated folder and the remembered folder's name and
                // reuses its item, so the checks below produce the refusal for that folder.
                path = tokens.CombinePath(path, "../" + dir.Name);
                item = dir;
            }

            
            //
            // check if path is item
            //
            if (item == null)
                item = vfs.FindItem(path);
                
            if (item == null)
            {
                // With force, a missing item counts as success, so "rm -f" on absent names doesn't
                // fail.
                if (force)
                    return true;
                message = "cannot remove `" + path + "': No such file or directory";
                return false;
            }
            
            // Reparse points and read-only items are refused before the type is looked at, so
            // neither is deleted here, even with force.
            if ((item.Attributes & ItemAttributes.ReparsePoint) != 0)
            {
                message = "cannot remove `" + path + "': Is a reparse point";
                return false;
            }
            
            if ((item.Attributes & ItemAttributes.ReadOnly) != 0)
            {
                message = "cannot remove `" + path + "': Is read-only";
                return false;
            }
            
            //
            // process path
            //
            switch (item.ItemType)
            {
                case ItemType.File:
                {
                    vfs.DeleteFile(path);
                    if (verbose) outRaw("removed `" + path + "'");
                    break;
                }
                
                case ItemType.Folder:
                {
                    if (!recursive)
                    {
                        message = "cannot remove `" + path + "': Is a directory";
                        return false;
                    }
                    
                    // Empties the folder by recursing with a "*" filter on it, then deletes the
                    // folder itself; a failure inside stops before DeleteDirectory.
                    string dirfilter = tokens.CombinePath(path, "") + tokens.PathSeparator + "*";
                    if (!RemoveItem(dirfilter, null, verbose, force, recursive))
                        return false;
                        
                    vfs.DeleteDirectory(path);
                    if (verbose) outRaw("removed `" + path + "'");
                    break;
                }
                
                // Item types other than file and folder are refused, naming the type in lower
                // case.
                default:
                {
                    message = "cannot remove `" + path + "': Is " + item.ItemType.ToString().ToLowerInvariant();
                    return false;
                }
            }
            
            return true;
        }
        
        /// <summary>
        /// Prints one line per item through ItemFormatter; operands that match nothing are skipped
        /// without any message.
        /// </summary>
        private void ls()
        {
            // detect WinScp
            bool skip_dots;
            string ssh_client;
            session.Environment.TryGetValue("SSH_CLIENT", out ssh_client);
            // A client identifying as WinSCP in SSH_CLIENT sets skip_dots, which is passed on to
            // the formatter.
            if (ssh_client != null && ssh_client.StartsWith("WinSCP", StringComparison.Ordinal))
                skip_dots = true;
            else
                skip_dots = false;

            // 0 is the short format, 1 comes from -l and 2 from --full-time; --full-time wins when
            // both are given.
            int longmode = 0;
            if (parser.GetOption("full-time") != null)
                longmode = 2;
            else if (parser.GetOption("l") != null)
                longmode = 1;
            
            IEnumerable<string> paths;
            // With no operands, the current directory is listed.
            if (parser.Params.Count == 0) 
            {
                paths = new [] { _sh_cur_dir };
            } 
            else
            {
                paths = parser.Params;
            }
            
            // One timestamp serves the whole listing, so every line is formatted against the same
            // time.
            DateTime now = DateTime.Now;
            StringBuilder line = new StringBuilder();
            foreach (string param in paths)
            {
                string path = tokens.CombinePath(_sh_cur_dir, param);
                
                //
                // handle wildcards (*, ?)
                //
                string filter;
                path = SplitPath(path, out filter);
                if (filter == null)
                {
                    // use direct path
                    FileSystemItem item = vfs.FindItem(path);
                    if (item == null)
                        continue; // no such item
                        
                    // A file or other non-folder prints as a single line; a folder falls through
                    // and lists its content with the "*" filter.
                    if (item.ItemType != ItemType.Folder)
                    {
                        line.Length = 0;
                        ItemFormatter.StringifyItem(line, item, now, skip_dots, ps, longmode);
                        line.Append('\n');
                        ioRaw(line.ToString());
                        continue;
                    }
                    
                    // directory/folder, use filer to show folder content
                    filter = "*";
                }
                
                // use filter
                ItemEnumerator it = vfs.EnumerateItems(path, filter);
                try
                {
                    FileSystemItem item;
                    while ((item = it.NextItem()) != null)
                    {
                        // The short format hides "." and ".."; the long formats pass them to the
                        // formatter.
                        if (longmode == 0)
                        {
                            switch (item.Name)
                            {
                                // skip self and parent
                                case ".":
                                case "..":
                                    continue;

                                default: 
                                    break;
                            }
                        }
                        
                        line.Length = 0;
                        ItemFormatter.StringifyItem(line, item, now, skip_dots, ps, longmode);
                        line.Append('\n');
                        ioRaw(line.ToString());
                    }
                }
                finally
                {
                    ((IReleasable)it).Release(true);
                }
            }
        }
    }
}
