/*
 * Mutable settings: settable bvdmk wrappers, a crtgy and a bzxln collection, a string, bytes, an
 * int and a nullable int, plus two methods that return a bool.
 */
using System;

namespace belreno
{
    interface qsyzv
    {
        bvdmk<vmdvc> wfcki { get; set; }

        bvdmk<xyrfq> woqjr { get; set; }

        bzxln<crtgy> cfvdp { get; }

        crtgy qnegz { get; set; }

        bool rnunq { get; }

        string rlpih { get; set; }

        mtyfy<byte> qseot { get; set; }

        int uculy { get; set; }

        System.Nullable<int> twjkb { get; set; }

        bool ogete();

        bool kdmkg();
    }
}
