using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using zalbenor;
using zalbenor.dcmzb;
using zalbenor.ousxl;

namespace zalbenor;

/// <summary>
/// This is a static class that serves as a single point of access to any Rebex FileSystem File System file system entry.
/// It contains all static methods related to the working with directories.
/// </summary>
public static class tyxvw
{
    /// <summary>
    /// The directory was not found.
    /// {0}: the path that was not found.
    /// </summary>
    internal const string vcrvk = "Cannot find the directory on the path '{0}'.";

    /// <summary>
    /// <see cref="M:zalbenor.tyxvw.weloe(System.String)" /> was called, but the argument contains path to an existing file or directory.
    /// {0}: the argument that caused an exception.
    /// </summary>
    private const string DirectoryAlreadyExistsMessage = "Cannot create a directory because '{0}' entry already exists.";

    /// <summary>
    /// <see cref="M:zalbenor.tyxvw.jzczx(System.String,System.String)" /> was called with the same source and targets arguments.
    /// </summary>
    private const string SameSourceAndTargetMessage = "Arguments 'sourceDirName' and 'destDirName' must be different.";

    /// <summary>
    /// A non-empty directory was to be deleted without deleting its content.
    /// {0}: the argument that caused an exception.
    /// </summary>
    private const string DirectoryNotEmptyMessage = "Cannot delete non-empty directory '{0}'.";

    /// <summary>
    /// The file system the directory operations work on.
    /// </summary>
    private static readonly fgqyg fileSystem;

    /// <summary>
    /// Selects all subdirectories of a directory, recursively.
    /// </summary>
    private static readonly Func<yabdk, IEnumerable<bswza>> allDirectories;

    /// <summary>
    /// Selects all files of a directory and of its subdirectories, recursively.
    /// </summary>
    private static readonly Func<yabdk, IEnumerable<bswza>> allFiles;

    /// <summary>
    /// Selects all subdirectories and files of a directory, recursively.
    /// </summary>
    private static readonly Func<yabdk, IEnumerable<bswza>> allEntries;

    /// <summary>
    /// Initializes the <see cref="T:zalbenor.tyxvw" /> class.
    /// </summary>
    static tyxvw()
    {
        fileSystem = gwqgf.jdtpj;
        // These three selectors call themselves through the static fields. That works because each
        // lambda body runs only when a selector is invoked, which happens after all fields are
        // assigned. Each directory yields its direct subdirectories first and then descends into
        // each one in turn. For example, A with children B and C, where B holds D, gives B, C, D.
        // Everything is lazy, and wlrtp is called twice per directory: once for the listing and
        // once for the recursion.
        allDirectories = (yabdk x) => abzuf.wlrtp(x).Cast<bswza>().Concat(abzuf.wlrtp(x).SelectMany((yabdk y) => allDirectories(y)));
        // Files of the directory itself come first, then files of each subdirectory in depth
        // order. Directories never appear in this sequence; they are used only to descend.
        allFiles = (yabdk x) => abzuf.mfvhb(x).Cast<bswza>().Concat(abzuf.wlrtp(x).SelectMany((yabdk y) => allFiles(y)));
        // Subdirectories are not filtered, but files are dropped when ekxex is set. The top-level
        // hdmjt selector applies the same filter to both files and directories, so recursive and
        // non-recursive results can differ for directories that have ekxex set.
        allEntries = (yabdk x) => abzuf.wlrtp(x).Cast<bswza>().Concat(abzuf.mfvhb(x).Cast<bswza>().Where((bswza e) => !e.ekxex).Concat(abzuf.wlrtp(x).SelectMany((yabdk y) => allEntries(y))));
    }

    /// <summary>
    /// Creates a directory with the specified path.
    /// </summary>
    /// <param name="path">The path of the directory to be created.</param>
    /// <returns>An object that represents newly created directory.</returns>
    /// <exception cref="T:System.ArgumentException">The argument <paramref name="path" /> was equal to <b>"".</b></exception>
    /// <exception cref="T:System.ArgumentNullException">The argument <paramref name="path" /> was null.</exception>
    /// <exception cref="T:System.NotSupportedException">The specified path is in different file system format than the current file system.</exception>
    /// <exception cref="T:System.IO.DirectoryNotFoundException">The parent directory of the target directory does not exist.</exception>
    /// <exception cref="T:System.IO.IOException">
    /// An error occurred, such as exceeding the maximum path size or not having the permissions to read the file.
    /// Expected exceptions are <see cref="T:zalbenor.fwcyq" /> and <see cref="T:zalbenor.fwkwt" />.
    /// The argument <paramref name="path" /> is equal to some existing file or directory path.
    /// </exception>
    /// <exception cref="T:System.ObjectDisposedException">The current object or the underlying stream were disposed.</exception>
    public static ksesq weloe(string path)
    {
        try
        {
            string fullPath = czobe.ogkfi(path);
            // Validation runs on the full path before any lookup, so invalid paths fail before
            // anything is created.
            nuadm.tekxs(fullPath);
            // An existing path is not an error when it is already a directory; the existing
            // directory is returned. Only an existing entry of another kind raises the "already
            // exists" IOException.
            if (((gwkzt)fileSystem).wcdiq((xtsqy)fullPath))
            {
                yabdk existing = xiofj.omhjp(fileSystem, (xtsqy)fullPath);
                // A null here means the entry at the path is not a directory, for example a file.
                if ((object)existing == null)
                {
                    throw new IOException(gwmwj.efmap(DirectoryAlreadyExistsMessage, (object)path));
                }
                return new ksesq(ResolveDirectory(existing, fullPath));
            }
            // Missing intermediate directories are created along the way, not just the last one.
            return new ksesq(ResolveDirectory(CreateDirectoryTree(fullPath), fullPath));
        }
        catch (yoqan ex)
        {
            // Internal yoqan exceptions are turned into their standard I/O counterparts by qgbmb.
            // The same pattern guards every public member that uses it.
            throw ex.qgbmb();
        }
    }

    /// <summary>
    /// Deletes empty directory with the specified path.
    /// </summary>
    /// <param name="path">The path of the directory to be deleted.</param>
    /// <exception cref="T:System.ArgumentException">The argument <paramref name="path" /> was equal to <b>"".</b></exception>
    /// <exception cref="T:System.ArgumentNullException">The argument <paramref name="path" /> was null.</exception>
    /// <exception cref="T:System.NotSupportedException">The specified path is in different file system format than the current file system.</exception>
    /// <exception cref="T:System.IO.DirectoryNotFoundException">The directory specified by <paramref name="path" /> does not exist.</exception>
    /// <exception cref="T:System.IO.IOException">
    /// An error occurred, such as exceeding the maximum path size or not having the permissions to read the file.
    /// Expected exceptions are <see cref="T:zalbenor.fwcyq" /> and <see cref="T:zalbenor.fwkwt" />.
    /// The specified directory was not empty or there are some existing files with handle that prevents its deletion.
    /// </exception>
    /// <exception cref="T:System.ObjectDisposedException">The current object or the underlying stream were disposed.</exception>
    public static void owtlf(string path)
    {
        try
        {
            // Here the second argument is requireEmpty, so true makes this the non-recursive
            // delete that fails on a non-empty directory.
            DeleteDirectory(czobe.ogkfi(path), true);
        }
        catch (yoqan ex)
        {
            throw ex.qgbmb();
        }
    }

    /// <summary>
    /// Deletes directory with the specified path. If <paramref name="recursive" /> is set to true, it recursively deletes all files and directories within the specified directory.
    /// </summary>
    /// <param name="path">The path of the directory to be deleted.</param>
    /// <param name="recursive">If set to true, it recursively deletes all files and directories within the specified directory.</param>
    /// <exception cref="T:System.ArgumentException">The argument <paramref name="path" /> was equal to <b>"".</b></exception>
    /// <exception cref="T:System.ArgumentNullException">The argument <paramref name="path" /> was null.</exception>
    /// <exception cref="T:System.NotSupportedException">The specified path is in different file system format than the current file system.</exception>
    /// <exception cref="T:System.IO.DirectoryNotFoundException">The directory specified by <paramref name="path" /> does not exist.</exception>
    /// <exception cref="T:System.IO.IOException">
    /// An error occurred, such as exceeding the maximum path size or not having the permissions to read the file.
    /// Expected exceptions are <see cref="T:zalbenor.fwcyq" /> and <see cref="T:zalbenor.fwkwt" />.
    /// Recursive = false and the specified directory was not empty.
    /// Recursive = true and there are some existing files with handle that prevents its deletion.
    /// </exception>
    /// <exception cref="T:System.ObjectDisposedException">The current object or the underlying stream were disposed.</exception>
    public static void euidj(string path, bool recursive)
    {
        try
        {
            // requireEmpty is the inverse of recursive: a non-recursive call requires the
            // directory to be empty.
            DeleteDirectory(czobe.ogkfi(path), !recursive);
        }
        catch (yoqan ex)
        {
            throw ex.qgbmb();
        }
    }

    /// <summary>
    /// Enumerates the paths in the directory with the specified <paramref name="path" /> and that match a search pattern of "*".
    /// </summary>
    /// <param name="path">The path to the directory to search.</param>
    /// <returns>An enumerable collection of file system paths in the directory specified by <paramref name="path" />.</returns>
    /// <exception cref="T:System.ArgumentException">The argument <paramref name="path" /> was equal to <b>"".</b></exception>
    /// <exception cref="T:System.ArgumentNullException">The argument <paramref name="path" /> was null.</exception>
    /// <exception cref="T:System.NotSupportedException">The specified path is in different file system format than the current file system.</exception>
    /// <exception cref="T:System.IO.DirectoryNotFoundException">The directory specified by <paramref name="path" /> does not exist.</exception>
    /// <exception cref="T:System.IO.IOException">
    /// An error occurred, such as exceeding the maximum path size or not having the permissions to read the file.
    /// Expected exceptions are <see cref="T:zalbenor.fwcyq" /> and <see cref="T:zalbenor.fwkwt" />.
    /// </exception>
    /// <exception cref="T:System.ObjectDisposedException">The current object or the underlying stream were disposed.</exception>
    /// <remarks>
    /// This method does not include hidden files nor system files.
    /// </remarks>
    public static IEnumerable<string> qzqhf(string path)
    {
        try
        {
            return fckak(czobe.ogkfi(path), "*");
        }
        catch (yoqan ex)
        {
            throw ex.qgbmb();
        }
    }

    /// <summary>
    /// Enumerates the paths in the directory with the specified <paramref name="path" /> and that match the specified search pattern.
    /// </summary>
    /// <param name="path">The path to the directory to search.</param>
    /// <param name="searchPattern">The search string to match against the names of items in the directory specified by <paramref name="path" />.</param>
    /// <returns>An enumerable collection of file system paths in the directory specified by <paramref name="path" />.</returns>
    /// <exception cref="T:System.ArgumentException">The argument <paramref name="path" /> was equal to <b>"".</b></exception>
    /// <exception cref="T:System.ArgumentNullException">The argument <paramref name="path" /> was null.</exception>
    /// <exception cref="T:System.NotSupportedException">The specified path is in different file system format than the current file system.</exception>
    /// <exception cref="T:System.IO.DirectoryNotFoundException">The directory specified by <paramref name="path" /> does not exist.</exception>
    /// <exception cref="T:System.IO.IOException">
    /// An error occurred, such as exceeding the maximum path size or not having the permissions to read the file.
    /// Expected exceptions are <see cref="T:zalbenor.fwcyq" /> and <see cref="T:zalbenor.fwkwt" />.
    /// </exception>
    /// <exception cref="T:System.ObjectDisposedException">The current object or the underlying stream were disposed.</exception>
    /// <remarks>
    /// This method does not include hidden files nor system files.
    /// </remarks>
    public static IEnumerable<string> fckak(string path, string searchPattern)
    {
        try
        {
            // Only direct subdirectories are selected here; files are never included by this
            // overload.
            return EnumeratePaths(czobe.ogkfi(path), searchPattern, (yabdk x) => abzuf.wlrtp(x).Cast<bswza>());
        }
        catch (yoqan ex)
        {
            throw ex.qgbmb();
        }
    }

    /// <summary>
    /// Enumerates the paths in the directory with the specified <paramref name="path" /> and that match the specified search pattern and search subdirectory option.
    /// </summary>
    /// <param name="path">The path to the directory to search.</param>
    /// <param name="searchPattern">The search string to match against the names of items in the directory specified by <paramref name="path" />.</param>
    /// <param name="searchOption">One of the enumeration values that specifies whether the search operation should include all subdirectories or only the current directory.</param>
    /// <returns>An enumerable collection of file system paths in the directory specified by <paramref name="path" />.</returns>
    /// <exception cref="T:System.ArgumentException">The argument <paramref name="path" /> was equal to <b>"".</b></exception>
    /// <exception cref="T:System.ArgumentNullException">The argument <paramref name="path" /> was null.</exception>
    /// <exception cref="T:System.NotSupportedException">The specified path is in different file system format than the current file system.</exception>
    /// <exception cref="T:System.IO.DirectoryNotFoundException">The directory specified by <paramref name="path" /> does not exist.</exception>
    /// <exception cref="T:System.IO.IOException">
    /// An error occurred, such as exceeding the maximum path size or not having the permissions to read the file.
    /// Expected exceptions are <see cref="T:zalbenor.fwcyq" /> and <see cref="T:zalbenor.fwkwt" />.
    /// </exception>
    /// <exception cref="T:System.ObjectDisposedException">The current object or the underlying stream were disposed.</exception>
    /// <remarks>
    /// This method does not include hidden files nor system files.
    /// </remarks>
    public static IEnumerable<string> vajwd(string path, string searchPattern, SearchOption searchOption)
    {
        try
        {
            string fullPath = czobe.ogkfi(path);
            // Any SearchOption other than TopDirectoryOnly is treated as recursive.
            if (searchOption == SearchOption.TopDirectoryOnly)
            {
                // The path is already full here and is normalized again in the callee, so it must
                // stay a valid input to ogkfi.
                return fckak(fullPath, searchPattern);
            }
            return EnumeratePaths(fullPath, searchPattern, allDirectories);
        }
        catch (yoqan ex)
        {
            throw ex.qgbmb();
        }
    }

    /// <summary>
    /// Enumerates the files in the directory with the specified <paramref name="path" /> and that match the specified search pattern.
    /// </summary>
    /// <param name="path">The path to the directory to search.</param>
    /// <returns>An enumerable collection of file system paths in the directory specified by <paramref name="path" />.</returns>
    /// <exception cref="T:System.ArgumentException">The argument <paramref name="path" /> was equal to <b>"".</b></exception>
    /// <exception cref="T:System.ArgumentNullException">The argument <paramref name="path" /> was null.</exception>
    /// <exception cref="T:System.NotSupportedException">The specified path is in different file system format than the current file system.</exception>
    /// <exception cref="T:System.IO.DirectoryNotFoundException">The directory specified by <paramref name="path" /> does not exist.</exception>
    /// <exception cref="T:System.IO.IOException">
    /// An error occurred, such as exceeding the maximum path size or not having the permissions to read the file.
    /// Expected exceptions are <see cref="T:zalbenor.fwcyq" /> and <see cref="T:zalbenor.fwkwt" />.
    /// </exception>
    /// <exception cref="T:System.ObjectDisposedException">The current object or the underlying stream were disposed.</exception>
    /// <remarks>
    /// This method does not include hidden files nor system files.
    /// </remarks>
    public static IEnumerable<string> tcxgn(string path)
    {
        try
        {
            return athoq(czobe.ogkfi(path), "*");
        }
        catch (yoqan ex)
        {
            throw ex.qgbmb();
        }
    }

    /// <summary>
    /// Enumerates the files the directory with the specified <paramref name="path" /> and that match the specified search pattern.
    /// </summary>
    /// <param name="path">The path to the directory to search.</param>
    /// <param name="searchPattern">The search string to match against the names of files in the directory specified by <paramref name="path" />.</param>
    /// <returns>An enumerable collection of file system paths in the directory specified by <paramref name="path" />.</returns>
    /// <exception cref="T:System.ArgumentException">The argument <paramref name="path" /> was equal to <b>"".</b></exception>
    /// <exception cref="T:System.ArgumentNullException">The argument <paramref name="path" /> was null.</exception>
    /// <exception cref="T:System.NotSupportedException">The specified path is in different file system format than the current file system.</exception>
    /// <exception cref="T:System.IO.DirectoryNotFoundException">The directory specified by <paramref name="path" /> does not exist.</exception>
    /// <exception cref="T:System.IO.IOException">
    /// An error occurred, such as exceeding the maximum path size or not having the permissions to read the file.
    /// Expected exceptions are <see cref="T:zalbenor.fwcyq" /> and <see cref="T:zalbenor.fwkwt" />.
    /// </exception>
    /// <exception cref="T:System.ObjectDisposedException">The current object or the underlying stream were disposed.</exception>
    /// <remarks>
    /// This method does not include hidden files nor system files.
    /// </remarks>
    public static IEnumerable<string> athoq(string path, string searchPattern)
    {
        try
        {
            // Only direct files are selected; subdirectories are neither returned nor searched.
            return EnumeratePaths(czobe.ogkfi(path), searchPattern, (yabdk x) => abzuf.mfvhb(x).Cast<bswza>());
        }
        catch (yoqan ex)
        {
            throw ex.qgbmb();
        }
    }

    /// <summary>
    /// Enumerates the files in the directory with the specified <paramref name="path" /> and that match the specified search pattern and search subdirectory option.
    /// </summary>
    /// <param name="path">The path to the directory to search.</param>
    /// <param name="searchPattern">The search string to match against the names of files in the directory specified by <paramref name="path" />.</param>
    /// <param name="searchOption">One of the enumeration values that specifies whether the search operation should include all subdirectories or only the current directory.</param>
    /// <returns>An enumerable collection of file system paths in the directory specified by <paramref name="path" />.</returns>
    /// <exception cref="T:System.ArgumentException">The argument <paramref name="path" /> was equal to <b>"".</b></exception>
    /// <exception cref="T:System.ArgumentNullException">The argument <paramref name="path" /> was null.</exception>
    /// <exception cref="T:System.NotSupportedException">The specified path is in different file system format than the current file system.</exception>
    /// <exception cref="T:System.IO.DirectoryNotFoundException">The directory specified by <paramref name="path" /> does not exist.</exception>
    /// <exception cref="T:System.IO.IOException">
    /// An error occurred, such as exceeding the maximum path size or not having the permissions to read the file.
    /// Expected exceptions are <see cref="T:zalbenor.fwcyq" /> and <see cref="T:zalbenor.fwkwt" />.
    /// </exception>
    /// <exception cref="T:System.ObjectDisposedException">The current object or the underlying stream were disposed.</exception>
    /// <remarks>
    /// This method does not include hidden files nor system files.
    /// </remarks>
    public static IEnumerable<string> narwx(string path, string searchPattern, SearchOption searchOption)
    {
        try
        {
            string fullPath = czobe.ogkfi(path);
            // Same split as for paths: TopDirectoryOnly lists direct files only, and anything else
            // walks all subdirectories.
            if (searchOption == SearchOption.TopDirectoryOnly)
            {
                return athoq(fullPath, searchPattern);
            }
            return EnumeratePaths(fullPath, searchPattern, allFiles);
        }
        catch (yoqan ex)
        {
            throw ex.qgbmb();
        }
    }

    /// <summary>
    /// Enumerates the files and directories in the directory with the specified <paramref name="path" /> and that match an search pattern of "*".
    /// </summary>
    /// <param name="path">The path to the directory to search.</param>
    /// <returns>An enumerable collection of file system paths in the directory specified by <paramref name="path" />.</returns>
    /// <exception cref="T:System.ArgumentException">The argument <paramref name="path" /> was equal to <b>"".</b></exception>
    /// <exception cref="T:System.ArgumentNullException">The argument <paramref name="path" /> was null.</exception>
    /// <exception cref="T:System.NotSupportedException">The specified path is in different file system format than the current file system.</exception>
    /// <exception cref="T:System.IO.DirectoryNotFoundException">The directory specified by <paramref name="path" /> does not exist.</exception>
    /// <exception cref="T:System.IO.IOException">
    /// An error occurred, such as exceeding the maximum path size or not having the permissions to read the file.
    /// Expected exceptions are <see cref="T:zalbenor.fwcyq" /> and <see cref="T:zalbenor.fwkwt" />.
    /// </exception>
    /// <exception cref="T:System.ObjectDisposedException">The current object or the underlying stream were disposed.</exception>
    /// <remarks>
    /// This method does not include hidden files nor system files.
    /// </remarks>
    public static IEnumerable<string> upith(string path)
    {
        try
        {
            return hdmjt(czobe.ogkfi(path), "*");
        }
        catch (yoqan ex)
        {
            throw ex.qgbmb();
        }
    }

    /// <summary>
    /// Enumerates the files and directories in the directory with the specified <paramref name="path" /> and that match the specified search pattern.
    /// </summary>
    /// <param name="path">The path to the directory to search.</param>
    /// <param name="searchPattern">The search string to match against the names of items in the directory specified by <paramref name="path" />.</param>
    /// <returns>An enumerable collection of file system paths in the directory specified by <paramref name="path" />.</returns>
    /// <exception cref="T:System.ArgumentException">The argument <paramref name="path" /> was equal to <b>"".</b></exception>
    /// <exception cref="T:System.ArgumentNullException">The argument <paramref name="path" /> was null.</exception>
    /// <exception cref="T:System.NotSupportedException">The specified path is in different file system format than the current file system.</exception>
    /// <exception cref="T:System.IO.DirectoryNotFoundException">The directory specified by <paramref name="path" /> does not exist.</exception>
    /// <exception cref="T:System.IO.IOException">
    /// An error occurred, such as exceeding the maximum path size or not having the permissions to read the file.
    /// Expected exceptions are <see cref="T:zalbenor.fwcyq" /> and <see cref="T:zalbenor.fwkwt" />.
    /// </exception>
    /// <exception cref="T:System.ObjectDisposedException">The current object or the underlying stream were disposed.</exception>
    /// <remarks>
    /// This method does not include hidden files nor system files.
    /// </remarks>
    public static IEnumerable<string> hdmjt(string path, string searchPattern)
    {
        try
        {
            // Directories come before files in the result, and the ekxex filter applies to both.
            return EnumeratePaths(czobe.ogkfi(path), searchPattern, (yabdk x) => abzuf.wlrtp(x).Cast<bswza>().Concat(abzuf.mfvhb(x).Cast<bswza>()).Where((bswza e) => !e.ekxex));
        }
        catch (yoqan ex)
        {
            throw ex.qgbmb();
        }
    }

    /// <summary>
    /// Enumerates the paths in the directory with the specified <paramref name="path" /> and that match the specified search pattern and search subdirectory option.
    /// </summary>
    /// <param name="path">The path to the directory to search.</param>
    /// <param name="searchPattern">The search string to match against the names of items in the directory specified by <paramref name="path" />.</param>
    /// <param name="searchOption">One of the enumeration values that specifies whether the search operation should include all subdirectories or only the current directory.</param>
    /// <returns>An enumerable collection of file system paths in the directory specified by <paramref name="path" />.</returns>
    /// <exception cref="T:System.ArgumentException">The argument <paramref name="path" /> was equal to <b>"".</b></exception>
    /// <exception cref="T:System.ArgumentNullException">The argument <paramref name="path" /> was null.</exception>
    /// <exception cref="T:System.NotSupportedException">The specified path is in different file system format than the current file system.</exception>
    /// <exception cref="T:System.IO.DirectoryNotFoundException">The directory specified by <paramref name="path" /> does not exist.</exception>
    /// <exception cref="T:System.IO.IOException">
    /// An error occurred, such as exceeding the maximum path size or not having the permissions to read the file.
    /// Expected exceptions are <see cref="T:zalbenor.fwcyq" /> and <see cref="T:zalbenor.fwkwt" />.
    /// </exception>
    /// <exception cref="T:System.ObjectDisposedException">The current object or the underlying stream were disposed.</exception>
    /// <remarks>
    /// This method does not include hidden files nor system files.
    /// </remarks>
    public static IEnumerable<string> chivp(string path, string searchPattern, SearchOption searchOption)
    {
        try
        {
            string fullPath = czobe.ogkfi(path);
            // The non-recursive branch filters both files and directories by ekxex. The recursive
            // allEntries filters only files.
            if (searchOption == SearchOption.TopDirectoryOnly)
            {
                return hdmjt(fullPath, searchPattern);
            }
            return EnumeratePaths(fullPath, searchPattern, allEntries);
        }
        catch (yoqan ex)
        {
            throw ex.qgbmb();
        }
    }

    /// <summary>
    /// Determines whether a filesystem directory with the specified path exists.
    /// </summary>
    /// <param name="path">The path to the directory. It may be null, empty string, or contain invalid characters, in which case the method returns false.</param>
    /// <returns>
    /// <b>true</b> if the directory exists; otherwise, <b>false</b>.
    /// </returns>
    public static bool crelw(string path)
    {
        try
        {
            string fullPath = czobe.ogkfi(path);
            // The lookup runs inside the scope returned by jgyze.augkh, which is disposed before
            // the result is returned.
            using (jgyze.augkh())
            {
                bswza entry = xiofj.omhjp(fileSystem, (xtsqy)fullPath);
                // True only for an entry with ooxbk set. A file at the path, or a null lookup,
                // gives false.
                return (object)entry != null && entry.ooxbk;
            }
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Gets the creation date and time of a directory.
    /// </summary>
    /// <param name="path">The file path of the directory.</param>
    /// <returns>An object containing the creation date and time of the <b>TimestampProperties.CreationDateTime</b> property for the directory, as specified by the path.</returns>
    /// <exception cref="T:System.ArgumentException">The argument <paramref name="path" /> was equal to <b>"".</b></exception>
    /// <exception cref="T:System.ArgumentNullException">The argument <paramref name="path" /> was null.</exception>
    /// <exception cref="T:System.NotSupportedException">The specified path is in different file system format than the current file system.</exception>
    /// <exception cref="T:System.IO.DirectoryNotFoundException">The directory specified by <paramref name="path" /> does not exist.</exception>
    /// <exception cref="T:System.IO.IOException">
    /// An error occurred, such as exceeding the maximum path size or not having the permissions to read the file.
    /// Expected exceptions are <see cref="T:zalbenor.fwcyq" /> and <see cref="T:zalbenor.fwkwt" />.
    /// </exception>
    /// <exception cref="T:System.ObjectDisposedException">The current object or the underlying stream were disposed.</exception>
    public static DateTime qdoha(string path)
    {
        try
        {
            return nuadm.hifxw(czobe.ogkfi(path));
        }
        catch (yoqan ex)
        {
            throw ex.qgbmb();
        }
    }

    /// <summary>
    /// Gets the last access date and time of a directory.
    /// </summary>
    /// <param name="path">The file path of the directory.</param>
    /// <returns>An object containing the last access date and time of the <b>TimestampProperties.LastAccessDateTime</b> property for the directory, as specified by the path.</returns>
    /// <exception cref="T:System.ArgumentException">The argument <paramref name="path" /> was equal to <b>"".</b></exception>
    /// <exception cref="T:System.ArgumentNullException">The argument <paramref name="path" /> was null.</exception>
    /// <exception cref="T:System.NotSupportedException">The specified path is in different file system format than the current file system.</exception>
    /// <exception cref="T:System.IO.DirectoryNotFoundException">The directory specified by <paramref name="path" /> does not exist.</exception>
    /// <exception cref="T:System.IO.IOException">
    /// An error occurred, such as exceeding the maximum path size or not having the permissions to read the file.
    /// Expected exceptions are <see cref="T:zalbenor.fwcyq" /> and <see cref="T:zalbenor.fwkwt" />.
    /// </exception>
    /// <exception cref="T:System.ObjectDisposedException">The current object or the underlying stream were disposed.</exception>
    public static DateTime qhive(string path)
    {
        try
        {
            return nuadm.ujdfy(czobe.ogkfi(path));
        }
        catch (yoqan ex)
        {
            throw ex.qgbmb();
        }
    }

    /// <summary>
    /// Gets the last modification date and time of a directory.
    /// </summary>
    /// <param name="path">The file path of the directory.</param>
    /// <returns>An object containing the last modification date and time of the <b>TimestampProperties.LastWriteDateTime</b> property for the directory, as specified by the path.</returns>
    /// <exception cref="T:System.ArgumentException">The argument <paramref name="path" /> was equal to <b>"".</b></exception>
    /// <exception cref="T:System.ArgumentNullException">The argument <paramref name="path" /> was null.</exception>
    /// <exception cref="T:System.NotSupportedException">The specified path is in different file system format than the current file system.</exception>
    /// <exception cref="T:System.IO.DirectoryNotFoundException">The directory specified by <paramref name="path" /> does not exist.</exception>
    /// <exception cref="T:System.IO.IOException">
    /// An error occurred, such as exceeding the maximum path size or not having the permissions to read the file.
    /// Expected exceptions are <see cref="T:zalbenor.fwcyq" /> and <see cref="T:zalbenor.fwkwt" />.
    /// </exception>
    /// <exception cref="T:System.ObjectDisposedException">The current object or the underlying stream were disposed.</exception>
    public static DateTime gessa(string path)
    {
        try
        {
            return nuadm.oyfwe(czobe.ogkfi(path));
        }
        catch (yoqan ex)
        {
            throw ex.qgbmb();
        }
    }

    /// <summary>
    /// Gets the UTC time of creation of a directory.
    /// </summary>
    /// <param name="path">The file path of the directory.</param>
    /// <returns>An object containing the creation date and time of the <b>TimestampProperties.CreationDateTimeUtc</b> property for the directory, as specified by the path.</returns>
    /// <exception cref="T:System.ArgumentException">The argument <paramref name="path" /> was equal to <b>"".</b></exception>
    /// <exception cref="T:System.ArgumentNullException">The argument <paramref name="path" /> was null.</exception>
    /// <exception cref="T:System.NotSupportedException">The specified path is in different file system format than the current file system.</exception>
    /// <exception cref="T:System.IO.DirectoryNotFoundException">The directory specified by <paramref name="path" /> does not exist.</exception>
    /// <exception cref="T:System.IO.IOException">
    /// An error occurred, such as exceeding the maximum path size or not having the permissions to read the file.
    /// Expected exceptions are <see cref="T:zalbenor.fwcyq" /> and <see cref="T:zalbenor.fwkwt" />.
    /// </exception>
    /// <exception cref="T:System.ObjectDisposedException">The current object or the underlying stream were disposed.</exception>
    public static DateTime wpjyy(string path)
    {
        try
        {
            return nuadm.hxdne(czobe.ogkfi(path));
        }
        catch (yoqan ex)
        {
            throw ex.qgbmb();
        }
    }

    /// <summary>
    /// Gets the UTC time of the last access of a directory.
    /// </summary>
    /// <param name="path">The file path of the directory.</param>
    /// <returns>An object containing the last access date and time of the <b>TimestampProperties.LastAccessDateTimeUtc</b> property for the directory, as specified by the path.</returns>
    /// <exception cref="T:System.ArgumentException">The argument <paramref name="path" /> was equal to <b>"".</b></exception>
    /// <exception cref="T:System.ArgumentNullException">The argument <paramref name="path" /> was null.</exception>
    /// <exception cref="T:System.NotSupportedException">The specified path is in different file system format than the current file system.</exception>
    /// <exception cref="T:System.IO.DirectoryNotFoundException">The directory specified by <paramref name="path" /> does not exist.</exception>
    /// <exception cref="T:System.IO.IOException">
    /// An error occurred, such as exceeding the maximum path size or not having the permissions to read the file.
    /// Expected exceptions are <see cref="T:zalbenor.fwcyq" /> and <see cref="T:zalbenor.fwkwt" />.
    /// </exception>
    /// <exception cref="T:System.ObjectDisposedException">The current object or the underlying stream were disposed.</exception>
    public static DateTime qdycm(string path)
    {
        try
        {
            return nuadm.npbjx(czobe.ogkfi(path));
        }
        catch (yoqan ex)
        {
            throw ex.qgbmb();
        }
    }

    /// <summary>
    /// Gets the UTC time of the last modification of a directory.
    /// </summary>
    /// <param name="path">The file path of the directory.</param>
    /// <returns>An object containing the last modification date and time of the <b>TimestampProperties.LastWriteDateTimeUtc</b> property for the file, as specified by the path.</returns>
    /// <exception cref="T:System.ArgumentException">The argument <paramref name="path" /> was equal to <b>"".</b></exception>
    /// <exception cref="T:System.ArgumentNullException">The argument <paramref name="path" /> was null.</exception>
    /// <exception cref="T:System.NotSupportedException">The specified path is in different file system format than the current file system.</exception>
    /// <exception cref="T:System.IO.DirectoryNotFoundException">The directory specified by <paramref name="path" /> does not exist.</exception>
    /// <exception cref="T:System.IO.IOException">
    /// An error occurred, such as exceeding the maximum path size or not having the permissions to read the file.
    /// Expected exceptions are <see cref="T:zalbenor.fwcyq" /> and <see cref="T:zalbenor.fwkwt" />.
    /// </exception>
    /// <exception cref="T:System.ObjectDisposedException">The current object or the underlying stream were disposed.</exception>
    public static DateTime lrlgx(string path)
    {
        try
        {
            return nuadm.wctcw(czobe.ogkfi(path));
        }
        catch (yoqan ex)
        {
            throw ex.qgbmb();
        }
    }

    /// <summary>
    /// Sets the date and time that the specified directory was created.
    /// </summary>
    /// <param name="path">The path of the directory.</param>
    /// <param name="creationTime">A DateTime containing the value to set for the creation date and time of path.</param>
    /// <exception cref="T:System.ArgumentException">The argument <paramref name="path" /> was equal to <b>"".</b></exception>
    /// <exception cref="T:System.ArgumentNullException">The argument <paramref name="path" /> was null.</exception>
    /// <exception cref="T:System.NotSupportedException">The specified path is in different file system format than the current file system.</exception>
    /// <exception cref="T:System.IO.DirectoryNotFoundException">The directory specified by <paramref name="path" /> does not exist.</exception>
    /// <exception cref="T:System.IO.IOException">
    /// An error occurred, such as exceeding the maximum path size or not having the permissions to read the file.
    /// Expected exceptions are <see cref="T:zalbenor.fwcyq" /> and <see cref="T:zalbenor.fwkwt" />.
    /// </exception>
    /// <exception cref="T:System.ObjectDisposedException">The current object or the underlying stream were disposed.</exception>
    public static void vhfya(string path, DateTime creationTime)
    {
        try
        {
            nuadm.oujwu(czobe.ogkfi(path), creationTime);
        }
        catch (yoqan ex)
        {
            throw ex.qgbmb();
        }
    }

    /// <summary>
    /// Sets the date and time that the specified directory was last accessed.
    /// </summary>
    /// <param name="path">The path of the directory.</param>
    /// <param name="lastAccessDateTime">A DateTime containing the value to set for the last access date and time of path.</param>
    /// <exception cref="T:System.ArgumentException">The argument <paramref name="path" /> was equal to <b>"".</b></exception>
    /// <exception cref="T:System.ArgumentNullException">The argument <paramref name="path" /> was null.</exception>
    /// <exception cref="T:System.NotSupportedException">The specified path is in different file system format than the current file system.</exception>
    /// <exception cref="T:System.IO.DirectoryNotFoundException">The directory specified by <paramref name="path" /> does not exist.</exception>
    /// <exception cref="T:System.IO.IOException">
    /// An error occurred, such as exceeding the maximum path size or not having the permissions to read the file.
    /// Expected exceptions are <see cref="T:zalbenor.fwcyq" /> and <see cref="T:zalbenor.fwkwt" />.
    /// </exception>
    /// <exception cref="T:System.ObjectDisposedException">The current object or the underlying stream were disposed.</exception>
    public static void nsdby(string path, DateTime lastAccessDateTime)
    {
        try
        {
            nuadm.iuglc(czobe.ogkfi(path), lastAccessDateTime);
        }
        catch (yoqan ex)
        {
            throw ex.qgbmb();
        }
    }

    /// <summary>
    /// Sets the date and time that the specified directory was last written to.
    /// </summary>
    /// <param name="path">The path of the directory.</param>
    /// <param name="lastWriteDateTime">A DateTime containing the value to set for the last write date and time of path.</param>
    /// <exception cref="T:System.ArgumentException">The argument <paramref name="path" /> was equal to <b>"".</b></exception>
    /// <exception cref="T:System.ArgumentNullException">The argument <paramref name="path" /> was null.</exception>
    /// <exception cref="T:System.NotSupportedException">The specified path is in different file system format than the current file system.</exception>
    /// <exception cref="T:System.IO.DirectoryNotFoundException">The directory specified by <paramref name="path" /> does not exist.</exception>
    /// <exception cref="T:System.IO.IOException">
    /// An error occurred, such as exceeding the maximum path size or not having the permissions to read the file.
    /// Expected exceptions are <see cref="T:zalbenor.fwcyq" /> and <see cref="T:zalbenor.fwkwt" />.
    /// </exception>
    /// <exception cref="T:System.ObjectDisposedException">The current object or the underlying stream were disposed.</exception>
    public static void oeofr(string path, DateTime lastWriteDateTime)
    {
        try
        {
            nuadm.emgrg(czobe.ogkfi(path), lastWriteDateTime);
        }
        catch (yoqan ex)
        {
            throw ex.qgbmb();
        }
    }

    /// <summary>
    /// Sets the UTC time, in coordinated universal time (UTC), that the specified directory was created.
    /// </summary>
    /// <param name="path">The path of the directory.</param>
    /// <param name="creationTimeUtc">A DateTime containing the value to set for the creation date and time of path.</param>
    /// <exception cref="T:System.ArgumentException">The argument <paramref name="path" /> was equal to <b>"".</b></exception>
    /// <exception cref="T:System.ArgumentNullException">The argument <paramref name="path" /> was null.</exception>
    /// <exception cref="T:System.NotSupportedException">The specified path is in different file system format than the current file system.</exception>
    /// <exception cref="T:System.IO.DirectoryNotFoundException">The directory specified by <paramref name="path" /> does not exist.</exception>
    /// <exception cref="T:System.IO.IOException">
    /// An error occurred, such as exceeding the maximum path size or not having the permissions to read the file.
    /// Expected exceptions are <see cref="T:zalbenor.fwcyq" /> and <see cref="T:zalbenor.fwkwt" />.
    /// </exception>
    /// <exception cref="T:System.ObjectDisposedException">The current object or the underlying stream were disposed.</exception>
    public static void aesvs(string path, DateTime creationTimeUtc)
    {
        try
        {
            nuadm.hmpye(czobe.ogkfi(path), creationTimeUtc);
        }
        catch (yoqan ex)
        {
            throw ex.qgbmb();
        }
    }

    /// <summary>
    /// Sets the UTC date and time that the specified directory was last accessed.
    /// </summary>
    /// <param name="path">The path of the directory.</param>
    /// <param name="lastAccessDateTimeUtc">A DateTime containing the value to set for the last access date and time of path.</param>
    /// <exception cref="T:System.ArgumentException">The argument <paramref name="path" /> was equal to <b>"".</b></exception>
    /// <exception cref="T:System.ArgumentNullException">The argument <paramref name="path" /> was null.</exception>
    /// <exception cref="T:System.NotSupportedException">The specified path is in different file system format than the current file system.</exception>
    /// <exception cref="T:System.IO.DirectoryNotFoundException">The directory specified by <paramref name="path" /> does not exist.</exception>
    /// <exception cref="T:System.IO.IOException">
    /// An error occurred, such as exceeding the maximum path size or not having the permissions to read the file.
    /// Expected exceptions are <see cref="T:zalbenor.fwcyq" /> and <see cref="T:zalbenor.fwkwt" />.
    /// </exception>
    /// <exception cref="T:System.ObjectDisposedException">The current object or the underlying stream were disposed.</exception>
    public static void iemtx(string path, DateTime lastAccessDateTimeUtc)
    {
        try
        {
            nuadm.ajnrk(czobe.ogkfi(path), lastAccessDateTimeUtc);
        }
        catch (yoqan ex)
        {
            throw ex.qgbmb();
        }
    }

    /// <summary>
    /// Set the UTC date and time, in coordinated universal time (UTC), that the specified file or directory was last written to.
    /// </summary>
    /// <param name="path">The path of the directory.</param>
    /// <param name="lastWriteDateTimeUtc">A DateTime containing the value to set for the last write date and time of path.</param>
    /// <exception cref="T:System.ArgumentException">The argument <paramref name="path" /> was equal to <b>"".</b></exception>
    /// <exception cref="T:System.ArgumentNullException">The argument <paramref name="path" /> was null.</exception>
    /// <exception cref="T:System.NotSupportedException">The specified path is in different file system format than the current file system.</exception>
    /// <exception cref="T:System.IO.DirectoryNotFoundException">The directory specified by <paramref name="path" /> does not exist.</exception>
    /// <exception cref="T:System.IO.IOException">
    /// An error occurred, such as exceeding the maximum path size or not having the permissions to read the file.
    /// Expected exceptions are <see cref="T:zalbenor.fwcyq" /> and <see cref="T:zalbenor.fwkwt" />.
    /// </exception>
    /// <exception cref="T:System.ObjectDisposedException">The current object or the underlying stream were disposed.</exception>
    public static void imauy(string path, DateTime lastWriteDateTimeUtc)
    {
        try
        {
            nuadm.yzjxg(czobe.ogkfi(path), lastWriteDateTimeUtc);
        }
        catch (yoqan ex)
        {
            throw ex.qgbmb();
        }
    }

    /// <summary>
    /// Enumerates the paths in the directory with the specified <paramref name="path" /> and that match a search pattern of "*" and returns them as an array of strings.
    /// </summary>
    /// <param name="path">The path to the directory to search.</param>
    /// <returns>An array of file system paths in the directory specified by <paramref name="path" />.</returns>
    /// <exception cref="T:System.ArgumentException">The argument <paramref name="path" /> was equal to <b>"".</b></exception>
    /// <exception cref="T:System.ArgumentNullException">The argument <paramref name="path" /> was null.</exception>
    /// <exception cref="T:System.NotSupportedException">The specified path is in different file system format than the current file system.</exception>
    /// <exception cref="T:System.IO.DirectoryNotFoundException">The directory specified by <paramref name="path" /> does not exist.</exception>
    /// <exception cref="T:System.IO.IOException">
    /// An error occurred, such as exceeding the maximum path size or not having the permissions to read the file.
    /// Expected exceptions are <see cref="T:zalbenor.fwcyq" /> and <see cref="T:zalbenor.fwkwt" />.
    /// </exception>
    /// <exception cref="T:System.ObjectDisposedException">The current object or the underlying stream were disposed.</exception>
    /// <remarks>
    /// This method does not include hidden files nor system files.
    /// </remarks>
    public static string[] lvboz(string path)
    {
        try
        {
            // ToArray forces the deferred enumeration inside this try, so errors raised while
            // listing are converted here.
            return qzqhf(czobe.ogkfi(path)).ToArray();
        }
        catch (yoqan ex)
        {
            throw ex.qgbmb();
        }
    }

    /// <summary>
    /// Enumerates the paths in the directory with the specified <paramref name="path" /> and that match the specified search pattern and returns them as an array of strings.
    /// </summary>
    /// <param name="path">The path to the directory to search.</param>
    /// <param name="searchPattern">The search string to match against the names of items in the directory specified by <paramref name="path" />.</param>
    /// <returns>An array of file system paths in the directory specified by <paramref name="path" />.</returns>
    /// <exception cref="T:System.ArgumentException">The argument <paramref name="path" /> was equal to <b>"".</b></exception>
    /// <exception cref="T:System.ArgumentNullException">The argument <paramref name="path" /> was null.</exception>
    /// <exception cref="T:System.NotSupportedException">The specified path is in different file system format than the current file system.</exception>
    /// <exception cref="T:System.IO.DirectoryNotFoundException">The directory specified by <paramref name="path" /> does not exist.</exception>
    /// <exception cref="T:System.IO.IOException">
    /// An error occurred, such as exceeding the maximum path size or not having the permissions to read the file.
    /// Expected exceptions are <see cref="T:zalbenor.fwcyq" /> and <see cref="T:zalbenor.fwkwt" />.
    /// </exception>
    /// <exception cref="T:System.ObjectDisposedException">The current object or the underlying stream were disposed.</exception>
    /// <remarks>
    /// This method does not include hidden files nor system files.
    /// </remarks>
    public static string[] bsean(string path, string searchPattern)
    {
        try
        {
            return fckak(czobe.ogkfi(path), searchPattern).ToArray();
        }
        catch (yoqan ex)
        {
            throw ex.qgbmb();
        }
    }

    /// <summary>
    /// Enumerates the paths in the directory with the specified <paramref name="path" /> and that match the specified search pattern and search subdirectory option and returns them as an array of strings.
    /// </summary>
    /// <param name="path">The path to the directory to search.</param>
    /// <param name="searchPattern">The search string to match against the names of items in the directory specified by <paramref name="path" />.</param>
    /// <param name="searchOption">One of the enumeration values that specifies whether the search operation should include all subdirectories or only the current directory.</param>
    /// <returns>An array of file system paths in the directory specified by <paramref name="path" />.</returns>
    /// <exception cref="T:System.ArgumentException">The argument <paramref name="path" /> was equal to <b>"".</b></exception>
    /// <exception cref="T:System.ArgumentNullException">The argument <paramref name="path" /> was null.</exception>
    /// <exception cref="T:System.NotSupportedException">The specified path is in different file system format than the current file system.</exception>
    /// <exception cref="T:System.IO.DirectoryNotFoundException">The directory specified by <paramref name="path" /> does not exist.</exception>
    /// <exception cref="T:System.IO.IOException">
    /// An error occurred, such as exceeding the maximum path size or not having the permissions to read the file.
    /// Expected exceptions are <see cref="T:zalbenor.fwcyq" /> and <see cref="T:zalbenor.fwkwt" />.
    /// </exception>
    /// <exception cref="T:System.ObjectDisposedException">The current object or the underlying stream were disposed.</exception>
    /// <remarks>
    /// This method does not include hidden files nor system files.
    /// </remarks>
    public static string[] iqcsr(string path, string searchPattern, SearchOption searchOption)
    {
        try
        {
            return vajwd(czobe.ogkfi(path), searchPattern, searchOption).ToArray();
        }
        catch (yoqan ex)
        {
            throw ex.qgbmb();
        }
    }

    /// <summary>
    /// Gets the root directory of the specified path.
    /// </summary>
    /// <param name="path">The path whose root directory is returned.</param>
    /// <returns>An absolute path to the root directory of <paramref name="path" />.</returns>
    /// <exception cref="T:System.IO.IOException">
    /// An error occurred, such as exceeding the maximum path size or not having the permissions to read the file.
    /// Expected exceptions are <see cref="T:zalbenor.fwcyq" /> and <see cref="T:zalbenor.fwkwt" />.
    /// </exception>
    public static string iibkc(string path)
    {
        try
        {
            // The full path is validated, but the root is built from the path as passed. For a
            // relative input, that root comes from wvame's reading of the raw string.
            nuadm.tekxs(czobe.ogkfi(path));
            // The separator ypjed is appended so the result names the root directory itself, not
            // just the root label.
            return czobe.wvame(path) + czobe.ypjed;
        }
        catch (yoqan ex)
        {
            throw ex.qgbmb();
        }
    }

    /// <summary>
    /// Returns the names of files. in the specified directory.
    /// </summary>
    /// <param name="path">The path to the directory to search.</param>
    /// <returns>An array of file system entries in the directory specified by <paramref name="path" />.</returns>
    /// <exception cref="T:System.ArgumentException">The argument <paramref name="path" /> was equal to <b>"".</b></exception>
    /// <exception cref="T:System.ArgumentNullException">The argument <paramref name="path" /> was null.</exception>
    /// <exception cref="T:System.NotSupportedException">The specified path is in different file system format than the current file system.</exception>
    /// <exception cref="T:System.IO.DirectoryNotFoundException">The directory specified by <paramref name="path" /> does not exist.</exception>
    /// <exception cref="T:System.IO.IOException">
    /// An error occurred, such as exceeding the maximum path size or not having the permissions to read the file.
    /// Expected exceptions are <see cref="T:zalbenor.fwcyq" /> and <see cref="T:zalbenor.fwkwt" />.
    /// </exception>
    /// <exception cref="T:System.ObjectDisposedException">The current object or the underlying stream were disposed.</exception>
    /// <remarks>
    /// This method does not include hidden files nor system files.
    /// </remarks>
    public static string[] sbhlf(string path)
    {
        try
        {
            return tcxgn(czobe.ogkfi(path)).ToArray();
        }
        catch (yoqan ex)
        {
            throw ex.qgbmb();
        }
    }

    /// <summary>
    /// Returns an array of between files in subdirectories in the specified directory and directories that match the specified search pattern.
    /// </summary>
    /// <param name="path">The path to the directory to search.</param>
    /// <param name="searchPattern">The search string to match against the names of file in the directory specified by <paramref name="path" />.</param>
    /// <returns>An array of file system files in the directory specified by <paramref name="path" />.</returns>
    /// <exception cref="T:System.ArgumentException">The argument <paramref name="path" /> was equal to <b>"".</b></exception>
    /// <exception cref="T:System.ArgumentNullException">The argument <paramref name="path" /> was null.</exception>
    /// <exception cref="T:System.NotSupportedException">The specified path is in different file system format than the current file system.</exception>
    /// <exception cref="T:System.IO.DirectoryNotFoundException">The directory specified by <paramref name="path" /> does not exist.</exception>
    /// <exception cref="T:System.IO.IOException">
    /// An error occurred, such as exceeding the maximum path size or not having the permissions to read the file.
    /// Expected exceptions are <see cref="T:zalbenor.fwcyq" /> and <see cref="T:zalbenor.fwkwt" />.
    /// </exception>
    /// <exception cref="T:System.ObjectDisposedException">The current object or the underlying stream were disposed.</exception>
    /// <remarks>
    /// This method does not include hidden files nor system files.
    /// </remarks>
    public static string[] flcnw(string path, string searchPattern)
    {
        try
        {
            return athoq(czobe.ogkfi(path), searchPattern).ToArray();
        }
        catch (yoqan ex)
        {
            throw ex.qgbmb();
        }
    }

    /// <summary>
    /// Returns an array of names of files in the specified directory and its subdirectories that match the specified search pattern and search subdirectory option.
    /// </summary>
    /// <param name="path">The path to the directory to search.</param>
    /// <param name="searchPattern">The search string to match against the names of files in the directory specified by <paramref name="path" />.</param>
    /// <param name="searchOption">One of the enumeration values that specifies whether the search operation should include all subdirectories or only the current directory.</param>
    /// <returns>An array of file system entries in the directory specified by <paramref name="path" />.</returns>
    /// <exception cref="T:System.ArgumentException">The argument <paramref name="path" /> was equal to <b>"".</b></exception>
    /// <exception cref="T:System.ArgumentNullException">The argument <paramref name="path" /> was null.</exception>
    /// <exception cref="T:System.NotSupportedException">The specified path is in different file system format than the current file system.</exception>
    /// <exception cref="T:System.IO.DirectoryNotFoundException">The directory specified by <paramref name="path" /> does not exist.</exception>
    /// <exception cref="T:System.IO.IOException">
    /// An error occurred, such as exceeding the maximum path size or not having the permissions to read the file.
    /// Expected exceptions are <see cref="T:zalbenor.fwcyq" /> and <see cref="T:zalbenor.fwkwt" />.
    /// </exception>
    /// <exception cref="T:System.ObjectDisposedException">The current object or the underlying stream were disposed.</exception>
    /// <remarks>
    /// This method does not include hidden files nor system files.
    /// </remarks>
    public static string[] zgnjs(string path, string searchPattern, SearchOption searchOption)
    {
        try
        {
            return narwx(czobe.ogkfi(path), searchPattern, searchOption).ToArray();
        }
        catch (yoqan ex)
        {
            throw ex.qgbmb();
        }
    }

    /// <summary>
    /// Returns the names of files and directories in the specified directory.
    /// </summary>
    /// <param name="path">The path to the directory to search.</param>
    /// <returns>An array of file system entries in the directory specified by <paramref name="path" />.</returns>
    /// <exception cref="T:System.ArgumentException">The argument <paramref name="path" /> was equal to <b>"".</b></exception>
    /// <exception cref="T:System.ArgumentNullException">The argument <paramref name="path" /> was null.</exception>
    /// <exception cref="T:System.NotSupportedException">The specified path is in different file system format than the current file system.</exception>
    /// <exception cref="T:System.IO.DirectoryNotFoundException">The directory specified by <paramref name="path" /> does not exist.</exception>
    /// <exception cref="T:System.IO.IOException">
    /// An error occurred, such as exceeding the maximum path size or not having the permissions to read the file.
    /// Expected exceptions are <see cref="T:zalbenor.fwcyq" /> and <see cref="T:zalbenor.fwkwt" />.
    /// </exception>
    /// <exception cref="T:System.ObjectDisposedException">The current object or the underlying stream were disposed.</exception>
    /// <remarks>
    /// This method does not include hidden files nor system files.
    /// </remarks>
    public static string[] yhdel(string path)
    {
        try
        {
            return upith(czobe.ogkfi(path)).ToArray();
        }
        catch (yoqan ex)
        {
            throw ex.qgbmb();
        }
    }

    /// <summary>
    /// Returns the names of files and subdirectories in the specified directory that match the specified search pattern.
    /// </summary>
    /// <param name="path">The path to the directory to search.</param>
    /// <param name="searchPattern">The search string to match against the names of files and subdirectories in the directory specified by <paramref name="path" />.</param>
    /// <returns>An array of file system entries in the directory specified by <paramref name="path" />.</returns>
    /// <exception cref="T:System.ArgumentException">The argument <paramref name="path" /> was equal to <b>"".</b></exception>
    /// <exception cref="T:System.ArgumentNullException">The argument <paramref name="path" /> was null.</exception>
    /// <exception cref="T:System.NotSupportedException">The specified path is in different file system format than the current file system.</exception>
    /// <exception cref="T:System.IO.DirectoryNotFoundException">The directory specified by <paramref name="path" /> does not exist.</exception>
    /// <exception cref="T:System.IO.IOException">
    /// An error occurred, such as exceeding the maximum path size or not having the permissions to read the file.
    /// Expected exceptions are <see cref="T:zalbenor.fwcyq" /> and <see cref="T:zalbenor.fwkwt" />.
    /// </exception>
    /// <exception cref="T:System.ObjectDisposedException">The current object or the underlying stream were disposed.</exception>
    /// <remarks>
    /// This method does not include hidden files nor system files.
    /// </remarks>
    public static string[] duicg(string path, string searchPattern)
    {
        try
        {
            return hdmjt(czobe.ogkfi(path), searchPattern).ToArray();
        }
        catch (yoqan ex)
        {
            throw ex.qgbmb();
        }
    }

    /// <summary>
    /// Returns an array of names of files and subdirectories in the specified directory and directories that match the specified search pattern and search subdirectory option.
    /// </summary>
    /// <param name="path">The path to the directory to search.</param>
    /// <param name="searchPattern">The search string to match against the names of files and subdirectories in the directory specified by <paramref name="path" />.</param>
    /// <param name="searchOption">One of the enumeration values that specifies whether the search operation should include all subdirectories or only the current directory.</param>
    /// <returns>An array of file system entries in the directory specified by <paramref name="path" />.</returns>
    /// <exception cref="T:System.ArgumentException">The argument <paramref name="path" /> was equal to <b>"".</b></exception>
    /// <exception cref="T:System.ArgumentNullException">The argument <paramref name="path" /> was null.</exception>
    /// <exception cref="T:System.NotSupportedException">The specified path is in different file system format than the current file system.</exception>
    /// <exception cref="T:System.IO.DirectoryNotFoundException">The directory specified by <paramref name="path" /> does not exist.</exception>
    /// <exception cref="T:System.IO.IOException">
    /// An error occurred, such as exceeding the maximum path size or not having the permissions to read the file.
    /// Expected exceptions are <see cref="T:zalbenor.fwcyq" /> and <see cref="T:zalbenor.fwkwt" />.
    /// </exception>
    /// <exception cref="T:System.ObjectDisposedException">The current object or the underlying stream were disposed.</exception>
    /// <remarks>
    /// This method does not include hidden files nor system files.
    /// </remarks>
    public static string[] ccbet(string path, string searchPattern, SearchOption searchOption)
    {
        try
        {
            return chivp(czobe.ogkfi(path), searchPattern, searchOption).ToArray();
        }
        catch (yoqan ex)
        {
            throw ex.qgbmb();
        }
    }

    /// <summary>
    /// Gets an array of absolute paths to the root directories.
    /// </summary>
    /// <returns>An array of strings containing the full paths of the roots directories.</returns>
    /// <exception cref="T:System.IO.IOException">
    /// An error occurred, such as exceeding the maximum path size or not having the permissions to read the file.
    /// Expected exceptions are <see cref="T:zalbenor.fwcyq" /> and <see cref="T:zalbenor.fwkwt" />.
    /// </exception>
    public static string[] pgbge()
    {
        try
        {
            // Every root label gets the ypjed separator appended, matching the form iibkc returns.
            return znwed.egmnl().Select((string root) => root + czobe.ypjed).ToArray();
        }
        catch (yoqan ex)
        {
            throw ex.qgbmb();
        }
    }

    /// <summary>
    /// Returns the parent directory of the specified path.
    /// </summary>
    /// <param name="path">The relative or absolute path for which to retrieve the parent directory path.</param>
    /// <returns>Directory information for path parent directory, or null if path is equal to root directory.</returns>
    /// <exception cref="T:System.ArgumentException">The argument <paramref name="path" /> was equal to <b>"".</b></exception>
    /// <exception cref="T:System.ArgumentNullException">The argument <paramref name="path" /> was null.</exception>
    /// <exception cref="T:System.NotSupportedException">The specified path is in different file system format than the current file system.</exception>
    /// <exception cref="T:System.IO.IOException">
    /// An error occurred, such as exceeding the maximum path size or not having the permissions to read the file.
    /// Expected exceptions are <see cref="T:zalbenor.fwcyq" /> and <see cref="T:zalbenor.fwkwt" />.
    /// </exception>
    /// <exception cref="T:System.ObjectDisposedException">The current object or the underlying stream were disposed.</exception>
    public static ksesq eupdm(string path)
    {
        try
        {
            string fullPath = czobe.ogkfi(path);
            nuadm.tekxs(fullPath);
            // The root has no parent, so null is returned rather than an exception.
            if (czobe.oevjz(fullPath))
            {
                return null;
            }
            string parentPath = czobe.bzfkl(fullPath);
            // When the parent is a root, it is passed through moxtq to give the root in its
            // directory form.
            if (czobe.oevjz(parentPath))
            {
                parentPath = czobe.moxtq(parentPath);
            }
            // The result is built from the path alone; the parent is not checked for existence.
            return new ksesq(parentPath);
        }
        catch (yoqan ex)
        {
            throw ex.qgbmb();
        }
    }

    /// <summary>
    /// Moves a directory and its contents to a new location. If the location points to existing directory, the operation fails and exception is thrown.
    /// </summary>
    /// <param name="sourcePath">The path to the directory to be moved.</param>
    /// <param name="destinationPath">The new location for <paramref name="sourcePath" />.</param>
    /// <exception cref="T:System.ArgumentException">The argument <paramref name="sourcePath" /> or argument <paramref name="destinationPath" /> was equal to <b>"".</b></exception>
    /// <exception cref="T:System.ArgumentNullException">The argument <paramref name="sourcePath" /> or argument <paramref name="destinationPath" /> was null.</exception>
    /// <exception cref="T:System.NotSupportedException">The specified source path or destination path is in different file system format than the current file system.</exception>
    /// <exception cref="T:System.IO.DirectoryNotFoundException">The directory specified by <paramref name="sourcePath" /> or <paramref name="destinationPath" /> does not exist.</exception>
    /// <exception cref="T:System.IO.IOException">
    /// An error occurred, such as exceeding the maximum path size or not having the permissions to read the file.
    /// Expected exceptions are <see cref="T:zalbenor.fwcyq" /> and <see cref="T:zalbenor.fwkwt" />.
    /// Argument <paramref name="sourcePath" /> and argument <paramref name="destinationPath" /> are the same directory and case-sensitivity is set to false.
    /// An error occurred that obstructs the desired operation.
    /// </exception>
    /// <exception cref="T:System.ObjectDisposedException">The current object or the underlying stream were disposed.</exception>
    public static void jzczx(string sourcePath, string destinationPath)
    {
        try
        {
            string sourceFullPath = czobe.ogkfi(sourcePath);
            // Both paths are normalized and validated before any comparison, so relative and
            // absolute forms of the same directory are caught by the equality check.
            string destinationFullPath = czobe.ogkfi(destinationPath);
            nuadm.tekxs(sourceFullPath);
            nuadm.tekxs(destinationFullPath);
            // The comparison ignores case, so paths that differ only in letter case are rejected
            // as the same directory. This holds even when a case-only rename is intended.
            if (sourceFullPath.Equals(destinationFullPath, StringComparison.OrdinalIgnoreCase))
            {
                throw new IOException(SameSourceAndTargetMessage);
            }
            // The source parent is checked before the source itself. When both are missing, the
            // message names the parent.
            string sourceParentPath = czobe.bzfkl(sourceFullPath);
            if (!((gwkzt)fileSystem).wcdiq((xtsqy)sourceParentPath))
            {
                throw new DirectoryNotFoundException(gwmwj.efmap(vcrvk, (object)sourceParentPath));
            }
            if (!((gwkzt)fileSystem).wcdiq((xtsqy)sourceFullPath))
            {
                throw new DirectoryNotFoundException(gwmwj.efmap(vcrvk, (object)sourceFullPath));
            }
            // This uses rdrpg rather than the typed lookup, so the entry may be a non-directory.
            // The llxyt branch below handles one such case.
            bswza sourceEntry = ((gwkzt)fileSystem).rdrpg((xtsqy)sourceFullPath);
            // For entries with llxyt set, the whole move is handed to ptpts.rypan. None of the
            // destination-parent checks below run for them.
            if (sourceEntry.llxyt)
            {
                // The return is required: falling through would apply the directory move logic to
                // the same entry a second time.
                ptpts.rypan(sourceFullPath, destinationFullPath);
                return;
            }
            // These destination checks run only for entries that are not handled by ptpts.rypan
            // above.
            string destinationParentPath = czobe.bzfkl(destinationFullPath);
            // The destination parent must both exist and resolve to a directory with ooxbk set.
            // Otherwise the move fails before the source is touched.
            if (!((gwkzt)fileSystem).wcdiq((xtsqy)destinationParentPath))
            {
                throw new DirectoryNotFoundException(gwmwj.efmap(vcrvk, (object)destinationParentPath));
            }
            yabdk destinationParent = xiofj.omhjp(fileSystem, (xtsqy)destinationParentPath);
            // A null result means the parent path exists but is not a directory. Both cases are
            // reported as not found, with the parent path in the message.
            if ((object)destinationParent == null || !((bswza)destinationParent).ooxbk)
            {
                throw new DirectoryNotFoundException(gwmwj.efmap(vcrvk, (object)destinationParentPath));
            }
            // When source and destination share a parent, the move is only a rename, done in place
            // with vfbmn to the destination's last segment.
            if (sourceEntry.ixlaf.dislo.Equals(((bswza)destinationParent).ixlaf))
            {
                sourceEntry.vfbmn(czobe.fegny(destinationFullPath));
            }
            else
            {
                // A move to another parent goes through fkmvw, and the result is a new entry
                // object. Any rename must be applied to movedEntry, not to sourceEntry.
                bswza movedEntry = sourceEntry.fkmvw((bswza)(object)destinationParent);
                string newName = czobe.fegny(destinationFullPath);
                string oldName = czobe.fegny(sourceFullPath);
                // The comparison is ordinal, so a change in case alone, such as "data" to "Data",
                // still triggers a rename after the move.
                if (!newName.Equals(oldName, StringComparison.Ordinal))
                {
                    movedEntry.vfbmn(newName);
                }
            }
        }
        catch (yoqan ex)
        {
            throw ex.qgbmb();
        }
    }

    /// <summary>
    /// Walks from the root of the path down to the parent of the target, reusing, following or
    /// creating each level, and then always creates the last segment. The callers reach this only
    /// after checking that the full path does not already exist.
    /// </summary>
    private static yabdk CreateDirectoryTree(string path)
    {
        // The walk starts at the root resolved from the path's own root string, so it stays on the
        // same root as the requested path.
        yabdk current = ((gwkzt)znwed.sanrb(czobe.wvame(path))).lqatu();
        string name = czobe.fegny(path);
        // The first segment is skipped because it is the root that current already holds.
        foreach (string segment in czobe.sttym(path).Skip(1))
        {
            // Child lookup ignores case, so an existing "Logs" is reused for a requested "logs"
            // rather than a second directory being created.
            yabdk next = current.xgpqv().FirstOrDefault((yabdk d) => ((bswza)d).oqusw.Equals(segment, StringComparison.OrdinalIgnoreCase));
            if ((object)next == null)
            {
                // If no subdirectory matches, entries of kind 8 with the same name are tried.
                // Their egdbr target is used only when it is a yabdk; any other target leaves next
                // null and falls through to creation.
                fataz link = (fataz)(object)((bswza)current).wnngz((zwnbw)8).FirstOrDefault((bswza e) => e.oqusw.Equals(segment, StringComparison.OrdinalIgnoreCase));
                if ((object)link != null)
                {
                    next = (object)link.egdbr as yabdk;
                }
            }
            if ((object)next == null)
            {
                // A missing level is created under ntfvo(current) with the default nuadm.nftgh,
                // which is also used for the final directory.
                next = ((aczgz)fileSystem).jmufy(segment, (yabdk)(object)abzuf.ntfvo(current), nuadm.nftgh);
            }
            // Levels that were reused or followed are also passed to nujpa when rwdds reports
            // false, not only newly created ones.
            if (!((bswza)next).rwdds())
            {
                ((bswza)next).nujpa();
            }
            current = next;
        }
        // The last segment is always created new here. It is not looked up, because the caller has
        // already ruled out an existing entry.
        yabdk created = ((aczgz)fileSystem).jmufy(name, (yabdk)(object)abzuf.ntfvo(current), nuadm.nftgh);
        ((bswza)created).nujpa();
        return created;
    }

    /// <summary>
    /// Normal code. This method is called by the public methods after all parameters were checked and objects returned as result of their invoking became available.
    /// </summary>
    private static IEnumerable<string> EnumeratePaths(string path, string searchPattern, Func<yabdk, IEnumerable<bswza>> selector)
    {
        // This is an iterator, so none of these checks run when the method is called. They run on
        // the caller's first MoveNext, outside the try blocks of the public wrappers, so a yoqan
        // raised here is not converted there. The array-returning wrappers call ToArray inside
        // their try, which forces enumeration while the conversion is still in place.
        nuadm.tekxs(path);
        // The existence check gives a DirectoryNotFoundException with the path before any lookup.
        // GetDirectory then separates "exists but is not a directory" (IOException) from a lookup
        // that fails with rgrdu.
        if (!((gwkzt)fileSystem).wcdiq((xtsqy)path))
        {
            throw new DirectoryNotFoundException(gwmwj.efmap(vcrvk, (object)path));
        }
        yabdk directory = GetDirectory(path);
        // The pattern is matched against oqusw, the entry's own name, not its full path. The
        // selector decides both which entries are candidates and whether the walk is recursive.
        foreach (bswza item in czobe.ddsdz(selector(directory), searchPattern, (bswza z) => z.oqusw))
        {
            // The yielded string is the entry's yykfe path, not the name the pattern was matched
            // against.
            yield return item.ixlaf.yykfe;
        }
    }

    /// <summary>
    /// Returns the directory instance, based on the specified path.
    /// </summary>
    /// <param name="path">The absolute path of the directory to be acquired.</param>
    /// <returns>Directory instance from the specified path.</returns>
    /// <exception cref="T:System.IO.IOException">
    /// An error occurred, such as exceeding the maximum path size or not having the permissions to read the file.
    /// Expected exceptions are <see cref="T:zalbenor.fwcyq" /> and <see cref="T:zalbenor.fwkwt" />.
    /// The specified path pointed to file instead of directory.
    /// </exception>
    private static yabdk GetDirectory(string path)
    {
        try
        {
            // A null result means the path exists as something other than a directory. That case
            // is an IOException, not a not-found.
            yabdk directory = xiofj.omhjp(fileSystem, (xtsqy)path);
            if ((object)directory == null)
            {
                throw new IOException(gwmwj.efmap(vcrvk, (object)path));
            }
            return directory;
        }
        catch (rgrdu)
        {
            throw new DirectoryNotFoundException(gwmwj.efmap(vcrvk, (object)path));
        }
    }

    /// <summary>
    /// Normal code. This method is called by the public methods after all parameters were checked.
    /// </summary>
    private static void DeleteDirectory(string path, bool requireEmpty)
    {
        nuadm.tekxs(path);
        if (!((gwkzt)fileSystem).wcdiq((xtsqy)path))
        {
            throw new DirectoryNotFoundException(gwmwj.efmap(vcrvk, (object)path));
        }
        // The second null check covers a path that exists but is not a directory, which is
        // reported as not found.
        yabdk directory = xiofj.omhjp(fileSystem, (xtsqy)path);
        if ((object)directory == null)
        {
            throw new DirectoryNotFoundException(gwmwj.efmap(vcrvk, (object)path));
        }
        // ooxbk being false is reported with the not-empty message even when there are no
        // children. When requireEmpty is false, any children are left for izdfa to handle.
        if (!((bswza)directory).ooxbk || (requireEmpty && ((IEnumerable<bswza>)((bswza)directory).fguui()).Any()))
        {
            throw new IOException(gwmwj.efmap(DirectoryNotEmptyMessage, (object)path));
        }
        ((bswza)directory).izdfa();
    }

    /// <summary>
    /// Normal code. This method is called by the public method <see cref="M:zalbenor.tyxvw.weloe(System.String)" /> after all parameters were checked, target directory received, and created the directory if needed.
    /// </summary>
    private static yabdk ResolveDirectory(yabdk directory, string path)
    {
        // The comparison ignores case. A directory found or created under a different casing than
        // the requested path is re-wrapped by dsdzf with the requested path and the path's root.
        // An exact or case-only match keeps the instance as it is.
        if (!((object)((bswza)directory).ixlaf).ToString().Equals(path, StringComparison.OrdinalIgnoreCase))
        {
            directory = (yabdk)(object)abzuf.dsdzf(directory, (xtsqy)path, znwed.sanrb(czobe.wvame(path)));
        }
        return directory;
    }
}
