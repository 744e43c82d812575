/*
 * Disposable factory of swtjf instances, built from a sequence number, from a session object id
 * with gyehh ikm, or from an existing swtjf plus a zcdcn algorithm.
 */
using System;

namespace fenronix
{
    internal interface pihyv : IDisposable
    {
        swtjf enqwu(int sequenceNumber, mmidg log);

        swtjf lnuib(int sequenceNumber, mmidg log);

        swtjf jiudr(int sessionObjectId, gyehh ikm, mmidg log);

        swtjf wsjzi(int sessionObjectId, gyehh ikm, mmidg log);

        swtjf qgqvh(swtjf keyExchange, zcdcn algorithm);

        swtjf pmwzn(swtjf keyExchange, zcdcn algorithm, gyehh ikm);
    }
}
