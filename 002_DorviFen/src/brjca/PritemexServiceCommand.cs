/*
 * Runs an interactive console setup in three optional steps, each behind a yes/no prompt that
 * defaults to yes. The steps install one service, then install a second service and print the web
 * endpoints from its configuration, then add a user. Both installs go through InstallService,
 * which deals with an existing installation, asks for and checks the account the service will run
 * under, builds the install options and can start the service. Prompts and progress steps all go
 * through mwdsh.
 */
using System;
using System.ServiceProcess;
using jcdht;
using Rebex.SftpServer.ConsoleApp;
using Rebex.SftpServer.ConsoleApp.Cli;
using Rebex.SftpServer.WebConfig;

namespace brjca
{
    public class PritemexServiceCommand
    {
        private readonly ypanj pritemexSvcHandler;
        private readonly ypanj buruwaSvcHandler;
        private readonly ConsoleAppVerbHandler verbHandler;
        private readonly ygjaq userManager;

        /// <summary>
        /// All four dependencies are required, and a null one fails construction with
        /// ArgumentNullException naming that parameter.
        /// </summary>
        public PritemexServiceCommand(ypanj pritemexSvcInstallHandler, ypanj buruwaSvcInstallHandler, ConsoleAppVerbHandler handler, ygjaq userManager)
        {
            pritemexSvcHandler = pritemexSvcInstallHandler ?? throw new ArgumentNullException("pritemexSvcInstallHandler");
            buruwaSvcHandler = buruwaSvcInstallHandler ?? throw new ArgumentNullException("buruwaSvcInstallHandler");
            verbHandler = handler ?? throw new ArgumentNullException("handler");
            this.userManager = userManager ?? throw new ArgumentNullException("userManager");
        }

        public void Run()
        {
            euktq.ybqqu();

            bool infoAccepted = mwdsh.qyzed(vudio.sirgu, true);
            if (infoAccepted)
                InstallService(pritemexSvcHandler);
            else
                Console.WriteLine(global::g.w(27429));
            Console.WriteLine();

            if (mwdsh.qyzed(vudio.awfuk, true))
            {
                InstallService(buruwaSvcHandler);
                // Endpoints are printed only after the second install, from the configuration
                // loaded by WebConfiguration.LoadOrDefault for ffxxg.wmmit.
                var config = WebConfiguration.LoadOrDefault(ffxxg.wmmit);
                config.PrintListeningEndpoints();
            }
            else
                Console.WriteLine(vudio.kzoey);

            Console.WriteLine();

            if (mwdsh.qyzed(vudio.bgcfy, true))
                SetupUserOrThrow();
            Console.WriteLine();

            // The closing green message is written whether or not any step was accepted.
            mwdsh.zgyrf(ConsoleColor.Green, vudio.lwiqd);
        }

        private void SetupUserOrThrow()
        {
            var addUserCli = new UserAddCliOptions
            {
                Username = mwdsh.vwlxy(vudio.lxxbb, vudio.lxfzr)
            };
            // If pbswr returns true for the entered name, a message is printed and the method
            // returns without asking anything further or adding a user.
            if (((orsci)userManager).pbswr(addUserCli.Username))
            {
                Console.WriteLine(vudio.bfgoi + addUserCli.Username + vudio.cqubl);
                return;
            }

            var input = mwdsh.vwlxy(vudio.lxzyk, (string)null);
            // Blank input leaves RootDirectory unset rather than storing whitespace.
            if (!string.IsNullOrWhiteSpace(input))
                addUserCli.RootDirectory = input;
            // Web admin defaults to no, unlike the yes defaults of the prompts in Run.
            addUserCli.WebAdmin = mwdsh.qyzed(vudio.inahx, false);
            addUserCli.Password = mwdsh.mpkub(vudio.tclpk);

            // The user is added by passing the filled options to the console verb handler inside a
            // wxsro step.
            mwdsh.wxsro<IDisposable>(global::g.w(27114), () => verbHandler.HandleVerb(addUserCli), null);
        }

        private static gpois PromptAccount(string prompt)
        {
            gpois result = null;
            // The loop ends only when parsing yields a non-null result. tmylt's out value is taken
            // as the result, and the predicate treats null as failure. Each failure prints the
            // rejected input in red and asks again.
            while (result == null)
            {
                var input = mwdsh.vwlxy(prompt, global::g.w(27132));
                result = mwdsh.wxsro<gpois>(global::g.w(27127), () =>
                {
                    gpois.tmylt(input, out var parsed);
                    return parsed;
                }, x => x != null);
                if (result == null)
                    mwdsh.zgyrf(ConsoleColor.Red, vudio.bfgoi + input + vudio.eqwkc);
            }
            return result;
        }

        private void InstallService(ypanj installHandler)
        {
            // If drjqq reports true, declining the next prompt ends the method and leaves the
            // installation untouched. Accepting runs zbkzr before the fresh install.
            bool installed = mwdsh.wxsro<bool>(global::g.w(26926), installHandler.drjqq, null);
            if (installed)
            {
                if (!mwdsh.qyzed(global::g.w(26932), true))
                    return;
                mwdsh.yzpyd(global::g.w(26899), installHandler.zbkzr);
            }

            mwdsh.yzpyd(global::g.w(26976), feogi.yddpi);
            var info = PromptAccount(vudio.kgwwc);

            // The result of nvrxl selects a green or a yellow status. When it is false, jnrvp runs
            // for the same account before the install.
            var success = mwdsh.fjwvc<bool>(global::g.w(26285), () => ccdmx.nvrxl(info.jaqxx),
                verified => verified
                    ? (ConsoleColor.Green, vudio.iukzj)
                    : (ConsoleColor.Yellow, vudio.gidqn));
            if (!success)
                mwdsh.yzpyd(vudio.eeuwh + info.ysnsg + vudio.onwjc, () => ccdmx.jnrvp(info.jaqxx));

            var options = new SvcInstallCliOptions();
            options.ServiceUser = info.ysnsg;
            // A password is asked for only when vfswx is false for the parsed account.
            if (!info.vfswx)
                options.ServicePassword = ovoik.iochd($"[silver]{info.ysnsg}[/] password", global::g.w(26313), global::g.w(26327));
            // Answering yes, the default, gives Automatic start, and answering no gives Manual.
            options.StartMode = mwdsh.qyzed(vudio.zpvpi, true)
                ? ServiceStartMode.Automatic
                : ServiceStartMode.Manual;
            mwdsh.yzpyd(global::g.w(26134), () => installHandler.ehezu(options));

            // Declining here leaves the service installed but not started.
            if (!mwdsh.qyzed(global::g.w(26213), true))
                return;

            try
            {
                mwdsh.yzpyd(global::g.w(26183), () =>
                {
                    // Result blocks until the task from tzton finishes, and an unsuccessful
                    // outcome is turned into InvalidOperationException.
                    bool completed = jhxkr.tzton(installHandler.pnsbr.ServiceName).Result.Success;
                    if (!completed)
                        throw new InvalidOperationException(vudio.yzakg);
                });
            }
            catch (System.ServiceProcess.TimeoutException ex)
            {
                // On a service timeout, csovr is called first and the exception is then rethrown
                // through pmefo.ehyzm.
                ypanj.csovr(global::g.w(27303));
                throw pmefo.ehyzm<System.ServiceProcess.TimeoutException>(ex);
            }
        }

        private static void WriteWarning(string message) => mwdsh.zgyrf(ConsoleColor.Yellow, message);
    }
}
