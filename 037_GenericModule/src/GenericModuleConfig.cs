/*
 * Defines the root settings store for a generic application host. It holds five sections, plus the
 * enums and stage records they use. ApplicationConfig builds a dictionary of "$Name" variables
 * from its own settings, its ports and optional instance info. It then expands {{Name}} and
 * {{Platform:Name}} tokens in command lines, environment variables and dynamic setting values,
 * running repeated passes until the text stops changing or 20 passes have run. An escaped variant
 * runs each substituted value through Regex.Escape so the result can sit inside a regular
 * expression. UpdateSourceInfo records describe single update or start stages, and they are listed
 * in UpdateSources, PreStartStages and user actions.
 */
#pragma warning disable CA1051 // Do not declare visible instance fields

using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using ModuleShared;
using Newtonsoft.Json;

namespace GenericModule;

public partial class GenericModuleConfig : ModuleShared.SettingStore
{
    /// <summary>
    /// One field per section; each starts as a new instance with its own defaults.
    /// </summary>
    public MetaConfig Meta = new MetaConfig();
    public ApplicationConfig App = new ApplicationConfig();
    public ConsoleConfig Console = new ConsoleConfig();
    public PerformanceConfig Limits = new PerformanceConfig();
    public DevSettings Dev = new DevSettings();

    public enum ReleaseState
    {
        NotSpecified,
        EarlyWorkInProgress,
        MinorIssues,
        Complete
    }
    /// <summary>
    /// Combined values are sums of the single bits: Any is 7 (1 + 2 + 4), OnJoinIntent is 9 (1 + 8)
    /// and OnSteamJoinIntent is 24 (8 + 16).
    /// </summary>
    [Flags]
    public enum SleepWakeupModes
    {
        None = 0,
        OnUDPPacket = 1,
        OnSteamQuery = 2,
        OnSteamQueryUDPPacket = 4,
        OnSteamQueryIntent = 8,
        OnSteamNetworkingConnect = 16,
        Any = 0x7,
        OnJoinIntent = 9,
        OnSteamJoinIntent = 24,
        ManualWake = 1024,
    }

    public enum ReadyIndicator
    {
        Immediate,
        RCONConnected,
        RegexMatch,
        ServerInfo,
        Timeout,
        PortListening
    }

    /// <summary>
    /// The values are distinct powers of two, but each stage stores one of them in UpdateSource and
    /// is compared by equality, as IsFastStage does.
    /// </summary>
    public enum UpdateSteps
    {
        None = 0,

        FetchURL = 1,
        CopyFilePath = 2,
        SteamCMD = 4,
        Executable = 8,
        GithubRelease = 16,
        SetExecutableFlag = 32,
        CreateSymlink = 64,
        GitRepo = 128,
        FetchURLfromJQ = 256,
        CreateFile = 512,
        CreateDirectory = 1024,
        MoveFile = 2048,
        StartApplication = 4096,
        WaitForStartupComplete = 8192,
        ShutdownApplication = 16384,
        ExtractArchive = 32768,
        DelegateToPlugin = 65536,
        Pause = 131072,
        RunConsoleCommand = 262144,

        Bash = 524288,
        PowerShell = 1048576,
        CMD = 2097152,

        Wine32 = 4194304,
        Wine64 = 8388608,
        Proton = 16777216,
    }

    [Serializable]
    public enum AdminMethods
    {
        STDIO,
        SourceRCON,
        TelnetRCON,
        QuakeRCON,
        GoldSrcRCON,
        BattlEyeRCON,
        WebRCON,
        PinballWizard,
        AMP_GSIO,
        FIFO,
        TailLogFile,
    }

    [Serializable]
    public class UpdateSourceInfo
    {
        /// <summary>
        /// Stage kinds that IsFastStage treats as fast; any other UpdateSource value is not fast.
        /// </summary>
        private readonly UpdateSteps[] quickSteps = [
            UpdateSteps.None, UpdateSteps.SetExecutableFlag, UpdateSteps.CreateSymlink, UpdateSteps.FetchURLfromJQ, UpdateSteps.CreateFile, UpdateSteps.CreateDirectory, UpdateSteps.MoveFile
        ];

        public string UpdateStageName = null!;
        public string UpdateStageDescription = null!;
        public ModuleShared.SupportedOS UpdateSourcePlatform;
        public ModuleShared.Architecture UpdateSourceArch = ModuleShared.Architecture.Any;
        public UpdateSteps UpdateSource;
        public string UpdateSourceData = null!;
        public string UpdateSourceArgs = null!;
        public string UpdateSourceVersion = null!;
        public string UpdateSourceExtra = null!;
        public string UpdateSourceTarget = null!;
        public string UpdateSourceItems = null!;
        public bool UnzipUpdateSource;
        public bool OverwriteExistingFiles;
        public ModuleShared.SupportedOS ForceDownloadPlatform;
        public string UpdateSourceConditionSetting = null!;
        public string UpdateSourceConditionValue = null!;
        public bool DeleteAfterExtract;
        public bool RunInBackground;
        public bool SkipOnFailure;
        public bool ProcessToolOutput;
        public bool OneShot;

        /// <summary>
        /// Makes a deep copy by serializing to JSON and back. The private quickSteps array is not
        /// serialized by Json.NET's defaults, so the new object gets it from its own field
        /// initializer.
        /// </summary>
        public UpdateSourceInfo Clone()
        {
            String thisStr = JsonConvert.SerializeObject(this);
            return JsonConvert.DeserializeObject<UpdateSourceInfo>(thisStr)!;
        }

        /// <summary>
        /// For example, a stage named "Install" with a SteamCMD source, data "123", an empty args
        /// value and a null version gives "Install (SteamCMD 123  )".
        /// </summary>
        public override string ToString()
        {
            return $"{UpdateStageName} ({UpdateSource} {UpdateSourceData} {UpdateSourceArgs} {UpdateSourceVersion})";
        }

        /// <summary>
        /// JsonIgnore keeps this derived value out of the JSON output, including the output Clone
        /// uses.
        /// </summary>
        [JsonIgnore]
        public bool IsFastStage
        {
            get
            {
                return quickSteps.Contains(UpdateSource);
            }
        }
    }

    /// <summary>
    /// Bits can be combined: 3 means both buffered console modes.
    /// </summary>
    [Flags]
    public enum CompatibilityModes
    {
        None = 0,
        LinuxBufferedConsole = 1,
        WindowsBufferedConsole = 2,
        WindowsUnityCompatibility = 4
    }

    [Serializable]
    public enum ExitMethod
    {
        /// <summary>
        /// Default values count from 0 in order, so Kill is 0 and None is 13.
        /// </summary>
        Kill, EndStream, CtrlC, CtrlD, Esc, String, WriteToFile, OS_CLOSE, WM_CLOSE, WM_QUIT, SIGINT, SIGTERM, SIGKILL, None
    }

    [Serializable]
    [Description("Developer Options")]
    public class DevSettings : ModuleShared.SettingSectionStore
    {

    }

    [Serializable]
    [Description("Security and Privacy")]
    public partial class ApplicationConfig : ModuleShared.SettingSectionStore
    {
        /// <summary>
        /// Holds the settings that GetSharedVariables and the template methods below read from.
        /// </summary>
        public string DisplayName = "My Application";

        public string RootDir = "./GenericApplication/";

        public string BaseDirectory = "./GenericApplication/";

        public ModuleShared.SupportedStores StoresSupported;

        /// <summary>
        /// Kept so configs that still use this name can be read; StoreDownloadLocations is its
        /// replacement.
        /// </summary>
        [Obsolete("Use StoreDownloadLocations instead.")]
        [ModuleShared.AlternativeNames("SteamWorkshopDownloadLocation")]
        public string SteamWorkshopDownloadLocation = "";

        public Dictionary<string, string> StoreSpecificSettings = [];

        public Dictionary<string, string> StoreDownloadLocations = [];

        public string ExecutableWin = "Application.exe";

        public string ExecutableLinux = "application";

        public string WorkingDir = "";

        public string LinuxCommandLineArgs = "";

        public string WindowsCommandLineArgs = "";

        public string CommandLineArgs = "";

        public bool UseLinuxIOREDIR;

        /// <summary>
        /// Copied into the start of every shared-variable dictionary. Its keys are the variable
        /// names, and any fixed "$" entry with the same key overwrites it.
        /// </summary>
        [ModuleShared.AlternativeNames("CommandLineVars")]
        public Dictionary<string, string> AppSettings = [];

        public Dictionary<string, string> EnvironmentVariables = [];

        /// <summary>
        /// A two-slot format string; with the default, the first slot follows a plus sign and a
        /// space separates the two slots.
        /// </summary>
        public string CommandLineParameterFormat = "+{0} {1}";

        public string CommandLineParameterDelimiter = " ";

        public ExitMethod ExitMethod = GenericModuleConfig.ExitMethod.String;

        public ExitMethod ExitMethodWindows = GenericModuleConfig.ExitMethod.None;

        public string ExitString = "stop";

        public string ExitFile = "app_exit.lck";

        public int RestartDelaySeconds;

        public bool HasWriteableConsole = true;

        public bool HasReadableConsole = true;

        public bool UDPLogger;

        public bool SupportsLiveSettingsChanges;

        /// <summary>
        /// The second slot sits inside double quotes, so a value that holds a space stays one
        /// argument.
        /// </summary>
        public string LiveSettingChangeCommandFormat = "set {0} \"{1}\"";

        public bool ForceIPBinding;

        public bool SupportsIPv6;

        [ModuleShared.ProvisionSetting("Application IP Binding", "IPAddress", (object)"0.0.0.0", (string?)null, (string?)null, false), ModuleShared.StringSelectionSource(typeof(ModuleShared.SelectionSources), nameof(ModuleShared.SelectionSources.IPSelectionSourcev6), false, false), ModuleShared.WebSetting("Server IP Address", "Which IP address the server should listen on.", true, "", "IPAddress", "", false, "", "", "", (string?)null, 10, (string?)null, (string?)null, (string?)null)]
        public string ApplicationIPBinding = "0.0.0.0";

        /// <summary>
        /// Each port that has a non-empty Ref becomes $Ref, $RefFirst, $RefLast and $RefRange
        /// variables in GetSharedVariables.
        /// </summary>
        [ModuleShared.ProvisionSetting("Ports", "PortList", (object)null, (string?)null, (string?)null, false)]
        public List<ModuleShared.PortRequirement> Ports = [];

        public string AdminPortRef = "RemoteAdminPort";

        [ModuleShared.ProvisionSetting("", (string?)null, (object)null, (string?)null, (string?)null, false)]
        public string PrimaryApplicationPortRef = "ApplicationPort1";

        /// <summary>
        /// Both sleep references name ports by their Ref, and by default they point at the first
        /// two application ports.
        /// </summary>
        public string UniversalSleepApplicationUDPPortRef = "ApplicationPort1";

        public string UniversalSleepSteamQueryPortRef = "ApplicationPort2";

        public int MaxUsers = 20;

        [ModuleShared.WebSetting("Use random password", "If enabled, the remote admin password will be randomly regenerated.", false, "", "", "", false, "", "", "", (string?)null, 10, (string?)null, (string?)null, (string?)null)]
        public bool UseRandomAdminPassword;

        [ModuleShared.WebSetting("Persist random password", "If enabled, once a random password is generated - it will be kept. If disabled, it will be reset every time the server starts.", false, "", "", "", false, "", "", "", (string?)null, 10, (string?)null, (string?)null, (string?)null)]
        public bool PersistRandomPassword;

        /// <summary>
        /// StoreEncrypted applies to this value, and GetSharedVariables also exposes it as plain
        /// text and as an MD5 sum.
        /// </summary>
        [ModuleShared.WebSetting("Remote Admin Password", "If required - you can specify a custom password to be used for RCON to administer the server.", false, "", "UserPassword", "", false, "", "", "", (string?)null, 10, (string?)null, (string?)null, (string?)null), ModuleShared.StoreEncrypted(true)]
        public string RemoteAdminPassword = "";

        public AdminMethods AdminMethod;

        public bool IgnoreSTDOUTAfterRCON;

        public RCONPasswordTransform AdminLoginTransform;

        public bool StripANSIControlCodes = true;

        public string LoginTransformPrefix = "";

        public int RCONConnectDelaySeconds = 5;

        /// <summary>
        /// Still present for reading configs but marked obsolete.
        /// </summary>
        [Obsolete("No longer used, AMP retries for a set period of time.")]
        public int RCONConnectRetrySeconds = 5;

        /// <summary>
        /// Decimal, so fractions of a minute can be set; it starts at 0.
        /// </summary>
        public decimal RCONHeartbeatMinutes;

        public string RCONHeartbeatCommand = "ping";

        public RCONIPSelectMethod RCONSelectIPMethod;

        public string TelnetLoginFormat = "{0}";

        public TelnetNewLineType TelnetNewLineType;

        public string TailLogFilePath = "server.log";

        /// <summary>
        /// GetSharedVariables takes $SteamAppID from the first entry here whose source is SteamCMD.
        /// </summary>
        public List<UpdateSourceInfo> UpdateSources = [];

        public List<UpdateSourceInfo> PreStartStages = [];

        public Dictionary<string, string> CommandTriggers = [];

        public List<UserActionInfo> UserActions = [];

        public bool ForceUpdate;

        public string ForceUpdateReason = "";

        public CompatibilityModes Compatibility;

        public SteamUpdateAnonymousLogin SteamUpdateAnonymousLogin = GenericModuleConfig.SteamUpdateAnonymousLogin.True;

        [Obsolete("SteamForceLoginPrompt is no longer used.")]
        public bool SteamForceLoginPrompt;

        [ModuleShared.NoWriteIfFalse]
        public bool StartupAuthenticationRequired;

        public bool RapidStartup;

        [ModuleShared.NoWriteIfFalse]
        public bool HasSuccessfullyUpdatedAtLeastOnce;

        /// <summary>
        /// File patterns that are exempt from smart exclusion, and they are mostly config formats.
        /// </summary>
        public List<string> SmartExcludeExemptions = ["*.cfg", "*.conf", "*.config", "*.ini", "*.json", "*.xml", "*.properties", "*.kvp", "*.yml", "*.yaml", "*.toml", "*.lua"];

        public bool SmartExcludeSupported = true;

        public bool DumpFullChildProcessTree;
        public string MonitorChildProcessName = "";
        public bool MonitorDirectChildOnly;

        public bool SupportsUniversalSleep;

        public bool UseSteamQueryForStatus;

        /// <summary>
        /// Defaults to OnJoinIntent, which is 9: the UDP packet bit plus the query intent bit.
        /// </summary>
        public SleepWakeupModes WakeupMode = SleepWakeupModes.OnJoinIntent;

        public ReadyIndicator ApplicationReadyMode = ReadyIndicator.RegexMatch;

        public string QuiesceCommand = "";

        public string DequiesceCommand = "";

        public int QuiesceSettleDelayMilliseconds = 5000;

        [JsonIgnore]
        private readonly Regex TemplateMatchRegex = TemplateMatch();

        /// <summary>
        /// Builds the name-to-value map that every template method uses. It copies AppSettings,
        /// then fixed path, password, executable and instance entries overwrite any matching keys,
        /// then port entries and $MaxUsers follow. Without info, the instance entries fall back to
        /// the empty Guid and "Unknown" text. Each call rebuilds the whole map and asks for the
        /// external IP again.
        /// </summary>
        public Dictionary<string, string> GetSharedVariables(ModuleShared.IAMPInstanceInfo? info = null)
        {
            // Starts from a copy, so AppSettings itself is never changed.
            Dictionary<string, string?> env = new(AppSettings)
            {
                ["$ApplicationIPBinding"] = ApplicationIPBinding,
                ["$ApplicationIPBindingBracketed"] = ApplicationIPBinding.ToUriHost(),
                ["$RemoteAdminPassword"] = RemoteAdminPassword,
                ["$RemoteAdminPasswordMD5"] = ModuleShared.Utilities.CalculateStringMD5Sum(RemoteAdminPassword),
                ["$FullInstanceDir"] = Path.GetFullPath("./"),
                ["$FullRootDir"] = Path.GetFullPath(RootDir),
                ["$FullBaseDir"] = Path.GetFullPath(BaseDirectory),
                ["$WineInstanceDir"] = "Z:" + Path.GetFullPath("./").Replace('/', '\\'),
                ["$WineRootDir"] = "Z:" + Path.GetFullPath(RootDir).Replace('/', '\\'),
                ["$WineBaseDir"] = "Z:" + Path.GetFullPath(BaseDirectory).Replace('/', '\\')
            };

            // Takes the first SteamCMD stage's data; with no such stage the value is an empty
            // string.
            env["$SteamAppID"] = UpdateSources.Find(s => s.UpdateSource == UpdateSteps.SteamCMD)?.UpdateSourceData ?? "";
            env["$SteamCmdDir"] = Path.GetFullPath(RootDir);

            env["$ExecutableWin"] = ExecutableWin;
            env["$ExecutableLinux"] = ExecutableLinux;

            env["$ExternalIP"] = ModuleShared.ExtNetworkInfo.TryGetExternalIP().ToString();
            env["$InstanceID"] = info?.InstanceId.ToString() ?? Guid.Empty.ToString();
            env["$InstanceName"] = info?.InstanceName ?? "Unknown Instance";
            env["$AMPVersion"] = info?.AMPVersion.ToString() ?? "Unknown Version";

            var substitutions = env;

            // LinkAll runs on the port list before Flatten reads it.
            ModuleShared.PortRequirement.LinkAll(Ports);
            // Ports without a Ref cannot form a variable name, so they are dropped here.
            var templatedPorts = ModuleShared.PortRequirement.Flatten(Ports)
                .Where(p => !string.IsNullOrEmpty(p.Ref))
                .ToList();

            // For example, Ref "ApplicationPort1" with port 7777 gives "$ApplicationPort1" =
            // "7777".
            var simpleMappings = templatedPorts.Select(p => new KeyValuePair<string, string>($"${p.Ref}", p.Port.ToString()));

            // First repeats the base port, while Last and Range come from the port, its range and
            // its separator.
            var advancedMappings = templatedPorts.SelectMany(p => new[]
            {
                new KeyValuePair<string, string>($"${p.Ref}First", p.Port.ToString()),
                new KeyValuePair<string, string>($"${p.Ref}Last", ModuleShared.PortRequirement.LastPort(p.Port, p.Range).ToString()),
                new KeyValuePair<string, string>($"${p.Ref}Range", ModuleShared.PortRequirement.Span(p.Port, p.Range, p.RangeSeparator))
            });

            // Simple entries go in before advanced ones.
            substitutions.UpdateRange(simpleMappings);
            substitutions.UpdateRange(advancedMappings);

            substitutions["$MaxUsers"] = MaxUsers.ToString();

            if (StartupAuthenticationRequired)
            {
                substitutions["$AMPToken"] = GetHMACToken();
            }

            // Copies into a dictionary with non-null values, which is the type that callers and
            // SubstituteTemplates take.
            return substitutions.ToDictionary(kvp => kvp.Key, kvp => kvp.Value!);
        }

        /// <summary>
        /// Expands templates in each environment variable value using variables built without
        /// instance info. Returns null only when EnvironmentVariables is null.
        /// </summary>
        public Dictionary<string, string>? GetEnvironmentVariables(ModuleShared.SupportedOS OS)
        {
            Dictionary<string, string> variables = GetSharedVariables();

            return EnvironmentVariables?.ToDictionary(kvp => kvp.Key, kvp => SubstituteTemplates(kvp.Value, variables, OS));
        }

        /// <summary>
        /// Hashes a text made of a year string and the current UTC date in round-trip format with
        /// HMAC-SHA1. It returns the year string, a space, and the 28-character Base64 form of the
        /// 20-byte hash. The result stays the same for a whole UTC day.
        /// </summary>
        private static string GetHMACToken()
        {
            string current = $"©{DateTime.UtcNow.Year} CaldaNix Limited";
            string toCalculateOn = $"{current} {DateTime.UtcNow.Date:o}";

            byte[] toCalculateOnBytes = Encoding.UTF8.GetBytes(toCalculateOn.ToString());
            byte[] key = Encoding.UTF8.GetBytes("HMAC_KEY_PLACEHOLDER");

            using HMACSHA1 hmac = new(key);

            byte[] hash = hmac.ComputeHash(toCalculateOnBytes);

            return $"{current} {Convert.ToBase64String(hash)}";
        }

        /// <summary>
        /// Adds $FormattedArgs and $PlatformArgs on top of the shared variables. The platform
        /// arguments are chosen by the host OS at run time, while the OS argument decides which
        /// platform tags are kept or dropped.
        /// </summary>
        public string GetCommandLineArgs(ModuleShared.SupportedOS OS, string FormattedArgs = "")
        {
            string commandLine = CommandLineArgs;

            Dictionary<string, string?> toExpand = new(GetSharedVariables())
            {
                ["$FormattedArgs"] = FormattedArgs,
                ["$PlatformArgs"] = OperatingSystem.IsLinux() ? LinuxCommandLineArgs : WindowsCommandLineArgs
            };

            commandLine = SubstituteTemplates(commandLine, toExpand!, OS);

            // Second pass required for potentially nested substitutions.
            commandLine = SubstituteTemplates(commandLine, toExpand!, OS);

            return commandLine;
        }

        /// <summary>
        /// True when the name is an AppSettings key, or when it starts with '$' and is one of the
        /// built shared variables. A null spec or field name gives false.
        /// </summary>
        public bool HasValue(ModuleShared.DynamicSettingSpec? spec)
        {
            return spec?.FieldName is not null && (AppSettings.ContainsKey(spec.FieldName) ||
                (spec.FieldName.StartsWith('$') && GetSharedVariables().ContainsKey(spec.FieldName)));
        }

        /// <summary>
        /// Returns the field name itself when no variable has that name. When a multiplier is set
        /// and the expanded text parses as a float in the current culture, the result is scaled;
        /// for example "2.5" with a multiplier of 60 gives "150".
        /// </summary>
        public string? GetValue(ModuleShared.DynamicSettingSpec? spec, ModuleShared.SupportedOS OS)
        {
            if (spec == null) return null;

            Dictionary<string, string> variables = GetSharedVariables();

            if (!variables.TryGetValue(spec.FieldName, out string? value)) return spec.FieldName;

            string result = SubstituteTemplates(value, variables, OS);

            if (spec.Multiplier != null && Single.TryParse(result, out Single floatVal))
            {
                result = (floatVal * spec.Multiplier.Value).ToString();
            }

            return result;
        }

        /// <summary>
        /// Works like the spec overload but never scales the result.
        /// </summary>
        public string? GetValue(string? FieldName, ModuleShared.SupportedOS OS)
        {
            if (FieldName == null) return null;

            Dictionary<string, string> variables = GetSharedVariables();

            if (!variables.TryGetValue(FieldName, out string? value)) return FieldName;

            return SubstituteTemplates(value, variables, OS);
        }

        public string? GetTemplatedValue(string? input, ModuleShared.SupportedOS OS, ModuleShared.IAMPInstanceInfo? info = null)
        {
            return input is null ? null : SubstituteTemplates(input, GetSharedVariables(info), OS);
        }

        /// <summary>
        /// Matches {{Name}}, {{Linux:Name}}, {{!Windows:Name}} or {{All:Name}}. The lazy Value
        /// group ends at the first closing "}}".
        /// </summary>
        [GeneratedRegex(@"{{(!?(?<Platform>Linux|Windows|All):)?(?<Value>.+?)}}", RegexOptions.Compiled)]
        private static partial Regex TemplateMatch();

        /// <summary>
        /// Repeats the replacement until a pass changes nothing. For example, with A = "{{B}}" and
        /// B = "x", "{{A}}" becomes "{{B}}" on pass one, "x" on pass two, and pass three finds no
        /// change and returns.
        /// </summary>
        private string SubstituteTemplates(string input, Dictionary<string, string> variables, ModuleShared.SupportedOS OS)
        {
            string output = input;

            string previous;

            int iterations = 0;

            do
            {
                previous = output;

                // A platform tag that does not match the target OS (All matches any, '!' inverts
                // the match) removes the whole block. An unknown name leaves its bare text without
                // braces. Any %VAR% is then expanded from the process environment on each pass.
                output = Environment.ExpandEnvironmentVariables(TemplateMatchRegex.Replace(output, m =>
                    IsOtherPlatform(m, OS)
                        ? string.Empty
                        : variables.TryGetValue(m.Groups["Value"].Value, out string? value)
                            ? value
                            : m.Groups["Value"].Value
                ));

                // The cap of 20 stops text that keeps growing, such as a value A = "x{{A}}", which
                // would otherwise add an x on every pass.
                iterations++;
            } while (output != previous && iterations < 20);

            return output;
        }

        public string? GetEscapedTemplatedValue(string? input, ModuleShared.SupportedOS OS, ModuleShared.IAMPInstanceInfo? info = null)
        {
            return input is null ? null : SubstituteEscapedTemplates(input, GetSharedVariables(info), OS);
        }

        /// <summary>
        /// Works like SubstituteTemplates but escapes every inserted value with Regex.Escape and
        /// does not expand %VAR% names. Regex.Escape turns "{" into "\{", so an inserted value that
        /// contains {{Name}} is not matched again on a later pass.
        /// </summary>
        private string SubstituteEscapedTemplates(string input, Dictionary<string, string> variables, ModuleShared.SupportedOS OS)
        {
            string output = input;

            string previous;

            int iterations = 0;

            do
            {
                previous = output;

                output = TemplateMatchRegex.Replace(output, m =>
                    IsOtherPlatform(m, OS)
                        ? string.Empty
                        : variables.TryGetValue(m.Groups["Value"].Value, out string? value)
                            ? Regex.Escape(value)
                            : Regex.Escape(m.Groups["Value"].Value)
                );

                iterations++;
            } while (output != previous && iterations < 20);

            return output;
        }

        /// <summary>
        /// With no platform tag, the result is false and the token is kept. Otherwise the tag
        /// matches when it is All or equals the OS enum's name, and the token is removed when that
        /// match equals the presence of "!". For example, {{Linux:X}} on Windows gives false ==
        /// false, so it is removed, while {{!Linux:X}} gives false == true, so it is kept.
        /// </summary>
        private static bool IsOtherPlatform(Match m, ModuleShared.SupportedOS os)
        {
            return m.Groups["Platform"].Success
                && (m.Groups["Platform"].Value == "All"
                        || m.Groups["Platform"].Value == os.ToString())
                    == m.Value.StartsWith("{{!", StringComparison.Ordinal);
        }
    }

    /// <summary>
    /// A named action whose Stages reuse the same stage record as updates.
    /// </summary>
    [Serializable]
    public class UserActionInfo
    {
        public string? Name { get; set; }
        public string? Description { get; set; }
        public string? Icon { get; set; }
        public bool CanBeRunLive { get; set; }

        public List<UpdateSourceInfo>? Stages { get; set; }
    }

    public enum RCONIPSelectMethod
    {
        Default,
        Localhost
    }

    [Serializable]
    public enum RCONPasswordTransform
    {
        None,
        MD5_Upper,
        MD5_Lower,
        /// <summary>
        /// MD5 is an alias for MD5_Lower (2), so Prefix takes the next value, 3.
        /// </summary>
        MD5 = MD5_Lower,
        Prefix
    }

    public enum TelnetNewLineType
    {
        Default,
        Windows,
        Linux
    }

    [Serializable]
    public enum SteamUpdateAnonymousLogin
    {
        /// <summary>
        /// ApplicationConfig defaults this to True.
        /// </summary>
        False,
        True,
        NotMods,
    }


    /// <summary>
    /// The root config holds this in its Console field. Every pattern starts empty.
    /// </summary>
    [Serializable]
    public class ConsoleConfig : ModuleShared.SettingSectionStore
    {
        public bool SuppressLogAtStart;

        public string FilterMatchRegex = "";

        public string FilterMatchReplacement = "";

        public string ThrowawayMessageRegex = "";

        public string AppReadyRegex = "";

        public string UserJoinRegex = "";

        public string UserLeaveRegex = "";

        public string UserChatRegex = "";

        public string UpdateAvailableRegex = "";

        public string PreConnectRegex = "";

        public string ConnectIPRegex = "";

        public string MetricsRegex = "";

        public string ServerInfoRegex = "";

        public string ServerAuthURLPromptRegex = "";

        public string ServerAuthAckRegex = "";

        public Dictionary<string, string> UserActions = [];

        public string ConsoleFormatRegex = "";

        public string DownloadProgressRegex = "";

        public string HideFromConsoleRegex = "";
    }
}
#pragma warning restore CA1051 // Do not declare visible instance fields
