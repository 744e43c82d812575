/*
 * Pairs a Task<int> and a CancellationToken with a byte vscng, several int and long values, a
 * TimeSpan and collections of exceptions. Its methods take an Exception, an int or an
 * oedxh<Exception, int>, or return a bool or an int. Several of them return nothing.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace cyveno
{
    internal interface wffdc
    {
        #region Dependencies

        Task<int> ffesd { get; }
        vscng<byte> uxsuh { get; }
        long cymbz { get; }
        CancellationToken ctfqb { get; }
        bool rktzm { get; }
        int ypdxu { get; }
        int kgjbp { get; }
        eeibw ylsqc { get; }
        TimeSpan ebpoc { get; }
        IEnumerable<Exception> vvtsg { get; }
        nykrg<Exception> cugro { get; }

        void ulffe(oedxh<Exception, int> p0);
        void fuvaw(Exception p0);
        void vpkmb(int p0);
        void qapnw();
        void pufxr(Exception p0);
        bool dwkqr();
        int qarmv(int p0);
        int mfnlx();
        void kfpsg();
        #endregion

    }
}
