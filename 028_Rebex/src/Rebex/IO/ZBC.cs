namespace Rebex.IO
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Wrapper for Win32 file system operations.
    /// </summary>
    internal class ZBC : ZSC, RSC
    {

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ZBC()
            : base()
        {
        }


        #region Private static members


        /// <summary>
        /// DateTime.FromFileTimeUtc cannot return datetime before 1601, so we need to use earlier date to control
        /// DateTime.FromFileTimeUtc explicitly
        /// </summary>
        private static readonly DateTime FileTimeEpoch = new DateTime(1601, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Determine whether a handle is invalid.
        /// </summary>
        /// <param name="U">The handle to check.</param>
        private static bool IsInvalidHandle(System.IntPtr U)
        {
            long value = (long)U;			// for 32-bit, this widens the value

            // Win32 uses either 0 or -1 for an invalid handle
            if (value == 0L || value == -1L)
                return true;

            // otherwise, assume that handle is valid
            return false;
        }

        /// <summary>
        /// Converts <see cref="System.DateTime"/> value to 64-bit <see cref="System.Runtime.InteropServices.ComTypes.FILETIME"/> value
        /// </summary>
        /// <param name="U">Date and time in UTC or local time.</param>
        private static KBC.IBC ToFileTime(DateTime U)
        {
            long fileTime;

            System.DateTime utc = U.ToUniversalTime();

            // FILETIME counts 100-ns ticks from 1601-01-01 UTC, and DateTime.Ticks counts from
            // year 1 in the same units. Subtracting the 1601 epoch ticks gives the FILETIME value.
            fileTime = utc.Ticks - FileTimeEpoch.Ticks;
            // Dates before 1601 have no FILETIME form, so they clamp to 0, which is the epoch
            // itself.
            if (fileTime < 0) fileTime = 0;

            // The 64-bit value is split into two 32-bit halves. For example, 0x0000000100000002
            // gives W=1 (high) and U=2 (low).
            return new KBC.IBC() { W = (uint)(fileTime >> 32), U = (uint)(fileTime & 0xffffffff) };
        }

        /// <summary>
        /// Converts <see cref="KBC.IBC"/> structure into 64-bit <see cref="System.DateTime"/> value
        /// </summary>
        private static DateTime FromFileTime(KBC.IBC U)
        {
            long result = U.W;
            // Rebuilds the 64-bit tick count from the high half W and the low half U. AddTicks on
            // the 1601 epoch avoids the lower bound of DateTime.FromFileTimeUtc noted on
            // FileTimeEpoch.
            result = (result << 32) + U.U;
            return FileTimeEpoch.AddTicks(result);
        }

        /// <summary>
        /// Create <see cref="MBC"/> structure from Win32 WIN32_FILE_ATTRIBUTE_DATA structure
        /// </summary>
        private static MBC CreateItemInfo(ref KBC.YBC U, string W)
        {
            DateTime t_created = FromFileTime(U.W), t_modified = FromFileTime(U.Q), t_accessed = FromFileTime(U.C);

            long length = U.J;
            // The size is high*2^32 + low. For example, J=1 and M=5 give 4294967301 bytes.
            length = (length << 32) + U.M;

            FBC type;
            if ((U.U & 0x40u) != 0)             // FILE_ATTRIBUTE_DEVICE
                type = FBC.Device;
            else if ((U.U & 0x10u) != 0)        // FILE_ATTRIBUTE_DIRECTORY
                type = FBC.Directory;
            else
                type = FBC.File;

            // Only the bits in mask 0x627 are carried into the attribute value. Directory and
            // device bits are dropped because the item type already records them.
            XBC attributes = (XBC)(int)(0x627u & U.U);

            return new MBC(
                type: type,
                attributes: attributes,
                name: W,
                length: length,
                created: t_created,
                lastWrite: t_modified,
                lastAccess: t_accessed
                );
        }

        /// <summary>
        /// Create <see cref="MBC"/> structure from Win32 WIN32_FIND_DATA structure
        /// </summary>
        private static MBC CreateItemInfo(ref KBC.RBC U, string W)
        {
            DateTime t_created = FromFileTime(U.W), t_modified = FromFileTime(U.Q), t_accessed = FromFileTime(U.C);

            long length = U.J;
            length = (length << 32) + U.M;

            FBC type;
            if ((U.U & 0x40u) != 0)             // FILE_ATTRIBUTE_DEVICE
                type = FBC.Device;
            else if ((U.U & 0x10u) != 0)        // FILE_ATTRIBUTE_DIRECTORY
                type = FBC.Directory;
            else
                type = FBC.File;

            // A null name means a search entry, so the name comes from the find data itself.
            if (W == null) W = U.L;

            XBC attributes = (XBC)(int)(0x627u & U.U);

            return new MBC(
                type: type,
                attributes: attributes,
                name: W,
                length: length,
                created: t_created,
                lastWrite: t_modified,
                lastAccess: t_accessed
                );
        }

        #endregion


        #region Private helper

        /// <summary>
        /// Gets path in Win Api long format.
        /// </summary>
        private string GetLongPath(string U)
        {
            if (U == null)
                throw new System.ArgumentNullException("path");

            U = XW(U);

            // A path starting with two backslashes is UNC or already prefixed. An already-prefixed
            // path is returned unchanged so the prefix is never doubled.
            if (U.StartsWith("\\\\"))
            {
                if (U.StartsWith("\\\\?\\"))
                    return U;

                // \\server\share becomes \\?\UNC\server\share. Substring(1) keeps one leading
                // backslash after "UNC".
                return "\\\\?\\UNC" + U.Substring(1);
            }
            else
            {
                // Every other path, such as C:\dir, just gets the \\?\ prefix. This allows paths
                // longer than MAX_PATH.
                return "\\\\?\\" + U;
            }
        }

        #endregion


        #region ZSC overrides

        /// <summary>
        /// Initializes and returns a <see cref="SearchHandle"/> 
        /// instance for the specified file system path.
        /// </summary>
        [System.Security.SecuritySafeCriticalAttribute]
        public override SSC T(string U, string W)
        {
            if (U == null)
                throw new System.ArgumentNullException("path");

            // The path is normalized and given its long-path prefix before the pattern is
            // appended. Only the directory part needs the prefix.
            U = GetLongPath(U);

            if (W == null || W.Length == 0)
                W = "*";

            if (!U.EndsWith("\\"))
                U += '\\';

            U += W;

            // The first entry is stored in Data by the find-first call. Started stays false so
            // that Z returns this entry before it asks for the next one.
            var handle = new SearchHandle();
            handle.Handle = KBC.OH(U, out handle.Data);

            // if search is complete, set handle to null (but keep a placeholder)
            if (handle.Handle == KBC.CH)
            {
                // The last error must be read right after the failing native call, before any
                // other call can overwrite it.
                int error = System.Runtime.InteropServices.Marshal.GetLastWin32Error();

                switch (error)
                {
                    // this is not an error - empty directory
                    case 2:		// ERROR_FILE_NOT_FOUND
                    case 18:	// ERROR_NO_MORE_FILES

                        // mark the handle as empty to indicate that search is complete
                        handle.Handle = System.IntPtr.Zero;
                        break;

                    // raise an exception for every other error
                    default:
                        throw CreateException((WBC)error);
                }
            }

            return handle;
        }


        /// <summary>
        /// Enumerates the next item within a search, returning information about the item.
        /// </summary>
        [System.Security.SecuritySafeCriticalAttribute]
        public override MBC Z(SSC U)
        {
            if (U == null)
                throw new System.ArgumentNullException("handle");

            var handle = U as SearchHandle;
            if (handle == null)
                throw CreateException(WBC.Q);	// invalid handle value

            // handle null or empty search
            if (IsInvalidHandle(handle.Handle))
                return null;

            // find next item
            do
            {
                // within a loop to skip offline files (when enumerating using UNC paths)
                if (handle.Started)
                {
                    // find next item
                    if (!KBC.VH(handle.Handle, out handle.Data))
                    {
                        // ERROR 18: empty search is not an error
                        switch (Marshal.GetLastWin32Error())
                        {
                            case 18:		// ERROR_NO_MORE_FILES
                                break;

                            default:
                                throw CreateLastErrorException();
                        }

                        // At the end of the enumeration the native handle is released at once. The
                        // caller still gets null, and any later call also returns null.
                        handle.Close();
                        return null;
                    }
                }

                // mark that search has started
                else
                {
                    handle.Started = true;
                }
            }
            // skip offline files
            while ((handle.Data.U & 0x1000u) != 0);     // FILE_ATTRIBUTE_OFFLINE

            // got directory entry
            return CreateItemInfo(ref handle.Data, null);
        }


        /// <summary>
        /// Retrieves information about the file or directory.
        /// </summary>
        [System.Security.SecuritySafeCriticalAttribute]
        public override MBC CW(string U)
        {
            if (U == null)
                throw new System.ArgumentNullException("path");

            U = GetLongPath(U);

            // read the attributes
            KBC.YBC data;
            // A missing file or path is reported as null rather than thrown, so callers can use
            // this method to test whether an item exists.
            if (!KBC.DH(U, KBC.TBC.U, out data))
            {
                int error = System.Runtime.InteropServices.Marshal.GetLastWin32Error();
                switch (error)
                {
                    // this isn't an error if file(s) wasn't found - just return null
                    case 2:		// ERROR_FILE_NOT_FOUND
                    case 3:		// ERROR_PATH_NOT_FOUND
                        return null;

                    default:
                        throw CreateLastErrorException();
                }
            }

            // The name is whatever follows the last backslash of the prefixed path. For
            // \\?\C:\a\b.txt this gives "b.txt".
            int i = U.LastIndexOf('\\');
            var name = U.Substring(i + 1);

            return CreateItemInfo(ref data, name);
        }


        /// <summary>
        /// <para>Opens the file or directory using specified parameters.</para>
        /// </summary>
        public override SSC I(string U, HBC W, GBC C)
        {
            if (U == null)
                throw new System.ArgumentNullException("path");

            // The mode and access combination is checked before the path is converted or the
            // native open is attempted.
            ZSC.QH(W, C);

            U = GetLongPath(U);

            return OpenFile(U, W, C);
        }


        /// <summary>
        /// Closes operating system handle associated with specified <see cref="SSC"/> instance.
        /// </summary>
        public override void R(SSC U)
        {
            if (U == null)
                throw new System.ArgumentNullException("handle");

            var handleFile = U as FileHandle;
            if (handleFile != null)
            {
                handleFile.Dispose();
                return;
            }

            var handleFind = U as SearchHandle;
            if (handleFind != null)
            {
                // close the search
                handleFind.Close();
                return;
            }

            throw CreateException(WBC.Q);	// invalid handle value
        }


        /// <summary>
        /// Opens a file for I/O.
        /// </summary>
        [System.Security.SecuritySafeCriticalAttribute]
        private FileHandle OpenFile(string U, HBC W, GBC C)
        {
            uint u_access = 0;
            if ((C & GBC.U) != 0) u_access |= 0x80000000u;     // GENERIC_READ
            if ((C & GBC.W) != 0) u_access |= 0x40000000u;     // GENERIC_WRITE

            var fileHandle = KBC.GH(
                name: U,
                access: u_access,
                share: 1u,                      // other readers can open this file simultaneously
                security: System.IntPtr.Zero,   // no inheritance
                mode: (uint)W,
                attributes: 0x80u,              // FILE_ATTRIBUTE_NORMAL
                template: System.IntPtr.Zero
                );

            if (fileHandle.IsInvalid)
                throw CreateLastErrorException();

            return new FileHandle(fileHandle, C);
        }


        /// <summary>
        /// Reads data from a file or an opened pipe into a buffer.
        /// </summary>
        [System.Security.SecuritySafeCriticalAttribute]
        public override int B(SSC U, byte[] W, int C, int Q)
        {
            if (U == null)
                throw new System.ArgumentNullException("handle");

            RPC.R(W, C, Q);

            var handle = U as FileHandle;

            if (handle == null)
                throw CreateException(WBC.Q);    // invalid handle value

            uint numBytesToRead = (uint)Q;
            // Checks the handle state before reading. Its effect is defined in BSC.
            handle.R();

            uint u_bytesRead;
            bool result;

            // The buffer is pinned so the GC cannot move it during the native call. It is freed in
            // finally, even if the call throws.
            var h = System.Runtime.InteropServices.GCHandle.Alloc(W, System.Runtime.InteropServices.GCHandleType.Pinned);
            try {
                // The pointer is offset by C, so the native call reads into or writes from
                // W[C..C+Q), a range that RPC.R checked.
                var ptr = new System.IntPtr(h.AddrOfPinnedObject().ToInt64() + (long)C);
                result = KBC.JH(handle.Handle, ptr, numBytesToRead, out u_bytesRead, System.IntPtr.Zero);
            } finally {
                h.Free();
            }

            if (!result)
                throw CreateLastErrorException();

            return (int)u_bytesRead;
        }


        /// <summary>
        /// Writes data to a file or an opened pipe from a buffer.
        /// </summary>
        [System.Security.SecuritySafeCriticalAttribute]
        public override void A(SSC U, byte[] W, int C, int Q)
        {
            if (U == null)
                throw new System.ArgumentNullException("handle");

            RPC.R(W, C, Q);

            var handle = U as FileHandle;
            if (handle == null)
                throw CreateException(WBC.Q);    // invalid handle value

            handle.Z();

            uint numBytesToWrite = (uint)Q;

            uint u_bytesWritten;
            bool result;

            var h = System.Runtime.InteropServices.GCHandle.Alloc(W, System.Runtime.InteropServices.GCHandleType.Pinned);
            try {
                var ptr = new System.IntPtr(h.AddrOfPinnedObject().ToInt64() + (long)C);
                result = KBC.MH(handle.Handle, ptr, numBytesToWrite, out u_bytesWritten, System.IntPtr.Zero);
            } finally {
                h.Free();
            }

            if (!result)
                throw CreateLastErrorException();

            // A short write is treated as an error, so callers never see a partial write reported
            // as success.
            if (numBytesToWrite != u_bytesWritten)
                throw CreateException(WBC.O);
        }

        /// <summary>
        /// Moves the file pointer of an open file.
        /// </summary>
        [System.Security.SecuritySafeCriticalAttribute]
        public override long N(SSC U, QBC W, long C)
        {
            if (U == null)
                throw new System.ArgumentNullException("handle");

            var handle = U as FileHandle;
            if (handle == null)
                throw CreateException(WBC.Q);    // invalid handle value

            long newFilePointer;
            if (!KBC.XH(handle.Handle, C, out newFilePointer, W))
                throw CreateLastErrorException();

            return newFilePointer;
        }

        /// <summary>
        /// Deletes an existing file or an empty directory.
        /// </summary>
        [System.Security.SecuritySafeCriticalAttribute]
        public override void UW(string U)
        {
            if (U == null)
                throw new System.ArgumentNullException("path");

            U = GetLongPath(U);

            if (!KBC.RH(U, System.IntPtr.Zero))
                throw CreateLastErrorException();
        }

        /// <summary>
        /// Creates a new directory.
        /// </summary>
        [System.Security.SecuritySafeCriticalAttribute]
        public override void WW(string U)
        {
            if (U == null)
                throw new System.ArgumentNullException("path");

            U = GetLongPath(U);

            if (!KBC.IH(U))
                throw CreateLastErrorException();
        }

        /// <summary>
        /// Sets the device or directory to the current directory.
        /// </summary>
        [System.Security.SecuritySafeCriticalAttribute]
        public override void HW(string U)
        {
            if (U == null)
                throw new System.ArgumentNullException("path");

            U = GetLongPath(U);

            if (!KBC.TH(U))
                throw CreateLastErrorException();
        }


        /// <summary>
        /// Sets the attributes of an existing file. Directories are left unchanged.
        /// </summary>
        [System.Security.SecuritySafeCriticalAttribute]
        public override void GW(string U, MBC W)
        {
            if (U == null)
                throw new System.ArgumentNullException("path");

            if (W == null)
                throw new System.ArgumentNullException("info");

            U = GetLongPath(U);

            // nothing to do
            if ((W.L & (JBC.Q | JBC.J | JBC.M | JBC.O)) == 0)
                return;

            KBC.YBC u_data;
            if (!KBC.DH(U, KBC.TBC.U, out u_data))
                throw CreateLastErrorException();

            // timestamps/attributes of a directory are not set
            if ((u_data.U & 0x10u) != 0)        // FILE_ATTRIBUTE_DIRECTORY
                return;

            // set info to the file
            using (var handle = OpenFile(U, HBC.C, GBC.W))
            {
                GW(handle, W);
            }
        }

        /// <summary>
        /// Sets the attributes of an existing file or directory.
        /// </summary>
        [System.Security.SecuritySafeCriticalAttribute]
        public override void GW(SSC U, MBC W)
        {
            if (U == null)
                throw new System.ArgumentNullException("handle");

            if (W == null)
                throw new System.ArgumentNullException("info");

            // you cannot set timestamps/attributes for a directory using a handle, so skip it
            if (U is SearchHandle)
                return;

            var handle = U as FileHandle;
            if (handle == null)
                throw CreateException(WBC.Q);		// invalid handle value

            // handle file size
            if ((W.L & JBC.Q) != 0)
            {
                long currentSize;
                // move to end of file
                if (!KBC.XH(handle.Handle, 0, out currentSize, QBC.W))
                    throw CreateLastErrorException();

                // desired size
                long desiredSize = W.R;

                // sizes differ, change the size
                if (currentSize != desiredSize)
                {
                    // move to the desired size, expanding the file if necessary
                    long fileSize;
                    // SetEndOfFile cuts or extends at the file pointer, so the pointer must first
                    // sit at the desired size.
                    if (!KBC.XH(handle.Handle, desiredSize, out fileSize, QBC.U))
                        throw CreateLastErrorException();
                }

                // set new file size
                if (!KBC.FH(handle.Handle))
                    throw CreateLastErrorException();

                // restore file pointer if change was made
                if (currentSize != desiredSize)
                {
                    // move back to the current pointer if the size
                    // was smaller, or to the beginning of the file
                    // if the size was larger
                    bool result;
                    long fileSize;

                    // After growing, the pointer goes back to the old end. After shrinking, it
                    // goes to offset 0, because the old position may now lie past the end.
                    if (currentSize < desiredSize)
                        result = KBC.XH(handle.Handle, currentSize, out fileSize, QBC.U);
                    else result = KBC.XH(handle.Handle, 0, out fileSize, QBC.C);

                    if (!result)
                        throw CreateLastErrorException();
                }
            }

            // handle timestamps/attributes
            KBC.IBC[] lastWriteTime;
            // A null array is passed for each time that was not requested, and the native call
            // leaves that timestamp unchanged.
            if ((W.L & JBC.J) != 0)
                lastWriteTime = new[] { ToFileTime(W.Z) };
            else lastWriteTime = null;

            KBC.IBC[] lastAccessTime;
            if ((W.L & JBC.O) != 0)
                lastAccessTime = new[] { ToFileTime(W.A) };
            else lastAccessTime = null;

            KBC.IBC[] createTime;
            if ((W.L & JBC.M) != 0)
                createTime = new[] { ToFileTime(W.B) };
            else createTime = null;

            if (lastWriteTime != null || lastAccessTime != null || createTime != null)
            {
                if (!KBC.QH(handle.Handle, lastWriteTime, lastAccessTime, createTime))
                    throw CreateLastErrorException();
            }
        }

        /// <summary>
        /// Moves a file or a directory tree to a new location. The function also 
        /// has the option to rename the file or directory tree.
        /// </summary>
        [System.Security.SecuritySafeCriticalAttribute]
        public override void QW(string U, string W)
        {
            if (U == null)
                throw new System.ArgumentNullException("sourcePath");

            if (W == null)
                throw new System.ArgumentNullException("targetPath");

            U = GetLongPath(U);
            W = GetLongPath(W);

            // target (new) file/directory must not exist - prevent overwriting
            KBC.YBC data;
            // If the target attributes can be read, the target exists, and the move is refused
            // rather than overwriting it.
            if (KBC.DH(W, KBC.TBC.U, out data))
            {
                throw CreateException(WBC.N);
            }


            // This reads the error left by the failed attribute query on the target. Only "not
            // found" lets the move go on.
            int error = System.Runtime.InteropServices.Marshal.GetLastWin32Error();

            switch (error)
            {
                case 2:		// ERROR_FILE_NOT_FOUND
                case 3:		// ERROR_PATH_NOT_FOUND
                    // check that the parent of the new path is a directory
                    int i = W.LastIndexOf('\\');
                    var path = W.Substring(0, i);

                    if (KBC.DH(path, KBC.TBC.U, out data))
                    {
                        bool isDirectory = (data.U & 0x10u) != 0;    // FILE_ATTRIBUTE_DIRECTORY
                        if (!isDirectory)
                            throw CreateException(WBC.W);
                    }
                    else throw CreateLastErrorException();

                    // try to move the file/directory
                    if (!KBC.YH(U, W, System.IntPtr.Zero, System.IntPtr.Zero, 0))
                        throw CreateLastErrorException();

                    break;

                default:
                    throw CreateLastErrorException();
            }
        }

        #endregion

        #region Exceptions

        /// <summary>
        /// Gets instance of <see cref="System.Exception"/>-based class that represents error value received 
        /// from <see cref="System.Runtime.InteropServices.Marshal.GetLastWin32Error"/> method.
        /// </summary>
        [System.Security.SecuritySafeCriticalAttribute]
        private static System.Exception CreateLastErrorException()
        {
            return CreateException((WBC)Marshal.GetLastWin32Error());
        }

        /// <summary>
        /// Gets instance of <see cref="System.Exception"/>-based class that represents the specified error value.
        /// </summary>
        private static System.Exception CreateException(WBC U)
        {
            return CreateException(U, null);
        }

        /// <summary>
        /// Gets instance of <see cref="System.Exception"/>-based class that represents the specified error value
        /// and wraps the specified error.
        /// </summary>
        private static System.Exception CreateException(WBC U, System.Exception W)
        {
            OBC errorCode;
            // Most codes take their message from the shared table through ZSC.XH. Only "directory
            // not empty" and "path too long" carry their own text.
            var message = GetErrorInfo(U, out errorCode);

            return new VBC(errorCode, (int)U, message, W);
        }

        /// <summary>
        /// Retrieves the error code and the message for the specified Win32 error value.
        /// </summary>
        private static string GetErrorInfo(WBC U, out OBC W)
        {
            switch (U)
            {
                case WBC.U:
                    W = OBC.W;
                    break;

                case WBC.W:
                    W = OBC.C;
                    break;

                case WBC.C:
                    W = OBC.Q;
                    break;

                case WBC.Q:				// invalid handle value
                    W = OBC.J;
                    break;

                case WBC.M:
                    W = OBC.M;
                    break;

                case WBC.O:
                    W = OBC.O;
                    break;

                case WBC.V:
                    W = OBC.V;
                    break;

                case WBC.L:
                    W = OBC.L;
                    break;

                case WBC.D:
                // Several Win32 codes share one server code, so callers cannot tell these codes
                // apart by the server code alone. The raw value is still passed as the second VBC
                // argument.
                case WBC.Z:
                    W = OBC.D;
                    break;

                case WBC.T:
                case WBC.N:
                    W = OBC.T;
                    break;

                case WBC.R:
                    W = OBC.I;
                    break;

                case WBC.B:
                case WBC.WW:
                    W = OBC.R;
                    break;

                // directory not empty
                case WBC.A:
                    W = OBC.Z;
                    return "Directory is not empty.";

                // path too long
                case WBC.UW:
                    W = OBC.R;
                    return "Path is too long.";

                default:
                    W = OBC.U;
                    break;
            }

            return ZSC.XH(W);
        }
        #endregion

        /// <summary>
        /// Returns characters that are recognized as directory separators.
        /// </summary>
        protected override LBC UH()
        {
            return new LBC(
                directorySeparator: '\\',
                altDirectorySeparator: '/',
                volumeSeparator: ':',
                checkTimestampSupport: false,   // NTFS always supports timestamps
                invalidFileNameChars: System.IO.Path.GetInvalidPathChars())
            ;
        }


        /// <summary>
        /// Wraps native search handle.
        /// </summary>
        private class SearchHandle : SSC
        {
            /// <summary>
            /// Native search handle.
            /// </summary>
            public System.IntPtr Handle;

            /// <summary>
            /// Information for the last item (only non-empty directories are enlisted).
            /// </summary>
            public KBC.RBC Data;

            /// <summary>
            /// Indicates that first item has already been retrieved.
            /// </summary>
            public bool Started;


            public SearchHandle()
            {
            }


            /// <summary>
            /// Closes search handle manually.
            /// </summary>
            public void Close()
            {
                // close native search handle
                Close(true);
            }


            /// <summary>
            /// Implements the <see cref="Close()"/> method and the finalizer.
            /// </summary>
            /// <param name="U">True when called explicitly.</param>
            [System.Security.SecuritySafeCriticalAttribute]
            private void Close(bool U)
            {
                // A zero or -1 handle is not closed, so Close can be called again after the
                // enumeration has ended.
                if (!IsInvalidHandle(Handle))
                {
                    KBC.LH(Handle);
                }

                if (U)
                {
                    // After an explicit close the handle is zeroed and finalization suppressed, so
                    // the finalizer cannot close a handle value that may have been reused.
                    Handle = System.IntPtr.Zero;
                    GC.SuppressFinalize(this);
                }
            }


            /// <summary>
            /// Disposes unmanaged resources
            /// </summary>
            ~SearchHandle()
            {
                Close(false);
            }
        }


        /// <summary>
        /// Wraps a SafeFileHandle together with the access it was opened with. BSC uses that access
        /// for the checks before a read or write.
        /// </summary>
        private class FileHandle : BSC, System.IDisposable
        {
            /// <summary>
            /// Gets the platform-specific file handle.
            /// </summary>
            private readonly Microsoft.Win32.SafeHandles.SafeFileHandle handle;


            /// <summary>
            /// Initializes a new instance of the <see cref="FileHandle"/> class.
            /// </summary>
            [System.Security.SecuritySafeCriticalAttribute]
            public FileHandle(Microsoft.Win32.SafeHandles.SafeFileHandle U, GBC W)
                : base(W)
            {
                handle = U;
            }


            /// <summary>
            /// Gets the platform-specific file handle.
            /// </summary>
            public Microsoft.Win32.SafeHandles.SafeFileHandle Handle
            {
                [System.Security.SecuritySafeCriticalAttribute]
                get
                {
                    return handle;
                }
            }


            /// <summary>
            /// Disposes unmanaged resources
            /// </summary>
            [System.Security.SecuritySafeCriticalAttribute]
            public void Dispose()
            {
                handle.Dispose();
            }
        }
    }
}
