/*
 * Exposes backup operations as JSON methods, each gated by a BackupPermissions value and
 * delegating to the shared BackupProvider. Restore and stickiness look the backup up in the
 * provider's BackupList here, while deletion and S3 transfers pass the Guid straight to the
 * provider. TakeBackup builds the BackupManifest from caller input and the current session; it and
 * RestoreBackup are also the paths PluginMain's scheduled tasks use.
 */
using ModuleShared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;

namespace LocalFileBackupPlugin;

public class WebMethods : WebMethodsBase
{
    private readonly BackupProvider provider;
    /// <summary>
    /// Comes from PluginMain's application wrapper namespace and is stamped into each new manifest
    /// as ModuleName.
    /// </summary>
    private readonly string moduleName;
    private readonly ILogger log;
    private readonly IRunningTasksManager tasks;

    public WebMethods(BackupProvider provider, string moduleName, ILogger log, IRunningTasksManager tasks)
    {
        this.provider = provider;
        this.moduleName = moduleName;
        this.log = log;
        this.tasks = tasks;
    }

    /// <summary>
    /// Members are referenced by RequiresPermissions on the methods below.
    /// </summary>
    [PermissionNodeName("Backups")]
    public enum BackupPermissions
    {
        ViewBackupsList,
        CreateBackup,
        DeleteBackup,
        RestoreBackup,
        ToggleStickiness,
        ArchiveBackup,
        TransferBackup,
    }

    [RequiresPermissions(BackupPermissions.ViewBackupsList)]
    [JSONMethod]
    public void RefreshBackupList()
    {
        this.provider.RefreshBackupList();
    }

    [RequiresPermissions(BackupPermissions.TransferBackup)]
    [JSONMethod]
    public Task<RunningTask> UploadToS3(Guid BackupId)
    {
        return this.provider.UploadToS3(BackupId);
    }

    [RequiresPermissions(BackupPermissions.TransferBackup)]
    [JSONMethod]
    public RunningTask DownloadFromS3(Guid BackupId)
    {
        return this.provider.DownloadFromS3(BackupId, false);
    }

    [RequiresPermissions(BackupPermissions.DeleteBackup)]
    [JSONMethod]
    public Task<ActionResult> DeleteFromS3(Guid BackupId)
    {
        return this.provider.DeleteS3Backup(BackupId);
    }

    [RequiresPermissions(BackupPermissions.ViewBackupsList)]
    [JSONMethod]
    public IEnumerable<BackupManifest> GetBackups()
    {
        return this.provider.BackupList;
    }

    [RequiresPermissions(BackupPermissions.ViewBackupsList)]
    [JSONMethod]
    public bool BackupWillStopServer() => this.provider.WillStopServerForBackup;

    [RequiresPermissions(BackupPermissions.RestoreBackup)]
    [JSONMethod]
    public ActionResult RestoreBackup(Guid BackupId, bool DeleteExistingData = false)
    {
        // Linear search by Id over the provider's current list; an ID missing from it fails with a
        // message before the provider is called.
        var restore = this.provider.BackupList.FirstOrDefault(l => l.Id.Equals(BackupId));

        if (restore == null)
        {
            return ActionResult.FailureReason("The supplied backup ID does not exist.");
        }

        return this.provider.RestoreBackup(restore, DeleteExistingData);
    }

    [RequiresPermissions(BackupPermissions.DeleteBackup)]
    [JSONMethod]
    public ActionResult DeleteLocalBackup(Guid BackupId)
    {
        return this.provider.DeleteLocalBackup(BackupId);
    }

    [RequiresPermissions(BackupPermissions.ToggleStickiness)]
    [JSONMethod]
    public ActionResult SetBackupSticky(Guid BackupId, bool Sticky)
    {
        // Same lookup as RestoreBackup; once the manifest is found, the method reports Success
        // because SetBackupSticky returns nothing here.
        var manifest = this.provider.BackupList.FirstOrDefault(l => l.Id.Equals(BackupId));

        if (manifest == null)
        {
            return ActionResult.FailureReason("The supplied backup ID does not exist.");
        }

        this.provider.SetBackupSticky(manifest, Sticky);

        return ActionResult.Success;
    }

    [RequiresPermissions(BackupPermissions.CreateBackup)]
    [JSONMethod]
    public ActionResult TakeBackup(string Title, string Description, bool Sticky, bool Local = true, bool S3 = false, bool WasCreatedAutomatically = false, bool DirtyOnly = false, bool AllowServerStop = false)
    {
        // Requesting neither destination is treated as a local backup rather than an error.
        if (!Local && !S3)
        {
            Local = true;
        }

        // A blank or whitespace title becomes "Manual Backup", and TakenBy falls back to "SYSTEM"
        // when there is no current session. For example, Title "  " with Local and S3 both false
        // yields a local backup named "Manual Backup".
        var manifest = new BackupManifest()
        {
            Name = string.IsNullOrWhiteSpace(Title) ? "Manual Backup" : Title,
            Description = Description,
            TakenBy = AmpSession.Current?.Username ?? "SYSTEM",
            Sticky = Sticky,
            ModuleName = moduleName,
            CreatedAutomatically = WasCreatedAutomatically
        };

        // DirtyOnly and AllowServerStop are passed through unchanged for the provider to act on.
        return this.provider.TakeBackup(manifest, Local, S3, DirtyOnly, AllowServerStop);
    }
}
