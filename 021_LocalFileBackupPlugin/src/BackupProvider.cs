/*
 * Manages backups of an application directory. It scans the source tree into a file list that
 * honours layered exclusion rules, and it compresses that list into a zip in a local store along
 * with an embedded JSON manifest. Every backup is recorded in a Guid-keyed manifest dictionary
 * that is persisted to a JSON file. The constructor loads that dictionary and reconciles it with
 * the zip files on disk, and InitAsync reconciles it with an S3 bucket. TakeBackup lets only one
 * backup run at a time through a one-slot semaphore and runs DoTakeBackup, which checks limits,
 * cycles old backups, optionally quiesces the app and stages files, then zips the files and
 * optionally uploads them. The restore, delete, sticky and S3 transfer paths all change the shared
 * dictionary and then rewrite the store file.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Amazon;
using Amazon.Runtime;
using Amazon.S3;
using Amazon.S3.Model;
using Amazon.S3.Transfer;
using LocalFileBackupPlugin;

using ModuleShared;
using Newtonsoft.Json;

namespace LocalFileBackupPlugin
{
    /// <summary>
    /// Holds the manifest dictionary and the injected host services. Consumers learn about archive
    /// and restore progress through the three BackupAction events, beyond each method's returned
    /// result.
    /// </summary>
    public sealed class BackupProvider : IDisposable
    {
        /// <summary>
        /// Name of the JSON file under StorePath that holds the whole serialised Manifests
        /// dictionary. ReadBackupsList reads it, and WriteBackupsListAsync replaces it in full.
        /// </summary>
        private const string ManifestStoreFile = "Backups.json";
        /// <summary>
        /// Name of the zip entry in which every archive carries its own serialised manifest.
        /// GetManifestFromFile reads it back to rebuild dictionary entries for zips that are
        /// missing from the store file. Its extension is in IgnoreExtensions, so such a file lying
        /// in the source tree is never captured.
        /// </summary>
        private const string ManifestDataEntryName = "__AMPBackupManifest.ampjson";
        /// <summary>
        /// Keyed by manifest Id. A manifest's StoredLocally and StoredRemotely flags record where
        /// its archive lives, and the delete paths drop an entry once both flags are false.
        /// ReadBackupsList leaves this non-null on each of its return paths.
        /// </summary>
        private Dictionary<Guid, BackupManifest> Manifests;
        /// <summary>
        /// Root of the tree that BuildFileList scans and that DoExtractBackup extracts into.
        /// </summary>
        public string SourcePath { get; set; }

        /// <summary>
        /// Matched against FileInfo.Extension with the default string equality, which is ordinal
        /// and case-sensitive. For example, ".tmp" is skipped but ".TMP" is not.
        /// </summary>
        private static readonly string[] IgnoreExtensions = { ".lck", ".lock", ".backupExclude", ".autoExclude", ".ampjson", ".pending", ".tmp" };
        /// <summary>
        /// Matched against the bare directory name at any depth, also case-sensitively. A directory
        /// named "backups" anywhere in the tree is never entered, and none of its files are
        /// captured.
        /// </summary>
        private static readonly string[] IgnoreDirectories = { ".trash", "temp", "backup", "backups" };

        /// <summary>
        /// Shared file-eligibility check: the file must exist, have content, match none of the supplied
        /// exclusion patterns, not carry an ignored extension and not have an accompanying <c>.lck</c> file.
        /// </summary>

        private static bool IsFileEligible(FileInfo f, List<Regex> Exclusions)
        {
            // Zero-length files always fail this check, so empty files never appear in a backup or
            // in the delete-first list on restore. Exclusion patterns are tested against the file
            // name only, not its path. For example, "world.dat" is rejected whenever
            // "world.dat.lck" exists beside it.
            return f.Exists
                && f.Length > 0
                && !Exclusions.Exists(e => e.IsMatch(f.Name))
                && !IgnoreExtensions.Contains(f.Extension)
                && !File.Exists(f.FullName + ".lck");
        }
        /// <summary>
        /// Recomputed from StorePath on every access, so reassigning StorePath redirects later
        /// reads and writes of the store file.
        /// </summary>
        private string StoreFile => Path.Combine(StorePath, ManifestStoreFile);
        /// <summary>
        /// Assigned once from StoragePath in the constructor. ReadBackupsList and
        /// WriteBackupsListAsync create the directory when it is missing.
        /// </summary>
        public string StorePath { get; set; }
        /// <summary>
        /// A fresh snapshot, ordered newest first. Code that takes FirstOrDefault of this list gets
        /// the newest backup, and later changes to Manifests do not show in a list fetched earlier.
        /// </summary>
        public IReadOnlyList<BackupManifest> BackupList => Manifests.Values.OrderByDescending(m => m.Timestamp).ToList().AsReadOnly();
        /// <summary>
        /// Initial count 1 and maximum 1. TakeBackup calls Wait(0), so a second request fails at
        /// once instead of queuing, and the release sits in the finally of the task body.
        /// </summary>
        private readonly SemaphoreSlim BackupConcurrencyCheck = new SemaphoreSlim(1, 1);
        private readonly IRunningTasksManager tasks;
        private readonly Settings settings;
        private readonly ILogger log;
        private readonly IPlatformInfo platform;
        private readonly IAMPInstanceInfo instance;
        private readonly IQuiescable appQuiesce;
        private readonly IHasSimpleUserList appUserList;
        /// <summary>
        /// Set only after the bucket was listed, and created if needed, without error, so a failed
        /// check is retried on the next call. Nothing in this class sets it back to false.
        /// </summary>
        private bool BucketPresenceHasBeenChecked;

        /// <summary>
        /// Starting is raised for archives once DoTakeBackup has passed its destination and
        /// base-exclusion checks, and for restores before the task starts. Failed is raised only by
        /// the archive path.
        /// </summary>
        public event EventHandler<BackupStatusChangeEventArgs> BackupActionStarting;
        public event EventHandler<BackupStatusChangeEventArgs> BackupActionComplete;
        public event EventHandler<BackupStatusChangeEventArgs> BackupActionFailed;

        /// <summary>
        /// When appUserList is null, the null-conditional comparison yields false, so only
        /// UserHasJoined decides. Any user who is online also counts as dirty, even if no join was
        /// seen.
        /// </summary>
        public bool ServerIsDirty => appUserList?.Users.Count > 0 || UserHasJoined;
        /// <summary>
        /// False whenever the application object does not implement IQuiescable.
        /// </summary>
        public bool WillStopServerForBackup => appQuiesce?.BackupRequiresServerStop ?? false;

        /// <summary>
        /// Starts true, so the first dirty-only backup after startup always runs. The UserJoins
        /// handler sets it, and only a completed DoTakeBackup clears it.
        /// </summary>
        public bool UserHasJoined { get; set; } = true;

        private enum BackupTierLocation
        {
            Local,
            Remote
        }

        /// <summary>
        /// One retention level for SelectTieredBackups. GetPeriodStart maps a timestamp to the
        /// start of its period, which serves as the grouping key, and MaxBackups caps the keep set
        /// while this tier is processed.
        /// </summary>
        private sealed class BackupTier
        {
            public TimeSpan Period { get; set; }
            public int MaxBackups { get; set; }
            public Func<DateTime, DateTime> GetPeriodStart { get; set; }
        }

        /// <summary>
        /// One directory's exclusion rules from either <c>backupExclusions.conf</c> (manual) or
        /// <c>backupExclusionsAuto.conf</c> (automatic). <see cref="Patterns"/> are the compiled glob rules
        /// that match file and directory names in that directory.
        /// <see cref="SkipDir"/> is set when the line is the bare <c>.</c> token, marking the directory
        /// itself as one to skip entirely (no files captured, no recursion into it).
        /// </summary>
        private record ExclusionEntry(bool SkipDir, List<Regex> Patterns);

        /// <summary>
        /// Run a full or delta (<paramref name="basedOn"/> non-<see langword="null"/>) file-walk and emit
        /// progress updates to the supplied task.
        /// </summary>
        /// <param name="task">Where progress updates are pushed.</param>
        private void PrepareFileListForDirectory(DirectoryInfo Parent, List<FileInfo> FileList, int MaxDepth = 8, RunningTask task = null, BackupManifest basedOn = null, Dictionary<string, ExclusionEntry> manualExclusions = null, Dictionary<string, ExclusionEntry> autoExclusions = null)
        {
            // MinValue guarantees that the first unforced update passes the one-second throttle.
            var lastStatusUpdate = DateTime.MinValue;
            // Running total across all directories visited. It feeds both Description and Speed.
            var discoveredFiles = 0;

            // Local function so that it can share lastStatusUpdate and discoveredFiles with the
            // loop below. It does nothing when no task was supplied.
            void UpdateScanProgress(bool force = false)
            {
                if (task == null)
                {
                    return;
                }

                // Ticks are throttled to one per second unless forced. Always call PushUpdates (not just Description change):
                // speed during discovery must be emitted even when Description is unchanged, otherwise the UI and client see no ticks.
                var now = DateTime.UtcNow;
                if (!force)
                {
                    if ((now - lastStatusUpdate).TotalSeconds < 1)
                    {
                        return;
                    }
                }

                // Only a tick that is actually pushed resets the throttle window, so a skipped
                // tick never delays the next one.
                lastStatusUpdate = now;
                task.Description = $"Scanning files... {discoveredFiles}";
                task.Speed = $"Found {discoveredFiles} files";
                task.PushUpdates(true);
            }
            // An explicit stack gives a depth-first walk without recursion, so deep trees do not
            // grow the call stack. Popping is LIFO, so the last subdirectory pushed is visited
            // first.
            var toScan = new Stack<DirectoryInfo>();
            // Opened only for delta scans. The finally block disposes it, so the zip handle is
            // released on cancellation and on exceptions too.
            ZipArchive previousArchive = null;
            // Depth is measured in path segments. For example, "/srv/app" splits into 3 parts and
            // "/srv/app/a/b" into 5, giving a relative depth of 2.
            var rootDepth = Parent.FullName.Split(Path.DirectorySeparatorChar).Length;
            try
            {
                if (basedOn != null)
                {
                    // The previous archive is resolved under StorePath by file name, so basedOn
                    // must have its zip on local disk. Otherwise OpenRead throws before any
                    // directory is scanned.
                    var previousArchiveFile = Path.Combine(StorePath, basedOn.Filename);
                    previousArchive = ZipFile.OpenRead(previousArchiveFile);
                }

                // Full scans pass IsFileEligible directly. Delta scans wrap it so that files
                // matching basedOn are dropped.
                Func<FileInfo, List<Regex>, bool> fileFilter = (basedOn == null) ? IsFileEligible : (f, Exclusions) =>
                {
                    if (!IsFileEligible(f, Exclusions))
                    {
                        return false;
                    }

                    // Copied into a local so the lambda reads a single value even though
                    // previousArchive is a captured variable.
                    ZipArchive _previousArchive = previousArchive;
                    if (_previousArchive == null)
                    {
                        return true; // No previous archive, include based on normal criteria
                    }

                    // Converts the absolute path to an archive-style key. For example,
                    // "/srv/app/world/level.dat" under root "/srv/app" becomes "world/level.dat",
                    // and "\" becomes "/" on Windows.
                    var entry = _previousArchive.GetEntry(f.FullName.Replace(Parent.FullName + Path.DirectorySeparatorChar, "").Replace(Path.DirectorySeparatorChar, '/'));

                    // Include files that were not part of the previous backup
                    if (entry == null)
                    {
                        return true;
                    }

                    // Include if the entry is newer than the last backup
                    if (entry.LastWriteTime.UtcDateTime > basedOn.Timestamp)
                    {
                        return true;
                    }

                    // A cheap length comparison decides most changed files before any file content
                    // is read.
                    if (entry.Length != f.Length)
                    {
                        return true;
                    }

                    // Include if the file content has changed (CRC Check)
                    using var currentFile = new FileStream(f.FullName, FileMode.Open, FileAccess.Read, FileShare.Read);
                    if (entry.Crc32 != Crc32.Compute(currentFile))
                    {
                        return true; // File content has changed
                    }

                    return false; // Ignore unchanged files
                };

                // The walk starts at the root, which maps to the "." key in both exclusion maps.
                toScan.Push(Parent);
                while (toScan.Count != 0)
                {
                    // Cancellation is checked once per directory. Returning still runs the finally
                    // block, and BuildFileList then discards the partial FileList.
                    if (task.CancelPending)
                    {
                        return;
                    }
                    UpdateScanProgress();

                    var current = toScan.Pop();
                    // Compared with rootDepth below to limit how far subdirectories are
                    // enumerated.
                    var depth = current.FullName.Split(Path.DirectorySeparatorChar).Length;
                    // A fresh list for each directory, so patterns apply only to names directly
                    // inside the directory whose conf key matched. Subdirectories do not inherit
                    // them.
                    var Exclusions = new List<Regex>();

                    // Resolve the path of this directory back to a relative path for the exclusion lookup (e.g., "world_nether/DIM-1").
                    var relativeDir = Path.GetRelativePath(Parent.FullName, current.FullName);

                    // Manual exclusions from backupExclusions.conf are checked first. They represent the operator's explicit intent and stack with the automatic layer below.
                    if (manualExclusions != null && manualExclusions.TryGetValue(relativeDir, out var mEntry))
                    {
                        // A SkipDir marker (a bare "." line under this directory) tells us to drop the directory wholesale before we even enumerate its children.
                        if (mEntry.SkipDir)
                        {
                            this.log.Debug($"Skipping {current.FullName} (excluded in backupExclusions.conf)");
                            continue;
                        }

                        Exclusions.AddRange(mEntry.Patterns);
                    }
                    // Auto layer: applied before the subdirectories below are enumerated, so its patterns also keep matching subfolders out of the scan.
                    if (autoExclusions != null && settings.Limits.UseAutomaticExclusions && autoExclusions.TryGetValue(relativeDir, out var aEntry))
                    {
                        if (aEntry.SkipDir)
                        {
                            this.log.Debug($"Skipping {current.FullName} (excluded in backupExclusionsAuto.conf)");
                            continue;
                        }

                        Exclusions.AddRange(aEntry.Patterns);
                    }
                    // Subdirectories are pushed only while the relative depth is at most MaxDepth.
                    // With MaxDepth 8, directories at depth 9 still have their files collected,
                    // but nothing below them is entered.
                    if ((depth - rootDepth) <= MaxDepth)
                    {
                        // Subdirectory names are filtered by this directory's patterns and by
                        // IgnoreDirectories before they are pushed. An excluded subdirectory is
                        // therefore never popped, and its own conf entries never apply.
                        current.EnumerateDirectories().Where(d => !Exclusions.Exists(e => e.IsMatch(d.Name)) && !IgnoreDirectories.Contains(d.Name)).ForEach(toScan.Push);
                    }

                    // ToList runs fileFilter now, including any CRC reads for delta scans, so the
                    // count added next is the real number of files kept.
                    var filesInCurrent = current.EnumerateFiles().Where(f => fileFilter(f, Exclusions)).ToList();
                    FileList.AddRange(filesInCurrent);
                    discoveredFiles += filesInCurrent.Count;
                    UpdateScanProgress();
                }
            }
            finally
            {
                // The forced tick ignores the throttle, so the final count is shown after
                // completion, cancellation or an exception.
                UpdateScanProgress(true);
                previousArchive?.Dispose();
            }
        }

        /// <summary>
        /// Recomputed on each read from the configured store path and the instance name, instance
        /// Id and AppName members. AppName is the namespace of the application object's type, or
        /// null when it is not IQuiescable.
        /// </summary>
        public string StoragePath => new { instance.InstanceName, instance.InstanceId, AppName = appQuiesce?.GetType().Namespace }.MergeMembersIntoFormat(settings.Storage.StorePath, false);

        /// <summary>
        /// Kept separate from the constructor because S3 reconciliation is asynchronous.
        /// VerifyBucketFiles returns success without contacting S3 when UseS3Storage is off or S3
        /// is not fully configured.
        /// </summary>
        public async Task InitAsync()
        {
            await VerifyBucketFiles();
        }

        /// <summary>
        /// Instantiate a new backup provider instance.
        /// </summary>
        /// <param name="settings">The backup plugin settings object.</param>
        /// <param name="TargetPath">The target path of the application to be backed up.</param>
        /// <param name="tasks">AMP's IRunningTasksManager implementation.</param>
        /// <param name="log">AMP's ILogger implementation.</param>
        /// <param name="app">AMP's IApplication implementation.</param>
        public BackupProvider(Settings settings, string TargetPath, IRunningTasksManager tasks, IPluginMessagePusher messages, ILogger log, IApplicationWrapper app, IPlatformInfo platform, IAMPInstanceInfo instance)
        {
            // Assignment order matters: instance and appQuiesce must be set before StoragePath is
            // read, and StorePath and log before ReadBackupsList runs.
            this.SourcePath = TargetPath;
            this.tasks = tasks;
            this.settings = settings;
            this.log = log;
            this.platform = platform;
            this.instance = instance;
            // Both casts yield null when the application lacks the interface, and later code
            // checks for null before using either.
            this.appQuiesce = app as IQuiescable;
            this.appUserList = app as IHasSimpleUserList;
            this.StorePath = StoragePath;
            ReadBackupsList();
            // Joins set UserHasJoined, which makes ServerIsDirty true for dirty-only backups.
            if (appUserList != null)
            {
                appUserList.UserJoins += AppUserList_UserJoins;
            }
        }

        private void AppUserList_UserJoins(object sender, UserEventArgs e)
        {
            this.UserHasJoined = true;
        }

        /// <summary>
        /// Whitespace-only values count as missing. The bucket name and region are not part of this
        /// check.
        /// </summary>
        private bool IsS3Configured()
        {
            return !string.IsNullOrWhiteSpace(settings.Cloud.S3AccessKey)
                && !string.IsNullOrWhiteSpace(settings.Cloud.S3SecretKey)
                && !string.IsNullOrWhiteSpace(settings.Cloud.S3ServiceURL);
        }

        /// <summary>
        /// After one successful check, later calls return success without contacting S3 again.
        /// </summary>
        private async Task<ActionResult> CheckBucketExists()
        {
            if (this.BucketPresenceHasBeenChecked)
            {
                return ActionResult.Success;
            }

            if (!IsS3Configured())
            {
                this.log.Warning("S3 storage is enabled but is not fully configured (missing URL, access key, or secret key). S3 features will be unavailable.");
                return ActionResult.FailureReason("S3 is not fully configured.");
            }

            string bucketName = settings.Cloud.SanitisedBucketName;

            // The pattern requires at least one character, so an empty sanitised name is rejected
            // here before any client is created.
            var valid = new Regex("^[a-z0-9\\-\\.]+$", RegexOptions.IgnoreCase);
            if (!valid.IsMatch(bucketName))
            {
                return ActionResult.FailureReason("The bucket name must only contain lower case letters (a-z), numbers (0-9), periods (.) and hyphens (-).");
            }

            using var s3 = GetS3Client();
            try
            {
                // The 30-second limit applies only to listing buckets. PutBucketAsync below is
                // given no token and so relies on the client's two-hour timeout.
                using var cts = new CancellationTokenSource(TimeSpan.FromSeconds(30));
                var buckets = await s3.ListBucketsAsync(cts.Token);
                // Bucket names are compared case-insensitively against the listing.
                if (buckets.Buckets.Find(b => b.BucketName.Equals(bucketName, StringComparison.InvariantCultureIgnoreCase)) == null)
                {
                    var request = new PutBucketRequest()
                    {
                        BucketName = bucketName
                    };
                    try
                    {
                        await s3.PutBucketAsync(request);
                    }
                    catch (Exception e)
                    {
                        log.Warning($"Failed to create S3 bucket {bucketName}. Please check your permissions and bucket name.");
                        log.WriteExceptionDebug(e);
                        return ActionResult.FailureReason("Unable to create S3 bucket. Please check your permissions and bucket name.");
                    }
                }

                // Reached both when the bucket was found and when it was just created.
                this.BucketPresenceHasBeenChecked = true;

                return ActionResult.Success;
            }
            catch (Exception e)
            {
                log.Warning($"Failed to check S3 bucket {bucketName} existence. Please check your permissions and bucket name.");
                log.WriteException(e);
                return ActionResult.FailureReason(e.Message);
            }
        }

        /// <summary>
        /// Brings the dictionary into line with the bucket. Zips in the bucket that are unknown
        /// here get their ".manifest" sidecar downloaded and added. Remote flags are cleared for
        /// zips no longer in the bucket, and entries that are then stored nowhere are dropped.
        /// </summary>
        private async Task<ActionResult> VerifyBucketFiles()
        {
            if (!settings.Cloud.UseS3Storage)
            {
                return ActionResult.Success;
            }

            if (!IsS3Configured())
            {
                log.Warning("S3 storage is enabled but is not fully configured (missing URL, access key, or secret key). Skipping bucket verification.");
                return ActionResult.Success;
            }

            var createStatus = await CheckBucketExists();
            if (!createStatus.Status)
            {
                return createStatus;
            }

            using var s3 = GetS3Client();

            string bucketName;
            List<string> missingFromBucket;
            //Get all files in bucket
            bucketName = settings.Cloud.SanitisedBucketName;
            var listRequest = new ListObjectsV2Request()
            {
                BucketName = bucketName
            };
            // A null S3Objects collection becomes an empty list, so an empty bucket leads to no
            // downloads and to every remote flag being cleared.
            var objects = (await s3.ListObjectsV2Async(listRequest)).S3Objects ?? [];
            // Only ".zip" keys count as backups. Each sidecar is found by appending ".manifest" to
            // its zip key, which is the same key scheme UploadToS3 writes.
            var bucketFiles = objects.Where(o => o.Key.EndsWith(".zip")).Select(o => o.Key).ToList();
            // Matching is done on file names, not manifest Ids.
            var manifestsWithRemote = Manifests.Values.Where(m => m.StoredRemotely).Select(m => m.Filename).ToList();

            // Files in the bucket that not in the manifest. These are to be downloaded
            var missing = bucketFiles.Except(manifestsWithRemote).ToList();
            // Files in the manifest that are not in the bucket. These are to be marked as not stored remotely
            missingFromBucket = manifestsWithRemote.Except(bucketFiles).ToList();

            // Local entries whose zip is present in the bucket are flagged as remote as well.
            Manifests.Values.Where(m => !m.StoredRemotely && bucketFiles.Exists(b => b == m.Filename)).ToList().ForEach(r => r.StoredRemotely = true);
            if (missing.Count != 0)
            {
                this.log.Info($"Found {missing.Count} files in the bucket that are not in the manifest. Downloading manifest files...");
                foreach (var missingFile in missing)
                {
                    var manifestRequest = new GetObjectRequest()
                    {
                        BucketName = bucketName,
                        Key = missingFile + ".manifest"
                    };
                    try
                    {
                        // A missing sidecar makes GetObjectAsync throw, and the catch below logs
                        // the error and skips that zip.
                        var response = await s3.GetObjectAsync(manifestRequest);
                        using var reader = new StreamReader(response.ResponseStream);
                        var manifest = JsonConvert.DeserializeObject<BackupManifest>(await reader.ReadToEndAsync());
                        if (manifest == null)
                        {
                            this.log.Warning($"Failed to parse manifest for {missingFile}. Skipping...");
                            continue;
                        }
                        // The flags are forced because the archive itself was not downloaded,
                        // whatever flags the sidecar JSON carried.
                        manifest.StoredRemotely = true;
                        manifest.StoredLocally = false;
                        // Add throws when the Id is already present, and the catch below turns
                        // that into a logged skip.
                        this.Manifests.Add(manifest.Id, manifest);
                    }
                    catch (Exception ex)
                    {
                        this.log.Warning($"Failed to download manifest for {missingFile}. Skipping...");
                        this.log.WriteException(ex);
                        continue;
                    }
                }
            }

            // Next step is to update the manifest to remove any files that are in the manifest but not in the bucket
            if (missingFromBucket.Count != 0)
            {
                this.log.Info($"Found {missingFromBucket.Count} files in the manifest that are not in the bucket. Updating manifest entries...");
                foreach (var missingFile in missingFromBucket)
                {
                    // The first entry whose Filename matches is taken, and only its flags change.
                    var entry = this.Manifests.Values.FirstOrDefault(m => m.Filename == missingFile);
                    if (entry == null)
                    {
                        this.log.Warning($"Failed to find manifest for {missingFile}. Skipping...");
                        continue;
                    }
                    entry.StoredRemotely = false;
                    // StoredRemotely was just cleared, so this test reduces to whether the archive
                    // is also absent locally.
                    if (!entry.StoredLocally && !entry.StoredRemotely)
                    {
                        this.log.Info($"Deleting manifest for {missingFile} as it is not stored locally or remotely.");
                        this.Manifests.Remove(entry.Id);
                    }
                }
            }

            return ActionResult.Success;
        }

        /// <summary>
        /// Called by UploadToS3 before the count check, to free a slot for the upload according to
        /// ReplaceS3Policy.
        /// </summary>
        private async Task<ActionResult> RotateS3Backups()
        {
            if (!settings.Cloud.UseS3Storage)
            {
                log.Error("S3 backups are not enabled.");
                return ActionResult.FailureReason("S3 backups are not enabled.");
            }

            if (settings.Cloud.S3MaxBackupCount < 1)
            {
                log.Warning("Max S3 backups set less than 1.");
                return ActionResult.FailureReason("Max S3 backups set less than 1.");
            }

            // Newest first, so index ^1 is the oldest remote backup.
            var s3Backups = Manifests.Values.Where(m => m.StoredRemotely).OrderByDescending(m => m.Timestamp).ToList();
            // Rotation starts only once the remote count has reached the maximum. With a maximum
            // of 5, four remote backups cause no deletion, while five do.
            if (s3Backups.Count < settings.Cloud.S3MaxBackupCount)
            {
                log.Info("No need to rotate S3 backups. Backup count within max limit.");
                return ActionResult.Success;
            }

            switch (settings.Cloud.ReplaceS3Policy)
            {
                case Settings.BackupReplacePolicy.DoNothing:
                    log.Info("No need to rotate S3 backups. Replace policy set to DoNothing.");
                    return ActionResult.Success;
                case Settings.BackupReplacePolicy.ReplaceOldest:
                    log.Info("Rotating S3 backups by deleting the oldest backup.");
                    // Get the Oldest backup
                    var oldestBackup = s3Backups[^1];
                    var replaceOldResult = await this.DeleteS3Backup(oldestBackup.Id);
                    if (!replaceOldResult.Status)
                    {
                        return replaceOldResult;
                    }
                    return ActionResult.Success;
                case Settings.BackupReplacePolicy.KeepDeleting:
                    log.Info("Rotating S3 backups by deleting the oldest backups.");
                    // Keeps the newest Max-1 backups. With a maximum of 5 and seven remote
                    // backups, Skip(4) deletes three, which leaves one free slot. The first
                    // failure stops the loop, and earlier deletions stay done.
                    var backupsToDelete = s3Backups.Skip(settings.Cloud.S3MaxBackupCount - 1).ToList();
                    foreach (var backupToDelete in backupsToDelete)
                    {
                        var deleteResult = await this.DeleteS3Backup(backupToDelete.Id);
                        if (!deleteResult.Status)
                        {
                            return deleteResult;
                        }
                    }
                    return ActionResult.Success;
                default:
                    log.Error("Unknown S3 backup rotation policy.");
                    return ActionResult.FailureReason("Unknown S3 backup rotation policy.");
            }
        }

        /// <summary>
        /// Every validation failure returns a failed task before any S3 transfer starts. Rotation
        /// happens before the count and size checks, so it can delete remote backups even when a
        /// later check then refuses this upload.
        /// </summary>
        public async Task<RunningTask> UploadToS3(Guid ToArchive)
        {
            if (!settings.Cloud.UseS3Storage)
            {
                return RunningTask.FailureReason("S3 Backups are not enabled.");
            }

            if (!Manifests.TryGetValue(ToArchive, out BackupManifest toArchive))
            {
                return RunningTask.FailureReason("No such backup with this ID exists.");
            }

            if (toArchive.StoredRemotely)
            {
                return RunningTask.FailureReason("This backup is already stored remotely and cannot be archived.");
            }

            if (!toArchive.StoredLocally)
            {
                return RunningTask.FailureReason("This backup is not stored locally and cannot be archived.");
            }

            string bucketName = settings.Cloud.SanitisedBucketName;

            var valid = new Regex("^[a-z0-9\\-\\.]+$", RegexOptions.IgnoreCase);
            if (!valid.IsMatch(bucketName))
            {
                return RunningTask.FailureReason("The bucket name must only contain letters (a-Z), numbers (0-9), periods (.) and hyphens (-).");
            }

            var rotateResult = await RotateS3Backups();
            if (!rotateResult.Status)
            {
                return RunningTask.FailureReason(rotateResult.Reason);
            }

            log.Debug($"Backups stored remotely: {Manifests.Values.Count(m => m.StoredRemotely)}");
            log.Debug($"Max S3 backups: {settings.Cloud.S3MaxBackupCount}");

            // Checked again after rotation, because DoNothing or ReplaceOldest can leave the count
            // at the cap.
            if (Manifests.Values.Count(m => m.StoredRemotely) >= settings.Cloud.S3MaxBackupCount)
            {
                return RunningTask.FailureReason("The maximum number of remote backups has been reached. Please delete some S3 backups before archiving more.");
            }

            // The pool total sums CompressedSizeBytes over every manifest flagged as remote.
            long remoteBackupsTotalSize = Manifests.Values.Where(m => m.StoredRemotely).Sum(m => m.CompressedSizeBytes);
            long newRemoteTotalSize = remoteBackupsTotalSize + toArchive.CompressedSizeBytes;

            // The 1024L factors force long arithmetic. For example, 2048 MB gives 2,147,483,648
            // bytes, which is more than int.MaxValue.
            long maxTotalSize = settings.Cloud.S3MaxTotalSizeMB * 1024L * 1024L; // Convert MB to bytes
            long maxIndividualSize = settings.Cloud.S3MaxIndividualSizeMB * 1024L * 1024L; // Convert MB to bytes

            log.Debug($"Max S3 total size: {maxTotalSize}");
            log.Debug($"Total size of existing remote backups: {remoteBackupsTotalSize}");
            log.Debug($"Total size of remote backups including this one: {newRemoteTotalSize}");
            log.Debug($"Max S3 individual size: {maxIndividualSize}");
            log.Debug($"Size of this backup: {toArchive.CompressedSizeBytes}");

            // Only the existing total is compared with the pool limit. For example, with a 1000 MB
            // limit and 900 MB stored, a 300 MB backup passes this check.
            if (remoteBackupsTotalSize > maxTotalSize)
            {
                return RunningTask.FailureReason("The maximum storage pool size for S3 backups has been reached. Please delete some S3 backups or search for the \"S3 Backup Space Limit\" setting in the top right of AMP before archiving more.");
            }

            if (toArchive.CompressedSizeBytes > maxIndividualSize)
            {
                return RunningTask.FailureReason("This backup would exceed the \"S3 Max Individual Backup Size\" setting. Search for this setting in the top right of AMP to increase it.");
            }

            // Work from here on runs inside a running task, and its errors end that task as failed
            // instead of being returned to the caller.
            var task = tasks.CreateTask("Uploading Backup to S3", toArchive.Name, false, true).RunAsync(async t =>
            {
                try
                {
                    await CheckBucketExists();
                    var startTime = DateTime.UtcNow;
                    log.Activity($"Uploading backup {toArchive.Name} to S3.");
                    using var s3 = GetS3Client();
                    // Upload backup archive file
                    string filePath = Path.Combine(StorePath, toArchive.Filename);
                    // The 5 MB part size matches the S3 multipart minimum part size. The archive
                    // is keyed by its bare file name, so a given name can hold only one object in
                    // the bucket.
                    var request = new TransferUtilityUploadRequest
                    {
                        ContentType = "application/octet-stream",
                        BucketName = bucketName,
                        FilePath = filePath,
                        Key = toArchive.Filename,
                        CannedACL = S3CannedACL.Private,
                        PartSize = 5 * 1024 * 1024, // 5 MB parts for large files
                        StorageClass = ConvertToS3StorageClass(settings.Cloud.S3StorageClass),
                        DisablePayloadSigning = settings.Cloud.S3DisablePayloadSigning
                    };

                    // User metadata on the object records the backup's Id, original timestamp,
                    // name and description.
                    request.Metadata.Add("AMPBackupId", toArchive.Id.ToString());
                    request.Metadata.Add("OriginallyTakenOn", toArchive.Timestamp.ToString("O"));
                    request.Metadata.Add("AMPBackupName", toArchive.Name);
                    request.Metadata.Add("AMPBackupDescription", toArchive.Description);

                    EventHandler<UploadProgressArgs> progressHandler = (sender, e) =>
                    {
                        t.IsIndeterminate = false;
                        var timeElapsed = DateTime.UtcNow.Subtract(startTime);
                        // Speed is average bytes per second since startTime, and the ETA is the
                        // remaining bytes divided by that speed.
                        var s = ((e.TransferredBytes) / timeElapsed.TotalSeconds);
                        var timeRemaining = (e.TotalBytes - e.TransferredBytes) / s;
                        string fileSizeString = ModuleShared.Utilities.GetFriendlyFileSize(s, 2) + "/sec"; ;
                        // The cast truncates the ETA to whole seconds.
                        var timeRemainingSpan = new TimeSpan(0, 0, (int)timeRemaining);
#pragma warning disable CA1305 // Specify IFormatProvider
                        t.Speed = $"ETA {timeRemainingSpan} @{fileSizeString} - {ModuleShared.Utilities.GetFriendlyFileSize(e.TransferredBytes, 2)} / {ModuleShared.Utilities.GetFriendlyFileSize(e.TotalBytes, 2)}";
#pragma warning restore CA1305 // Specify IFormatProvider
                        t.ProgressPercent = e.PercentDone;
                    };
                    request.UploadProgressEvent += progressHandler;

                    using var fileTransferUtility = new TransferUtility(s3);

                    string manifestContent = JsonConvert.SerializeObject(toArchive);
                    // The manifest is uploaded from memory with the manifest's current flags,
                    // which have StoredRemotely still false at this point.
                    using var manifestInputStream = new MemoryStream(Encoding.UTF8.GetBytes(manifestContent));

                    var manifestRequest = new TransferUtilityUploadRequest
                    {
                        ContentType = "application/octet-stream",
                        BucketName = bucketName,
                        InputStream = manifestInputStream,
                        Key = toArchive.Filename + ".manifest",
                        CannedACL = S3CannedACL.Private,
                        PartSize = 5 * 1024 * 1024, // 5 MB parts
                        StorageClass = ConvertToS3StorageClass(settings.Cloud.S3StorageClass),
                        DisablePayloadSigning = settings.Cloud.S3DisablePayloadSigning
                    };

                    // The sidecar goes up before the archive. If the archive upload fails, only a
                    // ".manifest" object remains, and VerifyBucketFiles ignores it because only
                    // ".zip" keys count.
                    await fileTransferUtility.UploadAsync(manifestRequest);
                    await fileTransferUtility.UploadAsync(request);
                    // Detaches the handler once the transfer has finished.
                    request.UploadProgressEvent -= progressHandler;
                    // Set only after both uploads have succeeded, and then persisted.
                    toArchive.StoredRemotely = true;
                    await WriteBackupsListAsync();
                    t.ProgressPercent = 100;
                    t.End(ModuleShared.TaskState.Completed);
                }
                catch (Exception e)
                {
                    log.WriteException(e);
                    t.End(ModuleShared.TaskState.Failed, e.Message);
                }
            });
            await task.WaitForCompletionAsync(0);
            return task;
        }

        /// <summary>
        /// None maps to null, which leaves the request's storage class unset. Any enum value not
        /// listed throws.
        /// </summary>
        public static S3StorageClass ConvertToS3StorageClass(Settings.S3StorageClasses storageClass)
        {
            return storageClass switch
            {
                Settings.S3StorageClasses.None => null,
                Settings.S3StorageClasses.Standard => S3StorageClass.Standard,
                Settings.S3StorageClasses.IntelligentTiering => S3StorageClass.IntelligentTiering,
                Settings.S3StorageClasses.OneZoneInfrequentAccess => S3StorageClass.OneZoneInfrequentAccess,
                Settings.S3StorageClasses.Glacier => S3StorageClass.Glacier,
                Settings.S3StorageClasses.Snow => S3StorageClass.Snow,
                Settings.S3StorageClasses.Outposts => S3StorageClass.Outposts,
                Settings.S3StorageClasses.GlacierInstantRetrieval => S3StorageClass.GlacierInstantRetrieval,
                Settings.S3StorageClasses.DeepArchive => S3StorageClass.DeepArchive,
                Settings.S3StorageClasses.StandardInfrequentAccess => S3StorageClass.StandardInfrequentAccess,
                Settings.S3StorageClasses.ReducedRedundancy => S3StorageClass.ReducedRedundancy,
                _ => throw new ArgumentOutOfRangeException(nameof(storageClass), "Unknown storage class"),
            };
        }
        /// <summary>
        /// Validation failures return a failed task without creating one. Unlike UploadToS3, there
        /// is no UseS3Storage check.
        /// </summary>
        public RunningTask DownloadFromS3(Guid ArchiveToFetch, bool RemoveRemoteCopy = false)
        {
            if (!Manifests.TryGetValue(ArchiveToFetch, out BackupManifest toDownload))
            {
                return RunningTask.FailureReason("No such backup with this ID exists.");
            }

            if (toDownload.StoredLocally)
            {
                return RunningTask.FailureReason("This backup is already stored locally and cannot be archived.");
            }

            string bucketName = settings.Cloud.SanitisedBucketName;

            var valid = new Regex("^[a-z0-9\\-\\.]+$", RegexOptions.IgnoreCase);
            if (!valid.IsMatch(bucketName))
            {
                return RunningTask.FailureReason("The bucket name must only contain lower case letters (a-z), numbers (0-9), periods (.) and hyphens (-).");
            }

            // The delegate built by DownloadFromS3Async does the transfer. DoExtractBackup reuses
            // the same builder with its own task.
            return tasks.CreateTask("Downloading Backup from S3", toDownload.Name, false, true).RunAsync(DownloadFromS3Async(toDownload, bucketName, RemoveRemoteCopy));
        }

        /// <summary>
        /// Returns a delegate instead of running the download, so a task runner can execute it or a
        /// caller can invoke and await it directly.
        /// </summary>
        private Func<RunningTask, Task> DownloadFromS3Async(BackupManifest toDownload, string bucketName, bool RemoveRemoteCopy = false)
        {
            return async t =>
            {
                try
                {
                    var startTime = DateTime.UtcNow;
                    log.Activity($"Downloading backup {toDownload.Name} from S3.");
                    await CheckBucketExists();
                    using var s3 = GetS3Client();
                    // Download backup archive file
                    string filePath = Path.Combine(StorePath, toDownload.Filename);
                    var request = new TransferUtilityDownloadRequest
                    {
                        BucketName = bucketName,
                        FilePath = filePath,
                        Key = toDownload.Filename
                    };

                    EventHandler<WriteObjectProgressArgs> progressHandler = (sender, e) =>
                    {
                        t.IsIndeterminate = false;
                        var timeElapsed = DateTime.UtcNow.Subtract(startTime);
                        var s = ((e.TransferredBytes) / timeElapsed.TotalSeconds);
                        var timeRemaining = (e.TotalBytes - e.TransferredBytes) / s;
                        string fileSizeString = ModuleShared.Utilities.GetFriendlyFileSize(s, 2) + "/sec"; ;
                        var timeRemainingSpan = new TimeSpan(0, 0, (int)timeRemaining);
#pragma warning disable CA1305 // Specify IFormatProvider
                        t.Speed = $"ETA {timeRemainingSpan} @{fileSizeString} - {ModuleShared.Utilities.GetFriendlyFileSize(e.TransferredBytes, 2)} / {ModuleShared.Utilities.GetFriendlyFileSize(e.TotalBytes, 2)}";
#pragma warning restore CA1305 // Specify IFormatProvider
                        t.ProgressPercent = e.PercentDone;
                    };
                    request.WriteObjectProgressEvent += progressHandler;

                    using var fileTransferUtility = new TransferUtility(s3);
                    await fileTransferUtility.DownloadAsync(request);
                    request.WriteObjectProgressEvent -= progressHandler;
                    // Set only after the whole object has been written.
                    toDownload.StoredLocally = true;
                    if (RemoveRemoteCopy)
                    {
                        // When RemoveRemoteCopy is set the backup becomes local-only, and its
                        // flags are persisted below.
                        await s3.DeleteObjectAsync(bucketName, toDownload.Filename);
                        toDownload.StoredRemotely = false;
                    }
                    await WriteBackupsListAsync();
                    t.ProgressPercent = 100;
                    t.End(ModuleShared.TaskState.Completed);
                }
                catch (Exception e)
                {
                    log.WriteException(e);
                    t.End(ModuleShared.TaskState.Failed, e.Message);
                }
            };
        }

        /// <summary>
        /// Each caller gets a new client and disposes it with using. The two-hour timeout covers
        /// large transfers, and checksums are calculated and validated only when an operation
        /// requires them.
        /// </summary>
        private AmazonS3Client GetS3Client()
        {
            var config = new AmazonS3Config
            {
                ServiceURL = settings.Cloud.S3ServiceURL,
                AuthenticationRegion = settings.Cloud.S3AuthenticationRegion,
                ForcePathStyle = settings.Cloud.S3ForcePathStyle,
                RequestChecksumCalculation = RequestChecksumCalculation.WHEN_REQUIRED,
                ResponseChecksumValidation = ResponseChecksumValidation.WHEN_REQUIRED,
                Timeout = TimeSpan.FromHours(2)
            };

            return new AmazonS3Client(settings.Cloud.S3AccessKey, settings.Cloud.S3SecretKey, config);
        }

        /// <summary>
        /// Looks up the Id, then restores without deleting existing files first, using a new task.
        /// </summary>
        public ActionResult RestoreBackup(Guid BackupId)
        {
            if (!Manifests.TryGetValue(BackupId, out BackupManifest toRestore))
            {
                return ActionResult.FailureReason("No such backup with this ID exists.");
            }

            return RestoreBackup(toRestore);
        }

        /// <summary>
        /// Returns the task as soon as it starts, while extraction continues in the background.
        /// Completion raises BackupActionComplete, and a failure ends the task without raising
        /// BackupActionFailed.
        /// </summary>
        public ActionResult RestoreBackup(BackupManifest toRestore, bool deleteFirst = false, RunningTask task = null)
        {
            BackupActionStarting?.Invoke(this, new BackupStatusChangeEventArgs(toRestore, BackupAction.Restore));
            task ??= tasks.CreateTask("Restoring Backup", toRestore.Name);
            _ = task.RunAsync(async t => await DoExtractBackup(toRestore, deleteFirst, t));
            return task;
        }

        private async Task DoExtractBackup(BackupManifest toRestore, bool deleteFirst, RunningTask task)
        {
            // Passed to ExtractZipArchiveAsync, which is told whether the archive was just fetched
            // from S3.
            bool fetchedFromRemote = false;
            if (!toRestore.StoredLocally)
            {
                if (toRestore.StoredRemotely)
                {
                    var downloadTask = tasks.CreateTask("Downloading from S3", "Fetching backup to restore...", false, true);
                    // The delegate is invoked and awaited directly, with a separate task for
                    // download progress. The delegate catches its own errors and ends downloadTask
                    // itself, so this await completes either way.
                    await DownloadFromS3Async(toRestore, settings.Cloud.SanitisedBucketName, false)(downloadTask);
                    fetchedFromRemote = true;
                }
                else
                {
                    task.End(TaskState.Failed, "Backup manifest has no information on where to find this backup.");
                    return;
                }
            }

            // The files to delete come from BuildFileList, so excluded files, empty files and
            // files with a ".lck" partner survive the wipe.
            if (deleteFirst)
            {
                var existingFiles = BuildFileList(task, null);
                if (task.CancelPending)
                {
                    task.End(TaskState.Cancelled);
                    return;
                }

                // Deletion does not check cancellation once it has begun.
                existingFiles.ForEach(f => f.Delete());
            }

            if (task.CancelPending)
            {
                task.End(TaskState.Cancelled);
                return;
            }

            log.Activity($"Restoring Backup {toRestore.Name}");
            try
            {
                string archivePath = Path.Combine(StorePath, toRestore.Filename);
                await ModuleShared.Utilities.ExtractZipArchiveAsync(archivePath, SourcePath, null, null, null, true, fetchedFromRemote, task, null, false, null);
                task.End(TaskState.Completed);
                BackupActionComplete?.Invoke(this, new BackupStatusChangeEventArgs(toRestore, BackupAction.Restore));
            }
            catch (Exception e)
            {
                log.Error($"Failed to extract backup {toRestore.Name} - {e.Message}");
                log.WriteExceptionDebug(e);
                task.End(TaskState.Failed, "Failed to extract backup: " + e.Message);
            }
        }

        /// <summary>
        /// Parses an exclusions conf file (manual <c>backupExclusions.conf</c> or automatic <c>backupExclusionsAuto.conf</c>) into a per-directory map of compiled rules.
        /// </summary>
        /// <param name="confFile">Absolute path to the conf file. Missing files yield an empty map so callers can treat "no rules" and "no file" identically.</param>
        /// <remarks>
        /// This is intended to be executed once at the start of a backup rather than once per discovered folder.
        /// The map keys produced here are the directory paths relative to the backup base (with "." representing the base itself) that <see cref="ExclusionEntry"/> lookups expect later.
        /// </remarks>
        private static Dictionary<string, ExclusionEntry> LoadExclusionMap(string confFile)
        {
            // Directory keys are compared ignoring case, to match the lookups in
            // PrepareFileListForDirectory.
            var map = new Dictionary<string, ExclusionEntry>(StringComparer.OrdinalIgnoreCase);
            if (!File.Exists(confFile))
            {
                return map;
            }

            foreach (var raw in File.ReadAllLines(confFile))
            {
                // Only leading and trailing whitespace is trimmed. Spaces around the "|" become
                // part of the directory key or of the glob.
                var line = raw.Trim();
                if (string.IsNullOrEmpty(line) || line.StartsWith('#'))
                {
                    continue; // Blank line or '#' comment - entirely ignored.
                }

                // Lines must follow the form "<relative/dir>|<glob>". A line without '|' is silently ignored.
                // Splitting on the first '|' means the glob may itself contain '|'.
                int sep = line.IndexOf('|');
                if (sep < 0)
                {
                    continue;
                }

                // For example, "world_nether/DIM-1|*.tmp" gives the directory "world_nether/DIM-1"
                // and the glob "*.tmp", while "a|b|c" gives the directory "a" and the glob "b|c".
                string dir = line[..sep];
                string glob = line[(sep + 1)..];

                if (!map.TryGetValue(dir, out ExclusionEntry entry))
                {
                    // Every directory named in the file gets an entry, even when its only glob is
                    // blank and it ends up with no patterns.
                    entry = new ExclusionEntry(false, []);
                    map[dir] = entry;
                }

                if (glob == ".")
                {
                    // The with expression makes a new record that shares the same Patterns list.
                    // Globs listed before or after the "." line therefore still end up in the
                    // stored entry.
                    map[dir] = entry with { SkipDir = true };
                }
                else if (!string.IsNullOrWhiteSpace(glob))
                {
                    // Wildcard.ToRegex compiles the glob, and the result is tested against bare
                    // names in that directory.
                    entry.Patterns.Add(Wildcard.ToRegex(glob));
                }
            }

            return map;
        }

        /// <summary>
        /// Used for backups and for delete-first restores. On cancellation it returns an empty list
        /// instead of the partial one.
        /// </summary>
        public IEnumerable<FileInfo> BuildFileList(RunningTask task, BackupManifest basedOn = null)
        {
            var root = new DirectoryInfo(SourcePath);
            var discoveredList = new List<FileInfo>();

            // Load both conf layers once up front so the scan works from a single per-directory map. Each map is keyed by the directory path
            // relative to the backup base (with "." for the base itself) and stores one ExclusionEntry per directory. The automatic layer is consulted later in PrepareFileListForDirectory.
            Dictionary<string, ExclusionEntry> manualMap = null, autoMap = null;

            // Without an instance directory both maps stay null, and only IsFileEligible and
            // IgnoreDirectories filter the scan.
            if (!string.IsNullOrEmpty(instance?.InstanceDirectory))
            {
                manualMap = LoadExclusionMap(Path.Combine(instance.InstanceDirectory, "backupExclusions.conf"));
                autoMap = LoadExclusionMap(Path.Combine(instance.InstanceDirectory, "backupExclusionsAuto.conf"));
            }

            PrepareFileListForDirectory(root, discoveredList, settings.Limits.MaxDirectoryTraversalDepth, task, basedOn, manualMap, autoMap);
            if (task.CancelPending)
            {
                return [];
            }

            return discoveredList;
        }

        /// <summary>
        /// When dirtyOnly is set and nothing has changed, it returns success without taking a
        /// backup. The semaphore is taken before the task is created and is released only when the
        /// task body finishes.
        /// </summary>
        public ActionResult TakeBackup(BackupManifest manifest, bool local = true, bool s3 = false, bool dirtyOnly = false, bool allowServerStop = false)
        {
            if (dirtyOnly && !this.ServerIsDirty)
            {
                return ActionResult.Success;
            }

            // Wait(0) does not block, so an overlapping request fails at once.
            if (!BackupConcurrencyCheck.Wait(0))
            {
                return ActionResult.FailureReason("A backup is already in progress.");
            }

            var task = this.tasks.CreateTask("Creating Backup", "Building file list...", true, true);

            return task.RunAsync(async t =>
            {
                try
                {
                    await DoTakeBackup(manifest, t, local, s3, allowServerStop);
                }
                finally
                {
                    this.BackupConcurrencyCheck.Release();
                }
            });
        }

        /// <summary>
        /// Sizes are whole megabytes, with integer division rounding down. A backup is allowed when
        /// the local count is below MaxBackupCount and the existing total plus the new size is
        /// below MaxTotalSizeMB. For example, with a 1000 MB limit and 700 MB stored, a 200 MB
        /// backup is allowed but a 300 MB one is not. When AccountForCycling is set, a non-empty
        /// delete list also allows it.
        /// </summary>
        public bool MayTakeBackup(long newBackupSize, bool AccountForCycling = true)
        {
            var backups = BackupList.Where(l => l.StoredLocally).ToList();
            var totalSize = backups.Sum(b => b.TotalSizeBytes) / 1024 / 1024;
            return (backups.Count < settings.Limits.MaxBackupCount && totalSize < settings.Limits.MaxTotalSizeMB && (totalSize + newBackupSize) < settings.Limits.MaxTotalSizeMB) || (AccountForCycling && DeletingWouldAllowCycling());
        }

        private void RemoveDeadBackups()
        {
            // Only backups that are local-only and whose zip has vanished are pruned. Entries that
            // also live in S3 are kept.
            var backupsMissing = this.Manifests.Where(l => l.Value.StoredLocally && !l.Value.StoredRemotely && !File.Exists(Path.Combine(StorePath, l.Value.Filename))).ToList();
            if (backupsMissing.Count != 0)
            {
                this.log.Warning("Some backups are missing. Please remove backups via AMP instead of deleting files directly.");
                foreach (var missing in backupsMissing)
                {
                    this.log.Warning($"Backup '{missing.Value.Name}' has been removed from the manifest.");
                    this.Manifests.Remove(missing.Key);
                }
                WriteBackupsListAsync().UnwrapTask();
            }
        }

        /// <summary>
        /// Deletions are automatic, so sticky backups are refused, as are backups that have
        /// children. Their results are not checked.
        /// </summary>
        private void CycleBackups()
        {
            var toDelete = GetDeleteList();
            foreach (var d in toDelete)
            {
                DeleteLocalBackup(d, true);
            }
        }

        private bool DeletingWouldAllowCycling()
        {
            var toDelete = GetDeleteList();
            return toDelete.Count != 0;
        }

        /// <summary>
        /// Picks non-sticky local backups, oldest first. The size total includes sticky backups.
        /// With KeepDeleting and a 1000 MB limit, a 1200 MB total and oldest candidates of 150 and
        /// 100 MB, the totals go 1050 then 950, so two are picked. With ReplaceOldest, 1050 is
        /// still at or over the limit, so the list is empty.
        /// </summary>
        private List<BackupManifest> GetDeleteList()
        {
            var toDelete = new List<BackupManifest>();
            if (settings.Limits.ReplacePolicy == Settings.BackupReplacePolicy.DoNothing)
            {
                return toDelete;
            }

            var subList = (from kvp in Manifests where !kvp.Value.Sticky && kvp.Value.StoredLocally select kvp.Value).OrderBy(m => m.Timestamp).ToList();
            if (subList.Count == 0)
            {
                return toDelete;
            }

            long currentSize = (from b in BackupList where b.StoredLocally select b.TotalSizeBytes).Sum() / 1024 / 1024;

            // A do-while always removes at least one candidate, even when the total is already
            // under the limit, which frees a slot when the count limit is the blocker.
            do
            {
                BackupManifest toRemove = subList.FirstOrDefault();
                if (toRemove == null)
                {
                    // Running out of candidates before getting under the limit yields an empty
                    // list, so nothing is deleted at all.
                    return [];
                }

                currentSize -= (toRemove.TotalSizeBytes / 1024 / 1024);
                toDelete.Add(toRemove);
                subList.Remove(toRemove);

                if (settings.Limits.ReplacePolicy == Settings.BackupReplacePolicy.ReplaceOldest)
                {
                    if (currentSize >= settings.Limits.MaxTotalSizeMB)
                    {
                        return [];
                    }

                    break;
                }
            }
            while (currentSize >= settings.Limits.MaxTotalSizeMB);

            return toDelete;
        }

        /// <summary>
        /// Add throws on a duplicate Id. A successful add is persisted straight away.
        /// </summary>
        private void AddManifest(BackupManifest manifest)
        {
            Manifests.Add(manifest.Id, manifest);
            WriteBackupsListAsync().UnwrapTask();
        }

        public Task<ActionResult> DeleteS3Backup(Guid BackupId)
        {
            if (!Manifests.TryGetValue(BackupId, out BackupManifest toDelete))
            {
                return Task.FromResult(ActionResult.FailureReason("No such backup with this ID exists."));
            }

            return DeleteS3Backup(toDelete);
        }

        /// <summary>
        /// The archive and its sidecar are deleted in that order. If either call throws, the flags
        /// and the store file are left as they were, even though the archive may already be gone.
        /// </summary>
        public async Task<ActionResult> DeleteS3Backup(BackupManifest manifest)
        {
            if (!manifest.StoredRemotely)
            {
                return new ActionResult(false, "Backup is not stored remotely.");
            }
            try
            {
                using var s3 = GetS3Client();
                await s3.DeleteObjectAsync(settings.Cloud.SanitisedBucketName, manifest.Filename);
                await s3.DeleteObjectAsync(settings.Cloud.SanitisedBucketName, manifest.Filename + ".manifest");
            }
            catch (Exception e)
            {
                log.WriteException(e);
                return new ActionResult(false, e.Message);
            }
            manifest.StoredRemotely = false;
            if (!manifest.StoredLocally)
            {
                // With no local copy left, the manifest is dropped from the dictionary entirely.
                Manifests.Remove(manifest.Id);
            }
            await WriteBackupsListAsync();
            return ActionResult.Success;
        }

        public ActionResult DeleteLocalBackup(Guid BackupId)
        {
            if (!Manifests.TryGetValue(BackupId, out BackupManifest toDelete))
            {
                return ActionResult.FailureReason("No such backup with this ID exists.");
            }

            return DeleteLocalBackup(toDelete);
        }

        /// <summary>
        /// Sticky backups are protected only from automatic deletion, so a manual call can delete
        /// them.
        /// </summary>
        public ActionResult DeleteLocalBackup(BackupManifest manifest, bool IsAutomatic = false)
        {
            if (manifest.Sticky & IsAutomatic)
            {
                return ActionResult.FailureReason("Sticky backups may not be deleted by automatic processes");
            }

            if (!manifest.StoredLocally)
            {
                return ActionResult.FailureReason("Backup is not stored locally and cannot be deleted.");
            }

            // Do not let deletion of a backup that has children because those child backups would then be orphaned
            if (this.Manifests.FirstOrDefault(m => m.Value.ParentManifest == manifest.Id).Value != null)
            {
                return ActionResult.FailureReason("This backup has child backups and cannot be deleted.");
            }

            log.Activity($"Deleting Backup {manifest.Name}{(IsAutomatic ? " (Automatic Operation)" : "")}");
            string filePath = Path.Combine(StorePath, manifest.Filename);
            // A missing file is tolerated, so the flags are still updated.
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }

            manifest.StoredLocally = false;

            if (!manifest.StoredRemotely)
            {
                Manifests.Remove(manifest.Id);
            }

            WriteBackupsListAsync().UnwrapTask();
            return ActionResult.Success;
        }

        /// <summary>
        /// Recursion gives every descendant the same flag. Making a backup sticky is refused only
        /// when its parent exists and is not sticky, and unsticking has no such check. The activity
        /// line is logged even when the change is refused.
        /// </summary>
        public void SetBackupSticky(BackupManifest manifest, bool sticky)
        {
            this.log.Activity($"Backup {manifest.Name} made {(sticky ? "sticky" : "unsticky")}");

            // When making a backup sticky, refuse if its parent is found and is not sticky
            if (sticky)
            {
                if (manifest.ParentManifest.HasValue)
                {
                    var parentmanifest = this.Manifests.Values.FirstOrDefault(m => m.Id == manifest.ParentManifest.Value);
                    if (parentmanifest != null)
                    {
                        if (!parentmanifest.Sticky)
                        {
                            this.log.Warning("Cannot set backup as sticky, because its parent is not sticky. Please set the parent backup as sticky first.");
                            return;
                        }
                    }
                }
            }

            manifest.Sticky = sticky;

            // Loop through all backups and set the child backups accordingly
            var children = this.Manifests.Values.Where(m => m.ParentManifest == manifest.Id);
            foreach (var child in children)
            {
                // Each child sees its parent already updated, so the parent check passes on the
                // way down.
                this.SetBackupSticky(child, sticky);
            }

            // Each level of recursion writes the store file, so one call can write it several
            // times.
            WriteBackupsListAsync().UnwrapTask();
        }

        /// <summary>
        /// Copies each file to the same relative path under the staging directory, overwriting any
        /// existing file, and returns FileInfo objects for the copies in input order.
        /// </summary>
        private List<FileInfo> StageFiles(IList<FileInfo> files, string sourceRoot, string stagingPath)
        {
            var staged = new List<FileInfo>(files.Count);
            foreach (var file in files)
            {
                string relative = Path.GetRelativePath(sourceRoot, file.FullName);
                string dest = Path.Combine(stagingPath, relative);
                Directory.CreateDirectory(Path.GetDirectoryName(dest));
                File.Copy(file.FullName, dest, overwrite: true);
                staged.Add(new FileInfo(dest));
            }
            return staged;
        }

        /// <summary>
        /// A hard link shares data with the source file, so staging takes almost no space or time.
        /// An in-place write to the source after the app resumes also changes the staged file.
        /// </summary>
        private List<FileInfo> StageFilesWithHardlinks(IList<FileInfo> files, string sourceRoot, string stagingPath)
        {
            var staged = new List<FileInfo>(files.Count);
            foreach (var file in files)
            {
                string relative = Path.GetRelativePath(sourceRoot, file.FullName);
                string dest = Path.Combine(stagingPath, relative);
                Directory.CreateDirectory(Path.GetDirectoryName(dest));
                if (NativeMethods.link(file.FullName, dest) != 0)
                {
                    // Hardlinking failed (e.g. a cross-device/filesystem edge case): fall back to an ordinary copy for this file rather than aborting the whole backup.
                    File.Copy(file.FullName, dest, overwrite: true);
                }
                staged.Add(new FileInfo(dest));
            }
            return staged;
        }

        /// <summary>
        /// The order is: validate, prune dead backups, scan, check limits, cycle backups, quiesce,
        /// rescan, stage, resume, compress, record, then upload. The semaphore taken in TakeBackup
        /// is held for the whole run.
        /// </summary>
        private async Task DoTakeBackup(BackupManifest manifest, RunningTask task, bool local = true, bool s3 = false, bool allowServerStop = false)
        {
            if (!local && !s3)
            {
                task.End(TaskState.Failed, "Invalid backup options. At least one backup destination must be selected.");
                return;
            }

            // Only the manual conf is checked here. A base "." skip in the automatic conf instead
            // produces the "no files" failure below.
            if (!string.IsNullOrEmpty(instance?.InstanceDirectory) && LoadExclusionMap(Path.Combine(instance.InstanceDirectory, "backupExclusions.conf")).TryGetValue(".", out ExclusionEntry baseExclusion) && baseExclusion.SkipDir)
            {
                task.End(TaskState.Failed, "The base directory is marked to exclude from backup in backupExclusions.conf, as such all files are excluded and there is nothing to back up.");
                return;
            }

            BackupActionStarting?.Invoke(this, new BackupStatusChangeEventArgs(manifest, BackupAction.Archive));
            // Runs before the sizes are summed, so archives that have vanished no longer count
            // against the limits.
            RemoveDeadBackups();
            log.Activity($"Creating Backup: {manifest.Name}");
            log.Debug($"Building file list...");
            // This first scan drives the limit checks. A quiesced run scans again later.
            List<FileInfo> fileList = BuildFileList(task,null).ToList();

            task.Description = $"Preparing backup...";
            task.Speed = $"Validating backup limits";
            task.PushUpdates(true);

            if (task.CancelPending)
            {
                task.End(TaskState.Cancelled);
                return;
            }

            var totalSize = fileList.Sum(f => f.Length);
            // Rounded down. For example, 1,073,741,823 bytes is 1023 MB, which passes a 1023 MB
            // individual limit.
            var backupSizeMB = totalSize / 1024 / 1024;

            var completedBackups = this.BackupList.Where(b => b.StoredLocally).ToList();
            var allBackupSize = completedBackups.Sum(b => b.TotalSizeBytes) / 1024 / 1024;

            log.Debug($"File list built: {fileList.Count} files totaling {backupSizeMB}MB");

            if (fileList.Count == 0)
            {
                log.Warning("Backup not taken: No files discovered");
                string reason = "No files were found to be backed up. Review the data contained within this instance and any backup exclusions.";
                BackupActionFailed?.Invoke(this, new BackupStatusChangeEventArgs(manifest, BackupAction.Archive, reason));
                task.End(TaskState.Failed, reason);
                return;
            }

            if (backupSizeMB > settings.Limits.MaxIndividualSizeMB)
            {
                log.Warning("Backup not taken: Backup exceeds individual size limit.");
                var msg = $"This backup exceeds the size limit for an individual backup. This backup requires {backupSizeMB}MB but your current limit is configured as {settings.Limits.MaxIndividualSizeMB}. You can adjust this by searching for \"Backup\" in the top right.";
                BackupActionFailed?.Invoke(this, new BackupStatusChangeEventArgs(manifest, BackupAction.Archive, msg));
                task.End(TaskState.Failed, msg);
                return;
            }

            if (local)
            {
                // This check already allows for cycling. The branches inside only choose which
                // message explains a refusal.
                if (!this.MayTakeBackup(backupSizeMB, true))
                {
                    string policyNote = (settings.Limits.ReplacePolicy == Settings.BackupReplacePolicy.ReplaceOldest) ? " The configured replacement policy only permits deleting the single oldest backup, which is not sufficient to make space for the new backup." : "";

                    if (completedBackups.Count >= settings.Limits.MaxBackupCount)
                    {
                        log.Warning("Backup not taken: Backup count limit reached.");
                        var msg = "You have reached the set backup count limit. Delete some backups before taking a new one.";
                        BackupActionFailed?.Invoke(this, new BackupStatusChangeEventArgs(manifest, BackupAction.Archive, msg));
                        task.End(TaskState.Failed, msg);
                        return;
                    }

                    // For example, with 900 MB stored, a 1000 MB limit and a 300 MB backup, 200 MB
                    // must be removed.
                    var spaceRequired = allBackupSize - settings.Limits.MaxTotalSizeMB + backupSizeMB;
                    var deleteSize = (completedBackups.FirstOrDefault()?.TotalSizeBytes ?? 0) / 1024 / 1024;

                    if (allBackupSize >= settings.Limits.MaxTotalSizeMB)
                    {
                        log.Warning($"Backup not taken: Total backup size exceeds limit ({allBackupSize} of {settings.Limits.MaxTotalSizeMB})");
                        var msg = $"You have reached the set total backup size limit of {settings.Limits.MaxTotalSizeMB}MB. You need to remove {spaceRequired}MB worth of backups before taking a new one. Your oldest backup is {deleteSize}MB.{policyNote}";
                        BackupActionFailed?.Invoke(this, new BackupStatusChangeEventArgs(manifest, BackupAction.Archive, msg));
                        task.End(TaskState.Failed, msg);
                        return;
                    }

                    if ((allBackupSize + backupSizeMB) > settings.Limits.MaxTotalSizeMB)
                    {
                        var freeSpace = settings.Limits.MaxTotalSizeMB - allBackupSize;
                        log.Warning($"Backup not taken: New backup would cause limit to be reached. {backupSizeMB}MB required, {freeSpace}MB remaining.");
                        var msg = $"You have {freeSpace}MB free backup space, however this backup requires {backupSizeMB}MB free space. You need to remove {spaceRequired}MB worth of backups before taking a new one. Your oldest backup is {deleteSize}MB.{policyNote}";
                        BackupActionFailed?.Invoke(this, new BackupStatusChangeEventArgs(manifest, BackupAction.Archive, msg));
                        task.End(TaskState.Failed, msg);
                        return;
                    }
                }

                log.Debug("Checking cycling requirements...");
                // A check without cycling: if the plain limits are not met, the oldest backups are
                // deleted now, before compression.
                if (!this.MayTakeBackup(backupSizeMB, false))
                {
                    log.Info("Cycling Backups...");
                    CycleBackups();
                }
            }

            task.Description = $"{manifest.Name} ({backupSizeMB} MB)";
            task.IsIndeterminate = false;
            task.ProgressPercent = 0;

            string filePath = Path.Combine(StorePath, manifest.Filename);
            if (!Directory.Exists(StorePath))
            {
                log.Debug("Backup store directory doesn't exist, creating...");
                Directory.CreateDirectory(StorePath);
            }

            manifest.SourceOS = this.platform.OS;

            // Quiesce or stop the application, capture the file list, then stage the files before compressing.
            bool willQuiesce = appQuiesce != null && (allowServerStop || !appQuiesce.BackupRequiresServerStop);
            if (appQuiesce != null && appQuiesce.BackupRequiresServerStop && !allowServerStop)
            {
                log.Warning("Backup taken while server is running. This application requires a server stop for a consistent backup. Enable 'Shutdown For Backup' on this schedule to avoid potential data inconsistency.");
            }

            var stagingRoot = Path.Combine(StorePath, ".staging");
            // Each backup stages into a subfolder named by its Id, and only when quiescing.
            string stagingPath = willQuiesce ? Path.Combine(stagingRoot, manifest.Id.ToString()) : null;
            // Leftover staging from earlier runs is removed even when this backup does not stage.
            // Failing to remove it only logs a warning.
            if (Directory.Exists(stagingRoot))
            {
                try
                {
                    Directory.Delete(stagingRoot, true);
                    log.Debug($"Cleaned up leftover backup staging directory.");
                }
                catch (Exception e)
                {
                    log.Warning($"Failed to clean up backup staging directory before backup: {e.Message}");
                }
            }

            if (stagingPath != null)
            {
                try
                {
                    // The full byte total is required even when hard links will be used. If the
                    // check itself throws, a warning is logged and the backup continues.
                    var drive = new DriveInfo(Path.GetPathRoot(Path.GetFullPath(stagingPath)));
                    if (drive.AvailableFreeSpace < totalSize)
                    {
                        long freeMB = drive.AvailableFreeSpace / 1024 / 1024;
                        long requiredMB = totalSize / 1024 / 1024;
                        string msg = $"Insufficient disk space to stage backup files. {requiredMB}MB needed, {freeMB}MB available on {drive.Name}. Free up disk space or reduce the backup size.";
                        BackupActionFailed?.Invoke(this, new BackupStatusChangeEventArgs(manifest, BackupAction.Archive, msg));
                        task.End(TaskState.Failed, msg);
                        return;
                    }
                }
                catch (Exception e)
                {
                    log.Warning($"Could not check disk space for backup staging: {e.Message}");
                }
            }

            // Records whether DeQuiesce has already run, so the finally block does not call it
            // twice.
            bool dequiesced = false;
            try
            {
                var root = new DirectoryInfo(SourcePath);

                if (willQuiesce)
                {
                    bool stopping = appQuiesce.BackupRequiresServerStop;
                    task.Description = "Preparing backup...";
                    task.Speed = stopping ? "Stopping application" : "Quiescing application";
                    task.PushUpdates(true);
                    appQuiesce.Quiesce();
                    if (!stopping)
                    {
                        task.Speed = $"Waiting for quiesce delay ({settings.Limits.QuiesceDelay}s)";
                        task.PushUpdates(true);
                        // The delay setting is in seconds, so 5 becomes 5000 ms.
                        await Task.Delay(settings.Limits.QuiesceDelay * 1000);
                    }

                    task.Speed = stopping ? "Re-scanning files after stop" : "Re-scanning files after quiesce";
                    task.PushUpdates(true);
                    log.Debug("Re-building file list after quiesce flush...");
                    // Rescanning after the flush captures files written during the quiesce. If
                    // cancelled here, the finally block resumes the app and removes the staging
                    // directory.
                    fileList = BuildFileList(task,null).ToList();
                    if (task.CancelPending)
                    {
                        return;
                    }

                    // Only totalSize is refreshed. The limit checks above used the first scan's
                    // size.
                    totalSize = fileList.Sum(f => f.Length);
                }

                if (stagingPath != null)
                {
                    task.Description = "Preparing backup...";
                    task.Speed = OperatingSystem.IsLinux() ? "Hardlinking files" : "Copying files";
                    task.PushUpdates(true);
                    log.Debug($"Staging {fileList.Count} files to {stagingPath}...");
                    // After staging, both fileList and root point into the staging directory, so
                    // relative archive paths match those under SourcePath.
                    fileList = OperatingSystem.IsLinux() ? StageFilesWithHardlinks(fileList, SourcePath, stagingPath) : StageFiles(fileList, SourcePath, stagingPath);
                    root = new DirectoryInfo(stagingPath);

                    if (willQuiesce)
                    {
                        // The app resumes as soon as staging is done, so its pause covers only the
                        // flush, the rescan and the staging, not compression.
                        appQuiesce.DeQuiesce();
                        dequiesced = true;
                        log.Debug(appQuiesce.BackupRequiresServerStop ? "Application restarted after staging." : "Application dequiesced after staging.");
                    }
                }

                task.Description = $"Compressing Backup";
                // Push the compression start tick immediately, so the UI shows activity before the first progress update.
                task.Speed = "Starting compression";
                task.PushUpdates(true);

                // Set before compression so the manifest that the last callback writes into the
                // archive carries them.
                manifest.TotalSizeBytes = totalSize;
                manifest.StoredLocally = true;

                // Two callbacks are passed: the first runs per file and tags owner-executable
                // files, and the second writes the manifest entry.
                var zipResult = await ModuleShared.Utilities.CreateZipArchiveAsync(filePath, root, fileList, totalSize, settings.Limits.CompressionLevel, null, async (file, entry) =>
                {
                    try
                    {
                        // Errors are swallowed, so failing to read file metadata never fails the
                        // backup.
                        if (OperatingSystem.IsLinux() && NativeMethods.statx(0, file.FullName, 0, 0, out var sx) == 0
                            && (sx.Mode & 0x100) != 0) // S_IXUSR - owner execute bit
                        {
                            // This sets a special flag in the zip entry comment for the wrapper to set the execute bit on restore.
                            // This can not be reproduced (at least in .NET) with manifest alone, so it is stored in the zip entry comment.
                            entry.Comment = "AMP:unixflags:+x";
                        }
                    }
                    catch { }
                    await Task.CompletedTask;
                }, async zipArchive =>
                                    {
                                        string manifestJson = JsonConvert.SerializeObject(manifest);
                                        // Written under ManifestDataEntryName with the backup's
                                        // compression level. GetManifestFromFile looks it up by
                                        // the same name.
                                        var zipEntry = zipArchive.CreateEntry(ManifestDataEntryName, settings.Limits.CompressionLevel);
                                        await using var manifestStream = zipEntry.Open();
                                        await using var manifestWriter = new StreamWriter(manifestStream, Encoding.UTF8);

                                        await manifestWriter.WriteAsync(manifestJson);
                                    }, task, default, true);

                log.Debug("Saving archive...");
                manifest.CompressedSizeBytes = zipResult.CompressedSizeBytes;
                manifest.HashSHA1 = zipResult.HashSHA1;

                if (zipResult.SkippedFiles.Count > 0)
                {
                    log.Warning($"Backup completed with {zipResult.SkippedFiles.Count} skipped file(s) due to being inaccessible: {string.Join(", ", zipResult.SkippedFiles.Select(Path.GetFileName))}");
                }

                // The manifest is recorded only after the archive has been written, so a failed
                // backup leaves no dictionary entry.
                AddManifest(manifest);

                // The upload runs as a detached task. This backup's task completes without waiting
                // for it, and an S3-only backup is still written locally first.
                if (settings.Cloud.UseS3Storage && s3)
                {
                    _ = Task.Run(async () =>
                    {
                        try
                        {
                            // UploadToS3 returns a failed task for validation errors without
                            // running it, so completion is awaited only when its status is
                            // success.
                            RunningTask result = await UploadToS3(manifest.Id);
                            if (result.Status)
                            {
                                await result.WaitForCompletionAsync(Timeout.Infinite);
                            }
                            if (!result.Status)
                            {
                                log.Error($"Failed to upload backup to S3: {result.Reason}");
                                BackupActionFailed?.Invoke(this, new BackupStatusChangeEventArgs(manifest, BackupAction.Archive, "Failed to upload backup to S3. See log for more information."));
                            }
                            else if (!local && manifest.StoredRemotely)
                            {
                                // Runs only for S3-only backups that reached the bucket.
                                // IsAutomatic is true, so a sticky backup would keep its local
                                // copy.
                                ActionResult tempResult = DeleteLocalBackup(manifest, true);
                                if (!tempResult.Status)
                                {
                                    log.Error($"Failed to delete local backup after S3 upload: {tempResult.Reason}");
                                    BackupActionFailed?.Invoke(this, new BackupStatusChangeEventArgs(manifest, BackupAction.Archive, "Failed to delete local backup. See log for more information."));
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            log.Error("Failed to upload backup to S3.");
                            log.WriteExceptionDebug(e);
                            BackupActionFailed?.Invoke(this, new BackupStatusChangeEventArgs(manifest, BackupAction.Archive, "Failed to upload backup to S3. See log for more information."));
                        }
                    });
                }

                // Clears the dirty flag, so dirty-only schedules skip until a user joins again.
                this.UserHasJoined = false;
                var skippedNote = zipResult.SkippedFiles.Count > 0 ? $"{zipResult.SkippedFiles.Count} file(s) were inaccessible and skipped." : string.Empty;
                task.End(TaskState.Completed, skippedNote);
                log.Debug("Backup complete.");
                BackupActionComplete?.Invoke(this, new BackupStatusChangeEventArgs(manifest, BackupAction.Archive));

                return;
            }
            catch (OperationCanceledException)
            {
                task.End(TaskState.Cancelled);
                return;
            }
            catch (Exception e)
            {
                // A partial archive is removed. Its manifest was never added, because AddManifest
                // comes after compression.
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }

                var s = "AMP was unable to backup one or more files. This is typically caused by the application running while taking a backup, but can be caused by multiple issues. Attempt the backup again while the application is stopped if this continues.";
                task.End(TaskState.Failed, s);
                log.Error($"Error writing backup: {e}");
                log.WriteExceptionDebug(e);
                BackupActionFailed?.Invoke(this, new BackupStatusChangeEventArgs(manifest, BackupAction.Archive, s));
                return;
            }
            finally
            {
                // Runs on every exit, so the application resumes after success, cancellation or
                // failure if staging never resumed it.
                if (willQuiesce && !dequiesced)
                {
                    appQuiesce?.DeQuiesce();
                }

                // Removes only this backup's subfolder. The next backup removes the shared root.
                if (stagingPath != null)
                {
                    try
                    {
                        if (Directory.Exists(stagingPath))
                        {
                            Directory.Delete(stagingPath, true);
                        }
                    }
                    catch (Exception e)
                    {
                        log.Warning($"Failed to clean up backup staging directory: {e.Message}");
                    }
                }
            }
        }

        private async Task WriteBackupsListAsync()
        {
            // Serialised outside the try, so a serialisation error reaches the caller, while
            // file-system errors are only logged.
            var writeList = JsonConvert.SerializeObject(this.Manifests);
            try
            {
                if (!Directory.Exists(StorePath))
                {
                    Directory.CreateDirectory(StorePath);
                }

                // Rewrites the whole dictionary each time, replacing the file's previous contents.
                await File.WriteAllTextAsync(StoreFile, writeList);
            }
            catch (Exception e)
            {
                this.log.Error($"Backup plugin failed to save the backup manifest to '{StoreFile}'. Please check that AMP has sufficient permissions to write to the backup storage directory. Error: {e.Message}");
            }
        }

        /// <summary>
        /// Reloads from disk, replacing the in-memory dictionary with the file's contents.
        /// </summary>
        public void RefreshBackupList()
        {
            this.ReadBackupsList();
        }

        /// <summary>
        /// Ensures the store exists, loads the store file, recomputes local flags from disk and
        /// adopts any zip that has no entry. A failure in either of the first two steps leaves an
        /// empty or existing dictionary and stops there.
        /// </summary>
        private void ReadBackupsList()
        {
            try
            {
                if (!Directory.Exists(StorePath))
                {
                    Directory.CreateDirectory(StorePath);
                }

            }
            catch (Exception e)
            {
                this.log.Error($"Backup plugin failed to initialise: Unable to create backup storage directory '{StorePath}'. Please check the path is valid and that AMP has sufficient permissions.");
                this.log.WriteException(e);
                if (this.Manifests == null)
                {
                    this.Manifests = [];
                }

                return;
            }

            try
            {
                if (File.Exists(StoreFile))
                {
                    string data = File.ReadAllText(StoreFile);
                    // Replaces the dictionary object entirely. A file containing "null" yields
                    // null, which is handled below.
                    Manifests = JsonConvert.DeserializeObject<Dictionary<Guid, BackupManifest>>(data);
                }
            }
            catch (Exception e)
            {
                this.log.Error($"Backup plugin failed to initialise: Unable to read backup manifest file '{StoreFile}'. Please check that AMP has sufficient permissions to access the backup storage directory.");
                this.log.WriteException(e);
                if (this.Manifests == null)
                {
                    this.Manifests = [];
                }

                return;
            }

            if (Manifests == null)
            {
                Manifests = [];
            }

            foreach (var m in Manifests.Values)
            {
                var f = Path.Combine(StorePath, m.Filename);
                // The stored local flag is ignored, and the flag is rebuilt from whether the zip
                // exists now.
                m.StoredLocally = File.Exists(f);
            }

            // Now look for any zip files in the backups folder that aren't in the manifest
            var orphaned = 0;
            try
            {
                var backupFiles = Directory.GetFiles(StorePath, "*.zip");
                foreach (var backupFile in backupFiles)
                {
                    var filename = Path.GetFileName(backupFile);
                    // Exact file-name match. Zips that are already listed keep their dictionary
                    // entry as is.
                    if (!Manifests.Any(m => m.Value.Filename == filename))
                    {
                        this.log.Info($"Found orphaned backup file {filename} in backup store. Adding...");

                        // The archive's embedded manifest supplies the Id and metadata, with
                        // StoredLocally already set.
                        var tmpManifest = this.GetManifestFromFile(filename);
                        if (tmpManifest == null)
                        {
                            this.log.Warning($"{filename} is missing a manifest entry. Skipping...");
                            continue;
                        }

                        // Guards against two zips carrying the same embedded Id, or a listed
                        // backup whose file was renamed.
                        if (Manifests.ContainsKey(tmpManifest.Id))
                        {
                            this.log.Warning($"Manifest for {filename} already exists in manifest list. Skipping...");
                            continue;
                        }

                        this.Manifests.Add(tmpManifest.Id, tmpManifest);
                        orphaned++;
                    }
                }
                if (orphaned > 0)
                {
                    this.log.Info($"{StoragePath} - Added {orphaned} orphaned backups to manifest list.");
                    this.WriteBackupsListAsync().UnwrapTask();
                }
            }
            catch (Exception e)
            {
                log.Error($"Backup plugin failed to initialise: Unable to scan backup storage directory '{StorePath}'. Please check that AMP has sufficient permissions to access the backup storage directory.");
                log.WriteException(e);
            }

            log.Debug($"Read manifests for {Manifests.Count} backups.");
        }

        /// <summary>
        /// Groups all backups per tier: daily by date, weekly from Sunday, by day-of-month offset
        /// modulo 28, and yearly from 1 January. Within a period, step is count/MaxBackups with a
        /// minimum of 1, so 30 backups with a maximum of 12 keep indices 0, 2, 4 and so on. The cap
        /// compares against the shared set size across all periods and tiers, not per period.
        /// </summary>
        private void SelectTieredBackups(BackupTierLocation location = BackupTierLocation.Local)
        {
            var tiers = new List<BackupTier>
            {
                new() { Period = TimeSpan.FromDays(1), MaxBackups = 12, GetPeriodStart = (date) => date.Date },
                new() { Period = TimeSpan.FromDays(7), MaxBackups = 14, GetPeriodStart = (date) => date.Date.AddDays(-(int)date.DayOfWeek) },
                new() { Period = TimeSpan.FromDays(28), MaxBackups = 14, GetPeriodStart = (date) => date.Date.AddDays(-((date.Day - 1) % 28)) },
                new() { Period = TimeSpan.FromDays(365), MaxBackups = 12, GetPeriodStart = (date) => new DateTime(date.Year, 1, 1, 0, 0, 0, DateTimeKind.Utc) },
            };

            var backupsToKeep = new HashSet<BackupManifest>();
            foreach (var tier in tiers)
            {
                var backupsByPeriod = this.Manifests.Values.GroupBy(b => tier.GetPeriodStart(b.Timestamp)).Select(g => new { Period = g.Key, Backups = g.OrderBy(b => b.Timestamp).ToList() });
                foreach (var period in backupsByPeriod)
                {
                    var backupsInPeriod = period.Backups;
                    int count = backupsInPeriod.Count;
                    int step = Math.Max(1, count / tier.MaxBackups); // Calculate the step size to evenly distribute backups

                    for (int i = 0; i < count && backupsToKeep.Count < tier.MaxBackups; i += step)
                    {
                        backupsToKeep.Add(backupsInPeriod[i]);
                    }
                }
            }

            var backupsToDelete = this.Manifests.Values.Except(backupsToKeep).ToList();
        }

        /// <summary>
        /// Opens a zip in the store and deserialises its embedded manifest. A missing entry, null
        /// JSON or any read error returns null after logging, and success marks the manifest as
        /// stored locally.
        /// </summary>
        private BackupManifest GetManifestFromFile(string filename)
        {
            try
            {
                var zipPath = Path.Combine(StorePath, filename);
                using var zip = ZipFile.OpenRead(zipPath);
                var entry = zip.GetEntry(ManifestDataEntryName);
                if (entry == null)
                {
                    log.Warning($"Backup {filename} is missing a manifest entry. Skipping...");
                    return null;
                }

                using var stream = entry.Open();
                using var reader = new StreamReader(stream);
                var manifest = JsonConvert.DeserializeObject<BackupManifest>(reader.ReadToEnd());
                if (manifest == null)
                {
                    log.Warning($"Backup {filename} has a corrupt manifest entry. Skipping...");
                    return null;
                }

                manifest.StoredLocally = true;
                return manifest;
            }
            catch (Exception e)
            {
                this.log.Error($"Unable to get backup manifest from {filename}.");
                this.log.WriteExceptionDebug(e);
                return null;
            }
        }

        /// <summary>
        /// Only the semaphore is released, and the UserJoins subscription made in the constructor
        /// stays in place.
        /// </summary>
        public void Dispose()
        {
            BackupConcurrencyCheck?.Dispose();
        }
    }
}
