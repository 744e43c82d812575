/*
 * Computes and checks verify data for a given endpoint role and dynou hash.
 */
using System;

namespace gnyis;

interface IFinishedVerifier : IDisposable
{
    scsbr ComputeVerifyData(EndpointRole role, dynou hash);
    bool VerifyData(EndpointRole role, dynou hash, vesos<byte> verifyData);
}
