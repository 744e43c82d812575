/*
 * Part of an FTP server's per-connection session class, with the FTP reply texts, command tables,
 * configuration and per-session connection state, and small helpers used by the rest of the class.
 * Paths are resolved through the session's file system, and one byte buffer and one list instance
 * are reused across calls. Timeouts cancel either the data or the control token source. Two error
 * checks decide whether a control or data connection failure counts as handled. Directory close
 * failures are logged instead of thrown.
 */
using Rebex.Net;
using Rebex.Net.Servers;
using System;
using System.Collections.Concurrent;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Threading;
using System.Threading.Tasks;

namespace xaaom;

internal partial class fepwb : luupa, IAsyncDisposable, vicog, jshik
{
	private const string WelcomeReply = "220 Rebex FTP Server ready.";

	private const string CannotOpenDataConnectionReply = "425 Cannot open data connection.";

	private const string DataConnectionOpenTimedOutReply = "425 Attempt to open data connection timed out.";

	private const string DataConnectionSecureTimedOutReply = "425 Attempt to secure data connection timed out.";

	private const string CannotSecureDataConnectionReply = "425 Cannot secure data connection.";

	private const string TlsResumptionRequiredReply = "425 Cannot secure data connection - TLS session resumption required.";

	private const string CommandTooLongReply = "500 Command too long.";

	private const string NotAllowedAfterEpsvAllReply = "500 Command not allowed after 'EPSV ALL'.";

	private const string PasvNotAllowedWithIPv6Reply = "500 'PASV' not allowed when using IPv6.";

	private const string InvalidArgumentReply = "501 Invalid argument.";

	private const string AuthDisabledReply = "502 'AUTH' command disabled.";

	private const string ExpectedRntoReply = "503 Expected 'RNTO' command.";

	private const string ExpectedRnfrReply = "503 Expected 'RNFR' before 'RNTO' command.";

	private const string ExpectedAuthReply = "503 Expected 'AUTH' command.";

	/// <summary>
	/// Composite format string with {0} used twice, so the same command name fills both places when
	/// formatted.
	/// </summary>
	private const string CannotProcessAfterRestReply = "503 Cannot process '{0}' command after 'REST'. Canceling 'REST' settings. Send '{0}' again now.";

	private const string NotLoggedInReply = "530 Not logged in.";

	private const string PassExpectedReply = "530 Not logged in. 'PASS' command expected.";

	private const string AcctExpectedReply = "530 Not logged in. 'ACCT' command expected.";

	private const string InternalErrorReply = "550 Internal server error.";

	private const string InvalidPathReply = "550 Invalid path.";

	private const string OperationTimedOutReply = "550 Operation timed out.";

	private const string NoSuchFileReply = "550 No such file or directory.";

	private static readonly gvitm commandTableA;

	private static readonly gvitm commandTableB;

	private static readonly gvitm commandTableC;

	private static readonly gvitm commandTableD;

	private static readonly gvitm commandTableE;

	private static readonly gvitm commandTableF;

	internal const string ProtocolName = "FTP";

	private const int DefaultPort = 21;

	private const int DefaultImplicitTlsPort = 990;

	private const int DefaultTimeout = 60000;

	private const int SmallBufferSize = 4096;

	private const int LargeBufferSize = 65536;

	private gvitm reusableList;

	private readonly zgkdx serverContext;

	private readonly FileServerSettings settings;

	private readonly int configuredLimit;

	private readonly kxyew<actzq> handlers;

	private readonly uezfn serverIdentity;

	private readonly bdwka dispatcher;

	private readonly haheb connectionInfo;

	private readonly SslMode sslMode;

	private readonly FtpProtection controlProtection;

	private readonly FtpProtection dataProtection;

	private readonly Rebex.Security.Certificates.CertificateChain[] certificateChains;

	private readonly TlsParameters tlsParameters;

	private readonly brkpa authenticator;

	private readonly string configuredText;

	private readonly bool pathOption;

	private readonly DateTime startTime;

	private readonly gmpnt options;

	private readonly rtmbv resolver;

	private readonly eluof tracker;

	private readonly CancellationTokenSource shutdownTokenSource;

	private CancellationTokenSource controlTokenSource;

	private CancellationTokenSource dataTokenSource;

	private Task processingTask;

	private ServerSession session;

	private awixj state;

	private string pendingText;

	private Exception lastError;

	private Socket socket;

	/// <summary>
	/// Starts as a default segment with Count 0; GetBuffer replaces it with larger arrays and never
	/// shrinks it.
	/// </summary>
	private ArraySegment<byte> buffer;

	private xdrhy transferChannel;

	private dmdwm dataConnection;

	private rqhth fileSystem;

	private omftc listingFormat;

	private string pendingName;

	private bool sessionFlag;

	private object syncRoot;

	private string messageContext;

	private EventHandler<fstat<Exception>> errorOccurred;

	internal Rebex.Security.Certificates.CertificateChain ServerCertificate
	{
		get
		{
			return serverIdentity.pvaun;
		}
	}

	private string ResolvePath(string basePath, string path)
	{
		// The raw path is first passed through zlphc.dqkvp with the file system and pathOption,
		// and only that result is combined with basePath by the file system.
		string text = zlphc.dqkvp(path, fileSystem, pathOption);
		return fileSystem.vbxxp(basePath, text);
	}

	private ArraySegment<byte> GetBuffer(int size)
	{
		// Allocates only when the request exceeds the current size, so the returned segment can be
		// larger than asked for. After GetBuffer(65536), a later GetBuffer(4096) returns the same
		// 65536-byte segment, so callers should rely on their own size rather than Count.
		if (buffer.Count < size)
		{
			buffer = new ArraySegment<byte>(new byte[size]);
		}
		return buffer;
	}

	private gvitm GetReusableList()
	{
		// Created on first use; later calls run fgkmf on the same instance and return it, so each
		// caller gets the one shared list.
		if (reusableList == null)
		{
			reusableList = new gvitm();
		}
		else
		{
			reusableList.fgkmf();
		}
		return reusableList;
	}

	private void OnTimeout(gqfgz kind)
	{
		// When state.utbbb is true the timeout is ignored and nothing is cancelled.
		if (!state.utbbb)
		{
			// Only the hixzl kind cancels the data token source; every other kind cancels the
			// control token source.
			if (kind == gqfgz.hixzl)
			{
				yarxu("Data connection timed out.");
				dataTokenSource.Cancel();
			}
			else
			{
				yarxu("Control connection timed out.");
				controlTokenSource.Cancel();
			}
		}
	}

	private bool IsControlErrorHandled(Exception error)
	{
		// Once shutdown has been requested, every error, including null, is reported as not
		// handled.
		if (shutdownTokenSource.IsCancellationRequested)
		{
			return false;
		}
		if (error == null)
		{
			// With no exception, the option flag alone decides the result.
			return options.uglri;
		}
		// An exception counts as handled when the flag is set and cawtw.dnyls accepts it, or
		// whenever cawtw.emcnx accepts it, whatever the flag.
		return (options.uglri && cawtw.dnyls(error)) || cawtw.emcnx(error);
	}

	private bool IsDataErrorHandled(Exception error)
	{
		if (shutdownTokenSource.IsCancellationRequested)
		{
			return false;
		}
		if (error == null)
		{
			// Same rules as the control check, but governed by options.ygwhn instead of
			// options.uglri.
			return options.ygwhn;
		}
		return (options.ygwhn && cawtw.dnyls(error)) || cawtw.emcnx(error);
	}

	private void CloseDirectory(iulev directory, bool flag)
	{
		// A null directory is skipped, so callers may pass one that was never opened.
		if ((object)directory == null)
		{
			return;
		}
		try
		{
			((ljcep)directory).vbnpr(flag);
		}
		catch (Exception ex)
		{
			// Any exception from closing is caught and passed to lnwqv with true, so it never
			// reaches the caller.
			lnwqv("An error occurred while closing directory: {0}", ex, true);
		}
	}
}
