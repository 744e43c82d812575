/*
 * Supports a command-line SFTP server tool with certificate generation, verb parsing with man-page
 * help, a logger that prefixes every event, and the settings, interfaces and enums that other
 * parts build on. Certificate generation checks its options, has CertificateFactory build a
 * self-signed certificate, then writes a .pfx and a .crt file beside one base path. CliParser
 * turns parse results into a verb options object, or prints warnings, errors, usage text or a man
 * page read from a Markdown file. TemplatePrefixLogger binds a fixed template once and puts it in
 * front of each event's template before handing the event to a wrapped logger.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Rebex.Security.Cryptography;
using Rebex.SftpServer.Cli;
using Rebex.SftpServer.Config.YamlConfig;
using Rebex.SftpServer.Service;
using Rebex.SftpServer.Users;
using Rebex.SftpServer.Util;
using Serilog;
using Serilog.Events;
using Serilog.Parsing;

namespace bovsh;

/// <summary>
/// Plain data holder: string properties start as null and are meant to be set through init, while
/// array properties start empty rather than null.
/// </summary>
public class ItemDetails
{
    public string Name { get; init; } = null!;

    public string Title { get; init; } = null!;

    public string[] Items { get; init; } = Array.Empty<string>();

    public string[] Aliases { get; init; } = Array.Empty<string>();

    public string[] Tags { get; init; } = Array.Empty<string>();

    public string[] Notes { get; init; } = Array.Empty<string>();

    public string Source { get; init; } = null!;

    public long Size { get; init; }

    public TimeSpan Elapsed { get; init; }

    public TimeSpan Remaining { get; init; }
}
/// <summary>
/// EndPoints starts as an empty array, so readers can iterate it without a null check unless
/// something assigns null.
/// </summary>
public class EndPointSettings
{
    public bool Enabled { get; set; }

    public IPEndPoint[] EndPoints { get; set; } = Array.Empty<IPEndPoint>();
}
/// <summary>
/// Defaults are SHA512 and a length of 20, but Pattern has no default and stays null until set.
/// </summary>
public class HashSettings
{
    public bool Enabled { get; set; }

    public HashingAlgorithmId Algorithm { get; set; } = HashingAlgorithmId.SHA512;

    public int Length { get; set; } = 20;

    public Regex Pattern { get; set; }
}
public static class CertificateCommand
{
    /// <summary>
    /// Both output paths come from one full path; for FileName "server" in /tmp the files are
    /// /tmp/server.pfx and /tmp/server.crt.
    /// </summary>
    public static void Generate(CertGenCliOptionsBase options)
    {
        string basePath = Path.GetFullPath(options.FileName);
        string pfxPath = basePath + ".pfx";
        string crtPath = basePath + ".crt";
        // Zero and negative month counts are rejected before any key is generated.
        if (options.Months < 1)
            throw shslk.xebxs($"Invalid months - must be a positive number: [s]{options.Months}[/].");

        // Empty pieces are dropped and the rest trimmed, so "a, ,b " gives ["a","b"]; a null
        // option gives an empty array.
        string[] alternativeNames = options.AlternativeHostnames?.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries) ?? Array.Empty<string>();
        DateTime expiration = DateTime.Now.AddMonths(options.Months);
        // MaxValidity is 36530 days, a little over 100 years: 1200 months passes, while 1201
        // months exceeds it and throws.
        if (expiration - DateTime.Now > CertificateFactory.MaxValidity)
            throw shslk.xebxs($"Expiration date exceeds maximum validity of {CertificateFactory.MaxValidity.TotalDays} days.");

        using rukzc certificate = CertificateFactory.CreateSelfSigned(options.Subject, options.KeyAlgorithm, options.KeySize, options.Hash, expiration, alternativeNames);
        // The existence check only runs when Overwrite is false, and a present .pfx is reported
        // ahead of a present .crt.
        if (!options.Overwrite)
        {
            string existingPath = File.Exists(pfxPath) ? pfxPath : File.Exists(crtPath) ? crtPath : null;
            if (existingPath != null)
                throw shslk.gvipb($"File [s]{existingPath}[/] already exists. Use [s]--overwrite true[/] to overwrite files.");

        }

        // The .pfx is written first, protected by options.Password, then the .crt in PEM form; the
        // using declaration disposes the certificate when the method ends.
        certificate.kaugg(pfxPath, fjrtp.aufiz, options.Password);
        certificate.pmtdi(crtPath, fjrtp.Pem);
        sfvja.iakzd.wkrkr($"Generated [s]{options.KeyAlgorithm}[/] certificate and saved to [s]{pfxPath}[/].");
    }
}
public class CliAbortedException : Exception
{
    /// <summary>
    /// A null message falls back to "CLI aborted.", and in that case mnufl is applied both before
    /// and after the exit code is attached by scdsd.
    /// </summary>
    public CliAbortedException(lkkmj exitCode, string message = null) : base(message ?? "CLI aborted.")
    {
        if (message == null)
            lgsxg.mnufl(this);
        
        lgsxg.scdsd(this, exitCode);
        lgsxg.mnufl(this);
    }
}
public static class UserErrors
{
    /// <summary>
    /// DoesNotReturn lets callers' flow analysis treat this call as ending the path; the
    /// KeyNotFoundException carries both a plain message and one with [s] markup.
    /// </summary>
    [DoesNotReturn]
    public static void ThrowNotFound(string userName) => throw lgsxg.scdsd(lgsxg.uzxnm(lgsxg.bojlv(new KeyNotFoundException("User " + userName + " was not found.")), "User [s]" + userName + "[/] was not found"), lkkmj.aexrk);
}
public static class CliParser
{
    /// <summary>
    /// Matches a whole "{{% ... %}}" directive whose body contains no percent sign, for example
    /// "{{% note %}}", which ShowManPage removes.
    /// </summary>
    private static readonly Regex DirectivePattern = new Regex("{{%[^%]+%}}", RegexOptions.Compiled);
    public static rrpdy CreateParser(Type[] verbTypes, string[] args)
    {
        hrnbp settings = new hrnbp
                  {
                      kyxpr = false,
                      uxhka = true,
                      nakpm = true
                  };
        return vheoz.vfcvq(verbTypes, args, settings);
    }

    /// <summary>
    /// Returns true with a null options value when help was shown, so a true result alone does not
    /// guarantee options; false means either no verb was given (default man page shown) or parsing
    /// failed (errors printed).
    /// </summary>
    public static bool TryGetOptions(rrpdy result, string defaultManPage, out VerbOptionsBase options)
    {
        options = null;
        VerbOptionsBase verbOptions = (VerbOptionsBase)result.vqyxq;
        if (verbOptions == null)
        {
            ShowManPage(defaultManPage);
            return false;
        }

        if (verbOptions.Help)
        {
            // A verb's own page is preferred; without one, the caller's default page is shown.
            string manPage = verbOptions.ManPageFileName != null ? GetManPageName(verbOptions.ManPageFileName) : defaultManPage;
            ShowManPage(manPage);
            return true;
        }

        switch (result)
        {
            // Warnings are printed but do not stop the parse from succeeding.
            case jjdvn parsed:
            {
                foreach (blpwr warning in parsed.qvwii)
                    sfvja.iakzd.txlmq(warning.ToString());

                options = (VerbOptionsBase)((rrpdy)parsed).vqyxq;
                return true;
            }
            case hiafg failed:
            {
                foreach (blpwr error in failed.lhwor.gfflr)
                    sfvja.iakzd.fjsca(error.ToString());

                // Both usage lines are escaped so characters in the verb text are not read as
                // console markup.
                sfvja.iakzd.wkrkr("Usage: [s]" + Spectre.Console.StringExtensions.EscapeMarkup(iccrn.fbyyk(failed.lhwor.vlzoi, "dorvifen")) + "[/]");
                sfvja.iakzd.wkrkr("Type [s]" + Spectre.Console.StringExtensions.EscapeMarkup(iccrn.awfhq(failed.lhwor.vlzoi, "dorvifen")) + "--help[/] for help");
                return false;
            }
            default:
                // Only the success and failure result types are handled; any other result type is
                // an error.
                throw new NotSupportedException();
        }
    }

    private static string GetManPageName(string fileName)
    {
        var name = new ManPageName { Name = fileName };
        // The longer prefix is tried first, because "dorvifen-" would also match names beginning
        // with "dorvifenwa-". For example "dorvifenwa-users" maps to "dorvifenwa/users" and
        // "dorvifen-cert" to "dorvifen/cert"; any other name is used unchanged.
        return TrimPrefix("dorvifenwa", ref name) ?? TrimPrefix("dorvifen", ref name) ?? name.Name;
    }

    public static void ShowManPage(string manPage)
    {
        // manPage may contain a subdirectory produced by GetManPageName; File.ReadAllText throws
        // if the resulting .md file does not exist.
        string path = Path.Combine(srwck.otfjv, manPage + ".md");
        string text = File.ReadAllText(path);
        text = DirectivePattern.Replace(text, "");
        cghha.rqwue(text);
    }

    /// <summary>
    /// Returns null when the name lacks the prefix plus hyphen, which lets the ?? chain in
    /// GetManPageName try the next prefix; Path.Combine uses the platform's directory separator.
    /// </summary>
    private static string TrimPrefix(string prefix, ref ManPageName name)
    {
        if (name.Name.StartsWith(prefix + "-"))
            return Path.Combine(prefix, name.Name[(prefix.Length + 1)..]);
        else
            return null;
    }

    private struct ManPageName
    {
        public string Name;
    }
}

public static class CertificateFactory
{
    public static readonly TimeSpan MaxValidity = TimeSpan.FromDays(36530);
    /// <summary>
    /// Only RSA and ECDSA pass the switch; the subject string is parsed, and a parse failure's
    /// message becomes an ArgumentException through the lambda. Certificates made here allow
    /// signing plus key and data encipherment, whereas Create skips the algorithm check and allows
    /// signing only.
    /// </summary>
    public static rukzc CreateSelfSigned(string subject, AsymmetricKeyAlgorithmName keyAlgorithm, int keySize, string hash, DateTime expiration, string[] alternativeNames)
    {
        switch (keyAlgorithm)
        {
            case AsymmetricKeyAlgorithmName.RSA:
            case AsymmetricKeyAlgorithmName.ECDSA:
                break;
            default:
                throw shslk.xebxs($"Invalid key algorithm ([s]{keyAlgorithm}[/]) - supported values are: [s]RSA[/], [s]ECDSA[/].");
        }

        dpufs subjectName = ParseName(subject, "subject").emypl(static message => lgsxg.bojlv(new ArgumentException(message)));
        return CreateCore(subjectName, keyAlgorithm, keySize, hash, expiration, alternativeNames, irmkl.DigitalSignature | irmkl.KeyEncipherment | irmkl.DataEncipherment);
    }

    public static rukzc Create(dpufs subject, AsymmetricKeyAlgorithmName keyAlgorithm, int keySize, string hash, DateTime expiration, string[] alternativeNames) => CreateCore(subject, keyAlgorithm, keySize, hash, expiration, alternativeNames, irmkl.DigitalSignature);

    /// <summary>
    /// The hash name and key pair are resolved first, then a request valid from now until
    /// expiration is filled in, signed with the key pair and given that key pair.
    /// </summary>
    public static rukzc CreateCore(dpufs subject, AsymmetricKeyAlgorithmName keyAlgorithm, int keySize, string hash, DateTime expiration, string[] alternativeNames, irmkl keyUsage)
    {
        HashingAlgorithmId hashAlgorithm = vjrbz.ppwcz(hash);
        gepzx keyPair = vjrbz.mduro(keyAlgorithm, keySize);
        jaqjj request = new jaqjj { waron = subject, ghkqj = hashAlgorithm, nohoc = DateTime.Now, fucpv = expiration };
        // Alternative names are only added when at least one was supplied.
        if (alternativeNames.Length > 0)
            request.ytnsi(alternativeNames);

        // A fresh GUID supplies 16 random bytes, so two certificates made with identical options
        // still differ in this value.
        request.ddhmm(Guid.NewGuid().ToByteArray());
        // This OID is the standard TLS server authentication extended key usage.
        request.aevwy(new[] { "1.3.6.1.5.5.7.3.1" });
        request.zueej = keyUsage;
        rukzc certificate = sfnxx.mypjo(request, keyPair);
        certificate.jwmzo(keyPair);
        return certificate;
    }

    /// <summary>
    /// Any exception from parsing becomes a failure result such as: Invalid subject "x": followed
    /// by the exception message.
    /// </summary>
    public static qwjrf<dpufs> ParseName(string name, string description)
    {
        try
        {
            dpufs parsed = new(name);
            return qwjrf<dpufs>.gfwrq(parsed);
        }
        catch (Exception ex)
        {
            return qwjrf<dpufs>.tjbss($"Invalid {description} \"{name}\": {ex.Message}");
        }
    }
}

/// <summary>
/// Adds write operations to the read-only user lookup in IUserSource.
/// </summary>
public interface IUserRepository : IUserSource
{
    void Add(dptnk user);
    
    bool Remove(string userName);
    
    void Update(dptnk user);
}
public interface IMatcher
{
    bool IsMatch(rgkjn item);
}
/// <summary>
/// Standard Windows privilege names, used as plain strings.
/// </summary>
public static class WindowsPrivileges
{
    public const string AssignPrimaryToken = "SeAssignPrimaryTokenPrivilege";
    public const string IncreaseQuota = "SeIncreaseQuotaPrivilege";
    public const string Impersonate = "SeImpersonatePrivilege";
}
/// <summary>
/// Each value is a distinct bit, so values combine with | and test with HasFlag.
/// </summary>
[Flags]
public enum OptionFlags
{
    First = 1,
    Second = 2,
    Third = 4,
    Fourth = 8
}
public interface IAuthenticationHandler
{
    mfrns Authenticate(ILogger logger, fiuqu context, wjget credentials);
}
public enum DefaultLevel
{
    Value = 5
}
public enum ProcessingStage
{
    None = 0,
    First = 1,
    Second = 2,
    Third = 3,
    Fourth = 4,
    Fifth = 5,
    Sixth = 6
}
public interface ILoginHistoryStore
{
    UserLoginHistory Get(string userName);
    
    UserLoginHistory Update(string userName, Func<UserLoginHistory, UserLoginHistory> update);
}
[Flags]
public enum StateFlags
{
    None = 0,
    First = 1,
    Second = 2,
    Third = 4
}
public interface IUserSource
{
    dptnk this[string username] { get; }

    IReadOnlyCollection<dptnk> GetAll();
    
    int GetCount();

    /// <summary>
    /// NotNullWhen(true) tells callers that user is non-null whenever TryGet returns true.
    /// </summary>
    bool TryGet(string userName, [NotNullWhen(true)] out dptnk user);

    bool Contains(string userName);
}
public enum AuthenticationMethod
{
    Password = 0,
    PublicKey = 1,
    KeyboardInteractive = 2
}
public interface IPseudoConsoleProcess : IChildProcess, IDisposable
{
    void Resize(short columns, short rows);
}

public delegate bool PasswordVerifier(dptnk user, string password);
public interface IServiceControl : IDisposable
{
    ServiceStatus GetStatus();

    Task<ServiceActionResult> StartAsync();
    
    Task<ServiceActionResult> StopAsync();
    
    Task<ServiceActionResult> RestartAsync();
}
/// <summary>
/// LowExtended is 5, that is Low (1) plus bit 4, and HighExtended is 10, that is High (2) plus bit
/// 8; bits 4 and 8 have no names, so HasFlag(LowExtended) is true only when both bit 1 and bit 4
/// are set.
/// </summary>
[Flags]
public enum CombinedFlags
{
    Low = 1,
    LowExtended = 5,
    High = 2,
    HighExtended = 10
}
public enum SelectionMode
{
    None = 0,
    First = 1,
    Second = 2,
    Third = 3
}
public enum SelectionChoice
{
    None = 0,
    First = 1,
    Second = 2
}
public interface IPrompter
{
    T Ask<T>(string prompt, Func<T> read, Func<T, string> validate);
}
public interface IRecordStore
{
    hedxg Get(string key);
    
    hedxg Update(string key, Func<hedxg, hedxg> update);
    
    void Delete(string key);
}
public interface IErrorDisplay
{
    bool ShowError(string caption);
    
    bool ShowRecoverableError(string caption);
}
public interface ILoginAttemptStore
{
    int GetFailureCount(string userName);
    
    bool IsBlocked(string userName);
    
    void SetBlockedUntil(string userName, DateTime? until);
    
    void Unblock(string userName);
    
    void RecordFailure(string userName);
    
    void RecordSuccess(string userName);
    
    void Remove(string userName);
    
    etifo Get(string userName);
}

public interface IChildProcess : IDisposable
{
    lkkmj? ExitCode { get; }

    IObservable<lkkmj> Exited { get; }

    Task<lkkmj> WaitForExitAsync();

    PipeStream InputStream { get; }

    PipeStream OutputStream { get; }
}

public interface IConsolePrompter : IPrompter
{
    bool Confirm(string prompt, bool? defaultAnswer = null);

    string ReadLine(string prompt);
    
    string ReadPassword(bool confirm, string prompt = "Enter password:", string retypePrompt = "Retype password:", string mismatchMessage = "Passwords do not match!");
    
    /// <summary>
    /// NotNullIfNotNull lets callers that pass a non-null defaultValue treat the result as
    /// non-null.
    /// </summary>
    [return: NotNullIfNotNull("defaultValue")]
    string AskText(string prompt, string defaultValue = null);
}
public interface IConfigurationService
{
    crgkl Configuration { get; }

    Task<string> LoadTextAsync(bool reload);
    
    Task SaveAsync(ServerConfigurationYaml configuration);
}
public interface ICommandRunner
{
    Task RunAsync(string command);
}
public enum Toggle
{
    Off = 0,
    On = 1
}
public delegate IServiceControl ServiceControlFactory(string serviceName);

/// <summary>
/// Each credential record passes its own CredentialType to the base record, so the type always
/// matches the payload.
/// </summary>
public record PasswordAuthenticationCredentials(string Password) : wjget(CredentialType.Password);

public record PublicKeyAuthenticationCredentials(zhfwo Key) : wjget(CredentialType.PublicKey);

public partial class TemplatePrefixLogger : ILogger
{
    /// <summary>
    /// The prefix template and its values are bound once here; a null logger or template throws
    /// ArgumentNullException, and a template that cannot be bound throws ArgumentException.
    /// </summary>
    public TemplatePrefixLogger(ILogger baseLogger, string template, params object[] propertyValues)
    {
        if (template == null) throw new ArgumentNullException(nameof(template));
        secso = baseLogger ?? throw new ArgumentNullException(nameof(baseLogger));
        if (!((ILogger)this).BindMessageTemplate(template, propertyValues, out ccmyg, out wfwos))
        {
            throw new ArgumentException("Unable to bind message template.");
        }
    }

    /// <summary>
    /// With a prefix "[{Session}] " bound to Session=7 and an event "Login {User}", the forwarded
    /// event renders from "[{Session}] Login {User}" with prefix properties listed before the
    /// event's own; timestamp, level and exception are kept.
    /// </summary>
    public void Write(LogEvent logEvent)
    {
        MessageTemplate template = JoinTemplates(ccmyg, logEvent.MessageTemplate);
        IEnumerable<LogEventProperty> properties = wfwos.Concat(logEvent.Properties.Select(property => new LogEventProperty(property.Key, property.Value)));
        LogEvent joined = new LogEvent(logEvent.Timestamp, logEvent.Level, logEvent.Exception, template, properties);
        secso.Write(joined);
    }

    /// <summary>
    /// The two texts are joined with no separator, so any space between prefix and message must be
    /// part of the prefix template.
    /// </summary>
    private static MessageTemplate JoinTemplates(MessageTemplate first, MessageTemplate second)
    {
        IEnumerable<MessageTemplateToken> tokens = first.Tokens.Concat(second.Tokens);
        return new MessageTemplate(first.Text + second.Text, tokens);
    }
}

public sealed record KeyLoaderResultError(string Error) : bidiw;
