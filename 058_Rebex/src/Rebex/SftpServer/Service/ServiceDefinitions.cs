/*
 * Builds the SFTP file server and diagnostic service definitions once, in the static constructor,
 * from the default command lines. The display name also serves as the description. Both properties
 * return the same shared instances every time.
 */
using System.Diagnostics;
using DasMulli.Win32.ServiceUtils;


namespace Rebex.SftpServer.Service
{
	public static class ServiceDefinitions
	{
		[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
		private static readonly ServiceDefinition m_fileServer;

		[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
		private static readonly ServiceDefinition m_diagnostic;

		static ServiceDefinitions()
		{
			var commandLine = ServiceCommandLines.Default;

			// The program path is joined directly as prefix, program path, suffix, then the
			// interpolated arguments. Nothing is inserted between these parts, so any quoting or
			// spacing comes from the prefix and suffix constants.
			m_fileServer = new ServiceDefinition(
				ServiceDefinitionConstants.SftpServerServiceName,
				ServiceDefinitionConstants.ProgramPathPrefix + commandLine.SftpServerProgramPath + ServiceDefinitionConstants.ProgramPathSuffix + commandLine.Interpolate(commandLine.SftpServerArguments, ServiceDefinitionConstants.ArgumentsName))
			{
				DisplayName = ServiceDefinitionConstants.SftpServerDisplayName,
				Description = ServiceDefinitionConstants.SftpServerDisplayName
			};

			m_diagnostic = new ServiceDefinition(
				ServiceDefinitionConstants.DiagnosticServiceName,
				ServiceDefinitionConstants.ProgramPathPrefix + commandLine.DiagnosticProgramPath + ServiceDefinitionConstants.ProgramPathSuffix + commandLine.Interpolate(commandLine.DiagnosticServiceArguments, ServiceDefinitionConstants.ArgumentsName))
			{
				DisplayName = ServiceDefinitionConstants.DiagnosticServiceDisplayName,
				Description = ServiceDefinitionConstants.DiagnosticServiceDisplayName
			};
		}

		public static ServiceDefinition FileServer
		{
			get { return m_fileServer; }
		}

		public static ServiceDefinition Diagnostic
		{
			get { return m_diagnostic; }
		}
	}
}
