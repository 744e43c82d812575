/*
 * Serves one SCP transfer as the remote end: "-t" makes it the sink that receives files and "-f"
 * the source that sends them. dclep checks the options and the target path, then hands control to
 * handleSink or handleSource. Both sides exchange control lines T (times), D (enter directory), C
 * (file) and E (leave directory). Each line is answered by a status byte, written through fail and
 * read through statusCheck. File data passes through one shared 8 KB buffer. workDir, parentDirs
 * and stackDepth track nesting, and lastAtime/lastMtime carry a T line's times to the next file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Rebex.IO;

namespace wvwnv
{
    /// <summary>
    /// Encapsulates a SCP command session with a user.
    /// </summary>
    internal class utwmu : npdep
    {
        readonly gtqyn fs;
        readonly fkxil naming;
        /// <summary>
        /// Both separator characters; check rejects any incoming name containing either, so each D
        /// or C line names one component only.
        /// </summary>
        readonly char[] reservedChars;
        readonly char[] wildcardMatchers;
        /// <summary>
        /// Operand as typed, used in messages and for the trailing "/", "/." and "/.." test.
        /// </summary>
        string targetPath;
        /// <summary>
        /// Starts as the connection's home directory, becomes the resolved operand, and in sink
        /// mode follows D and E lines.
        /// </summary>
        string workDir;
        /// <summary>
        /// Wildcard part split off a source path, or null.
        /// </summary>
        string sourcePattern;
        /// <summary>
        /// Set when the sink operand is not an existing directory: the name naming.uxgjf takes from
        /// it, while workDir moves to the parent.
        /// </summary>
        string lastVirtualDir;
        /// <summary>
        /// True when the recursive sink created the target itself, so the first incoming D maps
        /// onto it.
        /// </summary>
        bool sinkTarget;
        /// <summary>
        /// Used by saveFile and sendFile; sendFile clears it before padding.
        /// </summary>
        readonly byte[] rwBuf;
        /// <summary>
        /// Number of D levels entered and not yet closed by E.
        /// </summary>
        int stackDepth;
        readonly Stack<string> parentDirs = new Stack<string>(); // sink mode: directories to restore on 'E'
        readonly wyjvh cmdLine;
        /// <summary>
        /// -p preserves times; -d requires a directory target; -r allows recursion.
        /// </summary>
        bool pres;
        bool optD;
        bool optR;
        /// <summary>
        /// Set by a T line and cleared once saveFile applies the times to a file.
        /// </summary>
        bool lastHadLowercaseR;
        /// <summary>
        /// Times from the last T line in sink mode, or from the file being sent with -p in source
        /// mode.
        /// </summary>
        DateTime lastAtime;
        DateTime lastMtime;

        // If true, timestamps are shifted by one hour during daylight saving time (WinSCP hack)
        bool winscpHack;

        /// <summary>
        /// Checks if path is valid.
        /// </summary>
        /// <param name="path">Path to be checked.</param>
        /// <param name="allowDirSep">Whether "." is accepted.</param>
        /// <returns>true if path is valid.</returns>
        bool check(string path, bool allowDirSep)
        {
            // Accepts a single path component: null, empty, "..", anything naming.zdeot reports,
            // and anything with a separator are refused.
            if (string.IsNullOrEmpty(path))
                return false;
            if (path == ".")
                return allowDirSep;
            if (path == "..")
                return false;

            if (naming.zdeot(path))
                return false;

            if (path.IndexOfAny(reservedChars) >= 0)
                return false;

            return true;
        }

        public utwmu(pczks con, wyjvh args)
            : base(con)
        {
            fs = con.bjzdr;
            naming = fs.pdgwf();
            this.workDir = con.rjcmk;
            // One 8 KB buffer serves every read and write of file data in this session.
            this.rwBuf = new byte[8 * 1024];
            this.cmdLine = args;

            // A client whose SSH_CLIENT value starts with "WinSCP" gets the daylight-saving time
            // shift.
            string winscpVersion;
            con.ffbpx.TryGetValue("SSH_CLIENT", out winscpVersion);
            if ((winscpVersion != null) && winscpVersion.StartsWith("WinSCP"))
            {
                winscpHack = true;
            }

            reservedChars = new[] { naming.cwmxo, naming.zhwdu };
            wildcardMatchers = new[] { '?', '*' };
        }

        protected override void dclep()
        {
            try
            {
                var sinkOption = cmdLine.fkjpd("t");
                var sourceOption = cmdLine.fkjpd("f");

                this.pres = cmdLine.fkjpd("p") != null;
                this.optD = cmdLine.fkjpd("d") != null;
                this.optR = cmdLine.fkjpd("r") != null;

                // Exactly one of -t and -f must be given: neither gives the client-mode message,
                // both give the other one.
                if ((sinkOption != null) == (sourceOption != null))
                {
                    // Each rejection here calls togfx(1) and then sends a fatal status 2 with its
                    // message.
                    togfx(1);
                    if (sinkOption == null)
                        fail(2, null, "Client mode is not currently supported.");
                    else
                        fail(2, null, "Cannot act both as the source and the sink.");

                    return;
                }

                // Exactly one operand is accepted.
                if (cmdLine.mevru.Count > 1)
                {
                    togfx(1);
                    fail(2, null, "More than one target or source specified.");
                    return;
                }
                else if (cmdLine.mevru.Count == 0)
                {
                    togfx(1);
                    fail(2, null, "No target or source specified.");
                    return;
                }

                var path = cmdLine.mevru[0];
                if (naming.zdeot(path))
                {
                    togfx(1);
                    fail(2, null, "Invalid path.");
                    return;
                }

                this.targetPath = path;
                // workDir now holds the operand resolved against the home directory.
                workDir = naming.otxyo(workDir, path);

                if (sinkOption != null)
                {
                    ifuyx item;
                    item = fs.wmbxv(workDir);

                    // Non-recursive sink: the operand is either an existing directory, or a file
                    // name whose parent must be an existing directory. In that case the name goes
                    // to lastVirtualDir and workDir becomes the parent. A missing path ending in
                    // "/", "/." or "/.." cannot name a file and is refused.
                    if (!this.optR)
                    {
                        if (item == null)
                        {
                            if (targetPath.EndsWith("/", StringComparison.Ordinal) || targetPath.EndsWith("/.", StringComparison.Ordinal) || targetPath.EndsWith("/..", StringComparison.Ordinal))
                            {
                                togfx(1);
                                fail(2, targetPath, "Is a directory.");
                                return;
                            }
                            this.lastVirtualDir = naming.uxgjf(workDir);
                            workDir = naming.otxyo(workDir, "..");

                            item = fs.wmbxv(workDir);
                            if (item == null)
                            {
                                togfx(1);
                                fail(2, targetPath, "No such file or directory.");
                                return;
                            }

                            if (item.owkud != Rebex.IO.ItemType.Directory)
                            {
                                togfx(1);
                                fail(2, targetPath, "Not a directory.");
                                return;
                            }
                        }
                        else if (item.owkud != Rebex.IO.ItemType.Directory)
                        {
                            // An existing non-directory becomes the file to overwrite, unless -d
                            // demands a directory.
                            if (this.optD)
                            {
                                togfx(1);
                                fail(2, targetPath, "Not a directory.");
                                return;
                            }
                            this.lastVirtualDir = naming.uxgjf(workDir);
                            workDir = naming.otxyo(workDir, "..");
                        }
                    }
                    else
                    {
                        // Recursive sink: a missing target is created and marked with sinkTarget,
                        // which -d does not allow; an existing file is refused.
                        if (item == null)
                        {
                            if (this.optD)
                            {
                                togfx(1);
                                fail(2, targetPath, "No such file or directory.");
                                return;
                            }
                            try
                            {
                                fs.jgylx(workDir);
                                this.sinkTarget = true;
                            }
                            catch (iefxd ex)
                            {
                                togfx(1);
                                fail(2, targetPath, ex.Message);
                                return;
                            }
                        }
                        else
                        {
                            if (item.owkud != Rebex.IO.ItemType.Directory)
                            {
                                togfx(1);
                                fail(2, targetPath, "Target is a file.");
                                return;
                            }
                        }
                    }


                    handleSink();
                }
                else
                {
                    // A source ending in "/." keeps the suffix, so processItem announces the top
                    // directory as ".".
                    if (path.EndsWith("/.") || path.EndsWith("/./"))
                        workDir += "/.";

                    int pos = workDir.LastIndexOfAny(wildcardMatchers);
                    if (pos >= 0)
                    {
                        pos = workDir.LastIndexOf('/');
                        sourcePattern = workDir.Substring(pos + 1);
                        workDir = workDir.Substring(0, pos);
                        this.optD = true;
                    }
                    else
                    {
                        sourcePattern = null;
                    }

                    handleSource();
                }
            }
            catch (Exception ex)
            {
                // Other exceptions are passed to xdqan and end the session with code 1 and a fatal
                // status.
                xdqan(ex);
                togfx(1);
                fail(2, null, "Internal server error.");
            }
        }


        private void handleSink()
        {
            // The first zero byte tells the sender the sink is ready. Lines are then handled until
            // input ends (evbnd returns null) or runSinkCommand returns false.
            fail(0, null, null);

            string cmd;
            for (; ; )
            {
                cmd = evbnd();
                if (cmd == null)
                    return;

                if (!runSinkCommand(cmd))
                    break;
            }
        }


        /// <summary>
        /// Parses "&lt;letter&gt;&lt;4 mode digits&gt; &lt;length&gt; &lt;name&gt;". Example "C0644
        /// 1234 a.txt": cmd[5] is a space and pos is 10, giving "0644", "1234" and "a.txt". pos
        /// &lt;= 6 covers a missing second space (-1) and an empty length. A malformed line gets a
        /// fatal status and null.
        /// </summary>
        private string[] getCommandArguments(string cmd)
        {

            if (cmd.Length < 6 || cmd[5] != ' ')
            {
                fail(2, null, "Invalid command.");
                return null;
            }

            int pos = cmd.IndexOf(' ', 6);
            if (pos <= 6)
            {
                fail(2, null, "Invalid length.");
                return null;
            }

            return new[]
			{
				cmd.Substring(1, 4), // Permissions (ignored)
				cmd.Substring(6, pos - 6), // Length
				cmd.Substring(pos + 1) // Name
			};
        }


        /// <summary>
        /// Returns false to stop the session (fatal errors, or E at top level) and true to read the
        /// next line. Status 1 is a warning the sender may continue past; 2 is fatal.
        /// </summary>
        private bool runSinkCommand(string cmd)
        {
            if (cmd.Length == 0)
            {
                fail(2, null, "Invalid line received.");
                return false;
            }

            char c = cmd[0];
            string[] args;
            string sinkSubdirectory;
            // Starts as workDir so the iefxd catch always has a path to report.
            string virtualPath = workDir;
            try
            {
                switch (c)
                {
                    case 'T':
                        {
                            // Timestamp
                            args = cmd.Substring(1).Split(' ');
                            if (args.Length != 4)
                            {
                                fail(2, null, "Invalid number of arguments.");
                                return false;
                            }
                            // "T mtime 0 atime 0": this code parses the first number into
                            // lastMtime and the third into lastAtime.
                            if (!clemv.utrkc(args[0], out lastMtime) || !clemv.utrkc(args[2], out lastAtime))
                            {
                                fail(2, null, "Invalid time.");
                                return false;
                            }

                            // Under the WinSCP flag, a time that falls in local daylight saving
                            // time is moved one hour later; sendFile applies the opposite shift.
                            if (winscpHack)
                            {
                                if (lastAtime.ToLocalTime().IsDaylightSavingTime())
                                {
                                    lastAtime = lastAtime.AddHours(1);
                                }
                                if (lastMtime.ToLocalTime().IsDaylightSavingTime())
                                {
                                    lastMtime = lastMtime.AddHours(1);
                                }
                            }

                            this.lastHadLowercaseR = true;
                            fail(0, null, null);
                            return true;
                        }

                    case 'D':
                        {
                            // Directory
                            args = getCommandArguments(cmd);
                            if (args == null)
                                return false;

                            sinkSubdirectory = args[2];
                            // "." is accepted as a directory name, unlike file names.
                            if (!check(sinkSubdirectory, true))
                            {
                                fail(1, sinkSubdirectory, "Invalid directory name.");
                                return true;
                            }

                            if (sinkSubdirectory == "..")
                            {
                                fail(1, sinkSubdirectory, "Unexpected directory name.");
                                return true;
                            }
                            
                            // At top level, a freshly created recursive target takes the incoming
                            // directory's place ("."). If a target name was split off into
                            // lastVirtualDir, the directory goes under that name.
                            if (stackDepth == 0)
                            {
                                if (optR && this.sinkTarget)
                                {
                                    sinkSubdirectory = ".";
                                }
                                else if (lastVirtualDir != null)
                                {
                                    sinkSubdirectory = lastVirtualDir + "/" + sinkSubdirectory;
                                }
                            }

                            // A missing directory is created; an existing file gives a warning and
                            // nothing is pushed, so workDir and stackDepth stay.
                            virtualPath = naming.otxyo(workDir, sinkSubdirectory);
                            ifuyx item;
                            item = fs.wmbxv(virtualPath);
                            if (item == null)
                            {
                                // Create directory
                                fs.jgylx(virtualPath);
                            }
                            else
                            {
                                if (item.owkud != Rebex.IO.ItemType.Directory)
                                {
                                    fail(1, virtualPath, "A file with an identical name already exists.");
                                    return true;
                                }
                            }
                            
                            // The parent is saved so the matching E can restore it; stackDepth
                            // counts the levels.
                            parentDirs.Push(workDir);
                            workDir = virtualPath;

                            ++stackDepth;
                            fail(0, null, null);
                            return true;
                        }

                    case 'C':
                        {
                            // File

                            args = getCommandArguments(cmd);
                            if (args == null)
                                return false;

                            // A length that does not parse, overflows a long or is negative ends
                            // the session with a fatal status.
                            long length;
                            try
                            {
                                length = long.Parse(args[1]);
                            }
                            catch
                            {
                                length = -1;
                            }

                            if (length < 0)
                            {
                                fail(2, null, "Invalid file length.");
                                return false;
                            }

                            sinkSubdirectory = args[2];
                            if (!check(sinkSubdirectory, false))
                            {
                                fail(1, sinkSubdirectory, "Invalid file name.");
                                return true;
                            }
                            // At top level in a non-recursive sink whose operand named a file, the
                            // data is stored under that name instead of the sender's.
                            if (stackDepth == 0 && !this.optR && lastVirtualDir != null)
                            {
                                sinkSubdirectory = lastVirtualDir;
                            }


                            virtualPath = naming.otxyo(workDir, sinkSubdirectory);
                            ifuyx item;
                            item = fs.wmbxv(virtualPath);
                            // An existing file is overwritten; an existing item of any other type
                            // gives a warning.
                            if (item != null && item.owkud != Rebex.IO.ItemType.File)
                            {
                                fail(1, virtualPath, "Cannot create a file because a directory with an identical name already exists.");
                                return true;
                            }

                            return saveFile(virtualPath, length);
                        }

                    case 'E':
                        {
                            // End-of-Directory
                            fail(0, null, null);
                            // E at depth 0 closes the outermost level and stops the loop;
                            // otherwise the previous workDir is restored.
                            if (stackDepth == 0)
                            {
                                return false;
                            }

                            if (stackDepth > 0)
                            {
                                workDir = parentDirs.Pop();
                            }

                            --stackDepth;
                            return true;
                        }
                }

                // An unknown command letter gives a warning and the session continues.
                fail(1, null, "Unsupported SCP command.");
                return true;
            }
            catch (iefxd ex)
            {
                // File-system errors become warnings naming the path being handled, and the
                // session continues.
                fail(1, virtualPath, ex.Message);
                return true;
            }
        }


        /// <summary>
        /// Reads exactly length bytes in chunks of at most 8192: 20000 bytes arrive as 8192, 8192
        /// and 3616. A read of 0 means the input ended early and stops the session. The zero status
        /// written first tells the sender to start the data.
        /// </summary>
        private bool saveFile(string virtualPath,  long length)
        {
            nyvrd localFile = fs.ntzkw(virtualPath, jshbz.Create, dtfcd.Write);
            try
            {
                fail(0, null, null);

                
                while (length > 0)
                {
                    int toRead = (int)Math.Min(length, rwBuf.Length);
                    toRead = this.sbgmc.Read(rwBuf, 0, toRead);
                    if (toRead == 0)
                        return false;
                    localFile.nzlsg(rwBuf, 0, toRead);
                    length -= toRead;
                }
                ((vtffz)localFile).mxnmj(true);
                // With the reference cleared, the finally block calls mxnmj(false) only when the
                // loop left early or an error was thrown.
                localFile = null;

                // Times from a preceding T line are applied after the file is closed.
                if (this.lastHadLowercaseR)
                {
                    fs.sgdvp(virtualPath, new ifuyx(null, null, null, null, null, this.lastAtime, this.lastMtime));
                    this.lastHadLowercaseR = false;
                }

                // The sender ends each file with a zero byte; anything else is fatal.
                int zeroByte = this.sbgmc.ReadByte();
                if (zeroByte != 0)
                {
                    fail(2, null, "Zero byte expected.");
                    return false;
                }

                fail(0, null, null);
                return true;
            }
            catch (iefxd ex)
            {
                fail(2, virtualPath, ex.Message);
                return false;
            }
            finally
            {
                if (localFile != null)
                {
                    ((vtffz)localFile).mxnmj(false);
                }
            }
        }


        /// <summary>
        /// statusCheck first waits for the sink's ready byte. A FailException from any later
        /// statusCheck ends here in xdqan, without another status byte being written.
        /// </summary>
        private void handleSource()
        {
            try
            {
                statusCheck();
                ifuyx info;
                try
                {
                    info = fs.wmbxv(workDir);
                }
                catch (iefxd ex)
                {
                    fail(2, workDir, ex.Message);
                    return;
                }

                if (info == null)
                {
                    fail(2, workDir, "No such file or directory.");
                    return;
                }

                // With optD (from -d or a wildcard), a path that is not a directory drops both -d
                // and -r. Without optD, anything but a file is refused unless -r is given.
                if (optD)
                {
                    if (info.owkud != Rebex.IO.ItemType.Directory)
                    {
                        optD = false;
                        optR = false;
                    }
                }
                else if (info.owkud != Rebex.IO.ItemType.File && !optR)
                {
                    fail(2, workDir, "Not a regular file.");
                    return;
                }

                // With a pattern, nested is true: the containing directory itself is not
                // announced, and only matching entries are sent.
                processItem(info, workDir, sourcePattern, sourcePattern != null);
            }
            catch (FailException ex)
            {
                xdqan(ex);
            }
        }


        /// <summary>
        /// Sends one item: a file through sendFile, a directory as a D...E pair around its
        /// contents. Names "", "." and ".." are skipped, and types other than file and directory
        /// send nothing. Returns false after a failure so the enclosing listings stop.
        /// </summary>
        private bool processItem(ifuyx item, string path, string searchPattern, bool nested)
        {
            try
            {
                if (item.vangm.Length == 0)
                    return true;
                if (item.vangm[0] == '.')
                {
                    if (item.vangm.Length == 1)
                        return true;
                    if (item.vangm == "..")
                        return true;
                }

                string name;
                tkwpt search;

                switch (item.owkud)
                {
                    case Rebex.IO.ItemType.File:
                        return sendFile(item, path);

                    case Rebex.IO.ItemType.Directory:
                        if (!nested)
                        {
                            name = path.EndsWith("/.") ? "." : item.vangm;

                            // The D line always carries mode 0700 and length 0, then the sink's
                            // acknowledgment is awaited.
                            ++stackDepth;
                            WriteLine("D0700 0 {0}", name);
                            statusCheck();
                        }

                        if (searchPattern == null)
                            searchPattern = "*";

                        // Contents are listed only with -r or for the wildcard top level, so a
                        // directory reached without -r goes out as an empty D/E pair.
                        if (optR || nested)
                        {
                            search = fs.ivcdg(path, searchPattern);
                            try
                            {
                                ifuyx entry;
                                while ((entry = search.mjncb()) != null)
                                {
                                    // Reparse points and system entries are left out.
                                    if (((int)entry.dkcgy & (int)(FileAttributes.ReparsePoint | FileAttributes.System)) != 0)
                                        continue;

                                    // Children are handled with nested false, so each subdirectory
                                    // gets its own D/E pair.
                                    if (!processItem(entry, naming.otxyo(path, entry.vangm), null, false))
                                        return false;
                                }
                            }
                            finally
                            {
                                ((vtffz)search).mxnmj(true);
                            }
                        }

                        if (!nested)
                        {
                            WriteLine("E");
                            statusCheck();
                            --stackDepth;
                        }
                        return true;
                }
                return true;
            }
            catch (iefxd ex)
            {
                fail(2, path, ex.Message);
                return false;
            }
        }


        /// <summary>
        /// With -p a T line carrying mtime and atime goes first; under the WinSCP flag a time in
        /// local daylight saving time is shifted one hour earlier.
        /// </summary>
        private bool sendFile(ifuyx properties, string path)
        {
            try
            {
                if (this.pres)
                {
                    this.lastAtime = properties.advmb;
                    this.lastMtime = properties.guwsx;

                    if (winscpHack)
                    {
                        DateTime apr, mtr;
                        apr = lastAtime.ToLocalTime();
                        if (apr.IsDaylightSavingTime())
                        {
                            lastAtime = lastAtime.AddHours(-1);
                        }

                        mtr = lastMtime.ToLocalTime();
                        if (mtr.IsDaylightSavingTime())
                        {
                            lastMtime = lastMtime.AddHours(-1);
                        }
                    }


                    // Sent as "T<mtime> 0 <atime> 0".
                    WriteLine("T{0} 0 {1} 0", clemv.tzisp(lastMtime), clemv.tzisp(lastAtime));
                    statusCheck();
                }

                long length;
                var localFile = fs.ntzkw(path, jshbz.Open, dtfcd.Read);
                // Becomes true only if the copy loop finishes without an exception, and is passed
                // to mxnmj when the file is released.
                bool completed = false;
                try
                {
                    // The size comes from the item's properties, not the open file. The C line
                    // announces it, so exactly that many bytes must follow.
                    length = properties.bdpqa;

                    WriteLine("C0700 {0} {1}", length, properties.vangm);
                    statusCheck();

                    while (length > 0)
                    {
                        iqnub();

                        int toWrite = (int)Math.Min(length, rwBuf.Length);
                        toWrite = localFile.qqbjt(rwBuf, 0, toWrite);
                        if (toWrite == 0)
                            break; // EOF

                        this.ktaql.Write(rwBuf, 0, toWrite);
                        length -= toWrite;
                    }
                    completed = true;
                }
                finally
                {
                    ((vtffz)localFile).mxnmj(completed);
                }

                // If the file yields fewer bytes than announced, zeros from the cleared buffer
                // make up the rest: 10000 announced and 6000 read sends 4000 zero bytes.
                Array.Clear(rwBuf, 0, rwBuf.Length);
                while (length > 0)
                {
                    iqnub();

                    int toWrite = (int)Math.Min(length, rwBuf.Length);
                    this.ktaql.Write(rwBuf, 0, toWrite);
                    length -= toWrite;
                }

                // A trailing zero byte ends the file, and the sink's status is then checked.
                this.ktaql.WriteByte(0);
                statusCheck();
                return true;
            }
            catch (iefxd ex)
            {
                fail(2, path, ex.Message);
                return false;
            }
        }


        /// <summary>
        /// Reads one status byte; a nonzero value makes it read the sink's message line and throw
        /// FailException, which unwinds to handleSource.
        /// </summary>
        private void statusCheck()
        {
            int b = this.sbgmc.ReadByte();
            if (b != 0)
            {
                // sink announced an error
                string message = evbnd();
                throw new FailException(
                    qpukl.dhayh("Error {0} reported by the SCP sink ({1}).", b, message));
            }
        }



        /// <summary>
        /// Writes a status byte; 0 is a bare acknowledgment. A nonzero code is followed by a line:
        /// fail(1, "/a", "Invalid file name.") writes byte 1 and "scp: /a: Invalid file name". A
        /// null message becomes "Internal error".
        /// </summary>
        private void fail(byte c, string virtPath, string message)
        {
            this.ktaql.WriteByte(c);
            if (c != 0)
            {
                if (message == null)
                {
                    message = "Internal error";
                }
                else
                {
                    message = message.TrimEnd('.');
                }

                if (virtPath != null)
                {
                    WriteLine("scp: {0}: {1}", virtPath, message);
                }
                else
                {
                    WriteLine("scp: {0}", message);
                }
            }
        }


        /// <summary>
        /// An exception used to abort SCP handling when the sink reports an error.
        /// </summary>
        private class FailException : Exception
        {
            /// <summary>
            /// Caught in handleSource, so a sink error aborts the whole source transfer.
            /// </summary>
            public FailException(string message)
                : base(message)
            {
            }
        }
    }
}
