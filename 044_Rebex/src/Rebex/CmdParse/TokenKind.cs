/*
 * Classifies a command-line token as a verb, an option or a value.
 */
namespace Rebex.CmdParse;

internal enum TokenKind {
    Verb, Option, Value
}
