/*
 * Factory contracts: one yields a config reader, the other builds such factories per user and
 * filesystem.
 */
namespace Rebex.SftpServer.ConsoleApp.Filezilla
{
  public interface IConfigReaderFactory
  {
    ServerConfigReader GetConfigReader();
  }

  public interface IConfigReaderFactoryFactory
  {
    IConfigReaderFactory CreateFactory(PsftpUserAlias user, IReadOnlyFilesystem filesystem);
  }
}
