/*
 * A module's view of its server, implemented by ServerModuleContext: settings, user identity, file
 * system, shell command dispatch, encoding, error reporting and logging.
 */
using System;
using System.Text;

namespace xaaom {
	internal interface IServerModuleContext {
		// Settings
		T GetSetting<T>(SettingId setting, T defaultValue);
		int SftpMaxVersion { get; }
		int SftpMaxSendQueueLength { get; }
		int TransformLimit { get; }
		int PingTimeout { get; }
		int MaxFailedCommandAttempts { get; }
		int MaxPassiveWaitTime { get; }
		bool AcceptWindowsPaths { get; }
		Rebex.LogLevel MinimumLogLevel { get; }

		// Methods
		xaaom.IFileSystemProvider GetFileSystem();
		string GetHomeDirectory();
		object User { get; }
		string UserName { get; }
		string UserGroup { get; }
		/// <summary>
		/// exitCode and operation are outputs; ServerModuleContext sets operation only when the
		/// command event supplied an Action.
		/// </summary>
		bool TryExecuteCommand(xaaom.IShellSession shellSession, xaaom.IOutputWriter output, string command, xaaom.lzphq options, out int exitCode, out xaaom.ICommandOperation operation);
		System.Text.Encoding GetEncoding();
		void ReportError(xaaom.jshik source, System.Exception error);

		// Logger related features
		bool IsLogEnabled(Rebex.LogLevel level);
		void Log(Rebex.LogLevel level, string message);
		void Log(Rebex.LogLevel level, string format, object arg0);
		void Log(Rebex.LogLevel level, string format, object arg0, object arg1);
		void Log(Rebex.LogLevel level, string format, object arg0, object arg1, object arg2);
		void Log(Rebex.LogLevel level, string format, params object[] args);
	}
}
