/*
 * Runs the server side of an SCP transfer over a shell channel. uqeqy reads the -t, -f, -p, -d and
 * -r options and a single path, checks the target, then runs one of two loops. RunSink receives T,
 * D, C and E lines and writes files and directories; RunSource walks the path and sends the same
 * kinds of lines. Both directions share the 8 KB buffer, the working path with its stack of
 * parents, the depth counter and the pending modified and accessed times. Replies to the client go
 * through SendStatus, and in source mode each line sent is followed by ReadAck, which throws
 * ScpException on a nonzero reply.
 */
namespace jikdl
{
    internal class cwlhq : yveju
    {
        /// <summary>
        /// Items whose attributes include either System or ReparsePoint are left out of recursive
        /// listings; the test is a bitwise AND, so one of the two flags is enough.
        /// </summary>
        private const int SkippedAttributes = (int)(System.IO.FileAttributes.System | System.IO.FileAttributes.ReparsePoint);

        private readonly entur fileSystem;
        private readonly stobb pathHelper;
        private readonly char[] separatorChars;
        private readonly char[] invalidChars;
        private readonly char[] wildcardChars;

        /// <summary>
        /// requestedPath keeps the argument as typed, for error messages and trailing-slash checks;
        /// currentPath is the resolved working directory that D and E move through.
        /// </summary>
        private string requestedPath;
        private string currentPath;
        private string fileMask;
        /// <summary>
        /// Name used in place of the sender's name for top-level items when the sink target named
        /// an entry rather than an existing directory.
        /// </summary>
        private string targetName;
        /// <summary>
        /// Set only when -r created the target directory, so that the first top-level D is mapped
        /// onto it as ".".
        /// </summary>
        private bool targetCreated;
        /// <summary>
        /// One buffer serves both directions: incoming file data in ReceiveFile, and outgoing data
        /// and zero padding in SendFile.
        /// </summary>
        private readonly byte[] buffer;
        /// <summary>
        /// In sink mode this counts D lines not yet closed by an E; in source mode it counts D
        /// lines sent whose E is still pending.
        /// </summary>
        private int depth;
        private readonly System.Collections.Generic.Stack<string> parentPaths = new System.Collections.Generic.Stack<string>();
        private readonly veecw arguments;
        private bool preserveTimes;
        private bool targetIsDirectory;
        private bool recursive;
        /// <summary>
        /// Set by a T line in sink mode and consumed by the next received file; in source mode the
        /// two times hold the values just read from the file being sent.
        /// </summary>
        private bool hasTimes;
        private System.DateTime modifiedTime;
        private System.DateTime accessedTime;
        /// <summary>
        /// Enables a one-hour daylight-saving adjustment of T times, applied in opposite directions
        /// by sink and source.
        /// </summary>
        private bool isWinScp;

        /// <summary>
        /// Checks a single path component: null, empty and ".." are rejected, "." passes only when
        /// allowDot is set, and any invalid or separator character rejects the name.
        /// </summary>
        private bool IsValidName(string name, bool allowDot)
        {
            if (name == null || name.Length == 0)
                return false;

            if (name == ".")
                return allowDot;

            if (name == "..")
                return false;

            if (name.IndexOfAny(invalidChars) >= 0)
                return false;

            if (name.IndexOfAny(separatorChars) >= 0)
                return false;

            return true;
        }

        /// <summary>
        /// Takes the file system, path helper and starting directory from the shell; both separator
        /// characters reported by the helper count as separators inside names.
        /// </summary>
        public cwlhq(zngkf shell, veecw arguments) : base(shell)
        {
            fileSystem = shell.efrnt;
            pathHelper = fileSystem.eksiv();
            currentPath = shell.sfmbe;
            buffer = new byte[8192];
            this.arguments = arguments;

            string client;
            // An SSH_CLIENT value beginning with "WinSCP" sets isWinScp; a missing variable leaves
            // client null and the flag false.
            shell.jlwga.TryGetValue("SSH_CLIENT", out client);
            if (client != null && client.StartsWith("WinSCP"))
                isWinScp = true;

            separatorChars = new char[] { pathHelper.xnuhg, pathHelper.ijgxp };
            invalidChars = pathHelper.zuirk();
            wildcardChars = new char[] { '?', '*' };
        }

        /// <summary>
        /// Validates the options and the single path, then dispatches to RunSink or RunSource. Each
        /// rejection calls rocwe(1) and sends a fatal status 2 before returning. Any unexpected
        /// exception is passed to wkvtj and answered with "Internal server error".
        /// </summary>
        protected override void uqeqy()
        {
            try
            {
                bool sink = arguments.kqiry("t") != null;
                bool source = arguments.kqiry("f") != null;
                preserveTimes = arguments.kqiry("p") != null;
                targetIsDirectory = arguments.kqiry("d") != null;
                recursive = arguments.kqiry("r") != null;

                // -t and -f must differ: neither means client mode, which is refused, and both is
                // contradictory.
                if (sink == source)
                {
                    rocwe(1);
                    if (!sink)
                        SendStatus(2, null, "Client mode is not currently supported.");
                    else
                        SendStatus(2, null, "Cannot act both as the source and the sink.");
                    return;
                }

                if (arguments.mwqxj.Count > 1)
                {
                    rocwe(1);
                    SendStatus(2, null, "More than one target or source specified.");
                    return;
                }

                if (arguments.mwqxj.Count == 0)
                {
                    rocwe(1);
                    SendStatus(2, null, "No target or source specified.");
                    return;
                }

                string path = arguments.mwqxj[0];
                // Only invalid characters are checked here, because separators and wildcards are
                // expected in a path.
                if (path.IndexOfAny(invalidChars) >= 0)
                {
                    rocwe(1);
                    SendStatus(2, null, "Invalid path.");
                    return;
                }

                requestedPath = path;
                // The argument is resolved against the shell's directory; for a sink, the result
                // may be narrowed to its parent below.
                currentPath = pathHelper.qmidw(currentPath, path);

                if (sink)
                {
                    ixjsh target = fileSystem.wwjrj(currentPath);
                    // Without -r the target may name a new file: for a missing "/home/u/new.txt",
                    // targetName comes from qrgqr and currentPath becomes the path joined with
                    // "..", which must be an existing directory.
                    if (!recursive)
                    {
                        if (target == null)
                        {
                            // A missing target written with a trailing "/", "/." or "/.." can only
                            // denote a directory, and a non-recursive copy creates none, so it is
                            // refused.
                            if (requestedPath.EndsWith("/", System.StringComparison.Ordinal)
                                || requestedPath.EndsWith("/.", System.StringComparison.Ordinal)
                                || requestedPath.EndsWith("/..", System.StringComparison.Ordinal))
                            {
                                rocwe(1);
                                SendStatus(2, requestedPath, "Is a directory.");
                                return;
                            }

                            targetName = pathHelper.qrgqr(currentPath);
                            currentPath = pathHelper.qmidw(currentPath, "..");
                            target = fileSystem.wwjrj(currentPath);
                            if (target == null)
                            {
                                rocwe(1);
                                SendStatus(2, requestedPath, "No such file or directory.");
                                return;
                            }

                            if (target.mgphz != Rebex.IO.ItemType.Directory)
                            {
                                rocwe(1);
                                SendStatus(2, requestedPath, "Not a directory.");
                                return;
                            }
                        }
                        else if (target.mgphz != Rebex.IO.ItemType.Directory)
                        {
                            if (targetIsDirectory)
                            {
                                rocwe(1);
                                SendStatus(2, requestedPath, "Not a directory.");
                                return;
                            }

                            targetName = pathHelper.qrgqr(currentPath);
                            currentPath = pathHelper.qmidw(currentPath, "..");
                        }
                    }
                    else if (target == null)
                    {
                        if (targetIsDirectory)
                        {
                            rocwe(1);
                            SendStatus(2, requestedPath, "No such file or directory.");
                            return;
                        }

                        try
                        {
                            fileSystem.jbdfc(currentPath);
                            targetCreated = true;
                        }
                        catch (knpnf e)
                        {
                            rocwe(1);
                            SendStatus(2, requestedPath, e.Message);
                            return;
                        }
                    }
                    else if (target.mgphz != Rebex.IO.ItemType.Directory)
                    {
                        rocwe(1);
                        SendStatus(2, requestedPath, "Target is a file.");
                        return;
                    }

                    // The initial zero status that lets the client start is sent inside RunSink,
                    // only after every check has passed.
                    RunSink();
                    return;
                }

                // A source path ending in "/." keeps that suffix, so that SendItem announces the
                // directory as "." instead of by its own name.
                if (path.EndsWith("/.") || path.EndsWith("/./"))
                    currentPath += "/.";

                int index = currentPath.LastIndexOfAny(wildcardChars);
                if (index >= 0)
                {
                    index = currentPath.LastIndexOf('/');
                    fileMask = currentPath.Substring(index + 1);
                    currentPath = currentPath.Substring(0, index);
                    targetIsDirectory = true;
                }
                else
                {
                    fileMask = null;
                }

                RunSource();
            }
            catch (System.Exception ex)
            {
                wkvtj(ex);
                rocwe(1);
                SendStatus(2, null, "Internal server error.");
            }
        }

        /// <summary>
        /// Sends the first zero status, then handles one line at a time until azkyd returns null or
        /// ProcessSinkLine returns false for a fatal condition.
        /// </summary>
        private void RunSink()
        {
            SendStatus(0, null, null);
            while (true)
            {
                string line = azkyd();
                if (line == null)
                    return;

                if (!ProcessSinkLine(line))
                    return;
            }
        }

        /// <summary>
        /// Splits a "Xmmmm length name" line. For "C0644 1234 a.txt", the space at index 5 is
        /// required, the next space is found at 10, and the result is "0644", "1234" and "a.txt".
        /// The name keeps any further spaces.
        /// </summary>
        private string[] ParseCommand(string line)
        {
            if (line.Length < 6 || line[5] != ' ')
            {
                SendStatus(2, null, "Invalid command.");
                return null;
            }

            int index = line.IndexOf(' ', 6);
            // index <= 6 covers both a missing second space (-1) and an empty length field, as in
            // "C0644  a.txt".
            if (index <= 6)
            {
                SendStatus(2, null, "Invalid length.");
                return null;
            }

            string[] parts = new string[3];
            parts[0] = line.Substring(1, 4);
            parts[1] = line.Substring(6, index - 6);
            parts[2] = line.Substring(index + 1);
            return parts;
        }

        /// <summary>
        /// Handles one protocol line and returns true to keep reading or false to stop. Replies
        /// with status 1 reject only the current item, while status 2 replies end the session. A
        /// knpnf from the file system becomes a status 1 for the item.
        /// </summary>
        private bool ProcessSinkLine(string line)
        {
            if (line.Length == 0)
            {
                SendStatus(2, null, "Invalid line received.");
                return false;
            }

            char command = line[0];
            string[] parts;
            // path starts as currentPath, so the catch below can still name a location when the
            // failure comes before a new path is built.
            string path = currentPath;
            string name;
            ixjsh item;

            try
            {
                switch (command)
                {
                    case 'T':
                        // A T line has four space-separated fields; only the first (modification)
                        // and third (access) are parsed, by lpwfu.zpanr.
                        parts = line.Substring(1).Split(new char[] { ' ' });
                        if (parts.Length != 4)
                        {
                            SendStatus(2, null, "Invalid number of arguments.");
                            return false;
                        }

                        if (!lpwfu.zpanr(parts[0], out modifiedTime) || !lpwfu.zpanr(parts[2], out accessedTime))
                        {
                            SendStatus(2, null, "Invalid time.");
                            return false;
                        }

                        // For WinSCP, a time that falls in local daylight saving time is moved one
                        // hour forward; SendFile applies the opposite shift.
                        if (isWinScp)
                        {
                            if (modifiedTime.ToLocalTime().IsDaylightSavingTime())
                                modifiedTime = modifiedTime.AddHours(1d);
                            if (accessedTime.ToLocalTime().IsDaylightSavingTime())
                                accessedTime = accessedTime.AddHours(1d);
                        }

                        // The times wait for the next C line; ReceiveFile clears hasTimes once it
                        // has applied them.
                        hasTimes = true;
                        SendStatus(0, null, null);
                        return true;

                    case 'D':
                        parts = ParseCommand(line);
                        if (parts == null)
                            return false;

                        name = parts[2];
                        if (!IsValidName(name, true))
                        {
                            SendStatus(1, name, "Invalid directory name.");
                            return true;
                        }

                        if (name == "..")
                        {
                            SendStatus(1, name, "Unexpected directory name.");
                            return true;
                        }

                        // At top level the directory name is remapped, either into the directory
                        // created by -r as ".", or under targetName. For example, targetName "dst"
                        // with "D0755 0 sub" gives "dst/sub".
                        if (depth == 0)
                        {
                            if (recursive && targetCreated)
                                name = ".";
                            else if (targetName != null)
                                name = targetName + "/" + name;
                        }

                        path = pathHelper.qmidw(currentPath, name);
                        item = fileSystem.wwjrj(path);
                        // A missing directory is created, and an existing one is entered and
                        // reused; the mode from the D line is not applied.
                        if (item == null)
                        {
                            fileSystem.jbdfc(path);
                        }
                        else if (item.mgphz != Rebex.IO.ItemType.Directory)
                        {
                            SendStatus(1, path, "A file with an identical name already exists.");
                            return true;
                        }

                        // Entering a directory deepens the working path. Each matching "E" goes
                        // back to the folder its "D" came in, so depth counts the unmatched "D"
                        // commands.
                        parentPaths.Push(currentPath);
                        currentPath = path;
                        depth++;
                        SendStatus(0, null, null);
                        return true;

                    case 'C':
                        parts = ParseCommand(line);
                        if (parts == null)
                            return false;

                        // Any parse failure of the length field, including overflow, becomes -1
                        // and is rejected as fatal.
                        long length;
                        try
                        {
                            length = long.Parse(parts[1]);
                        }
                        catch
                        {
                            length = -1L;
                        }

                        if (length < 0L)
                        {
                            SendStatus(2, null, "Invalid file length.");
                            return false;
                        }

                        name = parts[2];
                        if (!IsValidName(name, false))
                        {
                            SendStatus(1, name, "Invalid file name.");
                            return true;
                        }

                        // Without -r, a top-level file is written under targetName, so a received
                        // "a.txt" lands at the name the client asked for.
                        if (depth == 0 && !recursive && targetName != null)
                            name = targetName;

                        path = pathHelper.qmidw(currentPath, name);
                        item = fileSystem.wwjrj(path);
                        // An existing file at the path is overwritten; only an item that is not a
                        // file blocks the write.
                        if (item != null && item.mgphz != Rebex.IO.ItemType.File)
                        {
                            SendStatus(1, path, "Cannot create a file because a directory with an identical name already exists.");
                            return true;
                        }

                        return ReceiveFile(path, length);

                    // The acknowledgement is sent first. An E at depth 0 has no matching D and
                    // ends the session; otherwise the working path returns to the one pushed by
                    // the matching D.
                    case 'E':
                        SendStatus(0, null, null);
                        if (depth == 0)
                            return false;

                        if (depth > 0)
                            currentPath = parentPaths.Pop();
                        depth--;
                        return true;
                }

                SendStatus(1, null, "Unsupported SCP command.");
                return true;
            }
            catch (knpnf ex)
            {
                SendStatus(1, path, ex.Message);
                return true;
            }
        }

        /// <summary>
        /// Opens the path with Create and Write, acknowledges, then copies exactly length bytes
        /// from yfhme in chunks of at most 8192. A read of 0 bytes before the end is fatal. For
        /// example, a length of 20000 is read as 8192, 8192 and 3616.
        /// </summary>
        private bool ReceiveFile(string path, long length)
        {
            myinh file = fileSystem.sruqn(path, kamqa.Create, mghjk.Write);
            try
            {
                SendStatus(0, null, null);
                int count;
                while (length > 0L)
                {
                    count = (int)System.Math.Min(length, (long)buffer.Length);
                    count = yfhme.Read(buffer, 0, count);
                    if (count == 0)
                    {
                        SendStatus(2, null, "Unexpected end of data.");
                        return false;
                    }
                    file.qanuz(buffer, 0, count);
                    length -= count;
                }

                ((doplg)file).wcuht(true);
                file = null;

                if (hasTimes)
                {
                    // The times are set after the stream is closed; the item passed to lgilq
                    // carries only the two times, with every other field null.
                    fileSystem.lgilq(path, new ixjsh((Rebex.IO.ItemType?)null, (pbexn?)null, (string)null, (long?)null, (System.DateTime?)null, (System.DateTime?)modifiedTime, (System.DateTime?)accessedTime));
                    hasTimes = false;
                }

                // After the data the client sends one zero byte; any other value, including -1 at
                // end of stream, is fatal.
                int response = yfhme.ReadByte();
                if (response != 0)
                {
                    SendStatus(2, null, "Zero byte expected.");
                    return false;
                }

                SendStatus(0, null, null);
                return true;
            }
            catch (knpnf ex)
            {
                SendStatus(2, path, ex.Message);
                return false;
            }
            finally
            {
                if (file != null)
                    ((doplg)file).wcuht(false);
            }
        }

        /// <summary>
        /// Waits for the client's initial zero byte, checks the source item and sends it. A nonzero
        /// reply at any ReadAck throws ScpException, which ends the transfer here and goes to wkvtj
        /// with no further status.
        /// </summary>
        private void RunSource()
        {
            try
            {
                ReadAck();

                ixjsh item;
                try
                {
                    item = fileSystem.wwjrj(currentPath);
                }
                catch (knpnf ex)
                {
                    SendStatus(2, currentPath, ex.Message);
                    return;
                }

                if (item == null)
                {
                    SendStatus(2, currentPath, "No such file or directory.");
                    return;
                }

                // In directory mode, a source that turns out to be a file is sent as a plain file
                // with -d and -r cleared; otherwise a directory is accepted only with -r.
                if (targetIsDirectory)
                {
                    if (item.mgphz != Rebex.IO.ItemType.Directory)
                    {
                        targetIsDirectory = false;
                        recursive = false;
                    }
                }
                else if (item.mgphz != Rebex.IO.ItemType.File && !recursive)
                {
                    SendStatus(2, currentPath, "Not a regular file.");
                    return;
                }

                // With a mask, the directory's own D/E header is skipped, so only its children are
                // sent.
                SendItem(item, currentPath, fileMask, fileMask != null);
            }
            catch (ScpException ex)
            {
                wkvtj(ex);
            }
        }

        /// <summary>
        /// Sends one item, recursing into directories. It returns false after a failure has been
        /// reported, so every caller up the walk stops. Names that are empty, "." or ".." are
        /// skipped silently.
        /// </summary>
        private bool SendItem(ixjsh item, string path, string mask, bool skipDirectoryHeader)
        {
            try
            {
                if (item.zukiv.Length == 0)
                    return true;

                if (item.zukiv[0] == '.')
                {
                    if (item.zukiv.Length == 1)
                        return true;
                    if (item.zukiv == "..")
                        return true;
                }

                switch (item.mgphz)
                {
                    case Rebex.IO.ItemType.File:
                        return SendFile(item, path);

                    case Rebex.IO.ItemType.Directory:
                        // Directories are announced with a fixed mode of 0700 and a length of 0,
                        // and each D is closed by an E after the children.
                        if (!skipDirectoryHeader)
                        {
                            string name = path.EndsWith("/.") ? "." : item.zukiv;
                            depth++;
                            zokxj("D0700 0 {0}", new object[] { name });
                            ReadAck();
                        }

                        if (mask == null)
                            mask = "*";

                        // Children are listed only with -r; without it a directory yields just an
                        // empty D/E pair. Nested calls pass a null mask, so below the top level
                        // every child is listed with "*".
                        if (recursive)
                        {
                            ohlca list = fileSystem.hrxtk(path, mask);
                            try
                            {
                                ixjsh child;
                                while ((child = list.dicvi()) != null)
                                {
                                    if (((int)child.updii & SkippedAttributes) != 0)
                                        continue;

                                    if (!SendItem(child, pathHelper.qmidw(path, child.zukiv), null, false))
                                        return false;
                                }
                            }
                            finally
                            {
                                ((doplg)list).wcuht(true);
                            }
                        }

                        if (!skipDirectoryHeader)
                        {
                            zokxj("E", new object[0]);
                            ReadAck();
                            depth--;
                        }
                        return true;

                    default:
                        return true;
                }
            }
            catch (knpnf ex)
            {
                SendStatus(2, path, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// With -p, first sends a T line with the item's times and waits for an ack. It then sends
        /// C0700 with the listed size and name, streams the content, and ends with one zero byte
        /// and a final ack.
        /// </summary>
        private bool SendFile(ixjsh item, string path)
        {
            long remaining;
            myinh file;
            bool success;
            int count;

            try
            {
                if (preserveTimes)
                {
                    modifiedTime = item.uyvft;
                    accessedTime = item.qvlhs;
                    // The WinSCP shift goes one hour back when a time falls in local daylight
                    // saving time, the reverse of the sink's adjustment.
                    if (isWinScp)
                    {
                        if (modifiedTime.ToLocalTime().IsDaylightSavingTime())
                            modifiedTime = modifiedTime.AddHours(-1d);
                        if (accessedTime.ToLocalTime().IsDaylightSavingTime())
                            accessedTime = accessedTime.AddHours(-1d);
                    }

                    zokxj("T{0} 0 {1} 0", new object[]
                    {
                        lpwfu.tlstp(modifiedTime),
                        lpwfu.tlstp(accessedTime)
                    });
                    ReadAck();
                }

                file = fileSystem.sruqn(path, kamqa.Open, mghjk.Read);
                success = false;
                try
                {
                    // The announced length is the size recorded in the item, not what the stream
                    // yields, so the copy loop also stops on a zero-length read.
                    remaining = item.pfhjy;
                    zokxj("C0700 {0} {1}", new object[]
                    {
                        remaining,
                        item.zukiv
                    });
                    ReadAck();

                    while (remaining > 0L)
                    {
                        tyfcb();
                        count = (int)System.Math.Min(remaining, (long)buffer.Length);
                        count = file.uohjg(buffer, 0, count);
                        if (count == 0)
                            break;
                        mwwqm.Write(buffer, 0, count);
                        remaining -= count;
                    }
                    // success is true only when the copy loop ended without an exception, and it
                    // selects how wcuht closes the file.
                    success = true;
                }
                finally
                {
                    ((doplg)file).wcuht(success);
                }

                // Bytes the file did not deliver are sent as zeros, so the client receives exactly
                // the announced length; for example, 10000 announced with 6000 read leaves 4000
                // zero bytes to write.
                System.Array.Clear(buffer, 0, buffer.Length);
                while (remaining > 0L)
                {
                    tyfcb();
                    count = (int)System.Math.Min(remaining, (long)buffer.Length);
                    mwwqm.Write(buffer, 0, count);
                    remaining -= count;
                }

                mwwqm.WriteByte((byte)0);
                ReadAck();
                return true;
            }
            catch (knpnf ex)
            {
                SendStatus(2, path, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads one reply byte, where zero means success. Any other value, including -1 at end of
        /// stream, is followed by a message line that is put into the ScpException.
        /// </summary>
        private void ReadAck()
        {
            int response = yfhme.ReadByte();
            if (response != 0)
            {
                string message = azkyd();
                throw new ScpException(wzqcp.bgyir("Error {0} reported by the SCP sink ({1}).", new object[]
                {
                    response,
                    message
                }));
            }
        }

        /// <summary>
        /// Writes the code byte alone for status 0. For other codes it adds an "scp:" line with
        /// trailing periods trimmed, using "Internal error" for a null message. For example, (2,
        /// "/x", "Is a directory.") writes byte 2 and then "scp: /x: Is a directory".
        /// </summary>
        private void SendStatus(byte code, string path, string message)
        {
            mwwqm.WriteByte(code);
            if (code == 0)
                return;

            if (message == null)
                message = "Internal error";
            else
                message = message.TrimEnd(new char[] { '.' });

            if (path != null)
                zokxj("scp: {0}: {1}", new object[] { path, message });
            else
                zokxj("scp: {0}", new object[] { message });
        }

        /// <summary>
        /// Raised only by ReadAck for a nonzero reply, carrying the reply code and message;
        /// RunSource catches it.
        /// </summary>
        private class ScpException : System.Exception
        {
            public ScpException(string message) : base(message)
            {
            }
        }
    }
}
