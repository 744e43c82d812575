/*
 * Disposable and tied to a HashingAlgorithmId. btzdj takes data, qfuzt and wdche expose jcyrh
 * values, and hkunl returns another rhehp.
 */
using System;
using Rebex.Security.Cryptography;

namespace belreno
{
    interface rhehp : IDisposable
    {
        jcyrh qfuzt { get; }

        HashingAlgorithmId hrlvt { get; }
        
        akbex jhyrw { get; }
        
        void btzdj(mtyfy<byte> data);
        
        jcyrh wdche { get; }
        
        rhehp hkunl();
    }
}
