namespace Rebex.SftpServer.Cli;
