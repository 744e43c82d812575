/*
 * Declares an internal interface extending INW with two int getters, an object getter, a settable
 * FNW, TerminalCell row access by index, two events, and string, range and parameterless methods.
 */
using System;

namespace Rebex.TerminalEmulation
{
    internal interface AZW : INW
    {
        int UF { get; }
        int LF { get; }

        object OF { get; }

        FNW NF { get; set; }

        TerminalCell[] VF { get; }

        TerminalCell[] ZF(int B);

        void PK(int B, TerminalCell[] R);

        event EventHandler WY;
        event EventHandler RY;

        void EI(string B);
        void EK(int B, int R, int I, System.Text.StringBuilder A);

        void BK();
        void YK();
        void HK();
        void WK();
        void RK();
        void IK();
    }
}
