/*
 * Home and End key encodings: standard or the Rxvt variant.
 */
namespace Rebex.TerminalEmulation;

public enum HomeEndKeysMode
{
    Standard,
    Rxvt
}
