/*
 * Builds the opening ClientHello of a TLS exchange and starts the state sequence from it. sjflr
 * runs itizm on the context, builds an hrezy in CreateClientHello and passes the state to xyoiu.
 * It then runs itizm again and returns a record of a move to uqfae.qguav together with xyoiu's
 * result. CreateClientHello fills in random values, optional key shares and a fixed run of
 * extensions, then may apply resumption data and pre-shared keys.
 */
using System.Linq;
using Rebex;

namespace mwgvd
{
  internal class zlqme : xhjki
  {
    /// <summary>
    /// The ticket and binder services are used only in ApplyPreSharedKeys, where they are passed on
    /// to wtiwe.xvchw.
    /// </summary>
    private readonly uofhu _pskBinderService;
    private readonly ksrtf _keyPairGenerator;
    private readonly oxelz _randomBytesGenerator;
    private readonly qjltx _pskTicketService;

    /// <summary>
    /// The base is built with xsevl.ddgan as the previous state, uqfae.tvpny as the state id and
    /// lpdug&lt;pugqr&gt;.alipx.
    /// </summary>
    public zlqme(kquxj handshakeConnectionStateFactory,
                                 ghyzq handshakeSerializer,
                                 int tlsConnectionId,
                                 oxelz randomBytesGenerator,
                                 ksrtf keyPairGenerator,
                                 qjltx pskTicketService,
                                 uofhu pskBinderService)
        : base(
            handshakeConnectionStateFactory,
            handshakeSerializer,
            xsevl.ddgan,
            uqfae.tvpny,
            tlsConnectionId,
            lpdug<pugqr>.alipx)
    {
      if (randomBytesGenerator == null) throw new System.ArgumentNullException("randomBytesGenerator");
      if (keyPairGenerator == null) throw new System.ArgumentNullException("keyPairGenerator");
      if (pskTicketService == null) throw new System.ArgumentNullException("pskTicketService");
      if (pskBinderService == null) throw new System.ArgumentNullException("pskBinderService");

      _randomBytesGenerator = randomBytesGenerator;
      _keyPairGenerator = keyPairGenerator;
      _pskTicketService = pskTicketService;
      _pskBinderService = pskBinderService;
    }

    public void fbukp(int value)
    {
      luebo = value;
    }

    protected override bpxok<hpflu> sjflr(pavty context)
    {
      bpxok<kpycy> start = itizm(context);

      var withClientHello = pdxff.yiytb(start, state => CreateClientHello(context), (state, clientHello) => new { state, clientHello });
      var withServerState = pdxff.yiytb(withClientHello, step => xyoiu(step.state), (previous, serverState) => new { previous, serverState });
      // The second itizm call works on the state from the first step, and hpflu receives the
      // record plus xyoiu's result.
      var withRecord = pdxff.tphay(
          pdxff.yiytb(withServerState, step => itizm(step.previous.state), (previous, finalState) => new { previous, finalState }),
          step => new { steps = step, record = szjyx.fmhbm(this, uqfae.qguav, smiqm) });

      return pdxff.tphay(withRecord, step => new hpflu(step.record, step.steps.previous.serverState));
    }

    private bpxok<hrezy> CreateClientHello(pavty context)
    {
      pdhpw settings = context.jkzns;
      gocna = settings;

      // These are two separate 32-byte values, given to hrezy as its random and session id
      // arguments.
      ddddk<byte> random = _randomBytesGenerator.qhjej(32);
      ddddk<byte> sessionId = _randomBytesGenerator.qhjej(32);

      prjdc[] keyShares = null;
      // Key shares exist only when bwobp is set; otherwise keyShares stays null and sryso receives
      // null. The array is sized by pgjwe.pndnl, the loop walks pgjwe.iojei entries, and each key
      // pair also goes to context.apsad.
      if (settings.bwobp)
      {
        keyShares = new prjdc[settings.pgjwe.pndnl];
        yyyjr.nlzmq(LogLevel.Debug, "TLS", "Generating key shares.");
        for (int currentSharesIndex = 0; currentSharesIndex < settings.pgjwe.iojei; currentSharesIndex++)
        {
          umrrl group = settings.pgjwe[currentSharesIndex];
          yoifw keys = _keyPairGenerator.tjgcd(group);
          context.apsad(keys);

          prjdc item = new prjdc(keys.pewdf, keys.xnmnf);
          keyShares[currentSharesIndex] = item;
        }

        if (keyShares.Length == 0)
        {
          yyyjr.nlzmq(LogLevel.Debug, "TLS", "No key shares generated.");
        }
        else if (yyyjr.Level <= LogLevel.Debug)
        {
          jalledor.lvrxu(yyyjr, LogLevel.Debug, "TLS", () => yxega.kvppd("Key shares generated ({0}).", string.Join(", ", keyShares.Select(k => nnbdr.dpzce(k.yxzuc)).ToArray())));
        }
      }

      // The first five extensions are added in every case, in this order; the conditional ones
      // follow.
      var extensions = bhmnv.rygld();
      extensions.pyxli(new fatdg(settings.kbojb, zqpcq.ClientHello));
      extensions.pyxli(new mbley(GetSupportedVersions(settings), zqpcq.ClientHello));
      extensions.pyxli(new dhlul(settings.pgjwe, zqpcq.ClientHello));
      extensions.pyxli(new ufqvb(laysc.SignatureAlgorithms, settings.muuvv, zqpcq.ClientHello));
      extensions.pyxli(new sryso(keyShares, zqpcq.ClientHello));

      if (!settings.uoiif)
      {
        if (!settings.epbrl.nqfip)
          extensions.pyxli(new dkhxs(settings.epbrl, zqpcq.ClientHello));
      }

      if (settings.cavan)
        extensions.pyxli(new nbzlb(null, zqpcq.ClientHello));

      if (settings.fxgoj)
        extensions.pyxli(cjjoo.zsaun);

      bool hasResumption = settings.wohgu.tidfa;
      Rebex.Net.TlsParameters resumption = null;
      if (hasResumption)
      {
        resumption = settings.wohgu.vmflc();
        ksziu.oyeni(resumption, extensions);
      }

      wzitz<aoqvz> pskKeyExchangeModes = settings.xaoqx;
      // A mode extension is added only when xaoqx holds a single mode with knajr set, or a
      // collection with at least one such mode. Otherwise keyExchangeModeExtension stays alipx.
      bool hasValidPskKeyExchangeMode =
          (pskKeyExchangeModes.ntvqo && pskKeyExchangeModes.xbkzi.knajr) ||
          (pskKeyExchangeModes.bogii && pskKeyExchangeModes.fnrml.dpaue(mode => mode.knajr));
      lpdug<puyeh> keyExchangeModeExtension = lpdug<puyeh>.alipx;
      if (hasValidPskKeyExchangeMode)
      {
        puyeh pskKeyExchangeModeExtension = wtiwe.leein(pskKeyExchangeModes);
        extensions.pyxli(pskKeyExchangeModeExtension);
        keyExchangeModeExtension = pskKeyExchangeModeExtension;
      }

      var clientHello =
          new hrezy(
            nrwbe.Tls12, random, sessionId, context.itwsw, hrezy.shyet, extensions, keyExchangeModeExtension);

      hrezy output = hasResumption ? ksziu.uksmx(clientHello, resumption) : clientHello;

      // Pre-shared keys are applied only when zpiic is set on the possibly resumed hello.
      bpxok<hrezy> result = output.zpiic ? ApplyPreSharedKeys(output, settings, keyExchangeModeExtension, pskKeyExchangeModes) : output;

      // The first hrezy is disposed when the result failed, or when resumption or pre-shared-key
      // handling returned a different instance. It survives only when it is the returned value
      // itself.
      if (result.nujfy || result.oxlvb != clientHello)
      {
        clientHello.Dispose();
      }

      return result;
    }

    private bpxok<hrezy> ApplyPreSharedKeys(hrezy clientHello, pdhpw settings, lpdug<puyeh> keyExchangeModeExtension, wzitz<aoqvz> pskKeyExchangeModes)
    {
      ddddk<byte> extHash = byfdp.vbqgu(clientHello);
      clientHello.egafb = extHash;

      wzitz<exkwc> pskModes = keyExchangeModeExtension.vmflc().kuglv.aoynw;
      bpxok<hjytp> pskResult =
          wtiwe.xvchw(clientHello, settings, pskKeyExchangeModes, pskModes, _pskTicketService, _pskBinderService);

      // On success, a single ticket in anyog goes to jkgfj.erhzx and a collection goes to
      // jkgfj.ljbss, and panhd becomes the result. On failure, igaog is returned.
      if (pskResult.ivfwi)
      {
        hjytp pskContent = pskResult.oxlvb;
        var tickets = pskContent.anyog;
        if (tickets.ntvqo)
        {
          jkgfj.erhzx(tickets.xbkzi);
        }
        else
        {
          jkgfj.ljbss(tickets.ciggf);
        }

        return pskContent.panhd;
      }

      return pskResult.igaog;
    }

    /// <summary>
    /// Returns settings.iqynu unchanged; it becomes the mbley payload.
    /// </summary>
    private static wzitz<nrwbe> GetSupportedVersions(pdhpw settings)
    {
      return settings.iqynu;
    }
  }
}
