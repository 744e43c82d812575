/*
 * Declares what a running shell command can reach: its text, user, encoding, working directory,
 * environment, session, input/output/error streams, logging, and the ability to run further
 * commands.
 */
namespace Rebex.FileServer.Shell {

	interface IShellContext {

		string CommandText { get; }
		string UserName { get; }

		System.Text.Encoding Encoding { get; }
		ShellServer Server { get; }

		/// <summary>
		/// The only property with a setter.
		/// </summary>
		string CurrentDirectory { get; set; }

		System.Collections.Generic.IDictionary<string, string> Environment { get; }

		bool IsInteractive { get; }

		ShellSession Session { get; }

		int Execute(ShellCommand command);
		/// <summary>
		/// Asynchronous form of Execute; when omitted, cancellation is the default value of
		/// CancellationSignal.
		/// </summary>
		AsyncResult<int> ExecuteAsync(ShellCommand command, CancellationSignal cancellation = default);

		bool IsCommandAvailable(string name);

		bool IsCanceled { get; }

		System.IO.Stream GetInput();

		System.IO.Stream GetOutput();

		System.IO.Stream GetError();

		void LogError(System.Exception error);
		void Log(Rebex.LogLevel level, string message);

	}

}
