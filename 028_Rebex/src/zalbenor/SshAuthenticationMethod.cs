/*
 * Defines authentication results, methods and stages. It also defines the contracts through which
 * a factory creates a named subsystem for a channel context, which runs it synchronously or
 * asynchronously and exposes streams, environment and logging.
 */
using System;
using System.Collections.Generic;

namespace zalbenor
{
	internal enum PasswordAuthenticationResult
	{
		Reject = 0,
		Accept = 1,
	}

	internal enum PublicKeyAuthenticationResult
	{
		Reject = 0,
		Accept = 1,
	}

	/// <summary>
	/// Methods combine as flags, so Password | PublicKey gives 3.
	/// </summary>
	[Flags]
	internal enum AuthenticationMethods
	{
		None = 0,
		Password = 1,
		PublicKey = 2,
		KeyboardInteractive = 4,
		Gssapi = 8,
	}

	internal enum AuthenticationStage
	{
		None = 0,
		UserName = 1,
		Method = 2,
		Completed = 3,
	}

	internal interface IAuthenticationRequest
	{
		bool IsCompleted { get; }

		bool IsAccepted { get; }

		/// <summary>
		/// Receives the outcome as a PasswordAuthenticationResult, either Reject (0) or Accept (1).
		/// </summary>
		void Complete(PasswordAuthenticationResult result);
	}

	internal interface ILogWriter
	{
		void Info(string format, params object[] args);

		void Error(string format, params object[] args);

		void PushContext(object context);

		void PopContext(object context);

		void Flush();
	}

	internal interface ISshSubsystemFactory
	{
		ISshSubsystem CreateSubsystem(ISshChannelContext channel, string name, atprn options);
	}

	internal interface ISshChannelContext
	{
		string UserName { get; }

		string Command { get; }

		System.Text.Encoding Encoding { get; }

		nxrrz User { get; }

		string CurrentDirectory { get; set; }

		IDictionary<string, string> EnvironmentVariables { get; }

		bool HasTerminal { get; }

		gnnnc Terminal { get; }

		int RunSubsystem(ISshSubsystem subsystem);

		/// <summary>
		/// The default token can never be canceled, so omitting it gives a run that cannot be
		/// stopped through this parameter.
		/// </summary>
		System.Threading.Tasks.Task<int> RunSubsystemAsync(ISshSubsystem subsystem, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

		bool IsCommandAllowed(string command);

		bool IsClosed { get; }

		System.IO.Stream GetInputStream();

		System.IO.Stream GetOutputStream();

		System.IO.Stream GetErrorStream();

		void ReportError(Exception error);

		void Log(qfbhb level, string message);
	}

	internal interface ISshSubsystem
	{
		void Run();

		System.Threading.Tasks.Task RunAsync(System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));

		void Close();

		void Abort();

		/// <summary>
		/// Exposes an int result as a task, the same type RunSubsystemAsync returns.
		/// </summary>
		System.Threading.Tasks.Task<int> Completion { get; }
	}
}
