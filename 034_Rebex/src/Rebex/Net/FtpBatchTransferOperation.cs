namespace Rebex.Net
{
  /// <summary>
  /// Batch operation identificator.
  /// </summary>
  public enum FtpBatchTransferOperation
  {
    /// <summary>
    /// Hierarchy retrieval started.
    /// </summary>
    HierarchyRetrievalStarted = 0x01,

    /// <summary>
    /// Hierarchy retrieved.
    /// </summary>
    HierarchyRetrieved,  

    /// <summary>
    /// Hierarchy retrieval failed.
    /// </summary>
    HierarchyRetrievalFailed,  

    /// <summary>
    /// File transfer started.
    /// </summary>
    FileProcessingStarted,

    /// <summary>
    /// File transfer in progress.
    /// </summary>
    FileTransferStarting,

    /// <summary>
    /// File transferred.
    /// </summary>
    FileTransferred,

    /// <summary>
    /// File skipped.
    /// </summary>
    FileSkipped,

    /// <summary>
    /// File transfer failed.
    /// </summary>
    FileProcessingFailed,

    /// <summary>
    /// Directory transfer started.
    /// </summary>
    DirectoryProcessingStarted,

    /// <summary>
    /// Directory created.
    /// </summary>
    DirectoryCreated,

    /// <summary>
    /// Directory skipped.
    /// </summary>
    DirectorySkipped,

    /// <summary>
    /// Directory transfer failed.
    /// </summary>
    DirectoryProcessingFailed,

    /// <summary>
    /// File deleted.
    /// </summary>
    FileDeleted = 0x0E,

    /// <summary>
    /// Directory deleted.
    /// </summary>
    DirectoryDeleted,

    /// <summary>
    /// Directory retrieval started (recursive listing etc.).
    /// </summary>
    DirectoryRetrievalStarted,

    /// <summary>
    /// Directory retrieved.
    /// </summary>
    DirectoryRetrieved,

    /// <summary>
    /// Directory retrieval skipped.
    /// </summary>
    DirectoryRetrievalSkipped,

    /// <summary>
    /// Directory retrieval failed.
    /// </summary>
    DirectoryRetrievalFailed,
  }
}
