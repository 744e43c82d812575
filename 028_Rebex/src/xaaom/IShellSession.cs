/*
 * The shell session as a command sees it: client name, current directory, encoding, file system,
 * environment variables and redirection, with synchronous and asynchronous runners for an
 * ICommandOperation.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace xaaom {
	internal interface IShellSession {
		string ClientName { get; }
		string CurrentDirectory { get; }
		Encoding Encoding { get; }

		xwcpb FileSystem { get; }

		string OutputPath { get; set; }
		IDictionary<string, string> EnvironmentVariables { get; }

		bool IsTransformEnabled { get; }
		ilsdn Transform { get; }
		int Run(xaaom.ICommandOperation operation);
		System.Threading.Tasks.Task<int> RunAsync(xaaom.ICommandOperation operation, System.Threading.CancellationToken cancellationToken = default);
		bool CanExecute(string command);

		/// <summary>
		/// IsRedirected sits with the getters for the input, output and error streams.
		/// </summary>
		bool IsRedirected { get; }
		Stream GetInputStream();
		Stream GetOutputStream();
		Stream GetErrorStream();
		/// <summary>
		/// ReportError and Log let a command pass failures and messages back to the session.
		/// </summary>
		void ReportError(Exception error);

		void Log(Rebex.LogLevel level, string message);
	}
}
