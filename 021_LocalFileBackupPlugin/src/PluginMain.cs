/*
 * Plugin entry point that wires the backup provider into the host. The constructor loads Settings,
 * builds the BackupProvider and WebMethods, and subscribes to the provider's starting, completed
 * and failed events so it can re-raise them as schedulable events. InitAsync registers the
 * provider as a feature, initialises it and then hands the WebMethods to the host; PostInitAsync
 * can publish the backup folder through the virtual directory service. Scheduled tasks funnel into
 * WebMethods.TakeBackup and RestoreBackup, and TakeBackup can stop and restart the application
 * around the backup itself. The settings, provider and web methods are shared by all these paths.
 */
using ModuleShared;
using System;
using System.IO;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalneMexagerPlugin;

namespace LocalFileBackupPlugin;


public sealed class PluginMain : AMPPlugin, IDisposable
{
    private readonly Settings settings;
    private readonly WebMethods methods;
    private readonly BackupProvider provider;

    private readonly ILogger log;
    private readonly IFeatureManager features;
    private readonly IRunningTasksManager tasks;
    private readonly IApplicationWrapper app;
    private readonly IPluginMessagePusher messages;
    /// <summary>
    /// Stays null unless Storage.UseVDS is set and PostInitAsync obtains the service.
    /// </summary>
    private IVirtualDirectoryService? vds;

    public PluginMain(
        ILogger log, IConfigSerializer config, IPlatformInfo currentPlatform, 
        IRunningTasksManager tasks, IFeatureManager features, IApplicationWrapper app,
        IPluginMessagePusher messages, IAMPInstanceInfo instanceInfo)
    {
        this.settings = config.Load<Settings>();

        // The origin directory replaces the application's base directory only when
        // OverrideOriginDirectory is true; when it is false, OriginDirectory is ignored even if
        // filled in.
        string appBaseDirectory = this.settings.Storage.OverrideOriginDirectory ? this.settings.Storage.OriginDirectory : app.BaseDirectory;

        this.provider = new(this.settings, appBaseDirectory, tasks, messages, log, app, currentPlatform, instanceInfo);
        this.features = features;
        this.log = log;
        this.tasks = tasks;
        this.app = app;
        this.messages = messages;

        // The namespace of the application wrapper's runtime type becomes the module name that
        // WebMethods writes into each new BackupManifest; the null-forgiving operator assumes that
        // type has a namespace.
        methods = new(this.provider, app.GetType().Namespace!, log, tasks);

        this.features = features;

        // The handlers are attached here, before InitAsync runs the provider, so any events the
        // provider raises during its initialisation are already forwarded.
        this.provider.BackupActionComplete += Provider_BackupActionComplete;
        this.provider.BackupActionStarting += Provider_BackupActionStarting;
        this.provider.BackupActionFailed += Provider_BackupActionFailed;
    }

    private void Provider_BackupActionFailed(object? sender, BackupStatusChangeEventArgs e)
    {
        // A failure is reported twice: to schedule triggers through BackupFailed with the
        // provider's reason, and as a pushed "BackupFailed" message that carries the backup name
        // and reason, links to the backups list view and is given -1 as its expiry.
        this.BackupFailed?.Invoke(this, new BackupActionCompleteEventArgs(e.Manifest, e.Reason));
        this.messages.Push("BackupFailed", new { e.Manifest.Name, e.Reason },
            expireAfterSeconds: -1, link: "LocalFileBackup.Backup.ViewBackupsList");
    }

    private void Provider_BackupActionStarting(object? sender, BackupStatusChangeEventArgs e)
    {
        // Starting events reuse the completion args type, so handlers get the same manifest fields
        // plus the provider's reason.
        this.BackupStarting?.Invoke(this, new BackupActionCompleteEventArgs(e.Manifest, e.Reason));
    }

    private void Provider_BackupActionComplete(object? sender, BackupStatusChangeEventArgs e)
    {
        // Only Archive and Restore raise events; TransferRemote and TransferLocal completions fall
        // through the switch without one. No reason is passed, so Reason is the empty default.
        switch (e.Action)
        {
            case BackupAction.Archive:
                this.TakeBackupComplete?.Invoke(this, new BackupActionCompleteEventArgs(e.Manifest));

                // An automatic archive raises both TakeBackupComplete and ScheduledBackupComplete,
                // in that order; a manual one raises only the first.
                if (e.Manifest.CreatedAutomatically)
                {
                    this.ScheduledBackupComplete?.Invoke(this, new BackupActionCompleteEventArgs(e.Manifest));
                }

                break;
            case BackupAction.Restore:
                this.RestoreBackupComplete?.Invoke(this, new BackupActionCompleteEventArgs(e.Manifest));
                break;
        }
    }

    public override bool HasFrontendContent => true;

    public override IEnumerable<SettingStore> SettingStores => [this.settings];

    public override async Task<WebMethodsBase> InitAsync()
    {
        // The provider is registered as a feature before its own InitAsync is awaited, so it is
        // already registered even if that initialisation throws.
        this.features.RegisterFeature<BackupProvider>(this.provider);

        await this.provider.InitAsync();

        return this.methods;
    }

    [ScheduleableEvent("A backup has started.")]
    public event EventHandler<BackupActionCompleteEventArgs>? BackupStarting;

    [ScheduleableEvent("A backup has failed.")]
    public event EventHandler<BackupActionCompleteEventArgs>? BackupFailed;

    [ScheduleableEvent("A backup finishes archiving.")]
    public event EventHandler<BackupActionCompleteEventArgs>? TakeBackupComplete;

    [ScheduleableEvent("A scheduled backup finishes archiving.")]
    public event EventHandler<BackupActionCompleteEventArgs>? ScheduledBackupComplete;

    [ScheduleableEvent("A backup finishes restoring.")]
    public event EventHandler<BackupActionCompleteEventArgs>? RestoreBackupComplete;

    /// <summary>
    /// Named by the ScheduleableTask attribute on TakeBackup to supply parameters the scheduler
    /// must hold fixed. When the application is IQuiescable and reports BackupRequiresServerStop,
    /// ShutdownForBackup is locked to "true", with the key matched case-insensitively. Any other
    /// instance, including one that is not a PluginMain, gets an empty dictionary.
    /// </summary>
    public static IReadOnlyDictionary<string, LockedParamInfo> GetLockedBackupParams(object instance)
    {
        // we implicitly lock the shutdown flag if the application doesn't support backups while running.
        if (instance is PluginMain main && main.app is IQuiescable q && q.BackupRequiresServerStop)
        {
            return new Dictionary<string, LockedParamInfo>(StringComparer.OrdinalIgnoreCase)
            {
                ["ShutdownForBackup"] = new LockedParamInfo("The application does not support backing up while running.", "true")
            };
        }

        return new Dictionary<string, LockedParamInfo>();
    }

    [ScheduleableTask("Take a backup", "Backups", null, false, false, null, nameof(GetLockedBackupParams))]
    public ActionResult TakeBackup(
        TriggerInfo source, 
        [ParameterDescription("Stop and restart the server around the backup.")] bool ShutdownForBackup = false, 
        [ParameterDescription("Whether to store the backup locally.")] bool Local = true,
        [ParameterDescription("Whether to store the backup in S3.")] bool S3 = false,
        [ParameterDescription("A 'sticky' backup will not be automatically deleted by retention policies.")] bool Sticky = false,
        [ParameterDescription("A server is 'dirty' if AMP sees a player join since the last time a backup was taken or if the instance has been fully restarted.")] bool DirtyOnly = false)
    {
        // The application is stopped here only when the caller asks for it and the application
        // does not itself require a stop. When BackupRequiresServerStop is true, the else branch
        // passes ShutdownForBackup straight to the provider as AllowServerStop instead.
        if (ShutdownForBackup && !(this.app is IQuiescable q && q.BackupRequiresServerStop))
        {
            return this.tasks.RunAsync(async task =>
            {
                // Only the Ready state counts as running, so an application stopped here from any
                // other non-Stopped state is not started again afterwards.
                bool wasRunning = (this.app.State == ApplicationState.Ready);

                if (this.app.State != ApplicationState.Stopped)
                {
                    // ShutdownTimeout is in seconds and the call takes milliseconds: the default
                    // 60 becomes 60000.
                    await this.app.StopAndWaitAsync((this.settings.Limits.ShutdownTimeout * 1000));
                }

                // The final argument is true, which lets the provider stop the server as well. If
                // the result is not a RunningTask, nothing is awaited and the restart still
                // follows.
                if (this.methods.TakeBackup("Scheduled Backup", source.Description, Sticky, Local, S3, true, DirtyOnly, true) is RunningTask t)
                {
                    await t.WaitForCompletionAsync(0);
                }

                if (wasRunning)
                {
                    await this.app.Start();
                }

                // When reached, the wrapper task ends as Completed whatever the backup's own
                // outcome was.
                task.End(TaskState.Completed, "");
            });
        }
        else
        {
            return this.methods.TakeBackup("Scheduled Backup", source.Description, Sticky, Local, S3, true, DirtyOnly, ShutdownForBackup);
        }
    }

    [Obsolete("Use TakeBackup with ShutdownForBackup=true instead.")]
    [ScheduleableTask("Shut the server down, take a backup, and start it up again.", "Backups")]
    public ActionResult TakeBackupWhileDown(
        TriggerInfo source, 
        [ParameterDescription("Whether to restart the server even if it's not running.")] bool RestartEvenIfNotRunning,
        [ParameterDescription("Whether to store the backup locally.")] bool Local = true,
        [ParameterDescription("Whether to store the backup in S3.")] bool S3 = false,
        [ParameterDescription("A 'sticky' backup will not be automatically deleted by retention policies.")] bool Sticky = false,
        [ParameterDescription("A server is 'dirty' if AMP sees a player join since the last time a backup was taken or if the instance has been fully restarted.")] bool DirtyOnly = false)
    {
        return this.tasks.RunAsync(async task =>
        {
            // Same stop, backup and restart sequence as TakeBackup, but the provider is told not
            // to stop the server itself (final argument false). RestartEvenIfNotRunning can also
            // start an application that was not Ready beforehand.
            bool wasRunning = (this.app.State == ApplicationState.Ready);

            if (this.app.State != ApplicationState.Stopped)
            {
                await this.app.StopAndWaitAsync((this.settings.Limits.ShutdownTimeout * 1000));
            }

            if (this.methods.TakeBackup("Scheduled Backup", source.Description, Sticky, Local, S3, true, DirtyOnly, false) is RunningTask t)
            {
                await t.WaitForCompletionAsync(0);
            }

            if (wasRunning || RestartEvenIfNotRunning)
            {
                await this.app.Start();
            }

            task.End(TaskState.Completed, "");
        });
    }

    [Obsolete("This method is deprecated, use TakeBackup instead.")]
    [ScheduleableTask("Take a sticky backup", "Backups")]
    public ActionResult TakeStickyBackup(
        TriggerInfo source, 
        bool Local = true,
        bool S3 = false,
        bool DirtyOnly = false)
    {
        // Equivalent to TakeBackup with Sticky fixed to true and no server stop.
        return this.methods.TakeBackup("Scheduled Backup", source.Description, true, Local, S3, true, DirtyOnly, false);
    }

    [ScheduleableTask("Restore a backup", "Backups")]
    public ActionResult RestoreBackup(string BackupId)
    {
        // Scheduled tasks supply the ID as text, so it is parsed here. A malformed value fails
        // before any lookup, and a well-formed but unknown ID fails inside
        // WebMethods.RestoreBackup. Existing data is kept, because the DeleteExistingData default
        // of false applies.
        if (!Guid.TryParse(BackupId, out Guid id))
        {
            return ActionResult.FailureReason("The supplied backup ID is not a valid GUID.");
        }

        return this.methods.RestoreBackup(id);
    }

    public override async Task PostInitAsync()
    {
        if (this.settings.Storage.UseVDS)
        {
            // If no service is returned, the null-conditional call below skips registration.
            this.vds = this.features.RequestFeature<IVirtualDirectoryService>();

            // A bad StoragePath only logs an error plus debug exception details and is not
            // rethrown, so start-up continues without the LocalBackups directory.
            try
            {
                this.vds?.RegisterDirectory("LocalBackups", new DirectoryInfo(this.provider.StoragePath));
            }
            catch (Exception e)
            {
                this.log.Error($"Unable to add default directory store of {this.provider.StoragePath} (is the path format valid?) - {e.Message}");
                this.log.WriteExceptionDebug(e);
            }
        }
    }

    public void Dispose()
    {
        // Disposing the plugin disposes the provider it created.
        this.provider?.Dispose();
    }
}
