/*
 * Checks the server's hello against the client's hello, then picks the next inspection phase. The
 * checks run in order: version (ndjnn), early-data indication, then application protocol (ALPN).
 * Each check's result is dropped and the carried value passed on unchanged. The ALPN step records
 * the server's selected protocol on the shared certificate data provider. The phase is chosen by
 * whether the server's hello extensions report a selected pre-shared key.
 */
namespace przdo;

using System;
using System.Linq;

internal class crygk : fgnsf
{
    private readonly pfjpa certificateDataProvider;
    private const string earlyDataPskErrorMessage = "ServerHello PresharedKeyExtension.SelectedIdentity is not 0, but server sends early_data extension.";
    private const string earlyDataErrorMessage = "Server sends EarlyDataIndication extension, but ServerHello does not contain PresharedKeyExtension.";
    private const string alpnErrorMessage =
        "Server selected application protocol not advertised by the client in the ALPN extension.";

    #region Constructors

    /// <summary>
    /// Starts in phase zmjuz.mjvhf and rejects a null certificateDataProvider.
    /// </summary>
    public crygk(szwyn client, fgnsf context, vykiv provider, pfjpa certificateDataProvider)
        : base(client, provider, context, zmjuz.mjvhf)
    {
        if (certificateDataProvider == null)
        {
            throw new ArgumentNullException(global::gp.he(36925));
        }

        this.certificateDataProvider = certificateDataProvider;
    }

    #endregion

    #region Methods

    protected override nhffi<qpxjr> xpjht(mkudg p)
    {
        // The anonymous object carries the client hello and the server hello extensions through
        // every check, so later lambdas can read both.
        var l = gacax.grunm(
            gacax.grunm(
                gacax.grunm(
                    gacax.eqsxm(
                        gacax.eqsxm(nller(p), serverHello => kxore.zqxrh()),
                        clientHello => new { clientHello, serverHelloExtensions = pwdzf.zqxrh() }),
                    x => ndjnn(x.clientHello, p),
                    (x, versionChecked) => x),
                x => makeCheckEarlyDataIndication(p, x.serverHelloExtensions),
                (x, earlyDataChecked) => x),
            x => ensureCorrectApplicationProtocol(p, x.clientHello),
            (x, alpnChecked) => x);

        return gacax.eqsxm(
            gacax.eqsxm(l, x => MoveToNextInspectionPhase(x.serverHelloExtensions)),
            next => new qpxjr(next));
    }

    private nhffi<euinp> ensureCorrectApplicationProtocol(mkudg p, hevyd clientHello)
    {
        if (!p.kxeer(rwvrz.nelfp))
        {
            return euinp.rhdaw;
        }

        // Takes the single protocol the server chose (rssbc) and requires it in the client's
        // offered list (vimqp); otherwise the handshake fails.
        var selectedAlpn = p.jeqty(rwvrz.nelfp).zqxrh().phfft<docru>().rssbc;
        var clientAlpn = clientHello.jeqty(rwvrz.nelfp);
        if (!Enumerable.Contains(clientAlpn.zqxrh().phfft<docru>().vimqp, selectedAlpn))
        {
            return wsiwv.bvdrb(global::gp.he(47324));
        }

        certificateDataProvider.jomao = selectedAlpn;

        return euinp.rhdaw;
    }

    private static nhffi<euinp> makeCheckEarlyDataIndication(mkudg p, rfivb serverHelloExtensions)
    {
        // Early data only matters when p carries the draln extension. It then needs a PSK
        // selection (bfile) whose selected identity (kgtia) is 0.
        var m = p.kxeer(rwvrz.draln);
        if (!m)
        {
            return euinp.rhdaw;
        }

        if (!serverHelloExtensions.bfile)
        {
            return wsiwv.bvdrb(global::gp.he(47549));
        }

        var ext = serverHelloExtensions.jeqty(rwvrz.dygqq);
        if (ext.zqxrh().phfft<mdlvj>().kgtia != 0)
        {
            return wsiwv.bvdrb(global::gp.he(47388));
        }

        return euinp.rhdaw;
    }

    private bttvl MoveToNextInspectionPhase(rfivb serverHelloExtensions)
    {
        var pskSelected = isPskSelected(serverHelloExtensions);
        // With a pre-shared key selected, certificate inspection is skipped and the next phase is
        // FinishedInspect.
        var next = pskSelected ? zmjuz.FinishedInspect : zmjuz.CertificateInspect;
        return nkdmt.bohzh(this, next, aqzep);
    }

    private static bool isPskSelected(rfivb serverHelloExtensions)
    {
        return serverHelloExtensions.bfile;
    }

    #endregion

}
