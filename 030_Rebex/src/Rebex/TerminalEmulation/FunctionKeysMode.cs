/*
 * Function key encoding schemes for terminal families such as Linux, xterm, VT, SCO, Wyse, HP-UX
 * and Pick.
 */
namespace Rebex.TerminalEmulation;

public enum FunctionKeysMode
{
    CommonExtended,
    Common,
    Linux,
    XtermR6,
    VT400,
    VT100Plus,
    Sco,
    CommonAlternative,
    VT52,
    LinuxAlternative,
    ScoAlternative,
    Wyse60,
    HpUx,
    Pick,
    Xterm
}
