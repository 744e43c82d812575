/*
 * Declares the shared command-line contracts: where a setting came from, the handler interface
 * every verb runs through, and the numeric process exit codes.
 */
using Serilog;

namespace Rebex.SftpServer.Cli
{
	using ILogger = Serilog.ILogger;
	public enum ConfigSource
	{
		Default = 0,
		File = 1,
		CommandLine = 2,
	}

	public interface ICommandHandler
	{
		CommandResult Run(ILogger logger, params string[] args);
	}

	public enum ExitCode
	{
		Success = 0,
		GeneralError = 1,
		InvalidArguments = 2,
		ConfigurationError = 3,
		ServiceError = 4,
		Unknown = 5,
		NoVerb = 6,
		InvalidLicense = 7,
	}
}
