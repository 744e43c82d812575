/*
 * Runs an interactive console setup: it offers to install the server service and then the web
 * admin service, and finally to add a user, asking yes/no questions through the shared prompt
 * object. Each install goes through InstallService. That method checks whether the service already
 * exists and gathers the service account and start mode. It then installs the service and can
 * start it. Step runners from bbwyv wrap each action with the shared steps object.
 */
using System;
using System.ServiceProcess;
using Rebex.SftpServer.ConsoleApp;
using Rebex.SftpServer.ConsoleApp.Cli;
using Rebex.SftpServer.WebConfig;
using Spectre.Console;

namespace qdhhk
{
    public class pvsne
    {
        private readonly hkfsp serverService;
        private readonly hkfsp webAdminService;
        private readonly ConsoleAppVerbHandler verbHandler;
        private readonly raflm users;
        private readonly ggvbj steps;
        private readonly qibob prompt;

        public pvsne(hkfsp serverService, hkfsp webAdminService, ConsoleAppVerbHandler verbHandler, raflm users)
        {
            this.serverService = serverService ?? throw new ArgumentNullException(m.ae(28775));
            this.webAdminService = webAdminService ?? throw new ArgumentNullException(m.ae(28785));
            this.verbHandler = verbHandler ?? throw new ArgumentNullException(m.ae(28745));
            this.users = users ?? throw new ArgumentNullException(m.ae(28753));
            // One object from rublo.byexo serves as both the step runner and the prompt, so both
            // fields always refer to the same instance.
            steps = prompt = rublo.byexo;
        }

        public void vwqyc()
        {
            // Runs before any question is asked.
            hngrz.pqyey();

            if (prompt.spdjn(m.ae(28709), true))
                InstallService(serverService);
            else
                qoxgo.actlx.cqhcf(m.ae(28691));
            Console.WriteLine();

            if (prompt.spdjn(m.ae(29622), true))
            {
                InstallService(webAdminService);
                // The endpoints are printed only after the web admin install branch, so the user
                // sees where to connect.
                var config = WebConfiguration.LoadOrDefault(kugac.qxqoa);
                config.PrintListeningEndpoints();
            }
            else
            {
                qoxgo.actlx.cqhcf(m.ae(29555));
            }
            Console.WriteLine();

            if (prompt.spdjn(m.ae(29460), true))
                AddUser();
            Console.WriteLine();

            qoxgo.actlx.oxjxu(m.ae(29438));
        }

        private void AddUser()
        {
            var options = new UserAddCliOptions();
            options.Username = prompt.jpuyt(m.ae(29402), m.ae(29347));

            // When hqenb accepts the name, an error is printed and the method returns before
            // asking for the directory, password or running the verb. The name is markup-escaped
            // so brackets in it cannot be read as console markup.
            if (((mpakj)users).hqenb(options.Username))
            {
                qoxgo.dfbtu.pccpp(m.ae(29357) + options.Username.EscapeMarkup() + m.ae(29374));
                return;
            }

            var rootDirectory = prompt.jpuyt(m.ae(29322), null);
            // A blank answer leaves RootDirectory at the options' own default.
            if (!string.IsNullOrWhiteSpace(rootDirectory))
                options.RootDirectory = rootDirectory;
            options.WebAdmin = prompt.spdjn(m.ae(29308), false);
            options.Password = prompt.tozjl(m.ae(29272));

            // The add-user verb runs as a tracked step, with the same options a command line would
            // supply.
            bbwyv.ocdqo<IDisposable>(steps, m.ae(29230), () => verbHandler.HandleVerb(options), null);
        }

        private void InstallService(hkfsp service)
        {
            // The first step asks ihaqe whether the service is installed. If it is and the user
            // declines, the method returns with no changes; otherwise gusms runs before the new
            // install.
            bool installed = bbwyv.ocdqo<bool>(steps, m.ae(29232), service.ihaqe, null);
            if (installed)
            {
                if (!prompt.spdjn(m.ae(29206), true))
                    return;
                bbwyv.vsjej(steps, m.ae(32245), service.gusms);
            }

            var account = new dlxtf(steps);
            var credentials = bbwyv.jvmgp(prompt, m.ae(32194));
            account.kxcyi(credentials);

            var options = new SvcInstallCliOptions() { ServiceUser = credentials.fiajz };
            // The password is asked only when wgfvg is false; otherwise a null password becomes
            // the beuap value rather than an empty string.
            var password = credentials.wgfvg ? null : prompt.tkhbg(true, m.ae(32218) + credentials.fiajz + m.ae(30693), m.ae(32179), m.ae(32128));
            options.ServicePassword = password == null ? ueiem<string>.beuap : ueiem<string>.nbxsj(password);
            // Answering yes (the default) sets Automatic start; no sets Manual.
            options.StartMode = prompt.spdjn(m.ae(32152), true) ? ServiceStartMode.Automatic : ServiceStartMode.Manual;
            service.fpzya(options);

            if (!prompt.spdjn(m.ae(32067), true))
                return;

            try
            {
                bbwyv.vsjej(steps, m.ae(32037), () => StartService(service));
            }
            catch (System.ServiceProcess.TimeoutException ex)
            {
                hkfsp.lxgsa(m.ae(29093));
                throw xtxzb.tcgzy(ex);
            }
        }

        private static void StartService(hkfsp service)
        {
            // The async start is awaited synchronously. A result without Success becomes an
            // InvalidOperationException, which the step wrapper sees as a failure.
            var result = vehdc.qbwwv(service.jmcjz.ServiceName).GetAwaiter().GetResult();
            if (!result.Success)
                throw new InvalidOperationException(m.ae(32050));
        }
    }
}
