/*
 * Supplies handlers for a flight-selection filter, plus a predicate that spots Finished records.
 * Each handler takes a message, the filter state and the flight context. It returns a transition
 * that keeps the state at Continue and emits zero or one flight read result. The CertificateVerify
 * handler adds the message to the current flight and either emits that flight or completes it. The
 * ServerHello and ChangeCipherSpec handlers reset the context's filter when useMessage is true.
 */
using System;
using System.Linq;
using TlsContentType = global::Rebex.Networking.Internal.TlsContentType;
using TlsHandshakeType = global::Rebex.Networking.Internal.TlsHandshakeType;

namespace Rebex.Net.ProtocolInterna
{
    internal static class SelectFlight
    {
        public static Func<CertificateVerifyMessage, FilterState, IFlightContext, Transition<FilterState, ReadResult<IFlight>>> OnCertificateVerifyMessage()
        {
            return (message, state, context) =>
            {
                var flight = context.Flight as IServerFlight;
                var finishedFlight = flight as FinishedFlightTracker;

                finishedFlight.Messages.Add(message);
                // For an epoch of 2 or more, the flight is completed in place through OnComplete
                // instead of being handed on, so the transition emits an empty sequence.
                if (flight.Epoch > 1)
                {
                    flight.OnComplete();
                    return Transition.EmitAll(FilterState.Continue, Enumerable.Empty<ReadResult<IFlight>>());
                }

                return Transition.Emit(
                    FilterState.Continue,
                    ReadResult.FromValue<IFlight>(finishedFlight));
            };
        }

        public static Func<HandshakeMessage, FilterState, IFlightContext, Transition<FilterState, ReadResult<IFlight>>> OnServerHelloMessage(
            bool useMessage)
        {
            return (message, state, context) =>
            {
                // The ServerHello is passed on as a completion rather than as a flight value.
                var completion = new ReadCompletion(message);
                if (useMessage)
                {
                    context.ResetFilter();
                }

                return Transition.Emit(
                    FilterState.Continue, 
                    ReadResult.FromCompletion<IFlight>(completion));
            };
        }

        public static Func<TlsRecord, FilterState, IFlightContext, Transition<FilterState, ReadResult<IFlight>>> OnChangeCipherSpecMessage(
            bool useMessage)
        {
            return (message, state, context) =>
            {
                IFlight flight = context.Flight as RecordFlight;
                if (useMessage)
                {
                    context.ResetFilter();
                }

                return Transition.Emit(
                    FilterState.Continue,
                    ReadResult.FromValue(flight));
            };
        }

        public static bool IsFinishedRecord(ReadResult<TlsRecord> result, IFlightContext context)
        {
            // At the end of the stream, a successful completion counts as a match and a failed one
            // does not.
            if (result.IsEnd)
            {
                return result.Completion.IsSuccess;
            }

            var record = result.Value;
            return record.ContentType == TlsContentType.Handshake && record.HandshakeType == TlsHandshakeType.Finished;
        }
    }
}
