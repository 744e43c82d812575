using System;
using System.Collections.Generic;
using System.Linq;
using Rebex.Net;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;

namespace idwzl {

  /// <summary>
  /// Server side of a TLS 1.3 handshake.
  /// </summary>
  internal class ijgqo : iisgb {
    /// <summary>
    /// Number of session tickets issued when the parameters don't specify it.
    /// </summary>
    private const int DefaultTicketCount = 2;

    /// <summary>
    /// Gets the key schedule service.
    /// </summary>
    private readonly ftvns keyScheduleService;

    /// <summary>
    /// Gets the server PSK session ticket service.
    /// </summary>
    private readonly mvxjd ticketService;

    /// <summary>
    /// Gets the type of the session cache.
    /// </summary>
    private readonly zfpun sessionCacheMode;

    /// <summary>
    /// Number of session tickets to issue.
    /// </summary>
    private readonly int ticketCount;

    /// <summary>
    /// Initializes a new instance of the <see cref="ijgqo" /> class.
    /// </summary>
    /// <param name="options">The handshake options.</param>
    /// <param name="exchange">The key exchange.</param>
    /// <param name="negotiator">The negotiator.</param>
    /// <param name="keyScheduleService">The key schedule service.</param>
    /// <param name="serverPskSessionTicketService">The server PSK session ticket service.</param>
    /// <exception cref="ArgumentNullException">
    /// <paramref name="keyScheduleService" /> is <code>null</code>.<br />
    /// <paramref name="serverPskSessionTicketService" /> is <code>null</code>.
    /// </exception>
    public ijgqo(lowme options, dbzct exchange, iisgb negotiator, ftvns keyScheduleService, mvxjd serverPskSessionTicketService) : base(options, exchange, negotiator, wdyns.aoebp) {
      // Both services are required; options, exchange and negotiator are passed to the base class
      // unchecked.
      if (keyScheduleService == null) {
        throw new ArgumentNullException("keyScheduleService");
      }

      if (serverPskSessionTicketService == null) {
        throw new ArgumentNullException("serverPskSessionTicketService");
      }

      this.keyScheduleService = keyScheduleService;
      ticketService = serverPskSessionTicketService;
      // Cache mode and ticket count are fixed at construction, so later changes to the parameters
      // do not affect this instance.
      sessionCacheMode = GetSessionCacheMode();
      ticketCount = GetTicketCount();
    }

    /// <summary>
    /// Received a Client Hello message.
    /// </summary>
    /// <param name="clientHello">The Client Hello message.</param>
    protected override pkmnu<cahte> txuvx(qutql clientHello) {
      // Steps run in sequence: the base handling of the Client Hello, then cqhym, then ticket
      // creation; tickets are issued only after cqhym has run on the base result.
      pkmnu<imdgj<cahte, bool>> withKeys = ufkpb.gfsnx<cahte, bool, imdgj<cahte, bool>>(
        base.txuvx(clientHello),
        result => cqhym(),
        (result, keysKnown) => new imdgj<cahte, bool>(result, keysKnown));

      pkmnu<rdkyi<imdgj<cahte, bool>, IEnumerable<bdvub>>> withTickets = ufkpb.gfsnx<imdgj<cahte, bool>, IEnumerable<bdvub>, rdkyi<imdgj<cahte, bool>, IEnumerable<bdvub>>>(
        withKeys,
        pack => CreateTickets(),
        (pack, tickets) => new rdkyi<imdgj<cahte, bool>, IEnumerable<bdvub>>(pack, tickets));

      pkmnu<bxlfx<rdkyi<imdgj<cahte, bool>, IEnumerable<bdvub>>, cahte>> withHello = ufkpb.dnfbb<rdkyi<imdgj<cahte, bool>, IEnumerable<bdvub>>, bxlfx<rdkyi<imdgj<cahte, bool>, IEnumerable<bdvub>>, cahte>>(
        withTickets,
        pack => new bxlfx<rdkyi<imdgj<cahte, bool>, IEnumerable<bdvub>>, cahte>(pack, clientHello.maamm.mfxef()));

      // The base result's entries come first, followed by the freshly created tickets.
      return ufkpb.dnfbb<bxlfx<rdkyi<imdgj<cahte, bool>, IEnumerable<bdvub>>, cahte>, cahte>(
        withHello,
        pack => new cahte(pack.hyfdz.yuvwr, (gplik<bdvub>)((IEnumerable<bdvub>)pack.hyfdz.mypwt).Concat(pack.ognih.lmxeb).ToArray()));
    }

    /// <summary>
    /// Observed a Server Hello message.
    /// </summary>
    /// <param name="serverHello">The Server Hello message.</param>
    protected override pkmnu<cahte> scews(uulod serverHello) {
      pkmnu<izndd<bcxzt, yrfrw>> withHash = ufkpb.gfsnx<bcxzt, yrfrw, izndd<bcxzt, yrfrw>>(
        GetRetryState(serverHello),
        retry => pfbtp(serverHello),
        (retry, hashed) => new izndd<bcxzt, yrfrw>(retry, hashed));

      return ufkpb.gfsnx<izndd<bcxzt, yrfrw>, kfstl<bdvub>, cahte>(
        withHash,
        pack => ProcessServerHello(serverHello),
        (pack, ticket) => new cahte(this, ticket.znyfr ? (gplik<bdvub>)ticket.mfxef() : gyoea.qckhz<bdvub>()));
    }

    /// <summary>
    /// Observed a Finished message, which completes the handshake.
    /// </summary>
    /// <param name="finished">The Finished message.</param>
    protected override pkmnu<cahte> qjlva(vbnpp finished) {
      // The Finished message is hashed before the reply is sent, so the transcript includes it
      // when the application secret is derived afterwards.
      pkmnu<ysrym<yrfrw, uulod>> withMessage = ufkpb.gfsnx<yrfrw, uulod, ysrym<yrfrw, uulod>>(
        pfbtp(finished),
        hashed => SendHandshakeMessage(),
        (hashed, message) => new ysrym<yrfrw, uulod>(hashed, message));

      return ufkpb.gfsnx<ysrym<yrfrw, uulod>, rhoes, cahte>(
        withMessage,
        pack => DeriveApplicationSecret(),
        (pack, secret) => new cahte(this, new bdvub(pack.zstxl, secret.nbdbz(), false, erubu.oooyz)));
    }

    /// <summary>
    /// Creates a session ticket from the current secret.
    /// </summary>
    /// <param name="tls">The local context.</param>
    protected override pkmnu<cahte> dwima(pmtvs tls) {
      return new cahte(this, lejroResult(xnuzd.mfxef()));
    }

    private bdvub lejroResult(rhoes secret) {
      return CreateTicket(secret);
    }

    private pkmnu<uulod> SendHandshakeMessage() {
      // The message is written first and then hashed, and the written message is what gets
      // returned.
      pkmnu<wftng<uulod, yrfrw>> sent = ufkpb.gfsnx<uulod, yrfrw, wftng<uulod, yrfrw>>(
        ufkpb.sczge<uulod>(new uulod(rqcea.jldgh)),
        message => ljqca(message),
        (message, written) => new wftng<uulod, yrfrw>(message, written));

      return ufkpb.gfsnx<wftng<uulod, yrfrw>, yrfrw, uulod>(
        sent,
        pack => pfbtp(pack.zzqzo),
        (pack, hashed) => pack.aiqby);
    }

    private pkmnu<rhoes> DeriveApplicationSecret() {
      kfstl<rhoes> schedule = bvtne(KeyScheduleType.Application);
      rhoes application = schedule.mfxef();
      // xnuzd is replaced with the value derived from the application secret; CreateTickets and
      // dwima later read it as the resumption secret.
      xnuzd = keyScheduleService.mtmgn(application);

      return application;
    }

    /// <summary>
    /// Creates the configured number of session tickets.
    /// </summary>
    private pkmnu<IEnumerable<bdvub>> CreateTickets() {
      // Zero tickets skips reading xnuzd entirely, so no resumption secret is needed in that case.
      if (ticketCount == 0) {
        return gyoea.qckhz<bdvub>();
      }

      // The secret is read once and shared by all tickets.
      rhoes secret = xnuzd.mfxef();
      if (ticketCount == 1) {
        return gyoea.qbrdu<bdvub>(CreateTicket(secret));
      }

      // Every ticket is built from the same secret, and each call to CreateTicket writes and
      // hashes its own message. With a count of 3, three messages are sent in order.
      return ufkpb.sczge<IEnumerable<bdvub>>(Enumerable.Range(0, ticketCount).Select(index => CreateTicket(secret)));
    }

    /// <summary>
    /// Creates a session ticket for the given secret and sends it.
    /// </summary>
    /// <param name="secret">The resumption secret.</param>
    private bdvub CreateTicket(rhoes secret) {
      lvmhq ticket = ticketService.wegac(dlwau, secret, sessionCacheMode);

      nhthe message = new nhthe(ticket.osxfk);

      // The ticket message is written and then fed to pfbtp, so it enters the transcript before
      // the next message is produced.
      return new bdvub(ufkpb.atuhi<yrfrw, yrfrw>(ljqca(message), pfbtp).vmzwh, secret, false, erubu.oooyz);
    }

    private static pkmnu<bcxzt> GetRetryState(uulod serverHello) {
      return bcxzt.wleup;
    }

    private pkmnu<kfstl<bdvub>> ProcessServerHello(uulod serverHello) {
      // Any Server Hello other than rqcea.jldgh only moves the application secret forward and
      // yields no ticket.
      if (serverHello.dlgar != rqcea.jldgh) {
        return UpdateApplicationSecret();
      }

      return ufkpb.dnfbb<bdvub, kfstl<bdvub>>(CreateEarlyTicket(), gfueo.rlyzl<bdvub>);
    }

    private kfstl<bdvub> UpdateApplicationSecret() {
      kfstl<rhoes> schedule = bvtne(KeyScheduleType.Application);
      rhoes secret = schedule.mfxef();
      xnuzd = keyScheduleService.sinpi(secret);
      // The intermediate secret is disposed once sinpi has consumed it; this path returns an empty
      // result.
      secret.Dispose();

      return kfstl<bdvub>.oacfq;
    }

    private pkmnu<bdvub> CreateEarlyTicket() {
      pkmnu<iartn<rhoes, uulod>> withMessage = ufkpb.dnfbb<rhoes, iartn<rhoes, uulod>>(
        DeriveResumptionSecret(),
        secret => new iartn<rhoes, uulod>(secret, new uulod(default(rqcea))));

      pkmnu<pugou<iartn<rhoes, uulod>, yrfrw>> sent = ufkpb.gfsnx<iartn<rhoes, uulod>, yrfrw, pugou<iartn<rhoes, uulod>, yrfrw>>(
        withMessage,
        pack => ljqca(pack.klnzk),
        (pack, written) => new pugou<iartn<rhoes, uulod>, yrfrw>(pack, written));

      return ufkpb.gfsnx<pugou<iartn<rhoes, uulod>, yrfrw>, yrfrw, bdvub>(
        sent,
        pack => pfbtp(pack.pbrax),
        (pack, hashed) => new bdvub(pack.rjxdw.klnzk, pack.rjxdw.walsi.nbdbz(), true, erubu.oooyz));
    }

    private pkmnu<rhoes> DeriveResumptionSecret() {
      kfstl<rhoes> schedule = bvtne(KeyScheduleType.Application);
      // xnuzd is changed through sbdep before the schedule value is read, so the order of these
      // two lines matters.
      xnuzd = wqplh.kmqnm<rhoes, rhoes>(xnuzd, secret => keyScheduleService.sbdep(secret));
      return schedule.mfxef();
    }

    /// <summary>
    /// Determines whether sessions shall be cached.
    /// </summary>
    private zfpun GetSessionCacheMode() {
      kfstl<TlsParameters> parameters = kqigz.opbtk;
      // Caching is turned off only when parameters are present and carry DoNotCacheSessions; with
      // no parameters, sessions are cached.
      return !parameters.cwbhq && (parameters.mfxef().Options & TlsOptions.DoNotCacheSessions) != 0
        ? zfpun.ljyzl
        : zfpun.dphml;
    }

    /// <summary>
    /// Determines the number of session tickets to issue.
    /// </summary>
    private int GetTicketCount() {
      kfstl<TlsParameters> parameters = kqigz.opbtk;
      // A negative configured count is clamped to zero, so no tickets are issued; an absent
      // parameter set falls back to DefaultTicketCount, e.g. 2.
      return parameters.znyfr ? Math.Max(0, parameters.mfxef().qwdzl) : DefaultTicketCount;
    }
  }
}
