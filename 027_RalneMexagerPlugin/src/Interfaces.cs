/*
 * Declares two service contracts: one keeps named base directories and resolves directories or
 * files under those names, the other performs file and folder operations such as copying,
 * renaming, trashing, archiving and chunked transfer, reporting most outcomes as ActionResult.
 */
namespace RalneMexagerPlugin
{
    using ModuleShared;
    using System.Collections.Generic;
    using System.IO;
    using WebMethods;
    using System.Threading.Tasks;

    public interface IVirtualDirectoryService
    {
        void RegisterDirectory(string Name, DirectoryInfo BaseDirectory);
        void RegisterRange(IEnumerable<KeyValuePair<string, DirectoryInfo>> Values);
        IReadOnlyDictionary<string, DirectoryInfo> Directories { get; }
        bool ExclusiveMode { get; set; }
        /// <summary>
        /// SubDirectory is optional, so callers may resolve just the registered base directory.
        /// </summary>
        DirectoryInfo GetDirectory(string Name, string SubDirectory = "");
        FileInfo GetFile(string Name, string FilePath = "");
        void RemoveDirectory(string Name);
        void RemoveAll();
    }

    public interface IVirtualFileService
    {
        ActionResult CopyFile(string Origin, string TargetDirectory);
        /// <summary>
        /// throwIfNotExists defaults to false, so callers must opt in to get an exception for a
        /// missing file.
        /// </summary>
        FileInfo GetFile(string Filename, bool throwIfNotExists = false);
        DirectoryInfo GetDirectory(string Directory, bool throwIfNotExists = false);
        Task<ActionResult> CreateArchive(string PathToArchive);
        ActionResult CreateDirectory([NotNullOrEmpty] string NewPath);
        ActionResult ExtractArchive(string ArchivePath, string DestinationPath = null);
        Task<IEnumerable<DirectoryListing>> GetDirectoryListing(string Dir);
        /// <summary>
        /// Reads a slice given by Position and Length.
        /// </summary>
        FileChunkData GetFileChunk(string Filename, long Position, int Length);
        ActionResult RenameDirectory([ParameterDescription("The full path to the old directory")] string oldDirectory, [ParameterDescription("The name component of the new directory (not the full path)")] string NewDirectoryName);
        ActionResult RenameFile(string Filename, string NewFilename);
        ActionResult TrashDirectory(string DirectoryName);
        ActionResult TrashFile(string Filename);
        /// <summary>
        /// Writes Data as a string at Offset; FinalChunk marks the last piece of the upload.
        /// </summary>
        Task<ActionResult> WriteFileChunk(string Filename, string Data, long Offset, bool FinalChunk);
    }
}
