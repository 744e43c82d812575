/*
 * Holds the shared pieces of the server and its command line. It has settings classes with
 * ready-made defaults, a certificate-generation command, argument parsing with man-page display,
 * and enums and interfaces for users, prompts, terminals and services. Parsed arguments go through
 * CliParser.ParseCliArgs and then TryInterpretCliArgs, which either yields verb options or prints
 * help, errors or usage. The certificate verb takes its options through
 * CertCommands.HandleGenerateCert, which validates them, calls CertHelper.GenerateSignedCert and
 * writes a .pfx and a .crt file. TerminalServerSettings.WithDefaults merges two settings instances
 * without changing either one.
 */
using System;
using System.IO;
using System.Linq;
using Rebex.SftpServer.Cli;
using Rebex.SftpServer.Service;
using Rebex.SftpServer.Terminal;
using Rebex.SftpServer.Users;
using Rebex.SftpServer.Util;
using Serilog.Events;
using Spectre.Console;

namespace Rebex.SftpServer.Shared {
/// <summary>
/// Every member except VerbFactories starts with a default, so a new instance can be used as soon
/// as the factory registry is supplied.
/// </summary>
public class ServerSettings {
        /// <summary>
        /// Marked required, so any object initializer that leaves this out fails to compile.
        /// </summary>
        public required VerbFactoryRegistry VerbFactories { get; init; }

        public PerformanceSettings Performance { get; set; } = new();
        public Config.RuntimeConfig.IPFilter GlobalIpFilter { get; set; } = new();
        /// <summary>
        /// Each instance gets its own copy of the default directories, so changing the array does
        /// not alter DefaultPritemexDataDirs.
        /// </summary>
        public string[] PritemexDataDirs { get; set; } = DefaultPritemexDataDirs.ToArray();
        /// <summary>
        /// Two log settings with no first value (null) and the default log format. The first is at
        /// Warning level and the second at Information.
        /// </summary>
        public LogSettings SystemLog { get; set; } = new(new(null, LogEventLevel.Warning, ConfigDefaults.LogFormat), new(null, LogEventLevel.Information, ConfigDefaults.LogFormat));
        public SftpServerSettings SftpServer { get; set; } = new();
        /// <summary>
        /// An empty array by default, so no FTP endpoints are set up unless they are assigned.
        /// </summary>
        public ServerEndpoint[] FtpServer { get; set; } = System.Array.Empty<ServerEndpoint>();
        /// <summary>
        /// Shell type None, with host key and banner both set to ConfigDefaults.Disabled.
        /// EnableTerminalServer is not set here, so it stays false.
        /// </summary>
        public TerminalServerSettings TerminalServer { get; set; } = new()
        {
            ShellType = ShellType.None,
            HostKeyFile = ConfigDefaults.Disabled,
            BannerFile = ConfigDefaults.Disabled,
        };
        public ProfilingSettings Profiling { get; set; } = new();

        /// <summary>
        /// The order is ProgramDataFolder, then SharedDataPath. The array's elements can still be
        /// written, which is why instances copy it rather than share it.
        /// </summary>
        public static readonly string[] DefaultPritemexDataDirs =
        [
            AppPaths.ProgramDataFolder,
            AppPaths.SharedDataPath,
        ];
    }}

namespace Rebex.SftpServer.Shared {
/// <summary>
/// The nullable members mean "not set", which lets WithDefaults tell a missing value from a chosen
/// one.
/// </summary>
public class TerminalServerSettings
{
    public bool EnableTerminalServer { get; set; } 
    public ShellType? ShellType { get; set; }
    public string? HostKeyFile { get; set; }
    public string? BannerFile { get; set; }

    /// <summary>
    /// Only the three nullable fields take their fallback from the other instance.
    /// EnableTerminalServer is taken from this instance.
    /// </summary>
    public TerminalServerSettings WithDefaults(TerminalServerSettings other)
    {
        // Builds a new instance and changes neither input. For example, this {HostKeyFile="a"} and
        // other {ShellType=None, HostKeyFile="b", BannerFile="c"} give ShellType None, HostKeyFile
        // "a" and BannerFile "c". A member that is null in both stays null.
        return new TerminalServerSettings()
        {
            EnableTerminalServer = EnableTerminalServer,
            ShellType = ShellType ?? other.ShellType,
            HostKeyFile = HostKeyFile ?? other.HostKeyFile,
            BannerFile = BannerFile ?? other.BannerFile,
        };
    }
}}

namespace Rebex.SftpServer.Shared {
/// <summary>
/// Immutable endpoint settings. A null endpoint throws ArgumentNullException during construction.
/// The two force flags are stored as given, and nothing here checks them against each other.
/// </summary>
public class ServerEndpoint(System.Net.EndPoint endpoint, bool disableConnectionReuse, bool forceIPv4, bool forceIPv6)
{
    public System.Net.EndPoint Endpoint { get; } = endpoint ?? throw new System.ArgumentNullException(nameof(endpoint));
    public bool DisableConnectionReuse { get; } = disableConnectionReuse;
    public bool ForceIPv4 { get; } = forceIPv4;
    public bool ForceIPv6 { get; } = forceIPv6;
}}

namespace Rebex.SftpServer.Shared {
/// <summary>
/// Init-only settings. The array members default to empty arrays, never null. MaxFileSize defaults
/// to 0 and both delays default to TimeSpan.Zero.
/// </summary>
public class SftpServerSettings
{ 
    public string? Description { get; init;} 
    public string? Banner { get; init;} 
    public string[] Events { get; init;} = System.Array.Empty<string>();
    public string[] MainMessages { get; init;} = System.Array.Empty<string>();
    public string[] MainContent { get; init;} = System.Array.Empty<string>();
    public string[] FilesContent { get; init;} = System.Array.Empty<string>();
    public string? ContentEncoding { get; init;}
    public long MaxFileSize { get; init;}
    public System.TimeSpan MinimumDelayBetweenRequests { get; init;}
    public System.TimeSpan DelayOnError { get;  init;}
}}

namespace Rebex.SftpServer.Shared {
/// <summary>
/// Disabled and with no endpoints until both are set.
/// </summary>
public class HostEndpointSettings
{
    public bool Enable { get; set; } = false;
    public System.Net.IPEndPoint[] HostEndpoints { get; set; } = System.Array.Empty<System.Net.IPEndPoint>();
}}

namespace Rebex.SftpServer.Shared {
public class ProfilingSettings
{ 
    public bool Enable { get; set; }
    /// <summary>
    /// StringSearchTemplate stays null unless assigned, while Method starts from ConfigDefaults.
    /// </summary>
    public ProfilingMethod Method { get; set; } = ConfigDefaults.DefaultProfilingMethod;
    public System.Text.RegularExpressions.Regex? StringSearchTemplate { get; set; }
}}

namespace Rebex.SftpServer.Shared {
public static class CertCommands
{
    public static void HandleGenerateCert(CertGenCliOptionsBase options)
    {
        // The full path is used so that both output files share one absolute base and messages
        // show it. For example, "server" run from /x gives /x/server.pfx and /x/server.crt.
        var keyPath = Path.GetFullPath(options.FileName);
        var privateKeyFilePath = keyPath + ".pfx";
        var publicKeyFilePath = keyPath + ".crt";

        // Rejects zero and negative values before any other work is done.
        if (options.Months < 1)
            throw CliException.FromMarkup($"Invalid months - must be a positive number: [s]{options.Months}[/].");

        // Entries are trimmed and empty ones dropped, so "a.com, ,b.com" becomes
        // ["a.com","b.com"]. A null option gives an empty array, which means no alternative names
        // are added.
        var hostnames = options.AlternativeHostnames?.Split(',', StringSplitOptions.TrimEntries | StringSplitOptions.RemoveEmptyEntries) ?? [];
        // Uses local time. The next check compares the span against MaxCertValidity (36530 days).
        // For example, 1200 months is about 36525 days and passes, while 1201 months is about
        // 36555 days and is rejected.
        var expiration = DateTime.Now.AddMonths(options.Months);
        if (expiration - DateTime.Now > CertHelper.MaxCertValidity)
            throw CliException.FromMarkup($"Expiration date exceeds maximum validity of {CertHelper.MaxCertValidity.TotalDays} days.");

        // The certificate is disposed when the method leaves, after both exports.
        using var certificate = CertHelper.GenerateSignedCert(options.Subject, options.KeyAlgorithm, options.KeySize, options.Hash, expiration, hostnames);

        if (!options.Overwrite)
        {
            // The .pfx path is checked first, so if both files exist the message names the .pfx.
            var existingFilePath = File.Exists(privateKeyFilePath) ? privateKeyFilePath :
                File.Exists(publicKeyFilePath) ? publicKeyFilePath : null;
            if (existingFilePath != null)
                throw CliException.AlreadyExists($"File [s]{existingFilePath}[/] already exists. Use [s]--overwrite true[/] to overwrite files.");
        }
        
        // The .pfx holds the certificate with its private key, protected by options.Password. The
        // .crt gets only the certificate in DER form.
        certificate.ExportCertificateAndPrivateKey(privateKeyFilePath, CertificateExportFormat.Pfx, options.Password);
        certificate.ExportCertificate(publicKeyFilePath, CertificateExportFormat.CertificateDer);
        Output.Instance.WriteInfo($"Generated [s]{options.KeyAlgorithm}[/] certificate and saved to [s]{privateKeyFilePath}[/].");
    }
    
}}

namespace Rebex.SftpServer.Shared {
public class CliAbortedException : System.Exception
{
    /// <summary>
    /// The message defaults to "CLI aborted." when none is given. The constructor tags the
    /// exception with the exit code and marks it handled through ExceptionExtensions.
    /// </summary>
    public CliAbortedException(ExitCode exitCode, string? message = null) : base(message ?? "CLI aborted.")
    {
        if (message == null)
            ExceptionExtensions.MarkHandled(this);
        ExceptionExtensions.WithExitCode(this, exitCode);
        ExceptionExtensions.MarkHandled(this);
    }
}}

namespace Rebex.SftpServer.Shared {
public static class UserErrors
{
    /// <summary>
    /// DoesNotReturn lets flow analysis treat code after a call as unreachable. The
    /// KeyNotFoundException is marked expected, given a Spectre markup message (without the
    /// trailing period) and exit code NotFound.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.DoesNotReturn]
    public static void ThrowUserNotFoundException(string userName) => throw ExceptionExtensions.WithExitCode(
        ExceptionExtensions.WithMarkup(
            ExceptionExtensions.MarkExpected(new System.Collections.Generic.KeyNotFoundException("User " + userName + " was not found.")),
            "User [s]" + userName + "[/] was not found"),
        ExitCode.NotFound
    );
}}

namespace Rebex.SftpServer.Shared {
public static class CliParser
{
    /// <summary>
    /// Passes the verb types and raw arguments to Parser.ParseArguments with fixed settings. The
    /// result is meant to be passed on to TryInterpretCliArgs.
    /// </summary>
    public static ParserResult ParseCliArgs(System.Type[] verbTypes, string[] args)
    {
        var options = new ParserSettings
        {
            IgnoreUnknownArguments = false,
            IgnoreValueCaseInsensitiveEnum = true,
            PreferShortName = true,
        };
        return Parser.ParseArguments(verbTypes, args, settings: options);
    }


    /// <summary>
    /// Returns true with verbOptions set when parsing succeeded. It returns true with verbOptions
    /// null when only a man page was shown, and false after printing a man page, errors or usage.
    /// Callers therefore must check verbOptions, not just the return value.
    /// </summary>
    public static bool TryInterpretCliArgs(ParserResult parserResult, string manPageFilePath, out VerbOptionsBase? verbOptions)
    {
        verbOptions = null;

        // A null Value casts to null and is handled by the first branch.
        var baseOptions = (VerbOptionsBase)parserResult.Value;

        // invalid combination of flags
        if (baseOptions == null)
        {
            ShowManPage(manPageFilePath);
            return false;
        }

        // help was requested
        if (baseOptions.Help)
        {
            // A verb that names its own man page gets that page, mapped through
            // GetManPageFileNameForHelp. Otherwise the page passed in by the caller is shown.
            var manPageFileName = baseOptions.ManPageFileName != null ? GetManPageFileNameForHelp(baseOptions.ManPageFileName) : manPageFilePath;
            ShowManPage(manPageFileName);
            return true;
        }

        // flags and verbs successfully parsed
        if (parserResult is Parsed parsedResult)
        {
            // Warnings are printed, but the parse still counts as a success.
            foreach (var warning in parsedResult.Warnings)
                Output.Instance.WriteWarning(warning.ToString());

            verbOptions = (VerbOptionsBase)parsedResult.Value;
            return true;
        }

        // invalid combination of verb name and flags
        if (parserResult is NotParsed notParsedResult)
        {
            // Each error is printed first, then a usage line and a hint, both built for the verb
            // that failed.
            foreach (var error in notParsedResult.Failure.Errors)
                Output.Instance.WriteErrorLine(error.ToString());

            // append usage
            Output.Instance.WriteInfo("Usage: [s]" + HelpText.GetUsageGeneric(notParsedResult.Failure.VerbType, "dorvifen").EscapeMarkup() + "[/]");
            // EscapeMarkup stops brackets in the generated usage text from being read as Spectre
            // markup. The hint appends "--help" to the verb's usage.
            Output.Instance.WriteInfo("Type [s]" + HelpText.GetUsageVerb(notParsedResult.Failure.VerbType, "dorvifen").EscapeMarkup() + "--help[/] for help");

            return false;
        }

        // Reached only for a result that is neither Parsed nor NotParsed.
        throw new System.NotSupportedException();
    }


    /// <summary>
    /// Compiled once and shared. It removes each {{%...%}} block, so "a{{%x%}}b" becomes "ab". The
    /// [^%]+ part stops a match from running past the first % inside a block.
    /// </summary>
    static readonly System.Text.RegularExpressions.Regex NoHelpRegex = new("{{%[^%]+%}}", System.Text.RegularExpressions.RegexOptions.Compiled);

    /// <summary>
    /// Prefixes are tried longest first, so "dorvifenwa-x" maps to "dorvifenwa/x" before the
    /// shorter "dorvifen" prefix can match it. A name with neither prefix is returned unchanged.
    /// </summary>
    static string GetManPageFileNameForHelp(string manPageFileName)
    {
        // The text after the hyphen becomes a file inside a folder named after the prefix, joined
        // with the platform's path separator. The prefix test uses StartsWith(string), which
        // compares using the current culture.
        return GetDorvifenApplicationFilename("dorvifenwa") ??
            GetDorvifenApplicationFilename("dorvifen") ??
            manPageFileName;

        string? GetDorvifenApplicationFilename(string appName)
        {
            if (manPageFileName.StartsWith(appName + "-"))
                return Path.Combine(appName, manPageFileName.Substring(appName.Length + 1));

            return null;
        }
    }


    public static void ShowManPage(string manPageFilePath)
    {
        // The name is relative to AppPaths.ManPagesFolder with ".md" added. A missing file makes
        // File.ReadAllText throw, and that exception is not caught here.
        var path = Path.Combine(AppPaths.ManPagesFolder, manPageFilePath + ".md");
        var markdown = File.ReadAllText(path);

        // strip {{%...}} no-help as we're not using CmdParse formatting here
        markdown = NoHelpRegex.Replace(markdown, "");

        MarkdownWriter.Write(markdown, null);
    }
}}

namespace Rebex.SftpServer.Shared {
public static class CertHelper
{
    /// <summary>
    /// 36530 days, a little more than 100 years of 365.25 days.
    /// </summary>
    public static readonly System.TimeSpan MaxCertValidity = System.TimeSpan.FromDays(36530);

    /// <summary>
    /// Only RSA and ECDSA pass. The subject text must parse as a distinguished name, and the result
    /// requests both client and server authentication key usages.
    /// </summary>
    public static RootCert GenerateSignedCert(string? subject, AsymmetricKeyAlgorithmName keyAlgorithm, int keySize, string? hashAlgorithm, System.DateTime expiration, string[] alternativeHostnames)
    {
        if (keyAlgorithm != AsymmetricKeyAlgorithmName.RSA && keyAlgorithm != AsymmetricKeyAlgorithmName.ECDSA)
            throw CliException.FromMarkup($"Invalid key algorithm ([s]{keyAlgorithm}[/]) - supported values are: [s]{nameof(AsymmetricKeyAlgorithmName.RSA)}[/], [s]{nameof(AsymmetricKeyAlgorithmName.ECDSA)}[/].");

        // ThrowIfError turns a parse failure message into an ArgumentException marked expected, so
        // a bad subject is reported as a user error.
        var subjectName = ParseName(subject, nameof(subject)).ThrowIfError((s) => ExceptionExtensions.MarkExpected(new System.ArgumentException(s)));
        return GenerateSignedCert(subjectName, keyAlgorithm, keySize, hashAlgorithm, expiration, alternativeHostnames, CertificateRequestFlags.EnableClientAuthenticationEnhancedKeyUsage | CertificateRequestFlags.EnableServerAuthenticationEnhancedKeyUsage);
    }

    /// <summary>
    /// This overload skips the algorithm check and requests only the client-authentication flag.
    /// </summary>
    public static RootCert GenerateSignedCert(DistinguishedName subject, AsymmetricKeyAlgorithmName keyAlgorithm, int keySize, string? hashAlgorithm, System.DateTime expiration, string[] alternativeHostnames)
    {
        return GenerateSignedCert(subject, keyAlgorithm, keySize, hashAlgorithm, expiration, alternativeHostnames,
            CertificateRequestFlags.EnableClientAuthenticationEnhancedKeyUsage);
    }

    /// <summary>
    /// Builds a request valid from now until expiration, with the chosen hash, subject and optional
    /// DNS names. It then signs the request with the key it just created and attaches that key to
    /// the result.
    /// </summary>
    public static RootCert GenerateSignedCert(DistinguishedName subject, AsymmetricKeyAlgorithmName keyAlgorithm, int keySize, string? hashAlgorithm, System.DateTime expiration, string[] alternativeHostnames, CertificateRequestFlags flags)
    {
        var hash = Helper.GetHashingAlgorithmId(in hashAlgorithm);
        var key =  Helper.CreateKeyAlgorithm(in keyAlgorithm, in keySize);
        var request = new CertificateRequest()
        {
            Subject = subject,
            HashingAlgorithm = hash,
            NotBefore = System.DateTime.Now,
            NotAfter = expiration,
        };
        // Subject alternative names are added only when at least one hostname survived the
        // splitting.
        if (alternativeHostnames.Length > 0)
            request.AddSubjectAlternativeDnsNames(alternativeHostnames);
        // The 16 bytes of a new GUID give each certificate a different serial number.
        request.SetSerialNumber(System.Guid.NewGuid().ToByteArray());
        // This is the TLS server-authentication usage identifier. The request flags are set after
        // it, from the caller's choice.
        request.SetEnhancedKeyUsages(["1.3.6.1.5.5.7.3.1"]);
        request.Flags =  flags;
        var cert = CertificateSigner.CreateSigned(request, key);
        // Attaching the key is what lets ExportCertificateAndPrivateKey write the private key into
        // the .pfx.
        cert.AssociatePrivateKey(key);
        return cert;
    }

    /// <summary>
    /// Any exception from DistinguishedName becomes an error value instead of being thrown. For
    /// example, itemName "subject" and uri "x" give Invalid subject "x": followed by the exception
    /// message.
    /// </summary>
    public static ValueOrError<DistinguishedName> ParseName(string uri, string itemName)
    {
        try
        {
            var name = new DistinguishedName(uri);
            return ValueOrError<DistinguishedName>.FromValue(name);
        }
        catch (Exception ex)
        {
            return ValueOrError<DistinguishedName>.FromError($"Invalid {itemName} \"{uri}\": {ex.Message}");
        }
    }
}}

namespace Rebex.SftpServer.Shared {
public interface IErrorPresenter
{
    bool ShowError(string caption);
    bool ShowRecoverableError(string caption);
}}

namespace Rebex.SftpServer.Shared {
public static class Privileges
{
    /// <summary>
    /// nameof makes each constant's value equal to its own name, so SeImpersonatePrivilege holds
    /// "SeImpersonatePrivilege".
    /// </summary>
    public const string SeAssignPrimaryTokenPrivilege = nameof(SeAssignPrimaryTokenPrivilege);
    public const string SeIncreaseQuotaPrivilege = nameof(SeIncreaseQuotaPrivilege);
    public const string SeImpersonatePrivilege = nameof(SeImpersonatePrivilege);
}}

namespace Rebex.SftpServer.Shared {
/// <summary>
/// CLI exit codes.
/// </summary>
public enum CliExitCode
{
    /// <summary>
    /// Operation was successful.
    /// </summary>
    Success = 0,

    /// <summary>
    /// Invalid syntax or non-existing flags were provided.
    /// </summary>
    InvalidSyntaxError = 1,

    /// <summary>
    /// Error occured while trying to execute valid CLI command.
    /// </summary>
    NormalError = 2,

    /// <summary>
    /// Insufficient permissions to perform the task.
    /// </summary>
    AccessDeniedError = 3,
}}

namespace Rebex.SftpServer.Shared {
public interface IServiceController : System.IDisposable
{
    ServiceStatus Status();
    System.Threading.Tasks.Task<ServiceActionResult> Start();
    System.Threading.Tasks.Task<ServiceActionResult> Stop();
    System.Threading.Tasks.Task<ServiceActionResult> Restart();
}
}

namespace Rebex.SftpServer.Shared {
/// <summary>
/// Powers of two, so sources combine. For example, Env | File is 5, and None (0) means no source.
/// </summary>
[System.Flags]
public enum ConfigSources
{
    None = 0,

    Env = 1,
    Reg = 2,
    File = 4,
}
}

namespace Rebex.SftpServer.Shared {
public interface IResizableTerminal : ITerminal, System.IDisposable
{
    public void ResizeTerminal(short newWidth, short newHeight);
}
}

namespace Rebex.SftpServer.Shared {
public delegate bool PasswordValidator(UserRecord user, string password);
}

namespace Rebex.SftpServer.Shared {
public interface IFailedLogonStore
{
    FailedLogonInfo GetOrSetSafe(string username);
    FailedLogonInfo GetOrSetFailedLogonCounter(string username, System.Func<FailedLogonInfo, FailedLogonInfo> modifyFunc);
    void ResetFailedLogonCount(string username);
}
}

namespace Rebex.SftpServer.Shared {
public interface IServerFactory
{
    ServerInstance CreateServer(Serilog.ILogger logger, UserDatabase users, Profiler profiler);
}
}

namespace Rebex.SftpServer.Shared {
public interface IClientFilter
{
	bool Check(ClientContext clientContext);
}
}

namespace Rebex.SftpServer.Shared {
/// <summary>
/// The combined members reuse the base bits: 5 is 1|4 and 10 is 2|8. This makes
/// PasswordWithPublicKey.HasFlag(Password) true. Bits 4 and 8 have no member of their own.
/// </summary>
[System.Flags]
public enum AuthMethods
{
	Password = 1,
	PasswordWithPublicKey = 5,
	KeyboardInteractive = 2,
	KeyboardInteractiveWithPublicKey = 10,
}
}

namespace Rebex.SftpServer.Shared {
/// <summary>
/// The values are fixed from 0 to 9. There is no "none" member, so default(GroupChangeError) equals
/// SudoGroupAlreadyExists.
/// </summary>
public enum GroupChangeError
{
    SudoGroupAlreadyExists = 0,
    SudoUserAlreadyExists = 1,
    RemovingSudoFromUserNotPermitted = 2,
    SelfGroupAlreadyExists = 3,
    SelfUserAlreadyExists = 4,
    LocalUserIdAlreadyExists = 5,
    AddingUserToSystemGroupNotPermitted = 6,
    NothingToBeChanged = 7,
    RemovingUserFromSystemGroupNotPermitted = 8,
    RemovingSelfGroupNotPermitted = 9,
}
}

namespace Rebex.SftpServer.Shared {
/// <summary>
/// Builds a controller for a named service. The controller is IDisposable, so the caller owns its
/// disposal.
/// </summary>
public delegate IServiceController ServiceControllerFactory(string serviceName);
}

namespace Rebex.SftpServer.Shared {
public interface IValidatingPrompt
{
    T AskForValueWhileValidating<T>(string inputPrompt, System.Func<T> valuePrompt, System.Func<T,string> validatorFunc);
}
}

namespace Rebex.SftpServer.Shared {
public interface IUserCollection
{
    /// <summary>
    /// Gets the user with given name.
    /// </summary>
    UserRecord this[string username] { get; }

    /// <summary>
    /// Gets all users.
    /// </summary>
    System.Collections.Generic.IReadOnlyCollection<UserRecord> Get();

    /// <summary>
    /// Gets the number of users.
    /// </summary>
    int Count();

    /// <summary>
    /// Tries to get the user record.
    /// </summary>
    bool TryGet(string username, [System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out UserRecord? user);

    bool Contains(string username);
}}

namespace Rebex.SftpServer.Shared {
public interface IUserStore : IUserCollection
{
    void AddNew(UserRecord user);
    bool Remove(string username);
    void AddOrUpdate(UserRecord user);
}
}

namespace Rebex.SftpServer.Shared {
public enum PassthroughMode
{
    SshProtocolPassthrough,

    VirtualFilesystemPassthrough,

    VirtualFilesystem,
}
}

namespace Rebex.SftpServer.Shared {
/// <summary>
/// Bits 1, 2, 4 and 8 combine freely. There is no zero member, so an empty set has no name.
/// </summary>
[System.Flags]
public enum ClientOptions
{
	NoCertificateVerify=1,
	NoClientCertificateLoad=2,
	NoClientCertificateAuthority=4,
	NoSaveSessions=8
}
}

namespace Rebex.SftpServer.Shared {
public interface IUserPrompt : IValidatingPrompt
{
    /// <summary>
    /// Asks the user whether to continue.
    /// </summary>
    bool AskToContinue(string prompt, System.Nullable<bool> defaultAnswer = null);

    /// <summary>
    /// Asks the user for a password.
    /// </summary>
    string AskForPassword(string prompt);

    /// <summary>
    /// Asks the user to input the value twice to confirm, and returns that resulting value.
    /// </summary>
    string AskForPasswordTwice(bool cancelOnEmpty, string prompt1 = "Enter password:", string prompt2 = "Retype password:", string nomatchPrompt = "Passwords do not match!");

    /// <summary>
    /// Asks the user for input and returns entered value, or given <paramref name="defaultValue"/> if the value is empty.
    /// </summary>
    [return: System.Diagnostics.CodeAnalysis.NotNullIfNotNull("defaultValue")]
    string? AskForValue(string prompt, string? defaultValue = null);
}}

namespace Rebex.SftpServer.Shared {
public enum ProxyMode
{
    Forward = 5,
}
}

namespace Rebex.SftpServer.Shared {
public interface ILoginHistoryStore
{
    UserLoginHistory GetOrSet(string username);
    UserLoginHistory GetOrSet(string username, System.Func<UserLoginHistory,UserLoginHistory> modifyFunc);
}
}

namespace Rebex.SftpServer.Shared {
public interface IConfigRalneMexager
{
    ConfigFileInfo ConfigFile { get; }
    /// <summary>
    /// Loads valid, normalized configuration file from disk. Writes default one and reloads if file is missing.
    /// </summary>
    /// <exception cref="System.IO.FileNotFoundException">Thrown only if file is not written and unable to be loaded.</exception>
    /// <returns>Absolute path of loaded config file.</returns>
    System.Threading.Tasks.Task<string> LoadAndNormalizeConfigFile(bool writeIfMissing);
    
    System.Threading.Tasks.Task SaveConfigFile(Config.YamlConfig.ServerConfigurationYaml config);
}}

namespace Rebex.SftpServer.Shared {
public interface IFolderRemover
{
    /// <summary>
    /// Removes a folder.
    /// </summary>
    /// <param name="filePath">Path to folder.</param>
    System.Threading.Tasks.Task RemoveFolderAsync(string filePath);
}}

namespace Rebex.SftpServer.Shared {
/// <summary>
/// The values are set explicitly, and default(TerminalHostKeyMode) is None.
/// </summary>
public enum TerminalHostKeyMode
{
    /// <summary>
    /// TerminalServer should use no host key.
    /// </summary>
    None = 0,

    /// <summary>
    /// TerminalServer should use the (first) default host key.
    /// </summary>
    Default = 1,

    /// <summary>
    /// TerminalServer should generate a random host key.
    /// </summary>
    Random = 2,
}
}

namespace Rebex.SftpServer.Shared {
/// <summary>
/// Terminal to the server console.
/// </summary>
public enum ConsoleTerminalKind
{
    /// <summary>
    /// None is 0, so an unset field of this type reads as None.
    /// </summary>
    None = 0,
    PowerShell = 1,
    CommandPrompt = 2,
    FileExplorer = 3,
    TaskManager = 4,
    HandlerCleanDesktop = 5,
    HandlerTouchDesktop = 6,
}}

namespace Rebex.SftpServer.Shared {
public interface ITerminal : System.IDisposable
{
    /// <summary>
    /// Nullable, so it can have no exit code. OnExited and KillAsync are the ways to observe or
    /// cause an exit.
    /// </summary>
    System.Nullable<ExitCode> ExitCode { get; }
    
    /// <summary>
    /// Raised when ExitCode changes for the first time
    /// </summary>
    System.IObservable<ExitCode> OnExited { get; }
    
    /// <summary>
    /// Triggers termination of the terminal
    /// </summary>
    System.Threading.Tasks.Task<ExitCode> KillAsync();
    
    /// <summary>
    /// The terminal's input and output are exposed as pipe streams. The terminal itself is
    /// IDisposable.
    /// </summary>
    System.IO.Pipes.PipeStream Stdin { get; }
    System.IO.Pipes.PipeStream Stdout { get; }
}}

namespace Rebex.SftpServer.Shared {
public interface IDirectoryEventLog
{
    int CleanUp(string directoryPath);
    bool HasEntries(string directoryPath);
    void LogCreationEvent(string directoryPath, System.DateTime? currentTime);
    void Rename(string path);
    void Move(string path);
    void Copy(string path);
    void Remove(string directory);
    TargetPathResult TryExtractTargetPath(string creationEventBurulogFile);
}}

namespace Rebex.SftpServer.Shared {
public enum HomeDirectoryLayout
{
    /// <summary>
    /// Hierarchical is the first member, value 0, and therefore the default.
    /// </summary>
    Hierarchical,
    Uid
}
}
