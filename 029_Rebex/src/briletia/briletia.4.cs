/*
 * Builds the states of a handshake state machine for both client and server, and the small value
 * types that pass between them. ucdgb owns one set of services, each taken from an override
 * container or from a default, and maps each ruglc state kind to a factory that builds the next
 * state from the previous one. ghkew and asjqt create the first client or server state, and bezma
 * and yavvc create later states. vhrfu holds shared data as public fields, and liafd records a
 * handshake message keyed by its type. fxpkk pairs an outgoing message with a key schedule and can
 * own either for disposal, and ynaap bundles a transition result.
 */
using System;
using System.Collections.Generic;

#nullable disable
namespace briletia;

/// <summary>
/// Holds data as public fields and has no behaviour of its own, so nothing here checks which fields
/// are set or in what order they are filled.
/// </summary>
internal class vhrfu
{
  public oyrcz<xfilg> nrrbj;
  /// <summary>
  /// liafd equality looks only at the message type, so Contains, IndexOf or Remove on this list
  /// match any entry of the same type, whatever message it carries.
  /// </summary>
  public List<liafd> hchlh;
  /// <summary>
  /// Keyed by key schedule type, so each type keeps at most one xfilg, and a later assignment under
  /// the same type replaces the earlier one.
  /// </summary>
  public IDictionary<Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType, xfilg> dknth;
  public bppbu<cfxgz> doujj;
  public oyrcz<bwniq> kwbsp;
  public oyrcz<fewdl> xfjlf;
  public oyrcz<fewdl> lxkip;
  public bool nvgvr;
  public njxah yahtu;
  public udnkk scmmg;
  public oyrcz<idpfn> ifgzv;
  public oyrcz<idpfn> ldvvx;
  public oyrcz<wcmdk> larwy;
  public oyrcz<wcmdk> rrlpn;
  public int xnwtw;
  public bswub rwxcv;
  public Stack<tiwdt> rvxku;
  /// <summary>
  /// Nullable, so null can mean "not set" as distinct from any real value, zero included.
  /// </summary>
  public int? zffzq;
}

/// <summary>
/// Equals and GetHashCode use only messageType. Two entries with different messages but the same
/// type are therefore equal and hash alike, which keeps them interchangeable in lists and
/// dictionaries.
/// </summary>
internal struct liafd : IEquatable<liafd>
{
  [bsvfq]
  private oyrcz<gzzfl> message;
  [bsvfq]
  private ccgmz messageType;

  public liafd(gzzfl handshakeMessageBase)
  {
    this.message = (oyrcz<gzzfl>) handshakeMessageBase;
    // The type is read from the message itself, so an entry built this way always agrees with its
    // message.
    this.messageType = handshakeMessageBase.kkiex.cmlkj;
  }

  /// <summary>
  /// Builds a type-only entry whose message is oyrcz.fjkmq. Because equality ignores the message,
  /// this entry compares equal to a full entry of the same type and can serve as a lookup key.
  /// </summary>
  public liafd(ccgmz handshakeMessageType)
  {
    this.message = oyrcz<gzzfl>.fjkmq;
    this.messageType = handshakeMessageType;
  }

  public ccgmz ocmyq => this.messageType;

  public oyrcz<gzzfl> plfgq => this.message;

  public bool Equals(liafd other) => EqualityComparer<ccgmz>.Default.Equals(this.messageType, other.messageType);

  public override bool Equals(object obj) => obj != null && obj is liafd && this.Equals((liafd) obj);

  public override int GetHashCode() => EqualityComparer<ccgmz>.Default.GetHashCode(this.messageType);
}

internal class ucdgb : rgetr, IDisposable
{
  /// <summary>
  /// One static instance shared by the parameterless constructor and by lnpwg, nprdg and bezma, so
  /// those paths all resolve services against the same overrides.
  /// </summary>
  private static readonly mlebb defaultOverrides = new mlebb();
  private readonly htiaz keyShareService;
  private readonly vxtme clientSignatureService;
  private readonly Dictionary<ruglc, Func<sirtj, mlebb, sirtj>> stateFactories;
  private readonly ewiej groupService;
  private readonly etyhx messageSerializer;
  private readonly lvwsf hashService;
  private readonly qdran keyExchangeService;
  private readonly spnfu randomService;
  private readonly jqmmc clientCertificateService;
  private readonly lflxf serverCertificateService;
  private readonly gqemd cipherSuiteService;
  private readonly qfhux transcriptService;
  private readonly xplqo sessionCache;
  private readonly mjmmv serverSignatureService;
  private readonly fbxkx certificateValidator;
  private readonly ztxnw logger;
  private bool disposed;

  /// <summary>
  /// Each service is the override's empfk applied to a freshly built default, and the default is
  /// built even when an override exists. Order matters: key exchange uses the group and key share
  /// services, both certificate services and the transcript use the hash service, the cipher suite
  /// uses hash and key exchange, and the session cache uses the cipher suite, so each of these must
  /// already be assigned above it.
  /// </summary>
  public ucdgb(mlebb servicesOverrides)
  {
    this.hashService = servicesOverrides.bzmhy.empfk((lvwsf) new arsze());
    this.groupService = servicesOverrides.cdrcv.empfk((ewiej) new ztfsl());
    this.keyShareService = servicesOverrides.rantl.empfk((htiaz) new rdfqb());
    this.keyExchangeService = servicesOverrides.hxhgu.empfk((qdran) new hjemc(this.groupService, this.keyShareService));
    this.randomService = servicesOverrides.zjkiq.empfk((spnfu) new kuelb());
    this.clientCertificateService = servicesOverrides.hadmg.empfk((jqmmc) new yotog(this.hashService));
    this.serverCertificateService = servicesOverrides.sarsy.empfk((lflxf) new yotog(this.hashService));
    this.clientSignatureService = servicesOverrides.zhlbf.empfk((vxtme) new bsysu());
    this.serverSignatureService = servicesOverrides.ergiv.empfk((mjmmv) new bsysu());
    this.certificateValidator = servicesOverrides.wfmkf.empfk((fbxkx) new ujcdg());
    this.messageSerializer = servicesOverrides.goezq.empfk(ucdgb.createMessageSerializer());
    this.cipherSuiteService = servicesOverrides.aajnl.empfk((gqemd) new bvsfo(this.hashService, this.keyExchangeService, wmtxr.uujhw()));
    this.sessionCache = servicesOverrides.lxdev.empfk((xplqo) new dklfx(new bbimr(this.cipherSuiteService, new senmk()), 100, 50));
    this.transcriptService = servicesOverrides.btbvj.empfk((qfhux) new ofjgi(this.hashService));
    this.logger = servicesOverrides.wbuoa.empfk((ztxnw) cmfyh.wlnig);
    // Maps every ruglc kind used by the client and server paths to one factory. createState finds
    // factories only through this table, so a new state kind needs an entry here.
    this.stateFactories = new Dictionary<ruglc, Func<sirtj, mlebb, sirtj>>()
    {
      {
        ruglc.bcmvl,
        new Func<sirtj, mlebb, sirtj>(this.createClientStart)
      },
      {
        ruglc.rfwju,
        new Func<sirtj, mlebb, sirtj>(this.createClientWaitServerHello)
      },
      {
        ruglc.vhref,
        new Func<sirtj, mlebb, sirtj>(this.createClientWaitEncryptedExtensions)
      },
      {
        ruglc.usnjr,
        new Func<sirtj, mlebb, sirtj>(this.createClientWaitCertificateRequest)
      },
      {
        ruglc.qmkqi,
        new Func<sirtj, mlebb, sirtj>(this.createClientWaitCertificate)
      },
      {
        ruglc.cdupk,
        new Func<sirtj, mlebb, sirtj>(this.createClientWaitCertificateVerify)
      },
      {
        ruglc.fikil,
        new Func<sirtj, mlebb, sirtj>(this.createClientWaitFinished)
      },
      {
        ruglc.obnfe,
        new Func<sirtj, mlebb, sirtj>(this.createClientConnected)
      },
      {
        ruglc.tsfmm,
        new Func<sirtj, mlebb, sirtj>(this.createClientFinalState)
      },
      {
        ruglc.nkkfb,
        new Func<sirtj, mlebb, sirtj>(this.createServerStart)
      },
      {
        ruglc.igngr,
        new Func<sirtj, mlebb, sirtj>(this.createServerReceivedClientHello)
      },
      {
        ruglc.ynpiu,
        new Func<sirtj, mlebb, sirtj>(this.createServerNegotiated)
      },
      {
        ruglc.hgnrw,
        new Func<sirtj, mlebb, sirtj>(this.createServerWaitEndOfEarlyData)
      },
      {
        ruglc.xfusu,
        new Func<sirtj, mlebb, sirtj>(this.createServerWaitFlight2)
      },
      {
        ruglc.fgvfc,
        new Func<sirtj, mlebb, sirtj>(this.createServerWaitCertificate)
      },
      {
        ruglc.jfhyh,
        new Func<sirtj, mlebb, sirtj>(this.createServerWaitCertificateVerify)
      },
      {
        ruglc.azimj,
        new Func<sirtj, mlebb, sirtj>(this.createServerWaitFinished)
      },
      {
        ruglc.gzrat,
        new Func<sirtj, mlebb, sirtj>(this.createServerConnected)
      }
    };
  }

  public ucdgb()
    : this(ucdgb.defaultOverrides)
  {
  }

  public tiwdt lnpwg(int number, bswub context) => this.ghkew(number, ucdgb.defaultOverrides, context);

  public tiwdt nprdg(int number, bswub context) => this.asjqt(number, ucdgb.defaultOverrides, context);

  /// <summary>
  /// Creates the first client state. It checks disposal, rejects a null context, builds a
  /// ruglc.bcmvl state with no previous state, and sets it up with the number and an optional
  /// logger id. The as-cast succeeds because the bcmvl factory, createClientStart, returns a wbuvx.
  /// </summary>
  public virtual tiwdt ghkew(int number, mlebb overrides, bswub context)
  {
    this.qibnb();
    if (context == null)
      throw new ArgumentNullException(fb.fq(57942));
    wbuvx state = this.createState((sirtj) null, ruglc.bcmvl, overrides) as wbuvx;
    int? loggerId;
    // The logger id comes from the per-call overrides, not from this.logger. If the caller set no
    // logger override, loggerId stays null even though a default logger exists.
    if (!overrides.wbuoa.lnbhc)
      loggerId = new int?();
    else
      loggerId = overrides.wbuoa.scozr().gdxdd;
    state.xyhsf(number, loggerId);
    state.sdajh = context;
    return (tiwdt) state;
  }

  /// <summary>
  /// The server-side counterpart of ghkew. It builds a ruglc.nkkfb state, which createServerStart
  /// returns as an xgnls, and sets it up through jamio.
  /// </summary>
  public tiwdt asjqt(int number, mlebb overrides, bswub context)
  {
    this.qibnb();
    if (context == null)
      throw new ArgumentNullException(fb.fq(57942));
    xgnls state = this.createState((sirtj) null, ruglc.nkkfb, overrides) as xgnls;
    int? loggerId;
    if (!overrides.wbuoa.lnbhc)
      loggerId = new int?();
    else
      loggerId = overrides.wbuoa.scozr().gdxdd;
    state.jamio(number, loggerId);
    state.sdajh = context;
    return (tiwdt) state;
  }

  /// <summary>
  /// Moves to a later state with the shared default overrides. yavvc does the same with
  /// caller-given overrides, so one transition can swap in a service.
  /// </summary>
  public virtual tiwdt bezma(tiwdt state, ruglc stateType)
  {
    this.qibnb();
    return this.createState((sirtj) state, stateType, ucdgb.defaultOverrides);
  }

  public tiwdt yavvc(tiwdt state, ruglc stateType, mlebb overrides)
  {
    this.qibnb();
    return this.createState((sirtj) state, stateType, overrides);
  }

  /// <summary>
  /// Running Dispose twice is harmless because of the flag. The flag is set only after gxpui
  /// returns, so if gxpui throws, the object is not marked as disposed.
  /// </summary>
  public void Dispose()
  {
    if (this.disposed)
      return;
    this.gxpui(true);
    this.disposed = true;
  }

  /// <summary>
  /// Disposes whichever service instances were stored, overrides included. The logger, certificate
  /// validator and message serializer are not disposed here. Clearing stateFactories drops the
  /// delegates, which hold this instance.
  /// </summary>
  protected virtual void gxpui(bool disposing)
  {
    if (!disposing)
      return;
    this.keyShareService.Dispose();
    this.clientSignatureService.Dispose();
    this.serverSignatureService.Dispose();
    this.groupService.Dispose();
    this.hashService.Dispose();
    this.keyExchangeService.Dispose();
    this.randomService.Dispose();
    this.clientCertificateService.Dispose();
    this.serverCertificateService.Dispose();
    this.cipherSuiteService.Dispose();
    this.transcriptService.Dispose();
    this.sessionCache.Dispose();
    this.stateFactories.Clear();
  }

  /// <summary>
  /// Guards every state-creating entry point, so nothing can build a state from services that have
  /// already been disposed.
  /// </summary>
  protected virtual void qibnb()
  {
    if (this.disposed)
      seqox.hebkq(this.GetType());
  }

  /// <summary>
  /// The result of TryGetValue is ignored. For a ruglc value with no entry, factory stays null and
  /// invoking it throws NullReferenceException.
  /// </summary>
  private tiwdt createState(sirtj previous, ruglc stateType, mlebb overrides)
  {
    Func<sirtj, mlebb, sirtj> factory;
    this.stateFactories.TryGetValue(stateType, out factory);
    return (tiwdt) factory(previous, overrides);
  }

  /// <summary>
  /// Builds a composite serializer from ten per-type serializers, each keyed by a numeric ccgmz
  /// message type. A type missing from this table has no serializer here.
  /// </summary>
  private static etyhx createMessageSerializer() => (etyhx) new cycxk(new Dictionary<ccgmz, etyhx>()
  {
    {
      (ccgmz) 11,
      (etyhx) new uydwx()
    },
    {
      (ccgmz) 13,
      (etyhx) new areqn()
    },
    {
      (ccgmz) 15,
      (etyhx) new eskcw()
    },
    {
      (ccgmz) 1,
      (etyhx) new eujbi()
    },
    {
      (ccgmz) 2,
      (etyhx) new aqpga()
    },
    {
      (ccgmz) 8,
      (etyhx) new ccmjy()
    },
    {
      (ccgmz) 5,
      (etyhx) new vifmp()
    },
    {
      (ccgmz) 20,
      (etyhx) new zobyr()
    },
    {
      (ccgmz) 24,
      (etyhx) new ajjgq()
    },
    {
      (ccgmz) 4,
      (etyhx) new uxemt()
    }
  });

  /// <summary>
  /// Like most factories below, this one resolves each dependency through the per-call overrides
  /// first and falls back to this instance's service. The -1 and the fresh senmk are fixed starting
  /// values for a new client.
  /// </summary>
  private sirtj createClientStart(sirtj previous, mlebb overrides) => (sirtj) new wbuvx(this, overrides.goezq.empfk(this.messageSerializer), -1, new senmk(), overrides.zjkiq.empfk(this.randomService), overrides.aajnl.empfk(this.cipherSuiteService), this.transcriptService);

  private sirtj createClientWaitServerHello(sirtj previous, mlebb overrides) => (sirtj) new xdjuo(this, previous, overrides.goezq.empfk(this.messageSerializer), overrides.zjkiq.empfk(this.randomService), overrides.bzmhy.empfk(this.hashService), overrides.hxhgu.empfk(this.keyExchangeService), overrides.btbvj.empfk(this.transcriptService), overrides.wbuoa.empfk(this.logger));

  private sirtj createClientWaitEncryptedExtensions(sirtj previous, mlebb overrides) => (sirtj) new cpgiw(this, previous, overrides.goezq.empfk(this.messageSerializer), overrides.wbuoa.empfk(this.logger));

  private sirtj createClientWaitCertificateRequest(sirtj previous, mlebb overrides) => (sirtj) new upppf(this, overrides.goezq.empfk(this.messageSerializer), previous);

  private sirtj createClientWaitCertificate(sirtj previous, mlebb overrides) => (sirtj) new lvjjn(this, previous, overrides.goezq.empfk(this.messageSerializer), ruglc.qmkqi);

  private sirtj createClientWaitCertificateVerify(sirtj previous, mlebb overrides) => (sirtj) new lqwhh(this, previous, overrides.goezq.empfk(this.messageSerializer), overrides.zhlbf.empfk(this.clientSignatureService), overrides.wbuoa.empfk(this.logger));

  private sirtj createClientWaitFinished(sirtj previous, mlebb overrides) => (sirtj) new ofaen(this, previous, overrides.goezq.empfk(this.messageSerializer), overrides.hxhgu.empfk(this.keyExchangeService), overrides.hadmg.empfk(this.clientCertificateService), overrides.zhlbf.empfk(this.clientSignatureService), overrides.wbuoa.empfk(this.logger));

  private sirtj createClientConnected(sirtj previous, mlebb overrides) => (sirtj) new izgxf(this, previous, overrides.goezq.empfk(this.messageSerializer), overrides.hxhgu.empfk(this.keyExchangeService), overrides.zhlbf.empfk(this.clientSignatureService), overrides.hadmg.empfk(this.clientCertificateService), overrides.aajnl.empfk(this.cipherSuiteService), overrides.wbuoa.empfk(this.logger));

  private sirtj createClientFinalState(sirtj previous, mlebb overrides) => (sirtj) new ighyp(this, previous, overrides.goezq.empfk(this.messageSerializer));

  /// <summary>
  /// The server start takes only the serializer and the same -1 starting number, and ignores
  /// previous because it always begins a new handshake.
  /// </summary>
  private sirtj createServerStart(sirtj previous, mlebb overrides) => (sirtj) new xgnls(this, overrides.goezq.empfk(this.messageSerializer), -1);

  private sirtj createServerReceivedClientHello(sirtj previous, mlebb overrides) => (sirtj) new fjqvx(this, overrides.goezq.empfk(this.messageSerializer), previous, overrides.bzmhy.empfk(this.hashService), overrides.lxdev.empfk(this.sessionCache), overrides.wfmkf.empfk(this.certificateValidator), overrides.zjkiq.empfk(this.randomService));

  /// <summary>
  /// Gets its own fresh senmk rather than sharing one, alongside the services it needs from both
  /// the key exchange and the certificate side.
  /// </summary>
  private sirtj createServerNegotiated(sirtj previous, mlebb overrides) => (sirtj) new bfjcy(this, overrides.goezq.empfk(this.messageSerializer), previous, new senmk(), overrides.zjkiq.empfk(this.randomService), overrides.hxhgu.empfk(this.keyExchangeService), overrides.bzmhy.empfk(this.hashService), overrides.ergiv.empfk(this.serverSignatureService), overrides.sarsy.empfk(this.serverCertificateService), overrides.btbvj.empfk(this.transcriptService), overrides.wbuoa.empfk(this.logger));

  private sirtj createServerWaitEndOfEarlyData(sirtj previous, mlebb overrides) => (sirtj) new yhoye(this, overrides.goezq.empfk(this.messageSerializer), previous);

  private sirtj createServerWaitFlight2(sirtj previous, mlebb overrides) => (sirtj) new tancu(this, overrides.goezq.empfk(this.messageSerializer), previous);

  private sirtj createServerWaitCertificate(sirtj previous, mlebb overrides) => (sirtj) new mzhme(this, overrides.goezq.empfk(this.messageSerializer), previous, overrides.ergiv.empfk(this.serverSignatureService), overrides.wbuoa.empfk(this.logger));

  private sirtj createServerWaitCertificateVerify(sirtj previous, mlebb overrides) => (sirtj) new vkpxy(this, overrides.goezq.empfk(this.messageSerializer), previous, overrides.sarsy.empfk(this.serverCertificateService), overrides.hxhgu.empfk(this.keyExchangeService), overrides.wbuoa.empfk(this.logger));

  private sirtj createServerWaitFinished(sirtj previous, mlebb overrides) => (sirtj) new yyqyy(this, overrides.goezq.empfk(this.messageSerializer), previous, overrides.hxhgu.empfk(this.keyExchangeService), overrides.lxdev.empfk(this.sessionCache));

  private sirtj createServerConnected(sirtj previous, mlebb overrides) => (sirtj) new krfvm(this, previous, overrides.goezq.empfk(this.messageSerializer));
}

/// <summary>
/// Pairs an outgoing handshake message with the key schedule to use for it. The two ownership flags
/// decide what Dispose releases, and every accessor throws once the pair is disposed.
/// </summary>
internal sealed class fxpkk : IDisposable
{
  [bsvfq]
  private gzzfl message;
  [bsvfq]
  private bool ownsMessage;
  [bsvfq]
  private oyrcz<xfilg> keySchedule;
  private bool disposed;
  [bsvfq]
  private string messageDescription;
  private bool ownsKeySchedule;

  public fxpkk(
    gzzfl handshakeMessage,
    oyrcz<xfilg> keySchedule,
    bool ownKeySchedule = false,
    bool ownMessage = false)
  {
    if (handshakeMessage == null)
      throw new ArgumentNullException(fb.fq(57959));
    // When the pair owns the key schedule and one is present, it stores the value ldwez returns
    // instead of the caller's, so disposing the pair acts on that value. Otherwise it keeps the
    // caller's value and never disposes it.
    if (ownKeySchedule && keySchedule.lnbhc)
      this.keySchedule = (oyrcz<xfilg>) keySchedule.scozr().ldwez();
    else
      this.keySchedule = keySchedule;
    this.message = handshakeMessage;
    this.ownsMessage = ownMessage;
    this.tgrzx = ownKeySchedule;
    // The description is taken once, at construction, from the message's pfmxh.
    this.messageDescription = handshakeMessage.pfmxh();
  }

  public bool tgrzx
  {
    get => this.ownsKeySchedule;
    private set => this.ownsKeySchedule = value;
  }

  public gzzfl hdadn
  {
    get
    {
      this.throwIfDisposed();
      return this.message;
    }
  }

  public oyrcz<xfilg> wuzom
  {
    get
    {
      this.throwIfDisposed();
      return this.keySchedule;
    }
  }

  public string iilyd
  {
    get
    {
      this.throwIfDisposed();
      return this.messageDescription;
    }
  }

  /// <summary>
  /// Gives up ownership of the key schedule, so a later Dispose leaves it alive. Whoever takes the
  /// schedule from wuzom then becomes responsible for it.
  /// </summary>
  public void xllkx()
  {
    this.throwIfDisposed();
    this.tgrzx = false;
  }

  /// <summary>
  /// Releases only what the flags say this pair owns. Messages and schedules passed in with the
  /// default false flags are left to their caller.
  /// </summary>
  public void Dispose()
  {
    if (this.disposed)
      return;
    if (this.tgrzx)
    {
      if (this.keySchedule.lnbhc)
        this.keySchedule.scozr().Dispose();
    }
    if (this.ownsMessage)
      this.message.Dispose();
    this.disposed = true;
  }

  private void throwIfDisposed()
  {
    if (this.disposed)
      seqox.hebkq(this.GetType());
  }
}

/// <summary>
/// The result of a transition: the next state, the state type and key schedule read from that state
/// at construction, and the messages to send.
/// </summary>
internal struct ynaap : IEquatable<ynaap>
{
  [bsvfq]
  private ruglc stateType;
  [bsvfq]
  private tiwdt nextState;
  [bsvfq]
  private aqyoe<fxpkk> messagesToSend;
  [bsvfq]
  private oyrcz<xfilg> keySchedule;

  /// <summary>
  /// Used when a transition sends nothing, and passes an empty aqyoe from sggbk.eegdo.
  /// </summary>
  public ynaap(tiwdt nextState)
    : this(nextState, sggbk.eegdo<fxpkk>())
  {
  }

  /// <summary>
  /// Wraps each message with the next state's key schedule in a pair that owns neither, so
  /// disposing the pairs never releases the messages or the schedule.
  /// </summary>
  public ynaap(tiwdt nextState, aqyoe<gzzfl> toSendMessages)
  {
    if (nextState == null)
      throw new ArgumentNullException(fb.fq(57938));
    this.nextState = nextState;
    this.stateType = nextState.mgcvu;
    this.keySchedule = nextState.zfjao;
    // When hioff is set, the result is an empty collection. When kgfar is set, a single pair is
    // built from oiqjc and the constructor returns early, skipping the array path.
    if (toSendMessages.hioff)
    {
      this.messagesToSend = sggbk.eegdo<fxpkk>();
    }
    else
    {
      if (toSendMessages.kgfar)
      {
        this.messagesToSend = (aqyoe<fxpkk>) new fxpkk(toSendMessages.oiqjc, nextState.zfjao, false, false);
        return;
      }
      fxpkk[] pairs = new fxpkk[toSendMessages.ohhnn];
      for (int index = 0; index < toSendMessages.wtpzi.Length; ++index)
      {
        gzzfl message = toSendMessages[index];
        pairs[index] = new fxpkk(message, nextState.zfjao, false, false);
      }
      this.messagesToSend = (aqyoe<fxpkk>) pairs;
    }
  }

  /// <summary>
  /// Takes ready-made pairs as they are. The stored key schedule still comes from nextState, not
  /// from the pairs, which may each carry their own.
  /// </summary>
  public ynaap(tiwdt nextState, aqyoe<fxpkk> messageWithKeySchedulePairs)
  {
    if (nextState == null)
      throw new ArgumentNullException(fb.fq(57938));
    this.nextState = nextState;
    this.stateType = nextState.mgcvu;
    this.keySchedule = nextState.zfjao;
    this.messagesToSend = messageWithKeySchedulePairs;
  }

  public ruglc ystpj => this.stateType;

  public tiwdt qkezx => this.nextState;

  public aqyoe<fxpkk> ntyzv => this.messagesToSend;

  public oyrcz<xfilg> ckyxp => this.keySchedule;

  /// <summary>
  /// Equality compares all four fields. The next state is compared with object.Equals, and the key
  /// schedule with oyrcz's rqbeb.
  /// </summary>
  public bool Equals(ynaap other) => this.stateType == other.stateType && object.Equals((object) this.nextState, (object) other.nextState) && this.messagesToSend.Equals(other.messagesToSend) && this.keySchedule.rqbeb(other.keySchedule);

  public override bool Equals(object obj) => obj != null && obj is ynaap && this.Equals((ynaap) obj);

  /// <summary>
  /// Combines the four field hashes by multiplying by 397 and XOR-ing. A null next state
  /// contributes 0.
  /// </summary>
  public override int GetHashCode() => (((int) this.stateType * 397 ^ (this.nextState != null ? this.nextState.GetHashCode() : 0)) * 397 ^ this.messagesToSend.GetHashCode()) * 397 ^ this.keySchedule.GetHashCode();

  /// <summary>
  /// Formats only the state type, so results that differ only in messages or key schedule print the
  /// same.
  /// </summary>
  public override string ToString() => abihk.qarlp(fb.fq(57924), (object) this.ystpj);
}
