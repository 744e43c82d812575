/*
 * Declares an internal interface with a ZZW getter, read-write properties of types int,
 * ConsoleUnderline, NZW, VZW, bool and UZW, seven int getters, and void methods taking int pairs
 * or quadruples, a char, a BPR, a ZZW with a flag, ActionRequestEventArgs or an EPR.
 */
namespace Rebex.TerminalEmulation
{
    internal interface INW
    {
        ZZW FR { get; }

        int KR { get; set; }

        int AR { get; set; }

        ConsoleUnderline JR { get; set; }

        NZW GR { get; set; }

        VZW SR { get; set; }

        bool MR { get; set; }

        bool XR { get; set; }

        UZW QR { get; set; }

        int TR { get; }
        int DR { get; }
        int UR { get; }
        int LR { get; }
        int OR { get; }
        int NR { get; }

        int VR { get; }

        void ZR(int B, int R);

        void PI(int B, int R);
        void EI(char B);

        void BI(int B, int R, int I, int A);

        void YI(int B, int R, int I, int A, int J, int C);

        void HI(BPR B);

        void WI(ZZW B, bool R);
        void RI(ActionRequestEventArgs B);

        void II(EPR B);
    }
}
