/*
 * Performs file-system operations on Windows by calling Win32 functions through efkqd. Each public
 * operation first normalizes its path. It then calls FindFirstFile and FindNextFile to list
 * directories, GetFileAttributesEx to describe items, CreateFile to open streams, and
 * CreateDirectory, RemoveDirectory, DeleteFile, CopyFileEx or MoveFileWithProgress to change
 * items. FromAttributeData and FromFindData turn native records into dapcs values, and both use
 * the shared 1601-based time conversion and attribute mask. Most native failures are read from the
 * last Win32 error and mapped by GetErrorInfo to a faivo category inside a uwwnd. A listing's
 * state lives in a FindState owned by a FileEnumerator, and each opened file is a Win32FileStream
 * that owns its SafeFileHandle.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;
using Rebex.IO;

namespace przdo
{
    /// <summary>
    /// The kymej implementation. The two share masks fixed at construction are its only instance
    /// state, so the same object can run many operations one after another.
    /// </summary>
    internal class fflee : kymej
    {
        /// <summary>
        /// These access and attribute values are the native Win32 bit flags, compared bit by bit
        /// against the fields of the native records.
        /// </summary>
        private const uint GENERIC_READ_ = 0x80000000;
        private const uint GENERIC_WRITE_ = 0x40000000;
        private const uint FILE_ATTRIBUTE_DIRECTORY_ = 0x10;
        private const uint FILE_ATTRIBUTE_DEVICE_ = 0x40;
        private const uint FILE_ATTRIBUTE_NORMAL_ = 0x80;
        private const uint FILE_ATTRIBUTE_REPARSE_POINT_ = 0x400;
        // read-only, hidden, system, archive, sparse file and reparse point
        private const uint FILE_ATTRIBUTES_MASK_ = 0x627;
        /// <summary>
        /// FindNextFile reports this error code when a listing simply runs out of entries, so the
        /// enumerator treats it as the normal end and not as a failure.
        /// </summary>
        private const int ERROR_NO_MORE_FILES_ = 18;

        /// <summary>
        /// FILETIME values count 100-nanosecond ticks from this UTC instant, the same unit as
        /// DateTime ticks, so the two conversions only add or subtract this base.
        /// </summary>
        private static readonly DateTime FileTimeEpoch = new DateTime(1601, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        /// <summary>
        /// A single static format object shared by all instances. NormalizePath and
        /// EnsureRootSeparator consult it, and bhwjp hands it out.
        /// </summary>
        private static readonly hrhzi pathFormat = new hrhzi('\\', '/', ':', false, true, xrpcj.lorul(), false);
        private readonly uint shareMode; //FileShare flags converted to native UInt flags
        private readonly uint readOnlyShareMode; //FileShare flags converted to native UInt flags

        /// <summary>
        /// By default, files are opened with read sharing, and write sharing is also granted when
        /// the caller does not ask for write access.
        /// </summary>
        public fflee()
            : this(FileShare.Read, FileShare.Write)
        {
        }

        /// <summary>
        /// Masking with 0x07 keeps only the Read (1), Write (2) and Delete (4) bits of FileShare,
        /// which match the native share flags, and drops bits such as Inheritable.
        /// </summary>
        public fflee(FileShare fileShareRead, FileShare fileShareWrite)
        {
            shareMode = (uint)fileShareRead & 0x07;
            readOnlyShareMode = (uint)fileShareWrite & 0x07;
        }

        /// <summary>
        /// Normalizes path and throws if it is null or invalid.
        /// </summary>
        /// <param name="path">The path to validate.</param>
        /// <returns>Normalized path.</returns>
        private string NormalizePath(string path)
        {
            // Every public entry point also checks for null before calling this method, so this
            // check only matters for private callers.
            if (path == null)
                throw new ArgumentNullException(bg.ck(22014));

            string uncPrefix = bg.ck(35674);
            string uncLongPathPrefix = bg.ck(35304);

            // A path that the format's cpxom check flags is rejected here, before any text is
            // rewritten.
            if (pathFormat.cpxom(path))
                throw new uwwnd(faivo.fodqo, bg.ck(36045));

            // Forward slashes become backslashes, so all later prefix checks and LastIndexOf('\\')
            // searches see a single separator.
            path = path.Replace('/', '\\');

            // A path that already starts with the UNC prefix either keeps its existing 35303
            // prefix as it is, or has its first character replaced by the UNC long-path prefix.
            // Every other path simply gets the 35303 prefix in front.
            if (path.StartsWith(uncPrefix))
                return path.StartsWith(bg.ck(35303)) ? path : uncLongPathPrefix + path.Substring(1);

            return bg.ck(35303) + path;
        }

        /// <summary>
        /// Both 0 and -1 count as invalid handles. The loop body returns on its first pass, so it
        /// behaves like a single if test.
        /// </summary>
        private static bool IsInvalidHandle(IntPtr handle)
        {
            long value;
            for (value = handle.ToInt64(); value == 0 || value == -1; value = handle.ToInt64())
                return true;
            return false;
        }

        /// <summary>
        /// Builds "directory + separator + pattern" and starts a native search. An empty or null
        /// pattern is replaced by a default pattern, and a separator is added only when the path
        /// does not already end with one.
        /// </summary>
        public override dxnos brdcv(string path, string searchPattern)
        {
            if (path == null)
                throw new ArgumentNullException(bg.ck(22014));

            path = NormalizePath(path);

            if (searchPattern == null || searchPattern.Length == 0)
            {
                searchPattern = bg.ck(40597);
            }

            if (!path.EndsWith(bg.ck(35216)))
            {
                path += bg.ck(35216);
            }

            path += searchPattern;
            FindState state = new FindState();
            // FindFirstFile already fills FindData with the first match. Started is still false,
            // so the enumerator's first call returns this entry without calling FindNextFile.
            state.Handle = efkqd.FindFirstFile(path, ref state.FindData);
            if (state.Handle == efkqd.decah)
            {
                int lastError = Marshal.GetLastWin32Error();
                switch (lastError)
                {
                    case 0x000000002:    // ERROR_FILE_NOT_FOUND
                    case 0x000000012:    // ERROR_NO_MORE_FILES
                        {
                            // When nothing matches or the directory is empty, no exception is
                            // thrown. Instead a zero handle is stored, and the enumerator's first
                            // call returns null.
                            state.Handle = IntPtr.Zero;
                            return new FileEnumerator(state);
                        }
                    default:
                        {
                            throw CreateException((julpq)lastError);
                        }
                }
            }

            return new FileEnumerator(state);
        }

        /// <summary>
        /// Returns null when the item does not exist, when its path does not exist, or when a
        /// sharing violation blocks the query. All other failures throw.
        /// </summary>
        public override dapcs rgnde(string path)
        {
            if (path == null)
                throw new ArgumentNullException(bg.ck(22014));

            path = NormalizePath(path);

            efkqd.kxosz attrData;
            if (!efkqd.GetFileAttributesEx(path, efkqd.qzbqu.egewu, out attrData))
            {
                int error = Marshal.GetLastWin32Error();
                switch (error)
                {
                    case 2:    // file not found
                    case 3:    // path not found
                    case 32:   // sharing violation
                        return null;

                    default:
                        throw GetLastErrorException();
                }
            }

            // The name is the text after the last backslash. If there is no backslash, LastIndexOf
            // returns -1 and Substring(0) keeps the whole path.
            int lastSep = path.LastIndexOf('\\');
            string filename = path.Substring(lastSep + 1);

            return fflee.FromAttributeData(ref attrData, filename);
        }

        public override irckp wlcmc(string path, xasig fileMode, dvhnl fileAccess)
        {
            if (path == null)
                throw new ArgumentNullException(bg.ck(22014));

            // kymej.nmblu receives the mode and access before the path is touched, so it runs even
            // for a path that would be rejected later.
            kymej.nmblu(fileMode, fileAccess);
            path = NormalizePath(path);

            return OpenFile(path, fileMode, fileAccess);
        }

        /// <summary>
        /// Turns dvhnl access bits into GENERIC_READ and GENERIC_WRITE. For example, with the
        /// default sharing, a read-only open passes share 1|2 = 3, while a write open passes only
        /// 1.
        /// </summary>
        private Win32FileStream OpenFile(string path, xasig fileMode, dvhnl fileAccess)
        {
            uint desiredAccess = 0;
            uint share = shareMode;

            if ((fileAccess & dvhnl.qxesh) != 0x00)
                desiredAccess |= GENERIC_READ_;

            if ((fileAccess & dvhnl.ysmes) != 0x00)
                desiredAccess |= GENERIC_WRITE_;
            else
                share |= readOnlyShareMode;

            // The xasig value is cast and passed as the creation disposition, so its numbers are
            // exactly what the native call receives. The returned handle passes to the
            // Win32FileStream, which disposes it.
            SafeFileHandle hFile = efkqd.CreateFile(path,
                desiredAccess,
                share,
                IntPtr.Zero,
                (uint)fileMode,
                FILE_ATTRIBUTE_NORMAL_,
                IntPtr.Zero);

            if (hFile.IsInvalid)
                throw GetLastErrorException();

            return new Win32FileStream(hFile, fileAccess);
        }

        public override void daast(string path)
        {
            if (path == null)
                throw new ArgumentNullException(bg.ck(22014));

            path = NormalizePath(path);

            // The directory is created with default security, because IntPtr.Zero is passed for
            // the security attributes.
            if (!efkqd.CreateDirectory(path, IntPtr.Zero))
                throw GetLastErrorException();
        }

        public override void gugyb(string path)
        {
            if (path == null)
                throw new ArgumentNullException(bg.ck(22014));

            path = NormalizePath(path);

            // This builds the same exception as GetLastErrorException, reading the last Win32
            // error directly.
            if (!efkqd.RemoveDirectory(path))
                throw CreateException((julpq)Marshal.GetLastWin32Error());
        }

        public override void qfpcf(string path)
        {
            if (path == null)
                throw new ArgumentNullException(bg.ck(22014));

            path = NormalizePath(path);

            if (!efkqd.DeleteFile(path))
                throw GetLastErrorException();
        }

        /// <summary>
        /// Applies the length and the three time stamps to a file. It returns without doing
        /// anything when none of the four flags is set, and also when the path is a directory.
        /// </summary>
        public override void yspvc(string path, dapcs attrs)
        {
            if (path == null)
                throw new ArgumentNullException(bg.ck(22014));

            if (attrs == null)
                throw new ArgumentNullException(bg.ck(33354));

            path = NormalizePath(path);

            if ((attrs.alwgt & (hurjo.cxkxa | hurjo.bgdma | hurjo.jlxnt | hurjo.ulhuo)) == 0x00)
                return;

            efkqd.kxosz info;
            if (!efkqd.GetFileAttributesEx(path, efkqd.qzbqu.egewu, out info))
                throw GetLastErrorException();

            if ((info.fdjzv & FILE_ATTRIBUTE_DIRECTORY_) != 0x00)
                return;

            // Opens the file with write access, so its sharing is only shareMode. The stream is
            // always disposed, even when applying the attributes throws.
            Win32FileStream s = OpenFile(path, xasig.hoqsm, dvhnl.ysmes);
            try
            {
                s.ympmg(attrs);
            }
            finally
            {
                s.qapcf(true);
            }
        }

        public override void xnkcs(string existingPath, string newPath)
        {
            CopyOrMove(false, existingPath, newPath);
        }

        public override void zubrk(string existingPath, string newPath)
        {
            CopyOrMove(true, existingPath, newPath);
        }

        /// <summary>
        /// Shared by copy and move. It checks everything before the native call: the source (for
        /// copy only), then that the target is absent, then that the target's parent is an existing
        /// directory.
        /// </summary>
        private void CopyOrMove(bool move, string existingPath, string newPath)
        {
            if (existingPath == null)
                throw new ArgumentNullException(bg.ck(33141));

            if (newPath == null)
                throw new ArgumentNullException(bg.ck(33120));

            existingPath = NormalizePath(existingPath);
            newPath = NormalizePath(newPath);

            efkqd.kxosz attrData;

            // Only copying checks the source up front and refuses directories. A move skips this
            // check, so a directory can be moved, and a missing source is reported by
            // MoveFileWithProgress itself.
            if (!move)
            {
                // check existing
                if (!efkqd.GetFileAttributesEx(existingPath, efkqd.qzbqu.egewu, out attrData))
                    throw GetLastErrorException();

                if ((attrData.fdjzv & FILE_ATTRIBUTE_DIRECTORY_) != 0x00)
                    throw new NotSupportedException(bg.ck(33135));
            }

            // check target
            if (efkqd.GetFileAttributesEx(newPath, efkqd.qzbqu.egewu, out attrData))
                throw CreateException(julpq.drlsz); // file exists

            int error = Marshal.GetLastWin32Error();
            if (error != 2 && error != 3)
                throw GetLastErrorException(); // unexpected failure

            // check preceding directory
            int lastSep = newPath.LastIndexOf('\\');
            // The parent is the text before the last backslash of the normalized target.
            string pathDir = newPath.Substring(0, lastSep);
            pathDir = EnsureRootSeparator(pathDir);
            if (!efkqd.GetFileAttributesEx(pathDir, efkqd.qzbqu.egewu, out attrData))
                throw GetLastErrorException();

            // A parent that exists but is a file fails with the zqcey error code instead of
            // falling through to the native call.
            if ((attrData.fdjzv & FILE_ATTRIBUTE_DIRECTORY_) == 0x00)
                throw CreateException(julpq.zqcey);

            if (move)
            {
                // The flags are 0, so no option such as replacing an existing target is requested.
                if (!efkqd.MoveFileWithProgress(existingPath, newPath, IntPtr.Zero, IntPtr.Zero,
                    0))
                {
                    throw GetLastErrorException();
                }
            }
            else
            {
                // The copy is made without a progress callback and without cancellation.
                if (!efkqd.CopyFileEx(existingPath, newPath, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, 0))
                    throw GetLastErrorException();
            }
        }

        private string EnsureRootSeparator(string path)
        {
            // When the trimmed directory ends with the format's bbxjg character, the format's
            // owqmm character is appended before its attributes are queried.
            if (path[path.Length - 1] == pathFormat.bbxjg)
                return path + pathFormat.owqmm;
            return path;
        }

        public override hrhzi bhwjp()
        {
            return pathFormat;
        }

        /// <summary>
        /// The size is rebuilt from two 32-bit halves. For example, high 1 and low 5 give
        /// 4,294,967,296 + 5 = 4,294,967,301. The device bit is tested before the directory bit, so
        /// a device is never reported as a directory.
        /// </summary>
        private static dapcs FromAttributeData(ref efkqd.kxosz data, string fileName)
        {
            DateTime? creationTime = fflee.FromFileTime(data.ayegx);
            DateTime? lastWriteTime = fflee.FromFileTime(data.aceiy);
            DateTime? lastAccessTime = fflee.FromFileTime(data.xnsxx);

            long size = (((long)data.dmzpl) << 32) + data.qggry;
            Rebex.IO.ItemType itemType;

            if ((data.fdjzv & FILE_ATTRIBUTE_DEVICE_) != 0x00)
                itemType = Rebex.IO.ItemType.Device;
            else if ((data.fdjzv & FILE_ATTRIBUTE_DIRECTORY_) != 0x00)
                itemType = Rebex.IO.ItemType.Directory;
            else
                itemType = Rebex.IO.ItemType.File;

            // Only the six masked attribute bits are kept. Other native bits, such as the
            // directory and device bits, are not carried into rsovc.
            rsovc attributes = (rsovc)(data.fdjzv & FILE_ATTRIBUTES_MASK_);
            return new dapcs(itemType, attributes, fileName, size, creationTime, lastWriteTime, lastAccessTime);
        }

        /// <summary>
        /// Works like FromAttributeData but reads the find record. When fileName is null, as it is
        /// from the enumerator, the name comes from the record itself.
        /// </summary>
        private static dapcs FromFindData(ref efkqd.tqjib findData, string fileName)
        {
            DateTime? creationTime = fflee.FromFileTime(findData.ihzyw);
            DateTime? lastWriteTime = fflee.FromFileTime(findData.hwanf);
            DateTime? lastAccessTime = fflee.FromFileTime(findData.rssry);

            long size = (((long)findData.pkhul) << 32) + findData.ujlrj;

            Rebex.IO.ItemType itemType;
            if ((findData.xdahq & FILE_ATTRIBUTE_DEVICE_) != 0x00)
                itemType = Rebex.IO.ItemType.Device;
            else if ((findData.xdahq & FILE_ATTRIBUTE_DIRECTORY_) != 0x00)
                itemType = Rebex.IO.ItemType.Directory;
            else
                itemType = Rebex.IO.ItemType.File;

            if (fileName == null)
                fileName = findData.guhjf;

            rsovc attributes = (rsovc)(findData.xdahq & FILE_ATTRIBUTES_MASK_);

            return new dapcs(itemType, attributes, fileName, size, creationTime, lastWriteTime, lastAccessTime);
        }

        /// <summary>
        /// The high half is shifted up by 32 and the low half is added, giving ticks after 1601.
        /// For example, high 0 and low 10,000,000 give 00:00:01 UTC on 1 January 1601.
        /// </summary>
        private static DateTime FromFileTime(efkqd.lypdp fileTime)
        {
            ulong high = (ulong)fileTime.pgigl;
            long ticks = (long)high;
            ticks = (ticks << 32) + fileTime.olncs;

            return FileTimeEpoch.AddTicks(ticks);
        }

        /// <summary>
        /// The time is first converted to UTC, so a time of Unspecified kind is treated as local.
        /// Times before 1601 give negative ticks and are clamped to the epoch itself.
        /// </summary>
        private static efkqd.lypdp ToFileTime(DateTime time)
        {
            DateTime timeUtc = time.ToUniversalTime();
            long ticks = (timeUtc.Ticks - FileTimeEpoch.Ticks);
            if (ticks < 0)
                ticks = 0;

            efkqd.lypdp value = default(efkqd.lypdp);
            // The 64-bit tick count is split into its upper and lower 32 bits, the reverse of
            // FromFileTime.
            value.pgigl = (uint)(ticks >> 32);
            value.olncs = (uint)(ticks & 0xFFFFFFFF);

            return value;
        }

        /// <summary>
        /// This must run right after the failing native call, before any other call that could
        /// overwrite the thread's last Win32 error.
        /// </summary>
        private static Exception GetLastErrorException()
        {
            return CreateException((julpq)Marshal.GetLastWin32Error());
        }

        private static Exception CreateException(julpq error)
        {
            return CreateException(error, null);
        }

        private static Exception CreateException(julpq error, Exception innerException)
        {
            faivo errorInfo;
            string text = GetErrorInfo(error, out errorInfo);
            return new uwwnd(errorInfo, (int)error, text, innerException);
        }

        /// <summary>
        /// Gives other code in the assembly the same mapping from an int error code to a faivo
        /// category and short text.
        /// </summary>
        internal static string bbksv(int error, out faivo errorInfo)
        {
            return GetErrorInfo((julpq)error, out errorInfo);
        }

        private static string GetErrorInfo(julpq error, out faivo errorInfo)
        {
            // Converts native OS error to corresponding error category
            // and returns short description string (no details).
            switch (error)
            {
                // Code 0 and the jbrbb code return fixed texts. Every other case, including
                // unlisted codes, which fall to gzavx, gets its text from fznhz for the chosen
                // category.
                case 0:
                    errorInfo = faivo.gzavx;
                    return bg.ck(35222);
                case julpq.jszln:
                case julpq.sagdy:
                    errorInfo = faivo.fodqo;
                    break;
                case julpq.jbrbb:
                    errorInfo = faivo.fodqo;
                    return bg.ck(35213);
                case julpq.drlsz:
                    errorInfo = faivo.gdulz;
                    break;
                case julpq.vsppf:
                case julpq.mcemk:
                    errorInfo = faivo.jefwc;
                    break;
                case julpq.qlehw:
                    errorInfo = faivo.gdulz;
                    break;
                case julpq.kmkby:
                    errorInfo = faivo.yamxk;
                    break;
                case julpq.nkdye:
                    errorInfo = faivo.bwdyq;
                    break;
                case julpq.felgr:
                    errorInfo = faivo.gnmex;
                    break;
                case julpq.xxmpw:
                    errorInfo = faivo.hgbor;
                    break;
                case julpq.lgqit:
                    errorInfo = faivo.bvhgl;
                    break;
                case julpq.mcmsw:
                    errorInfo = faivo.qvszo;
                    break;
                case julpq.jvbxp:
                    errorInfo = faivo.jcgpw;
                    break;
                case julpq.zqcey:
                    errorInfo = faivo.cbsvw;
                    break;
                case julpq.qdany:
                    errorInfo = faivo.qwjlz;
                    break;
                case julpq.kckqf:
                    errorInfo = faivo.xyqli;
                    break;
                default:
                    errorInfo = faivo.gzavx;
                    break;
            }

            return fznhz(errorInfo);
        }

        private class FileEnumerator : dxnos, tkjde
        {
            private FindState state;

            public FileEnumerator(FindState state)
            {
                this.state = state;
            }

            /// <summary>
            /// Returns the next item, or null once the listing is exhausted or was empty. After the
            /// end is reached, Close has zeroed the handle, so every later call returns null
            /// straight away.
            /// </summary>
            public dapcs xblzi()
            {
                if (fflee.IsInvalidHandle(state.Handle))
                {
                    return null;
                }

                while (true)
                {
                    if (state.Started)
                    {
                        // Any FindNextFile failure other than ERROR_NO_MORE_FILES throws, and the
                        // search handle stays open until qapcf or the finalizer closes it.
                        if (!efkqd.FindNextFile(state.Handle, ref state.FindData))
                        {
                            if (Marshal.GetLastWin32Error() != ERROR_NO_MORE_FILES_)
                            {
                                throw fflee.GetLastErrorException();
                            }
                            state.Close();
                            return null;
                        }
                    }
                    else
                    {
                        state.Started = true;
                    }

                    // reparse points are skipped
                    if ((state.FindData.xdahq & FILE_ATTRIBUTE_REPARSE_POINT_) == 0x00)
                    {
                        // The loop repeats only for reparse points, so links and junctions are
                        // never returned or descended into.
                        return fflee.FromFindData(ref state.FindData, null);
                    }
                }
            }

            public void qapcf(bool disposing)
            {
                state.Close();
            }

            /// <summary>
            /// This method deliberately does nothing, because attributes cannot be applied through
            /// a listing.
            /// </summary>
            public void ympmg(dapcs attrs)
            {
            }
        }

        /// <summary>
        /// Holds the native search handle and the record it fills. Fields are used instead of
        /// properties so that FindData can be passed by ref to the native calls.
        /// </summary>
        private class FindState
        {
            public IntPtr Handle;
            public efkqd.tqjib FindData;
            public bool Started;

            public void Close()
            {
                Close(true);
            }

            private void Close(bool disposing)
            {
                // Both 0 and -1 are skipped, so closing an empty listing or closing it a second
                // time never calls FindClose.
                if (!fflee.IsInvalidHandle(Handle))
                {
                    efkqd.FindClose(Handle);
                }

                // Setting Handle to zero prevents:
                // 1. multiple close calls,
                // 2. non-closed stream error
                if (disposing)
                {
                    Handle = IntPtr.Zero;
                    GC.SuppressFinalize(this);
                }
            }

            ~FindState()
            {
                // The finalizer closes a handle that was never closed explicitly. It leaves the
                // field unchanged because the object is being collected anyway.
                Close(false);
            }
        }

        // FileStream
        private class Win32FileStream : kqovd
        {
            /// <summary>
            /// Owned by this stream from construction onward, and released only by qapcf.
            /// </summary>
            private readonly SafeFileHandle handle;

            public SafeFileHandle Handle
            {
                get { return handle; }
            }

            public Win32FileStream(SafeFileHandle handle, dvhnl access)
                : base(access)
            {
                this.handle = handle;
            }

            public override void qapcf(bool disposing)
            {
                handle.Dispose();
            }

            /// <summary>
            /// Reads synchronously, with no overlapped structure, into buffer starting at offset.
            /// The result may be smaller than count, and is 0 at end of file.
            /// </summary>
            public override int dksmi(byte[] buffer, int offset, int count)
            {
                xrpcj.olpeo(buffer, offset, count);
                ejxyt();

                uint bytesToRead = (uint)count;
                uint bytesRead;

                // The buffer is pinned so its address stays fixed during the native call. It is
                // unpinned in finally, before the result is checked, so a failed read never leaks
                // the pin.
                GCHandle pinnedBuffer = GCHandle.Alloc(buffer, GCHandleType.Pinned);
                bool readFile;
                try
                {
                    // The address is computed by adding offset to the pinned base, so the native
                    // call writes straight into buffer[offset..offset+count).
                    IntPtr bufferPtr = new IntPtr(pinnedBuffer.AddrOfPinnedObject().ToInt64() + offset);
                    // Read ending at the end of existing data or at the end of user given length.
                    readFile = efkqd.ReadFile(handle, bufferPtr, bytesToRead, out bytesRead, IntPtr.Zero);
                }
                finally
                {
                    pinnedBuffer.Free();
                }

                if (!readFile)
                    throw fflee.GetLastErrorException();

                return (int)bytesRead;
            }

            /// <summary>
            /// Unlike a read, a write that succeeds but writes fewer bytes than requested is still
            /// an error, raised with the kckqf code.
            /// </summary>
            public override void dsgji(byte[] buffer, int offset, int count)
            {
                xrpcj.olpeo(buffer, offset, count);
                // ucwvh runs after the arguments are checked and before the buffer is pinned.
                ucwvh();

                uint bytesToWrite = (uint)count;
                uint bytesWritten;

                GCHandle pinnedBuffer = GCHandle.Alloc(buffer, GCHandleType.Pinned);
                bool writeFile;
                try
                {
                    IntPtr bufferPtr = new IntPtr(pinnedBuffer.AddrOfPinnedObject().ToInt64() + offset);
                    // Write from current stream position. If current position is smaller 
                    // than physical file size then existing data is rewritten, otherwise 
                    // new data is appended.
                    writeFile = efkqd.WriteFile(handle, bufferPtr, bytesToWrite, out bytesWritten, IntPtr.Zero);
                }
                finally
                {
                    pinnedBuffer.Free();
                }

                if (!writeFile)
                    throw fflee.GetLastErrorException();

                if (bytesToWrite != bytesWritten)
                    throw fflee.CreateException(julpq.kckqf);
            }

            /// <summary>
            /// Returns the new absolute position that SetFilePointerEx reports. The olwvu origin is
            /// passed straight through to the native call.
            /// </summary>
            public override long rovai(olwvu origin, long offset)
            {
                long newPosition;
                if (!efkqd.SetFilePointerEx(handle, offset, out newPosition, origin))
                    throw fflee.GetLastErrorException();

                return newPosition;
            }

            public override void ympmg(dapcs attrs)
            {
                if (attrs == null)
                    throw new ArgumentNullException(bg.ck(33354));

                // To resize, the pointer is moved to the new length and SetEndOfFile cuts or
                // extends the file there. For example, from 100 to 40 bytes: seek to 40, truncate,
                // then move by 0 from wxpzu. From 100 to 150: seek to 150, extend, then go back to
                // 100.
                if ((attrs.alwgt & hurjo.cxkxa) != 0x00)
                {
                    long currentLength;
                    // Moving by 0 from the njydx origin yields the value that is used as the
                    // current length.
                    if (!efkqd.SetFilePointerEx(handle, 0, out currentLength, olwvu.njydx))
                        throw fflee.GetLastErrorException();

                    long newLength = attrs.thpql;
                    // resize file
                    if (currentLength != newLength)
                    {
                        long position;
                        if (!efkqd.SetFilePointerEx(handle, newLength, out position, olwvu.gikyo))
                            throw fflee.GetLastErrorException();
                    }

                    // never write buffered data after this, stream is already resized
                    if (!efkqd.SetEndOfFile(handle))
                        throw fflee.GetLastErrorException();

                    if (currentLength != newLength)
                    {
                        long position;
                        bool success;
                        if (currentLength < newLength)
                            success = efkqd.SetFilePointerEx(handle, currentLength, out position, olwvu.gikyo);
                        else
                            success = efkqd.SetFilePointerEx(handle, 0, out position, olwvu.wxpzu);
                        if (!success)
                            throw fflee.GetLastErrorException();
                    }
                }

                // Each time is a one-element array or null. A null time is left unchanged by
                // SetFileTime, and the call is skipped entirely when all three are null.
                efkqd.lypdp[] lastAccessTime = null;
                efkqd.lypdp[] lastWriteTime = null;
                efkqd.lypdp[] creationTime = null;

                if ((attrs.alwgt & hurjo.bgdma) != 0x00)
                    lastAccessTime = new efkqd.lypdp[] { fflee.ToFileTime(attrs.crupu) };

                if ((attrs.alwgt & hurjo.ulhuo) != 0x00)
                    lastWriteTime = new efkqd.lypdp[] { fflee.ToFileTime(attrs.psinm) };

                if ((attrs.alwgt & hurjo.jlxnt) != 0x00)
                    creationTime = new efkqd.lypdp[] { fflee.ToFileTime(attrs.fnkxv) };

                if ((lastAccessTime != null || lastWriteTime != null || creationTime != null) &&
                    !efkqd.SetFileTime(handle, lastAccessTime, lastWriteTime, creationTime))
                {
                    throw fflee.GetLastErrorException();
                }
            }

            /// <summary>
            /// Forces data written through this handle out to the device, and throws on failure.
            /// </summary>
            public override void fazzq()
            {
                if (!efkqd.FlushFileBuffers(handle))
                {
                    throw fflee.GetLastErrorException();
                }
            }
        }
    }
}
