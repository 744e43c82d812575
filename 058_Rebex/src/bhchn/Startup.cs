/*
 * Sets up Serilog logging in stages, and turns key-source path strings into a small hierarchy of
 * records. LoggingSetup needs Configure before InitializeStartup or InitializeFinal. Each
 * initialize step flushes and replaces the global logger, then recomputes the level written to
 * LevelSwitch. KeySourceParser classifies a path as a directory, PKCS#12 file, key file or
 * unknown, and dispatches it; unknown paths try both parsers. Most failures come back as a kgsiu
 * carrying a message, and KeySource answers its questions by switching on the concrete record
 * type.
 */
using Rebex.SftpServer.Cli;

using Serilog;
using Serilog.Events;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace bhchn;

/// <summary>
/// Sets up and reconfigures the application's logging.
/// </summary>
public class LoggingSetup
{
    /// <summary>
    /// Both fields stay null until Configure runs, and GetConfiguration throws while either is
    /// null.
    /// </summary>
    private VerbOptionsBase? verbOptions;
    private vpiqu? configuration;
    /// <summary>
    /// Set only by InitializeFinal. While it is false, ReplaceLogger passes the computed level
    /// through jzqcn.lircn together with Debug.
    /// </summary>
    private bool isFinal;

    /// <summary>
    /// Starts at yjrkp.Info, and every ReplaceLogger call overwrites its qozxp.
    /// </summary>
    public phvaw LevelSwitch { get; } = new xkibm { qozxp = yjrkp.Info };

    public void CloseAndFlush()
        => Log.CloseAndFlush();

    /// <summary>
    /// Works without Configure. The fields are still null then, so unless they were set earlier,
    /// the switch level falls back to Warning before the Debug adjustment.
    /// </summary>
    public void InitializeEarly(VerbOptionsBase options)
        => ReplaceLogger(() => jzqcn.dfysu(options));

    public void InitializeStartup()
    {
        GetConfiguration(out VerbOptionsBase options, out var config);

        ReplaceLogger(() => jzqcn.dhpxw(options, config, true));

        // The handler reads Log.Logger when the exception happens, so it writes to whichever
        // logger is current at that moment.
        AppDomain.CurrentDomain.UnhandledException += (sender, e)
            => Log.Logger.Fatal((Exception)e.ExceptionObject, af.av(1537));
    }

    public void InitializeFinal()
    {
        // Configuration is checked before the isFinal guard, so a missing Configure is reported
        // first. A second call throws.
        GetConfiguration(out var options, out var config);

        if (isFinal)
        {
            throw new InvalidOperationException(af.av(2003));
        }

        // Set before ReplaceLogger so the final logger's level skips the Debug adjustment.
        isFinal = true;
        ReplaceLogger(() => jzqcn.dhpxw(options, config, false));
    }

    public void Configure(VerbOptionsBase options, vpiqu config)
    {
        verbOptions = options ?? throw new ArgumentNullException(af.av(1095));
        configuration = config ?? throw new ArgumentNullException(af.av(2035));

        // The override is also copied into config.yekbk when that is present. When yekbk is null,
        // ReplaceLogger still applies the override through verbOptions.
        if (options.LogLevelOverride is { } level)
        {
            if (config.yekbk is not null)
            {
                config.yekbk.uuufi = level;
            }
        }
    }

    private void GetConfiguration(out VerbOptionsBase options, out vpiqu config)
    {
        options = this.verbOptions ?? throw new InvalidOperationException(af.av(2028));
        config = this.configuration ?? throw new InvalidOperationException(af.av(2028));
    }

    private void ReplaceLogger(Func<ILogger> createLogger)
    {
        // The old logger is flushed and closed before the replacement is created, so buffered
        // events go to the old sinks.
        Log.CloseAndFlush();
        Log.Logger = createLogger();

        // The precedence is the command-line override, then config.yekbk.uuufi, then Warning. For
        // example, with no override and yekbk null, the level is Warning.
        LogEventLevel level = (verbOptions?.LogLevelOverride) ?? (configuration?.yekbk?.uuufi) ?? LogEventLevel.Warning;
        if (!isFinal)
        {
            level = jzqcn.lircn(new[] { level, LogEventLevel.Debug });
        }

        LevelSwitch.qozxp = xkibm.pgrfa(level);
    }
}

/// <summary>
/// Utilities for parsing paths with certificates.
/// </summary>
public static class KeySourceParser
{
    public const string CertificateStorePrefix = "cert:";

    private const string PasswordParameter = "password";
    private const string KeyParameter = "key";

    /// <summary>
    /// A null path throws. A path that jwvjd cannot parse yields a kgsiu. Directory entries come
    /// back through this same method.
    /// </summary>
    public static KeySource Parse(string path)
    {
        ArgumentNullException.ThrowIfNull(path, af.av(9024));

        if (!jwvjd.oaptm(path, out var parsed))
        {
            return new kgsiu(af.av(1621));
        }

        jwvjd source = parsed.mwrxf(new[] { af.av(16094) });
        SourceKind kind = DetectKind(source);
        return ParseByKind(source, kind);
    }

    /// <summary>
    /// recognized tells the Unknown branch whether the content looked like a key. It is true once a
    /// key loads, or when loading fails with one of the five listed error kinds. It stays false
    /// when the path cannot be parsed or on any other error.
    /// </summary>
    private static KeySource ParseKeyFile(jwvjd source, out bool recognized)
    {
        recognized = false;

        if (!edltl.pjodq(source.ToString(), out var parsed))
        {
            return new kgsiu(af.av(1607) + source + af.av(15252));
        }

        try
        {
            if (!parsed.efxue(out var key, out var error))
            {
                recognized = error.hcxso is fonxs.InvalidPassword
                    or fonxs.UnsupportedCipher
                    or fonxs.UnsupportedKeyType
                    or fonxs.UnsupportedKeyFormat
                    or fonxs.CorruptedKey;

                return new kgsiu(af.av(1660) + source + af.av(16345) + mpisl.jtsmy(error.hcxso, null));
            }

            recognized = true;
            if (!key.aeotx.qzcmt())
            {
                return new kgsiu(af.av(1693));
            }

            fsslv loaded = new fsslv(key);

            // parsed.tyakw picks the record type, and any other value throws
            // NotSupportedException.
            return parsed.tyakw switch
            {
                ljzol.KeyFile => new aoacm(source.rjsah, parsed.xyboa, loaded),
                ljzol.CertificateStore => new ahjml(parsed, key, loaded),
                _ => throw new NotSupportedException(af.av(1697) + parsed.tyakw + af.av(14094)),
            };
        }
        catch (exhhe ex)
        {
            return new kgsiu(ex.Message);
        }
    }

    private static KeySource ParsePkcs12File(jwvjd source)
    {
        // Only this one parameter is accepted. Any other key yields an error naming the first
        // unknown key found.
        string[] allowedKeys = new[] { af.av(10729) };

        if (source.Keys.Except(allowedKeys) is { } unknownKeys && unknownKeys.Any())
        {
            return new kgsiu(af.av(1744) + unknownKeys.First() + af.av(11246));
        }

        if (!File.Exists(source.rjsah))
        {
            return new kgsiu(af.av(1730) + source.rjsah + af.av(11246));
        }

        try
        {
            FileInfo file = new FileInfo(source.rjsah);
            // Files larger than 32767 bytes are rejected before any loading is attempted.
            if (file.Length > 32767)
            {
                return new kgsiu(af.av(1784) + source.rjsah + af.av(1775));
            }

            // A missing password is passed as an empty string. lknar records whether a non-empty
            // password was given.
            string? password = ((IReadOnlyDictionary<string, string>)source).GetValueOrDefault(af.av(10729));
            fsslv loaded = new fsslv(source.rjsah, password ?? "");
            return new lknar(source.rjsah, !string.IsNullOrEmpty(password), loaded);
        }
        catch (System.Security.Cryptography.CryptographicException ex)
        {
            return new kgsiu(af.av(287) + source.rjsah + af.av(317) + ex.Message);
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
        {
            return new kgsiu(ex.Message);
        }
        catch (Exception ex)
        {
            Log.Error(ex, af.av(313));
            return new kgsiu(ex.Message);
        }
    }

    /// <summary>
    /// The prefix check comes first. After that, a trailing separator or an existing directory
    /// means Directory, so "keys/" counts as a directory even if it does not exist; ParseByKind
    /// then reports it as missing.
    /// </summary>
    private static SourceKind DetectKind(jwvjd source)
    {
        if (source.rjsah.StartsWith(af.av(333), StringComparison.OrdinalIgnoreCase))
        {
            return SourceKind.KeyFile;
        }

        if (!(Path.EndsInDirectorySeparator(source.rjsah) || Directory.Exists(source.rjsah)))
        {
            string extension = Path.GetExtension(source.rjsah).ToLowerInvariant();
            if (extension == af.av(375) || extension == af.av(368)
                || extension == af.av(381) || extension == af.av(358))
            {
                return SourceKind.KeyFile;
            }

            return extension == af.av(355) ? SourceKind.Pkcs12File : SourceKind.Unknown;
        }
        return SourceKind.Directory;
    }

    private static KeySource ParseByKind(jwvjd source, SourceKind kind)
    {
        switch (kind)
        {
            case SourceKind.Directory:
                if (!Directory.Exists(source.rjsah))
                {
                    return new kgsiu(af.av(364) + source.rjsah + af.av(8134));
                }

                // Directory.GetFiles lists only the top level. Results that are not
                // LoadedKeySource are dropped, so a folder with no loadable files gives an empty
                // aumyn whose HasKeys is false.
                var entries = Directory.GetFiles(source.rjsah).Select(Parse).OfType<LoadedKeySource>().ToArray();
                return new aumyn(source.rjsah, entries);

            case SourceKind.Pkcs12File:
                return ParsePkcs12File(source);

            case SourceKind.KeyFile:
                return ParseKeyFile(source, out _);

            // PKCS#12 is tried first. If neither attempt loads, the key-file error is returned
            // only when recognized is true; otherwise the PKCS#12 error is returned.
            case SourceKind.Unknown:
                KeySource pkcs12Result = ParsePkcs12File(source);
                if (pkcs12Result is LoadedKeySource)
                {
                    return pkcs12Result;
                }

                KeySource keyFileResult = ParseKeyFile(source, out var recognized);
                if (keyFileResult is LoadedKeySource)
                {
                    return keyFileResult;
                }

                if (!recognized)
                {
                    return pkcs12Result;
                }

                return keyFileResult;

            default:
                throw new NotSupportedException();
        }
    }

    private enum SourceKind
    {
        Directory = 0,
        Pkcs12File = 1,
        KeyFile = 2,
        Unknown = 3,
    }
}

/// <summary>
/// Represents a path in the source list.
/// </summary>
public abstract record KeySource
{
    /// <summary>
    /// Whether the path is valid.
    /// </summary>
    public bool IsValid
        => this is not kgsiu;

    /// <summary>
    /// Whether the path provides at least one key.
    /// </summary>
    public bool HasKeys => this switch
    {
        aumyn directory => directory.ixeqs.Length != 0,
        LoadedKeySource => true,
        _ => false,
    };

    /// <summary>
    /// Projects each entry's Key, so it throws for the same unsupported types that Entries throws
    /// for.
    /// </summary>
    public fsslv[] Keys => jdayu.rwqsm(Entries, entry => entry.Key);

    /// <summary>
    /// A directory returns its stored array, a loaded source wraps itself in a one-element array,
    /// an error gives an empty array, and anything else throws.
    /// </summary>
    public LoadedKeySource[] Entries => this switch
    {
        aumyn directory => directory.ixeqs,
        LoadedKeySource loaded => new[] { loaded },
        kgsiu => Array.Empty<LoadedKeySource>(),
        _ => throw new NotSupportedException(),
    };

    /// <summary>
    /// Each concrete record keeps its path in its own member. Error records have no path and return
    /// null.
    /// </summary>
    public string? SourcePath => this switch
    {
        aumyn x => x.cwubj,
        lknar c => c.brfub,
        aoacm e => e.ydcyh,
        ahjml s => s.bjail,
        kgsiu => null,
        _ => throw new NotSupportedException()
    };
}

/// <summary>
/// Represents a path in the source list that exists.
/// </summary>
/// <param name="Key">The loaded key.</param>
public abstract record LoadedKeySource(fsslv Key) : KeySource;
