/*
 * Configures a file-transfer server object and connects its events to authentication, remote-IP
 * filtering, path authorization, shell handling and error logging. qmlzh runs the setup steps in
 * order: SSH algorithm lists, session settings, host keys, tunnel bindings and SFTP bindings. It
 * then attaches the handlers and sets the accepted client authentication methods. Multi-step
 * logins keep an AuthenticationState on the per-connection object (xdtsg) between callbacks, and
 * OnDisconnected disposes what that state and fdmoo hold before notifying the shell handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using NetTools;
using garrito.wiobz;
using Serilog;
using Rebex.Net.Servers;
using Rebex.SftpServer;
using Rebex.SftpServer.KeyManagement;
using Rebex.Net;
using garrito.geoyn;

namespace garrito
{
    public class lqdsa
    {
        private readonly xjmjc _options;
        private readonly siejz _pathAuthorizer;
        private readonly iwtvf _shellHandler;
        private readonly nckye _authenticatorFactory;
        /// <summary>
        /// Created at the end of qmlzh from the fully configured server.
        /// </summary>
        private bjnkt _serverMonitor;

        /// <summary>
        /// Each dependency is required; a null argument throws ArgumentNullException carrying the
        /// parameter name.
        /// </summary>
        public lqdsa(xjmjc options, siejz pathAuthorizer, iwtvf shellHandler, nckye authenticatorFunc)
        {
            _authenticatorFactory = authenticatorFunc ?? throw new ArgumentNullException("authenticatorFunc");
            _options = options ?? throw new ArgumentNullException("options");
            _shellHandler = shellHandler ?? throw new ArgumentNullException("shellHandler");
            _pathAuthorizer = pathAuthorizer ?? throw new ArgumentNullException("pathAuthorizer");
        }
        /// <summary>
        /// A throw from any setup step, such as no private keys or an unresolvable binding, happens
        /// before any event handler is attached.
        /// </summary>
        public async Task qmlzh(iclry server)
        {
            txdqf(_options.zwewm, server.wkubi.hwjbz);
            ConfigureSession(_options.zwewm, server.wkubi);
            hxwlb(_options.hltrt, server.evxvf);
            await swaho(_options.fkcbo, server).ConfigureAwait(false);
            eignx(_options.gvzrp, server);
            
            server.hzkoh(OnAuthentication);
            server.tinuk(OnConnectionAccepted);
            server.bceze(OnDisconnected);
            server.lerdj(OnError);
            server.ckvfh(OnPathAccessCheck);
            server.dhaaz(OnShellCommand);
            
            foreach(var ip in _options.bqirt.Allow)
                Log.Debug("Allowed remote IP: {ip}", ip.ToString());

            foreach(var ip in _options.bqirt.Deny)
                Log.Debug("Denied remote IP: {ip}", ip.ToString());

            // Clients are told to authenticate with a password or a public key.
            server.wkubi.bccqb = zpzyb.PasswordOrPublicKey;
            _serverMonitor = new bjnkt(server);
        }

        /// <summary>
        /// Logs each endpoint and registers it with the given protocol; an empty sequence binds
        /// nothing.
        /// </summary>
        private static void BindEndpoints(IEnumerable<IPEndPoint> endpoints, iclry server, FileServerProtocol protocol)
        {
            foreach(var endpoint in endpoints){
                Log.Information("Running {jjwnfmjdi} server on {iaztartvko}:{port}", protocol, endpoint.Address, endpoint.Port);
                server.kjqdr(endpoint, protocol);
            }
        }

        /// <summary>
        /// Immutable pair carried between authentication callbacks of one connection.
        /// </summary>
        private class AuthenticationState
        {
            public AuthenticationState(qzzld acceptedCredentials, buazz impData)
            {
                AcceptedCredentials = acceptedCredentials;
                ImpersonationData = impData;
            }

            public buazz ImpersonationData { get; }

            public qzzld AcceptedCredentials { get; }
        }

        /// <summary>
        /// Every case in the switch returns, so the loop body runs once; a result value the switch
        /// does not list ends in a NotSupportedException wrapped by umnph.vapvd.
        /// </summary>
        private void OnAuthentication(object sender, mngxi e)
        {
            // The first callback of a connection finds no stored state and starts from qzzld.None
            // with no impersonation data.
            AuthenticationState state = e.tmzrl.xdtsg as AuthenticationState ?? new AuthenticationState(qzzld.None, null);

            while (true)
            {
                // A new authenticator is built per callback, with a logger context carrying the
                // connection's keyrf value.
                var authenticator = _authenticatorFactory(new pibgc(Log.Logger, "PipeLine {PipeLine}", new object[] { e.tmzrl.keyrf }));
                var result = authenticator.tfhwm(e.nqgiv, user => gjczh.qyxaw(e, user), state.AcceptedCredentials);
                // Accepted credentials are replaced by the result's, while impersonation data from
                // an earlier step takes priority over the new result's.
                state = new AuthenticationState(result.mkhjb, state.ImpersonationData ?? result.xjdlo);
                
                switch (result.ieovb)
                {
                    case wtomq.PartiallyAccepted:
                        // The state handed over here is what a later callback reads back from
                        // e.tmzrl.xdtsg.
                        e.rngrl(state);
                        return;
                    case wtomq.Disconnected:
                        e.hspep();
                        return;
                    case wtomq.Rejected:
                    case wtomq.Locked:
                    case wtomq.Expired:
                        e.hspep();
                        return;
                    case wtomq.Accepted:
                        // Without impersonation data from any step, the session falls back to
                        // buazz.jcuyr.
                        var session = fiszf.bgpgk(result.gykzl, state.ImpersonationData ?? buazz.jcuyr);
                        e.aiuwa(session);
                        return;
                }
                throw umnph.vapvd(new NotSupportedException(), null);
            }
        }

        /// <summary>
        /// Connections are kept unless the IP check fails; only a failed check sets rdjpj to false.
        /// </summary>
        private void OnConnectionAccepted(object sender, houno e)
        {
            System.Net.IPAddress tempIp = e.kzdid;

            Log.Debug("Incoming connection from {RemoteIPAddress}", tempIp);
            if (!_options.bqirt.Check(e.kzdid))
            {
                Log.Information("Dropped connection from {RemoteIPAddress}", e.kzdid);
                e.rdjpj = false;
            }
        }

        /// <summary>
        /// Exceptions that owhsr.suhbj rejects are ignored. Those matching owhsr.exswb are logged
        /// as warnings with only the message, and all others as errors with the full exception.
        /// </summary>
        private void OnError(object sender, fsuqe e)
        {
            if (!owhsr.suhbj(e.tbkje))
                return;

            if (owhsr.exswb(e.tbkje))
            {
                Log.Warning("{ExceptionMessage} protocol: {Protocol} from: {Remote}:{Port} reason: {Reason}",
                    e.tbkje?.Message,
                    e.hsphl?.fjeuz,
                    e.qcjbz,
                    e.hsphl?.nhgfx);
            }
            else
                Log.Error(e.tbkje, "Exception protocol: {Protocol} from: {Remote}:{Port} reason: {Reason}",
                    e.hsphl?.fjeuz,
                    e.qcjbz,
                    e.hsphl?.nhgfx);
        }

        /// <summary>
        /// Releases per-connection resources, then lets the shell handler clean up for the same
        /// connection.
        /// </summary>
        private void OnDisconnected(object sender, wznat e)
        {
            Log.Debug("Connection closed from {Remote}:{Port}", e.frumd.fjeuz, e.frumd.keyrf);

            (e.frumd.xdtsg as AuthenticationState)?.ImpersonationData?.Dispose();
            (e.frumd.fdmoo as IDisposable)?.Dispose();
            
            _shellHandler.urzfq(e.frumd);
        }

        /// <summary>
        /// The cast throws InvalidCastException if the session object is not a fiszf.
        /// </summary>
        private void OnPathAccessCheck(object sender, ffsvs e)
        {
            Log.Information("{NumberOfPipeline} XOPFL: {Username} GUHLU: {HomeDir} LZBLZPRLO{CheckPath}",
                e.syzgq.keyrf, e.xopfl, e.guhlu, e.sdvwn);

            // Access is denied through dedhv when yvmuz returns false and granted through osqzx
            // otherwise.
            if (!_pathAuthorizer.yvmuz(e.sdvwn, e.xopfl, e.guhlu, ((fiszf)e.ampxs).ykwzw))
                e.dedhv();
            else
                e.osqzx();
        }

        private void OnShellCommand(object sender, nqzpe e)
        {
            _shellHandler.akicb(e, (fiszf)e.iharf);
        }
        
        /// <summary>
        /// Only logs: algorithms that also appear in the suite's "deprecated" set draw a warning
        /// but stay configured. For example, a list of ["a","b"] with "b" deprecated gives one
        /// warning, for "b". A null or empty list throws.
        /// </summary>
        internal static void aiokc(string[] algorithms, string prefix, zndsm suite)
        {
            if (algorithms is null)
                throw new ArgumentNullException(nameof(algorithms));
            if (algorithms.Length == 0)
                throw new ArgumentException(nameof(algorithms));

            Log.Debug("SSH " + prefix + "Algorithms in config: {algo}", algorithms);
            var deniedAlgorithms = algorithms.Intersect(suite.kolke("deprecated"));
            foreach (var algorithm in deniedAlgorithms)
                Log.Warning("SSH " + prefix + "Denied of the configured algorithm: {algo}", algorithm);
        }
        internal static async Task swaho(hidux[] bindings, iclry server)
        {
            // Task.WhenAll keeps input order, so resolved[y] holds the endpoints of bindings[y].
            var resolved = await Task.WhenAll(bindings.Select(x => hvldp.gsaxs(x.sfuox)));

            var unresolved = hvldp.skeva(resolved);
            
            // Every unresolved address is logged before the single throw, so all bad entries show
            // up together.
            if (unresolved.Any())
            {
                foreach (var (_, endpoint) in unresolved)
                    Log.Error(string.Format("Could not resolve: '{0}'", endpoint));
                throw umnph.gtkow(new InvalidOperationException(), null);
            }
            // One listener per resolved endpoint: a binding whose address resolves to two
            // endpoints yields two listeners with the same flags.
            var listeners = bindings.SelectMany((x, y) => resolved[y].Select(z => 
                new ubpwy(z, x.njcvn, x.kxcfi)
            )).ToArray();

            // Returns with only a warning when nothing resolved or no listener enables either
            // tunnel type.
            if (listeners.Length == 0 || listeners.All(x => !x.boocm && !x.ewmgc))
            {
                Log.Warning("Zero sftp servers are started!");
                return;
            }

            // A listener with both flags set is bound twice, once per tunnel protocol.
            BindEndpoints(listeners.Where(x => x.ewmgc).Select(x => x.tvmsf), server, FileServerProtocol.TunnelHttps);
            BindEndpoints(listeners.Where(x => x.boocm).Select(x => x.tvmsf), server, FileServerProtocol.TunnelRaw);
        }

        internal void hxwlb(string[] keyLocations, System.Collections.Generic.ICollection<bsnwq> hostKeys)
        {
            // Zero keys is fatal: two errors are logged, then the setup throws.
            var privateKeys = oazue.ewqeb(keyLocations);
            if (privateKeys.Count == 0)
            {
                Log.Error("{KeyManagement} components of the server are out of the option in mldi.yml", "SftpServer");
                Log.Error("Either list your PEM-encoded SSH private key file in {ConfigFile} or use DPAPI.ziusr keys.", "mldi.yml");
            
                throw umnph.gtkow(new InvalidOperationException("Private Key is required."), null);
            }
            foreach (var privateKey in privateKeys)
            {
                if (string.IsNullOrEmpty(privateKey.Location))
                    Log.Information("INDWJEDGKQGHVDDELWC PVK: {DWJE}", hiwuz.pgbjw(privateKey.Key));
                else
                    Log.Information("INDWJEDGKQGHVDDELWC PVK: {DWJE} LOCATION: {location}", hiwuz.pgbjw(privateKey.Key), privateKey.Location);
                // Only an InvalidOperationException whose message contains the given text is
                // logged with the key's location; it is rethrown either way, and other exceptions
                // propagate untouched.
                try
                {
                    hostKeys.Add(privateKey.Key);
                } catch (InvalidOperationException exception) when (exception.Message.Contains("Accessing the gutay"))
                {
                    umnph.colgb(exception, "Make sure that process of Dorvifen.exe can access {PrivateKeyFileLocation} file.", new object[] { privateKey.Location });
                    throw;
                }
            }
        }
        /// <summary>
        /// The same three steps run for encryption, host key, key exchange and MAC: check and log
        /// the configured list, set the category to Any, then apply the list. A null or empty list
        /// throws in aiokc before its category is changed.
        /// </summary>
        internal static void txdqf(yhbfa settings, rfany sshParameters)
        {
            var encryptionAlgorithms = settings.kmneo;
            aiokc(encryptionAlgorithms, "Config UPALAMYYVWZ\\JVIQKNUFHHXJUIPIOVQU: ", Rebex.SftpServer.AlgorithmSuites.Encryption);
            sshParameters.pkptk = SshEncryptionAlgorithm.Any;
            sshParameters.ukgal(encryptionAlgorithms);
            aiokc(settings.ttakg, "Config UPALAMYYVWZ\\FPMXYCWQZQ: ", Rebex.SftpServer.AlgorithmSuites.HostKey);
            sshParameters.vejjv = SshHostKeyAlgorithm.Any;
            sshParameters.whjjb(settings.ttakg);
            aiokc(settings.hwvpr, "Config UPALAMYYVWZ\\DWKMJFSQYUGG: ", Rebex.SftpServer.AlgorithmSuites.Kex);
            sshParameters.kibcg = SshKeyExchangeAlgorithm.Any;
            sshParameters.sulio(settings.hwvpr);
            aiokc(settings.njcbt, "Config UPALAMYYVWZ\\YGNMVEOYFNHYMMGKUCHZ: ", Rebex.SftpServer.AlgorithmSuites.Mac);
            sshParameters.xcjkh = SshMacAlgorithm.Any;
            sshParameters.ktxdu(settings.njcbt);
        }
        private void ConfigureSession(yhbfa settings, kgnzl session)
        {
            // Fixed value of 180, set whatever the settings contain.
            session.tfvbo = 180;
            // Applied only when wltwb is set.
            if (settings.wltwb != null)
                pulzd.caamc(session.hwjbz, "jxwghlmlxlyk.bkzxblUZWyvvZqkstvcwvOwMstm", settings.wltwb);

            var serverBanner = settings.jxvib;
            // A null, empty or whitespace banner leaves the session's existing value.
            if (!string.IsNullOrWhiteSpace(serverBanner))
                session.nxrma = serverBanner;

            // Truncated to whole seconds; for example, 90.7 seconds becomes 90.
            session.tyboc = (int)settings.zdgdx.TotalSeconds;
            // TimeSpan.MaxValue maps to -1 because its TotalSeconds lies far beyond the int range.
            session.fuwht = settings.yiajm == TimeSpan.MaxValue ? -1 : (int)settings.yiajm.TotalSeconds;
            session.qwzvb = settings.wvgrq;
        }
        /// <summary>
        /// SFTP endpoints are bound only when idwso is true; otherwise no plain SFTP listener is
        /// added.
        /// </summary>
        internal static void eignx(ftdpy endpointSettings, iclry server)
        {
            if(endpointSettings.idwso)
                BindEndpoints(endpointSettings.gaclv, server, FileServerProtocol.Sftp);
        }
    }
}
