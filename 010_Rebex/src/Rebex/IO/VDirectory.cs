using System;
using System.Collections.Generic;
using System.IO;
using Rebex.IO.FileSystem;
using swhhl = Rebex;

namespace Rebex.IO
{
    /// <summary>
    /// Represents a virtual directory using the IO.FileSystem.
    /// </summary>
    public static class VDirectory
    {
        /// <summary>
        /// Format text shared by every not-found error in this class, with the path in place of
        /// {0}.
        /// </summary>
        internal const string fplms = "Cannot find the directory on the path '{0}'.";
        /// <summary>
        /// Number of leading path segments skipped when walking from the drive root in
        /// CreateDirectoryNodes.
        /// </summary>
        const int SegmentsToSkip = 1;
        const string EntryExistsMessage = "Cannot create a directory because '{0}' entry already exists.";
        const string SameDirectoryMessage = "Arguments 'sourceDirName' and 'destDirName' must be different.";
        const string DirectoryNotEmptyMessage = "Cannot delete non-empty directory '{0}'.";

        /// <summary>
        /// One file system instance is shared by every method of this static class.
        /// </summary>
        static readonly swhhl.jqsat fileSystem = swhhl.oxcvg.spcam;

        /// <summary>
        /// Creates all directories and subdirectories in the specified path unless they already exist.
        /// </summary>
        /// <param name="path">The directory to create.</param>
        /// <returns>A VDirectoryInfo object representing the newly created directory.</returns>
        public static VDirectoryInfo CreateDirectory(string path)
        {
            try
            {
                // The full path is validated before any lookup, so an invalid path fails before
                // the file system is touched.
                string fullPath = swhhl.djdmc.ujthg(path); swhhl.rzxkw.ozorl(fullPath);
                if (((swhhl.srpsr)fileSystem).tivyt((swhhl.ghgjg)fullPath))
                {
                    swhhl.nvojl existing = swhhl.bunxv.uoiwh(fileSystem, (swhhl.ghgjg)fullPath);
                    // An entry exists at the path but no directory node resolves, which means a
                    // file or other entry holds the name.
                    if (null == existing) { throw new System.IO.IOException(swhhl.uaoox.srcms(EntryExistsMessage, (object)path)); }
                    // An existing directory is returned as is instead of raising an error, so
                    // CreateDirectory can be called repeatedly on the same path.
                    return new VDirectoryInfo(RepelteDorde(existing, fullPath));
                }
                else { return new VDirectoryInfo(RepelteDorde(CreateDirectoryNodes(fullPath), fullPath)); }
            }
            catch (FileSystemException e) { throw e.ozelu(); }
        }

        /// <summary>
        /// Deletes an empty directory.
        /// </summary>
        /// <param name="path">The name of the empty directory to remove.</param>
        public static void Delete(string path)
        {
            // This overload always passes true for "only if empty", so a directory with any
            // entries raises an IOException instead of being removed.
            try { DeleteDirectory(swhhl.djdmc.ujthg(path), true); }
            catch (FileSystemException e) { throw e.ozelu(); }
        }

        /// <summary>
        /// Deletes the specified directory and, if indicated, any subdirectories and files in the directory.
        /// </summary>
        /// <param name="path">The name of the directory to remove.</param>
        /// <param name="recursive">true to remove directories, subdirectories, and files in path; otherwise, false.</param>
        public static void Delete(string path, bool recursive)
        {
            // The flag is inverted into "only if empty", so recursive false refuses a non-empty
            // directory and recursive true deletes it with its contents.
            try { DeleteDirectory(swhhl.djdmc.ujthg(path), !recursive); }
            catch (FileSystemException e) { throw e.ozelu(); }
        }

        /// <summary>
        /// Returns an enumerable collection of directory full names in a specified path.
        /// </summary>
        /// <param name="path">The name of the directory to search.</param>
        /// <returns>An enumerable collection of the full names of the directories in path.</returns>
        public static IEnumerable<string> EnumerateDirectories(string path)
        {
            // "*" matches every name, so all immediate subdirectories are listed.
            try { return EnumerateDirectories(swhhl.djdmc.ujthg(path), "*"); }
            catch (FileSystemException e) { throw e.ozelu(); }
        }

        /// <summary>
        /// Returns an enumerable collection of directory full names that match a search pattern in a specified path.
        /// </summary>
        /// <param name="path">The name of the directory to search.</param>
        /// <param name="searchPattern">The search string to match against the names of subdirectories in path. This parameter supports wildcards '*' and '?'.</param>
        /// <returns>An enumerable collection of the full names of directories in path that match searchPattern.</returns>
        public static IEnumerable<string> EnumerateDirectories(string path, string searchPattern)
        {
            try { return EnumerateEntries(swhhl.djdmc.ujthg(path), searchPattern, GetTopDirectories); }
            catch (FileSystemException e) { throw e.ozelu(); }
        }

        /// <summary>
        /// Returns an enumerable collection of directory names that match a search pattern in a specified path, and optionally searches subdirectories.
        /// </summary>
        /// <param name="path">The name of the directory to search.</param>
        /// <param name="searchPattern">The search string to match against the names of subdirectories in path. This parameter supports wildcards '*' and '?'.</param>
        /// <param name="searchOption">One of the SearchOption values that specifies whether the search operation should include only the current directory or should include all subdirectories.</param>
        /// <returns>An enumerable collection of the full names of directories in path that match searchPattern.</returns>
        public static IEnumerable<string> EnumerateDirectories(string path, string searchPattern, SearchOption searchOption)
        {
            try
            {
                var fullPath = swhhl.djdmc.ujthg(path);
                // Only TopDirectoryOnly limits the search; any other SearchOption value takes the
                // recursive branch.
                if (SearchOption.TopDirectoryOnly == searchOption) { return EnumerateDirectories(fullPath, searchPattern); }
                return EnumerateEntries(fullPath, searchPattern, GetAllDirectories);
            }
            catch (FileSystemException e) { throw e.ozelu(); }
        }

        /// <summary>
        /// Returns an enumerable collection of file full names in a specified path.
        /// </summary>
        /// <param name="path">The name of the directory to search.</param>
        /// <returns>An enumerable collection of the full names of files in path.</returns>
        public static IEnumerable<string> EnumerateFiles(string path)
        {
            // "*" matches every name, so all immediate files are listed.
            try { return EnumerateFiles(swhhl.djdmc.ujthg(path), "*"); }
            catch (FileSystemException e) { throw e.ozelu(); }
        }

        /// <summary>
        /// Returns an enumerable collection of file full names that match a search pattern in a specified path.
        /// </summary>
        /// <param name="path">The name of the directory to search.</param>
        /// <param name="searchPattern">The search string to match against the names of subdirectories in path. This parameter supports wildcards '*' and '?'.</param>
        /// <returns>An enumerable collection of the full names of files in path that match searchPattern.</returns>
        public static IEnumerable<string> EnumerateFiles(string path, string searchPattern)
        {
            try { return EnumerateEntries(swhhl.djdmc.ujthg(path), searchPattern, GetTopFiles); }
            catch (FileSystemException e) { throw e.ozelu(); }
        }

        /// <summary>
        /// Returns an enumerable collection of file names that match a search pattern in a specified path, and optionally searches subdirectories.
        /// </summary>
        /// <param name="path">The name of the directory to search.</param>
        /// <param name="searchPattern">The search string to match against the names of subdirectories in path. This parameter supports wildcards '*' and '?'.</param>
        /// <param name="searchOption">One of the SearchOption values that specifies whether the search operation should include only the current directory or should include all subdirectories.</param>
        /// <returns>An enumerable collection of the full names of files in path that match searchPattern.</returns>
        public static IEnumerable<string> EnumerateFiles(string path, string searchPattern, SearchOption searchOption)
        {
            try
            {
                var fullPath = swhhl.djdmc.ujthg(path);
                // Only TopDirectoryOnly limits the search; any other SearchOption value takes the
                // recursive branch.
                if (SearchOption.TopDirectoryOnly == searchOption) { return EnumerateFiles(fullPath, searchPattern); }
                return EnumerateEntries(fullPath, searchPattern, GetAllFiles);
            }
            catch (FileSystemException e) { throw e.ozelu(); }
        }

        /// <summary>
        /// Returns an enumerable collection of file system entries in a specified path.
        /// </summary>
        /// <param name="path">The name of the directory to search.</param>
        /// <returns>An enumerable collection of file system entries in path.</returns>
        public static IEnumerable<string> EnumerateFileSystemEntries(string path)
        {
            // "*" matches every name, so all immediate entries are listed.
            try { return EnumerateFileSystemEntries(swhhl.djdmc.ujthg(path), "*"); }
            catch (FileSystemException e) { throw e.ozelu(); }
        }

        /// <summary>
        /// Returns an enumerable collection of file system entries that match a search pattern in a specified path.
        /// </summary>
        /// <param name="path">The name of the directory to search.</param>
        /// <param name="searchPattern">The search string to match against the names of subdirectories in path. This parameter supports wildcards '*' and '?'.</param>
        /// <returns>An enumerable collection of file system entries in path that match searchPattern.</returns>
        public static IEnumerable<string> EnumerateFileSystemEntries(string path, string searchPattern)
        {
            try { return EnumerateEntries(swhhl.djdmc.ujthg(path), searchPattern, GetTopEntries); }
            catch (FileSystemException e) { throw e.ozelu(); }
        }

        /// <summary>
        /// Returns an enumerable collection of file system entries that match a search pattern in a specified path, and optionally searches subdirectories.
        /// </summary>
        /// <param name="path">The name of the directory to search.</param>
        /// <param name="searchPattern">The search string to match against the names of subdirectories in path. This parameter supports wildcards '*' and '?'.</param>
        /// <param name="searchOption">One of the SearchOption values that specifies whether the search operation should include only the current directory or should include all subdirectories.</param>
        /// <returns>An enumerable collection of file system entries in path that match searchPattern.</returns>
        public static IEnumerable<string> EnumerateFileSystemEntries(string path, string searchPattern, SearchOption searchOption)
        {
            try
            {
                var fullPath = swhhl.djdmc.ujthg(path);
                // Only TopDirectoryOnly limits the search; any other SearchOption value takes the
                // recursive branch.
                if (SearchOption.TopDirectoryOnly == searchOption) { return EnumerateFileSystemEntries(fullPath, searchPattern); }
                return EnumerateEntries(fullPath, searchPattern, GetAllEntries);
            }
            catch (FileSystemException e) { throw e.ozelu(); }
        }

        /// <summary>
        /// Determines whether the given path refers to an existing directory.
        /// </summary>
        /// <param name="path">The path to test.</param>
        /// <returns>true if path refers to an existing directory; otherwise, false.</returns>
        public static bool Exists(string path)
        {
            try
            {
                var fullPath = swhhl.djdmc.ujthg(path);
                // Any exception, including one for a malformed path, is reported as false rather
                // than thrown. A path that exists as a file also yields false because lxoyt is
                // tested.
                using (swhhl.ojsfk.lyowc()) { var node = swhhl.bunxv.uoiwh(fileSystem, (swhhl.ghgjg)fullPath); return node != null && node.lxoyt; }
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Gets the creation date and time of a directory.
        /// </summary>
        /// <param name="path">The path of the directory.</param>
        /// <returns>A DateTime structure set to the creation date and time for the specified directory.</returns>
        public static DateTime GetCreationTime(string path)
        {
            try { return swhhl.rzxkw.pncgs(swhhl.djdmc.ujthg(path)); }
            catch (FileSystemException e) { throw e.ozelu(); }
        }

        /// <summary>
        /// Gets the creation date and time, in Coordinated Universal Time (UTC) format, of a directory.
        /// </summary>
        /// <param name="path">The path of the directory.</param>
        /// <returns>A DateTime structure set to the creation date and time for the specified directory.</returns>
        public static DateTime GetCreationTimeUtc(string path)
        {
            try { return swhhl.rzxkw.uwabe(swhhl.djdmc.ujthg(path)); }
            catch (FileSystemException e) { throw e.ozelu(); }
        }

        /// <summary>
        /// Gets the date and time that a directory was last accessed.
        /// </summary>
        /// <param name="path">The path of the directory.</param>
        /// <returns>A DateTime structure set to the date and time that specified directory was last accessed. This value is expressed in local time.</returns>
        public static DateTime GetLastAccessTime(string path)
        {
            try { return swhhl.rzxkw.zqswo(swhhl.djdmc.ujthg(path)); }
            catch (FileSystemException e) { throw e.ozelu(); }
        }

        /// <summary>
        /// Gets the date and time, in Coordinated Universal Time (UTC) format, that a directory was last accessed.
        /// </summary>
        /// <param name="path">The path of the directory.</param>
        /// <returns>A DateTime structure set to the date and time that specified directory was last accessed. This value is expressed in UTC time.</returns>
        public static DateTime GetLastAccessTimeUtc(string path)
        {
            try { return swhhl.rzxkw.yrcgu(swhhl.djdmc.ujthg(path)); }
            catch (FileSystemException e) { throw e.ozelu(); }
        }

        /// <summary>
        /// Gets the date and time that a directory was last written.
        /// </summary>
        /// <param name="path">The path of the directory.</param>
        /// <returns>A DateTime structure set to the date and time that specified directory was last written. This value is expressed in local time.</returns>
        public static DateTime GetLastWriteTime(string path)
        {
            try { return swhhl.rzxkw.rmubu(swhhl.djdmc.ujthg(path)); }
            catch (FileSystemException e) { throw e.ozelu(); }
        }

        /// <summary>
        /// Gets the date and time, in Coordinated Universal Time (UTC) format, that a directory was last written to.
        /// </summary>
        /// <param name="path">The path of the directory.</param>
        /// <returns>A DateTime structure set to the date and time that specified directory was last written. This value is expressed in UTC time.</returns>
        public static DateTime GetLastWriteTimeUtc(string path)
        {
            try { return swhhl.rzxkw.gshrq(swhhl.djdmc.ujthg(path)); }
            catch (FileSystemException e) { throw e.ozelu(); }
        }

        /// <summary>
        /// Sets the creation date and time of a directory.
        /// </summary>
        /// <param name="path">The path of the directory.</param>
        /// <param name="creationTime">A DateTime containing the value to set for the creation date and time of path. This value is expressed in local time.</param>
        public static void SetCreationTime(string path, DateTime creationTime)
        {
            try { swhhl.rzxkw.aingv(swhhl.djdmc.ujthg(path), creationTime); }
            catch (FileSystemException e) { throw e.ozelu(); }
        }

        /// <summary>
        /// Sets the creation date and time, in Coordinated Universal Time (UTC) format, of a directory.
        /// </summary>
        /// <param name="path">The path of the directory.</param>
        /// <param name="creationTimeUtc">A DateTime containing the value to set for the creation date and time of path. This value is expressed in UTC time.</param>
        public static void SetCreationTimeUtc(string path, DateTime creationTimeUtc)
        {
            try { swhhl.rzxkw.qfcun(swhhl.djdmc.ujthg(path), creationTimeUtc); }
            catch (FileSystemException e) { throw e.ozelu(); }
        }

        /// <summary>
        /// Sets the date and time that the specified directory was last accessed.
        /// </summary>
        /// <param name="path">The path of the directory.</param>
        /// <param name="lastAccessTime">A DateTime containing the value to set for the last access date and time of path. This value is expressed in local time.</param>
        public static void SetLastAccessTime(string path, DateTime lastAccessTime)
        {
            try { swhhl.rzxkw.gauav(swhhl.djdmc.ujthg(path), lastAccessTime); }
            catch (FileSystemException e) { throw e.ozelu(); }
        }

        /// <summary>
        /// Sets the date and time, in Coordinated Universal Time (UTC) format, that a directory was last accessed.
        /// </summary>
        /// <param name="path">The path of the directory.</param>
        /// <param name="lastAccessTimeUtc">A DateTime containing the value to set for the last access date and time of path. This value is expressed in UTC time.</param>
        public static void SetLastAccessTimeUtc(string path, DateTime lastAccessTimeUtc)
        {
            try { swhhl.rzxkw.ofxsc(swhhl.djdmc.ujthg(path), lastAccessTimeUtc); }
            catch (FileSystemException e) { throw e.ozelu(); }
        }

        /// <summary>
        /// Sets the date and time a directory was last written to.
        /// </summary>
        /// <param name="path">The path of the directory.</param>
        /// <param name="lastWriteTime">A DateTime containing the value to set for the last write date and time of path. This value is expressed in local time.</param>
        public static void SetLastWriteTime(string path, DateTime lastWriteTime)
        {
            try { swhhl.rzxkw.rgzip(swhhl.djdmc.ujthg(path), lastWriteTime); }
            catch (FileSystemException e) { throw e.ozelu(); }
        }

        /// <summary>
        /// Sets the date and time, in Coordinated Universal Time (UTC) format, that a directory was last written to.
        /// </summary>
        /// <param name="path">The path of the directory.</param>
        /// <param name="lastWriteTimeUtc">A DateTime containing the value to set for the last write date and time of path. This value is expressed in UTC time.</param>
        public static void SetLastWriteTimeUtc(string path, DateTime lastWriteTimeUtc)
        {
            try { swhhl.rzxkw.glolg(swhhl.djdmc.ujthg(path), lastWriteTimeUtc); }
            catch (FileSystemException e) { throw e.ozelu(); }
        }

        /// <summary>
        /// Gets the names of subdirectories in the specified directory.
        /// </summary>
        /// <param name="path">The path of the directory.</param>
        /// <returns>A string array of directory names in the specified path.</returns>
        public static string[] GetDirectories(string path)
        {
            // The sequence is materialized inside the try so enumeration errors are converted
            // here.
            try { return swhhl.yzjwh.rldjs<string>(EnumerateDirectories(swhhl.djdmc.ujthg(path))); }
            catch (FileSystemException e) { throw e.ozelu(); }
        }

        /// <summary>
        /// Returns the names of subdirectories (including their paths) that match the specified search pattern in the specified directory.
        /// </summary>
        /// <param name="path">The path of the directory.</param>
        /// <param name="searchPattern">The search string to match against the names of subdirectories in path. This parameter supports wildcards '*' and '?'.</param>
        /// <returns>A string array of directory names in the specified path.</returns>
        public static string[] GetDirectories(string path, string searchPattern)
        {
            try { return swhhl.yzjwh.rldjs<string>(EnumerateDirectories(swhhl.djdmc.ujthg(path), searchPattern)); }
            catch (FileSystemException e) { throw e.ozelu(); }
        }

        /// <summary>
        /// Returns the names of subdirectories (including their paths) that match the specified search pattern in the current directory, and optionally searches subdirectories.
        /// </summary>
        /// <param name="path">The path of the directory.</param>
        /// <param name="searchPattern">The search string to match against the names of subdirectories in path. This parameter supports wildcards '*' and '?'.</param>
        /// <param name="searchOption">One of the SearchOption values that specifies whether the search operation should include only the current directory or should include all subdirectories.</param>
        /// <returns>A string array of directory names in the specified path.</returns>
        public static string[] GetDirectories(string path, string searchPattern, SearchOption searchOption)
        {
            try { return swhhl.yzjwh.rldjs<string>(EnumerateDirectories(swhhl.djdmc.ujthg(path), searchPattern, searchOption)); }
            catch (FileSystemException e) { throw e.ozelu(); }
        }

        /// <summary>
        /// Returns the root directory information for the specified path.
        /// </summary>
        /// <param name="path">The path for which to obtain root directory information.</param>
        /// <returns>A string containing the drive letter, ":", and a directory separator character. For example, on a Windows-based computer, if path is "c:\MyDir\MySubDir", "c:\" is returned.</returns>
        public static string GetDirectoryRoot(string path)
        {
            // The root is taken from fullPath, which is validated first.
            try { var fullPath = swhhl.djdmc.ujthg(path); swhhl.rzxkw.ozorl(fullPath); return swhhl.djdmc.nneqk(fullPath) + swhhl.djdmc.imrdg; }
            catch (FileSystemException e) { throw e.ozelu(); }
        }

        /// <summary>
        /// Returns the names of files (including their paths) in the specified directory.
        /// </summary>
        /// <param name="path">The directory from which to retrieve the files.</param>
        /// <returns>A list of VFile names in the specified path.</returns>
        public static string[] GetFiles(string path)
        {
            try { return swhhl.yzjwh.rldjs<string>(EnumerateFiles(swhhl.djdmc.ujthg(path))); }
            catch (FileSystemException e) { throw e.ozelu(); }
        }

        /// <summary>
        /// Returns the names of files (including their paths) that match the specified search pattern in the specified directory.
        /// </summary>
        /// <param name="path">The directory from which to retrieve the files.</param>
        /// <param name="searchPattern">The search string to match against the names of files in path. This parameter supports wildcards '*' and '?'.</param>
        /// <returns>A list of VFile names in the specified path.</returns>
        public static string[] GetFiles(string path, string searchPattern)
        {
            try { return swhhl.yzjwh.rldjs<string>(EnumerateFiles(swhhl.djdmc.ujthg(path), searchPattern)); }
            catch (FileSystemException e) { throw e.ozelu(); }
        }

        /// <summary>
        /// Returns the names of files (including their paths) that match the specified search pattern in the directory and, optionally, its subdirectories.
        /// </summary>
        /// <param name="path">The directory from which to retrieve the files.</param>
        /// <param name="searchPattern">The search string to match against the names of files in path. This parameter supports wildcards '*' and '?'.</param>
        /// <param name="searchOption">One of the SearchOption values that specifies whether the search operation should include only the current directory or should include all subdirectories.</param>
        /// <returns>A list of VFile names in the specified path.</returns>
        public static string[] GetFiles(string path, string searchPattern, SearchOption searchOption)
        {
            try { return swhhl.yzjwh.rldjs<string>(EnumerateFiles(swhhl.djdmc.ujthg(path), searchPattern, searchOption)); }
            catch (FileSystemException e) { throw e.ozelu(); }
        }

        /// <summary>
        /// Returns the names of all files (including their paths) and the names of the subdirectories (including their paths) in the specified directory.
        /// </summary>
        /// <param name="path">The directory from which to retrieve the files and directories.</param>
        /// <returns>An array of the names of files and subdirectories in the specified directory.</returns>
        public static string[] GetFileSystemEntries(string path)
        {
            try { return swhhl.yzjwh.rldjs<string>(EnumerateFileSystemEntries(swhhl.djdmc.ujthg(path))); }
            catch (FileSystemException e) { throw e.ozelu(); }
        }

        /// <summary>
        /// Returns the names of all files (including their paths) and the names of the subdirectories (including their paths) that match the specified search pattern in the specified directory.
        /// </summary>
        /// <param name="path">The directory from which to retrieve the files and directories.</param>
        /// <param name="searchPattern">The search string to match against the names of subdirectories in path. This parameter supports wildcards '*' and '?'.</param>
        /// <returns>An array of the names of files and subdirectories in the specified directory.</returns>
        public static string[] GetFileSystemEntries(string path, string searchPattern)
        {
            try { return swhhl.yzjwh.rldjs<string>(EnumerateFileSystemEntries(swhhl.djdmc.ujthg(path), searchPattern)); }
            catch (FileSystemException e) { throw e.ozelu(); }
        }

        /// <summary>
        /// Returns the names of files and subdirectories that match the specified search pattern in the current directory, and optionally searches subdirectories.
        /// </summary>
        /// <param name="path">The directory from which to retrieve the files and directories.</param>
        /// <param name="searchPattern">The search string to match against the names of subdirectories in path. This parameter supports wildcards '*' and '?'.</param>
        /// <param name="searchOption">One of the SearchOption values that specifies whether the search operation should include only the current directory or should include all subdirectories.</param>
        /// <returns>An array of the names of files and subdirectories that match the search criteria.</returns>
        public static string[] GetFileSystemEntries(string path, string searchPattern, SearchOption searchOption)
        {
            try { return swhhl.yzjwh.rldjs<string>(EnumerateFileSystemEntries(swhhl.djdmc.ujthg(path), searchPattern, searchOption)); }
            catch (FileSystemException e) { throw e.ozelu(); }
        }

        /// <summary>
        /// Retrieves the names of the logical drives on this computer.
        /// </summary>
        /// <returns>An array of type string where each element contains the name of a logical drive.</returns>
        public static string[] GetLogicalDrives()
        {
            // Create the drives strings.
            try { return swhhl.yzjwh.rldjs<string>(swhhl.yzjwh.hrwps<string, string>(swhhl.phsnf.bfcrf(), drive => drive + swhhl.djdmc.imrdg)); }
            catch (FileSystemException e) { throw e.ozelu(); }
        }

        /// <summary>
        /// Retrieves the parent directory of the specified path.
        /// </summary>
        /// <param name="path">The path for which to retrieve the parent directory.</param>
        /// <returns>An object that is a parent directory of the specified path.</returns>
        public static VDirectoryInfo GetParent(string path)
        {
            try
            {
                // A root path has no parent, so null is returned instead of throwing.
                var fullPath = swhhl.djdmc.ujthg(path); swhhl.rzxkw.ozorl(fullPath); if (swhhl.djdmc.quyps(fullPath)) { return null; }
                // When the parent is itself a root, it is passed through mfixr before the
                // VDirectoryInfo is built.
                string parentPath = swhhl.djdmc.ekieo(fullPath); if (swhhl.djdmc.quyps(parentPath)) { parentPath = swhhl.djdmc.mfixr(parentPath); }
                return new VDirectoryInfo(parentPath);
            }
            catch (FileSystemException e) { throw e.ozelu(); }
        }

        /// <summary>
        /// Moves a file or a directory and its contents to a new location.
        /// </summary>
        /// <param name="sourceDirName">The path of the file or directory to move.</param>
        /// <param name="destDirName">The path to the new location for sourceDirName.</param>
        public static void Move(string sourceDirName, string destDirName)
        {
            try
            {
                string sourcePath = swhhl.djdmc.ujthg(sourceDirName);
                string destPath = swhhl.djdmc.ujthg(destDirName);

                swhhl.rzxkw.ozorl(sourcePath);
                swhhl.rzxkw.ozorl(destPath);

                // case-insensitive comparison
                if (sourcePath.Equals(destPath, StringComparison.OrdinalIgnoreCase))
                    throw new IOException(SameDirectoryMessage);

                string parentPath = swhhl.djdmc.ekieo(sourcePath);
                // The source's parent is checked before the source itself, so a missing parent is
                // reported with the parent path.
                if (!((swhhl.srpsr)fileSystem).tivyt((swhhl.ghgjg)parentPath)) { throw new DirectoryNotFoundException(swhhl.uaoox.srcms(fplms, (object)parentPath)); }
                if (!((swhhl.srpsr)fileSystem).tivyt((swhhl.ghgjg)sourcePath)) { throw new DirectoryNotFoundException(swhhl.uaoox.srcms(fplms, (object)sourcePath)); }

                var sourceNode = ((swhhl.srpsr)fileSystem).aznbu((swhhl.ghgjg)sourcePath);
                // A source that is a file is handed to VFile.Move and none of the directory checks
                // below apply.
                if (sourceNode.vcihb) { VFile.Move(sourcePath, destPath); return; }

                string destParentPath = swhhl.djdmc.ekieo(destPath);
                // The destination's parent must already exist and be a directory; Move never
                // creates intermediate directories.
                if (!((swhhl.srpsr)fileSystem).tivyt((swhhl.ghgjg)destParentPath)) { throw new DirectoryNotFoundException(swhhl.uaoox.srcms(fplms, (object)destParentPath)); }
                var destParent = swhhl.bunxv.uoiwh(fileSystem, (swhhl.ghgjg)destParentPath);
                // A destination parent that exists but is not a directory is also reported as not
                // found.
                if (null == destParent || !destParent.lxoyt) { throw new DirectoryNotFoundException(swhhl.uaoox.srcms(fplms, (object)destParentPath)); }

                // When source and destination share the same parent, the move becomes a rename in
                // place.
                if (sourceNode.cysun.xgjml.Equals(destParent.cysun)) { sourceNode.yqjhn(swhhl.djdmc.qdldn(destPath)); return; }

                // The node returned here is the one to rename; sourceNode is not used after this
                // point.
                var movedNode = sourceNode.cytzj(destParent);

                string newName = swhhl.djdmc.qdldn(destPath);
                string oldName = swhhl.djdmc.qdldn(sourcePath);
                // Names are compared ordinally here, so a case-only change such as "a" to "A"
                // still renames after the move.
                if (!newName.Equals(oldName, StringComparison.Ordinal)) { movedNode.yqjhn(newName); }
            }
            catch (FileSystemException e) { throw e.ozelu(); }
        }

        static swhhl.nvojl CreateDirectoryNodes(string path)
        {
            var current = ((swhhl.srpsr)swhhl.phsnf.pslag(swhhl.djdmc.nneqk(path))).burqk();
            string name = swhhl.djdmc.qdldn(path);
            // Segments are walked after skipping the first SegmentsToSkip (1) of them, because the
            // walk starts from the root node of the path's drive.
            using (var segments = swhhl.yzjwh.hzxsl<string>(swhhl.djdmc.fwrlt(path), SegmentsToSkip).GetEnumerator())
            {
                while (segments.MoveNext())
                {
                    string segment = segments.Current;
                    // Child names are matched ordinally ignoring case, so "Docs" finds an existing
                    // "docs" instead of creating a sibling.
                    var child = swhhl.yzjwh.vyhnc<swhhl.nvojl>(current.rptim(), directory => directory.hlkku.Equals(segment, StringComparison.OrdinalIgnoreCase));

                    if (null == child)
                    {
                        // When no directory child matches, a symlink with the segment's name is
                        // tried, and its target is used only if it is a directory.
                        var links = current.tlhym(NodeType.Symlink);

                        var link = swhhl.yzjwh.vyhnc<swhhl.ntvjs>(links, entry => entry.hlkku.Equals(segment, StringComparison.OrdinalIgnoreCase)) as swhhl.shzee;
                        if (null != link) { child = link.nnupq as swhhl.nvojl; }
                    }

                    // A missing segment is created under the current node; nothing is created for
                    // segments already found directly or through a link.
                    if (null == child) { child = ((swhhl.ybjns)fileSystem).nsfjt(segment, (swhhl.nvojl)swhhl.waolr.anwqi(current), swhhl.rzxkw.ufhtl); }
                    // Only calls zitjv on a child whose vvtjk is false, so existing directories
                    // are not touched again.
                    if (!child.vvtjk()) { child.zitjv(); }
                    current = child;
                }
            }

            // The last name is always created and zitjv is called without the check used for
            // intermediate segments.
            var created = ((swhhl.ybjns)fileSystem).nsfjt(name, (swhhl.nvojl)swhhl.waolr.anwqi(current), swhhl.rzxkw.ufhtl);
            created.zitjv();
            return created;
        }

        static IEnumerable<string> EnumerateEntries(string path, string searchPattern, swhhl.kgbsq<swhhl.nvojl, IEnumerable<swhhl.ntvjs>> selector)
        {
            // Validates the path before the existence test, so a malformed path fails here rather
            // than as not found.
            swhhl.rzxkw.ozorl(path);
            if (!((swhhl.srpsr)fileSystem).tivyt((swhhl.ghgjg)path)) { throw new System.IO.DirectoryNotFoundException(swhhl.uaoox.srcms(fplms, (object)path)); }

            var directory = GetDirectoryNode(path);
            // This is an iterator, so the checks above run on the first MoveNext, not when the
            // method is called. A FileSystemException raised then escapes the try/catch of the
            // public Enumerate* callers unconverted. The Get* methods do catch it, because they
            // consume the sequence inside their own try.
            foreach (var entry in swhhl.djdmc.uvbrd<swhhl.ntvjs>(selector(directory), searchPattern, item => item.hlkku)) { yield return entry.cysun.zphof; }
        }

        static swhhl.nvojl GetDirectoryNode(string path)
        {
            try
            {
                var node = swhhl.bunxv.uoiwh(fileSystem, (swhhl.ghgjg)path);
                // A null lookup result becomes an IOException, while a MissingNodeException from
                // the same lookup becomes a DirectoryNotFoundException.
                if (null == node) { throw new System.IO.IOException(swhhl.uaoox.srcms(fplms, (object)path)); }
                return node;
            }
            catch (MissingNodeException) { throw new System.IO.DirectoryNotFoundException(swhhl.uaoox.srcms(fplms, (object)path)); }
        }

        static void DeleteDirectory(string path, bool onlyIfEmpty)
        {
            swhhl.rzxkw.ozorl(path);
            // Existence is checked first so a missing path reports DirectoryNotFoundException
            // before any node is resolved.
            if (!((swhhl.srpsr)fileSystem).tivyt((swhhl.ghgjg)path)) { throw new DirectoryNotFoundException(swhhl.uaoox.srcms(fplms, (object)path)); }

            var node = swhhl.bunxv.uoiwh(fileSystem, (swhhl.ghgjg)path);
            // The lookup can still return null after the existence check, and that case is
            // reported as not found too.
            if (null == node) { throw new DirectoryNotFoundException(swhhl.uaoox.srcms(fplms, (object)path)); }

            // A node that is not a directory is rejected with the same non-empty message. The
            // emptiness test only applies when onlyIfEmpty is true, so a recursive delete removes
            // the node with its contents.
            if (!node.lxoyt || (onlyIfEmpty && swhhl.yzjwh.axllr<swhhl.ntvjs>(node.ciiqx()))) { throw new System.IO.IOException(swhhl.uaoox.srcms(DirectoryNotEmptyMessage, (object)path)); }
            node.bvtyd();
        }

        static swhhl.nvojl RepelteDorde(swhhl.nvojl node, string path)
        {
            // Only re-resolves when the node's own path text differs from the requested path,
            // ignoring case. For example, "C:\Data" and "c:\data" keep the node, while a path
            // reached through a link is resolved again against its drive root.
            if (!((object)node.cysun).ToString().Equals(path, StringComparison.OrdinalIgnoreCase)) { node = (swhhl.nvojl)swhhl.waolr.ruwtq(node, (swhhl.ghgjg)path, swhhl.phsnf.pslag(swhhl.djdmc.nneqk(path))); }
            return node;
        }

        static IEnumerable<swhhl.ntvjs> GetTopDirectories(swhhl.nvojl directory) { return swhhl.yzjwh.dnvdj<swhhl.ntvjs>(swhhl.waolr.diynq(directory)); }
        /// <summary>
        /// This level's directories come first, then each subdirectory's full subtree in turn,
        /// depth first.
        /// </summary>
        static IEnumerable<swhhl.ntvjs> GetAllDirectories(swhhl.nvojl directory) { return swhhl.yzjwh.cfxeh<swhhl.ntvjs>(swhhl.yzjwh.dnvdj<swhhl.ntvjs>(swhhl.waolr.diynq(directory)), swhhl.yzjwh.iqbgr<swhhl.nvojl, swhhl.ntvjs>(swhhl.waolr.diynq(directory), subdirectory => GetAllDirectories(subdirectory))); }
        static IEnumerable<swhhl.ntvjs> GetTopFiles(swhhl.nvojl directory) { return swhhl.yzjwh.dnvdj<swhhl.ntvjs>(swhhl.waolr.mnwnd(directory)); }
        /// <summary>
        /// Files of this level come first, then the files of each subdirectory, found recursively
        /// through the subdirectories.
        /// </summary>
        static IEnumerable<swhhl.ntvjs> GetAllFiles(swhhl.nvojl directory) { return swhhl.yzjwh.cfxeh<swhhl.ntvjs>(swhhl.yzjwh.dnvdj<swhhl.ntvjs>(swhhl.waolr.mnwnd(directory)), swhhl.yzjwh.iqbgr<swhhl.nvojl, swhhl.ntvjs>(swhhl.waolr.diynq(directory), subdirectory => GetAllFiles(subdirectory))); }
        /// <summary>
        /// Only file entries with tbypv set are dropped; directories are always kept and listed
        /// before files.
        /// </summary>
        static IEnumerable<swhhl.ntvjs> GetTopEntries(swhhl.nvojl directory) { return swhhl.yzjwh.vbqbg<swhhl.ntvjs>(swhhl.yzjwh.cfxeh<swhhl.ntvjs>(swhhl.yzjwh.dnvdj<swhhl.ntvjs>(swhhl.waolr.diynq(directory)), swhhl.yzjwh.dnvdj<swhhl.ntvjs>(swhhl.waolr.mnwnd(directory))), entry => !entry.tbypv); }
        /// <summary>
        /// Per level, the order is directories, then filtered files, then each subdirectory's
        /// entries recursively. The same tbypv filter applies only to files.
        /// </summary>
        static IEnumerable<swhhl.ntvjs> GetAllEntries(swhhl.nvojl directory) { return swhhl.yzjwh.cfxeh<swhhl.ntvjs>(swhhl.yzjwh.dnvdj<swhhl.ntvjs>(swhhl.waolr.diynq(directory)), swhhl.yzjwh.cfxeh<swhhl.ntvjs>(swhhl.yzjwh.vbqbg<swhhl.ntvjs>(swhhl.yzjwh.dnvdj<swhhl.ntvjs>(swhhl.waolr.mnwnd(directory)), entry => !entry.tbypv), swhhl.yzjwh.iqbgr<swhhl.nvojl, swhhl.ntvjs>(swhhl.waolr.diynq(directory), subdirectory => GetAllEntries(subdirectory)))); }
    }
}
