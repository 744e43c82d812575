/*
 * Builds a TLS 1.3 connection object that wires a message reader, a table of handlers keyed by
 * handshake message type, session and transfer state and a state tracker, and shares one static
 * instance through blqpy. Its static factories return async delegates that keep their own state
 * between calls. The receive handler reads, parses and combines input through an npzpm pipeline,
 * then dispatches on the combined message's nffwn kind, either to ProcessMessageAsync or to
 * ProcessMessagesAsync, which splits the message into records for ProcessRecordAsync. The send
 * handler validates and sends input, and every failure is passed to a completion callback. fjvuz
 * releases the owned resources and then sets the flag that CheckDisposed tests.
 */
using bcxzt = Rebex.Unit;
namespace idwzl {
    using System;
    using System.Collections.Generic;
    using Rebex.IO;
    using Rebex.Net;
    using Rebex.Security.Certificates;


    internal class HandshakeProtocolConnection : zfdlf, dfofa {
        private const int RecordHeaderLength = 5;
        private const int MaxFragmentLengthServer = 1;
        private static readonly Func<sxdbl> connectionStateCreator = sxdbl.xsoxt;
        /// <summary>
        /// IgnoreMessage does not look at its arguments and returns dwxsl.jtzzd, so this delegate
        /// does nothing with the message it is given.
        /// </summary>
        private static readonly Func<ohuvg, xaiez, uasit> ignoreHandler = IgnoreMessage;

        /// <summary>
        /// Built once when the type initializes, with a fresh kpxwh as the state factory, so every
        /// caller of blqpy gets this same object.
        /// </summary>
        private static readonly zfdlf instance = new HandshakeProtocolConnection(new kpxwh());

        private readonly yfmhb sessionState;
        private readonly ughkx transferState;
        private readonly lowme connectionStateFactory;
        private readonly kuepy protocolHandler;
        private readonly xackl messageReader;
        private readonly lazxm messageLog;
        private bool disposed;
        private readonly nyqjf stateTracker;
        private readonly gqqhs readProvider;
        private readonly gqqhs handlerProvider;

        public HandshakeProtocolConnection(lowme handshakeConnectionStateFactory) {
            // The check comes before any field is set, so a null factory fails before the log or
            // either provider is created.
            if (handshakeConnectionStateFactory == null) {
                throw new ArgumentNullException(nameof(handshakeConnectionStateFactory));
            }

            messageLog = new lazxm(new wnegu());
            // Two separate providers are made, one feeding the reader and one feeding the protocol
            // handlers. Each must exist before the object built from it on the next lines, and
            // ReleaseResources disposes both.
            readProvider = CreateProvider();
            messageReader = new xackl(readProvider);
            connectionStateFactory = handshakeConnectionStateFactory;
            handlerProvider = CreateProvider();
            protocolHandler = CreateProtocolHandler(handlerProvider);
            sessionState = new yfmhb();
            transferState = new ughkx();
            stateTracker = new hxspb();
        }

        public static zfdlf blqpy => instance;
        
        /// <summary>
        /// Connection state whose lmklu override calls nmoii.rdpkb.
        /// </summary>
        private class SharedConnectionState : sxdbl {
            public SharedConnectionState(int p0, string p1, ftntf p2, bool p3, cjbnu p4) : base (p0, p1, p2, p3, p4) {
            }
            
            protected override void lmklu() {
                nmoii.rdpkb();
            }
        }

        private static SharedConnectionState CreateSharedConnectionState(int id, cjbnu owner, ftntf settings) {
            // The name is fixed to "TLS 1.3" and the fourth argument to false; only the id,
            // settings and owner vary.
            return new SharedConnectionState(id, "TLS 1.3", settings, false, owner);
        }


        /// <summary>
        /// The four locals are captured by the returned delegate, so reader, parser and
        /// pending-message state carry over from one call to the next. The same outcome object is
        /// reused on every call.
        /// </summary>
        private static Func<pkmnu<vxybu>, xaiez, uybxl<pkmnu<hcwin>>> CreateReceiveHandler(npzpm pipeline) {
            var readerState = default(hyulu.kxmub);
            gweax.kwhsr parserState = null;
            dxkny pendingMessage = null;
            mnqim outcome = pipeline.vgqfd;

            return async (input, context) => {
                // Clears the previous call's result before reading, so stale data from the last
                // message cannot be returned.
                outcome.rcgyn = false;
                outcome.ttouj = null;
                try {
                    var result = (pkmnu<mnqim>)outcome;
                    // Loops while the result is a success whose rcgyn is still false. A wgzaz
                    // message keeps the loop going, and a message whose handling sets rcgyn ends
                    // it.
                    do {
                        var read = await cibgh.gkcfi(pipeline.snogn(input.vmzwh, readerState, context), false);
                        // Reader state is saved before the error check, but parser state is saved
                        // only after its check, so a parse error leaves the earlier parser state
                        // in place.
                        readerState = read.zarwx;
                        if (read.tlzfn.retux) {
                            return (pkmnu<hcwin>)read.tlzfn.oooll;
                        }

                        var parsed = pipeline.dpeqf(read.tlzfn.vmzwh, parserState, context);
                        if (parsed.tlzfn.retux) {
                            return (pkmnu<hcwin>)parsed.tlzfn.oooll;
                        }

                        parserState = parsed.zarwx;
                        var combined = pipeline.eiian(parsed.tlzfn, pendingMessage, context);
                        pendingMessage = combined.zarwx;
                        if (combined.tlzfn.retux) {
                            return (pkmnu<hcwin>)combined.tlzfn.oooll;
                        }

                        dxkny message = combined.tlzfn.vmzwh;
                        switch (message.nffwn) {
                            case gyxol.pknnb: {
                                    var handled = pipeline.rjgyy(message, bcxzt.Value, context).tlzfn;
                                    // When rjgyy reports an error it replaces result, and the loop
                                    // then stops because result is no longer a success.
                                    if (handled.retux) {
                                        result = ufkpb.bykod<mnqim>(handled.oooll);
                                        break;
                                    }

                                    outcome.rcgyn = true;
                                    outcome.ttouj = handled.vmzwh;
                                    break;
                                }

                            case gyxol.wgzaz:
                                outcome.rcgyn = false;
                                break;

                            case gyxol.nostu:
                                result = await cibgh.gkcfi(ProcessMessageAsync(context, (pkmnu<dxkny>)message, pipeline), false);
                                break;

                            case gyxol.ihjlu:
                                result = await cibgh.gkcfi(ProcessMessagesAsync(context, message, pipeline), false);
                                break;

                            default:
                                // An unknown kind throws inside the try, so the catch below turns
                                // it into a failure result instead of letting it escape.
                                throw new ArgumentOutOfRangeException();
                        }
                    } while (result.rjdxr && !result.vmzwh.rcgyn);

                    // Before an error is returned, it is handed to iisbi on the pipeline, the same
                    // path the catch block uses for exceptions.
                    if (result.retux) {
                        var error = new pkmnu<hcwin>(result.oooll);
                        await cibgh.gkcfi(pipeline.iisbi(error, bcxzt.Value, context), false);
                        return error;
                    }

                    return ufkpb.sczge<hcwin>(result.vmzwh.ttouj);
                } catch (Exception ex) {
                    // The exception is wrapped together with the input value and the pipeline's
                    // ouuve, so the caller gets a failure value rather than a thrown exception.
                    var failure = pkfgx.lfxun<hcwin>(ex, input.vmzwh, pipeline.ouuve);
                    await cibgh.gkcfi(pipeline.iisbi(failure, bcxzt.Value, context), false);
                    return failure;
                }
            };
        }


        private static async uybxl<pkmnu<mnqim>> ProcessMessagesAsync(xaiez context, dxkny message, npzpm pipeline) {
            mnqim outcome = pipeline.vgqfd;
            // Split state is stored back into outcome.kwtot so the next call continues from where
            // this split stopped.
            var split = pipeline.ralmk(message, outcome.kwtot, context);
            outcome.kwtot = split.zarwx;

            foreach (pkmnu<yrfrw> record in split.hzoow) {
                if (record.retux) {
                    return (pkmnu<mnqim>)record.oooll;
                }

                // A record of kind hbord.ktzgu returns with rcgyn false, which makes the receive
                // loop read more input instead of finishing.
                if (record.rjdxr && record.vmzwh.pdjqu.ljdnk == hbord.ktzgu) {
                    outcome.rcgyn = false;
                    return (pkmnu<mnqim>)outcome;
                }

                pkmnu<mnqim> processed = await cibgh.gkcfi(ProcessRecordAsync(record, context, pipeline), false);
                // Stops at the first record that fails or sets rcgyn. Later records in the same
                // split are not processed.
                if (processed.retux || processed.vmzwh.rcgyn) {
                    return processed;
                }
            }

            // Reached when every record was processed without finishing, including a split that
            // yields no records. The receive handler's catch turns this into a failure.
            throw new Rebex.Net.Tls13.Tls13Exception("TLS 1.3 - Unexpected error.");
        }


        private static async uybxl<pkmnu<mnqim>> ProcessMessageAsync(xaiez context, pkmnu<dxkny> message, npzpm pipeline) {
            mnqim outcome = pipeline.vgqfd;
            // rcgyn is set first, so any successful return from here ends the receive loop.
            outcome.rcgyn = true;

            // The message is first passed through wiesq, then decoded by tylwj. Errors at either
            // this step or the ahvfs step are returned as they are.
            var decoded = await cibgh.gkcfi(pipeline.tylwj(pipeline.wiesq(message), bcxzt.Value, context), false);
            if (decoded.tlzfn.retux) {
                return (pkmnu<mnqim>)decoded.tlzfn.oooll;
            }

            pkmnu<hcwin> handled = pipeline.ahvfs(decoded.tlzfn.vmzwh, bcxzt.Value, context).tlzfn;
            if (handled.retux) {
                return (pkmnu<mnqim>)handled.oooll;
            }

            outcome.ttouj = handled.vmzwh;
            return (pkmnu<mnqim>)outcome;
        }


        private static Func<pkmnu<yrfrw>, xaiez, uybxl<pkmnu<mnqim>>> CreateRecordHandler(npzpm pipeline) {
            return (record, context) => ProcessRecordAsync(record, context, pipeline);
        }


        /// <summary>
        /// Runs a record through four steps: tvzjw, assembly through cwdcc, collection through
        /// ycwva and parsing through ohvhj, then handling through qlhse. Assembly and parse state
        /// is read from and written back to outcome.zdecl and outcome.evtio.
        /// </summary>
        private static async uybxl<pkmnu<mnqim>> ProcessRecordAsync(pkmnu<yrfrw> record, xaiez context, npzpm pipeline) {
            mnqim outcome = pipeline.vgqfd;
            var decrypted = pipeline.tvzjw(record, bcxzt.Value, context);
            var assembled = ufkpb.dvcrf(decrypted.tlzfn, pipeline.cwdcc, outcome.zdecl);
            if (!assembled.rjdxr) {
                return (pkmnu<mnqim>)assembled.oooll;
            }

            outcome.zdecl = assembled.vmzwh.zarwx;
            pkmnu<cahte> fragment = assembled.vmzwh.tlzfn;
            if (fragment.retux) {
                return (pkmnu<mnqim>)fragment.oooll;
            }

            var collected = pipeline.ycwva(fragment, bcxzt.Value, context);
            var parsed = ufkpb.dvcrf(collected.tlzfn, pipeline.ohvhj, outcome.evtio);
            // The parse result can fail at two levels, in the dvcrf call itself or in the value it
            // produced, so both are checked.
            if (parsed.retux) {
                return (pkmnu<mnqim>)parsed.oooll;
            }
            if (parsed.vmzwh.tlzfn.retux) {
                return (pkmnu<mnqim>)parsed.vmzwh.tlzfn.oooll;
            }

            outcome.evtio = parsed.vmzwh.zarwx;
            // The pending ukver items are awaited together through dwxsl.wcjhh only when there is
            // at least one.
            if (outcome.evtio.ukver.Count > 0) {
                try {
                    await cibgh.qxheh(dwxsl.wcjhh(outcome.evtio.ukver), false);
                } catch (Exception ex) {
                    // The exception is passed to hlyon.bmxzg, then rethrown with throw; so its
                    // original stack trace is kept.
                    hlyon.bmxzg(ex);
                    throw;
                }
            }

            var handled = ufkpb.rmden(parsed.vmzwh.tlzfn, pipeline.qlhse, bcxzt.Value, context);
            // Only when all three success flags hold is the outcome updated. rcgyn becomes true
            // exactly when a non-null message came back.
            if (handled.rjdxr && handled.vmzwh.zpsbe && handled.vmzwh.tlzfn.rjdxr) {
                hcwin message = handled.vmzwh.tlzfn.vmzwh;
                outcome.rcgyn = message != null;
                outcome.ttouj = message;
            }

            return (pkmnu<mnqim>)outcome;
        }


        private Func<pkmnu<rquxy>, xaiez, uybxl<pkmnu<hcwin>>> CreateSendHandler(cjbnu errorKind, kufsw<rquxy, pkmnu<rquxy>> validate, Func<rquxy, pcuzu.wnjjz, xaiez, uybxl<elrzj<pcuzu.wnjjz, hcwin>>> send, Func<pkmnu<hcwin>, bcxzt, xaiez, uybxl<elrzj<bcxzt, pkmnu<hcwin>>>> complete) {
            // Writer state lives in the closure and changes only after a successful send, so a
            // failed call leaves it for the next one.
            var writerState = default(pcuzu.wnjjz);

            return async (input, context) => {
                try {
                    // An input that is already an error is not sent. It is passed to complete and
                    // returned as an error.
                    if (input.retux) {
                        await cibgh.gkcfi(complete((pkmnu<hcwin>)input.oooll, bcxzt.Value, context), false);
                        return ufkpb.bykod<hcwin>(input.oooll);
                    }

                    pkmnu<rquxy> validated = validate(input.vmzwh);
                    if (validated.retux) {
                        await cibgh.gkcfi(complete((pkmnu<hcwin>)validated.oooll, bcxzt.Value, context), false);
                        return ufkpb.bykod<hcwin>(validated.oooll);
                    }

                    var sent = await cibgh.gkcfi(send(validated.vmzwh, writerState, context), false);
                    writerState = sent.zarwx;
                    return ufkpb.sczge<hcwin>(sent.tlzfn);
                } catch (Exception ex) {
                    // Exceptions are wrapped with the caller-supplied errorKind, reported through
                    // complete and returned, not thrown.
                    var failure = pkfgx.lfxun<hcwin>(ex, input.vmzwh, errorKind);
                    await cibgh.gkcfi(complete(failure, bcxzt.Value, context), false);
                    return failure;
                }
            };
        }


        public async uasit fjvuz() {
            // disposed is set only after ReleaseResources finishes, so if releasing throws, the
            // flag stays false.
            await cibgh.qxheh(ReleaseResources(), false);
            disposed = true;
        }


        protected virtual uasit ReleaseResources() {
            // Disposes in order: the log, the read provider, the handler provider, then the state
            // factory. The work is synchronous and returns dwxsl.jtzzd.
            messageLog.Dispose();
            readProvider.Dispose();
            handlerProvider.Dispose();
            connectionStateFactory.Dispose();
            return dwxsl.jtzzd;
        }

        protected void CheckDisposed() {
            if (disposed) {
                // Passes the runtime type to hlyon.mtauv, so a derived class reports its own type.
                hlyon.mtauv(GetType());
            }
        }


        private static kuepy CreateProtocolHandler(gqqhs provider) {
            // One cdssu instance is shared by all ten per-type handlers and by the iplrt built
            // from them, so they all work on the same transition object.
            var transition = new cdssu();
            // Each hbord key appears once. A repeated key would make the collection initializer's
            // Add throw.
            var handlers = new Dictionary<hbord, kuepy> {
                {
                    hbord.Certificate, new iheae(transition, provider)
                },

                {
                    hbord.CertificateRequest, new ximoc(transition, provider)
                },

                {
                    hbord.CertificateVerify, new rsntc(transition, provider)
                },

                {
                    hbord.ClientHello, new inbks(transition, provider)
                },

                {
                    hbord.ServerHello, new zjdwp(transition, provider)
                },

                {
                    hbord.EncryptedExtensions, new kkmqd(transition, provider)
                },

                {
                    hbord.EndOfEarlyData, new ligne(transition, provider)
                },

                {
                    hbord.Finished, new ogigf(transition, provider)
                },

                {
                    hbord.KeyUpdate, new lsuzz(transition, provider)
                },

                {
                    hbord.NewSessionTicket, new dugwc(transition, provider)
                }
            };
            return new iplrt(handlers, transition, provider);
        }


        private static gqqhs CreateProvider() {
            // Each call returns a new provider: ecnas when erubu.ewsdd is false, otherwise pdvwg.
            if (!erubu.ewsdd) {
                gqqhs provider = new ecnas();
                return provider;
            }
            
            return new pdvwg();
        }

        private static uasit GetCompletedTask() {
            return dwxsl.jtzzd;
        }

        /// <summary>
        /// Returns an already completed task and does nothing with its arguments.
        /// </summary>
        private static uasit IgnoreMessage(ohuvg message, xaiez context) {
            return dwxsl.jtzzd;
        }
    }
}
