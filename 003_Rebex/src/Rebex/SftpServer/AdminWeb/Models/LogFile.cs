/*
 * Record pairing a file string with its timestamp, kept as text.
 */
namespace Rebex.SftpServer.AdminWeb.Models;
public record LogFile(string File, string Timestamp);
