/*
 * Terminal color scheme choices: color, monochrome, or custom.
 */
namespace Rebex.TerminalEmulation;

public enum ColorScheme
{
    Color,
    Monochrome,
    Custom
}
