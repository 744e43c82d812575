using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using nmfqt;

namespace nmfqt
{
    /// <summary>File class implementation.</summary>
    internal static class gzsus
    {
        /// <summary>Gets a file system instance used to access the local file system. </summary>
        /// <value>Local file system. </value>
        private static readonly qjaus fileSystem;

        static gzsus()
        {
            // Every operation here goes through this single instance, so they all act on the same
            // file system.
            fileSystem = omkdx.neqar;
        }

        /// <summary>
        /// Creates a file in the specified path, writes collection of lines into it and closes the file.
        /// Uses UTF8 encoding without BOM mark and '\r\n' as new line character.
        /// </summary>
        /// <param name="path">The path to the file to create.</param>
        /// <param name="lines">The lines to write to the file.</param>
        /// <exception cref="T:System.ArgumentNullException"><para><paramref name="path"  qualify="true" />
        /// is empty.</para><para><paramref name="path"  qualify="true" /> is <see langword="null" />.</para>
        /// <para><paramref name="lines"  qualify="true" /> is <see langword="null" />.</para></exception>
        /// <exception cref="T:System.IO.DirectoryNotFoundException">The specified <paramref name="path"
        /// qualify="true" /> is invalid.</exception>
        /// <exception cref="T:System.IO.IOException">An I/O error occurs while opening or creating the file.
        /// </exception>
        /// <exception cref="T:System.UnauthorizedAccessException">One of the parent folders for the specified
        /// <paramref name="path"  qualify="true" /> is read-only.</exception>
        public static void edoww(string path, IEnumerable<string> lines)
        {
            // UTF8Encoding(false, true): no BOM, and the encoder throws on invalid surrogates
            // instead of substituting.
            var enc = new UTF8Encoding(false, true);
            zfpie(path, lines, enc);
        }

        /// <summary>
        /// Creates a file in the specified path, writes collection of lines into it using the specified
        /// encoding and closes the file. Uses '\r\n' as new line character.
        /// </summary>
        /// <param name="path">The path to the file to create.</param>
        /// <param name="lines">The lines to write to the file.</param>
        /// <param name="encoding">The encoding to apply to the string.</param>
        /// <exception cref="T:System.ArgumentNullException"><para><paramref name="path"  qualify="true" />
        /// is empty.</para><para><paramref name="path"  qualify="true" /> is <see langword="null" />.</para>
        /// <para><paramref name="lines"  qualify="true" /> is <see langword="null" />.</para>
        /// <para><paramref name="encoding"  qualify="true" /> is <see langword="null" />.</para></exception>
        /// <exception cref="T:System.IO.DirectoryNotFoundException">The specified <paramref name="path"
        /// qualify="true" /> is invalid.</exception>
        /// <exception cref="T:System.IO.IOException">An I/O error occurs while opening or creating the file.
        /// </exception>
        /// <exception cref="T:System.UnauthorizedAccessException">One of the parent folders for the specified
        /// <paramref name="path"  qualify="true" /> is read-only.</exception>
        public static void zfpie(string path, IEnumerable<string> lines, Encoding encoding)
        {
            // encoding is checked before lines and path, so its error takes precedence.
            if (encoding == null) throw new ArgumentNullException(nameof(encoding));

            // Appends at the end and keeps the newline after the last line, so consecutive calls
            // stay line-separated.
            WriteLines(path, lines, encoding, new WriteOptions { Append = true, KeepLastNewLine = true });
        }

        /// <summary>
        /// Creates a file in the specified path, writes the specified string into it and closes the
        /// file. Uses UTF8 encoding without BOM mark and '\r\n' as new line character.
        /// </summary>
        /// <param name="path">The path to the file to create.</param>
        /// <param name="contents">The string to write to the file.</param>
        /// <exception cref="T:System.ArgumentNullException"><para><paramref name="path"  qualify="true" />
        /// is empty.</para><para><paramref name="path"  qualify="true" /> is <see langword="null" />.
        /// </para><para><paramref name="contents"  qualify="true" /> is <see langword="null" />.</para>
        /// </exception>
        /// <exception cref="T:System.IO.DirectoryNotFoundException">The specified <paramref name="path"
        /// qualify="true" /> is invalid.</exception>
        /// <exception cref="T:System.IO.IOException">An I/O error occurs while opening or creating the file.
        /// </exception>
        /// <exception cref="T:System.UnauthorizedAccessException">One of the parent folders for the specified
        /// <paramref name="path"  qualify="true" /> is read-only.</exception>
        public static void rwfkk(string path, string contents)
        {
            var enc = new UTF8Encoding(false, true);
            jlcuk(path, contents, enc);
        }

        /// <summary>
        /// Creates a file in the specified path, writes the specified string into it using the specified
        /// encoding and closes the file.
        /// </summary>
        /// <param name="path">The path to the file to create.</param>
        /// <param name="contents">The string to write to the file.</param>
        /// <param name="encoding">The encoding to apply to the string.</param>
        /// <exception cref="T:System.ArgumentNullException"><para><paramref name="path"  qualify="true" />
        /// is empty.</para><para><paramref name="path"  qualify="true" /> is <see langword="null" />.
        /// </para><para><paramref name="contents"  qualify="true" /> is <see langword="null" />.</para>
        /// <para><paramref name="encoding"  qualify="true" /> is <see langword="null" />.</para></exception>
        /// <exception cref="T:System.IO.DirectoryNotFoundException">The specified <paramref name="path"
        /// qualify="true" /> is invalid.</exception>
        /// <exception cref="T:System.IO.IOException">An I/O error occurs while opening or creating the file.
        /// </exception>
        /// <exception cref="T:System.UnauthorizedAccessException">One of the parent folders for the specified
        /// <paramref name="path"  qualify="true" /> is read-only.</exception>
        public static void jlcuk(string path, string contents, Encoding encoding)
        {
            if (contents == null) throw new ArgumentNullException(nameof(contents));

            // The text is written as one line with Append=true. KeepLastNewLine=false trims the
            // newline that WriteLinesToFile adds.
            WriteLines(path, new[] {contents}, encoding, new WriteOptions { Append = true, KeepLastNewLine = false });
        }

        /// <summary>
        /// Creates or appends to the specified file.
        /// </summary>
        /// <param name="path">The path to the file to append to or create.</param>
        /// <returns>A stream writer that appends UTF-8 encoded text to the specified file or to a new
        /// file.</returns>
        /// <exception cref="T:System.ArgumentException"><paramref name="path"  qualify="true" /> is
        /// empty.</exception>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="path"  qualify="true" /> is
        /// <see langword="null" />.</exception>
        /// <exception cref="T:System.IO.DirectoryNotFoundException">The specified <paramref name="path"
        /// qualify="true" /> is invalid.</exception>
        /// <exception cref="T:System.IO.IOException">An I/O error occurs while opening or creating the file.
        /// </exception>
        /// <exception cref="T:System.UnauthorizedAccessException">One of the parent folders for the specified
        /// <paramref name="path"  qualify="true" /> is read-only.</exception>
        public static StreamWriter jnqtr(string path)
        {
            return OpenWriter(path, true);
        }

        /// <summary>
        /// Moves a specified file to a new location, providing the option to specify a new file name.
        /// </summary>
        /// <param name="sourceFileName">The name of the file to move. Can include a relative or absolute
        /// path.</param>
        /// <param name="destFileName">The new path and name for the file.</param>
        /// <exception cref="T:System.ArgumentException"><para><paramref name="destFileName"  qualify="true"
        /// /> is empty.</para></exception>
        /// <exception cref="T:System.ArgumentNullException"><para><paramref name="sourceFileName"  qualify="true"
        /// /> is <see langword="null" />.</para><para><paramref name="destFileName"  qualify="true" /> is
        /// <see langword="null" />.</para></exception>
        /// <exception cref="T:System.IO.FileNotFoundException"><paramref name="sourceFileName"  qualify="true"
        /// /> was not found.</exception>
        /// <exception cref="T:System.IO.IOException">An I/O error has occurred.</exception>
        /// <exception cref="T:System.UnauthorizedAccessException"><para>The caller does not have the required
        /// permissions.</para><para><paramref name="sourceFileName"  qualify="true" /> is read-only.
        /// </para><para>-or-.</para><para><paramref name="destFileName"  qualify="true" /> is read-only.
        /// </para><para>-or-.</para><para><paramref name="sourceFileName"  qualify="true" /> is a directory.
        /// </para></exception>
        public static void zubwy(string path, string destPath)
        {
            eypxw(path, destPath, false);
        }

        /// <summary>
        /// Opens a file in the specified path, with read access.
        /// </summary>
        /// <param name="path">The file to open for reading.</param>
        /// <returns>A read-only <see cref="T:System.IO.Stream" />on the specified path.</returns>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="path"  qualify="true" /> is empty.
        /// </exception>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="path"  qualify="true" /> is <see
        /// langword="null" />.</exception>
        /// <exception cref="T:System.IO.DirectoryNotFoundException">The specified <paramref name="path"
        /// qualify="true" /> is invalid.</exception>
        /// <exception cref="T:System.IO.FileNotFoundException">The file cannot be found.</exception>
        /// <exception cref="T:System.IO.IOException">An I/O error such as the specified file being found
        /// open by another process may have occurred.</exception>
        public static Stream qkefe(string path)
        {
            // Validates the path before any lookup. A read-only file is refused because GetFile is
            // called with the read-only check on.
            lxavx.exabz(path);

            // This read opener requires an existing file and rejects read-only files, unlike mjruh.
            var file = GetFile(path, false, true);

            var open = file.zenrs(vabmz.bylbm);

            return yyrzz.bmwra(open.vpowv(), file, open);
        }

        /// <summary>
        /// Opens a file in the specified path, with read access.
        /// </summary>
        /// <param name="path">The file to open for reading.</param>
        /// <param name="bufferSize">A positive <see cref="T:System.Int32" /> value greater than 0 indicating
        /// the buffer size. The default buffer size is 4096. The parameter is ignored.</param>
        /// <returns>A read-only <see cref="T:System.IO.Stream" /> on the specified path.</returns>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="path"  qualify="true" /> is empty.
        /// </exception>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="path"  qualify="true" /> is <see
        /// langword="null" />.</exception>
        /// <exception cref="T:System.IO.DirectoryNotFoundException">The specified <paramref name="path"
        /// qualify="true" /> is invalid.</exception>
        /// <exception cref="T:System.IO.FileNotFoundException">The file cannot be found.</exception>
        /// <exception cref="T:System.IO.IOException">An I/O error such as the specified file being found
        /// open by another process may have occurred.</exception>
        public static Stream qojhp(string path, int bufferSize)
        {
            return qkefe(path);
        }

        /// <summary>
        /// Opens a file in the specified path, with read access.
        /// </summary>
        /// <param name="path">The file to open for reading.</param>
        /// <param name="bufferSize">A positive <see cref="T:System.Int32" /> value greater than 0 indicating
        /// the buffer size. The default buffer size is 4096. The parameter is ignored.</param>
        /// <param name="options">A <see cref="T:System.IO.FileOptions" /> object that describes additional
        /// file options. The parameter is ignored.</param>
        /// <returns>A read-only <see cref="T:System.IO.Stream" /> on the specified path.</returns>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="path"  qualify="true" /> is empty.
        /// </exception>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="path"  qualify="true" /> is <see
        /// langword="null" />.</exception>
        /// <exception cref="T:System.IO.DirectoryNotFoundException">The specified <paramref name="path"
        /// qualify="true" /> is invalid.</exception>
        /// <exception cref="T:System.IO.FileNotFoundException">The file cannot be found.</exception>
        /// <exception cref="T:System.IO.IOException">An I/O error such as the specified file being found
        /// open by another process may have occurred.</exception>
        public static Stream kacuz(string path, int bufferSize, FileOptions options)
        {
            return qkefe(path);
        }

        /// <summary>
        /// Opens an existing file or creates a new file for writing.
        /// </summary>
        /// <param name="path">The path to the file to be opened or created.</param>
        /// <returns>An unshared Stream object on the specified path with ReadWrite access.</returns>
        /// <exception cref="T:System.ArgumentException"><paramref name="path"  qualify="true" /> is empty.
        /// </exception>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="path"  qualify="true" /> is
        /// <see langword="null" />.</exception>
        /// <exception cref="T:System.IO.DirectoryNotFoundException">The specified <paramref name="path"
        /// qualify="true" /> is invalid.</exception>
        /// <exception cref="T:System.IO.IOException">An I/O error such as the specified file being found
        /// open by another process may have occurred.</exception>
        /// <exception cref="T:System.UnauthorizedAccessException">One of the parent folders for the specified
        /// <paramref name="path"  qualify="true" /> is read-only.</exception>
        public static StreamWriter eixoc(string path)
        {
            return OpenWriter(path, false);
        }

        /// <summary>
        /// Moves a specified file to a new location, with possibility to overwrite file, if it already
        /// exists.
        /// </summary>
        /// <param name="sourcePath">The name of the file to move. Can include a relative or absolute
        /// path.</param>
        /// <param name="destPath">The new path and name for the file.</param>
        /// <param name="overwrite">If set to <see langword="true" />, overwrite existing file.</param>
        /// <exception cref="T:System.ArgumentException"><para><paramref name="destPath"  qualify="true" />
        /// is empty.</para></exception>
        /// <exception cref="T:System.ArgumentNullException"><para><paramref name="sourcePath"  qualify="true"
        /// /> is <see langword="null" />.</para><para><paramref name="destPath"  qualify="true" /> is
        /// <see langword="null" />.</para></exception>
        /// <exception cref="T:System.IO.FileNotFoundException"><paramref name="sourcePath"  qualify="true"
        /// /> was not found.</exception>
        /// <exception cref="T:System.IO.IOException"><para>An I/O error has occurred..</para><para>-or-.
        /// </para><para>The file specified in destPath already exists and <paramref name="overwrite"
        /// qualify="true" /> is set to <see langword="false" />.</para></exception>
        /// <exception cref="T:System.UnauthorizedAccessException"><para>The caller does not have the required
        /// permissions.</para><para><paramref name="sourcePath"  qualify="true" /> is read-only.</para>
        /// <para>-or-.</para><para><paramref name="destPath"  qualify="true" /> is read-only.</para><para>
        /// -or-.</para><para><paramref name="sourcePath"  qualify="true" /> is a directory.</para></exception>
        public static void eypxw(string path, string destPath, bool overwrite)
        {
            lxavx.exabz(path);
            lxavx.exabz(destPath);

            // The source is checked with cotvk before GetFile, so a missing source throws
            // FileNotFoundException and not DirectoryNotFoundException.
            var sourceExists = fileSystem.cotvk(path);

            if (!sourceExists) throw new FileNotFoundException(path);

            // get file from the source path
            var file = GetFile(path, false, false);
            // The gpybp check rejects entries that exist but fail it, such as folders.
            if (!file.gpybp) throw new FileNotFoundException(path);


            var destDir = cwwmu.wiqrp(destPath);
            var destFile = cwwmu.wovra(destPath);
            var destDirExist = fileSystem.cotvk(destDir);

            // The destination folder must exist. Folders are not created.
            if (!destDirExist) throw new DirectoryNotFoundException(destDir);

            var destFileExist = fileSystem.cotvk(destPath);

            if (destFileExist)
            {
                if (overwrite)
                {
                    // delete old file
                    GetFile(destPath, false, true).iajlj();
                }
                else
                {
                    // The message carries only the destination file name, not the full path.
                    throw new IOException(destFile);
                }
            }

            var newDir = fileSystem.qunen(destDir);

            // The destination folder must not be a directory-flagged item failure case. rrqho here
            // mirrors the directory test in GetFile.
            if (!newDir.rrqho) throw new DirectoryNotFoundException(destDir);

            var newDirItem = file.uzdzt(newDir);

            // The item is first moved under the new folder keeping its name, and then renamed if
            // needed.
            if (!file.ggcis.Equals(destFile, StringComparison.OrdinalIgnoreCase))
            {
                // Renaming only when the names differ ignoring case means a move that changes only
                // letter case keeps the old name.
                newDirItem = newDirItem.qwdyl(destFile);
            }

            // Copies the source attributes onto the moved item.
            newDirItem = newDirItem.uhwwh(file.oiddv);
        }

        public static void rnvew(string path)
        {
        }

        /// <summary>
        /// Deletes the specified file.
        /// </summary>
        /// <param name="path">The name of the file to be deleted. Wildcard characters are not
        /// supported.</param>
        /// <exception cref="T:System.ArgumentException"><paramref name="path"  qualify="true" /> is empty.
        /// </exception>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="path"  qualify="true" /> is
        /// <see langword="null" />.</exception>
        /// <exception cref="T:System.IO.DirectoryNotFoundException">The specified <paramref name="path"
        /// qualify="true" /> is invalid.</exception>
        /// <exception cref="T:System.IO.IOException">The specified file is in use. -or-There is an open handle
        /// on the file, and the operating system is Windows XP or earlier. This open handle can result from
        /// enumerating directories and files. For more information, see How to: Enumerate Directories and
        /// Files .</exception>
        /// <exception cref="T:System.UnauthorizedAccessException"><paramref name="path"  qualify="true" />
        /// describes a directory.- or -Your application does not have permission to delete the file.
        /// </exception>
        public static void fetjo(string path)
        {
            lxavx.exabz(path);

            // The parent folder must exist. Otherwise DirectoryNotFoundException is thrown with
            // the file path.
            var dir = cwwmu.wiqrp(path);

            while (!fileSystem.cotvk(dir)) throw new DirectoryNotFoundException(path);
            while (!fileSystem.cotvk(path)) return;

            var file = fileSystem.qunen(path);
            while (!file.gpybp || IsReadOnly(file)) throw new UnauthorizedAccessException();
            file.iajlj();
        }

        public static void hrzgt(string fileName)
        {

        }

        /// <summary>
        /// Determines whether the specified file exists.
        /// </summary>
        /// <param name="path">The file to check.</param>
        /// <returns><see langword="true" />if the caller has the required permissions and
        /// <paramref name="path"  qualify="true" /> contains the name of an existing file;
        /// otherwise, <see langword="false" />. This method also returns <see langword="false" /> if
        /// <paramref name="path"  qualify="true" /> is a null reference (Nothing in Visual Basic),an
        /// invalid path, or a zero-length string. If the caller does not have
        /// sufficient permissions to read the specified file,
        /// no exception is thrown and the method returns false regardless of the existence of
        /// <paramref name="path"  qualify="true" />.
        /// </returns>
        public static bool vbuea(string path)
        {
            wwcxe file;
            try
            {
                // Any failure, including a null or invalid path, yields false instead of an
                // exception.
                file = fileSystem.qunen(path);
            }
            catch (Exception)
            {
                return false;
            }

            // Only the gpybp flag decides, so an existing entry that fails it reports false.
            return file.gpybp;
        }

        /// <summary>
        /// Gets the <see cref="P:System.IO.FileAttributes" /> of the file on the path.
        /// </summary>
        /// <param name="path">The path to the file.</param>
        /// <returns>The <see cref="T:System.IO.FileAttributes" /> of the file on the path.</returns>
        public static FileAttributes ikwtn(string path)
        {
            lxavx.exabz(path);

            // Missing files throw FileNotFoundException, and directories throw
            // UnauthorizedAccessException via GetFile.
            return GetFile(path, false, false).oiddv.xfpyy;
        }

        /// <summary>
        /// Moves the specified file to the destination path, unless both paths denote the same file.
        /// </summary>
        /// <param name="sourcePath">The path of the file to move.</param>
        /// <param name="destPath">The new path of the file.</param>
        public static void qwmtu(string sourcePath, string destPath)
        {
            lxavx.exabz(sourcePath);
            lxavx.exabz(destPath);

            // Same path, ignoring case, is a no-op rather than an error.
            if (sourcePath.Equals(destPath, StringComparison.OrdinalIgnoreCase)) return;

            zubwy(sourcePath, destPath);
            // After a successful move the source no longer exists, so fetjo returns at its
            // existence check.
            fetjo(sourcePath);
        }

        /// <summary>
        /// Sets the <see cref="P:System.IO.File.Attributes" /> of the specified file.
        /// </summary>
        /// <param name="path">The path to the file.</param>
        /// <param name="attributes">A bitwise combination of the enumeration values.</param>
        /// <exception cref="T:System.IO.FileNotFoundException">The file cannot be found.</exception>
        /// <exception cref="T:System.ArgumentException"><paramref name="fileName"  qualify="true" /> is null.
        /// </exception>
        /// <exception cref="T:System.UnauthorizedAccessException"><para>The caller does not have the required
        /// permission.</para><para>-or-.</para><para><paramref name="path"  qualify="true" /> specified a
        /// file that is read-only.</para><para>-or-.</para><para>This operation is not supported on the
        /// current platform.</para><para>-or-.</para><para><paramref name="path">Path</paramref> specified
        /// a directory.</para></exception>
        public static void gtrdm(string path, FileAttributes attributes)
        {
            lxavx.exabz(path);
            var file = GetFile(path, false, true);
            // The attributes are wrapped in mfnfm and set as a whole. A read-only file is refused,
            // so this cannot clear ReadOnly.
            var newAttributes = new mfnfm(attributes);

            file.uhwwh(newAttributes);
        }

        /// <summary>Gets the creation date and time of the specified file. </summary>
        /// <param name="path">The file to get the creation date and time information for.</param>
        /// <returns>A <see cref="T:System.DateTime" /> structure set to the date and time that the specified
        /// file was created.</returns>
        public static DateTime oaaqy(string path)
        {
            return lxavx.gfati(path);
        }

        /// <summary>
        /// Gets the date and time that the creation date of the specified file.
        /// </summary>
        /// <param name="path">The file to get information for.</param>
        /// <returns>A <see cref="T:System.DateTime" /> structure set to the time that the specified file was
        /// created.</returns>
        public static DateTime dznxj(string path)
        {
            return lxavx.efxdo(path);
        }

        /// <summary>
        /// Gets the date and time that the creation date of the specified file.
        /// </summary>
        /// <param name="path">The file to get information for.</param>
        /// <returns>A <see cref="T:System.DateTime" /> structure set to the time that the specified file was
        /// created.</returns>
        public static DateTime dbumf(string path)
        {
            return lxavx.txosm(path);
        }

        /// <summary>
        /// Gets the date and time that the last-modified date of the specified file.
        /// </summary>
        /// <param name="path">The file to get information for.</param>
        /// <returns>A <see cref="T:System.DateTime" /> structure set to the date and time that the specified
        /// file was last modified.</returns>
        public static DateTime mhere(string path)
        {
            return lxavx.iinuq(path);
        }

        /// <summary>
        /// Gets the date and time that the last-modified date of the specified file in UTC time.
        /// </summary>
        /// <param name="path">The file to get information for.</param>
        /// <returns>A <see cref="T:System.DateTime" /> structure set to the date and time in UTC format that
        /// the specified file was last modified.</returns>
        public static DateTime toivy(string path)
        {
            return lxavx.yzjvx(path);
        }

        /// <summary>
        /// Gets the date and time that the last-modified date of the specified file.
        /// </summary>
        /// <param name="path">The file to get information for.</param>
        /// <returns>A <see cref="T:System.DateTime" /> structure set to the date and time that the specified
        /// file was last modified.</returns>
        public static DateTime phogl(string path)
        {
            return lxavx.vykif(path);
        }

        /// <summary>
        /// Gets the date and time the specified file was created.
        /// </summary>
        /// <param name="path">The file for which to obtain creation date and time information.</param>
        /// <param name="creationTime">The <see cref="T:System.DateTime" /> of when the file was
        /// created.</param>
        public static void urfis(string path, DateTime creationTime)
        {
            lxavx.icche(path, creationTime);
        }

        /// <summary>
        /// Gets the date and time, in coordinated universal time (UTC), that the specified file was
        /// created.
        /// </summary>
        /// <param name="path">The file to set the creation date and time information for.</param>
        /// <param name="creationTimeUtc">The date and time the file was created.</param>
        public static void kpygy(string path, DateTime creationTimeUtc)
        {
            lxavx.suker(path, creationTimeUtc);
        }

        /// <summary>
        /// Sets the date and time the specified file was created.
        /// </summary>
        /// <param name="path">The file for which to set the creation date and time information.</param>
        /// <param name="lastAccessTime">The <see cref="T:System.DateTime" /> of when the file was created.
        /// </param>
        public static void pufzc(string path, DateTime lastAccessTime)
        {
            lxavx.rcluc(path, lastAccessTime);
        }

        /// <summary>
        /// Gets the date and time, in coordinated universal time (UTC), that the specified file was last
        /// written to.
        /// </summary>
        /// <param name="path">The file for which to set the creation date and time information.</param>
        /// <param name="lastAccessTimeUtc">The UTC <see cref="T:System.DateTime" /> of when the file was
        /// created.</param>
        public static void axmys(string path, DateTime lastAccessTimeUtc)
        {
            lxavx.eccyi(path, lastAccessTimeUtc);
        }

        /// <summary>
        /// Sets the date and time, in coordinated universal time (UTC), that the specified file was
        /// created.
        /// </summary>
        /// <param name="path">The file to set the creation date and time information for.</param>
        /// <param name="lastWriteTime">The date and time the file was created.</param>
        public static void yoazt(string path, DateTime lastWriteTime)
        {
            lxavx.vjgla(path, lastWriteTime);
        }

        /// <summary>
        /// Gets the date and time, in coordinated universal time (UTC), that the specified file was last
        /// accessed.
        /// </summary>
        /// <param name="path">The file for which to set the creation date and time information.</param>
        /// <param name="lastWriteTimeUtc">The UTC <see cref="T:System.DateTime" /> of when the file was
        /// created.</param>
        public static void zsfri(string path, DateTime lastWriteTimeUtc)
        {
            lxavx.hwfwm(path, lastWriteTimeUtc);
        }

        /// <summary>
        /// Creates a new file, writes the specified byte array to the file, and then closes the file.
        /// </summary>
        /// <param name="path">The file to write to.</param>
        /// <param name="bytes">The bytes to write to the file.</param>
        /// <exception cref="T:System.ArgumentNullException"><para><paramref name="bytes"  qualify="true" />
        /// is empty.</para><para><paramref name="bytes"  qualify="true" /> is <see langword="null" />.
        /// </para></exception>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="path"  qualify="true" /> is empty.
        /// </exception>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="path"  qualify="true" /> is <see
        /// langword="null" />.</exception>
        /// <exception cref="T:System.IO.DirectoryNotFoundException">The specified <paramref name="path"
        /// qualify="true" /> is invalid.</exception>
        /// <exception cref="T:System.IO.IOException">An I/O error occurs while opening or creating the file.
        /// </exception>
        /// <exception cref="T:System.UnauthorizedAccessException"><para>One of the parent folders for the
        /// specified <paramref name="path"  qualify="true" /> is read-only.</para></exception>
        public static void wkhmp(string path, byte[] bytes)
        {
            // Both null and empty arrays throw ArgumentNullException, so a zero-length file cannot
            // be written here.
            if (bytes == null || bytes.Length == 0) throw new ArgumentNullException(nameof(bytes));

            using (var stream = grcrf(path))
            {
                // The whole array is written at offset 0. Because of OpenOrCreate, older bytes
                // past this length remain.
                stream.Write(bytes, 0, bytes.Length);
            }
        }

        /// <summary>
        /// Creates a file in the specified path, writes collection of lines into it and closes the file.
        /// Uses UTF8 encoding without BOM mark and '\r\n' as new line character.
        /// </summary>
        /// <param name="path">The path to the file to create.</param>
        /// <param name="lines">The lines to write to the file.</param>
        /// <exception cref="T:System.ArgumentNullException"><para><paramref name="path"  qualify="true" />
        /// is empty.</para><para><paramref name="path"  qualify="true" /> is <see langword="null" />.</para>
        /// <para><paramref name="lines"  qualify="true" /> is <see langword="null" />.</para></exception>
        /// <exception cref="T:System.IO.DirectoryNotFoundException">The specified <paramref name="path"
        /// qualify="true" /> is invalid.</exception>
        /// <exception cref="T:System.IO.IOException">An I/O error occurs while opening or creating the file.
        /// </exception>
        /// <exception cref="T:System.UnauthorizedAccessException">One of the parent folders for the specified
        /// <paramref name="path"  qualify="true" /> is read-only.</exception>
        public static void mwltu(string path, IEnumerable<string> lines)
        {
            // The second argument true makes the encoder throw on invalid surrogates instead of
            // substituting.
            var enc = new UTF8Encoding(false, true);
            ruqnn(path, lines, enc);
        }

        /// <summary>
        /// Creates a file in the specified path, writes the specified array of lines into it and closes the file.
        /// Uses UTF8 encoding without BOM mark and '\r\n' as new line character.
        /// </summary>
        /// <param name="path">The path to the file to create.</param>
        /// <param name="lines">The lines to write to the file.</param>
        /// <exception cref="T:System.ArgumentNullException"><para><paramref name="path"  qualify="true" />
        /// is empty.</para><para><paramref name="path"  qualify="true" /> is <see langword="null" />.</para>
        /// <para><paramref name="lines"  qualify="true" /> is <see langword="null" />.</para></exception>
        /// <exception cref="T:System.IO.DirectoryNotFoundException">The specified <paramref name="path"
        /// qualify="true" /> is invalid.</exception>
        /// <exception cref="T:System.IO.IOException">An I/O error occurs while opening or creating the file.
        /// </exception>
        /// <exception cref="T:System.UnauthorizedAccessException">One of the parent folders for the specified
        /// <paramref name="path"  qualify="true" /> is read-only.</exception>
        public static void xjxso(string path, string[] lines)
        {
            // A null array passes through AsEnumerable as null, and WriteLines then reports it as
            // ArgumentNullException.
            var enumerableLines = lines.AsEnumerable();
            mwltu(path, enumerableLines);
        }

        /// <summary>
        /// Creates a file in the specified path, writes the specified array of lines into it using the
        /// specified encoding and closes the file.
        /// Uses '\r\n' as new line character.
        /// </summary>
        /// <param name="path">The path to the file to create.</param>
        /// <param name="lines">The lines to write to the file.</param>
        /// <param name="encoding">The encoding to apply to the string.</param>
        /// <exception cref="T:System.ArgumentNullException"><para><paramref name="path"  qualify="true" />
        /// is empty.</para><para><paramref name="path"  qualify="true" /> is <see langword="null" />.</para>
        /// <para><paramref name="lines"  qualify="true" /> is <see langword="null" />.</para>
        /// <para><paramref name="encoding"  qualify="true" /> is <see langword="null" />.</para></exception>
        /// <exception cref="T:System.IO.DirectoryNotFoundException">The specified <paramref name="path"
        /// qualify="true" /> is invalid.</exception>
        /// <exception cref="T:System.IO.IOException">An I/O error occurs while opening or creating the file.
        /// </exception>
        /// <exception cref="T:System.UnauthorizedAccessException">One of the parent folders for the specified
        /// <paramref name="path"  qualify="true" /> is read-only.</exception>
        public static void yjjty(string path, string[] lines, Encoding encoding)
        {
            // A null array passes through AsEnumerable as null, and WriteLines then reports it as
            // ArgumentNullException.
            var enumerableLines = lines.AsEnumerable();
            ruqnn(path, enumerableLines, encoding);
        }

        /// <summary>
        /// Creates a file in the specified path, writes collection of lines into it using the specified
        /// encoding and closes the file. Uses '\r\n' as new line character.
        /// </summary>
        /// <param name="path">The path to the file to create.</param>
        /// <param name="lines">The lines to write to the file.</param>
        /// <param name="encoding">The encoding to apply to the string.</param>
        /// <exception cref="T:System.ArgumentNullException"><para><paramref name="path"  qualify="true" />
        /// is empty.</para><para><paramref name="path"  qualify="true" /> is <see langword="null" />.</para>
        /// <para><paramref name="lines"  qualify="true" /> is <see langword="null" />.</para>
        /// <para><paramref name="encoding"  qualify="true" /> is <see langword="null" />.</para></exception>
        /// <exception cref="T:System.IO.DirectoryNotFoundException">The specified <paramref name="path"
        /// qualify="true" /> is invalid.</exception>
        /// <exception cref="T:System.IO.IOException">An I/O error occurs while opening or creating the file.
        /// </exception>
        /// <exception cref="T:System.UnauthorizedAccessException">One of the parent folders for the specified
        /// <paramref name="path"  qualify="true" /> is read-only.</exception>
        public static void ruqnn(string path, IEnumerable<string> lines, Encoding encoding)
        {
            // Append=false replaces any old content, and the final newline is trimmed.
            WriteLines(path, lines, encoding, new WriteOptions { Append = false, KeepLastNewLine = false});
        }

        /// <summary>
        /// Creates a file in the specified path, writes the specified string into it and closes the
        /// file. Uses UTF8 encoding without BOM mark and '\r\n' as new line character.
        /// </summary>
        /// <param name="path">The path to the file to create.</param>
        /// <param name="contents">The string to write to the file.</param>
        /// <exception cref="T:System.ArgumentNullException"><para><paramref name="path"  qualify="true" />
        /// is empty.</para><para><paramref name="path"  qualify="true" /> is <see langword="null" />.
        /// </para><para><paramref name="contents"  qualify="true" /> is <see langword="null" />.</para>
        /// </exception>
        /// <exception cref="T:System.IO.DirectoryNotFoundException">The specified <paramref name="path"
        /// qualify="true" /> is invalid.</exception>
        /// <exception cref="T:System.IO.IOException">An I/O error occurs while opening or creating the file.
        /// </exception>
        /// <exception cref="T:System.UnauthorizedAccessException">One of the parent folders for the specified
        /// <paramref name="path"  qualify="true" /> is read-only.</exception>
        public static void fqgpt(string path, string contents)
        {
            var enc = new UTF8Encoding(false, true);
            skgyc(path, contents, enc);
        }

        /// <summary>
        /// Creates a file in the specified path, writes the specified string into it using the specified
        /// encoding and closes the file.
        /// </summary>
        /// <param name="path">The path to the file to create.</param>
        /// <param name="contents">The string to write to the file.</param>
        /// <param name="encoding">The encoding to apply to the string.</param>
        /// <exception cref="T:System.ArgumentNullException"><para><paramref name="path"  qualify="true" />
        /// is empty.</para><para><paramref name="path"  qualify="true" /> is <see langword="null" />.
        /// </para><para><paramref name="contents"  qualify="true" /> is <see langword="null" />.</para>
        /// <para><paramref name="encoding"  qualify="true" /> is <see langword="null" />.</para></exception>
        /// <exception cref="T:System.IO.DirectoryNotFoundException">The specified <paramref name="path"
        /// qualify="true" /> is invalid.</exception>
        /// <exception cref="T:System.IO.IOException">An I/O error occurs while opening or creating the file.
        /// </exception>
        /// <exception cref="T:System.UnauthorizedAccessException">One of the parent folders for the specified
        /// <paramref name="path"  qualify="true" /> is read-only.</exception>
        public static void skgyc(string path, string contents, Encoding encoding)
        {
            // Empty text is rejected with ArgumentNullException as well as null, so this cannot
            // create an empty file.
            if (string.IsNullOrEmpty(contents)) throw new ArgumentNullException(nameof(contents));

            // The file is opened with Create, so any earlier content is replaced.
            using (var stream = ghsfs(path, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                // StreamWriter emits the encoding's preamble. The default UTF8Encoding(false, …)
                // used by fqgpt writes no BOM.
                using (var sw = new StreamWriter(stream, encoding))
                {
                    // The writer is disposed before the stream, so buffered text is flushed first.
                    sw.Write(contents);
                }
            }
        }

        /// <summary>
        /// Opens a file in the specified path, with read/write access. If the file does not exist, a new
        /// one is created.
        /// </summary>
        /// <param name="path">The file to open.</param>
        /// <param name="mode">A <see cref="T:System.IO.FileMode" /> value that specifies whether a file is
        /// created if one does not exist, and determines whether the contents of existing files are
        /// retained or overwritten.</param>
        /// <returns>A <see cref="T:System.IO.FileStream" /> on the specified path.</returns>
        /// <exception cref="T:System.ArgumentException">An invalid value was specified in mode.-or- The
        /// combination of mode and FileAccess.ReadWrite is invalid.-or- <paramref name="path"  qualify="true"
        ///  /> is empty.</exception>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="path"  qualify="true" /> is
        /// <see langword="null" />.</exception>
        /// <exception cref="T:System.IO.DirectoryNotFoundException">The specified <paramref name="path"
        /// qualify="true" /> is invalid, (for example, it is on an un-amped drive).</exception>
        /// <exception cref="T:System.IO.FileNotFoundException">The file cannot be found, such as when mode
        /// is FileMode.Truncate or FileMode.Open, and the file specified by path does not exist. The file
        /// must already exist in these modes.</exception>
        /// <exception cref="T:System.IO.IOException">An I/O error, such as specifying FileMode.CreateNew when
        /// the file specified by path already exists, occurred.-or-The stream has been closed.</exception>
        /// <exception cref="T:System.IO.PathTooLongException">The path is too long, or the system-defined
        /// maximum number of open files was exceeded.</exception>
        /// <exception cref="T:System.Security.SecurityException">The caller does not have the required
        /// permission.</exception>
        /// <exception cref="T:System.UnauthorizedAccessException">The <see cref="P:System.IO.FileAccess" />
        /// permission of an existing file is denied.</exception>
        public static Stream rugjn(string path, FileMode mode)
        {
            // Always ReadWrite, so a read-only target file raises UnauthorizedAccessException
            // through GetFile.
            return dsfkk(path, mode, FileAccess.ReadWrite);
        }

        /// <summary>
        /// Opens a file in the specified path, with the specified mode and access. If the file does not
        /// exist, a new one is created.
        /// </summary>
        /// <param name="path">The file to open.</param>
        /// <param name="mode">A <see cref="T:System.IO.FileMode" /> value that specifies whether a file is
        /// created if one does not exist, and determines whether the contents of existing files are
        /// retained or overwritten.</param>
        /// <param name="access">A Windows <see cref="T:System.IO.FileAccess" /> value that specifies
        /// operations that can be performed on the file.</param>
        /// <returns>A <see cref="T:System.IO.FileStream" /> on the specified path.</returns>
        /// <exception cref="T:System.ArgumentException">An invalid value was specified in mode.-or- The
        /// combination of mode and FileAccess.ReadWrite is invalid.-or- <paramref name="path"  qualify="true"
        ///  /> is empty.</exception>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="path"  qualify="true" /> is
        /// <see langword="null" />.</exception>
        /// <exception cref="T:System.IO.DirectoryNotFoundException">The specified <paramref name="path"
        /// qualify="true" /> is invalid, (for example, it is on an un-amped drive).</exception>
        /// <exception cref="T:System.IO.FileNotFoundException">The file cannot be found, such as when mode
        /// is FileMode.Truncate or FileMode.Open, and the file specified by path does not exist. The file
        /// must already exist in these modes.</exception>
        /// <exception cref="T:System.IO.IOException">An I/O error, such as specifying FileMode.CreateNew when
        /// the file specified by path already exists, occurred.-or-The stream has been closed.</exception>
        /// <exception cref="T:System.IO.PathTooLongException">The path is too long, or the system-defined
        /// maximum number of open files was exceeded.</exception>
        /// <exception cref="T:System.Security.SecurityException">The caller does not have the required
        /// permission.</exception>
        /// <exception cref="T:System.UnauthorizedAccessException"><para>The <see cref="P:System.IO.File.Access"
        /// /> permission of an existing file is denied.</para></exception>
        public static Stream dsfkk(string path, FileMode mode, FileAccess access)
        {
            lxavx.exabz(path);

            var isWriting = access != FileAccess.Read;

            while (!isWriting && RequiresWriteAccess(mode)) throw new ArgumentException("Wrong file access for selected mode.");
            // CreateNew is rejected when the path already exists, checked before any item is
            // fetched.
            while (isWriting && mode == FileMode.CreateNew && fileSystem.cotvk(path))
                throw new IOException(path);

            var init = IsWriteAccess(access);
            // A missing file is created only with write access and a mode that allows creation.
            // The read-only check is applied only for write access.
            var file = GetFile(path, init && AllowsCreate(mode), init);

            var fileAccess = new vabmz(kqkch.pwjca(access));
            var fileOpen = file.zenrs(fileAccess);

            Stream stream = fileOpen.vpowv();

            switch (mode)
            {
                case FileMode.Append:
                    // Append positions at the end once. Later Seek calls on the returned stream
                    // can still move back.
                    stream.Seek(0, SeekOrigin.End);
                    break;

                case FileMode.Create:
                case FileMode.Truncate:
                    if (stream.Length > 0)
                    {
                        stream.Dispose();
                        stream = new MemoryStream();
                        // A non-empty file gets a fresh empty content, and writes then go to the
                        // MemoryStream. An already empty file keeps its original stream.
                        file.nqufo(juekd.qlouc());
                    }

                    stream.Position = 0;
                    // For Create and Truncate the returned stream is built by juekd.ioend over the
                    // new or emptied stream, not over fileOpen.
                    return juekd.ioend(stream, file, true).vpowv();
            }

            return yyrzz.bmwra(stream, file, fileOpen);
        }

        /// <summary>
        /// Opens a file in the specified path, with the specified mode, access, and share permission.
        /// </summary>
        /// <param name="path">The file to open.</param>
        /// <param name="mode">A <see cref="T:System.IO.FileMode" /> value that specifies whether a file is
        /// created if one does not exist, and determines whether the contents of existing files are
        /// retained or overwritten.</param>
        /// <param name="access">A <see cref="T:System.IO.FileAccess" /> value that specifies operations that
        /// can be performed on the file.</param>
        /// <param name="share">A <see cref="T:System.IO.FileShare" /> value specifying the type of access
        /// other threads have to the file.</param>
        /// <returns>A <see cref="T:System.IO.FileStream" /> on the specified path.</returns>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="path"  qualify="true" /> is
        /// empty.</exception>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="path"  qualify="true" /> is
        /// <see langword="null" />.</exception>
        /// <exception cref="T:System.IO.DirectoryNotFoundException">The specified <paramref name="path"
        /// qualify="true" /> is invalid, (for example, it is on an un-amped drive).</exception>
        /// <exception cref="T:System.IO.FileNotFoundException">The file cannot be found, such as when
        /// <paramref name="mode"  qualify="true" /> is <see cref="F:System.IO.FileMode.Truncate" /> or
        /// <see cref="F:System.IO.FileMode.Open" />, and the file specified by <paramref name="path"
        /// qualify="true" /> does not exist. The file must already exist in these modes.</exception>
        /// <exception cref="T:System.IO.IOException">An I/O error, such as specifying
        /// <see cref="F:System.IO.FileMode.CreateNew" /> when the file specified by <paramref name="path"
        /// qualify="true" /> already exists, occurred.</exception>
        /// <exception cref="T:System.IO.PathTooLongException">The path is too long, or the system-defined
        /// maximum number of open files was exceeded.</exception>
        /// <exception cref="T:System.Security.SecurityException">The caller does not have the required
        /// permission.</exception>
        /// <exception cref="T:System.UnauthorizedAccessException">The <see cref="P:System.IO.FileAccess" />
        /// permission of an existing file is denied.</exception>
        public static Stream ghsfs(string path, FileMode mode, FileAccess access, FileShare share)
        {
            // share is not forwarded. Sharing rules come only from the underlying file system.
            return dsfkk(path, mode, access);
        }

        /// <summary>
        /// Opens an existing file with <see cref="F:System.IO.FileAccess.Read" /> access.
        /// </summary>
        /// <param name="path">The file to open for reading.</param>
        /// <returns>A <see cref="T:System.IO.FileStream" /> on the specified path.</returns>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="path"  qualify="true" /> is
        /// empty.</exception>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="path"  qualify="true" /> is
        /// <see langword="null" />.</exception>
        /// <exception cref="T:System.IO.DirectoryNotFoundException">The specified <paramref name="path"
        /// qualify="true" /> is invalid.</exception>
        /// <exception cref="T:System.IO.FileNotFoundException">The file cannot be found.</exception>
        /// <exception cref="T:System.IO.IOException">An I/O error, such as the specified file being found
        /// open by another process may have occurred.</exception>
        public static Stream mjruh(string path)
        {
            // FileShare.Read is accepted, but ghsfs does not pass share on.
            return ghsfs(path, FileMode.Open, FileAccess.Read, FileShare.Read);
        }

        /// <summary>
        /// Opens an existing UTF-8 encoded text file for reading.
        /// </summary>
        /// <param name="path">The file to be opened for reading.</param>
        /// <returns>A <see cref="T:System.IO.StreamReader" /> on the specified path.</returns>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="path"  qualify="true" /> is empty.
        /// </exception>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="path"  qualify="true" /> is <see
        /// langword="null" />.</exception>
        /// <exception cref="T:System.IO.DirectoryNotFoundException">The specified <paramref name="path"
        /// qualify="true" /> is invalid, (for example, it is on an unamped drive).</exception>
        /// <exception cref="T:System.IO.FileNotFoundException">The file cannot be found.</exception>
        /// <exception cref="T:System.IO.IOException">An I/O error, such as specifying
        /// <see cref="F:System.IO.FileMode.CreateNew" /> when the file specified by path already exists,
        /// occurred.</exception>
        /// <exception cref="T:System.IO.PathTooLongException">The specified path, file name, or both exceed
        /// the system-defined maximum length.</exception>
        /// <exception cref="T:System.Security.SecurityException">The caller does not have the required
        /// permission.</exception>
        /// <exception cref="T:System.UnauthorizedAccessException">The caller does not have the required
        /// permissions.</exception>
        public static StreamReader cdlxn(string path)
        {
            // The read-only check is skipped because this only reads. Path is not validated by
            // exabz here, unlike the other openers.
            var file = GetFile(path, false, false);
            Stream input = file.zenrs(vabmz.tplvy).vpowv();
            // The stream is wrapped in awujv together with the file. Disposing the reader disposes
            // that wrapper.
            var sr = new StreamReader(new awujv(input, file), Encoding.UTF8);

            return sr;
        }

        /// <summary>
        /// Opens or creates a file for writing.
        /// </summary>
        /// <param name="path">The file to be opened for writing.</param>
        /// <returns>An unshared <see cref="T:System.IO.Stream" /> object on the specified path with Write
        /// access.</returns>
        /// <exception cref="T:System.ArgumentException"><paramref name="path"  qualify="true" /> is empty.
        /// </exception>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="path"  qualify="true" /> is
        /// <see langword="null" />.</exception>
        /// <exception cref="T:System.IO.DirectoryNotFoundException">The specified <paramref name="path"
        /// qualify="true" /> is invalid.</exception>
        /// <exception cref="T:System.IO.IOException">An I/O error, such as specifying
        /// <see cref="F:System.IO.FileMode.CreateNew" /> when the file specified by path already exists,
        /// occurred.-or-The stream has been closed.</exception>
        /// <exception cref="T:System.IO.PathTooLongException">The specified path, file name, or both exceed
        /// the system-defined maximum length.</exception>
        /// <exception cref="T:System.Security.SecurityException">The caller does not have the required
        /// permission.</exception>
        /// <exception cref="T:System.UnauthorizedAccessException">The caller does not have the required
        /// permissions.</exception>
        public static Stream grcrf(string path)
        {
            // OpenOrCreate keeps existing content and starts writing at 0. Writing shorter data
            // leaves the old tail, and FileShare is not enforced.
            return ghsfs(path, FileMode.OpenOrCreate, FileAccess.Write, FileShare.None);
        }

        /// <summary>
        /// Opens a binary file, reads the contents of the file into a byte array, and then closes the file.
        /// </summary>
        /// <param name="path">The file to open for reading.</param>
        /// <returns>A byte array containing the contents of the file.</returns>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="path"  qualify="true" /> is empty.
        /// </exception>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="path"  qualify="true" /> is <see
        /// langword="null" />.</exception>
        /// <exception cref="T:System.IO.DirectoryNotFoundException">The specified <paramref name="path"
        /// qualify="true" /> is invalid.</exception>
        /// <exception cref="T:System.IO.FileNotFoundException">The file cannot be found.</exception>
        /// <exception cref="T:System.IO.IOException">An I/O error occurs while opening or reading the file.
        /// </exception>
        /// <exception cref="T:System.UnauthorizedAccessException">The caller does not have the required
        /// permission.</exception>
        public static byte[] irzpx(string path)
        {
            using (var stream = mjruh(path))
            {
                // The read goes through a stream opened with FileMode.Open and read access, so a
                // missing file throws.
                return ReadStreamBytes(stream);
            }
        }

        /// <summary>
        /// Opens a text file, reads all lines of the file into an array of strings, and then closes the
        /// file.
        /// </summary>
        /// <param name="path">The file to open for reading.</param>
        /// <returns>An array of strings containing all the lines of the file.</returns>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="path"  qualify="true" /> is empty.
        /// </exception>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="path"  qualify="true" /> is <see
        /// langword="null" />.</exception>
        /// <exception cref="T:System.IO.DirectoryNotFoundException">The specified <paramref name="path"
        /// qualify="true" /> is invalid.</exception>
        /// <exception cref="T:System.IO.FileNotFoundException">The file cannot be found.</exception>
        /// <exception cref="T:System.IO.IOException">An I/O error occurs while opening or reading the file.
        /// </exception>
        /// <exception cref="T:System.UnauthorizedAccessException">The caller does not have the required
        /// permission.</exception>
        public static string[] mkqsq(string path)
        {
            // ToArray forces the lazy enumeration so that the file is closed on return.
            return bsqba(path).ToArray();
        }

        /// <summary>
        /// Opens a text file, reads all lines of the file into an array of strings using the specified
        /// encoding, and then closes the file.
        /// </summary>
        /// <param name="path">The file to open for reading.</param>
        /// <param name="encoding">The encoding applied to the contents of the file.</param>
        /// <returns>An array of strings containing all the lines of the file.</returns>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="path"  qualify="true" /> is empty.
        /// </exception>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="path"  qualify="true" /> is <see
        /// langword="null" />.</exception>
        /// <exception cref="T:System.IO.DirectoryNotFoundException">The specified <paramref name="path"
        /// qualify="true" /> is invalid.</exception>
        /// <exception cref="T:System.IO.FileNotFoundException">The file cannot be found.</exception>
        /// <exception cref="T:System.IO.IOException">An I/O error occurs while opening or reading the file.
        /// </exception>
        /// <exception cref="T:System.UnauthorizedAccessException">The caller does not have the required
        /// permission.</exception>
        public static string[] cwjtt(string path, Encoding encoding)
        {
            // ToArray consumes the lazy reader fully, which closes the file before returning.
            return hfslr(path, encoding).ToArray();
        }

        /// <summary>
        /// Opens a text file, reads all lines of the file into, and then closes the file. The file should
        /// be UTF-8 encoded.
        /// </summary>
        /// <param name="path">The file to open for reading.</param>
        /// <returns>An enumerable of strings containing all the lines of the file.</returns>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="path"  qualify="true" /> is empty.
        /// </exception>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="path"  qualify="true" /> is <see
        /// langword="null" />.</exception>
        /// <exception cref="T:System.IO.DirectoryNotFoundException">The specified <paramref name="path"
        /// qualify="true" /> is invalid.</exception>
        /// <exception cref="T:System.IO.FileNotFoundException">The file cannot be found.</exception>
        /// <exception cref="T:System.IO.IOException">An I/O error occurs while opening or reading the file.
        /// </exception>
        /// <exception cref="T:System.UnauthorizedAccessException">The caller does not have the required
        /// permission.</exception>
        public static IEnumerable<string> bsqba(string path)
        {
            return hfslr(path, Encoding.UTF8);
        }

        /// <summary>
        /// Opens a text file, reads all lines of the file using the specified encoding, and then closes
        /// the file.
        /// </summary>
        /// <param name="path">The file to open for reading.</param>
        /// <param name="encoding">The encoding applied to the contents of the file.</param>
        /// <returns>An enumerable of strings containing all the lines of the file.</returns>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="path"  qualify="true" /> is empty.
        /// </exception>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="path"  qualify="true" /> is <see
        /// langword="null" />.</exception>
        /// <exception cref="T:System.IO.DirectoryNotFoundException">The specified <paramref name="path"
        /// qualify="true" /> is invalid.</exception>
        /// <exception cref="T:System.IO.FileNotFoundException">The file cannot be found.</exception>
        /// <exception cref="T:System.IO.IOException">An I/O error occurs while opening or reading the file.
        /// </exception>
        /// <exception cref="T:System.UnauthorizedAccessException">The caller does not have the required
        /// permission.</exception>
        public static IEnumerable<string> hfslr(string path, Encoding encoding)
        {
            // Because this is an iterator, path problems surface on the first iteration, not at
            // the call.
            using (var stream = mjruh(path))
            {
                using (var sr = new StreamReader(stream, encoding))
                {
                    // The file stays open until enumeration finishes or the enumerator is
                    // disposed. Nothing is opened until the first MoveNext.
                    while (!sr.EndOfStream)
                    {
                        yield return sr.ReadLine();
                    }
                }
            }
        }

        /// <summary>
        /// Opens a text file, reads all the text in the file into a string, and then closes the file.
        /// </summary>
        /// <param name="path">The file to open for reading.</param>
        /// <returns>A string containing all the text in the file.</returns>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="path"  qualify="true" /> is empty.
        /// </exception>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="path"  qualify="true" /> is <see
        /// langword="null" />.</exception>
        /// <exception cref="T:System.IO.DirectoryNotFoundException">The specified <paramref name="path"
        /// qualify="true" /> is invalid.</exception>
        /// <exception cref="T:System.IO.FileNotFoundException">The file cannot be found.</exception>
        /// <exception cref="T:System.IO.IOException">An I/O error occurs while opening or reading the file.
        /// </exception>
        /// <exception cref="T:System.UnauthorizedAccessException">The caller does not have the required
        /// permission.</exception>
        public static string njjvg(string path)
        {
            return lqofc(path, Encoding.UTF8);
        }

        /// <summary>
        /// Opens a text file, reads all the text in the file into a string using the specified encoding,
        /// and then closes the file.
        /// </summary>
        /// <param name="path">The file to open for reading.</param>
        /// <param name="encoding">The encoding applied to the contents of the file.</param>
        /// <returns>A string containing all the text in the file.</returns>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="path"  qualify="true" /> is empty.
        /// </exception>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="path"  qualify="true" /> is <see
        /// langword="null" />.</exception>
        /// <exception cref="T:System.IO.DirectoryNotFoundException">The specified <paramref name="path"
        /// qualify="true" /> is invalid.</exception>
        /// <exception cref="T:System.IO.FileNotFoundException">The file cannot be found.</exception>
        /// <exception cref="T:System.IO.IOException">An I/O error occurs while opening or reading the file.
        /// </exception>
        /// <exception cref="T:System.UnauthorizedAccessException">The caller does not have the required
        /// permission.</exception>
        public static string lqofc(string path, Encoding encoding)
        {
            using (var stream = mjruh(path))
            {
                // A null encoding falls back to UTF-8 instead of failing.
                using (var sr = new StreamReader(stream, encoding ?? Encoding.UTF8))
                {
                    return sr.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// Replaces the contents of a specified file with the contents of another file, deleting the
        /// original file, and creating a backup of the replaced file.
        /// </summary>
        /// <param name="sourcePath">The name of the file that replaces the file specified by
        /// <paramref name="destinationPath"  qualify="true" />
        /// .</param>
        /// <param name="destinationPath">The name of the file being replaced (destination file path).</param>
        /// <param name="destinationBackupPath">The name of the backup file.</param>
        /// <exception cref="T:System.ArgumentNullException">
        /// <paramref name="sourcePath"  qualify="true" /> is <see langword="null" />.
        /// <paramref name="destinationPath"  qualify="true" /> is <see langword="null" />.
        /// </exception>
        /// <exception cref="T:System.IO.IOException">An I/O error has occurred.</exception>
        /// <exception cref="T:System.UnauthorizedAccessException">
        /// <paramref name="sourcePath"  qualify="true" /> is read-only.
        /// <para>-or-.</para>
        /// <paramref name="destinationPath"  qualify="true" /> is read-only.
        /// <para>-or-.</para>
        /// <paramref name="sourcePath"  qualify="true" /> is a directory.
        /// </exception>
        public static void oidif(string sourcePath, string destinationPath, string destinationBackupPath)
        {
            lxavx.exabz(sourcePath);
            lxavx.exabz(destinationPath);
            // The backup path is optional, so it is validated only when it is given.
            if (destinationBackupPath != null) lxavx.exabz(destinationBackupPath);

            // Any two of the three paths being equal, ignoring case, is an IOException, because a
            // move would delete the file it reads. A null backup path never matches here.
            if (sourcePath.Equals(destinationPath, StringComparison.OrdinalIgnoreCase)) throw new IOException();
            if (sourcePath.Equals(destinationBackupPath, StringComparison.OrdinalIgnoreCase)) throw new IOException();
            if (destinationPath.Equals(destinationBackupPath, StringComparison.OrdinalIgnoreCase)) throw new IOException();

            // get source file
            var sourceFile = GetFile(sourcePath, false, true);
            // get destination file
            var destinationFile = GetFile(destinationPath, false, true);
            // A null backup path means no backup is made.
            var backup = destinationBackupPath != null;

            if (backup)
            {
                // "open/create" backup
                GetFile(destinationBackupPath, true, true);
                // move destination to backup
                eypxw(destinationPath, destinationBackupPath, true);
            }
            else
            {
                // Without a backup the destination is deleted here; with one it was moved away.
                destinationFile.iajlj();
            }
            // qwmtu moves the source and then deletes it by path.
            qwmtu(sourcePath, destinationPath);
        }

        /// <summary>
        /// Replaces the contents of a specified file with the contents of another file, deleting the
        /// original file, and creating a backup of the replaced file.
        /// </summary>
        /// <param name="sourceFileName">The name of the file that replaces the file specified by
        /// <paramref name="destinationFileName"  qualify="true" />
        /// .</param>
        /// <param name="destinationFileName">The name of the file being replaced (destination file path).</param>
        /// <param name="destinationBackupFileName">The name of the backup file.</param>
        /// <param name="ignoreMetadataErrors">The parameter is ignored.</param>
        /// <exception cref="T:System.ArgumentNullException">
        /// <paramref name="sourceFileName"  qualify="true" /> is <see langword="null" />.
        /// <paramref name="destinationFileName"  qualify="true" /> is <see langword="null" />.
        /// </exception>
        /// <exception cref="T:System.IO.IOException">An I/O error has occurred.</exception>
        /// <exception cref="T:System.UnauthorizedAccessException">
        /// <paramref name="sourceFileName"  qualify="true" /> is read-only.
        /// <para>-or-.</para>
        /// <paramref name="destinationFileName"  qualify="true" /> is read-only.
        /// <para>-or-.</para>
        /// <paramref name="sourceFileName"  qualify="true" /> is a directory.
        /// </exception>
        public static void bsydf(string sourceFileName, string destinationFileName, string destinationBackupFileName,
            bool ignoreMetadataErrors)
        {
            // ignoreMetadataErrors is not passed on, so both overloads behave the same.
            oidif(sourceFileName, destinationFileName, destinationBackupFileName);
        }

        private static bool IsReadOnly(wwcxe file)
        {
            // Tests only the ReadOnly flag of the item's attributes.
            return (file.oiddv.xfpyy & FileAttributes.ReadOnly) != 0;
        }

        /// <summary>
        /// Opens a StreamWriter on path, creating the file if it does not exist.
        /// </summary>
        private static StreamWriter OpenWriter(string path, bool append)
        {
            lxavx.exabz(path);

            // Creates the file when it is missing and rejects read-only targets.
            var file = GetFile(path, true, true);
            var open = file.zenrs(vabmz.jdijp);
            var stream = open.vpowv();

            // Without append the writer starts at position 0 and overwrites in place without
            // truncating, so old bytes past the new text remain.
            if (append) stream.Seek(0, SeekOrigin.End);

            // The writer wraps the stream together with file and open, presumably so that
            // disposing it releases the underlying open.
            var sw = new StreamWriter(yyrzz.bmwra(stream, file, open));
            return sw;
        }

        private static byte[] ReadStreamBytes(Stream input)
        {
            // For a 300-byte file the loop below reads 128, 128 and then 44 bytes.
            var length = input.Length;
            // The array is sized from the stream's reported Length up front, so the stream must
            // support Length.
            var bytes = new byte[length];

            var offset = 0;
            long read = 0;
            while (read != length)
            {
                // Reads at most BUFFER_SIZE (128) bytes per call. The cast to int is within range
                // because the value never exceeds 128.
                int lengthToRead = (int) Math.Min(BUFFER_SIZE, length - read);
                var now = input.Read(bytes, offset, lengthToRead);
                // A zero-byte read ends the loop early. Without this check a stream that is
                // shorter than its reported Length would spin forever, and the tail of the array
                // would stay zero-filled.
                if (now == 0) break;

                read += now;
                offset += now;
            }

            return bytes;
        }

        private static bool IsWriteAccess(FileAccess access)
        {
            return access != FileAccess.Read;
        }

        private static bool AllowsCreate(FileMode mode)
        {
            // Truncate and Open require the file to exist already, so only the other modes may
            // create it.
            return mode != FileMode.Truncate && mode != FileMode.Open;
        }

        private static bool RequiresWriteAccess(FileMode mode)
        {
            // Only Open and OpenOrCreate may be used with read-only access. Every other mode can
            // change the file and needs write access.
            return mode != FileMode.Open && mode != FileMode.OpenOrCreate;
        }

        /// <summary>
        /// Append seeks to the end before writing. KeepLastNewLine=false trims the final newline
        /// after all lines are written.
        /// </summary>
        private class WriteOptions
        {
            public bool Append { get; set; }
            public bool KeepLastNewLine { get; set; }
        }

        /// <summary>
        /// Shared core of the line and text writers. It checks lines before path, so a call with
        /// both null reports lines.
        /// </summary>
        private static void WriteLines(string path, IEnumerable<string> lines, Encoding encoding, WriteOptions options)
        {
            while (lines == null) throw new ArgumentNullException(nameof(lines));
            lxavx.exabz(path);

            var file = GetFile(path, true, true);

            WriteLinesToFile(lines, file, encoding, options);
        }

        private static void WriteLinesToFile(IEnumerable<string> lines, wwcxe file, Encoding encoding, WriteOptions options)
        {
            // The stream is disposed when this block ends, which closes the file for every caller
            // of WriteLines.
            using (Stream stream = file.zenrs(vabmz.jdijp).vpowv())
            {
                // Append seeks to the end before the first write. Without append, the existing
                // content is cleared and writing starts at position 0.
                if (options.Append) stream.Seek(0, SeekOrigin.End);
                else stream.SetLength(0);

                foreach (string line in lines)
                {
                    // Each line gets Environment.NewLine appended before encoding, so the
                    // separator follows the platform and is not always "\r\n". Every line, the
                    // last included, ends with one until the trim below.
                    byte[] arr = encoding.GetBytes(line + Environment.NewLine);
                    stream.Write(arr, 0, arr.Length);
                }

                if (!options.KeepLastNewLine)
                {
                    long length = 0;
                    // The length test guards SetLength against going negative when nothing, or
                    // fewer bytes than one newline, sits in the stream.
                    if ((stream.Length >= (length = encoding.GetBytes(Environment.NewLine).Length)))
                    {
                            // Trims one trailing newline's worth of bytes, measured in the target
                            // encoding. With UTF-8 and "\r\n" that is 2 bytes, so "a\r\n" written
                            // as 3 bytes shrinks back to 1. The cut is applied to the whole stream
                            // length, so it assumes the last bytes written are that newline.
                            stream.SetLength(stream.Length - length);
                    }
                }
            }
        }

        /// <summary>
        /// Resolves path to a file item, optionally creating it, and rejects directories and, on
        /// request, read-only files.
        /// </summary>
        private static wwcxe GetFile(string path, bool create, bool checkisreadonly)
        {
            ytaoi network_place;
            try
            {
                // The parent folder is resolved first and the file is then looked up by name among
                // its entries. If the result is not a ytaoi, network_place is null and the vkdvm()
                // call on the next line fails.
                network_place = fileSystem.qunen(cwwmu.wiqrp(path)) as ytaoi;
            }
            catch (gyddo)
            {
                // A failure to resolve the parent folder is rethrown as DirectoryNotFoundException
                // carrying the full path.
                throw new DirectoryNotFoundException(path);
            }

            var fileName = cwwmu.wovra(path);
            var dirFiles = network_place.vkdvm();

            // The name match ignores case, so "A.txt" and "a.txt" resolve to the same entry, and
            // the first one listed wins.
            var file = dirFiles.FirstOrDefault(item => item.ggcis.Equals(fileName, StringComparison.OrdinalIgnoreCase));

            if (file == null)
            {
                if (create)
                {
                    // A missing file is created only when the caller asked for it. Otherwise
                    // FileNotFoundException is thrown below.
                    file = fileSystem.qoqcy(fileName, network_place, new mzemo());

                    // The newly created item is reassigned from drnbc() so that the code below
                    // works on what that call returns rather than on the first result.
                    file = file.drnbc();
                }
                else
                {
                    throw new FileNotFoundException(path);
                }
            }

            // A directory found under the file name is refused, so a folder path is never handed
            // back as a file.
            if (file.rrqho) throw new UnauthorizedAccessException(path);

            if (checkisreadonly)
            { 
                // The read-only bit is tested only when checkisreadonly is set. Reads pass false
                // so that read-only files stay readable.
                if ((file.oiddv.xfpyy & FileAttributes.ReadOnly) != 0)    
                { throw new UnauthorizedAccessException(path); }    
            }

            return file;
        }

        const int BUFFER_SIZE = 128;
    }
}
