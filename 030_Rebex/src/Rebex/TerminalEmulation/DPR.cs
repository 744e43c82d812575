namespace Rebex.TerminalEmulation
{
    internal enum DPR
    {
        B = 0,
        R = 1,
        I = 2,
    }
}
