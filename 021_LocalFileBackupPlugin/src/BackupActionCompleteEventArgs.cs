/*
 * Event data for backup lifecycle events: it exposes a few read-only values from the wrapped
 * manifest, plus an optional reason text.
 */
using System;

namespace LocalFileBackupPlugin;

public class BackupActionCompleteEventArgs : EventArgs
{
    /// <summary>
    /// Kept private so handlers see only the projected values below, which are read from the
    /// manifest on each access.
    /// </summary>
    private BackupManifest Manifest { get; }

    public string Id => this.Manifest.Id.ToString();
    public string Filename => this.Manifest.Filename;
    public string Reason { get; }
    public bool WasCreatedAutomatically => this.Manifest.CreatedAutomatically;

    public BackupActionCompleteEventArgs(BackupManifest Manifest, string? Reason = "")
    {
        this.Manifest = Manifest;
        this.Reason = Reason;
    }
}
