/*
 * Builds ncrzw records from a source and options, and runs byte data through outgoing and incoming
 * processing; implementers must also be disposable.
 */
using System;

namespace itdtf
{
    internal interface IRecordProcessor : cuouf, IDisposable
    {
        ncrzw CreateRecord(nvyfo source, srunk options);
        ncrzw CreateRecord(nvyfo source, srunk options, ltxbk context);
        wbmcv<ncrzw> ProcessOutgoing(flmei<byte> data);
        wbmcv<ncrzw> ProcessIncoming(flmei<byte> data);
    }
}
