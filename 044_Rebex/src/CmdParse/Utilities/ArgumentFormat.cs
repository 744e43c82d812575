namespace CmdParse.Utilities;

/// <summary>
/// Specifies the format of the command-line argument.
/// </summary>
public enum ArgumentFormat
{
    /// <summary>
    /// Value is the default (0), used for an argument that carries no option prefix.
    /// </summary>
    Value = 0,
    ShortOption = 1,
    LongOption = 2,
}
