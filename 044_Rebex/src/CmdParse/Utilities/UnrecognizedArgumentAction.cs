namespace CmdParse.Utilities;

/// <summary>
/// Specifies how to treat the unrecognized argument.
/// </summary>
public enum UnrecognizedArgumentAction
{
    /// <summary>
    /// Error is the default (0), so an unset action rejects unknown arguments.
    /// </summary>
    Error = 0,
    Ignore = 1,
}
