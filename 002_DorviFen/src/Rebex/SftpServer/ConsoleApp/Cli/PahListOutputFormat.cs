using System.Reflection;

namespace Rebex.SftpServer.ConsoleApp.Cli;

/// <summary>
/// Describes the output format for information about public keys
/// </summary>
[Obfuscation]
public enum PahListOutputFormat
{
    /// <summary>
    /// Display as plain text with intents
    /// </summary>
    Legacy,

    /// <summary>
    /// Display in a tabular format
    /// </summary>
    Csv,
}
