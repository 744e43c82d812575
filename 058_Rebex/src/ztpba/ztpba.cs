#nullable enable
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Serilog;
using Serilog.Events;

namespace ztpba;

/// <summary>
/// A factory class for log.
/// </summary>
public class LogFactory
{
	private global::Rebex.SftpServer.Cli.VerbOptionsBase? cliOptions;

	private lyole? configuration;

	private bool initFinished;

	public ymelr LevelSwitch { get; }

	public LogFactory()
	{
		LevelSwitch = new fehhu
		{
			xgcmw = vdjcu.Info
		};
	}

	/// <summary>
	/// Closes and flushes the log instance. This needs to be called before the application exists to ensure that the logging library asynchronous queued messages got delivered
	/// </summary>
	public void CloseAndFlush()
	{
		Log.CloseAndFlush();
	}

	/// <summary>
	/// Set the parsed commandline arguments
	/// </summary>
	/// <param name="options">The commandline arguments from the command line parser</param>
	public void SetCommandLine(global::Rebex.SftpServer.Cli.VerbOptionsBase options)
	{
		// Options are passed straight to the builder, so a logger can exist before Bind is called.
		// Refresh still reads only the bound fields.
		Refresh(() => avwll.nmzbn(options));
	}

	/// <summary>
	/// Set up the logger
	/// </summary>
	public void Setup()
	{
		GetSettings(out var options, out var config);
		// The third argument is true here and false in FinishInit, so the same builder makes the
		// startup logger and the final one.
		Refresh(() => avwll.pdrnh(options, config, true));
		// The handler is attached on every Setup call, so calling Setup twice logs each unhandled
		// exception twice.
		AppDomain.CurrentDomain.UnhandledException += delegate(object _, UnhandledExceptionEventArgs e)
		{
			Log.Logger.Fatal((Exception)e.ExceptionObject, "Unhandled exception in execution");
		};
	}

	/// <summary>
	/// Finish the logging init and throw if it has been called already
	/// </summary>
	public void FinishInit()
	{
		// The settings are checked before the guard, so calling this before Bind throws "have to
		// be set first" even on a repeated call.
		GetSettings(out var options, out var config);
		if (initFinished)
		{
			throw new InvalidOperationException("FinishInit has already been called");
		}
		// The flag is set before Refresh, because Refresh reads it to drop the startup Debug
		// level.
		initFinished = true;
		Refresh(() => avwll.pdrnh(options, config, false));
	}

	/// <summary>
	/// Bind the command line arguments and the configuration
	/// </summary>
	/// <param name="cliOptions">The parsed command line arguments</param>
	/// <param name="configuration">The configuration</param>
	public void Bind(global::Rebex.SftpServer.Cli.VerbOptionsBase cliOptions, lyole configuration)
	{
		this.cliOptions = cliOptions ?? throw new ArgumentNullException("cliOptions");
		this.configuration = configuration ?? throw new ArgumentNullException("configuration");
		LogEventLevel? logLevelOverride = cliOptions.LogLevelOverride;
		// The override is written into the configuration so that builders reading only the
		// configuration see the same level. Nothing is changed when the configuration has no iivel
		// section.
		if (logLevelOverride.HasValue && configuration.iivel != null)
		{
			configuration.iivel.mhhkj = logLevelOverride.Value;
		}
	}

	/// <summary>
	/// Class throws if some of its stores not set
	/// </summary>
	/// <param name="options"></param>
	/// <param name="config"></param>
	private void GetSettings(out global::Rebex.SftpServer.Cli.VerbOptionsBase options, out lyole config)
	{
		// Bind must be called before Setup or FinishInit. Either field missing gives the same
		// message.
		options = cliOptions ?? throw new InvalidOperationException("CommandLineParser and Configuration have to be set first");
		config = configuration ?? throw new InvalidOperationException("CommandLineParser and Configuration have to be set first");
	}

	/// <summary>
	/// Refreshes the log config
	/// </summary>
	/// <param name="createLogger">Creates the new logger</param>
	private void Refresh(Func<ILogger> createLogger)
	{
		// The current logger is flushed and closed before the new one is built, so messages queued
		// on the old sinks are delivered first.
		Log.CloseAndFlush();
		ILogger logger = createLogger();
		Log.Logger = logger;
		LogEventLevel? logLevelOverride = cliOptions?.LogLevelOverride;
		// The command-line override wins over the configured level, and Warning is used when
		// neither is set.
		LogEventLevel level = logLevelOverride ?? configuration?.iivel?.mhhkj ?? LogEventLevel.Warning;
		if (!initFinished)
		{
			// Until FinishInit has run, the level is combined with Debug through avwll.sdlfl, so
			// startup messages stay visible whatever level is configured. Afterwards only the
			// configured level applies.
			level = avwll.sdlfl(new LogEventLevel[2]
			{
				level,
				LogEventLevel.Debug
			});
		}
		// The switch is updated after Log.Logger is replaced, so the new logger starts under the
		// level computed here.
		LevelSwitch.xgcmw = fehhu.mgepg(level);
	}
}

/// <summary>
/// Parse certificate provider arguments from the command line
/// </summary>
public static class CertificateProviderParser
{
	/// <summary>
	/// Get a certificate provider from all certificates in the given directory.
	/// </summary>
	/// <param name="input">The argument that referenced the directory.</param>
	/// <param name="directory">The directory where the certificates are located. Must be an absolute path.</param>
	/// <returns>The certificate provider or the error in case no certificate was found.</returns>
	private static CertificateProvider FromDirectory(string input, string directory)
	{
		List<LoadedCertificate> list = new List<LoadedCertificate>();
		string[] files = Directory.GetFiles(directory);
		foreach (string text in files)
		{
			// Every file in the folder is tried as its own reference, and errors are dropped.
			// Unreadable files are skipped, and only an empty result is reported.
			LoadedCertificate? certificate = LoadedCertificate.FromString(text, out _);
			if (certificate != null)
			{
				list.Add(certificate);
			}
		}
		if (list.Count == 0)
		{
			return CertificateProvider.FromError(input, "No certificates found", directory);
		}
		return CertificateProvider.Create(list.ToArray(), input, directory);
	}

	public static CertificateProvider[] Parse(params string[] arguments)
	{
		ArgumentNullException.ThrowIfNull(arguments);
		// The result has one entry per argument in the same order, failed ones included, so
		// callers can match errors back to the input.
		CertificateProvider[] array = new CertificateProvider[arguments.Length];
		for (int num = 0; num < arguments.Length; num++)
		{
			if (!CertificateReference.TryParse(arguments[num], out CertificateReference? parsed))
			{
				array[num] = CertificateProvider.FromError(arguments[num], "Unexpected parse error", null);
			}
			else
			{
				// Paths are made absolute before the directory test, so a relative folder is
				// checked against the resolved path.
				CertificateReference reference = parsed.WithFullPaths(CONSTS.dtxgd);
				// An existing directory wins over the trailing-separator check. That check only
				// catches paths that name no existing folder.
				if (Directory.Exists(reference.FileName))
				{
					array[num] = FromDirectory(arguments[num], reference.FileName);
				}
				else if (reference.FileName.EndsWith(Path.DirectorySeparatorChar))
				{
					array[num] = CertificateProvider.FromError(arguments[num], "Certificate: The filename can not end with a directory separator character", reference.FileName);
				}
				else
				{
					LoadedCertificate? certificate = LoadedCertificate.FromReference(reference, out string? error);
					if (certificate != null)
					{
						array[num] = CertificateProvider.Create(new LoadedCertificate[1] { certificate }, arguments[num], reference.FileName);
					}
					else
					{
						// FromReference always sets error when it returns null, hence the
						// null-forgiving operator.
						array[num] = CertificateProvider.FromError(arguments[num], error!, reference.FileName);
					}
				}
			}
		}
		return array;
	}
}

/// <summary>
/// A result of a certificate provider instantiation
/// </summary>
public class CertificateProvider
{
	/// <summary>
	/// An input that the provider was parsed from
	/// </summary>
	public required string Input { get; init; }

	/// <summary>
	///	The directory that was used to resolve relative cert paths
	/// </summary>
	public required string? BaseDirectory { get; init; }

	/// <summary>
	/// The list of certificate references in the same order as they were read from the input
	/// </summary>
	public required LoadedCertificate[] References { get; init; }

	/// <summary>
	/// An error message in case we couldn't instantiate the provider
	/// </summary>
	public string? Error { get; init; }

	/// <summary>
	/// Check whether we successfully instantiated the provider
	/// </summary>
	public bool IsValid => References.Length != 0;

	/// <summary>
	/// Input is set here and again in the initializers because the property is required.
	/// </summary>
	private CertificateProvider(string input)
	{
		Input = input;
	}

	/// <summary>
	/// Instantiate a provider
	/// </summary>
	public static CertificateProvider Create(LoadedCertificate[] references, string input, string baseDirectory)
	{
		ArgumentNullException.ThrowIfNull(references);
		ArgumentNullException.ThrowIfNull(input);
		// A valid provider needs at least one certificate, because IsValid is defined as a
		// non-empty References array.
		if (references.Length == 0)
		{
			throw new ArgumentException("At least one reference is required", nameof(references));
		}
		return new CertificateProvider(input)
		{
			BaseDirectory = baseDirectory,
			Input = input,
			References = references,
			Error = null
		};
	}

	/// <summary>
	/// Instantiate a provider from an error
	/// </summary>
	public static CertificateProvider FromError(string input, string error, string? baseDirectory)
	{
		ArgumentNullException.ThrowIfNull(input);
		ArgumentNullException.ThrowIfNull(error);
		return new CertificateProvider(input)
		{
			BaseDirectory = baseDirectory,
			Input = input,
			References = Array.Empty<LoadedCertificate>(),
			Error = error
		};
	}
}

/// <summary>
/// A parsed certificate reference: the file name or store reference and its key-value arguments
/// </summary>
public class CertificateReference : Dictionary<string, string>
{
	private const string EmptyKey = "";

	public CertificateReference(string fileName, IEnumerable<KeyValuePair<string, string>> keyValues)
		: base((IEqualityComparer<string>)StringComparer.OrdinalIgnoreCase)
	{
		FileName = fileName ?? throw new ArgumentNullException("fileName");
		foreach (KeyValuePair<string, string> item in keyValues)
		{
			// An empty key comes from a part written without a name. Only the first part, the file
			// name, may be like that.
			if (item.Key == EmptyKey)
			{
				throw new ArgumentException("Unexpected key format", "keyValues");
			}
			Add(item.Key, item.Value);
		}
	}

	public static bool TryParse(string text, [NotNullWhen(true)] out CertificateReference? reference)
	{
		// Parsing fails when the first part has a key, since that part must be the bare file name
		// or store reference.
		if (!sqthp.nfnjt(text, out whhft parts, true, false, false) || parts.Count == 0 || parts[0].sdrto != string.Empty)
		{
			reference = null;
			return false;
		}
		reference = new CertificateReference(parts[0].xxnjj, parts.Skip(1).Select((fkiug it) => new KeyValuePair<string, string>(it.sdrto, it.xxnjj)));
		return true;
	}

	/// <summary>
	/// Represents the name of the file or the inline data's marker
	/// </summary>
	public string FileName { get; }

	/// <summary>
	/// Returns this instance in the UNIX command line form that produced it
	/// </summary>
	public override string ToString()
	{
		if (Count == 0)
		{
			return Quote(FileName);
		}
		// The output order is the dictionary's enumeration order, which is not guaranteed to be
		// the input order.
		string text = string.Join(';', this.Select((KeyValuePair<string, string> it) => it.Key + "=" + Quote(it.Value)));
		return Quote(FileName) + ":" + text;
	}

	public static string ToFullPath(string path)
	{
		// Store references starting with "cert:" are not file paths, so they are left as they are.
		if (!path.StartsWith("cert:", StringComparison.OrdinalIgnoreCase))
		{
			return qbols.frdjf(path);
		}
		return path;
	}

	public CertificateReference WithFullPaths(params string[] keys)
	{
		CertificateReference reference = new CertificateReference(ToFullPath(FileName), this);
		foreach (string key in keys)
		{
			// Only keys that are present are converted. Absent keys are not added.
			if (reference.ContainsKey(key))
			{
				reference[key] = ToFullPath(reference[key]);
			}
		}
		return reference;
	}

	internal static string Quote(string value)
	{
		// Values are quoted only when they hold a quote or a semicolon. Inside quotes, backslashes
		// are doubled before quotes are escaped, so the escapes stay unambiguous. For example, a"b
		// becomes "a\"b".
		if (value.Contains('"') || value.Contains(';'))
		{
			return "\"" + value.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
		}
		return value;
	}
}

/// <summary>
/// Information about one load-certificate reference argument
/// </summary>
public class LoadedCertificate
{
	/// <summary>
	/// The prefix of the certificate store reference
	/// </summary>
	public const string StorePrefix = "cert:";

	/// <summary>
	/// The key-value identifier for a file password
	/// </summary>
	private const string PasswordKey = "password";

	/// <summary>
	/// The loaded cert
	/// </summary>
	public lgfni Certificate { get; }

	/// <summary>
	/// Source file path if the cert was loaded from a file
	/// </summary>
	public string? SourceFile { get; }

	/// <summary>
	/// Source description if the cert was loaded from a store
	/// </summary>
	public string? SourceDescription { get; }

	private LoadedCertificate(lgfni certificate, string? sourceFile, string? sourceDescription)
	{
		Certificate = certificate;
		SourceDescription = sourceDescription;
		SourceFile = sourceFile;
	}

	/// <summary>
	/// Parse the reference and load the certificate it describes
	/// </summary>
	public static LoadedCertificate? FromString(string text, out string? error)
	{
		if (!CertificateReference.TryParse(text, out CertificateReference? reference))
		{
			error = "Unable to understand the certificate reference";
			return null;
		}
		return FromReference(reference, out error);
	}

	/// <summary>
	/// Load the certificate described by the parsed reference
	/// </summary>
	public static LoadedCertificate? FromReference(CertificateReference reference, out string? error)
	{
		ArgumentNullException.ThrowIfNull(reference, "fileName");
		// Paths are resolved again here because FromString passes references that are not yet
		// absolute.
		CertificateReference fullReference = reference.WithFullPaths(CONSTS.dtxgd);
		SourceKind kind = GetSourceKind(fullReference);
		return Load(fullReference, kind, out error);
	}

	/// <summary>
	/// Load the certificate from a store or file reference
	/// </summary>
	private static LoadedCertificate? LoadReference(CertificateReference reference, out string? error, out bool recognized)
	{
		omvak context = default!;
		ztkyv loadError = default!;
		recognized = false;
		if (!vxooj.ffjwo(reference.ToString(), out vxooj query, null))
		{
			error = "Unable to parse the certificate reference";
			return null;
		}
		try
		{
			if (!query.odlwl(ref context, ref loadError, null))
			{
				// These failure kinds mark the text as a reference the loader understood, so its
				// error is worth showing in place of the file loader's.
				if (loadError.hvrrm is bprer.irxkl or bprer.file or bprer.filetxt or bprer.readtxt or bprer.readbin)
				{
					recognized = true;
				}
				error = $"Cannot parse cert: {reference} - {ztkyv.wbmhj(loadError.hvrrm, null)}";
				return null;
			}
			if (!context.vnhsn.jrfvo())
			{
				error = "Exportable flag is required";
				recognized = true;
				return null;
			}
			error = null;
			recognized = true;
			lgfni cert = new lgfni(context);
			string description;
			if (query.rzrqp != htydq.none)
			{
				description = $"cert:{query.lyowy}:{query.fiski}:{context.vnhsn.adfaf}";
			}
			else
			{
				description = query.mndxv;
			}
			return new LoadedCertificate(cert, query.frpls, description);
		}
		catch (whotg ex)
		{
			error = ex.Message;
			return null;
		}
	}

	/// <summary>
	/// Load the certificate from a file
	/// </summary>
	/// <param name="reference">The file names and arguments from the input parsed from the command. Must contain the file name query.
	/// <list type="bullet">
	/// <item>password - The password is optional for unencrypted PFX files. It defaults to empty.</item>
	/// </list>
	/// </param>
	private static LoadedCertificate? LoadFile(CertificateReference reference, out string? error)
	{
		string[] allowedKeys = new string[1] { PasswordKey };
		if (reference.Keys.Except(allowedKeys).Any())
		{
			error = "The reference contains an unexpected argument `" + reference.Keys.Except(allowedKeys).First() + "`";
			return null;
		}
		if (!File.Exists(reference.FileName))
		{
			error = "The file does not exist: `" + reference.FileName + "`";
			return null;
		}
		try
		{
			FileInfo fileInfo = new FileInfo(reference.FileName);
			// The limit is 32767 bytes, one below 32 KiB, and the check happens before any parse.
			if (fileInfo.Length > 32767)
			{
				error = "The specified file `" + reference.FileName + "` is too big. The maximum size is 32kB";
				return null;
			}
			// A missing password means an empty one, which suits unencrypted PFX files.
			lgfni certificate = new lgfni(reference.FileName, reference.GetValueOrDefault(PasswordKey, ""));
			error = null;
			return new LoadedCertificate(certificate, reference.FileName, null);
		}
		catch (CryptographicException ex)
		{
			error = "The file " + reference.FileName + " could not be decrypted: " + ex.Message;
			return null;
		}
		catch (Exception ex2) when (ex2 is IOException || ex2 is UnauthorizedAccessException)
		{
			error = ex2.Message;
			return null;
		}
		catch (Exception ex3)
		{
			// Unexpected failures are also logged with a stack trace. Expected IO and decryption
			// errors only return a message.
			error = ex3.Message;
			Log.Error(ex3, "Cannot read certificate");
			return null;
		}
	}

	private static SourceKind GetSourceKind(CertificateReference reference)
	{
		if (reference.FileName.StartsWith("cert:", StringComparison.OrdinalIgnoreCase))
		{
			return SourceKind.Reference;
		}
		// The name is lowercased first, so ".PFX" and ".pfx" are treated alike.
		string text = Path.GetExtension(reference.FileName.ToLowerInvariant());
		switch (text)
		{
		case ".pem":
		case ".crt":
		case ".der":
		case ".p12":
			return SourceKind.Reference;
		case ".pfx":
			return SourceKind.File;
		default:
			return SourceKind.Unknown;
		}
	}

	private static LoadedCertificate? Load(CertificateReference reference, SourceKind kind, out string? error)
	{
		switch (kind)
		{
		case SourceKind.File:
			return LoadFile(reference, out error);
		case SourceKind.Reference:
			return LoadReference(reference, out error, out _);
		case SourceKind.Unknown:
		{
			// Unknown extensions try the file loader first, then the reference loader. The
			// reference error is reported only when that loader recognized the input; otherwise
			// the file error is kept.
			LoadedCertificate? certificate = LoadFile(reference, out error);
			if (certificate != null)
			{
				return certificate;
			}
			certificate = LoadReference(reference, out string? referenceError, out bool recognized);
			if (certificate == null)
			{
				error = recognized ? referenceError : error;
				return null;
			}
			error = null;
			return certificate;
		}
		default:
			throw new NotSupportedException();
		}
	}

	public override string ToString()
	{
		return ruign.ezvcr(Certificate, true);
	}

	private enum SourceKind
	{
		File,
		Reference,
		Unknown
	}
}
