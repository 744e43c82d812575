/*
 * Prepares a file server object from the options and hooks it up to its events. The entry point is
 * acjyt. It applies the SSH algorithm overrides and the session settings, then adds the host keys
 * and resolves the bindings into SFTP and FTP listener endpoints. Next it registers the shell
 * factory and the FTPS endpoints. Only after that does it subscribe the handlers and enable the
 * authentication methods. The handlers then run per connection: they filter by IP range,
 * authenticate passwords and keep a SessionState on the session, authorize channels, route
 * PowerShell shell requests, and release per-session resources on disconnect.
 */
using Rebex.Net;
using Rebex.Net.Servers;
using Rebex.SftpServer.Terminal;
using Serilog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace qzkcw;

public class snejn
{
    private readonly bripg _options;
    private readonly nwcbx _shellHandler;
    private readonly umuje _shellSetupFactory;
    private readonly oigcp _pathAuthorizer;
    private readonly usvew _authenticatorFunc;

    private mgari _serverTracker;

    public snejn(bripg options, oigcp pathAuthorizer, nwcbx shellHandler, umuje shellSetupFactory,
        usvew authenticatorFunc)
    {
        // Every dependency is required, and a null one throws ArgumentNullException before any
        // field is used.
        _authenticatorFunc = authenticatorFunc ?? throw new ArgumentNullException(nameof(authenticatorFunc));
        _options = options ?? throw new ArgumentNullException(nameof(options));
        _shellHandler = shellHandler ?? throw new ArgumentNullException(nameof(shellHandler));
        _pathAuthorizer = pathAuthorizer ?? throw new ArgumentNullException(nameof(pathAuthorizer));
        _shellSetupFactory = shellSetupFactory ?? throw new ArgumentNullException(nameof(shellSetupFactory));
    }

    /// <summary>
    /// Steps that can throw (host keys, missing bind addresses) run before any handler is
    /// subscribed, so a failed setup leaves no handlers attached. The tracker is created last.
    /// </summary>
    public async Task acjyt(iixow server)
    {
        zwfqg(_options.unhlu, server.mvpff.klxsz);
        ConfigureSettings(_options.unhlu, server.mvpff);
        okpuu(_options.iyzkp, server.hbset);
        await yhhve(_options.qxdyj, server).ConfigureAwait(false);
        RegisterShellFactory();
        cknpc(_options.pansa, server);

        server.nregt(OnPasswordAuthentication);
        server.pxvgt(OnConnectionAccepted);
        server.birmd(OnDisconnected);
        server.xvbqy(OnErrorOccurred);
        server.iknsc(OnChannelOpening);
        server.hkrcy(OnShellRequested);

        foreach (var range in _options.qkaph.Allow)
            Log.Debug("Allowed IP Range {Range}", range.ToString());
        foreach (var range in _options.qkaph.Deny)
            Log.Debug("Denied IP Range {Range}", range.ToString());

        // Both public-key and password authentication are enabled by combining the flags with a
        // bitwise OR.
        server.mvpff.eumcs = akhry.PublicKey | akhry.Password;
        _serverTracker = new mgari(server);
    }

    private static void StartListeners(IEnumerable<IPEndPoint> endPoints, iixow server, FileServerProtocol protocol)
    {
        foreach (var ipendPoint in endPoints)
        {
            var ss = ipendPoint.Address.AddressFamily == AddressFamily.InterNetworkV6
                ? $"[{ipendPoint.Address}]"
                : ipendPoint.Address.ToString();
            klaal.adgak.zgfrl($"Starting {protocol} Listener on {ss}:{ipendPoint.Port}");
            server.gjokm(ipendPoint, protocol);
        }
    }

    private void OnPasswordAuthentication(object? sender, irvbf e)
    {
        SessionState? dn;
        // Every branch of the switch returns or throws, so the loop body runs once.
        while (true)
        {
            // State from an earlier attempt on this session is reused; otherwise the state starts
            // with default credentials and no impersonation data.
            dn = e.qbign.ovfau as SessionState ?? new SessionState(default, null);
            tkksg ss = _authenticatorFunc(new qbhqu(Log.Logger, "Password Authenticate Session({Session}) Client({Client})",
                e.qbign.azmva));
            // The credentials accepted by a previous attempt are passed in along with the delegate
            // that checks new credentials.
            var sss = ss.agzpz(e.ghvzx, credentials => plsyl.jtxhl(e, credentials), dn.AcceptedCredentials);
            // Impersonation data already held for the session is kept; the result's value is used
            // only when none is held yet.
            dn = new SessionState(sss.emrmy, dn.ImpersonationData ?? sss.fgssr);
            switch (sss.bfamy)
            {
                case fryan.Success:
                    e.alktd(dn);
                    return;
                case fryan.Failure:
                    // On failure a user object is still built from the result and the
                    // impersonation data and handed to jyewv together with the state.
                    hyvlq ssss = hyvlq.yjtju(sss.wiijw, dn.ImpersonationData);
                    e.jyewv(ssss, dn);
                    return;
                // Password-change requests, locked or disabled accounts and server errors all end
                // the attempt through rqaya.
                case fryan.ChangePasswordRequest:
                case fryan.AccountLocked:
                case fryan.AccountDisabled:
                    e.rqaya();
                    return;
                case fryan.ServerError:
                    e.rqaya();
                    return;
                // Any result value not listed above throws a wrapped NotSupportedException.
                default: throw wchci.xgfdg(new NotSupportedException());
            }
        }
    }

    private void OnConnectionAccepted(object? sender, rikuf e)
    {
        const string ss = "Ip {Remote} Trying To Connect To Our Server";
        var ssss = e.tagfa;
        Log.Debug(ss, ssss);
        // The remote address is checked against the Allow and Deny ranges logged in acjyt, and
        // setting ulqvw to false marks the connection as not accepted.
        if (!_options.qkaph.Check(e.tagfa))
        {
            Log.Information("Ip {IP} Is Not Accepted", e.tagfa);
            e.ulqvw = false;
        }
    }

    private void OnErrorOccurred(object? sender, nrxpt e)
    {
        // Exceptions rejected by clhof are dropped silently. Those that bmppe classifies are
        // logged as warnings with only the message; all others are logged as errors with the full
        // exception.
        if (!opylq.clhof(e.lexlc))
            return;

        if (opylq.bmppe(e.lexlc))
            Log.Warning("File System Exception {Message} Command: {Command} RemotePath: {Path1} LocalPath: {Path2}",
                e.lexlc?.Message, e.kpzxw?.zsjhq, e.hvggy, e.kpzxw?.yzops);
        else
            Log.Error(e.lexlc, "Session Error Command: {Command} RemotePath: {Path1} LocalPath: {Path2}",
                e.kpzxw?.zsjhq,
                e.hvggy, e.kpzxw?.yzops);
    }

    private void OnDisconnected(object? sender, xoapc e)
    {
        Log.Debug("ChannelClosed Session({Session}) Client({Client})", e.henky.zsjhq, e.henky.azmva);
        // The impersonation data stored on the session by password authentication and the
        // session's ghgtu object are disposed before the shell handler is told about the session.
        if (e.henky.ovfau is SessionState t)
            t.ImpersonationData?.Dispose();
        if (e.henky.ghgtu is IDisposable d)
            d.Dispose();

        _shellHandler.bdrlj(e.henky);
    }

    private void OnChannelOpening(object? sender, fjlox e)
    {
        const string ss = "Session({Session}) request open channel (ClientChannel:{Client}, WindowSize:{Window}, PacketSize:{Packet})";
        Log.Information(ss, e.ybfts.azmva, e.wwnxu, e.ypzov, e.ygxxk);
        // The user object must be a hyvlq, otherwise the cast throws. The channel is accepted only
        // when the path authorizer approves; otherwise it is rejected.
        if (_pathAuthorizer.ojlia(e.ygxxk, e.wwnxu, e.ypzov, ((hyvlq)e.cfexc).knfgn))
        {
            e.shlcd();
            return;
        }

        e.zvcak();
    }

    private void OnShellRequested(object? sender, rurxw e)
    {
        hyvlq user = (hyvlq)e.fbbkg;
        // The user's own shell type wins; if it is unset, the configured default applies, then the
        // enum's default. Only PowerShell requests are passed on here.
        if (user.knfgn.mpjld.povtg.GetValueOrDefault(_options.opabk.povtg.GetValueOrDefault()) == ShellType.PowerShell)
        {
            _shellHandler.zwuoe(e, (hyvlq)e.fbbkg);
        }
    }

    /// <summary>
    /// Throws on a null or empty list. It then warns once for each configured name that also
    /// appears in the list the suite returns, without removing it.
    /// </summary>
    internal static void xzvas(string[] algorithms, string settingName, kzddf suite)
    {
        if (algorithms == null)
            throw new ArgumentNullException(nameof(algorithms));
        if (algorithms.Length == 0)
            throw new ArgumentException("We should at least have one default algorithm");

        Log.Debug($"Configured {settingName}: " + "{Algorithm}", algorithms);
        var eliminateHack = algorithms.Intersect(suite.psylj("Settingpuss"));
        foreach (var s in eliminateHack)
            Log.Warning($"Configured {settingName}: " + "Unsupported Algorithm: ({Algorithm})", s);
    }

    internal static async Task yhhve(emcsz[] bindings, iixow server)
    {
        // WhenAll keeps input order, so resolved[index] belongs to bindings[index], which the
        // SelectMany below relies on.
        var resolved = await Task.WhenAll(bindings.Select(binding => jocba.pizag(binding.gntnp))).ConfigureAwait(false);
        var missing = jocba.jkdvb(resolved);
        // A single unresolved address stops the whole startup after each missing one has been
        // logged.
        if (missing.Any())
        {
            foreach (var item in missing)
            {
                var address = item.Item2;
                Log.Error($"The Requested IP Address {address} Is Not Found On This System");
            }
            throw wchci.puibt(new InvalidOperationException());
        }

        // Each resolved endpoint becomes one listener that carries its binding's two protocol
        // flags, so one binding can yield several listeners.
        var listeners = bindings.SelectMany((binding, index) => resolved[index].Select(endPoint => new qurcz(endPoint, binding.gxmvs, binding.laszd))).ToArray();
        // When no listener has either flag set, the method only warns and returns, with no
        // exception and no listeners started.
        if (listeners.Length == 0 || listeners.All(listener => !listener.akuul && !listener.akejh))
        {
            Log.Warning("No Available Listener To The Server To Start...");
            return;
        }

        // An endpoint with both flags set is registered twice, once for SFTP and once for FTP.
        StartListeners(listeners.Where(listener => listener.akejh).Select(listener => listener.rdfei), server, FileServerProtocol.Sftp);
        StartListeners(listeners.Where(listener => listener.akuul).Select(listener => listener.rdfei), server, FileServerProtocol.Ftp);
    }

    internal void okpuu(string[] keyFiles, ICollection<jaqch> hostKeys)
    {
        // If nuncr returns no entries, startup fails with an InvalidOperationException.
        var dq = otalf.nuncr(keyFiles);
        if (dq.Count == 0)
        {
            Log.Error("None Of The Keys Provided Could Be Added As They Exist Already: {Setting}", "HostKeys");
            Log.Error("Check The {Setting} Section Of The Configuration", "HostKeys");
            throw wchci.puibt(new InvalidOperationException("No host keys are available"));
        }

        foreach (var osq in dq)
        {
            // Keys without a file location are logged by algorithm only.
            if (string.IsNullOrEmpty(osq.Location))
                Log.Information("Adding KeyFile ({Algorithm})", pkzem.fvfwa(osq.Key));
            else
                Log.Information("Adding KeyFile ({Algorithm}) From ({File})", pkzem.fvfwa(osq.Key), osq.Location);
            try
            {
                hostKeys.Add(osq.Key);
            }
            catch (InvalidOperationException e) when (e.Message.Contains("An exception of type"))
            {
                wchci.efaxs(e, "Failed To Load Zksk From ({Location})", osq.Location);
                throw;
            }
        }
    }

    private void RegisterShellFactory()
    {
        // The factory is stored in a static member, so the snejn instance configured last provides
        // shells for every server.
        xjkdv.vlcbu = CreateShell;
    }

    /// <summary>
    /// Each of the four algorithm groups follows the same steps: validate the list, set the group
    /// to Any, then pass the explicit list to the parameters.
    /// </summary>
    internal static void zwfqg(vnlny settings, scqwu sshParameters)
    {
        string[] mmd = settings.nulaw;
        const string mmm = "OverrideEncryptionAlgorithms";
        kzddf mmmm = Rebex.SftpServer.AlgorithmSuites.Encryption;
        xzvas(mmd, mmm, mmmm);
        sshParameters.lcjue = SshEncryptionAlgorithm.Any;
        sshParameters.ejkoo(mmd);
        var da = settings.orvif;
        xzvas(da, "OverrideHostKeyAlgorithms", Rebex.SftpServer.AlgorithmSuites.HostKey);
        sshParameters.txaui = SshHostKeyAlgorithm.Any;
        sshParameters.yuuwg(da);

        var dc = settings.scjwb;
        xzvas(dc, "OverrideKexAlgorithms", Rebex.SftpServer.AlgorithmSuites.Kex);
        sshParameters.oajfj = SshKeyExchangeAlgorithm.Any;
        sshParameters.zazye(dc);

        const string fms = "OverrideMacAlgorithms";
        var df = settings.slyxl;
        xzvas(df, fms, Rebex.SftpServer.AlgorithmSuites.Mac);
        sshParameters.obapm = SshMacAlgorithm.Any;
        sshParameters.htxge(df);
    }

    private void ConfigureSettings(vnlny settings, nrcqt serverSettings)
    {
        serverSettings.dlfda = 180;
        // The banner is set only when one is configured; an empty string is still applied.
        if (settings.vdyhf != null) opufd.ibnpq(serverSettings.klxsz, "Banner", settings.vdyhf);

        var s = settings.wucgn;
        if (!string.IsNullOrWhiteSpace(s))
            serverSettings.zgncl = s;

        // The fractional part of the seconds is dropped by the cast, e.g. 90.9 seconds becomes 90.
        serverSettings.jpctp = (int)settings.josvo.TotalSeconds;
        // TimeSpan.MaxValue maps to -1; any other value becomes whole seconds.
        serverSettings.jrqhj = settings.uqlsp == TimeSpan.MaxValue ? -1 : (int)settings.uqlsp.TotalSeconds;
        serverSettings.bvvzq = settings.pwhyw;
    }

    internal static void cknpc(vfpbn binding, iixow server)
    {
        // FTPS endpoints are registered only when agjln is set.
        if (!binding.agjln) return;
        StartListeners(binding.jroor, server, FileServerProtocol.Ftps);
    }

    /// <summary>
    /// Immutable pair stored on the session's ovfau; each password attempt replaces it with a new
    /// instance. The fields are hidden from debugger views.
    /// </summary>
    private class SessionState
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly cwims _impersonationData;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly epzeu _acceptedCredentials;

        public SessionState(epzeu acceptedCredentials, cwims impData)
        {
            _acceptedCredentials = acceptedCredentials;
            _impersonationData = impData;
        }

        public cwims ImpersonationData => _impersonationData;

        public epzeu AcceptedCredentials => _acceptedCredentials;
    }

    /// <summary>
    /// The account must be a hyvlq. Its knfgn and eybtg select the shell setup, whose iavnd result
    /// is the shell.
    /// </summary>
    private jvsut CreateShell(ltsrs account)
    {
        var user = (hyvlq)account;
        var shellSetup = _shellSetupFactory.uirkm(user.knfgn, user.eybtg);
        return shellSetup.iavnd();
    }
}
