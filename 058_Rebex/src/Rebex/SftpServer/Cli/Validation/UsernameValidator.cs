namespace Rebex.SftpServer.Cli.Validation;
