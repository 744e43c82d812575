/*
 * Whether incoming data gets no processing or automatic processing.
 */
namespace Rebex.TerminalEmulation;

public enum DataProcessingMode
{
    None,
    Automatic
}
