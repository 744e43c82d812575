/*
 * Groups the state of one int-valued asynchronous operation: a Task<int>, a byte buffer, a long, a
 * cancellation token, a TimeSpan and counters. It also takes results back in, either as an
 * exception, as a byte count, or as both paired. Exceptions can be read as a sequence through
 * givbl or one at a time through chfzf.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace belreno
{
    interface eohbp
    {
        Task<int> bhgvd
        {
            get;
        }

        mtyfy<byte> cjtme
        {
            get;
        }

        long hhejr
        {
            get;
        }

        CancellationToken msltk
        {
            get;
        }

        bool dyfsj
        {
            get;
        }

        int ikycx
        {
            get;
        }

        int ofshb
        {
            get;
        }

        xukky rpfpc
        {
            get;
        }

        TimeSpan vauib
        {
            get;
        }

        /// <summary>
        /// cxxho takes a tzypw that pairs an Exception with an int, while rhntd and fsprx each take
        /// one of those two parts alone.
        /// </summary>
        void cxxho(tzypw<Exception, int> result);

        void rhntd(Exception ex);

        void fsprx(int bytesTransferred);
        
        void jflud();

        IEnumerable<Exception> givbl
        {
            get;
        }

        bvdmk<Exception> chfzf
        {
            get;
        }

        void tbbtg(Exception ex);

        bool iaxjn();

        int iiauj(int skipThisAmountOfBytes);

        int hxfnu();

        void cueci();
    }
}
