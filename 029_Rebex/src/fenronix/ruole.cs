/*
 * Holds an int-valued taqgv, a byte buffer, an exyyp, a TimeSpan and collected exceptions; callers
 * pass in a result, an exception or an error, register a completion that takes an Exception and an
 * int, and raise a timeout by a given increase.
 */
using Rebex.Security.Certificates;
using System;
using System.Collections.Generic;

namespace fenronix
{
    internal interface ruole
    {
        taqgv<int> pkuaf { get; }

        xmfen<byte> ifohl { get; }

        long lwktc { get; }

        exyyp mffhf { get; }

        bool jflep { get; }

        int qgmhk { get; }

        int uxnca { get; }

        yiver eimds { get; }

        TimeSpan jpqwn { get; }

        IEnumerable<Exception> bdylz { get; }

        pdhfa<Exception> lzqqh { get; }

        void hzgsr(drapj<Exception, int> completion);

        void wznph(Exception exception);

        void epjks(int result);

        void cgpbh();

        void vpwop(Exception error);

        bool hzkmp();

        int devkg(int timeoutIncrease);

        int ktguh();

        void kpobj();
    }
}
