using System;
using ModuleShared;

namespace LocalFileBackupPlugin;

/// <summary>
/// A backup's record: what it is, who took it, where it is stored, its sizes and hash, and the backup it is a delta
/// of. Saved in the store's Backups.json and inside the backup's own archive.
/// </summary>
public class BackupManifest
{
    public Guid Id { get; set; } = Guid.NewGuid();
    public string Name { get; set; }
    public string Description { get; set; }
    public string TakenBy { get; set; }
    public string ModuleName { get; set; }
    public DateTime Timestamp { get; set; } = DateTime.UtcNow;
    public bool Sticky { get; set; }
    public bool CreatedAutomatically { get; set; }
    public bool StoredLocally { get; set; }
    public bool StoredRemotely { get; set; }
    public long TotalSizeBytes { get; set; }
    public long CompressedSizeBytes { get; set; }
    public string HashSHA1 { get; set; }
    public SupportedOS SourceOS { get; set; }
    public Guid? ParentManifest { get; set; }

    /// <summary>The archive's file name in the store, made from the backup's id.</summary>
    public string Filename => $"{Id}.zip";
}
