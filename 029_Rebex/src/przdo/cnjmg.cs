/*
 * Builds TLS 1.3 connection pipelines on top of one provider. The constructor creates two crypto
 * providers, a record parser on the first and a table of handshake message handlers on the second.
 * It also creates decoder, sender and key-tracking state, and every connection built by the same
 * instance is given these same objects. zzyik wires many stage functions into an rlxyp pipeline
 * and registers inbound, application and record handlers on a new ashou connection. The inbound
 * handler loops through read, parse, assemble and dispatch until a step fails or the shared status
 * says to stop. Disposal releases the validator, both crypto providers and the provider, and zzyik
 * refuses to run once disposed is set.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Rebex.Net.Tls13;
using Rebex;

namespace przdo;

internal class cnjmg : mvbkx, IAsyncDisposable
{
    /// <summary>
    /// Passed with entryFactory to the kxvke pool that each zzyik call creates for its connection.
    /// </summary>
    private const int PoolSize = 5;
    private readonly bldaj decoderState;
    private readonly fblre senderState;
    private readonly szwyn provider;
    private readonly inwzb messageHandler;
    private readonly hcbps recordParser;
    private readonly buedf certificateValidator;
    /// <summary>
    /// Set only after ismcd has finished, and checked by larua at the start of zzyik.
    /// </summary>
    private bool disposed;
    private readonly tnazc keyTracker;
    /// <summary>
    /// Used only by recordParser; secondaryCrypto is used only by messageHandler. Both are disposed
    /// in ismcd.
    /// </summary>
    private readonly gbtnd primaryCrypto;
    private readonly gbtnd secondaryCrypto;
    /// <summary>
    /// Passed to kfvsg for entries leased from the pool, together with the pool itself.
    /// </summary>
    private const int PoolLeaseMode = 1;

    /// <summary>
    /// Throws on a null provider before creating anything. primaryCrypto must exist before
    /// recordParser and secondaryCrypto before CreateMessageHandlers, because each is passed in.
    /// </summary>
    public cnjmg(szwyn tlsProvider)
    {
        if (tlsProvider == null)
        {
            throw new ArgumentNullException(gp.he(37783));
        }

        certificateValidator = new buedf(new arhon());
        primaryCrypto = CreateCryptoProvider();
        recordParser = new hcbps(primaryCrypto);
        provider = tlsProvider;
        secondaryCrypto = CreateCryptoProvider();
        messageHandler = CreateMessageHandlers(secondaryCrypto);
        decoderState = new bldaj();
        senderState = new fblre();
        // Declared as tnazc but built as zrumf; handed to sowni.rwarm for every connection's
        // handshake step.
        keyTracker = new zrumf();
    }

    /// <summary>
    /// Returns the static instance built over a bkgab provider.
    /// </summary>
    public static mvbkx rlspu => defaultInstance;

    /// <summary>
    /// connectionId is not checked, only the three reference arguments. The returned gfzly holds
    /// the connection, the transport and the status object that the handlers update.
    /// </summary>
    public gfzly zzyik(eqafg channel, int connectionId, wgbsj logWriter, gynvb settings)
    {
        larua();
        if (channel is null)
        {
            throw new ArgumentNullException(gp.he(51517));
        }

        if (logWriter is null)
        {
            throw new ArgumentNullException(gp.he(37735));
        }

        if (settings == null)
        {
            throw new ArgumentNullException(gp.he(63487));
        }

        // Every call makes its own pool, so connections never share pooled entries.
        kxvke<fkppa> entryPool = new kxvke<fkppa>(PoolSize, entryFactory);
        fkppa standaloneEntry = null;
        fkppa alternateEntry = null;
        // Requests of kind avkgp or sytas each get one entry, created on first use and kept in a
        // captured local for the connection's life, so later requests of that kind reuse it. Every
        // other kind leases a fresh entry from the pool.
        Func<tlkwo, tbijx> entrySelector = delegate(tlkwo request)
        {
            switch (request.pcvmi)
            {
                case ekdns.avkgp:
                    alternateEntry = alternateEntry ?? CreateStandaloneEntry(connectionId, logWriter, request);
                    return alternateEntry;
                case ekdns.sytas:
                    standaloneEntry = standaloneEntry ?? CreateStandaloneEntry(connectionId, logWriter, request);
                    return standaloneEntry;
                default:
                    fkppa entry = ((oqkxd<fkppa>)entryPool).uxjkc();
                    entry.kfvsg(connectionId, gp.he(49890), request, false, logWriter, PoolLeaseMode, entryPool);
                    return entry;
            }
        };
        bttvl handshakeContext;
        // Role mwctj takes the jfhod context and every other role takes vbkav; both get the same
        // connection id, options and log writer.
        if (settings.kcuzg == nbvjl.mwctj)
        {
            handshakeContext = provider.jfhod(connectionId, settings.ehqib, logWriter);
        }
        else
        {
            handshakeContext = provider.vbkav(connectionId, settings.ehqib, logWriter);
        }

        Func<aplef, actmj.qlfys, tbijx, Task<cntoc<actmj.qlfys, nhffi<ArrayView<byte>>>>> recordReader = actmj.ijsfd(channel);
        Func<bhbni, mlghl.nuctv, tbijx, Task<cntoc<mlghl.nuctv, dkiib>>> applicationProcessor = mlghl.upejf(channel, logWriter);
        jvriy<bhbni, nhffi<bhbni>> applicationValidator = wftra.ipdqj(certificateValidator, settings, logWriter);
        Func<ArrayView<byte>, xegwq.qkgqh, tbijx, cntoc<xegwq.qkgqh, nhffi<capee>>> recordDecoder = xegwq.okyzg(recordParser, logWriter);
        // The first delegate always returns the completed task rlpyr.ehaej.
        aieub connectionSettings = new aieub(connectionId, delegate
        {
            return rlpyr.ehaej;
        }, entrySelector, completedCallback, settings, logWriter);
        ashou connection = new ashou(connectionSettings);
        Func<hrwgf, bttvl, cntoc<bttvl, nhffi<qpxjr>>> handshakeStep = sowni.rwarm(handshakeContext, provider, keyTracker);
        lwnxf roleRules = lwnxf.etgwi(settings.kcuzg);
        Func<nhffi<hrwgf>, euinp, tbijx, cntoc<euinp, nhffi<hrwgf>>> recordFilter = jqngw.rklmk(roleRules);
        Func<nhffi<qpxjr>, euinp, tbijx, cntoc<euinp, nhffi<qpxjr>>> messageFilter = jqngw.chbxz(roleRules);
        // This replaces grvto on the caller's own settings object, before zqxrh is read from it
        // for the transport.
        if (settings.ehqib.grvto.ufeas)
        {
            settings.ehqib.grvto = new msxul();
        }

        jshdv transport = new jshdv(connection, connectionSettings.mnboh.emkaj, connection.wnagx, settings.kcuzg, settings.ehqib.grvto.zqxrh(), true);
        Func<nhffi<capee>, nhffi<lloyo>> messageDecoder = ktetj.nyltj(decoderState, logWriter);
        Func<nhffi<lloyo>, euinp, tbijx, Task<cntoc<euinp, nhffi<lloyo>>>> decodedSender = tlgwt.kdkue<lloyo>(connection, completedCallback, senderState, logWriter);
        Func<capee, euinp, tbijx, cntoc<euinp, nhffi<dkiib>>> messageResponder = jnjps.ztmee(false);
        Func<capee, xczcs<hrwgf>, tbijx, cntoc<xczcs<hrwgf>, nhffi<hrwgf>>> recordSplitter = veqro.urhat(messageHandler, logWriter);
        Func<qpxjr, tjjdg.belhq, cntoc<tjjdg.belhq, nhffi<qpxjr>>> messageTracker = tjjdg.epkga(connection);
        Func<lloyo, euinp, tbijx, cntoc<euinp, nhffi<dkiib>>> decodedResponder = jnjps.xlwfd(false);
        Func<qpxjr, euinp, tbijx, cntoc<euinp, nhffi<dkiib>>> handshakeResponder = jnjps.evhey();
        // Reads transport.nxmqc through a lambda, so each assembly sees its current value rather
        // than the value at build time.
        Func<nhffi<capee>, capee, tbijx, cntoc<capee, nhffi<capee>>> messageAssembler = tsfpn.magfj(() => transport.nxmqc);
        // Built the same way as handshakeAlertSender on the next line, but this one goes to the
        // application handler and the other goes into the pipeline.
        Func<nhffi<dkiib>, euinp, tbijx, Task<cntoc<euinp, nhffi<dkiib>>>> applicationAlertSender = tlgwt.kdkue<dkiib>(connection, completedCallback, senderState, logWriter);
        Func<nhffi<dkiib>, euinp, tbijx, Task<cntoc<euinp, nhffi<dkiib>>>> handshakeAlertSender = tlgwt.kdkue<dkiib>(connection, completedCallback, senderState, logWriter);
        // This single object is put into the pipeline (read back as ppnqn) and into the returned
        // gfzly, so what the handlers write is visible to the caller.
        vfeqc status = new vfeqc();
        rlxyp pipeline = new rlxyp(logWriter, recordReader, recordDecoder, messageAssembler, recordSplitter, handshakeStep, messageTracker, handshakeAlertSender, messageDecoder, decodedSender, decodedResponder, handshakeResponder, messageResponder, recordFilter, messageFilter, status);
        Func<nhffi<aplef>, tbijx, Task<nhffi<dkiib>>> inboundHandler = CreateInboundHandler(pipeline);
        Func<nhffi<bhbni>, tbijx, Task<nhffi<dkiib>>> applicationHandler = CreateApplicationHandler(logWriter, applicationValidator, applicationProcessor, applicationAlertSender);
        Func<nhffi<hrwgf>, tbijx, Task<nhffi<vfeqc>>> recordHandler = CreateRecordHandler(pipeline);
        ashou.yalzs handlers = new ashou.yalzs(transport, inboundHandler, applicationHandler, recordHandler);
        // Registers all three handlers before the connection is handed back.
        connection.ikjkp(handlers);
        return new gfzly(connection, connection, transport, status);
    }

    /// <summary>
    /// Builds an unpooled entry whose mypuj calls lynui.ulmvi instead of the base behaviour.
    /// </summary>
    private static StandaloneEntry CreateStandaloneEntry(int connectionId, wgbsj logWriter, tlkwo request)
    {
        return new StandaloneEntry(connectionId, gp.he(49890), request, false, logWriter);
    }

    /// <summary>
    /// readerState, parserState and pendingMessage are captured once per connection, so they carry
    /// partial data from one call to the next.
    /// </summary>
    private static Func<nhffi<aplef>, tbijx, Task<nhffi<dkiib>>> CreateInboundHandler(rlxyp pipeline)
    {
        actmj.qlfys readerState = default(actmj.qlfys);
        xegwq.qkgqh parserState = null;
        capee pendingMessage = null;
        vfeqc status = pipeline.ppnqn;
        return async Task<nhffi<dkiib>> (nhffi<aplef> input, tbijx context) =>
        {
            // Cleared on every call so that a reply left over from an earlier call is not returned
            // again.
            status.elllj = false;
            status.saojm = null;
            try
            {
                nhffi<vfeqc> outcome = (nhffi<vfeqc>)status;
                // Loops while the last outcome succeeded and status.elllj is still false. A
                // message that produces a reply or a failure ends the loop.
                do
                {
                    cntoc<actmj.qlfys, nhffi<ArrayView<byte>>> read = await pipeline.ivkal(input.wtpci, readerState, context).ConfigureAwait(continueOnCapturedContext: false);
                    readerState = read.ybcfp;
                    // A read failure is returned directly without sending an alert; only failures
                    // reached at the end of the loop go through zlubd.
                    if (read.ubvah.wupgt)
                    {
                        return (nhffi<dkiib>)read.ubvah.ikyap;
                    }

                    cntoc<xegwq.qkgqh, nhffi<capee>> parsed = pipeline.wnugk(read.ubvah.wtpci, parserState, context);
                    if (parsed.ubvah.wupgt)
                    {
                        return (nhffi<dkiib>)parsed.ubvah.ikyap;
                    }

                    // Unlike readerState, parserState advances only when parsing succeeds.
                    parserState = parsed.ybcfp;
                    cntoc<capee, nhffi<capee>> assembled = pipeline.yuqhu(parsed.ubvah, pendingMessage, context);
                    // Saved before the failure check, so a partial message survives even when
                    // assembly reports an error.
                    pendingMessage = assembled.ybcfp;
                    if (assembled.ubvah.wupgt)
                    {
                        return (nhffi<dkiib>)assembled.ubvah.ikyap;
                    }

                    capee message = assembled.ubvah.wtpci;
                    // voxtq answers directly and stops the loop. rfgof keeps looping for more
                    // input. utino and ungto go to the message and record helpers. Any other kind
                    // throws, and the catch below turns that into an error result.
                    switch (message.bzaar)
                    {
                        case emyfj.voxtq:
                            {
                                nhffi<dkiib> reply = pipeline.gkusd(message, euinp.rhdaw, context).ubvah;
                                if (reply.wupgt)
                                {
                                    outcome = gacax.grrat<vfeqc>(reply.ikyap);
                                    // Leaves the switch with a failed outcome, which also ends the
                                    // loop.
                                    break;
                                }

                                status.elllj = true;
                                status.saojm = reply.wtpci;
                                break;
                            }
                        case emyfj.rfgof:
                            status.elllj = false;
                            break;
                        case emyfj.utino:
                            outcome = await ProcessMessageAsync(context, (nhffi<capee>)message, pipeline).ConfigureAwait(continueOnCapturedContext: false);
                            break;
                        case emyfj.ungto:
                            outcome = await ProcessRecordsAsync(context, message, pipeline).ConfigureAwait(continueOnCapturedContext: false);
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }
                while (outcome.qnlhh && !outcome.wtpci.elllj);

                // Wraps the error, sends it through the pipeline's handshake alert sender and then
                // returns it.
                if (outcome.wupgt)
                {
                    nhffi<dkiib> failure = new nhffi<dkiib>(outcome.ikyap);
                    await pipeline.zlubd(failure, euinp.rhdaw, context).ConfigureAwait(continueOnCapturedContext: false);
                    return failure;
                }

                // On success returns whatever reply the last step put in status.saojm, which can
                // still be the null set at the start of the call.
                return gacax.hbxri<dkiib>(outcome.wtpci.saojm);
            }
            catch (Exception ex)
            {
                // Any thrown exception becomes an error result built with the pipeline's cpmgz and
                // is sent as an alert before it is returned.
                nhffi<dkiib> error = ubfhk.hsmfy<dkiib>(ex, input.wtpci, pipeline.cpmgz);
                await pipeline.zlubd(error, euinp.rhdaw, context).ConfigureAwait(continueOnCapturedContext: false);
                return error;
            }
        };
    }

    /// <summary>
    /// Splits the message into records, with status.moamo carrying split state between calls.
    /// Processing stops at the first failure, at a record of kind sytas (elllj false), or at a
    /// record whose handling sets elllj. If no record stops it, including when the split yields no
    /// records, it throws Tls13Exception.
    /// </summary>
    private static async Task<nhffi<vfeqc>> ProcessRecordsAsync(tbijx context, capee message, rlxyp pipeline)
    {
        vfeqc status = pipeline.ppnqn;
        cntoc<xczcs<hrwgf>, nhffi<hrwgf>> split = pipeline.luoxm(message, status.moamo, context);
        status.moamo = split.ybcfp;
        foreach (nhffi<hrwgf> record in split.wwslg)
        {
            if (record.wupgt)
            {
                return (nhffi<vfeqc>)record.ikyap;
            }

            if (record.qnlhh && record.wtpci.rzgvt.dlbsh == nqscu.sytas)
            {
                status.elllj = false;
                return (nhffi<vfeqc>)status;
            }

            nhffi<vfeqc> result = await HandleRecordAsync(record, context, pipeline).ConfigureAwait(continueOnCapturedContext: false);
            if (result.wupgt || result.wtpci.elllj)
            {
                return result;
            }
        }

        throw new Tls13Exception(gp.he(43644));
    }

    /// <summary>
    /// Sets elllj to true first, so the inbound loop stops after this message whether or not it
    /// fails. The message is converted by zsnfu, sent through erjhk, and the reply from hmhns is
    /// kept in status.saojm.
    /// </summary>
    private static async Task<nhffi<vfeqc>> ProcessMessageAsync(tbijx context, nhffi<capee> message, rlxyp pipeline)
    {
        vfeqc status = pipeline.ppnqn;
        status.elllj = true;
        cntoc<euinp, nhffi<lloyo>> decoded = await pipeline.erjhk(pipeline.zsnfu(message), euinp.rhdaw, context).ConfigureAwait(continueOnCapturedContext: false);
        if (decoded.ubvah.wupgt)
        {
            return (nhffi<vfeqc>)decoded.ubvah.ikyap;
        }

        nhffi<dkiib> reply = pipeline.hmhns(decoded.ubvah.wtpci, euinp.rhdaw, context).ubvah;
        if (reply.wupgt)
        {
            return (nhffi<vfeqc>)reply.ikyap;
        }

        status.saojm = reply.wtpci;
        return (nhffi<vfeqc>)status;
    }

    private static Func<nhffi<hrwgf>, tbijx, Task<nhffi<vfeqc>>> CreateRecordHandler(rlxyp pipeline)
    {
        return (nhffi<hrwgf> record, tbijx context) => HandleRecordAsync(record, context, pipeline);
    }

    /// <summary>
    /// Passes the record through filter, handshake step (state in status.pctug), message check and
    /// tracker (state in status.whboo), in that order. It then waits for the tracker's pending
    /// tasks and builds a response.
    /// </summary>
    private static async Task<nhffi<vfeqc>> HandleRecordAsync(nhffi<hrwgf> record, tbijx context, rlxyp pipeline)
    {
        vfeqc status = pipeline.ppnqn;
        cntoc<euinp, nhffi<hrwgf>> filtered = pipeline.lsfjl(record, euinp.rhdaw, context);
        nhffi<cntoc<bttvl, nhffi<qpxjr>>> handled = gacax.bhgnf<hrwgf, bttvl, cntoc<bttvl, nhffi<qpxjr>>>(filtered.ubvah, pipeline.yfygi, status.pctug);
        // If the filter failed, bhgnf leaves no value, and that error is returned.
        if (!handled.qnlhh)
        {
            return (nhffi<vfeqc>)handled.ikyap;
        }

        status.pctug = handled.wtpci.ybcfp;
        nhffi<qpxjr> message = handled.wtpci.ubvah;
        if (message.wupgt)
        {
            return (nhffi<vfeqc>)message.ikyap;
        }

        cntoc<euinp, nhffi<qpxjr>> checkedMessage = pipeline.fmecu(message, euinp.rhdaw, context);
        nhffi<cntoc<tjjdg.belhq, nhffi<qpxjr>>> tracked = gacax.bhgnf<qpxjr, tjjdg.belhq, cntoc<tjjdg.belhq, nhffi<qpxjr>>>(checkedMessage.ubvah, pipeline.mkutd, status.whboo);
        // Either the tracker call itself or the message it produced may carry the error, so both
        // are checked.
        if (tracked.wupgt || tracked.wtpci.ubvah.wupgt)
        {
            return (nhffi<vfeqc>)(tracked.wupgt ? tracked.ikyap : tracked.wtpci.ubvah.ikyap);
        }

        status.whboo = tracked.wtpci.ybcfp;
        // Waits for all tasks the tracker is holding. An exception from them is passed to
        // ytzsi.tqjnp instead of being thrown from here.
        if (status.whboo.wrpid.Count > 0)
        {
            try
            {
                await rlpyr.awjrl((IEnumerable<Task>)status.whboo.wrpid).ConfigureAwait(continueOnCapturedContext: false);
            }
            catch (Exception ex)
            {
                ytzsi.tqjnp(ex);
            }
        }

        nhffi<cntoc<euinp, nhffi<dkiib>>> response = gacax.adhls<qpxjr, euinp, tbijx, cntoc<euinp, nhffi<dkiib>>>(tracked.wtpci.ubvah, pipeline.dokpm, euinp.rhdaw, context);
        // status changes only when a response exists, its uufmz flag is set and its inner result
        // succeeded. A null reply sets elllj false, so the inbound loop keeps reading.
        if (response.qnlhh && response.wtpci.uufmz && response.wtpci.ubvah.qnlhh)
        {
            dkiib reply = response.wtpci.ubvah.wtpci;
            status.elllj = reply != null;
            status.saojm = reply;
        }

        return (nhffi<vfeqc>)status;
    }

    /// <summary>
    /// Returns a handler that keeps processorState between calls. If the input is already failed or
    /// fails validation, it sends an alert and returns that error without calling the processor.
    /// </summary>
    private Func<nhffi<bhbni>, tbijx, Task<nhffi<dkiib>>> CreateApplicationHandler(wgbsj logWriter, jvriy<bhbni, nhffi<bhbni>> validator, Func<bhbni, mlghl.nuctv, tbijx, Task<cntoc<mlghl.nuctv, dkiib>>> processor, Func<nhffi<dkiib>, euinp, tbijx, Task<cntoc<euinp, nhffi<dkiib>>>> alertSender)
    {
        mlghl.nuctv processorState = default(mlghl.nuctv);
        return async Task<nhffi<dkiib>> (nhffi<bhbni> input, tbijx context) =>
        {
            try
            {
                if (input.wupgt)
                {
                    await alertSender((nhffi<dkiib>)input.ikyap, euinp.rhdaw, context).ConfigureAwait(continueOnCapturedContext: false);
                    return gacax.grrat<dkiib>(input.ikyap);
                }

                nhffi<bhbni> validated = validator(input.wtpci);
                if (validated.wupgt)
                {
                    await alertSender((nhffi<dkiib>)validated.ikyap, euinp.rhdaw, context).ConfigureAwait(continueOnCapturedContext: false);
                    return gacax.grrat<dkiib>(validated.ikyap);
                }

                cntoc<mlghl.nuctv, dkiib> processed = await processor(validated.wtpci, processorState, context).ConfigureAwait(continueOnCapturedContext: false);
                processorState = processed.ybcfp;
                return gacax.hbxri<dkiib>(processed.ubvah);
            }
            catch (Exception ex)
            {
                // The error result is built from input.wtpci and logWriter, then sent through the
                // same alert sender.
                nhffi<dkiib> error = ubfhk.hsmfy<dkiib>(ex, input.wtpci, logWriter);
                await alertSender(error, euinp.rhdaw, context).ConfigureAwait(continueOnCapturedContext: false);
                return error;
            }
        };
    }

    /// <summary>
    /// disposed is set only after ismcd completes, so larua still lets zzyik run while resources
    /// are being released.
    /// </summary>
    public async ValueTask DisposeAsync()
    {
        await ismcd().ConfigureAwait(continueOnCapturedContext: false);
        disposed = true;
    }

    /// <summary>
    /// Disposes the validator, both crypto providers and the provider in that order, then returns
    /// the completed task rlpyr.ehaej. Derived classes can override this.
    /// </summary>
    protected virtual Task ismcd()
    {
        certificateValidator.Dispose();
        primaryCrypto.Dispose();
        secondaryCrypto.Dispose();
        provider.Dispose();
        return rlpyr.ehaej;
    }

    /// <summary>
    /// Calls ytzsi.fybps with the runtime type when disposed is set.
    /// </summary>
    protected void larua()
    {
        if (disposed)
        {
            ytzsi.fybps(GetType());
        }
    }

    /// <summary>
    /// All ten handlers and the wqtek wrapper share one cmnwb context and the given crypto
    /// provider. Each handler is keyed by a numeric nqscu value, and the result is used by the
    /// record splitter.
    /// </summary>
    private static inwzb CreateMessageHandlers(gbtnd crypto)
    {
        cmnwb context = new cmnwb();
        return new wqtek(new Dictionary<nqscu, inwzb>
        {
            {
                (nqscu)11,
                new uyhtf(context, crypto)
            },
            {
                (nqscu)13,
                new odbgy(context, crypto)
            },
            {
                (nqscu)15,
                new lmbcm(context, crypto)
            },
            {
                (nqscu)1,
                new zrtvo(context, crypto)
            },
            {
                (nqscu)2,
                new enmkd(context, crypto)
            },
            {
                (nqscu)8,
                new tvcye(context, crypto)
            },
            {
                (nqscu)5,
                new lpjiv(context, crypto)
            },
            {
                (nqscu)20,
                new vyoit(context, crypto)
            },
            {
                (nqscu)24,
                new wsqlh(context, crypto)
            },
            {
                (nqscu)4,
                new artrq(context, crypto)
            }
        }, context, crypto);
    }

    /// <summary>
    /// Returns a new sevtm when ovcec.gfmge is true, and a new ijmry otherwise.
    /// </summary>
    private static gbtnd CreateCryptoProvider()
    {
        gbtnd result;
        if (ovcec.gfmge)
        {
            result = new sevtm();
        }
        else
        {
            result = new ijmry();
        }
        return result;
    }

    private static readonly Func<fkppa> entryFactory = fkppa.lmwkr;

    /// <summary>
    /// Ignores both arguments and returns the completed task rlpyr.ehaej.
    /// </summary>
    private static readonly Func<wsiwv, tbijx, Task> completedCallback = (wsiwv _, tbijx _) => rlpyr.ehaej;

    /// <summary>
    /// Static initializers run in textual order, so entryFactory and completedCallback are assigned
    /// before this instance is built.
    /// </summary>
    private static readonly mvbkx defaultInstance = new cnjmg(new bkgab());

    /// <summary>
    /// Created with pooled set to false and never leased from or returned to the pool.
    /// </summary>
    private class StandaloneEntry : fkppa
    {
        public StandaloneEntry(int connectionId, string name, tlkwo request, bool pooled, wgbsj logWriter)
            : base(connectionId, name, request, pooled, logWriter)
        {
        }

        protected override void mypuj()
        {
            lynui.ulmvi();
        }
    }
}
