/*
 * Selects the byte sequence the backspace key sends: Backspace or Del.
 */
namespace Rebex.TerminalEmulation;

public enum BackspaceSequence
{
    Backspace,
    Del
}
