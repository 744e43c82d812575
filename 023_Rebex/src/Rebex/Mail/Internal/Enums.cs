/*
 * Declares internal int-backed enumerations for parse options, parser states, line-ending styles,
 * content placement and priority.
 */
namespace Rebex.Mail.Internal {
    /// <summary>
    /// Each option is a distinct bit, so they combine with bitwise OR; None is zero, meaning no
    /// option.
    /// </summary>
    [System.Flags]
    internal enum ParseFlags : int {
        None = 0,
        Strict = 1,
        IgnoreErrors = 2,
        KeepRaw = 4,
    }
    internal enum ParserState : int {
        Start = 0,
        Headers = 1,
        Body = 2,
        Boundary = 3,
        End = 4,
    }
    internal enum LineEndingStyle : int {
        /// <summary>
        /// Unknown is zero, so a default-initialized value reads as Unknown.
        /// </summary>
        Unknown = 0,
        CrLf = 1,
        Lf = 2,
        Cr = 3,
    }
    internal enum ContentPlacement : int {
        None = 0,
        Inline = 1,
        Attachment = 2,
    }
    internal enum PriorityLevel : int {
        Normal = 0,
        High = 1,
        Low = 2,
    }
}
