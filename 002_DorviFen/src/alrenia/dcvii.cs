using Rebex.Net;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace alrenia
{
    /// <summary>
    /// Runs client commands through wrappers from the alias file and tracks one running command per
    /// session so it can be cancelled.
    /// </summary>
    public class dcvii : lofnd
    {
        private readonly IDictionary<string, string> commandAliases;
        private readonly ConcurrentDictionary<int, System.Threading.CancellationTokenSource> runningCommands = new ConcurrentDictionary<int, System.Threading.CancellationTokenSource>();

        public dcvii(IDictionary<string, string> aliases) =>
            commandAliases = aliases ?? throw new ArgumentNullException(nameof(aliases));

        public static dcvii pvqoj(string cfg)
        {
            var aliases = szwgq.sdmra(cfg);
            return new dcvii(aliases);
        }

        public void zivka(vaqrv request, utcqu user)
        {
            // This command name is left to default handling.
            if (request.johwv == global::g.ad(212)) return;

            // Users with either of these settings are refused, so a token is never actually passed
            // on.
            if (user.dlmvh.ceaej != null || user.dlmvh.xjmgp != null) throw new System.NotSupportedException(global::g.ad(215));

            // Commands without a wrapper and without a fallback alias are left unhandled.
            if (!TryResolveCommand(request.johwv, request.prmls, out var cmd, out var args)) return;
            request.ygcvt = (parameters, context) =>
            {
                var workingDirectory = user.jmtax.ToPhysicalPath(context.nubpy);
                var startInfo = new mcgxv
                {
                    jydzj = cmd,
                    jmfpb = args,
                    aedzi = workingDirectory,
                    zwzuk = user.dlmvh.xjmgp,
                    uajnf = context.bwnea(),
                    bhklr = context.vpnnp()
                };

                var processCancellationToken = new System.Threading.CancellationTokenSource();
                // A session may run only one command at a time.
                if (!runningCommands.TryAdd(request.dzcyy.zfgqr, processCancellationToken)) throw new InvalidOperationException(global::g.ad(19));

                try
                {
                    var task = lynzp.kpnki(startInfo, processCancellationToken.Token);
                    // Cancelling the session stops the wait with OperationCanceledException; the
                    // process receives the same token and is cancelled too.
                    task.Wait(processCancellationToken.Token);
                    return task.Result;
                }
                finally
                {
                    runningCommands.Remove(request.dzcyy.zfgqr, out _);
                }
            };
        }

        public void mbuki(yppzv session)
        {
            if (runningCommands.TryRemove(session.zfgqr, out var cts))
            {
                if (cts != null)
                {
                    cts.Cancel();
                }
            }
        }

        internal bool TryResolveCommand(string cmd, string[] prmls, out string path, out string args)
        {
            string wrapper;
            if ((wrapper = FindWrapper(cmd)) != null)
            {
                var commandLine = new knkhi();
                // The command name becomes args[0], so $0 expands to it and client parameters
                // start at $1.
                var cmdline = commandLine.yykcw(wrapper, new[] { cmd }.Concat(prmls).ToArray());
                (path, args) = commandLine.qmrhb(cmdline);
                return true;
            }

            path = args = null;
            return false;
        }

        internal string FindWrapper(string cmd)
        {
            string result;
            // An exact alias wins, then the fallback key; null means neither exists.
            if ((!commandAliases.TryGetValue(cmd, out result)) && (!commandAliases.TryGetValue(global::g.ad(14836), out result)))
                return null;
            return result;
        }
    }
}
