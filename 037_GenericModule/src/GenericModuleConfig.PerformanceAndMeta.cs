/*
 * Declares two settings sections nested in the config class, both built on SettingSectionStore.
 * The first holds sleep, doze and restart limits, and each of its fields carries a web setting
 * attribute with a label and help text. The second holds metadata about the application package:
 * supported OS and architecture, container needs, display text, manifest file names, versions and
 * several lists. Only three of its lists carry a web setting attribute, and each of those is
 * marked HIDDEN. Field initializers supply the starting value of every setting.
 */
using GenericModule;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Linq;
using ModuleShared;

namespace GenericModule
{
    public partial class GenericModuleConfig
    {
        /// <summary>
        /// The root config holds this section in its Limits field, and the group name attribute
        /// files it under a sleep mode group.
        /// </summary>
        [Serializable]
        [Description("System Settings"), SettingsGroupName("Sleep Mode:bedtime")]
        public class PerformanceConfig : SettingSectionStore
        {
            /// <summary>
            /// Applies at start only when sleeping is possible, as the description says, so it
            /// depends on the application's support for sleep.
            /// </summary>
            [WebSetting("Sleep On Start", "Puts the server to sleep immediately after starting if possible")]
            public bool SleepOnStart;

            [WebSetting("Enable Sleep Mode", "Save resource consumption by stopping the server when it's empty, and automatically restarting it when someone attempts to connect (If supported by the application). Server lists that query player details, such as BattleMetrics, also wake it, so publicly listed servers may wake more often.")]
            public bool SleepMode = true;

            /// <summary>
            /// The trailing "minutes" argument is the unit shown beside the value, so the default
            /// of 5 means five minutes of an empty server before sleeping.
            /// </summary>
            [WebSetting("Sleep mode delay", "How many minutes to wait after the server is empty before entering sleep mode", false, "", "", "", false, "", "minutes")]
            public int SleepDelayMinutes = 5;

            /// <summary>
            /// Used only after a wake in which nobody joins, so it works alongside the longer
            /// SleepDelayMinutes rather than in place of it.
            /// </summary>
            [WebSetting("Doze delay", "If the server is woken from sleep mode but nobody joins, how many minutes it should wait before going back to sleep", false, "", "", "", false, "", "minutes")]
            public int DozeDelay = 2;

            /// <summary>
            /// A value of 0 turns off every automatic restart, per the description, and the default
            /// of 5 allows five attempts before the application is stopped.
            /// </summary>
            [WebSetting("Automatic Retry Count", "How many times AMP should attempt to restart an application if it fails to reach the 'ready' state before stopping. Setting this to 0 will disable all automatic restarts from crashes or failures.", false, "", "", "", false, "", "attempts")]
            public int AutoRetryCount = 5;
        }
    }


    public partial class GenericModuleConfig
    {
        /// <summary>
        /// The root config holds this section in its Meta field. Most of its fields have no web
        /// setting attribute, so they describe the package and are not offered as settings.
        /// </summary>
        [Serializable]
        public class MetaConfig : SettingSectionStore
        {
            // OS and Arch support:
            public SupportedOS OS = SupportedOS.All;

            /// <summary>
            /// Defaults to x64, while each update stage defaults to Architecture.Any.
            /// </summary>
            public Architecture Arch = Architecture.x64;

            /// <summary>
            /// Left at its enum default unless it is set.
            /// </summary>
            public Aarch64Support AarchSupport;

            public bool DockerRequired;

            // Should the Docker container base filesystem be read-only?
            public bool DockerBaseReadOnly;

            // Human readable info:
            public string DisplayName = "My Application";

            public string Description = "";
            public string Author = "CaldaNix Limited";
            public string URL = "https://github.com/CaldaNix/AMP/blob/master/GenericModuleTemplates/";
            public string DisplayImageSource = "internal:UnknownApp";
            /// <summary>
            /// {0} is a string.Format slot that is filled with a single value.
            /// </summary>
            public string EndpointURIFormat = "steam://connect/{0}";

            public ReleaseState ConfigReleaseState;

            public bool NoCommercialUsage;

            /// <summary>
            /// These default file names are relative, so they resolve against whatever directory
            /// the caller uses.
            /// </summary>
            public string ConfigManifest = "configmanifest.json";
            public string MetaConfigManifest = "";
            public string ConfigRoot = "GenericModule.kvp";
            public string ConfigVersion = "0.0.0.0";

            /// <summary>
            /// Carries NoWriteIfEmpty like ResourceUsageInfo below, while the other empty-string
            /// fields carry no such marker.
            /// </summary>
            [NoWriteIfEmpty] public string DeprecatedReason = "";

            [NoWriteIfEmpty] public string ResourceUsageInfo = "";

            public string ReleaseNotes = "";
            public string BreakingReleaseNotes = "";

            /// <summary>
            /// Stays Guid.Empty until a config assigns an id of its own.
            /// </summary>
            public Guid AppConfigId = Guid.Empty;

            public string OriginalSource = "";

            // What AMP versions are required to properly use this config?
            public string MinAMPVersion = "";

            public bool AppIsMultiIPAware;

            public string SpecificDockerImage = "";

            public ContainerSupport ContainerPolicy = ContainerSupport.NoEnablementOption;
            public string ContainerPolicyReason = "";

            /// <summary>
            /// The "HIDDEN" type argument keeps this field out of the visible settings.
            /// </summary>
            [WebSetting("ExtraSetupStepsURI", "", true, "", "HIDDEN", "", true, "", "", "", (string?)null, 10, (string?)null, (string?)null, (string?)null)]
            public string ExtraSetupStepsURI = "";

            public List<string> Prerequisites = [];

            public List<string> ExtraContainerPackages = [];

            [WebSetting("", "", true, "", "HIDDEN", "", false, "", "", "", (string?)null, 10, (string?)null, (string?)null, (string?)null)]
            public List<string> ImportableExtensions = [];

            /// <summary>
            /// Combines the hidden web setting with IgnoreSetting, as ExclusiveControlFilenames
            /// below also does.
            /// </summary>
            [WebSetting("", "", true, "", "HIDDEN", "", false, "", "", "", (string?)null, 10, (string?)null, (string?)null, (string?)null)]
            [IgnoreSetting]
            public List<string> ImportableFilenames = [];

            [WebSetting("", "", true, "", "HIDDEN", "", false, "", "", "", (string?)null, 10, (string?)null, (string?)null, (string?)null)]
            [IgnoreSetting]
            public List<string> ExclusiveControlFilenames = [];
        }
    }
}
