/*
 * Formats an unspecified service error as one line holding its error, source and component name.
 */
using Rebex.SftpServer.Service;

namespace Rebex.SftpServer.Context.WindowsService
{
	public static class ServiceInstallerExtensions
	{
		public static string ErrorToString(this SftpServiceUnspecifiedError err)
		   => string.Format("Error: {0}, Source: {1}, ComponentName: {2}", err.Error, err.Source, err.ComponentName);
	}
}
