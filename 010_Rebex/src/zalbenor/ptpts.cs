using System.Linq;

namespace zalbenor;

/// <summary>
/// Provides static methods for the creation, copying, deletion, moving, and opening
/// of files.
/// </summary>
/// <remarks>
/// <para>
/// This class is an equivalent to the <see cref="System.IO.File"/> class for
/// files of the virtual file system.
/// </para>
/// </remarks>
public static class ptpts
{
    private const int InitialLineBufferSize = 256;
    private static readonly fgqyg rootFileSystem = gwqgf.jdtpj;
    /// <summary>
    /// throwOnInvalidBytes makes invalid text, such as an unpaired surrogate, throw during encoding
    /// instead of being silently replaced. The BOM is never emitted.
    /// </summary>
    private static readonly System.Text.UTF8Encoding Utf8NoBom = new(encoderShouldEmitUTF8Identifier: false, throwOnInvalidBytes: true);

    internal const string qvsfs = "Cannot find the file on the path '{0}'.";
    private const string SameSourceAndDestinationMessage = "Arguments 'sourceFileName' and 'destFileName' must be different.";
    private const string SameReplacePathsMessage = "Arguments 'sourceFileName', 'destinationFileName' and 'backupDestionationFileName' must be different.";
    private const string AlreadyExistsMessage = "The file system entry on the path '{0}' already exists.";
    private const string ReadOnlyMessage = "The file '{0}' is read-only.";
    private const string NotAFileMessage = "The entry on the path '{0}' is not a file.";
    private const string InvalidAccessAndModeMessage = "Invalid access and mode combination";

    /// <summary>
    /// Appends lines to a file, and then closes the file.
    /// If the specified file does not exist, this method creates a file.
    /// No byte order mark is written to the file if it already exists
    /// and has any content.
    /// A new line is added to the end of all lines written into the file.
    /// </summary>
    /// <param name="path">The file to append the lines to.</param>
    /// <param name="contents">The lines to append to the file.</param>
    public static void pzhnv(string path, System.Collections.Generic.IEnumerable<string> contents)
    {
        try
        {
            // Appending reuses the encoding overload with the BOM-less UTF-8 encoding.
            merdc(czobe.ogkfi(path), contents, Utf8NoBom);
        }
        catch (yoqan e)
        {
            throw e.qgbmb();
        }
    }

    /// <summary>
    /// Asynchronously append lines to a file, and then closes the file.
    /// If the specified file does not exist, this method creates a file.
    /// No byte order mark is written to the file if it already exists
    /// and has any content.
    /// A new line is added to the end of all lines written into the file.
    /// </summary>
    /// <param name="path">The file to append the lines to.</param>
    /// <param name="contents">The lines to append to the file.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    public static System.Threading.Tasks.Task achyl(string path, System.Collections.Generic.IEnumerable<string> contents, System.Threading.CancellationToken cancellationToken = default)
    {
        // The work runs synchronously before the task is returned, so exceptions are thrown
        // directly and are not stored in the task. The token is not observed.
        ptpts.pzhnv(path, contents);
        return rmjem.fbbjc;
    }

    /// <summary>
    /// Appends lines to a file using the specified encoding. If the specified file does not exist, this method creates a file.
    /// The new line character is automatically added to the end of the each content.
    /// </summary>
    /// <param name="path">The file to append the lines to.</param>
    /// <param name="contents">The lines to append to the file.</param>
    /// <param name="encoding">The character encoding to use.</param>
    public static void merdc(string path, System.Collections.Generic.IEnumerable<string> contents, System.Text.Encoding encoding)
    {
        if (encoding == null)
        {
            throw new System.ArgumentNullException(nameof(encoding));
        }

        try
        {
            // Each appended line, including the last, ends with a newline.
            WriteLines(czobe.ogkfi(path), contents, encoding, new() { Append = true, KeepTrailingNewLine = true });
        }
        catch (yoqan e)
        {
            throw e.qgbmb();
        }
    }

    /// <summary>
    /// Asynchronously append lines to a file using the specified encoding. If the specified file does not exist, this method creates a file.
    /// The new line character is automatically added to the end of the each content.
    /// </summary>
    /// <param name="path">The file to append the lines to.</param>
    /// <param name="contents">The lines to append to the file.</param>
    /// <param name="encoding">The character encoding to use.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    public static System.Threading.Tasks.Task pskox(string path, System.Collections.Generic.IEnumerable<string> contents, System.Text.Encoding encoding, System.Threading.CancellationToken cancellationToken = default)
    {
        ptpts.merdc(path, contents, encoding);
        return rmjem.fbbjc;
    }

    /// <summary>
    /// Appends a string to a file, creating the file if it does not already exist.
    /// No byte order mark is written to the file if it already exists
    /// and has any content.
    /// </summary>
    /// <param name="path">The file to append the specified string to.</param>
    /// <param name="contents">The string to append to the file.</param>
    public static void yebin(string path, string contents)
    {
        try
        {
            epytk(czobe.ogkfi(path), contents, Utf8NoBom);
        }
        catch (yoqan e)
        {
            throw e.qgbmb();
        }
    }

    /// <summary>
    /// Asynchronously appends a string to a file, creating the file if it does not already exist.
    /// No byte order mark is written to the file if it already exists
    /// and has any content.
    /// </summary>
    /// <param name="path">The file to append the specified string to.</param>
    /// <param name="contents">The string to append to the file.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    public static System.Threading.Tasks.Task pmhco(string path, string contents, System.Threading.CancellationToken cancellationToken = default)
    {
        ptpts.yebin(path, contents);
        return rmjem.fbbjc;
    }

    /// <summary>
    /// Appends a string to a file using the specified encoding,
    /// creating the file if it does not already exist.
    /// </summary>
    /// <param name="path">The file to append the specified string to.</param>
    /// <param name="contents">The string to append to the file.</param>
    /// <param name="encoding">The character encoding to use.</param>
    public static void epytk(string path, string contents, System.Text.Encoding encoding)
    {
        if (contents == null)
        {
            throw new System.ArgumentNullException(nameof(contents));
        }

        try
        {
            // A single string is written through the line writer with the trailing newline
            // trimmed, so only the text itself is appended.
            WriteLines(czobe.ogkfi(path), new[] { contents }, encoding, new() { Append = true, KeepTrailingNewLine = false });
        }
        catch (yoqan e)
        {
            throw e.qgbmb();
        }
    }

    /// <summary>
    /// Asynchronously appends a string to a file using the specified encoding,
    /// creating the file if it does not already exist.
    /// </summary>
    /// <param name="path">The file to append the specified string to.</param>
    /// <param name="contents">The string to append to the file.</param>
    /// <param name="encoding">The character encoding to use.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    public static System.Threading.Tasks.Task kfbbe(string path, string contents, System.Text.Encoding encoding, System.Threading.CancellationToken cancellationToken = default)
    {
        ptpts.epytk(path, contents, encoding);
        return rmjem.fbbjc;
    }

    /// <summary>
    /// Creates a <see cref="System.IO.StreamWriter"/> that appends UTF-8 encoded text to an existing file.
    /// </summary>
    /// <param name="path">The file path to append to.</param>
    /// <returns>A <see cref="System.IO.StreamWriter"/>.</returns>
    public static System.IO.StreamWriter suaoj(string path)
    {
        try
        {
            return CreateWriter(czobe.ogkfi(path), true);
        }
        catch (yoqan e)
        {
            throw e.qgbmb();
        }
    }

    /// <summary>
    /// Copies an existing file to a new file. Overwriting a file of the same name is not allowed.
    /// </summary>
    /// <param name="sourceFileName">The file to copy.</param>
    /// <param name="destFileName">The name of the destination file. This cannot be a directory.</param>
    public static void dwadz(string sourceFileName, string destFileName)
    {
        try
        {
            var sourcePath = czobe.ogkfi(sourceFileName);
            var destinationPath = czobe.ogkfi(destFileName);
            zqcaq(sourcePath, destinationPath, false);
        }
        catch (yoqan e)
        {
            throw e.qgbmb();
        }
    }

    /// <summary>
    /// Creates or overwrites a file in the specified path.
    /// </summary>
    /// <param name="path">The path and name of the file to create.</param>
    /// <returns>A <see cref="mmnwx"/>.</returns>
    public static mmnwx hyyaq(string path)
    {
        try
        {
            var normalizedPath = czobe.ogkfi(path);

            // The path is checked before anything is opened. The original path is then passed on
            // and normalized again further down.
            nuadm.tekxs(normalizedPath);

            return ptpts.ajxyc(path, System.IO.FileMode.Create);
        }
        catch (yoqan e)
        {
            throw e.qgbmb();
        }
    }

    /// <summary>
    /// Creates or overwrites the specified file, specifying a buffer size.
    /// </summary>
    /// <param name="path">The path and name of the file to create.</param>
    /// <param name="bufferSize">The number of bytes buffered for reads and writes to the file.</param>
    /// <returns>A <see cref="mmnwx"/> with the specified buffer size.</returns>
    /// <remarks>
    /// <paramref name="bufferSize"/> parameter has no meaning for stream returned by this method.
    /// </remarks>
    public static mmnwx yxrsa(string path, int bufferSize)
    {
        try
        {
            return ptpts.hyyaq(czobe.ogkfi(path));
        }
        catch (yoqan e)
        {
            throw e.qgbmb();
        }
    }

    /// <summary>
    /// Creates or overwrites the specified file, specifying a buffer size and file options.
    /// </summary>
    /// <param name="path">The path of the file.</param>
    /// <param name="bufferSize">The number of bytes buffered for reads and writes to the file.</param>
    /// <param name="options">One of the enumeration values that specifies options for file creation.</param>
    /// <returns>A <see cref="mmnwx"/> with the specified buffer size and file options.</returns>
    /// <remarks>
    /// <paramref name="bufferSize"/> parameter has no meaning for this file system and
    /// is ignored.
    /// </remarks>
    public static mmnwx imdcs(string path, int bufferSize, System.IO.FileOptions options)
    {
        try
        {
            var retVal = ptpts.hyyaq(czobe.ogkfi(path));
            // The options are stored on the returned stream only after it has been opened.
            retVal.lhutg = options;
            return retVal;
        }
        catch (yoqan e)
        {
            throw e.qgbmb();
        }
    }

    /// <summary>
    /// Creates a <see cref="System.IO.StreamWriter"/> that writes a new text file using UTF-8 encoding.
    /// </summary>
    /// <param name="path">The file to be written.</param>
    /// <returns>A <see cref="System.IO.StreamWriter"/>.</returns>
    public static System.IO.StreamWriter zsdcd(string path)
    {
        try
        {
            return CreateWriter(czobe.ogkfi(path), false);
        }
        catch (yoqan e)
        {
            throw e.qgbmb();
        }
    }

    /// <summary>
    /// Overwrites an existing file, or creates a new file. Overwriting a read-only file is not allowed unless
    /// it is explicitly requested.
    /// </summary>
    /// <param name="sourceFileName">The file to back up, replace, or move.</param>
    /// <param name="destFileName">The name of the file that replaces the file specified by <paramref name="sourceFileName"/>.</param>
    /// <param name="overwrite">Indicates whether to overwrite a read-only file.</param>
    public static void zqcaq(string sourceFileName, string destFileName, bool overwrite)
    {
        // Every check comes before any change. These are the identical-path check, the source
        // check, the destination directory check and the existing-destination check, so a failed
        // call leaves both files untouched.
        try
        {
            var sourcePath = czobe.ogkfi(sourceFileName);
            var destinationPath = czobe.ogkfi(destFileName);

            nuadm.tekxs(sourcePath);
            nuadm.tekxs(destinationPath);

            // The comparison here ignores letter case, like the path comparisons in rypan and
            // eftlc.
            if (sourcePath.Equals(destinationPath, System.StringComparison.OrdinalIgnoreCase))
            {
                throw new System.IO.IOException(SameSourceAndDestinationMessage);
            }

            // The source must exist and be a file. A directory at the source path is reported as
            // file not found.
            if (!((gwkzt)ptpts.rootFileSystem).wcdiq(sourcePath))
            {
                throw new System.IO.FileNotFoundException(string.Format(ptpts.qvsfs, sourcePath));
            }

            var oldFile = GetFile(sourcePath, false, false);
            if (!oldFile.llxyt)
            {
                throw new System.IO.FileNotFoundException(string.Format(ptpts.qvsfs, sourcePath));
            }

            var dstDirName = czobe.bzfkl(destinationPath);
            var dstFileName = czobe.fegny(destinationPath);

            if (!((gwkzt)ptpts.rootFileSystem).wcdiq(dstDirName))
            {
                throw new System.IO.DirectoryNotFoundException(dstDirName);
            }

            // An existing destination is deleted only when overwrite is true. Because the
            // destination is requested with throwIfReadOnly, a read-only destination makes the
            // call throw instead of being removed.
            if (((gwkzt)ptpts.rootFileSystem).wcdiq(destinationPath))
            {
                if (overwrite)
                {
                    GetFile(destinationPath, false, true).izdfa();
                }
                else
                {
                    throw new System.IO.IOException(string.Format(ptpts.AlreadyExistsMessage, destinationPath));
                }
            }

            var downDestination = xiofj.omhjp(ptpts.rootFileSystem, dstDirName);
            if (downDestination == null)
            {
                throw new System.IO.DirectoryNotFoundException(dstDirName);
            }

            bswza copyOfFile;
            // When the destination directory equals the source's parent (oldFile.ixlaf.dislo), the
            // bytes are copied through streams. In every other case the copy is made with mrdld
            // and then renamed if needed.
            if (downDestination.ixlaf.Equals(oldFile.ixlaf.dislo))
            {
                // The write stream opens the destination with OpenOrCreate, so a missing
                // destination is created here.
                using (var ws = gxlmj(destinationPath))
                using (var rs = najai(sourcePath))
                {
                    rs.CopyTo(ws);
                }

                copyOfFile = ((gwkzt)ptpts.rootFileSystem).rdrpg(destinationPath);
            }
            else
            {
                copyOfFile = oldFile.mrdld(downDestination);
                // The rename is skipped when the names differ only in letter case.
                if (!oldFile.oqusw.Equals(dstFileName, System.StringComparison.OrdinalIgnoreCase))
                {
                    copyOfFile = copyOfFile.vfbmn(dstFileName);
                }
            }

            // The source attributes are applied to the copy after its content is written, so a
            // read-only source does not block writing the copy.
            copyOfFile.ejvzu(oldFile.fwuys);
        }
        catch (yoqan e)
        {
            throw e.qgbmb();
        }
    }

    /// <summary>
    /// Deletes the specified file.
    /// </summary>
    /// <param name="path">Name of the file to be deleted.</param>
    public static void ukwjn(string path)
    {
        // A missing parent directory throws, but a missing file inside an existing directory
        // returns silently, as System.IO.File.Delete does.
        try
        {
            var normalizedPath = czobe.ogkfi(path);

            nuadm.tekxs(normalizedPath);

            var dstDirName = czobe.bzfkl(normalizedPath);
            if (!((gwkzt)ptpts.rootFileSystem).wcdiq(dstDirName))
            {
                throw new System.IO.DirectoryNotFoundException(normalizedPath);
            }

            if (!((gwkzt)ptpts.rootFileSystem).wcdiq(normalizedPath))
            {
                return;
            }

            var fileToDelete = ((gwkzt)ptpts.rootFileSystem).rdrpg(normalizedPath);

            // A directory at the path and a read-only file are both rejected with
            // UnauthorizedAccessException.
            if (!fileToDelete.llxyt)
            {
                throw new System.UnauthorizedAccessException(string.Format(ptpts.NotAFileMessage, path));
            }

            if (IsReadOnly(fileToDelete))
            {
                throw new System.UnauthorizedAccessException(string.Format(ptpts.ReadOnlyMessage, path));
            }

            fileToDelete.izdfa();
        }
        catch (yoqan e)
        {
            throw e.qgbmb();
        }
    }

    /// <summary>
    /// Determines whether the specified file exists.
    /// </summary>
    /// <param name="path">The file to check.</param>
    /// <returns>
    /// True if the caller has the required permissions and <paramref name="path"/>
    /// contains the name of an existing file, otherwise false.
    /// This method also returns false if the file path is a null reference (Nothing in Visual Basic),
    /// an invalid path, or a zero-length string.
    /// </returns>
    /// <remarks>
    /// This method will check for the file existence. It may return false even if a directory of
    /// the name 'path' exists.
    /// </remarks>
    public static bool ejsjr(string path)
    {
        // Every exception is swallowed, so null, empty or invalid paths and lookup failures all
        // yield false.
        try
        {
            var normalizedPath = czobe.ogkfi(path);

            bswza fileOnPath;
            using (var a = jgyze.augkh())
            {
                fileOnPath = ((gwkzt)ptpts.rootFileSystem).rdrpg(normalizedPath);
                // True only for a file. A directory at the path yields false.
                return fileOnPath != null && fileOnPath.llxyt;
            }
        }

        // In fact, we don't want to throw any exceptions.
        catch
        {
        }

        return false;
    }

    /// <summary>
    /// Gets the <see cref="System.IO.FileAttributes"/> of the file on the path.
    /// </summary>
    /// <param name="path">The path to the file.</param>
    /// <returns>The <see cref="System.IO.FileAttributes"/> of the file on the path.</returns>
    public static System.IO.FileAttributes qorji(string path)
    {
        try
        {
            var normalizedPath = czobe.ogkfi(path);
            nuadm.tekxs(path);
            return GetFile(normalizedPath, false, false).fwuys.bddbn;
        }
        catch (yoqan e)
        {
            throw e.qgbmb();
        }
    }

    /// <summary>
    /// Moves a specified file to a new location, providing the option to specify a new file name.
    /// </summary>
    /// <param name="sourceFileName">The name of the file to move. Use the full name.</param>
    /// <param name="destFileName">The new path and name for the file.</param>
    public static void rypan(string sourceFileName, string destFileName)
    {
        // A move between paths that differ only in letter case returns without any change.
        try
        {
            var normalizedSourcePath = czobe.ogkfi(sourceFileName);
            var normalizedDestPath = czobe.ogkfi(destFileName);

            nuadm.tekxs(normalizedSourcePath);
            nuadm.tekxs(normalizedDestPath);

            if (normalizedSourcePath.Equals(normalizedDestPath, System.StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            // Missing directories and a missing source are reported separately, so callers see
            // System.IO-style exception types.
            var sourceDirName = czobe.bzfkl(normalizedSourcePath);
            if (!((gwkzt)ptpts.rootFileSystem).wcdiq(sourceDirName))
            {
                throw new System.IO.DirectoryNotFoundException(sourceDirName);
            }

            if (!((gwkzt)ptpts.rootFileSystem).wcdiq(normalizedSourcePath))
            {
                throw new System.IO.FileNotFoundException(string.Format(ptpts.qvsfs, normalizedSourcePath));
            }

            var sourceFile = GetFile(normalizedSourcePath, false, false);

            if (!sourceFile.llxyt)
            {
                throw new System.IO.FileNotFoundException(string.Format(ptpts.qvsfs, normalizedSourcePath));
            }

            var dstDirName = czobe.bzfkl(normalizedDestPath);
            if (!((gwkzt)ptpts.rootFileSystem).wcdiq(dstDirName))
            {
                throw new System.IO.DirectoryNotFoundException(dstDirName);
            }

            var dstDir = xiofj.omhjp(ptpts.rootFileSystem, dstDirName);

            if (dstDir == null)
            {
                throw new System.IO.DirectoryNotFoundException(dstDirName);
            }

            // Inside one directory the move is only a rename. Across directories the entry is
            // moved with fkmvw, then renamed if the target name differs.
            if (sourceFile.ixlaf.dislo.Equals(dstDir.ixlaf))
            {
                sourceFile.vfbmn(czobe.fegny(normalizedDestPath));
            }
            else
            {
                var downDestination = sourceFile.fkmvw(dstDir);
                var newName = czobe.fegny(normalizedDestPath);
                // This comparison is case-sensitive, so a change in case alone still renames.
                if (!newName.Equals(sourceFile.oqusw, System.StringComparison.Ordinal))
                {
                    downDestination.vfbmn(newName);
                }
            }
        }
        catch (yoqan e)
        {
            throw e.qgbmb();
        }
    }

    /// <summary>
    /// Opens a file stream on the specified path with read/write access. With this method, you can specify whether to create a new file or open an existing one.
    /// </summary>
    /// <param name="path">The file to open.</param>
    /// <param name="mode">A <see cref="System.IO.FileMode"/> value that specifies whether a file is created if the one specified by the path parameter does not exist, and determines whether the contents of existing files are retained or overwritten. Use <see cref="System.IO.FileMode.Append"/> to append data to the end of the file.</param>
    public static mmnwx ajxyc(string path, System.IO.FileMode mode)
    {
        try
        {
            return ptpts.bqnll(path, mode, System.IO.FileAccess.ReadWrite);
        }
        catch (yoqan e)
        {
            throw e.qgbmb();
        }
    }

    /// <summary>
    /// Opens a file stream on the specified path with read/write access and with the specified sharing option. You can opt to specify whether to create a new file or open an existing one.
    /// </summary>
    /// <param name="path">The file to open.</param>
    /// <param name="mode">A <see cref="System.IO.FileMode"/> value that specifies whether a file is created if one does not exist, and determines whether the contents of existing files are retained or overwritten.</param>
    /// <param name="access">A <see cref="System.IO.FileAccess"/> value that specifies the operations permitted on the file stream.</param>
    public static mmnwx bqnll(string path, System.IO.FileMode mode, System.IO.FileAccess access)
    {
        // This range covers Read (1) to ReadWrite (3).
        if (access < System.IO.FileAccess.Read || access > System.IO.FileAccess.ReadWrite)
        {
            throw new System.ArgumentOutOfRangeException(nameof(access));
        }

        // This range covers CreateNew (1) to Append (6). Any other value, such as 0, is rejected.
        if (mode < System.IO.FileMode.CreateNew || mode > System.IO.FileMode.Append)
        {
            throw new System.ArgumentOutOfRangeException(nameof(mode));
        }

        // The path is passed on as given, and zvaop normalizes it itself.
        return new mmnwx(zvaop(path, mode, access), path);
    }

    /// <summary>
    /// Opens a file stream on the specified path, having the specified mode, read/write access and sharing option.
    /// </summary>
    /// <param name="path">The file to open.</param>
    /// <param name="mode">A <see cref="System.IO.FileMode"/> value that specifies whether a file is created if one does not exist, and determines whether the contents of existing files are retained or overwritten.</param>
    /// <param name="access">A <see cref="System.IO.FileAccess"/> value that specifies the operations permitted on the file stream.</param>
    /// <param name="share">A <see cref="System.IO.FileShare"/> value specifying the type of access other filesetc have to the file.</param>
    public static mmnwx drsuo(string path, System.IO.FileMode mode, System.IO.FileAccess access, System.IO.FileShare share)
    {
        try
        {
            return ptpts.bqnll(path, mode, access);
        }
        catch (yoqan e)
        {
            throw e.qgbmb();
        }
    }

    /// <summary>
    /// Opens an existing file for reading.
    /// </summary>
    /// <param name="path">The file to be opened for reading.</param>
    public static mmnwx najai(string path)
    {
        try
        {
            return ptpts.drsuo(path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
        }
        catch (yoqan e)
        {
            throw e.qgbmb();
        }
    }

    /// <summary>
    /// Opens an existing UTF-8 encoded text file for reading.
    /// </summary>
    /// <param name="path">The file to be opened for reading.</param>
    /// <returns>A <see cref="System.IO.StreamReader" />.</returns>
    public static System.IO.StreamReader eming(string path)
    {
        try
        {
            // The stream is opened straight from the file, bypassing the mode and access checks in
            // zvaop. A missing file throws, and a read-only file is allowed.
            return new System.IO.StreamReader(ptpts.GetFile(czobe.ogkfi(path), false, false).qblvj(fwovq.rmiux).rdxmi(), System.Text.Encoding.UTF8);
        }
        catch (yoqan e)
        {
            throw e.qgbmb();
        }
    }

    /// <summary>
    /// Creates or opens a file for writing.
    /// </summary>
    /// <param name="path">The file to be opened for writing.</param>
    public static mmnwx gxlmj(string path)
    {
        try
        {
            return ptpts.drsuo(czobe.ogkfi(path), System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write, System.IO.FileShare.None);
        }
        catch (yoqan e)
        {
            throw e.qgbmb();
        }
    }

    /// <summary>
    /// Opens a file, reads all the bytes of the file, and then closes the file.
    /// </summary>
    /// <param name="path">The file to open for reading.</param>
    public static byte[] abklw(string path)
    {
        try
        {
            using var fs = ptpts.najai(czobe.ogkfi(path));
            return ptpts.ReadAllBytesFromStream(fs);
        }
        catch (yoqan e)
        {
            throw e.qgbmb();
        }
    }

    /// <summary>
    /// Asynchronously opens a file, reads all the bytes of the file, and then closes the file.
    /// </summary>
    /// <param name="path">The file to open for reading.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    public static System.Threading.Tasks.Task<byte[]> vzrgj(string path, System.Threading.CancellationToken cancellationToken = default)
    {
        return rmjem.yukar(ptpts.abklw(path));
    }

    /// <summary>
    /// Opens a file, reads all lines of the file with the specified file, and then closes the file.
    /// </summary>
    /// <param name="path">The file to open for reading.</param>
    public static string[] tmnia(string path)
    {
        try
        {
            return ptpts.ivjht(czobe.ogkfi(path)).ToArray();
        }
        catch (yoqan e)
        {
            throw e.qgbmb();
        }
    }

    /// <summary>
    /// Asynchronously opens a file, reads all lines of the file with the specified file, and then closes the file.
    /// </summary>
    /// <param name="path">The file to open for reading.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    public static System.Threading.Tasks.Task<string[]> odsdw(string path, System.Threading.CancellationToken cancellationToken = default)
    {
        return rmjem.yukar(ptpts.tmnia(path));
    }

    /// <summary>
    /// Opens a file, reads all lines of the file with the specified file, and then closes the file.
    /// </summary>
    /// <param name="path">The file to open for reading.</param>
    /// <param name="encoding">The file encoding.</param>
    public static string[] sfbhd(string path, System.Text.Encoding encoding)
    {
        try
        {
            return ptpts.qofic(czobe.ogkfi(path), encoding).ToArray();
        }
        catch (yoqan e)
        {
            throw e.qgbmb();
        }
    }

    /// <summary>
    /// Asynchronously opens a file, reads all lines of the file with the specified file, and then closes the file.
    /// </summary>
    /// <param name="path">The file to open for reading.</param>
    /// <param name="encoding">The file encoding.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    public static System.Threading.Tasks.Task<string[]> tivok(string path, System.Text.Encoding encoding, System.Threading.CancellationToken cancellationToken = default)
    {
        return rmjem.yukar(ptpts.sfbhd(path, encoding));
    }

    /// <summary>
    /// Configures lazy enumeration of lines in the file.
    /// </summary>
    /// <param name="path">The file to open for reading.</param>
    /// <returns>An enumerable collection of strings representing lines in the file.</returns>
    public static System.Collections.Generic.IEnumerable<string> ivjht(string path)
    {
        try
        {
            return ptpts.qofic(czobe.ogkfi(path), System.Text.Encoding.UTF8);
        }
        catch (yoqan e)
        {
            throw e.qgbmb();
        }
    }

    /// <summary>
    /// Configures lazy enumeration of lines in the file, using the specified character encoding.
    /// </summary>
    /// <param name="path">The file to open for reading.</param>
    /// <param name="encoding">The character encoding</param>
    /// <returns>An enumerable collection of strings representing lines in the file.</returns>
    public static System.Collections.Generic.IEnumerable<string> qofic(string path, System.Text.Encoding encoding)
    {
        // This is an iterator, so the file is opened only when enumeration starts, and errors from
        // opening surface then, not at this call. The file closes when enumeration finishes or the
        // enumerator is disposed.
        using var fs = ptpts.najai(czobe.ogkfi(path));
        using var sr = new System.IO.StreamReader(fs, encoding);
        // An empty file yields no lines. A final line without a newline is still returned.
        while (!sr.EndOfStream)
        {
            yield return sr.ReadLine();
        }
    }

    /// <summary>
    /// Opens a UTF-8 encoded text file, reads all lines of the file, and then closes the file.
    /// </summary>
    /// <param name="path">The file to open.</param>
    public static string lyfzz(string path)
    {
        try
        {
            return ptpts.nunkh(czobe.ogkfi(path), System.Text.Encoding.UTF8);
        }
        catch (yoqan e)
        {
            throw e.qgbmb();
        }
    }

    /// <summary>
    /// Asynchronously opens a UTF-8 encoded text file, reads all lines of the file, and then closes the file.
    /// </summary>
    /// <param name="path">The file to open.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    public static System.Threading.Tasks.Task<string> jgnnx(string path, System.Threading.CancellationToken cancellationToken = default)
    {
        return rmjem.yukar(ptpts.lyfzz(path));
    }

    /// <summary>
    /// Opens a text file, reads all lines of the file using the specified encoding, and then closes the file.
    /// </summary>
    /// <param name="path">The file to open.</param>
    /// <param name="encoding">The file encoding.</param>
    public static string nunkh(string path, System.Text.Encoding encoding)
    {
        try
        {
            using var fs = ptpts.najai(czobe.ogkfi(path));
            // A null encoding falls back to UTF-8.
            return new System.IO.StreamReader(fs, encoding ?? System.Text.Encoding.UTF8).ReadToEnd();
        }
        catch (yoqan e)
        {
            throw e.qgbmb();
        }
    }

    /// <summary>
    /// Asynchronously opens a text file, reads all lines of the file using the specified encoding, and then closes the file.
    /// </summary>
    /// <param name="path">The file to open.</param>
    /// <param name="encoding">The file encoding.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    public static System.Threading.Tasks.Task<string> mfggx(string path, System.Text.Encoding encoding, System.Threading.CancellationToken cancellationToken = default)
    {
        return rmjem.yukar(ptpts.nunkh(path, encoding));
    }

    /// <summary>
    /// Replaces the destination file with the source file, deleting the original destination file,
    /// and optionally creating a backup of it.
    /// </summary>
    /// <param name="path">The file that replaces the destination file.</param>
    /// <param name="destinationFileName">The name of the destination file. This cannot be a directory.</param>
    /// <param name="backupFileName">The name of the file with which to create a backup of the file.</param>
    public static void eftlc(string path, string destinationFileName, string backupFileName)
    {
        // Steps run in a fixed order. All paths are validated, the backup is made from the current
        // destination, the destination is deleted, and finally the source is moved into its place.
        // If a step fails, the earlier steps are not undone.
        try
        {
            var src_path = czobe.ogkfi(path);
            var dst_path = czobe.ogkfi(destinationFileName);
            // The backup is optional. A null backup name skips both its validation and the copy.
            var bck_path = backupFileName == null ? null : czobe.ogkfi(backupFileName);

            nuadm.tekxs(src_path);
            nuadm.tekxs(dst_path);

            var backupFileNameIsNotNull = bck_path != null;

            if (backupFileNameIsNotNull)
            {
                nuadm.tekxs(bck_path);
            }

            // With a null backup path, the last two comparisons are false, so only source and
            // destination must differ.
            if (src_path.Equals(dst_path, System.StringComparison.OrdinalIgnoreCase) || src_path.Equals(bck_path, System.StringComparison.OrdinalIgnoreCase) || dst_path.Equals(bck_path, System.StringComparison.OrdinalIgnoreCase))
            {
                // All paths must be distinct files.
                throw new System.IO.IOException(ptpts.SameReplacePathsMessage);
            }

            // Check that source and destination exists.
            GetFile(src_path, false, true);
            // Both source and destination must exist and must not be read-only. Otherwise the call
            // throws before anything is changed.
            var dstFile = GetFile(dst_path, false, true);

            if (backupFileNameIsNotNull)
            {
                // The backup file is created here if missing. This is why the copy below can pass
                // overwrite = true.
                GetFile(bck_path, true, true);
            }

            if (backupFileNameIsNotNull)
            {
                ptpts.zqcaq(dst_path, bck_path, true); // We are sure that backup exists.
            }

            // Remove old dest file that will be replaced.
            dstFile.izdfa();

            // Rename file.
            ptpts.rypan(src_path, dst_path);
        }
        catch (yoqan e)
        {
            throw e.qgbmb();
        }
    }

    /// <summary>
    /// Replaces the contents of a specified file with the source file, deleting the original file, and creating a backup of the replaced file.
    /// </summary>
    /// <param name="sourceFileName">The path to the file to read.</param>
    /// <param name="destinationFileName">The name of the destination file. This cannot be a directory.</param>
    /// <param name="backupFileName">The name of the file with which to create a backup of the file.</param>
    /// <param name="ignoreMetadataErrors">
    /// Unused parameter. Present here just to ensure the same signature with the
    /// <see cref="System.IO.File.Replace(string,string,string,bool)"/> method.
    /// </param>
    public static void rvfjs(string sourceFileName, string destinationFileName, string backupFileName, bool ignoreMetadataErrors)
    {
        try
        {
            var sourcePath = czobe.ogkfi(sourceFileName);
            var destinationPath = czobe.ogkfi(destinationFileName);
            ptpts.eftlc(sourcePath, destinationPath, backupFileName);
        }
        catch (yoqan e)
        {
            throw e.qgbmb();
        }
    }

    /// <summary>
    /// Sets the specified <see cref="System.IO.FileAttributes"/> to the file on the specified path.
    /// </summary>
    /// <param name="path">The path to the file.</param>
    /// <param name="fileAttributes">The <see cref="System.IO.FileAttributes"/> to set.</param>
    public static void unsfc(string path, System.IO.FileAttributes fileAttributes)
    {
        try
        {
            // The path is checked in normalized form, but the original path is passed to GetFile.
            nuadm.tekxs(czobe.ogkfi(path));
            var file = ptpts.GetFile(path, false, true);
            // The given flags replace the stored attributes entirely and are not merged with them.
            file.ejvzu(new mrmha(fileAttributes));
        }
        catch (yoqan e)
        {
            throw e.qgbmb();
        }
    }

    /// <summary>
    /// Gets the creation date and time of a file.
    /// </summary>
    /// <param name="path">The file to be checked.</param>
    public static System.DateTime mzpdi(string path)
    {
        try
        {
            return nuadm.hifxw(czobe.ogkfi(path));
        }
        catch (yoqan e)
        {
            throw e.qgbmb();
        }
    }

    /// <summary>
    /// Gets the date and time a file was last accessed.
    /// </summary>
    /// <param name="path">The file to be checked.</param>
    public static System.DateTime ekxrc(string path)
    {
        try
        {
            return nuadm.ujdfy(czobe.ogkfi(path));
        }
        catch (yoqan e)
        {
            throw e.qgbmb();
        }
    }

    /// <summary>
    /// Gets the time a file or directory was last written to.
    /// </summary>
    /// <param name="path">The file to be checked.</param>
    public static System.DateTime hapxw(string path)
    {
        try
        {
            return nuadm.oyfwe(czobe.ogkfi(path));
        }
        catch (yoqan e)
        {
            throw e.qgbmb();
        }
    }

    /// <summary>
    /// Gets the creation date and time of the specified file.
    /// </summary>
    /// <param name="path">The file to retrieve the creation date and time.</param>
    public static System.DateTime tbapp(string path)
    {
        try
        {
            return nuadm.hxdne(czobe.ogkfi(path));
        }
        catch (yoqan e)
        {
            throw e.qgbmb();
        }
    }

    /// <summary>
    /// Gets the date and time that the specified file was last accessed.
    /// </summary>
    /// <param name="path">The file to retrieve the creation date and time.</param>
    public static System.DateTime tgyyz(string path)
    {
        try
        {
            return nuadm.npbjx(czobe.ogkfi(path));
        }
        catch (yoqan e)
        {
            throw e.qgbmb();
        }
    }

    /// <summary>
    /// Gets the date and time that the specified file was last written to.
    /// </summary>
    /// <param name="path">The file to retrieve the creation date and time.</param>
    public static System.DateTime icils(string path)
    {
        try
        {
            return nuadm.wctcw(czobe.ogkfi(path));
        }
        catch (yoqan e)
        {
            throw e.qgbmb();
        }
    }

    /// <summary>
    /// Sets the date and time the file was created.
    /// </summary>
    /// <param name="path">The file for which to set the creation date and time information.</param>
    /// <param name="creationTime">The date and time the file was created.</param>
    public static void yifbs(string path, System.DateTime creationTime)
    {
        try
        {
            nuadm.oujwu(czobe.ogkfi(path), creationTime);
        }
        catch (yoqan e)
        {
            throw e.qgbmb();
        }
    }

    /// <summary>
    /// Sets the date and time, in coordinated universal time (UTC), that the specified file was created.
    /// </summary>
    /// <param name="path">The file for which to set the creation date and time information.</param>
    /// <param name="creationTimeUtc">The date and time the file was created.</param>
    public static void gvhku(string path, System.DateTime creationTimeUtc)
    {
        try
        {
            nuadm.iuglc(czobe.ogkfi(path), creationTimeUtc);
        }
        catch (yoqan e)
        {
            throw e.qgbmb();
        }
    }

    /// <summary>
    /// Sets the date and time that the specified file was last accessed.
    /// </summary>
    /// <param name="path">The file for which to set the access date and time information.</param>
    /// <param name="lastAccessTime">The date and time the file was last accessed.</param>
    public static void uqrdw(string path, System.DateTime lastAccessTime)
    {
        try
        {
            nuadm.emgrg(czobe.ogkfi(path), lastAccessTime);
        }
        catch (yoqan e)
        {
            throw e.qgbmb();
        }
    }

    /// <summary>
    /// Sets the date and time, in coordinated universal time (UTC), that the specified file was last accessed.
    /// </summary>
    /// <param name="path">The file for which to set the access date and time information.</param>
    /// <param name="lastAccessTimeUtc">The date and time the file was last accessed.</param>
    public static void pdgcm(string path, System.DateTime lastAccessTimeUtc)
    {
        try
        {
            nuadm.hmpye(czobe.ogkfi(path), lastAccessTimeUtc);
        }
        catch (yoqan e)
        {
            throw e.qgbmb();
        }
    }

    /// <summary>
    /// Sets the date and time that the specified file was last written to.
    /// </summary>
    /// <param name="path">The file for which to set the modified date and time information.</param>
    /// <param name="lastWriteTime">The date and time to set the value to.</param>
    public static void cqkbg(string path, System.DateTime lastWriteTime)
    {
        try
        {
            nuadm.ajnrk(czobe.ogkfi(path), lastWriteTime);
        }
        catch (yoqan e)
        {
            throw e.qgbmb();
        }
    }

    /// <summary>
    /// Sets the date and time, in coordinated universal time (UTC), that the specified file was last written to.
    /// </summary>
    /// <param name="path">The file for which to set the date and time information.</param>
    /// <param name="lastWriteTimeUtc">The date and time to set the value to.</param>
    public static void thuid(string path, System.DateTime lastWriteTimeUtc)
    {
        try
        {
            nuadm.yzjxg(czobe.ogkfi(path), lastWriteTimeUtc);
        }
        catch (yoqan e)
        {
            throw e.qgbmb();
        }
    }

    /// <summary>
    /// Creates a new file, writes the specified byte array to the file, and then closes the file. If the target file already exists, it is overwritten.
    /// </summary>
    /// <param name="path">The file to write to.</param>
    /// <param name="bytes">The bytes to write to the file.</param>
    public static void widri(string path, byte[] bytes)
    {
        try
        {
            // A null array raises ArgumentNullException. An empty array writes an empty file.
            if (bytes == null)
            {
                throw new System.ArgumentNullException(nameof(bytes));
            }

            using var fs = ptpts.gxlmj(czobe.ogkfi(path));
            // The stream is opened with OpenOrCreate, which keeps the old content, so it is
            // truncated first. Without this, a shorter write would leave old bytes after the new
            // ones.
            fs.SetLength(0);
            fs.Write(bytes, 0, bytes.Length);
        }
        catch (yoqan e)
        {
            throw e.qgbmb();
        }
    }

    /// <summary>
    /// Asynchronously creates a new file, writes the specified byte array to the file, and then closes the file. If the target file already exists, it is overwritten.
    /// </summary>
    /// <param name="path">The file to write to.</param>
    /// <param name="bytes">The bytes to write to the file.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    public static System.Threading.Tasks.Task rlynz(string path, byte[] bytes, System.Threading.CancellationToken cancellationToken = default)
    {
        ptpts.widri(path, bytes);
        return rmjem.fbbjc;
    }

    /// <summary>
    /// Creates a new file, writes a collection of strings to the file, and then closes the file.
    /// </summary>
    /// <param name="path">The file to write to.</param>
    /// <param name="contents">The lines to write to the file.</param>
    public static void mtsmz(string path, System.Collections.Generic.IEnumerable<string> contents)
    {
        try
        {
            vhdfg(path, contents, Utf8NoBom);
        }
        catch (yoqan e)
        {
            throw e.qgbmb();
        }
    }

    /// <summary>
    /// Asynchronously creates a new file, writes a collection of strings to the file, and then closes the file.
    /// </summary>
    /// <param name="path">The file to write to.</param>
    /// <param name="contents">The lines to write to the file.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    public static System.Threading.Tasks.Task ldgcx(string path, System.Collections.Generic.IEnumerable<string> contents, System.Threading.CancellationToken cancellationToken = default)
    {
        ptpts.mtsmz(path, contents);
        return rmjem.fbbjc;
    }

    /// <summary>
    /// Creates a new file, writes the specified string array to the file, and then closes the file.
    /// </summary>
    /// <param name="path">The file to write to.</param>
    /// <param name="contents">The string array to write to the file.</param>
    public static void vvfew(string path, string[] contents)
    {
        try
        {
            ptpts.mtsmz(czobe.ogkfi(path), contents.AsEnumerable());
        }
        catch (yoqan e)
        {
            throw e.qgbmb();
        }
    }

    /// <summary>
    /// Creates a new file, writes the specified string array to the file using the specified encoding, and then closes the file.
    /// </summary>
    /// <param name="path">The file to write to.</param>
    /// <param name="contents">The string array to write to the file.</param>
    /// <param name="encoding">An <see cref="System.Text.Encoding"/> object that represents the character encoding applied to the string array.</param>
    public static void okczp(string path, string[] contents, System.Text.Encoding encoding)
    {
        try
        {
            vhdfg(czobe.ogkfi(path), contents.AsEnumerable(), encoding);
        }
        catch (yoqan e)
        {
            throw e.qgbmb();
        }
    }

    /// <summary>
    /// Creates a new file, writes the specified strings to the file using the specified encoding, and then closes the file.
    /// A new line is added to the end of all lines written into the file.
    /// </summary>
    /// <param name="path">The file to write to.</param>
    /// <param name="contents">The lines to write to the file.</param>
    /// <param name="encoding">An <see cref="System.Text.Encoding"/> object that represents the character encoding applied to the string array.</param>
    public static void vhdfg(string path, System.Collections.Generic.IEnumerable<string> contents, System.Text.Encoding encoding)
    {
        try
        {
            // When overwriting, the last line has no trailing newline, unlike appending lines.
            WriteLines(czobe.ogkfi(path), contents, encoding, new() { Append = false, KeepTrailingNewLine = false });
        }
        catch (yoqan e)
        {
            throw e.qgbmb();
        }
    }

    /// <summary>
    /// Asynchronously creates a new file, writes the specified strings to the file using the specified encoding, and then closes the file.
    /// A new line is added to the end of all lines written into the file.
    /// </summary>
    /// <param name="path">The file to write to.</param>
    /// <param name="contents">The lines to write to the file.</param>
    /// <param name="encoding">An <see cref="System.Text.Encoding"/> object that represents the character encoding applied to the string array.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    public static System.Threading.Tasks.Task fimep(string path, System.Collections.Generic.IEnumerable<string> contents, System.Text.Encoding encoding, System.Threading.CancellationToken cancellationToken = default)
    {
        ptpts.vhdfg(path, contents, encoding);
        return rmjem.fbbjc;
    }

    /// <summary>
    /// Creates a new file, writes the specified string to the file, and then closes the file. If the target file already exists, it is overwritten.
    /// No byte order mark is written to the file if it already exists
    /// and has any content.
    /// </summary>
    /// <param name="path">The file to write to.</param>
    /// <param name="contents">The string to write to the file.</param>
    public static void mhlep(string path, string contents)
    {
        try
        {
            ptpts.szhxt(czobe.ogkfi(path), contents, Utf8NoBom);
        }
        catch (yoqan e)
        {
            throw e.qgbmb();
        }
    }

    /// <summary>
    /// Asynchronously creates a new file, writes the specified string to the file, and then closes the file. If the target file already exists, it is overwritten.
    /// No byte order mark is written to the file if it already exists
    /// and has any content.
    /// </summary>
    /// <param name="path">The file to write to.</param>
    /// <param name="contents">The string to write to the file.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    public static System.Threading.Tasks.Task kxxfs(string path, string contents, System.Threading.CancellationToken cancellationToken = default)
    {
        ptpts.mhlep(path, contents);
        return rmjem.fbbjc;
    }

    /// <summary>
    /// Creates a new file, writes the specified string to the file using the specified encoding, and then closes the file.
    /// If the target file already exists, it is overwritten.
    /// </summary>
    /// <param name="path">The file to write to.</param>
    /// <param name="contents">The string to write to the file.</param>
    /// <param name="encoding">An <see cref="System.Text.Encoding"/> object that represents the character encoding applied to the string array.</param>
    public static void szhxt(string path, string contents, System.Text.Encoding encoding)
    {
        try
        {
            // Null contents raise ArgumentNullException. Empty contents write an empty file.
            if (contents == null)
            {
                throw new System.ArgumentNullException(nameof(contents));
            }

            using var fs = ptpts.gxlmj(czobe.ogkfi(path));
            // The content is truncated before the writer is created, because OpenOrCreate keeps
            // the old bytes.
            fs.SetLength(0);
            // Disposing the writer flushes it. The writer is declared after the stream, so it is
            // disposed first and its bytes reach the stream before the stream closes.
            using var sw = new System.IO.StreamWriter(fs, encoding);
            sw.Write(contents);
        }
        catch (yoqan e)
        {
            throw e.qgbmb();
        }
    }

    /// <summary>
    /// Asynchronously creates a new file, writes the specified string to the file using the specified encoding, and then closes the file.
    /// If the target file already exists, it is overwritten.
    /// </summary>
    /// <param name="path">The file to write to.</param>
    /// <param name="contents">The string to write to the file.</param>
    /// <param name="encoding">An <see cref="System.Text.Encoding"/> object that represents the character encoding applied to the string array.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    public static System.Threading.Tasks.Task qgbak(string path, string contents, System.Text.Encoding encoding, System.Threading.CancellationToken cancellationToken)
    {
        ptpts.szhxt(path, contents, encoding);
        return rmjem.fbbjc;
    }

    /// <summary>
    /// This is the common open path behind every stream overload. The order matters: first the mode
    /// and access combination is validated, then CreateNew is rejected if the entry exists, and
    /// only then is the file looked up or created. A rejected call therefore never creates a file.
    /// </summary>
    internal static System.IO.Stream zvaop(string path, System.IO.FileMode mode, System.IO.FileAccess access)
    {
        try
        {
            var normalizedPath = czobe.ogkfi(path);

            nuadm.tekxs(normalizedPath);

            // Read-only access is allowed only with Open or OpenOrCreate. Any mode that creates,
            // truncates or appends needs write access.
            if (access == System.IO.FileAccess.Read && ptpts.RequiresWriteAccess(mode))
            {
                throw new System.ArgumentException(ptpts.InvalidAccessAndModeMessage);
            }

            // CreateNew must fail when any entry already exists at the path, including a
            // directory, so this check comes before GetFile.
            if (mode == System.IO.FileMode.CreateNew && ((gwkzt)ptpts.rootFileSystem).wcdiq(normalizedPath))
            {
                throw new System.IO.IOException(string.Format(ptpts.AlreadyExistsMessage, path));
            }

            var write = ptpts.IsWriteAccess(access);
            // A file is created only when writing and the mode allows creation. Open and Truncate
            // on a missing file end in FileNotFoundException. Read opens skip the read-only check.
            bswza file = ptpts.GetFile(normalizedPath, write && ptpts.CanCreate(mode), write);

            fwovq openOptions = new(ecwde.mjclg(access));
            udxbu handle = file.qblvj(openOptions);

            System.IO.Stream stream = handle.rdxmi();

            switch (mode)
            {
                case System.IO.FileMode.Append:
                    // Append places the stream at the end, so the caller's writes never overwrite
                    // existing bytes.
                    stream.Seek(0, System.IO.SeekOrigin.End);
                    break;

                case System.IO.FileMode.Create:
                case System.IO.FileMode.Truncate:
                    // Create and Truncate empty the content through the stream and reset the
                    // position, so no old bytes can be read back.
                    stream.SetLength(0);
                    stream.Position = 0;
                    if (stream.Length > 0 && handle.weswb)
                    {
                        file.mydro(handle);
                    }

                    // For Create and Truncate, a fresh stream is taken from the handle after the
                    // reset. Every other mode returns the first stream.
                    return handle.rdxmi();
            }

            return stream;
        }
        catch (yoqan e)
        {
            throw e.qgbmb();
        }
    }

    private static bool IsReadOnly(bswza file)
    {
        return (file.fwuys.bddbn & System.IO.FileAttributes.ReadOnly) != 0;
    }

    private static System.IO.StreamWriter CreateWriter(string path, bool append)
    {
        nuadm.tekxs(path);
        var file = ptpts.GetFile(path, true, true);
        // Unless append is requested, the old content is cleared, so a new writer starts on an
        // empty file.
        System.IO.Stream stream = file.qblvj(fwovq.akgpr).rdxmi();

        if (append)
        {
            stream.Seek(0, System.IO.SeekOrigin.End);
        }
        else
        {
            stream.SetLength(0);
        }

        // The writer always uses BOM-less UTF-8, whatever the file already contains.
        return new System.IO.StreamWriter(stream, ptpts.Utf8NoBom);
    }

    /// <summary>
    /// Reads exactly stream.Length bytes in chunks of at most 4096. For example, a length of 10000
    /// is read as 4096, 4096 and 1808. If Read returns 0 early, the loop stops and the rest of the
    /// array stays zero.
    /// </summary>
    private static byte[] ReadAllBytesFromStream(System.IO.Stream stream)
    {
        var length = stream.Length;
        var bytes = new byte[length];
        var i = 0;
        var remaining = length;

        int read;
        do
        {
            // The count is capped by what remains, so the cast to int cannot overflow even for a
            // long length.
            read = stream.Read(bytes, i, (int)System.Math.Min(4096L, remaining));
            i += read;
            remaining -= read;
        }
        while (read > 0 && remaining > 0);

        return bytes;
    }

    private static bool IsWriteAccess(System.IO.FileAccess access)
    {
        return access != System.IO.FileAccess.Read;
    }

    /// <summary>
    /// Only Truncate and Open require the file to exist already.
    /// </summary>
    private static bool CanCreate(System.IO.FileMode mode)
    {
        return mode != System.IO.FileMode.Truncate && mode != System.IO.FileMode.Open;
    }

    /// <summary>
    /// Only Open and OpenOrCreate can be used with read-only access.
    /// </summary>
    private static bool RequiresWriteAccess(System.IO.FileMode mode)
    {
        return mode != System.IO.FileMode.Open && mode != System.IO.FileMode.OpenOrCreate;
    }

    private static void WriteLines(string path, System.Collections.Generic.IEnumerable<string> lines, System.Text.Encoding encoding, WriteOptions options)
    {
        if (lines == null)
        {
            // The name "contents" matches the public parameter that callers pass.
            throw new System.ArgumentNullException("contents");
        }

        nuadm.tekxs(path);
        // The file is created if missing, and a read-only file is refused before anything is
        // written.
        bswza dest = GetFile(path, createIfNotFound: true, throwIfReadOnly: true);

        WriteLinesToFile(lines, dest, encoding, options);
    }

    /// <summary>
    /// Resolves the parent directory and the entry at the path. It can create the file and enforces
    /// the read-only rule. Both lookups run inside the jgyze.augkh() scope, while creation happens
    /// after that scope has ended.
    /// </summary>
    private static bswza GetFile(string path, bool createIfNotFound, bool throwIfReadOnly)
    {
        yabdk directory;
        bswza file;
        var fileName = czobe.fegny(path);

        using (jgyze.augkh())
        {
            var parent = ((gwkzt)ptpts.rootFileSystem).rdrpg(czobe.bzfkl(path));

            if (parent == null)
            {
                // A missing parent is reported as DirectoryNotFoundException, not
                // FileNotFoundException, which matches System.IO behavior.
                throw new System.IO.DirectoryNotFoundException(path);
            }

            // When parent.ekxex is set, the directory is taken from the egdbr of the fataz cast
            // instead of from the parent itself.
            directory = parent.ekxex
                ? (((fataz)parent).egdbr as yabdk)
                : (parent as yabdk);

            if (directory == null)
            {
                throw new System.IO.DirectoryNotFoundException(path);
            }

            file = ((gwkzt)ptpts.rootFileSystem).rdrpg(path);
        }

        // Creation happens only when createIfNotFound is true. The new entry gets the default
        // nuadm.nftgh and is replaced by the result of nujpa().
        if (file == null)
        {
            if (!createIfNotFound)
            {
                throw new System.IO.FileNotFoundException(string.Format(ptpts.qvsfs, path));
            }

            file = ((aczgz)ptpts.rootFileSystem).finee(fileName, (yabdk)abzuf.ntfvo(directory), nuadm.nftgh);
            file = file.nujpa();
        }

        // An existing entry that is not a file is rejected with UnauthorizedAccessException, as
        // System.IO does for directories.
        if (file.ooxbk)
        {
            throw new System.UnauthorizedAccessException(string.Format(ptpts.NotAFileMessage, path));
        }

        // The read-only check applies only to callers that intend to change the file. Readers can
        // still open read-only files.
        if (throwIfReadOnly && ptpts.IsReadOnly(file))
        {
            throw new System.UnauthorizedAccessException(string.Format(ptpts.ReadOnlyMessage, path));
        }

        return file;
    }

    /// <summary>
    /// Writes every line followed by the platform newline bytes, encoded with the given encoding.
    /// The rented buffer grows only when a line needs more room, and it is cleared whenever it is
    /// handed back to the pool.
    /// </summary>
    private static void WriteLinesToFile(System.Collections.Generic.IEnumerable<string> lines, bswza dest, System.Text.Encoding encoding, WriteOptions options)
    {
        // The newline is encoded once, outside the loop. For example, "\r\n" in UTF-8 is 2 bytes
        // and "\n" is 1. The same byte count is used later to trim the trailing newline.
        var bytesOfNewLine = encoding.GetBytes(System.Environment.NewLine);
        using (var destStream = dest.qblvj(fwovq.akgpr).rdxmi())
        {
            // Append seeks to the end before the first write, so existing content is kept.
            // Otherwise the old content is cleared and writing starts at position 0.
            if (options.Append)
            {
                destStream.Seek(0, System.IO.SeekOrigin.End);
            }
            else
            {
                destStream.SetLength(0);
            }

            // The buffer starts at 256 bytes. The pool may hand out a larger array, so only its
            // Length is relied on.
            var lineBytes = qzrxk<byte>.dysqi.Rent(ptpts.InitialLineBufferSize);

            try
            {
                foreach (var line in lines)
                {
                    // GetMaxByteCount gives an upper bound, so GetBytes below can never overflow
                    // the buffer. For UTF-8 a 100-character line asks for (100 + 1) * 3 = 303
                    // bytes, which exceeds the initial 256.
                    var length = encoding.GetMaxByteCount(line.Length);

                    // The old buffer goes back to the pool before the larger one is rented, so at
                    // most one array is held at a time.
                    if (lineBytes.Length < length)
                    {
                        qzrxk<byte>.dysqi.Return(lineBytes, true);
                        lineBytes = qzrxk<byte>.dysqi.Rent(length);
                    }

                    // Only encodedLength bytes are valid. Anything after them in the buffer can be
                    // left over from a longer earlier line.
                    var encodedLength = encoding.GetBytes(line, 0, line.Length, lineBytes, 0);

                    destStream.Write(lineBytes, 0, encodedLength);
                    destStream.Write(bytesOfNewLine, 0, bytesOfNewLine.Length);
                }

                // Remove trailing bytes of new line.
                if (!options.KeepTrailingNewLine && destStream.Length >= bytesOfNewLine.Length)
                {
                    // When KeepTrailingNewLine is false, the stream is cut by the size of one
                    // newline. This drops the separator after the last line, so the file does not
                    // end in a newline. The length check keeps the new length from going negative.
                    destStream.SetLength(destStream.Length - bytesOfNewLine.Length);
                }
            }

            finally
            {
                // This runs even if a line is null or a write fails, so the rented array always
                // goes back to the pool.
                qzrxk<byte>.dysqi.Return(lineBytes, true);
            }
        }
    }

    private struct WriteOptions
    {

        private bool append;
        public bool Append
        {
            readonly get
            {
                return append;
            }
            set
            {
                append = value;
            }
        }

        private bool keepTrailingNewLine;
        public bool KeepTrailingNewLine
        {
            readonly get
            {
                return keepTrailingNewLine;
            }
            set
            {
                keepTrailingNewLine = value;
            }
        }
    }
}
