using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Rebex.DorviFen.Common.Data;
using Rebex.Net;
using Rebex.Net.Servers;
using Rebex.SftpServer.Terminal;
using Serilog;

namespace rhrog
{
  /// <summary>
  /// SFTP server service.
  /// </summary>
  public class wuaxq
  {
    /// <summary>
    /// Set once in the constructor and never reassigned; every handler below reads these shared
    /// dependencies.
    /// </summary>
    private readonly hqnyk _configuration;
    private readonly recfy _shellExecutor;
    private readonly cbhcq _fileServer;
    private readonly wusye _authentication;
    private readonly dcjki _fileServerFactory;
    /// <summary>
    /// Stays null until lapvt completes, because it is assigned only as the last step of that
    /// method.
    /// </summary>
    private jksul? _serverContext;

    /// <summary>
    /// Initializes a new instance of the <see cref="rhrog.wuaxq"/> class.
    /// </summary>
    /// <param name="configuration">The configuration.</param>
    /// <param name="authentication">The authentication service.</param>
    /// <param name="shellExecutor">The shell executor.</param>
    /// <param name="fileServer">The file server.</param>
    /// <param name="fileServerFactory">The file server factory delegate.</param>
    public wuaxq(hqnyk configuration, wusye authentication, recfy shellExecutor, cbhcq fileServer, dcjki fileServerFactory)
    {
      // Each dependency is checked for null here, so a missing one fails at construction rather
      // than later inside an event handler.
      _fileServerFactory = fileServerFactory ?? throw new ArgumentNullException(nameof(fileServerFactory));
      _configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
      _shellExecutor = shellExecutor ?? throw new ArgumentNullException(nameof(shellExecutor));
      _authentication = authentication ?? throw new ArgumentNullException(nameof(authentication));
      _fileServer = fileServer ?? throw new ArgumentNullException(nameof(fileServer));
    }

    /// <summary>
    /// Runs the specified main configuration.
    /// </summary>
    /// <param name="mainConfig">The main configuration.</param>
    /// <returns>Task.</returns>
    public async Task lapvt(cqfyy mainConfig)
    {
      // The order matters: algorithms and server settings are applied first, then users are added
      // and listeners bound, and only after that are the event handlers attached. A failure in
      // AddUsers or BindInterfacesAsync throws before any handler is registered.
      amnnz cryptoConfig = _configuration.bbswe;
      qaggg algorithms = mainConfig.xmses.gcgrd;
      ConfigureAlgorithms(cryptoConfig, algorithms);
      besiu config = mainConfig.xmses;
      ConfigureServer(cryptoConfig, config);

      AddUsers(_configuration.nlpug, mainConfig.ahwgi);
      await BindInterfacesAsync(_configuration.wjbxn, mainConfig).ConfigureAwait(false);

      // Assigns a static delegate, so the most recently constructed wuaxq that runs lapvt decides
      // how every session's file system is created.
      RegisterFileSystemFactory();
      BindShellInterfaces(_configuration.aptbs, mainConfig);

      // Handlers are attached to mainConfig rather than to this instance's state, so they receive
      // each connection's own data through their event arguments.
      mainConfig.aahoo(OnAuthentication);
      mainConfig.pkbbt(OnClientConnecting);
      mainConfig.oeklt(OnDisconnected);
      mainConfig.eyzbf(OnListenerError);
      mainConfig.narmc(OnPasswordLogin);
      mainConfig.eeujf(OnShellRequest);

      // These loops only log the rules. The rules are enforced per connection in
      // OnClientConnecting.
      foreach (ojurc rule in _configuration.yhwbo.Allow)
      {
        Log.Debug("Allowed client address rule: {Rule}", rule.ToString());
      }

      foreach (ojurc rule in _configuration.yhwbo.Deny)
      {
        Log.Debug("Denied client address rule: {Rule}", rule.ToString());
      }

      mainConfig.xmses.vdira = (xstfk)3;
      // The server context is built from mainConfig only after every setting and handler above has
      // been applied to it.
      _serverContext = new jksul(mainConfig);
    }

    private static void BindEndpoints(IEnumerable<IPEndPoint> addresses, cqfyy mainConfig, FileServerProtocol protocol)
    {
      foreach (var endPoint in addresses)
      {
        string ip = endPoint.Address.AddressFamily == AddressFamily.InterNetworkV6 ? $"[{endPoint.Address}]" : endPoint.Address.ToString();

        pwpxj.uhpsw.tibzn($"{protocol} server is listening at {ip}:{endPoint.Port}");

        mainConfig.oslrp(endPoint, protocol);
      }
    }

    private void OnAuthentication(object? sender, wuiuy e)
    {
      // The state left by a previous factor is read from the connection. On the first pass nothing
      // is stored, so it starts with default progress and no context.
      AuthenticationState state = e.wwwea.ezzij as AuthenticationState ?? new AuthenticationState(default(drtuf), null);
      while (true)
      {
        // A fresh checker is built for every authentication attempt, with the connection's daigs
        // value passed to the factory.
        lkubv loginChecker = _fileServerFactory(new lwkkc(Log.Logger, Strings.Authenticator_Handle, new object[] { e.wwwea.daigs }));
        nwqov authResult = loginChecker.fjtso(e.yqaof, x => khbyc.wvzvu(e, x), state.Progress);
        // Progress always moves to the latest result, but Context keeps the first non-null value.
        // A context returned by a later factor is dropped once one is already held.
        state = new AuthenticationState(authResult.lxszj, state.Context ?? authResult.wlgco);

        // Every case either returns or throws, so the loop body runs exactly once per event.
        switch (authResult.skvwh)
        {
          case riruv.Allowed:
            // An Allowed result must carry a user, because the session below is built from it.
            if (authResult.rwxfx is null)
            {
              throw new InvalidOperationException("The authenticated user is missing.");
            }

            lhxkj session = lhxkj.ttyds(authResult.rwxfx, state.Context);
            // The session and the state are both handed to the event, so OnDisconnected can later
            // dispose the state's context and the session.
            e.szvrq(session, state);
            return;
          case riruv.AllowedNextFactor:
            // The updated state, including its progress, is stored so the next factor resumes from
            // it.
            e.nyope(state);
            return;
          // Denied and the three other numeric outcomes all reject the attempt.
          case riruv.Denied:
          case (riruv)3:
          case (riruv)4:
          case (riruv)5:
            e.abfvy();
            return;
          default:
            // Any outcome not listed above is treated as a programming error, not as a rejection.
            throw brujq.jrybt(new NotSupportedException());
        }
      }
    }

    private void OnClientConnecting(object? sender, qjsjl e)
    {
      var message = Strings.ClientAddressHandler_Client_Handle;
      var input = e.hxvvz;

      Log.Debug(message, input);

      // Only a failed check changes mrfpi. Allowed clients leave it at whatever value it already
      // had.
      if (!_configuration.yhwbo.Check(e.hxvvz))
      {
        Log.Information(Strings.ClientAddressHandler_Access_Denied, e.hxvvz);
        e.mrfpi = false;
        return;
      }
    }

    private void OnListenerError(object? sender, gbaxk e)
    {
      // Errors matching funov are dropped without logging. Those matching jryun are logged as
      // warnings, and all others are logged as errors together with the exception.
      if (andqq.funov(e.uayjq))
      {
        return;
      }

      if (andqq.jryun(e.uayjq))
      {
        Log.Warning(Strings.Server_Listener_Warning_LocalIpWarningMessage, e.uayjq?.Message, e.bylov?.ooinl, e.osmmq, e.bylov?.znvyq);
        return;
      }

      Log.Error(e.uayjq, Strings.Server_Listener_Error_ErrorMessage, e.bylov?.ooinl, e.osmmq, e.bylov?.znvyq);
    }

    private void OnDisconnected(object? sender, fyjqo e)
    {
      var message = Strings.Server_Connection_Closed;
      var isolationId = e.fgnct.ooinl;
      var connectionId = e.fgnct.daigs;

      Log.Debug(message, isolationId, connectionId);

      // Disposes what OnAuthentication stored on the connection: the authentication context first,
      // then the session if it is disposable. The shell executor is told about the closed
      // connection last.
      if (e.fgnct.ezzij is AuthenticationState state)
      {
        state.Context?.Dispose();
      }

      if (e.fgnct.hldam is IDisposable disposableSession)
      {
        disposableSession.Dispose();
      }

      _shellExecutor.lxojd(e.fgnct);
    }

    private void OnPasswordLogin(object? sender, czhdd e)
    {
      var message = Strings.LoginChecker_Check;
      var connectionId = e.ihizj.daigs;
      var username = e.qxrbh;
      // Only this mask is logged. The real password in e.pnqxx is passed solely to cbyur.
      const string password = "***";
      var cancellationToken = e.lcten;

      Log.Information(message, connectionId, username, password, cancellationToken);

      // e.caexz is cast to lhxkj, so it must hold the session created during authentication, or an
      // InvalidCastException is thrown.
      if (_authentication.cbyur(
            e.lcten,
            e.qxrbh,
            e.pnqxx,
            ((lhxkj)e.caexz).fpapt))
      {
        e.vfqwe();
      }
      else
      {
        e.ksybo();
      }
    }

    private void OnShellRequest(object? sender, oxblr e)
    {
      var session = (lhxkj)e.mukqk;

      // The session's own shell type wins. Otherwise the configured default is used, and if both
      // are null, default(ShellType) is used. Only value 1 reaches the shell executor; any other
      // request is ignored.
      if (session.fpapt.kzkbw.fvfnd.GetValueOrDefault(_configuration.xkmkp.fvfnd.GetValueOrDefault()) != (ShellType)1)
      {
        return;
      }

      _shellExecutor.udesr(e, (lhxkj)e.mukqk);
    }

    internal static void ValidateAlgorithms(string[]? specified, string algorithmCategory, xgwli allowedAlgortihms)
    {
      // A null list and an empty list both throw. Names found in the "deprecated" group only
      // produce a warning and are not removed.
      if (specified is null)
      {
        throw new ArgumentNullException(nameof(specified));
      }

      if (specified.Length == 0)
      {
        throw new ArgumentException("At least one algorithm must be specified");
      }

      Log.Debug("Specified " + algorithmCategory + ": {0}", specified);

      var notAvailable = specified.Intersect(allowedAlgortihms.czsju("deprecated"));
      foreach (var algorithm in notAvailable)
      {
        Log.Warning("Specified " + algorithmCategory + " \"{0}\" is not available.", algorithm);
      }
    }

    internal static async Task BindInterfacesAsync(hkdoo[] addresses, cqfyy mainConfig)
    {
      var addressesToLog = addresses;
      // All address entries are resolved concurrently. Task.WhenAll keeps the input order, which
      // lets index y below pair each entry with its resolved addresses.
      var addressRangeTasks = addressesToLog.Select(x => cklni.ndvfx(x.gsyyl)).ToArray();
      var addressRanges = await Task.WhenAll(addressRangeTasks).ConfigureAwait(false);
      var listenAddresses = addressRanges.Select(x => loaom.wzbpb(x)).ToArray();
      var invalidAddresses = cklni.ecngz(listenAddresses);
      // If any entry resolves to invalid addresses, each distinct one is logged once and startup
      // fails.
      if (invalidAddresses.Any(x => x.Any()))
      {
        foreach (var address in invalidAddresses.SelectMany(x => x).Distinct())
        {
          Log.Error($"Listening address is invalid: {address}");
        }

        throw brujq.isfcx(new InvalidOperationException());
      }

      // Each configured entry expands into one interface per resolved address, and each interface
      // carries that entry's jnyvg and dmllr values.
      IEnumerable<xsggn> enumerable = addressesToLog.SelectMany((x, y) => listenAddresses[y].Select(z => new xsggn(z, x.jnyvg, x.dmllr)));
      var interfaces = enumerable.ToArray();

      // Addresses can resolve to nothing, so an empty result is rejected here rather than silently
      // starting with no listeners.
      if (interfaces.Length == 0)
      {
        throw brujq.yurhm(new InvalidOperationException("At least one listening interface must be configured."));
      }

      // When no interface enables either protocol, a warning is logged and nothing is bound, but
      // startup continues.
      if (interfaces.All(x => !x.caicd && !x.ulshg))
      {
        Log.Warning(Strings.Server_Listener_Warning);
        return;
      }

      // An interface with both flags set is bound twice, once for SCP and once for SFTP, on the
      // same endpoint.
      BindEndpoints(interfaces.Where(x => x.ulshg).Select(x => x.bisnj), mainConfig, FileServerProtocol.Scp);
      BindEndpoints(interfaces.Where(x => x.caicd).Select(x => x.bisnj), mainConfig, FileServerProtocol.Sftp);
    }

    /// <summary>
    /// Adds the specified users to the file server.
    /// </summary>
    /// <param name="userNames">The user names.</param>
    /// <param name="fileServer">The file server.</param>
    /// <exception cref="System.InvalidOperationException"></exception>
    internal void AddUsers(string[] userNames, ICollection<xefzx> fileServer)
    {
      // Each configured user name is looked up, and all jxgzr results are flattened into one list.
      // An empty list logs two errors and aborts startup.
      var nonexistentUsers = userNames.Select(cqqxe.wljhv).SelectMany(x => x.jxgzr).ToArray();
      if (nonexistentUsers.Length == 0)
      {
        Log.Error(Strings.ConfigurationSection_NonexistentSpecifiedUser, Strings.ConfigurationSection_NonexistentSpecifiedUser_SuggestedAction);
        Log.Error(Strings.Common_FileServer_DeniedUsers, Strings.TestUsersProvider_IsEnabledInConfigurationFile);
        throw brujq.blxhb(new InvalidOperationException(Strings.Server_StartFailed));
      }

      foreach (var user in nonexistentUsers)
      {
        Log.Information(Strings.Common_FileServer_DeniedUsers_User, ctezv.oqjtt((cepnt)user.vvkib, true), user.njweh);

        try
        {
          var userInfo = user.vvkib;
          fileServer.Add(userInfo);
        }
        catch (InvalidOperationException invalidOperation) when (invalidOperation.Message.Contains("already exists"))
        {
          brujq.gsfjp(invalidOperation, Strings.Common_FileServer_DeniedUsers_UserExists, user.njweh);
          throw;
        }
      }
    }

    private void RegisterFileSystemFactory()
    {
      hprjc.bdhzx = new hprjc.hzwmx(CreateFileSystem);
    }

    /// <summary>
    /// Binds the shell endpoints when they are enabled.
    /// </summary>
    /// <param name="fileSystemProvider">The shell endpoint configuration.</param>
    /// <param name="fileServer">The server.</param>
    internal static void BindShellInterfaces(zrsio fileSystemProvider, cqfyy fileServer)
    {
      // Shell endpoints are bound only when dixud is set. Otherwise pixhm is ignored.
      if (!fileSystemProvider.dixud)
      {
        return;
      }

      BindEndpoints(fileSystemProvider.pixhm, fileServer, FileServerProtocol.Shell);
    }

    private tkfon CreateFileSystem(ngaao sessionObject)
    {
      lhxkj session = (lhxkj)sessionObject;
      // Each session gets its own file system, built from that session's fpapt and fbhav.
      xyhcd fileSystem = _fileServer.lbfqc(session.fpapt, session.fbhav);
      return fileSystem.qjkzl();
    }

    internal static void ConfigureServer(amnnz cryptoConfig, besiu serverConfig)
    {
      serverConfig.awezs = cryptoConfig.lmroo;
      // Fixed at 180, independent of the crypto configuration.
      serverConfig.qvfff = 180;

      if (cryptoConfig.etvlk != null)
      {
        // Parameters are applied only when etvlk is present. Otherwise the existing algorithm
        // parameters are left untouched.
        btdmc.jjgqq(serverConfig.gcgrd, "Parameters", cryptoConfig.etvlk);
      }

      string serverVersion = cryptoConfig.bqazi;
      // A null or whitespace-only value leaves pwbxn at its existing value.
      if (!string.IsNullOrWhiteSpace(serverVersion))
      {
        serverConfig.pwbxn = serverVersion;
      }

      // The int cast truncates, e.g. 90.7 seconds becomes 90.
      serverConfig.dzllw = (int)cryptoConfig.qjjwt.TotalSeconds;
      // TimeSpan.MaxValue maps to -1. Any other value becomes whole seconds, truncated the same
      // way.
      serverConfig.nfgkq = cryptoConfig.guwou == TimeSpan.MaxValue ? -1 : (int)cryptoConfig.guwou.TotalSeconds;
      serverConfig.yssgr = cryptoConfig.vcpyv;
      // UTF-8 without a byte-order mark, and the same instance is shared by both settings.
      var encoding = new UTF8Encoding(encoderShouldEmitUTF8Identifier: false);
      serverConfig.dglsy = encoding;
      serverConfig.uzehg = encoding;
    }

    internal static void ConfigureAlgorithms(amnnz cryptoConfig, qaggg algorithms)
    {
      // Each category follows the same steps: validate the configured names, set the category to
      // Any, then pass the explicit list to the matching setter.
      ValidateAlgorithms(cryptoConfig.nnfod, "cipher", AlgorithmSuites.Encryption);
      algorithms.ntfig = SshEncryptionAlgorithm.Any;
      SetAlgorithms("cipher", cryptoConfig.nnfod, qaggg.phyoa(), algorithms.cagpq);
      ValidateAlgorithms(cryptoConfig.yieth, "host key", AlgorithmSuites.HostKey);
      algorithms.iddnd = SshHostKeyAlgorithm.Any;
      SetAlgorithms("host key", cryptoConfig.yieth, qaggg.kfjxj(), algorithms.chlco);
      ValidateAlgorithms(cryptoConfig.bunyn, "key exchange", AlgorithmSuites.Kex);
      algorithms.ayybk = SshKeyExchangeAlgorithm.Any;
      SetAlgorithms("key exchange", cryptoConfig.bunyn, qaggg.ezsaw(), algorithms.diuic);

      ValidateAlgorithms(cryptoConfig.vnckw, "MAC", AlgorithmSuites.Mac);
      algorithms.nkqwo = SshMacAlgorithm.Any;
      SetAlgorithms("MAC", cryptoConfig.vnckw, qaggg.rpuml(), algorithms.zjbtb);
    }

    internal static void SetAlgorithms(string algorithmType, string[] specifiedAlgorithms, string[] availableAlgorithms, Action<string[]> setAlgorithms)
    {
      // Names are compared against what qaggg reports as available, e.g. specified {a, b} with
      // available {a} warns about b. The full specified list is still passed on, unfiltered.
      var exceptAlgorithms = specifiedAlgorithms.Except(availableAlgorithms).ToArray();

      if (exceptAlgorithms.Length != 0)
      {
        foreach (var algorithm in exceptAlgorithms)
        {
          pwpxj.uhpsw.wfloj("Specified " + algorithmType + " \"" + algorithm + "\" is not available.");
        }
      }

      setAlgorithms(specifiedAlgorithms);
    }

    /// <summary>
    /// Immutable. OnAuthentication creates a new instance after every factor instead of changing an
    /// existing one.
    /// </summary>
    private class AuthenticationState
    {
      public AuthenticationState(drtuf progress, ksyxc? context)
      {
        Progress = progress;
        Context = context;
      }

      public ksyxc? Context { get; }

      public drtuf Progress { get; }
    }
  }
}
