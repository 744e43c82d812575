/*
 * Asynchronous handshake contract: it negotiates versions, sends records along with a result,
 * reports its stage and closes.
 */
namespace snsrg
{
using System;

using Rebex.Net;

internal interface IHandshakeRunner : calgq, IDisposable
{
sfpwa Completion { get; }

isnhw<HandshakeStage> GetStageAsync();

isnhw<djsrt<TlsVersion>> NegotiateAsync(rjugf options);

sfpwa SendAsync(djsrt<IRecord> records, xtmmb result);

sfpwa CloseAsync();
}
}
