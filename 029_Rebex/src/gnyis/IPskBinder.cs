/*
 * Creates identities from a ticket and secret, then computes binders for a list of identities over
 * hello bytes.
 */
using Rebex.Net.Tls13;
using System;

namespace gnyis;

interface IPskBinder : IDisposable
{
    dumfk CreateIdentity(qnrak ticket, flitk secret, ltdum options);
    noutw<smrwm> ComputeBinders(noutw<dumfk> identities, vesos<byte> helloData, nzswr context);
}
