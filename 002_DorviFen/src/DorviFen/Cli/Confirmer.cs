/*
 * Declares a delegate type that builds an IConfirmer from a Serilog logger.
 */
namespace DorviFen.Cli
{
	public delegate IConfirmer ConfirmerFactory(Serilog.ILogger logger);
}
