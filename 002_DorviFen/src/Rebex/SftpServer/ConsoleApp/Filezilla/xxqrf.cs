/*
 * Declares a logger-taking command handler factory delegate and a contract for applying server and
 * user settings.
 */
using Serilog;

namespace Rebex.SftpServer.ConsoleApp.Filezilla
{
  public delegate ICommandHandler CommandHandlerFactory(ILogger logger);

  public interface IConfigurationUpdater
  {
    void ApplyServerSettings(ServerSettings settings);

    void ApplyUserSettings(UserSettings user, UserOptions options);
  }
}
