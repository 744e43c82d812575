using System;

namespace LocalFileBackupPlugin;

/// <summary>
/// A backup action that starts, completes or fails, with the backup's manifest and, for a failure, why.
/// </summary>
public class BackupStatusChangeEventArgs : EventArgs
{
    public BackupManifest Manifest { get; }
    public BackupAction Action { get; }
    public string Reason { get; }

    public BackupStatusChangeEventArgs(BackupManifest manifest, BackupAction action, string reason = "")
    {
        Manifest = manifest;
        Action = action;
        Reason = reason;
    }
}
