/*
 * Record grouping a directory string with an array of log file records.
 */
namespace Rebex.SftpServer.AdminWeb.Models;
public record LogOverview(string Directory, LogFile[] Files);
