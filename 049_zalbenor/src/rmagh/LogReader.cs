/*
 * Reads a log file's full text asynchronously and turns the outcome into a LogEntryResult: the
 * file's text and last write time on success, or the exception message on failure. OpenLogFile
 * opens the file, OpenReader wraps it in a StreamReader, ReadAllContent reads to the end, and
 * BuildFoundResult builds the found entry, with BindReadContent chaining the read to that last
 * step. TryReadLog runs such a computation under TryWith, where HandleReadError and
 * CreateErrorResult turn any exception into an error entry. The remaining closures pick and order
 * log locations: they pull the server, access and web locations out of the logging configuration
 * and sort (name, time) pairs newest first.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Rebex.DorviFen.WA.Server.Shared;
using Rebex.DorviFen.WA.Shared;
using Rebex.SftpServer.Config;
using Rebex.SftpServer.Config.YamlConfig;

namespace rmagh;

internal static class LogReader
{
	/// <summary>
	/// Completes the async at once by passing the captured result to the activation's success path,
	/// with no awaiting.
	/// </summary>
	[Serializable]
	internal sealed class ReturnResult : FSharpFunc<AsyncActivation<LogEntryResult>,AsyncReturn>
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public LogEntryResult result;

		[DebuggerNonUserCode]
		internal ReturnResult(LogEntryResult value)
		{
			result = value;
		}

		public override AsyncReturn Invoke(AsyncActivation<LogEntryResult> ctxt)
		{
			return AsyncActivation<LogEntryResult>.Success(ctxt, result);
		}
	}

	/// <summary>
	/// Called with unit, it builds a new async each time, and that async yields the same captured
	/// result through ReturnResult.
	/// </summary>
	[Serializable]
	internal sealed class DelayedResult : FSharpFunc<Unit,FSharpAsync<LogEntryResult>>
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public LogEntryResult result;

		[DebuggerNonUserCode]
		internal DelayedResult(LogEntryResult value)
		{
			result = value;
		}

		public override FSharpAsync<LogEntryResult> Invoke(Unit unitVar)
		{
			return AsyncPrimitives.MakeAsync(new ReturnResult(result));
		}
	}

	/// <summary>
	/// Orders pairs by their DateTime, newest first. If a is earlier than b,
	/// b.Item2.CompareTo(a.Item2) is positive, so a sorts after b. Equal times give 0, and the
	/// names are never compared.
	/// </summary>
	[Serializable]
	internal sealed class CompareByDateDescending : OptimizedClosures.FSharpFunc<(string,DateTime),(string,DateTime),int>
	{
		[DebuggerNonUserCode]
		internal CompareByDateDescending()
		{
		}

		public override int Invoke((string,DateTime) a, (string,DateTime) b)
		{
			return b.Item2.CompareTo(a.Item2);
		}

		/// <summary>
		/// The closure captures no state, so one shared instance serves every use.
		/// </summary>
		internal static readonly CompareByDateDescending Instance = new CompareByDateDescending();
	}

	/// <summary>
	/// First step of a three-step chain: take the Server section here, then its Location
	/// (GetServerLocation), then pass it through zkxvv.iwbvz.xewzi (NormalizeServerLocation).
	/// </summary>
	[Serializable]
	internal sealed class GetServerSection : FSharpFunc<LoggingSectionYaml,LoggingSectionYaml.LogSection>
	{
		[DebuggerNonUserCode]
		internal GetServerSection()
		{
		}

		public override LoggingSectionYaml.LogSection Invoke(LoggingSectionYaml _arg1)
		{
			return _arg1.Server;
		}

		internal static readonly GetServerSection Instance = new GetServerSection();
	}

	[Serializable]
	internal sealed class GetServerLocation : FSharpFunc<LoggingSectionYaml.LogSection,string>
	{
		[DebuggerNonUserCode]
		internal GetServerLocation()
		{
		}

		public override string Invoke(LoggingSectionYaml.LogSection _arg2)
		{
			return _arg2.Location;
		}

		internal static readonly GetServerLocation Instance = new GetServerLocation();
	}

	[Serializable]
	internal sealed class NormalizeServerLocation : FSharpFunc<string,string>
	{
		[DebuggerNonUserCode]
		internal NormalizeServerLocation()
		{
		}

		public override string Invoke(string location)
		{
			return zkxvv.iwbvz.xewzi(location);
		}

		internal static readonly NormalizeServerLocation Instance = new NormalizeServerLocation();
	}

	/// <summary>
	/// Same three-step chain as the server one, but it starts from the Access section.
	/// </summary>
	[Serializable]
	internal sealed class GetAccessSection : FSharpFunc<LoggingSectionYaml,LoggingSectionYaml.LogSection>
	{
		[DebuggerNonUserCode]
		internal GetAccessSection()
		{
		}

		public override LoggingSectionYaml.LogSection Invoke(LoggingSectionYaml _arg3)
		{
			return _arg3.Access;
		}

		internal static readonly GetAccessSection Instance = new GetAccessSection();
	}

	[Serializable]
	internal sealed class GetAccessLocation : FSharpFunc<LoggingSectionYaml.LogSection,string>
	{
		[DebuggerNonUserCode]
		internal GetAccessLocation()
		{
		}

		public override string Invoke(LoggingSectionYaml.LogSection _arg4)
		{
			return _arg4.Location;
		}

		internal static readonly GetAccessLocation Instance = new GetAccessLocation();
	}

	[Serializable]
	internal sealed class NormalizeAccessLocation : FSharpFunc<string,string>
	{
		[DebuggerNonUserCode]
		internal NormalizeAccessLocation()
		{
		}

		public override string Invoke(string location)
		{
			return zkxvv.iwbvz.xewzi(location);
		}

		internal static readonly NormalizeAccessLocation Instance = new NormalizeAccessLocation();
	}

	/// <summary>
	/// The web section exposes NormalizedLocation directly, so this chain has no separate
	/// normalizing step.
	/// </summary>
	[Serializable]
	internal sealed class GetWebLocation : FSharpFunc<WebLoggingSection,string>
	{
		[DebuggerNonUserCode]
		internal GetWebLocation()
		{
		}

		public override string Invoke(WebLoggingSection _arg5)
		{
			return _arg5.NormalizedLocation;
		}

		internal static readonly GetWebLocation Instance = new GetWebLocation();
	}

	[Serializable]
	internal sealed class ReturnImmediateResult : FSharpFunc<AsyncActivation<LogEntryResult>,AsyncReturn>
	{
		[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
		public LogEntryResult result;

		[DebuggerNonUserCode]
		internal ReturnImmediateResult(LogEntryResult value)
		{
			result = value;
		}

		public override AsyncReturn Invoke(AsyncActivation<LogEntryResult> ctxt)
		{
			return AsyncActivation<LogEntryResult>.Success(ctxt, result);
		}
	}

	/// <summary>
	/// Behaves the same as ReturnImmediateResult. BuildFoundResult uses it to finish a successful
	/// read.
	/// </summary>
	[Serializable]
	internal sealed class ReturnFoundResult : FSharpFunc<AsyncActivation<LogEntryResult>,AsyncReturn>
	{
		[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
		public LogEntryResult result;

		[DebuggerNonUserCode]
		internal ReturnFoundResult(LogEntryResult value)
		{
			result = value;
		}

		public override AsyncReturn Invoke(AsyncActivation<LogEntryResult> ctxt)
		{
			return AsyncActivation<LogEntryResult>.Success(ctxt, result);
		}
	}

	/// <summary>
	/// Last step of a successful read. The write time is fetched only after the content has been
	/// read, so it reflects the file as it stood once reading finished.
	/// </summary>
	[Serializable]
	internal sealed class BuildFoundResult : FSharpFunc<string,FSharpAsync<LogEntryResult>>
	{
		public string path;

		[DebuggerNonUserCode]
		internal BuildFoundResult(string filePath)
		{
			path = filePath;
		}

		public override FSharpAsync<LogEntryResult> Invoke(string content)
		{
			LogEntryResult same = LogEntryResult.NewLogEntryFound(new LogEntryFound(File.GetLastWriteTime(path), content));
			return AsyncPrimitives.MakeAsync(new ReturnFoundResult(same));
		}
	}

	/// <summary>
	/// When run, awaits readContent and hands the resulting string to the continuation. An
	/// exception from either part goes through the activation's error path, where an enclosing
	/// TryWith can catch it.
	/// </summary>
	[Serializable]
	internal sealed class BindReadContent : FSharpFunc<AsyncActivation<LogEntryResult>,AsyncReturn>
	{
		[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
		public FSharpAsync<string> readContent;

		[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
		public FSharpFunc<string,FSharpAsync<LogEntryResult>> continuation;

		[DebuggerNonUserCode]
		internal BindReadContent(FSharpAsync<string> read, FSharpFunc<string,FSharpAsync<LogEntryResult>> next)
		{
			readContent = read;
			continuation = next;
		}

		public override AsyncReturn Invoke(AsyncActivation<LogEntryResult> ctxt)
		{
			return AsyncPrimitives.Bind(ctxt, readContent, continuation);
		}
	}

	/// <summary>
	/// Reads everything from the reader's current position to the end into one string, so the whole
	/// file is held in memory.
	/// </summary>
	[Serializable]
	internal sealed class ReadAllContent : FSharpFunc<StreamReader,FSharpAsync<LogEntryResult>>
	{
		public string path;

		[DebuggerNonUserCode]
		internal ReadAllContent(string filePath)
		{
			path = filePath;
		}

		public override FSharpAsync<LogEntryResult> Invoke(StreamReader sr)
		{
			// ReadToEndAsync returns a Task, so AwaitTask is needed to bring it into the F# async
			// chain.
			FSharpAsync<string> fSharpAsync = FSharpAsync.AwaitTask(sr.ReadToEndAsync());
			FSharpFunc<string,FSharpAsync<LogEntryResult>> caseStr2LogLines = new BuildFoundResult(path);
			return AsyncPrimitives.MakeAsync(new BindReadContent(fSharpAsync, caseStr2LogLines));
		}
	}

	/// <summary>
	/// Using disposes the StreamReader when the inner async finishes or fails. That also closes the
	/// FileStream under it.
	/// </summary>
	[Serializable]
	internal sealed class OpenReader : FSharpFunc<FileStream,FSharpAsync<LogEntryResult>>
	{
		public string path;

		[DebuggerNonUserCode]
		internal OpenReader(string filePath)
		{
			path = filePath;
		}

		public override FSharpAsync<LogEntryResult> Invoke(FileStream fs)
		{
			return ExtraTopLevelOperators.DefaultAsyncBuilder.Using(new StreamReader(fs), new ReadAllContent(path));
		}
	}

	/// <summary>
	/// Entry point of the read chain for one file path. The same path is passed on down the chain
	/// so that BuildFoundResult can look up the file's write time.
	/// </summary>
	[Serializable]
	internal sealed class OpenLogFile : FSharpFunc<Unit,FSharpAsync<LogEntryResult>>
	{
		public string path;

		[DebuggerNonUserCode]
		internal OpenLogFile(string filePath)
		{
			path = filePath;
		}

		public override FSharpAsync<LogEntryResult> Invoke(Unit unitVar)
		{
			// FileShare.ReadWrite lets the open succeed while another process still has the log
			// open for writing. FileMode.Open throws if the file is missing.
			return ExtraTopLevelOperators.DefaultAsyncBuilder.Using(File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), new OpenReader(path));
		}
	}

	[Serializable]
	internal sealed class ReturnErrorResult : FSharpFunc<AsyncActivation<LogEntryResult>,AsyncReturn>
	{
		[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
		public LogEntryResult result;

		[DebuggerNonUserCode]
		internal ReturnErrorResult(LogEntryResult value)
		{
			result = value;
		}

		public override AsyncReturn Invoke(AsyncActivation<LogEntryResult> ctxt)
		{
			return AsyncActivation<LogEntryResult>.Success(ctxt, result);
		}
	}

	/// <summary>
	/// Always returns Some, so every exception is handled and none is rethrown. The caller gets
	/// only the exception's message.
	/// </summary>
	[Serializable]
	internal sealed class HandleReadError : FSharpFunc<Exception,FSharpOption<FSharpAsync<LogEntryResult>>>
	{
		[DebuggerNonUserCode]
		internal HandleReadError()
		{
		}

		public override FSharpOption<FSharpAsync<LogEntryResult>> Invoke(Exception x)
		{
			return FSharpOption<FSharpAsync<LogEntryResult>>.Some(LogReader.CreateErrorResult(x));
		}

		internal static readonly HandleReadError Instance = new HandleReadError();
	}

	/// <summary>
	/// Runs body under TryWith, so a failure anywhere in the read chain ends up as an error result
	/// rather than an exception.
	/// </summary>
	[Serializable]
	internal sealed class TryReadLog : FSharpFunc<AsyncActivation<LogEntryResult>,AsyncReturn>
	{
		[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
		public FSharpAsync<LogEntryResult> body;

		[DebuggerNonUserCode]
		internal TryReadLog(FSharpAsync<LogEntryResult> computation)
		{
			body = computation;
		}

		public override AsyncReturn Invoke(AsyncActivation<LogEntryResult> ctxt)
		{
			return AsyncPrimitives.TryWith(ctxt, body, HandleReadError.Instance);
		}
	}

	/// <summary>
	/// Holds a log location together with its candidates for a later read of the latest log. Only
	/// these two fields are set here.
	/// </summary>
	[Serializable]
	internal sealed class ReadLatestLog : FSharpFunc<Unit,FSharpAsync<LogEntryResult>>
	{
		public string location;

		public bytgn candidates;

		[DebuggerNonUserCode]
		internal ReadLatestLog(string logLocation, bytgn logCandidates)
		{
			location = logLocation;
			candidates = logCandidates;
		}
	}

	/// <summary>
	/// Wraps the exception message in a LogEntryError and returns it through an async that
	/// completes at once, matching the shape the read chain expects.
	/// </summary>
	internal static FSharpAsync<LogEntryResult> CreateErrorResult(Exception ex)
	{
		LogEntryResult same = LogEntryResult.NewLogEntryError(ex.Message);
		return AsyncPrimitives.MakeAsync(new ReturnErrorResult(same));
	}
}
