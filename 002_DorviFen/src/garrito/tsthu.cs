/*
 * Sets up the Castle Windsor container for the server. uqhlq registers the application's
 * components, mostly through factory lambdas that resolve their own dependencies from the kernel
 * when they run. sszwd builds a container, passes it through iszbe.pwdan and then applies those
 * registrations. The znciu and iwtvf factories read configuration when they run, and both are
 * singletons, so the values they read are fixed when each is first built.
 */
using System.Collections.Concurrent;

using Castle.MicroKernel.Registration;
using Castle.Windsor;

using Rebex.SftpServer;
using Rebex.SftpServer.Auth;
using Rebex.SftpServer.Config;
using Rebex.SftpServer.Config.RuntimeConfig;
using Rebex.SftpServer.ConsoleApp;
using Rebex.SftpServer.Services;

using Serilog;
using Serilog.Events;

namespace garrito
{
    /// <summary>
    /// Kernel configuration and object construction.
    /// </summary>
    public static class tsthu
    {
        #region Kernel initialization


        /// <summary>
        /// Returns the container it was given, which lets sszwd chain the call.
        /// </summary>
        public static IWindsorContainer uqhlq(this IWindsorContainer kernel)
        {
            // Components given no lifestyle here take Windsor's default, which is singleton. yyyfa
            // and nckye are transient, so every resolve builds a new instance. ysuiq uses
            // OnlyNewServices, so an existing registration for that service is kept and cjnac is
            // not added.
            kernel.Register(
                Component.For<yyyfa>()
                    .UsingFactoryMethod(k =>
                    {
                        // Reads mkemp at each resolve, because yyyfa is transient.
                        var authenticationProviders = k.Resolve<rfybf>()
                            .mkemp;
                        return new yyyfa(authenticationProviders);
                    }
                    )
                    .LifestyleTransient(),

                //consoleapp
                Component.For<Rebex.SftpServer.ConsoleApp.ConsoleAppVerbHandler>(),

                Component.For<pexti>().UsingFactoryMethod(
                    k => new pexti(
                        k.chrvm<tlhtr>(rgvhy.cmisx),
                        k.chrvm<tlhtr>(rgvhy.pvtpf),
                        k.oilqm<Rebex.SftpServer.ConsoleApp.ConsoleAppVerbHandler>(),
                        k.oilqm<jbhmo>()
                        )),
                Component.For<vxynn>()
                    .UsingFactoryMethod(k =>
                    {
                        var logger = k.chrvm<tlhtr>(rgvhy.cmisx);
                        return new vxynn(
                            logger,
                            k.chrvm<tlhtr>(rgvhy.pvtpf));
                    }),

                Component.For<picfz>(),

                Component.For<mfyyt>().LifestyleSingleton(),

                Component.For<zlhie>()
                    .UsingFactoryMethod(k => k.Resolve<hqhhc>()
                        .ovoco().gzdei),

                Component.For<nckye>()
                    .UsingFactoryMethod(k => new nckye(
                        l => new dlhpk(
                            l,
                            k.Resolve<lfmik>(),
                            k.Resolve<pahpi>(),
                            k.Resolve<yyyfa>()))
                    )
                    .LifestyleTransient(),

                Component.For<ysuiq>()
                    .UsingFactoryMethod(() =>
                        new cjnac(fkylb.alvvx, false, true))
                    .OnlyNewServices()
                    .LifestyleSingleton(),

                Component.For<lqdsa>().LifestyleSingleton(),

                Component.For<znciu>()
                    .UsingFactoryMethod(k =>
                    {
                        juxps.sccuy config = k.Resolve<dtqfc>()
                                              .ovoco().cpbwf.rsdmg;

                        // Falls back to Information when rsdmg or its ccksh is null. For example,
                        // with no rsdmg section, znciu is built with Information. The level is
                        // copied once, since znciu is a singleton.
                        LogEventLevel ll = config?.ccksh ?? LogEventLevel.Information;

                        return new znciu(
                            k.Resolve<lfmik>(),
                            k.Resolve<rfybf>(),
                            ll);
                    })
                    .LifestyleSingleton(),

                Component.For<iwtvf>()
                    .UsingFactoryMethod(k =>
                    {
                        xjmjc oSettings = k.oilqm<xjmjc>();

                        iwtvf monitor;
                        // Decided only on the first resolve, because iwtvf keeps the default
                        // singleton lifestyle. With dfzwt.Enabled true the monitor comes from
                        // gbicl.seltu(fkylb.xzske); otherwise an mbubm is used.
                        if (oSettings.dfzwt.Enabled)
                            monitor = gbicl.seltu(fkylb.xzske);
                        else
                            monitor = new mbubm();
                        return monitor;
                    }));

            return kernel;
        }


        public static WindsorContainer sszwd()
        {
            // uqhlq hands back whatever it receives, so this cast succeeds only if pwdan returns a
            // WindsorContainer instance.
            return (WindsorContainer) iszbe.pwdan(new WindsorContainer()).uqhlq();
        }

        #endregion
    }
}
