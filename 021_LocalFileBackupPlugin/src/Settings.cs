/*
 * Persistent configuration for the backup plugin in three sections, each created with its defaults
 * when the store is constructed. Limits holds local quotas, compression and stop timings; Storage
 * says where backups come from and are kept; Cloud holds S3 upload settings and their own quotas.
 * Fields with WebSetting attributes are exposed for editing, while the Storage fields and
 * MaxDirectoryTraversalDepth carry none. PluginMain reads Storage to choose the origin directory
 * and whether to publish the store folder, reads Limits.ShutdownTimeout when stopping the
 * application, and passes the whole store to the backup provider.
 */
using ModuleShared;
using System;
using System.ComponentModel;
using System.Configuration;
using System.IO.Compression;

namespace LocalFileBackupPlugin
{
    [Description("Backups")]
    public class Settings : SettingStore
    {
        [SettingsGroupName("Local:storage")]
        [Description("Backups")]
        public class BackupLimits : SettingSectionStore
        {
            [WebSetting("Use Smart Backup Exclusions", "If enabled and supported by the current application, files that were present immediately after the first time the application was installed are automatically excluded from backups.", false, "", "", "", false, "", "", "", null, 1)]
            public bool UseAutomaticExclusions = true;
            /// <summary>
            /// Uses the System.IO.Compression CompressionLevel enum and defaults to Optimal.
            /// </summary>
            [WebSetting("Backup Compression Level", "What level of compression to apply to newly created backups. Lower levels of compressison require less CPU time to create and extract, but result in larger files.", false, "", "", "", false, "", "", "", null, 2)]
            public CompressionLevel CompressionLevel = CompressionLevel.Optimal;
            /// <summary>
            /// This local policy decides what happens when a quota below is reached; the default
            /// DoNothing skips the backup rather than deleting older ones.
            /// </summary>
            [WebSetting("Backup Replacement Policy", "What action should be taken if the backup limit is reached and a new backup is started", false, "", "", "", false, "", "", "", null, 0)]
            public BackupReplacePolicy ReplacePolicy = BackupReplacePolicy.DoNothing;
            /// <summary>
            /// Quotas are whole megabytes held in int. MaxTotalSizeMB caps all local backups
            /// together, while MaxIndividualSizeMB caps one backup's uncompressed size.
            /// </summary>
            [WebSetting("Backup Space Limit (MB)", "The maximum amount of disk space to allow for all locally stored backups", false, "", "", "", false, "", "MB", "", null, 10)]
            public int MaxTotalSizeMB = 20280;
            [WebSetting("Individual Backup Limit (MB)", "The maximum amount of disk space (uncompressed) to allow for a single backup", false, "", "", "", false, "", "MB", "", null, 10)]
            public int MaxIndividualSizeMB = 10140;
            [WebSetting("Backup Count Limit", "The maximum number of backups to store irrespective of size", false, "", "", "", false, "", "backups", "", null, 10)]
            public int MaxBackupCount = 28;
            /// <summary>
            /// Not exposed through a WebSetting attribute, unlike its neighbours.
            /// </summary>
            public int MaxDirectoryTraversalDepth = 8;
            /// <summary>
            /// In seconds; PluginMain multiplies it by 1000 when it stops the application for a
            /// backup.
            /// </summary>
            [WebSetting("Stop-and-Go Shutdown Timeout", "The maximum amount of time to wait for the application to shut down before forcibly stopping it.", false, "", "", "", false, "", "seconds", "", null, 10)]
            public int ShutdownTimeout = 60;
            [WebSetting("Quiesce delay", "How long to wait after asking the application to stop writing data before taking the backup. This is to allow the application to finish writing any data it has in memory.", false, "", "", "", false, "", "seconds", "", null, 10)]
            public int QuiesceDelay = 5;
        }

        /// <summary>
        /// Carries no group or description attributes and no WebSetting fields, unlike the other
        /// two sections.
        /// </summary>
        public class StorageSettings : SettingSectionStore
        {
            /// <summary>
            /// When true, PluginMain backs up OriginDirectory instead of the application's base
            /// directory; otherwise OriginDirectory is ignored.
            /// </summary>
            public bool OverrideOriginDirectory = false;
            public string StorePath = "./Backups/";
            public string OriginDirectory = "";
            /// <summary>
            /// When true, PostInitAsync registers the provider's storage path as the LocalBackups
            /// virtual directory.
            /// </summary>
            public bool UseVDS = true;
        }

        [SettingsGroupName("Cloud:cloud_sync")]
        [Description("Backups")]
        public class CloudStorageSettings : SettingSectionStore
        {
            /// <summary>
            /// Master switch for S3 use; the other Cloud fields configure the endpoint,
            /// credentials, storage class and a quota separate from the local one.
            /// </summary>
            [WebSetting("Use S3 Storage for Backups", "If enabled, AMP will be able to upload backups to any S3 compatible storage service.", false, "", "", "", false, "", "", "", null, 0)]
            public bool UseS3Storage = false;

            [WebSetting("S3 Service URL", "Endpoint for your S3 compatible service. Must be prefixed with http:// or https://", false, "", "", "", false, "", "", "", null, 2)]
            public string S3ServiceURL = "";

            [WebSetting("Force Path Style", "If enabled, the S3 client will use path style URLs for all requests. This is required for some S3 compatible services.", false, "", "", "", false, "", "", "", null, 10)]
            public bool S3ForcePathStyle = false;

            [WebSetting("S3 Authentication Region", "Optional - Some S3 compatible services require a region to be specified for authentication.", false, "", "", "", false, "", "", "", null, 10)]
            public string S3AuthenticationRegion = "";
            /// <summary>
            /// The naming rules in the description are not checked here; SanitisedBucketName only
            /// swaps underscores.
            /// </summary>
            [WebSetting("S3 Bucket Name", "The name of the bucket to be used for this instances backups. Use different buckets for different instances. Naming rules: 3 to 63 characters long. Lowercase letters, numbers, periods (.), and hyphens (-). Begins and ends with a letter or number.", false, "", "", "", false, "", "", "", null, 10)]
            public string S3BucketName = "ampbackups";
            [WebSetting("S3 Access Key", "Your access key for your chosen S3 service", false, "", "Password", "", false, "", "", "", null, 10)]
            [StoreEncrypted(false)]
            public string S3AccessKey = "";
            [WebSetting("S3 Secret Key", "Your secret key for your chosen S3 service", false, "", "Password", "", false, "", "", "", null, 10)]
            [StoreEncrypted(false)]
            public string S3SecretKey = "";

            /// <summary>
            /// S3 has its own replacement policy and limits, independent of the local values in
            /// BackupLimits.
            /// </summary>
            [WebSetting("S3 Backup Replacement Policy", "What action should be taken if the backup limit is reached and a new backup is started", false, "", "", "", false, "", "", "", null, 1)]
            public BackupReplacePolicy ReplaceS3Policy = BackupReplacePolicy.DoNothing;
            [WebSetting("S3 Backup Space Limit (MB)", "The maximum amount of disk space to allow for all S3 stored backups", false, "", "", "", false, "", "MB", "", null, 10)]
            public int S3MaxTotalSizeMB = 251904;
            [WebSetting("S3 Individual Backup Limit (MB)", "The maximum amount of disk space (uncompressed) to allow for a single S3 backup", false, "", "", "", false, "", "MB", "", null, 10)]
            public int S3MaxIndividualSizeMB = 10140;
            [WebSetting("S3 Backup Count Limit", "The maximum number of S3 backups to store irrespective of size", false, "", "", "", false, "", "backups", "", null, 10)]
            public int S3MaxBackupCount = 256;

            [WebSetting("S3 Storage Class", "Which storage classification to use for uploaded backups. Determines the cost and access limitations of the uploaded object.", false, "", "", "", false, "", "", "", null, 10)]
            public S3StorageClasses S3StorageClass = S3StorageClasses.Standard;

            [Obsolete("This setting is no longer used. It has been replaced by the S3 max limits.")]
            public S3UtilisationMode S3UploadMode = S3UtilisationMode.UploadAllBackups;
            [WebSetting("Disable S3 Payload Signing", "Required for some providers (Such as Cloudflare R2) - Disables the data integrity check on uploaded backups.", false, "", "", "", false, "", "", "", null, 10)]
            public bool S3DisablePayloadSigning = false;

            /// <summary>
            /// Computed on each read by turning every underscore into a hyphen, e.g.
            /// "my_game_backups" becomes "my-game-backups"; case, length and other characters are
            /// left unchanged.
            /// </summary>
            public string SanitisedBucketName
            {
                get => this.S3BucketName.Replace("_", "-");
            }
        }

        /// <summary>
        /// Parameterless constructor; the field initialisers supply all defaults.
        /// </summary>
        public Settings()
            : base()
        {
        }

        /// <summary>
        /// Used only by the obsolete S3UploadMode field.
        /// </summary>
        public enum S3UtilisationMode
        {
            [EnumDisplayName("Upload all backups")]
            UploadAllBackups,
            [EnumDisplayName("Manual only")]
            Manual,
        }

        /// <summary>
        /// Storage class names for uploaded objects; None is the zero value, but the Cloud default
        /// selects Standard.
        /// </summary>
        public enum S3StorageClasses
        {
            None,
            Standard,
            IntelligentTiering,
            OneZoneInfrequentAccess,
            Glacier,
            DeepArchive,
            StandardInfrequentAccess,
            ReducedRedundancy,
            Snow,
            Outposts,
            GlacierInstantRetrieval,
        }

        /// <summary>
        /// DoNothing is the zero value, which matches the explicit defaults of both policy fields.
        /// </summary>
        public enum BackupReplacePolicy
        {
            [EnumDisplayName("Do Nothing", "Backups will be skipped entirely if there isn't enough free space, and backups must be periodically deleted manually.")]
            DoNothing,
            [EnumDisplayName("Delete Single Oldest", "Only deletes the oldest backup. If this isn't enough to make space, no backup is taken and no deletion occurs.")]
            ReplaceOldest,
            [EnumDisplayName("Delete Multiple", "Keeps deleting as many backups as are necessary to make room for a new one. If the new backup is larger than the total backup limit, no deletion or backup takes place.")]
            KeepDeleting
        }

        /// <summary>
        /// The sections are created eagerly, so Limits, Storage and Cloud are non-null on a freshly
        /// constructed store.
        /// </summary>
        public BackupLimits Limits = new BackupLimits();
        public StorageSettings Storage = new StorageSettings();

        public CloudStorageSettings Cloud = new CloudStorageSettings();
    }
}
